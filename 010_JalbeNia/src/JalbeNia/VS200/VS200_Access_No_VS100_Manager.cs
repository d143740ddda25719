/*
 * Runs a background loop that reloads the config every round. When the site uses VS200 access
 * without stations, or with keypad exits, the loop pushes the pending visitors to the access
 * server. It then reads back the logs the access server holds and writes each one as an arrival or
 * departure in the VS200 database. Start and Stop control the loop through a shared stop flag.
 * Stop waits for the loop to notice the flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Xml;
using WelteDor;
using WelteDor.Config;
using WelteDor.Database;

namespace JalbeNia.VS200
{
    /// <summary>
    /// For VS200 sites whose access runs on the Seltalor3 server without stations (or exits by
    /// keypad): puts today's cloud visitors on the access server with their OTP, and writes the
    /// arrivals and departures the access server logged back to the VS200 database.
    /// </summary>
    class VS200_Access_No_VS100_Manager
    {
        /// <summary>
        /// The worker runs backgroundWorker_DoWork on a thread-pool thread.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Written by Start and Stop and read by the loop; the loop checks it between rounds and
        /// during the pause.
        /// </summary>
        private bool _bStop;

        public VS200_Access_No_VS100_Manager()
        {
            _backgroundWorker.DoWork += backgroundWorker_DoWork;
        }

        public void Start()
        {
            // A worker that is already running is left alone, so repeated calls to Start do not
            // fail.
            if (!_backgroundWorker.IsBusy)
            {
                _bStop = false;
                _backgroundWorker.RunWorkerAsync();
            }
        }

        public void Stop()
        {
            _bStop = true;
            // Blocks until the current round has finished; the pause itself ends within about 500
            // ms.
            while (_backgroundWorker.IsBusy)
            {
                Thread.Sleep(50);
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (!_bStop)
            {
                // The config is reloaded every round, so changes to it take effect without a
                // restart.
                Config config = new Config();
                // Both steps run only for VS200 access sites that have no stations, or that exit
                // by keypad, and only with a valid config.
                if (new ConfigData().Load(config, new List<string>(), true) && config.IsVS200_Access && (!config.IsVS100 || config.IsVS200_KeyPadExit) && config.IsValid())
                {
                    SendVisitors(config);
                    ReadLogs(config);
                }

                // Pauses about 10 seconds (20 steps of 500 ms) and checks the stop flag at every
                // step.
                for (int i = 0; i < 20 && !_bStop; i++)
                {
                    Thread.Sleep(500);
                }
            }
        }

        private void SendVisitors(Config config)
        {
            DbTableVisitors dbTableVisitors = new DbTableVisitors();
            dbTableVisitors.SetDbData(config.Settings.VS200_DbPath, config.Settings.VS200_DbUsername, config.Settings.VS200_DbPassword);
            List<DbTableVisitors_VS200_Record> records = new List<DbTableVisitors_VS200_Record>();
            string strError;
            // If the visitors cannot be read, this round pushes nothing.
            if (!dbTableVisitors.GetVS200(config.IsVS200_KeyPadExit, records, out strError))
                return;

            foreach (DbTableVisitors_VS200_Record record in records)
            {
                int iCardRef;
                // Each visitor is pushed with its area group, cancelled card reference and OTP;
                // the access server returns the card reference it used.
                if (Tools.Seltalor3_VS200_OTP_NewVisitor(config.Settings.CardRangeReader, config.Settings.Seltalor3_IP, record.AG, record.CancelledCardRef,
                    record.Name, record.Surname, record.Phone, record.OTP, record.VisitorRecordId, record.VisitDate, out iCardRef) == ErrorType.Success)
                {
                    // Only a successful push records the sync dates and the card reference.
                    dbTableVisitors.UpdateSeltalor3SyncDates(record, iCardRef, out strError);
                }
            }
        }

        /// <summary>
        /// Each log (&lt;Log&gt;&lt;CloudRef/&gt;&lt;VisitorId/&gt;&lt;Date&gt;yyyyMMdd&lt;/Date&gt;&lt;Exit/&gt;&lt;/Log&gt;)
        /// is taken off the access server once it is written.
        /// </summary>
        private void ReadLogs(Config config)
        {
            string xml;
            // If the call fails or no logs are waiting, nothing is written.
            if (Tools.Seltalor3_VS200_GetLogs(config.Settings.Seltalor3_IP, out xml) != ErrorType.Success || string.IsNullOrWhiteSpace(xml))
                return;

            XmlDocument doc = new XmlDocument();
            try
            {
                // The logs arrive as sibling elements, so they are wrapped in one root before
                // parsing; text that does not parse ends the round.
                doc.LoadXml("<Logs>" + xml + "</Logs>");
            }
            catch (Exception)
            {
                return;
            }

            DbTableVisitors dbTableVisitors = new DbTableVisitors();
            dbTableVisitors.SetDbData(config.Settings.VS200_DbPath, config.Settings.VS200_DbUsername, config.Settings.VS200_DbPassword);
            foreach (XmlNode node in doc.DocumentElement.SelectNodes("Log"))
            {
                // The date is a yyyyMMdd number, e.g. 20240305 gives year 2024, month 3 and day 5.
                int iDate = Tools.ToInt(node["Date"]?.InnerText);
                DateTime? dtVisit = Tools.ToDate(iDate / 10000, iDate / 100 % 100, iDate % 100);
                long lVisitorRecordId = Tools.ToLong(node["VisitorId"]?.InnerText);
                // A log whose date ToDate rejects, or whose visitor id is below 1, is skipped and
                // stays on the access server.
                if (dtVisit == null || lVisitorRecordId < 1)
                    continue;

                // The moment written is the time the log is processed here.
                DbTableVisitors_VS100_Record record = new DbTableVisitors_VS100_Record() { Dt = DateTime.Now };
                // The Exit element decides whether the log counts as a departure or an arrival.
                if (dbTableVisitors.UpdateVisitorData(dtVisit.Value, Tools.ToBool(node["Exit"]?.InnerText), lVisitorRecordId, 0, record))
                {
                    // The log is taken off the access server only after the database write
                    // succeeded; otherwise it is read again next round.
                    Tools.Seltalor3_VS200_SetLogs(config.Settings.Seltalor3_IP, iDate, Tools.ToInt(node["CloudRef"]?.InnerText));
                }
            }
        }
    }
}
