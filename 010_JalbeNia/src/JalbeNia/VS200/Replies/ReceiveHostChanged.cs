/*
 * Handles an incoming VS200_HostChanged message. Do checks it through the base class and reads its
 * Host element into a TagHost. It then stores the host and its addresses in the local database and
 * sends a VS200_CommitHosts commitment for the host's record id back over the same connection.
 * Save, SaveHost and SaveAddresses share the TagError left by parsing. Each database step runs
 * only while that error holds ErrorCode.NoError and writes a DatabaseError into it on failure, so
 * a failed host save also skips the addresses.
 */
using JalbeNia.VS200.SignalR;
using JalbeNia.VS200.Tags;
using System;
using System.Collections.Generic;
using System.Xml;

namespace JalbeNia.VS200.Replies
{
  internal class ReceiveHostChanged : ReplyBase
  {
    public ReceiveHostChanged(): base("VS200_HostChanged", false) { }

    public override bool Do(SignalRHubConnection signalR_Connection, DateTime? dt, XmlDocument doc, out TagError tagError, out bool bFinished)
    {
      if (!base.Do(signalR_Connection, dt, doc, out tagError, out bFinished))
        return false;

      XmlNode hostNode = doc.DocumentElement.SelectSingleNode("Host");
      // A missing Host element ends the call with InvalidMessageParameter, creating the error
      // object when the base call left none.
      if (hostNode == null)
      {
        if (tagError == null)
          tagError = new TagError();
        tagError.ErrorCode = ErrorCode.InvalidMessageParameter;
        tagError.Description = string.Format("Message {0}: tag <{1}> not found", _strRootNodeName, @"Host");
        return false;
      }

      var tagHost = new TagHost();
      tagError = null;
      // tagError now comes only from FromXmlNode; when the host is not valid, nothing is saved or
      // committed and this parse result is returned as is.
      bool bResultSave = tagHost.FromXmlNode(hostNode, out tagError);
      if (tagHost.IsValid)
      {
        Save(tagHost, tagError);

        SendCommitments sendCommitments = new SendCommitments();
        {
          sendCommitments.RootNode = "VS200_CommitHosts";
          sendCommitments.ParentNode = "Hosts";
          sendCommitments.Commitments = new List<TagRecordCommit>();
          // The commitment carries the TagError left by Save, so the id goes out together with any
          // database failure.
          sendCommitments.Commitments.Add(new TagRecordCommit("Host", "HostRecordId", tagHost.HostRecordId.ToString(), tagError));
        }
        // From here the return value is the send result, replacing the parse result.
        bResultSave = sendCommitments.Send(signalR_Connection);
        sendCommitments.Commitments.Clear();
        sendCommitments.Commitments = null;

        // A failed send overwrites any database error in tagError with CustomError "Send error".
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

    /// <summary>
    /// Saves the host row first and then its addresses; both read and may update the same tagError.
    /// </summary>
    internal static void Save(TagHost tagHost, TagError tagError)
    {
      SaveHost(tagHost, tagError);
      SaveAddresses(tagHost, tagError);
    }

    private static void SaveHost(TagHost tagHost, TagError tagError)
    {
      // Nothing is written unless the caller passes an error object still holding NoError.
      if (tagHost == null || tagError == null || tagError.ErrorCode != ErrorCode.NoError)
        return;

      WelteDor.Database.DbTableHostsRecord dbTableHostsRecord = tagHost.ToDbRecord();
      WelteDor.Database.DbTableHosts dbLocationHosts = new WelteDor.Database.DbTableHosts();
      dbLocationHosts.SetDbData(GlobalData.DbFolder, GlobalData.DbUsername, GlobalData.DbPassword);
      string strError;
      if (!dbLocationHosts.Save(dbTableHostsRecord, out strError))
      {
        tagError.ErrorCode = ErrorCode.DatabaseError;
        tagError.Description = strError;
      }
      dbTableHostsRecord = null;
    }

    private static void SaveAddresses(TagHost tagHost, TagError tagError)
    {
      if (tagHost == null || tagError == null || tagError.ErrorCode != ErrorCode.NoError)
        return;

      List<WelteDor.Database.DbTableHostAddressRecord> dbTableHostsRecords = tagHost.ToAddressesDbRecords();
      // A host without addresses leaves the address table untouched and the error unchanged.
      if (dbTableHostsRecords == null || dbTableHostsRecords.Count < 1)
      {
        dbTableHostsRecords = null;
        return;
      }

      WelteDor.Database.DbTableHostAddress dbLocationHostsAddress = new WelteDor.Database.DbTableHostAddress();
      dbLocationHostsAddress.SetDbData(GlobalData.DbFolder, GlobalData.DbUsername, GlobalData.DbPassword);
      string strError;
      if (!dbLocationHostsAddress.Save(dbTableHostsRecords, out strError))
      {
        tagError.ErrorCode = ErrorCode.DatabaseError;
        tagError.Description = strError;
      }
    }
  }
}
