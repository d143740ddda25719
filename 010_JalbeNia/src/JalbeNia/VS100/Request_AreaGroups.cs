/*
 * Handles the area-group request by asking Tools.Seltalor3_GetAreaGroups for the list, using the
 * configured group type and IP, then sends the text back through the socket thread's
 * ReplyAreaGroups.
 */
#region Using Directives

using WelteDor;
using System;
using System.Text;
using System.Xml;

#endregion

namespace JalbeNia.VS100
{
    class Request_AreaGroups : Request_Base
    {
        #region Constructors

        public Request_AreaGroups() : base("RequestAG")
        {
        }

        #endregion



        #region Public Override Method

        public override bool Do(bool bExit, XmlDocument doc, ThreadSocket threadSocket, out ErrorType errorType, out string error)
        {
            error = String.Empty;

            // The builder's capacity is passed by ref, and after the call the code treats
            // iCapacity as the number of characters to read back.
            var strApList = new StringBuilder(4098);
            int iCapacity = strApList.Capacity;

            errorType = Tools.Seltalor3_GetAreaGroups(
                threadSocket.TaskMain.Config.Settings.AreaGroupType,
                threadSocket.TaskMain.Config.Settings.Seltalor3_IP,
                strApList,
                ref iCapacity,
                ref error);

            // On failure nothing is sent, and the call's error type and text are returned.
            if (errorType != ErrorType.Ok)
            {
                strApList = null;
                return false;
            }

            var strAreaGroups = strApList.ToString(0, iCapacity);
            strApList = null;
            
            threadSocket.ReplyAreaGroups(strAreaGroups);
            return true;
        }

        #endregion
    }
}
