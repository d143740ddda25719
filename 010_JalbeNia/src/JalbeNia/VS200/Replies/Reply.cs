/*
 * Turns one XML reply message from the SignalR connection into local actions and, where needed, an
 * answering commit message. Reply.Do parses the text and picks a handler class by the root element
 * name. Each handler first runs ReplyBase.Do, which reads the Error tag and checks the ProductKey.
 * Then it walks the visitor or host records, writing them to the local visitor database or
 * updating their sync dates. The results for each record are collected in SendCommitments and sent
 * back over the same connection. The out flag bFinished tells the caller that the reply held no
 * records to process.
 */
#region Using Directives

using JalbeNia.VS200.SignalR;
using JalbeNia.VS200.Tags;
using System;
using System.Xml;

#endregion

namespace JalbeNia.VS200.Replies
{
    /// <summary>
    /// Entry point that maps a raw reply string to the matching ReplyBase handler and runs it.
    /// </summary>
    class Reply
    {
        #region Internal Static Methods

        /// <summary>
        /// Returns false with tagError set when the text is not well-formed XML or its root element
        /// is unknown; otherwise it returns whatever the chosen handler's Do returns, with that
        /// handler's tagError and bFinished. The dt value is only passed through; of the handlers
        /// shown, only ReplyVisitorLog uses it.
        /// </summary>
        public static bool Do(SignalRHubConnection signalR_Connection, DateTime? dt, string xmlReply, out TagError tagError, out bool bFinished) 
        {
            tagError = null;
            bFinished = false;

            var docReply = new XmlDocument();

            // Any parse failure, such as an empty string or truncated markup, is caught here and
            // reported as CustomError instead of being thrown to the caller.
            try
            {
                docReply.LoadXml(xmlReply);
            }
            catch(Exception ex)
            {
                var strErrorMessage = ex.Message;

                tagError = new TagError();
                tagError.ErrorCode = ErrorCode.CustomError;
                tagError.Description = "Incorrect reply message";
                
                return false;
            }

            // A loaded document normally has a root, but this guard keeps the later Name
            // comparisons from dereferencing null.
            if (docReply.DocumentElement == null || String.IsNullOrWhiteSpace(docReply.DocumentElement.Name))
            {
                tagError = new TagError();
                tagError.ErrorCode = ErrorCode.MessageUnknown;
                tagError.Description = String.Empty;

                return false;
            }

            ReplyBase reply = null;

            // Root names are compared ignoring case, so "vs200_result" selects ReplyResult just
            // like "VS200_Result".
            if(docReply.DocumentElement.Name.Equals("VS200_GetVisitorsReply", StringComparison.OrdinalIgnoreCase))
            {
                reply = new ReplyGetVisitors();
            }
            else if (docReply.DocumentElement.Name.Equals("VS200_GetHostsReply", StringComparison.OrdinalIgnoreCase))
            {
                reply = new ReplyGetHosts();
            }
            else if (docReply.DocumentElement.Name.Equals("VS200_Result", StringComparison.OrdinalIgnoreCase))
            {
                reply = new ReplyResult();
            }
            else if(docReply.DocumentElement.Name.Equals("VS200_ConfirmReply", StringComparison.OrdinalIgnoreCase))
            {
                reply = new ReplyConfirmVisitor();
            }
            else if(docReply.DocumentElement.Name.Equals("VS200_HostChanged", StringComparison.OrdinalIgnoreCase))
            {
                reply = new ReceiveHostChanged();
            }
            else if (docReply.DocumentElement.Name.Equals("VS200_NewVisitor", StringComparison.OrdinalIgnoreCase))
            {
                reply = new ReceiveNewVisitor();
            }
            else if (docReply.DocumentElement.Name.Equals("VS200_VisitorLogReply", StringComparison.OrdinalIgnoreCase))
            {
                reply = new ReplyVisitorLog();
            }

            // For an unrecognised root, the root name itself becomes the error description, so the
            // caller can report which message was not understood.
            if(reply == null)
            {
                tagError = new TagError();
                tagError.ErrorCode = ErrorCode.MessageUnknown;
                tagError.Description = docReply.DocumentElement.Name;

                return false;
            }

            return reply.Do(signalR_Connection, dt, docReply, out tagError, out bFinished);
        }

        #endregion
    }



    /// <summary>
    /// Shared validation for every reply type: the Error tag is checked when the subclass asks for
    /// it, then the ProductKey tag. Subclasses call base.Do first and continue only on its result.
    /// </summary>
    class ReplyBase
    {
        #region Protected Properties

        /// <summary>
        /// Set once from the constructor; when true, Do requires an /Root/Error element and stops
        /// on any error code other than Success.
        /// </summary>
        protected bool CheckTagError
        {
            get;
            set;
        }

        #endregion



        #region Protected Fields

        /// <summary>
        /// Root element name that the subclass passes in, used to build absolute XPath queries such
        /// as "/VS200_GetHostsReply/ProductKey".
        /// </summary>
        protected string _strRootNodeName = String.Empty;

        #endregion



        #region Constructors

        public ReplyBase(string rootNodeName, bool bCheckTagError)
        {
            CheckTagError = bCheckTagError;
            _strRootNodeName = rootNodeName;
        }

        #endregion



        #region Public Static Methods

        /// <summary>
        /// Factory covering only the visitor and host list replies; any other root, or a document
        /// without a root, yields null.
        /// </summary>
        public static ReplyBase Create(XmlDocument doc)
        {
            if (doc == null || doc.DocumentElement == null || String.IsNullOrWhiteSpace(doc.DocumentElement.Name))
            {
                return null;
            }

            ReplyBase reply = null;

            if (doc.DocumentElement.Name.Equals("VS200_GetVisitorsReply", StringComparison.OrdinalIgnoreCase))
            {
                reply = new ReplyGetVisitors();
            }
            else if (doc.DocumentElement.Name.Equals("VS200_GetHostsReply", StringComparison.OrdinalIgnoreCase))
            {
                reply = new ReplyGetHosts();
            }

            return reply;
        }

        #endregion



        #region Public Virtual Methods

        /// <summary>
        /// Returns true only when the optional Error tag parses and reports Success and the
        /// ProductKey text matches GlobalData.ProductKey, ignoring case. When it returns false,
        /// tagError is null for the early checks here, or it holds the reason found.
        /// </summary>
        public virtual bool Do(SignalRHubConnection signalR_Connection, DateTime? dt, XmlDocument doc, out TagError tagError, out bool bFinished)
        {
            tagError = null;
            bFinished = false;

            // A missing connection or document returns false with tagError still null, so callers
            // can't tell this case apart from one with a reported reason.
            if (signalR_Connection == null || doc == null || doc.DocumentElement == null || String.IsNullOrWhiteSpace(doc.DocumentElement.Name))
            {
                return false;
            }


            var strXPath = String.Empty;
            XmlNode node = null;
            XmlNodeList list = null;



            // When Error is required but absent, the method returns false with no tagError.
            if (CheckTagError)
            {
                strXPath = String.Format("/{0}/{1}", _strRootNodeName, "Error");
                list = doc.SelectNodes(strXPath);

                if (list == null || list.Count < 1)
                {
                    return false;
                }

                // Only the first Error element is read; later duplicates are ignored.
                node = list[0];

                tagError = new TagError();
                TagError tagErrorDummy = null;

                // Get the error message

                if (!tagError.FromXmlNode(node, out tagErrorDummy))
                {
                    tagError.ErrorCode = tagErrorDummy.ErrorCode;
                    tagError.Description = tagErrorDummy.Description;
                    return false;
                }

                // The error reported by the remote side is passed to the caller unchanged through
                // tagError.
                if (tagError.ErrorCode != ErrorCode.Success)
                {
                    return false;
                }
            }



            // Check the <ProductKey> tag

            strXPath = String.Format("/{0}/{1}", _strRootNodeName, "ProductKey");
            list = doc.SelectNodes(strXPath);

            if (list == null || list.Count < 1)
            {
                tagError = new TagError();
                tagError.ErrorCode = ErrorCode.InvalidMessageParameter;
                tagError.Description = "Unknown product key";
                return false;
            }

            node = list[0];

            // Blank or non-matching keys both fail with IncorrectProductKey. This replaces any
            // Success tagError set by the Error check above.
            if(String.IsNullOrWhiteSpace(node.InnerText) || !node.InnerText.Equals(GlobalData.ProductKey, StringComparison.OrdinalIgnoreCase))
            {
                tagError = new TagError();
                tagError.ErrorCode = ErrorCode.IncorrectProductKey;
                tagError.Description = String.Empty;
                return false;
            }

            return true;
        }

        #endregion
    }



    /// <summary>
    /// Handles a visitor confirmation: parses it, hands it to the connection, and on confirmation
    /// sends a commit for that visitor record.
    /// </summary>
    class ReplyConfirmVisitor : ReplyBase
    {
        #region Constructors

        public ReplyConfirmVisitor() :
            base("VS200_ConfirmReply", true)
        {
        }

        #endregion



        #region Public Methods [ReplyBase Impletemetation]

        /// <summary>
        /// Returns either the parse result of the confirmation tag or, when the visitor was
        /// confirmed, the result of sending the commit.
        /// </summary>
        public override bool Do(SignalRHubConnection signalR_Connection, DateTime? dt, XmlDocument doc, out TagError tagError, out bool bFinished)
        {
            // The base result is not used to stop here. Its outcome reaches the rest of the method
            // only through tagError, which DoConfirmVisitor receives.
            base.Do(signalR_Connection, dt, doc, out tagError, out bFinished);

            // When the connection reports it can't confirm visitors, the method returns false
            // without parsing; tagError keeps whatever base.Do set.
            if (!signalR_Connection.CanConfirmVisitor)
            {
                return false;
            }

            TagConfirmVisitor tagConfirmVisitor = new TagConfirmVisitor();
            TagError tagErrorDummy = null;
            // The second argument is true only when base validation left a Success tagError. A
            // missing or failing base error therefore parses the confirmation with that flag
            // false.
            var bR = tagConfirmVisitor.FromXmlNode(doc.DocumentElement, ((tagError != null) && tagError.ErrorCode == ErrorCode.Success), out tagErrorDummy);

            // An error from parsing the confirmation overrides a Success result from the base
            // checks, but never a failure that base.Do already reported.
            if (tagError != null && tagError.ErrorCode == ErrorCode.Success && tagErrorDummy != null)
            {
                tagError.ErrorCode = tagErrorDummy.ErrorCode;
                tagError.Description = tagErrorDummy.Description;
            }

            var bConfirmed = false;
            signalR_Connection.DoConfirmVisitor(tagConfirmVisitor, tagError, out bConfirmed);

            // The commit carries a fresh Success error for the confirmed VisitorRecordId. It does
            // not carry the error from tagError.
            if(bConfirmed)
            {
                var tagErrorCommit = new TagError(ErrorCode.Success, String.Empty);

                var commit = new SendCommitments();
                commit.RootNode = "VS200_CommitVisitors";
                commit.ParentNode = "Visitors";
                commit.Commitments = new System.Collections.Generic.List<TagRecordCommit>();
                commit.Commitments.Add(new TagRecordCommit("Visitor", "VisitorRecordId", tagConfirmVisitor.VisitorRecordId, tagErrorCommit));

                // The send result replaces the parse result as the return value.
                bR = commit.Send(signalR_Connection);

                commit.Commitments.Clear();
                commit.Commitments = null;
                tagErrorCommit = null;
            }

            tagErrorDummy = null;
            tagConfirmVisitor = null;

            return bR;
        }

        #endregion
    }



    /// <summary>
    /// Processes a visitor log reply by marking the cloud sync date on local visitor rows whose
    /// arrival or departure the remote side accepted.
    /// </summary>
    class ReplyVisitorLog : ReplyBase
    {
        #region Constructors

        public ReplyVisitorLog() :
            base("VS200_VisitorLogReply", true)
        {
        }

        #endregion



        #region Public Methods [ReplyBase Impletemetation]

        /// <summary>
        /// Any failure in base.Do ends processing before any database update.
        /// </summary>
        public override bool Do(SignalRHubConnection signalR_Connection, DateTime? dt, XmlDocument doc, out TagError tagError, out bool bFinished)
        {
            if (!base.Do(signalR_Connection, dt, doc, out tagError, out bFinished))
            {
                return false;
            }

            var strXPath = String.Format("/{0}/{1}/{2}", _strRootNodeName, "Visitors", "Visitor");
            var list = doc.SelectNodes(strXPath);

            if (list == null)
            {
                tagError = new TagError();
                tagError.ErrorCode = ErrorCode.InvalidMessageParameter;
                tagError.Description = String.Format("Tag <{0}> is required", "Visitors");
                return false;
            }

            // An empty Visitors list, or a first Visitor with no child nodes, is the end-of-data
            // signal: bFinished becomes true and the call succeeds. Only the first entry is
            // checked for children.
            if (list.Count < 1 || list[0].ChildNodes == null || list[0].ChildNodes.Count < 1)
            {
                bFinished = true;
                return true;
            }

            var tagErrorNoUse = new TagError();

            // Records whose VisitorRecordId can't be read are skipped without an error. The loop
            // still returns true even if no record was updated.
            foreach (XmlNode nodeVisitor in list)
            {
                var lVisitorRecordId = 0L;

                if(Tool.SimpleNodeToLong(out lVisitorRecordId, true, nodeVisitor, "VisitorRecordId", 1))
                {
                    var bTagSuccessEntry = IsSuccess(nodeVisitor, "ArrivalError");
                    var bTagSuccessExit = IsSuccess(nodeVisitor, "DepartureError");

                    // For example, ArrivalError Success with DepartureError missing calls
                    // UpdateSyncDate with bEntry true and bExit false, so only the arrival side is
                    // stamped.
                    if(bTagSuccessEntry || bTagSuccessExit)
                    {
                        UpdateSyncDate(dt, lVisitorRecordId, bTagSuccessEntry, bTagSuccessExit);
                    }
                }
            }

            return true;
        }

        #endregion



        #region Private Methods

        /// <summary>
        /// True only when the named child exists, its error tag parses, and the parsed code is
        /// Success. A missing child counts as not successful.
        /// </summary>
        bool IsSuccess(XmlNode nodeVisitor, string nodeName)
        {
            var node = nodeVisitor.SelectSingleNode(nodeName);

            if(node == null)
            {
                return false;
            }

            var tagError = new TagError();
            TagError tagErrorDummy = null;
            var b = tagError.FromXmlNode(node, out tagErrorDummy);
            var bR = (b && tagErrorDummy != null && tagErrorDummy.ErrorCode == ErrorCode.Success);
            tagErrorDummy = null;
            return bR;
        }

        /// <summary>
        /// Writes dt as the sync date for the given record through a new DbTableVisitors opened
        /// with the global database settings. When dt is null nothing is written, so a reply
        /// handled without a timestamp changes no rows.
        /// </summary>
        void UpdateSyncDate(DateTime? dt, long lVisitorRecordId, bool bEntry, bool bExit)
        {
            if(dt != null)
            {
                var db = new WelteDor.Database.DbTableVisitors();
                db.SetDbData(GlobalData.DbFolder, GlobalData.DbUsername, GlobalData.DbPassword);
                db.UpdateCloudSyncDate(false, dt.Value, bEntry, bExit, lVisitorRecordId);
            }
        }

        #endregion
    }



    /// <summary>
    /// Imports the host records from a host list reply and answers with one commit entry per host,
    /// carrying that host's result.
    /// </summary>
    class ReplyGetHosts : ReplyBase
    {
        #region Constructors

        public ReplyGetHosts() :
            base("VS200_GetHostsReply", true)
        {
        }

        #endregion



        #region Public Methods [ReplyBase Impletemetation]

        public override bool Do(SignalRHubConnection signalR_Connection, DateTime? dt, XmlDocument doc, out TagError tagError, out bool bFinished)
        {
            if(!base.Do(signalR_Connection, dt, doc, out tagError, out bFinished))
            {
                return false;
            }

            var strXPath = String.Format("/{0}/{1}/{2}", _strRootNodeName, "Hosts", "Host");
            var list = doc.SelectNodes(strXPath);

            if(list == null)
            {
                tagError = new TagError();
                tagError.ErrorCode = ErrorCode.InvalidMessageParameter;
                tagError.Description = String.Format("Tag <{0}> is required", "Hosts");
                return false;
            }

            // Like the visitor replies, an empty list or an empty first Host sets bFinished and
            // returns true without sending a commit.
            if(list.Count < 1 || list[0].ChildNodes == null || list[0].ChildNodes.Count < 1)
            {
                bFinished = true;
                return true;
            }

            var commit = new SendCommitments();
            commit.RootNode = "VS200_CommitHosts";
            commit.ParentNode = "Hosts";
            commit.Commitments = new System.Collections.Generic.List<TagRecordCommit>();

            // A single TagHost instance is filled again for every Host node.
            var tagHost = new TagHost();

            foreach(XmlNode nodeHost in list)
            {
                TagError tagErrorDummy = null;

                // A node is still considered when parsing reports failure but the tag is valid. It
                // then gets a commit entry as long as an error object came back.
                if(tagHost.FromXmlNode(nodeHost, out tagErrorDummy) || tagHost.IsValid)
                {
                    // Nodes without an error object produce neither a save nor a commit entry, so
                    // the remote side gets no answer for them.
                    if (tagErrorDummy != null)
                    {
                        if (tagErrorDummy.ErrorCode == ErrorCode.Success)
                        {
                            ReceiveHostChanged.Save(tagHost, tagErrorDummy);
                        }

                        // The commit entry for each host is keyed by HostRecordId and carries the
                        // same error object that was passed to Save.
                        commit.Commitments.Add(new TagRecordCommit("Host", "HostRecordId", tagHost.HostRecordId.ToString(), tagErrorDummy));
                    }
                }
            }

            // If no entries were collected, Send returns true without sending anything.
            var bR = commit.Send(signalR_Connection);

            commit.Commitments.Clear();
            commit.Commitments = null;
            commit = null;

            return bR;
        }

        #endregion
    }



    /// <summary>
    /// Imports the visitor records from a visitor list reply into the local database and commits
    /// each record's outcome back to the remote side.
    /// </summary>
    class ReplyGetVisitors : ReplyBase
    {
        #region Constructors

        public ReplyGetVisitors() :
            base("VS200_GetVisitorsReply", true)
        {
        }

        #endregion



        #region Public Methods [ReplyBase Impletemetation]

        public override bool Do(SignalRHubConnection signalR_Connection, DateTime? dt, XmlDocument doc, out TagError tagError, out bool bFinished)
        {
            if(!base.Do(signalR_Connection, dt, doc, out tagError, out bFinished))
            {
                return false;
            }

            var strXPath = String.Format("/{0}/{1}/{2}", _strRootNodeName, "Visitors", "Visitor");
            var list = doc.SelectNodes(strXPath);

            if(list == null)
            {
                tagError = new TagError();
                tagError.ErrorCode = ErrorCode.InvalidMessageParameter;
                tagError.Description = String.Format("Tag <{0}> is required", "Visitors");
                return false;
            }

            if(list.Count < 1 || list[0].ChildNodes == null || list[0].ChildNodes.Count < 1)
            {
                bFinished = true;
                return true;
            }

            var commit = new SendCommitments();
            commit.RootNode = "VS200_CommitVisitors";
            commit.ParentNode = "Visitors";
            commit.Commitments = new System.Collections.Generic.List<TagRecordCommit>();

            var tagVisitor = new TagVisitor();

            foreach(XmlNode nodeVisitor in list)
            {
                TagError tagErrorDummy = null;

                if(tagVisitor.FromXmlNode(nodeVisitor, out tagErrorDummy) || tagVisitor.IsValid)
                {
                    if (tagErrorDummy != null)
                    {
                        if (tagErrorDummy.ErrorCode == ErrorCode.Success)
                        {
                            // Save runs before the commit entry is built, so a database failure it
                            // writes into tagErrorDummy is what the commit reports for this
                            // visitor.
                            Save(tagVisitor, tagErrorDummy);
                        }

                        commit.Commitments.Add(new TagRecordCommit("Visitor", "VisitorRecordId", tagVisitor.VisitorRecordId, tagErrorDummy));
                    }
                }
            }

            var bR = commit.Send(signalR_Connection);

            commit.Commitments.Clear();
            commit.Commitments = null;
            commit = null;

            return bR;
        }

        #endregion



        #region Public Static Methods

        /// <summary>
        /// Inserts one visitor row through DbTableVisitors.NewVisitor. On failure it turns the
        /// caller's tagError into DatabaseError with the database message, which is how the failure
        /// reaches the commit.
        /// </summary>
        public static void Save(TagVisitor tagVisitor, TagError tagError)
        {
            // Only visitors whose own tag parsed with Success are stored; anything else is a no-op
            // that leaves tagError untouched.
            if (tagVisitor == null || tagError == null || tagError.ErrorCode != ErrorCode.Success)
            {
                return;
            }

            var dbData = tagVisitor.ToDbRecord();
            dbData.AG = tagVisitor.AreaGroup;
            // A missing visit date defaults to today's date, at midnight, and a missing timestamp
            // defaults to the current local time.
            dbData.VisitDate = tagVisitor.Date.HasValue ? tagVisitor.Date.Value : DateTime.Today;
            dbData.HostRecordId = tagVisitor.HostRecordId;
            dbData.FirstName = tagVisitor.Name;
            dbData.OTP = tagVisitor.OTP;
            dbData.Phone = tagVisitor.Phone;
            dbData.Surname = tagVisitor.Surname;
            dbData.CreatedDt = tagVisitor.TimeStamp.HasValue ? tagVisitor.TimeStamp.Value : DateTime.Now;

            var dbTable = new WelteDor.Database.DbTableVisitors();
            dbTable.SetDbData(GlobalData.DbFolder, GlobalData.DbUsername, GlobalData.DbPassword);
            var strErrorMessage = String.Empty;
            var b = dbTable.NewVisitor(dbData, out strErrorMessage);

            if(!b)
            {
                tagError.ErrorCode = ErrorCode.DatabaseError;
                tagError.Description = strErrorMessage;
            }

            dbData = null;
        }

        #endregion
    }



    /// <summary>
    /// VS200_Result carries no records, so its outcome is just the Error and ProductKey checks from
    /// ReplyBase.
    /// </summary>
    class ReplyResult : ReplyBase
    {
        #region Constructors

        public ReplyResult() :
            base("VS200_Result", true)
        {
        }

        #endregion



        #region Public Methods [ReplyBase Impletemetation]

        public override bool Do(SignalRHubConnection signalR_Connection, DateTime? dt, XmlDocument doc, out TagError tagError, out bool bFinished)
        {
            return base.Do(signalR_Connection, dt, doc, out tagError, out bFinished);
        }

        #endregion
    }



    /// <summary>
    /// Builds and sends the commit message that answers a reply with one entry per processed
    /// record.
    /// </summary>
    class SendCommitments
    {
        #region Public Properties

        public string RootNode
        {
            get;
            set;
        }

        public string ParentNode
        {
            get;
            set;
        }

        public System.Collections.Generic.List<TagRecordCommit> Commitments
        {
            get;
            set;
        }

        #endregion



        #region Private Properties

        /// <summary>
        /// Requires both node names and at least one entry; Send treats anything else as nothing to
        /// send.
        /// </summary>
        bool IsValid
        {
            get 
            {
                return (!String.IsNullOrWhiteSpace(RootNode) && !String.IsNullOrWhiteSpace(ParentNode) && Commitments != null && Commitments.Count > 0);
            }
        }

        /// <summary>
        /// Concatenates each entry's XML in list order with no separator. It assumes Commitments is
        /// not null, which IsValid has already checked before Send uses this.
        /// </summary>
        string CommitmentsToXmlString
        {
            get
            {
                var strB = new System.Text.StringBuilder();

                foreach (TagRecordCommit commit in Commitments)
                {
                    strB.Append(commit.ToXmlString());
                }

                return strB.ToString();
            }
        }

        #endregion



        #region Public Methods

        public bool Send(SignalRHubConnection signalR_Connection)
        {
            if (!IsValid || signalR_Connection == null)
            {
                // Having nothing to commit, or no connection, counts as success, so callers don't
                // report a failure when every record was skipped.
                return true;
            }

            // For example, RootNode "VS200_CommitHosts" and ParentNode "Hosts" give
            // "<VS200_CommitHosts>" + HeaderTag + "<Hosts>" + entries +
            // "</Hosts></VS200_CommitHosts>".
            var strMessage = String.Format("<{0}>{1}<{2}>{3}</{2}></{0}>", RootNode, Requests.Request.HeaderTag, ParentNode, CommitmentsToXmlString);
            return signalR_Connection.Send(strMessage);
        }

        #endregion
    }
}
