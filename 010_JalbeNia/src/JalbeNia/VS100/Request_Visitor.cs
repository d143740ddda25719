/*
 * Loads a visitor from the request into the socket thread's shared Visitor object, checks it, and
 * hands it on with ReceivedVisitor. The visitor is cleared first, so each request starts empty and
 * an early return leaves whatever had been added so far.
 */
#region Using Directives

using WelteDor;
using WelteDor.Config;
using JalbeNia.VS200.Tags;
using System;
using System.Xml;

#endregion

namespace JalbeNia.VS100
{
    class Request_Visitor : Request_Base
    {
        #region Constructors

        public Request_Visitor() : base("Visitor")
        {
        }

        #endregion



        #region Public Override Method

        public override bool Do(bool bExit, XmlDocument doc, ThreadSocket threadSocket, out ErrorType errorType, out string error)
        {
            threadSocket.Visitor.Clear();
            threadSocket.Visitor.Exit = bExit;

            error = string.Empty;
            errorType = ErrorType.Success;

            var visitors = doc.SelectNodes("/Command/Visitor");

            if (visitors == null || visitors.Count < 1)
            {
                errorType = ErrorType.InvalidFormat;
                return false;
            }

            // Only the first Visitor element is read; each child becomes a name and value pair,
            // with blank text stored as an empty string and other text trimmed.
            foreach (XmlNode node in visitors[0].ChildNodes)
            {
                var value = node.InnerText;

                if (String.IsNullOrWhiteSpace(value))
                {
                    value = string.Empty;
                }
                else
                {
                    value = value.Trim();
                }

                threadSocket.Visitor.Add(node.Name, value);
            }

            if (String.IsNullOrWhiteSpace(threadSocket.Visitor.VisitorID))
            {
                error = "Unknown visitor ID";
                errorType = WelteDor.ErrorType.InvalidFormat;
                return false;
            }

            // In VS200 mode the next check replaces this parsed area group with the value from
            // VS200_InitialiseVisitorRecordId; otherwise the parsed value is kept.
            var agInitial = Tools.ToInt(threadSocket.Visitor.VisitorAG);

            if (!threadSocket.IsOnlyVS100 && threadSocket.TaskMain.Config.IsVS200 && !threadSocket.Visitor.VS200_InitialiseVisitorRecordId(out agInitial))
            {
                error = "OTP not found";
                errorType = WelteDor.ErrorType.DbFailure;
                return false;
            }

            // An area group is required only under the Access feature, where a value of 0 or below
            // rejects the visitor.
            if(agInitial < 1 && threadSocket.TaskMain.Config.Feature.VS100.FeatureID == FeatureID.Access)
            {
                error = "Unknown access area group";
                errorType = WelteDor.ErrorType.DbFailure;
                return false;
            }

            threadSocket.Visitor.AddStatus();
            threadSocket.ReceivedVisitor();
            return true;
        }

        #endregion
    }
}
