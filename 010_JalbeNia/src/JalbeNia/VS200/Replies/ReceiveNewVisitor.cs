/*
 * Handles an incoming VS200_NewVisitor message the same way as the host-changed reply. The Visitor
 * element is parsed into a TagVisitor and stored through DbTableVisitors.NewVisitor. It is then
 * acknowledged with a VS200_CommitVisitors commitment that carries the visitor record id and the
 * TagError from parsing and saving.
 */
using JalbeNia.VS200.SignalR;
using JalbeNia.VS200.Tags;
using System;
using System.Xml;

namespace JalbeNia.VS200.Replies
{
  internal class ReceiveNewVisitor : ReplyBase
  {
    public ReceiveNewVisitor() : base("VS200_NewVisitor", false) { }

    public override bool Do(SignalRHubConnection signalR_Connection, DateTime? dt, XmlDocument doc, out TagError tagError, out bool bFinished)
    {
      if (!base.Do(signalR_Connection, dt, doc, out tagError, out bFinished))
        return false;

      XmlNode visitorNode = doc.DocumentElement.SelectSingleNode("Visitor");
      // Without a Visitor element the call fails with InvalidMessageParameter before anything is
      // parsed or saved.
      if (visitorNode == null)
      {
        if (tagError == null)
          tagError = new TagError();
        tagError.ErrorCode = ErrorCode.InvalidMessageParameter;
        tagError.Description = string.Format("Message {0}: tag <{1}> not found", _strRootNodeName, "Visitor");
        return false;
      }

      var tagVisitor = new TagVisitor();
      tagError = null;
      // If the visitor is not valid, nothing is saved or committed and the parse result becomes
      // the return value.
      bool bResultSave = tagVisitor.FromXmlNode(visitorNode, out tagError);
      if (tagVisitor.IsValid)
      {
        Save(tagVisitor, tagError);

        SendCommitments sendCommitments= new SendCommitments();
        {
          sendCommitments.RootNode = "VS200_CommitVisitors";
          sendCommitments.ParentNode = "Visitors";
          sendCommitments.Commitments = new System.Collections.Generic.List<TagRecordCommit>();
          // VisitorRecordId is passed as it stands; the commit also carries tagError, so a
          // database failure is reported with the id.
          sendCommitments.Commitments.Add(new TagRecordCommit("Visitor","VisitorRecordId", tagVisitor.VisitorRecordId, tagError));
        }
        bResultSave = sendCommitments.Send(signalR_Connection);
        sendCommitments.Commitments.Clear();
        sendCommitments.Commitments = null;

        // A failed send replaces any earlier error with CustomError "Send error".
        if (!bResultSave)
        {
          if (tagError == null)
            tagError = new TagError();
          tagError.ErrorCode = ErrorCode.CustomError;
          tagError.Description = "Send error";
        }
      }
      return bResultSave;
    }

    void Save(TagVisitor tagVisitor, TagError tagError)
    {
      // Writes only when parsing left an error object with NoError; a failed insert turns that
      // same object into a DatabaseError holding the database message.
      if (tagError == null || tagError.ErrorCode !=  ErrorCode.NoError)
        return;

      WelteDor.Database.DbTableVisitorsRecord dbTableVisitorsRecord = tagVisitor.ToDbRecord();
      WelteDor.Database.DbTableVisitors dbTableVisitors = new WelteDor.Database.DbTableVisitors();
      dbTableVisitors.SetDbData(GlobalData.DbFolder, GlobalData.DbUsername, GlobalData.DbPassword);
      string strError;
      if (!dbTableVisitors.NewVisitor(dbTableVisitorsRecord, out strError))
      {
        tagError.ErrorCode = ErrorCode.DatabaseError;
        tagError.Description = strError;
      }
      dbTableVisitorsRecord = null;
    }
  }
}
