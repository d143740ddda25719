/*
 * Answers a host lookup: Do reads the AddressMask value from the request's root element, and
 * Answer queries the host-and-address table with it and sends the matching records back through
 * ReplyGetHostRecordId. Database location and credentials are taken from VS200.GlobalData on every
 * call, with a new table object each time.
 */
#region Using Directives

using WelteDor.Database;
using System;
using System.Collections.Generic;
using System.Xml;

#endregion

namespace JalbeNia.VS100
{
    class Request_GetHostRecordId : Request_Base
    {
        #region Constructors

        public Request_GetHostRecordId() : base("GetHostRecordId")
        {
        }

        #endregion



        #region Public Override Method

        public override bool Do(bool bExit, XmlDocument doc, ThreadSocket threadSocket, out WelteDor.ErrorType errorType, out string error)
        {
            error = String.Empty;
            errorType = WelteDor.ErrorType.Success;

            var strAddressMask = String.Empty;

            // A missing or unreadable AddressMask stops the request before any database access.
            if(!VS200.Tags.Tool.SimpleNodeToString(out strAddressMask, true, doc.DocumentElement, "AddressMask"))
            {
                errorType = WelteDor.ErrorType.InvalidIdentifier;
                error = "Unknown host's address mask";
                return false;
            }

            // Answer overwrites both out values, so the outcome comes entirely from the lookup.
            return Answer(threadSocket, strAddressMask, out errorType, out error);
        }

        #endregion



        #region Private Methods

        bool Answer(ThreadSocket threadSocket, string addressMask, out WelteDor.ErrorType errorType, out string error)
        {
            error = String.Empty;
            errorType = WelteDor.ErrorType.Success;

            var hostsAndAddresses = new List<DbTableHostAndAddresses_Record>();
            var dbTableHostAndAddresses = new DbTableHostAndAddresses();
            dbTableHostAndAddresses.SetDbData(VS200.GlobalData.DbFolder, VS200.GlobalData.DbUsername, VS200.GlobalData.DbPassword);

            // Get fills the list with records matching the mask; if it fails, its own error text
            // is replaced below.
            var bR = dbTableHostAndAddresses.Get(hostsAndAddresses, addressMask, out error);

            if (!bR)
            {
                errorType = WelteDor.ErrorType.DbFailure;
                error = "Can't get host information";
            }
            else if (hostsAndAddresses.Count < 1)
            {
                // An empty result is treated as a failure too, so the caller only sees success
                // when at least one record was sent.
                bR = false;
                errorType = WelteDor.ErrorType.DbFailure;
                error = "No hosts found";
            }
            else
            {
                threadSocket.ReplyGetHostRecordId(hostsAndAddresses);
            }

            hostsAndAddresses.Clear();
            hostsAndAddresses = null;

            return bR;
        }

        #endregion
    }
}
