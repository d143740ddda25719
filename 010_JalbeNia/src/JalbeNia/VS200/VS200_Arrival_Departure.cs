/*
 * Queues the gate events the stations report and sends them to the cloud one at a time on a
 * background worker. Add can be called from any thread. The worker reads the first item, sends it
 * outside the lock, and then either drops it or moves it to the back of the queue. Send looks the
 * event up in the database, sends it over a short-lived hub connection and records the sync date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using WelteDor.Database;
using JalbeNia.VS200.Requests;
using JalbeNia.VS200.SignalR;
using JalbeNia.VS200.Tags;

namespace JalbeNia.VS200
{
    /// <summary>
    /// Queues the arrivals and departures the stations record and sends each to the cloud, then
    /// writes its sync date. A send that fails goes to the back of the queue and is tried again.
    /// </summary>
    class VS200_Arrival_Departure
    {
        /// <summary>
        /// Each item holds whether the event is an exit, the event time and the visitor record id;
        /// the list is shared with Add under its own lock.
        /// </summary>
        private readonly List<Tuple<bool, DateTime, long>> _list = new List<Tuple<bool, DateTime, long>>();
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker();
        private bool _bStop;

        public VS200_Arrival_Departure()
        {
            _backgroundWorker.DoWork += backgroundWorker_DoWork;
        }

        public void Add(bool bExit, DateTime dt, long lVisitorRecordId)
        {
            // The worker changes the list on another thread, so every access takes this lock.
            lock (_list)
            {
                _list.Add(Tuple.Create(bExit, dt, lVisitorRecordId));
            }
        }

        public void Start()
        {
            if (!_backgroundWorker.IsBusy)
            {
                _bStop = false;
                _backgroundWorker.RunWorkerAsync();
            }
        }

        public void Stop()
        {
            _bStop = true;
            while (_backgroundWorker.IsBusy)
            {
                Thread.Sleep(50);
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (!_bStop)
            {
                // The first item is only read here, not removed, so Add can keep adding while Send
                // runs.
                Tuple<bool, DateTime, long> item = null;
                lock (_list)
                {
                    if (_list.Count > 0)
                        item = _list[0];
                }

                bool bSent = (item != null) && Send(item.Item1, item.Item2, item.Item3);
                if (item != null)
                {
                    lock (_list)
                    {
                        // A failed item is removed and added again at the back, so newer events
                        // are sent before it is retried.
                        _list.Remove(item);
                        if (!bSent)
                            _list.Add(item);
                    }
                }

                // The worker waits about 10 seconds after an empty queue or a failed send, and
                // goes straight on after a success.
                for (int i = (item == null || !bSent) ? 20 : 0; i > 0 && !_bStop; i--)
                {
                    Thread.Sleep(500);
                }
            }
        }

        private bool Send(bool bExit, DateTime dt, long lVisitorRecordId)
        {
            DbTableVisitors dbTableVisitors = new DbTableVisitors();
            dbTableVisitors.SetDbData(GlobalData.DbFolder, GlobalData.DbUsername, GlobalData.DbPassword);

            // An event already synced, or not found, leaves nothing to send.
            DbTableVisitors_VS100_Record record;
            // Returning true drops the item from the queue, since there is nothing to resend.
            if (!dbTableVisitors.ReadArrivalDeparture(dt, bExit, lVisitorRecordId, out record))
                return true;

            // An exit is sent as a departure and any other event as an arrival; both carry the
            // visitor's data from the database row.
            SendVisitorAtGate sendVisitorAtGate = bExit ? (SendVisitorAtGate)new SendDeparture() : new SendArrival();
            sendVisitorAtGate.VisitorRecordId = lVisitorRecordId.ToString();
            sendVisitorAtGate.TagTagVisitor.FromDbRecord(record);

            // Each send opens its own connection and closes it afterwards, whatever the result.
            SignalRHubConnection signalRHubConnection = new SignalRHubConnection(false);
            TagError tagError;
            bool bOk = sendVisitorAtGate.Send(signalRHubConnection, out tagError);
            signalRHubConnection.CloseHub();

            if (bOk)
                dbTableVisitors.UpdateCloudSyncDate(false, dt, !bExit, bExit, lVisitorRecordId);
            return bOk;
        }
    }
}
