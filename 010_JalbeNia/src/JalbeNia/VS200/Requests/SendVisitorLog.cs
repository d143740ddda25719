/*
 * Reports visitor arrival and departure logs to the service. LoadLogs reads the log records for
 * one date into a dictionary keyed by visitor record id, and ToXmlString turns them into a
 * VS200_VisitorLog message under the key header. Send transmits it and passes the reply and the
 * log date to Reply.Do. Nothing is sent when no tried date yields any logs.
 */
using WelteDor.Database;
using JalbeNia.VS200.Replies;
using JalbeNia.VS200.SignalR;
using JalbeNia.VS200.Tags;
using System;
using System.Collections.Generic;
using System.Text;


namespace JalbeNia.VS200.Requests
{
  internal class SendVisitorLog
  {
    private const string _strRootNode = "VS200_VisitorLog";
    private const string _strParentNode = "Visitors";

    #region Properties

    /// <summary>
    /// Filled by CreateLogs and read by ToXmlString; its keys are visitor record ids.
    /// </summary>
    private Dictionary<string, TagVisitorLog > Logs { get; set; }
    /// <summary>
    /// The date whose logs were loaded; Send passes it to Reply.Do along with the reply.
    /// </summary>
    private DateTime LogDt { get; set; }
    #endregion Properties


    public SendVisitorLog()
    {
      Logs = new Dictionary<string, TagVisitorLog>();
    }

    public bool Send(SignalRHubConnection signalR_Connection)
    {
      if (signalR_Connection == null)
        return false;

      if (!LoadLogs())
        return false;

      string xmlSend = ToXmlString();
      string xmlReply = string.Empty;
      if (!signalR_Connection.Send(true, xmlSend, out xmlReply))
        return false;

      TagError tagError = null;
      bool bFinished = false;
      // The return value is Reply.Do's; its TagError is not passed on to the caller.
      return Reply.Do(signalR_Connection, LogDt, xmlReply, out tagError, out bFinished);
    }

    private string ToXmlString()
    {
      StringBuilder sb = new StringBuilder();
      sb.AppendLine(string.Format("<{0}>", _strRootNode));
      sb.AppendLine(string.Format("{0}", Request.HeaderTag));
      sb.AppendLine(string.Format("<{0}>", _strParentNode));
      foreach (string key in Logs.Keys)
      {
        TagVisitorLog tagVisitorLog = Logs[key];
        sb.AppendLine(string.Format("<{0}>", "Visitor"));
        sb.AppendLine(string.Format("<{0}>{1}</{0}>", "VisitorRecordId", key));
        // A Visitor element gets an Arrival or Departure child only for the parts that exist;
        // records with neither never reach Logs.
        if (tagVisitorLog.Arrival != null)
          sb.AppendLine(tagVisitorLog.Arrival.ToXmlString("Arrival"));
        if (tagVisitorLog.Departure != null)
          sb.AppendLine(tagVisitorLog.Departure.ToXmlString("Departure"));
        sb.AppendLine(string.Format("</{0}>", "Visitor"));
      }
      sb.AppendLine(string.Format("</{0}>", _strParentNode));
      sb.AppendLine(string.Format("</{0}>", _strRootNode));
      return sb.ToString();
    }

    private bool LoadLogs()
    {
      // Tries the last day of the previous month first: on 15 March this is 1 March minus one day,
      // 28 or 29 February. Only when that date has no logs does it fall back to today.
      DateTime dtFirstDayOfCurrentMonth = DateTime.Today;
      dtFirstDayOfCurrentMonth = new DateTime(dtFirstDayOfCurrentMonth.Year, dtFirstDayOfCurrentMonth.Month, 1);
      LogDt = dtFirstDayOfCurrentMonth.AddDays(-1);
      LoadLogs_Private();
      // Success depends on Logs having entries, not on the database call, so a failed read counts
      // like an empty one.
      if (Logs.Count > 0)
        return true;

      LogDt = DateTime.Today;
      LoadLogs_Private();
      return Logs.Count > 0;
    }

    private bool LoadLogs_Private()
    {
      List<DbTableVisitorLogs_Record> records = new List<DbTableVisitorLogs_Record>();

      DbTableVisitorLogs dbTableVisitorLogs = new DbTableVisitorLogs();
      dbTableVisitorLogs.SetDbData(GlobalData.DbFolder, GlobalData.DbUsername, GlobalData.DbPassword);
      string strError = string.Empty;
      bool bResult = dbTableVisitorLogs.Get(LogDt, records, out strError);
      // Records are converted only when the read succeeds; either way the list is emptied before
      // returning.
      if (bResult)
        CreateLogs(records);
      records.Clear();
      records = null;
      return bResult;
    }

    private void CreateLogs(List<DbTableVisitorLogs_Record> records)
    {
      if (records == null || records.Count < 1)
        return;

      foreach (DbTableVisitorLogs_Record record in records)
      {
        if (record.Arrival != null || record.Departure != null)
        {
          string visitorRecordId = record.VisitorRecordId;
          TagVisitorLog tagVisitorLog = new TagVisitorLog();
          if (record.Arrival != null)
          {
            tagVisitorLog.Arrival = new TagTagVisitor();
            tagVisitorLog.Arrival.FromDbRecord(record.Arrival);
          }
          else
            tagVisitorLog.Arrival = null;
          if (record.Departure != null)
          {
            tagVisitorLog.Departure = new TagTagVisitor();
            tagVisitorLog.Departure.FromDbRecord(record.Departure);
          }
          else
            tagVisitorLog.Departure = null;
          // Dictionary.Add throws if the same VisitorRecordId appears twice in one load.
          Logs.Add(visitorRecordId, tagVisitorLog);
        }
      }
    }
  }
}
