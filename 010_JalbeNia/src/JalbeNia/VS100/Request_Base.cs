/*
 * Maps a request type string to a handler object and defines the Do contract that each handler
 * implements. Create picks the subclass and reports its MessageType. The caller then runs Do with
 * the parsed XML document and the socket thread, which handlers use both to read configuration and
 * to send replies.
 */
#region Using Directives

using WelteDor;
using System;
using System.Xml;

#endregion

namespace JalbeNia.VS100
{
    abstract class Request_Base
    {
        #region Private Properties

        string Type
        {
            get;
            set;
        }

        #endregion



        #region Constructors

        public Request_Base(string type)
        {
            Type = type;
        }

        #endregion



        #region Public Static Methods

        /// <summary>
        /// Matching ignores case and surrounding spaces, so " RequestAG " selects
        /// Request_AreaGroups; null, blank or unrecognised text returns null with messageType left
        /// as MessageType.None.
        /// </summary>
        public static Request_Base Create(string type, out MessageType messageType)
        {
            messageType = MessageType.None;

            if (String.IsNullOrWhiteSpace(type))
            {
                return null;
            }

            switch (type.Trim().ToLower())
            {
                case "visitor":
                    {
                        messageType = MessageType.Visitor;
                        return new Request_Visitor();
                    }
                case "requestlicence":
                    {
                        messageType = MessageType.RequestLicence;
                        return new Request_Licence();
                    }
                case "requestag":
                    {
                        messageType = MessageType.RequestAG;
                        return new Request_AreaGroups();
                    }
                case "confirmvisitor":
                    {
                        messageType = MessageType.RequestVisitorConfirm;
                        return new Request_VisitorConfirm();
                    }
                case "gethostrecordid":
                    {
                        messageType = MessageType.RequestGetHostRecordId;
                        return new Request_GetHostRecordId();
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        #endregion



        #region Public Abstract Methods

        /// <summary>
        /// Returns false on failure with errorType set; bExit is only used by the two visitor
        /// handlers, which copy it into the visitor's Exit flag.
        /// </summary>
        public abstract bool Do(bool bExit, XmlDocument doc, ThreadSocket threadSocket, out ErrorType errorType, out string error);
        
        #endregion
    }
}
