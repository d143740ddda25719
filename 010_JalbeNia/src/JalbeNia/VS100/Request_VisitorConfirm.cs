/*
 * Loads a visitor confirmation into the socket thread's shared Visitor object and hands it on with
 * ConfirmVisitor. It follows the same steps as the plain visitor request, but in VS200 mode it
 * also needs the host and host address record ids, which it reads from the request's root element
 * before the visitor fields. It does no area group check.
 */
#region Using Directives

using WelteDor;
using JalbeNia.VS200.Tags;
using System;
using System.Xml;

#endregion

namespace JalbeNia.VS100
{
    class Request_VisitorConfirm : Request_Base
    {
        #region Constructors

        public Request_VisitorConfirm() : base("ConfirmVisitor")
        {
        }

        #endregion



        #region Public Override Method

        public override bool Do(bool bExit, XmlDocument doc, ThreadSocket threadSocket, out ErrorType errorType, out string error)
        {
            // Clearing first means every early return below leaves the visitor empty or partly
            // filled.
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

            // Both ids are read only when the socket is not limited to VS100 and the configuration
            // is VS200; otherwise they are not set here.
            if (!threadSocket.IsOnlyVS100 && threadSocket.TaskMain.Config.IsVS200)
            {
                var hostRecordId = 0L;

                if (!Tool.SimpleNodeToLong(out hostRecordId, true, doc.DocumentElement, "HostRecordId", 1))
                {
                    errorType = ErrorType.InvalidIdentifier;
                    error = "Unknown visitor's host Id";
                    return false;
                }

                threadSocket.Visitor.HostRecordId = hostRecordId;

                var addressRecordId = 0L;

                if (!Tool.SimpleNodeToLong(out addressRecordId, true, doc.DocumentElement, "AddressRecordId", 1))
                {
                    errorType = ErrorType.InvalidIdentifier;
                    error = "Unknown visitor's host address Id";
                    return false;
                }

                threadSocket.Visitor.HostAddressRecordId = addressRecordId;
            }

            // Each child of the first Visitor element is stored as a name and trimmed value, with
            // blank text stored as an empty string.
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

            // VisitorID is checked only after all children are added, so a request without it
            // fails after the host ids were already stored.
            if (String.IsNullOrWhiteSpace(threadSocket.Visitor.VisitorID))
            {
                error = "Unknown visitor ID";
                errorType = WelteDor.ErrorType.InvalidFormat;
                return false;
            }

            threadSocket.Visitor.AddStatus();
            threadSocket.ConfirmVisitor();
            return true;
        }

        #endregion
    }
}
