/*
 * Answers a licence request, preferring a device activation reply when the command carries a
 * RequestStatus value and falling back to the plain licence reply otherwise.
 */
#region Using Directives

using WelteDor;
using System.Xml;

#endregion

namespace JalbeNia.VS100
{
    class Request_Licence : Request_Base
    {
        #region Constructors

        public Request_Licence() : base("RequestLicence")
        {
        }

        #endregion



        #region Public Override Method

        public override bool Do(bool bExit, XmlDocument doc, ThreadSocket threadSocket, out ErrorType errorType, out string error)
        {
            error = string.Empty;
            errorType = ErrorType.Success;

            XmlNode licenseStatusNode = doc.SelectSingleNode("/Command/RequestStatus");

            if(licenseStatusNode != null)
            {
                bool bUpdateApp = Tools.ToBool(licenseStatusNode.InnerText);

                // If the activation reply reports failure, the plain licence reply is sent
                // instead, and the method returns true on every path.
                bool bR = threadSocket.SendDeviceActivationReplyLicence(bUpdateApp);

                if (bR)
                {
                    return true;
                }
            }
            
            threadSocket.ReplyLicence();
            return true;
        }

        #endregion
    }
}
