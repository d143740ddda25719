/*
 * Keeps one permanent hub to the VS200 cloud on a background worker. SetConfig fills GlobalData
 * and starts or stops the loop. Each round fetches hosts and then visitors in batches until an
 * empty reply, sends the visitor log and reports the link state. Reports go to the event every
 * time, and to the Cloud table only when the state changes or the link is up. Confirmations pushed
 * by the cloud are passed on to OnConfirmVisitor.
 */
using System;
using System.ComponentModel;
using System.Threading;
using WelteDor;
using WelteDor.Database;
using JalbeNia.VS200.Replies;
using JalbeNia.VS200.Requests;
using JalbeNia.VS200.SignalR;
using JalbeNia.VS200.Tags;

namespace JalbeNia.VS200
{
    /// <summary>
    /// Keeps the permanent hub to the VS200 cloud: fetches the hosts and visitors not yet committed,
    /// sends the visitor log, hands on the confirmations the cloud pushes and reports the link.
    /// </summary>
    class VS200_Permanent_Manager
    {
        public event ThreadListener.ReportCloudConnection OnReportCloudConnection;
        public event SignalRHubConnection.ConfirmVisitor OnConfirmVisitor;

        /// <summary>
        /// A single permanent connection shared by every sync and by the cloud's confirmation
        /// pushes.
        /// </summary>
        private readonly SignalRHubConnection _signalRHubConnection = new SignalRHubConnection(true);
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker();
        private bool _bStop;
        /// <summary>
        /// The last link state reported; it sets the sync interval and shows whether a report
        /// changes anything.
        /// </summary>
        private bool _bConnected;

        public VS200_Permanent_Manager()
        {
            _signalRHubConnection.OnConfirmVisitor += signalRHubConnection_OnConfirmVisitor;
            _backgroundWorker.DoWork += backgroundWorker_DoWork;
        }

        /// <summary>
        /// Fills GlobalData from the loaded config; the hub runs while the site has VS200 and a URL.
        /// </summary>
        public void SetConfig(WelteDor.Config.Config config)
        {
            // Surrounding spaces and any trailing '/' are removed from the URL.
            GlobalData.URL = config.Feature.VS200.URL.Trim().TrimEnd('/');
            GlobalData.ProductKey = Tools.Key_ToWebService(config.Activation.ProductKey);
            GlobalData.ActivationKey = Tools.Key_ToWebService(config.Activation.ActivationKey);
            GlobalData.DbFolder = config.Settings.VS200_DbPath;
            GlobalData.DbUsername = config.Settings.VS200_DbUsername;
            GlobalData.DbPassword = config.Settings.VS200_DbPassword;

            // With the VS200 feature off, Stop blocks until the loop has closed the hub and
            // reported the link down.
            if (!config.Feature.IsVS200)
            {
                Stop();
            }
            else if (!_backgroundWorker.IsBusy)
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
            // Starting from MinValue makes the first round sync at once.
            DateTime dtSync = DateTime.MinValue;
            while (!_bStop)
            {
                // A hub the cloud closed is dropped by SignalRHubConnection: the link is down
                // until the next round builds it again.
                if (_bConnected && !_signalRHubConnection.IsConnected)
                {
                    Report(false);
                }

                TimeSpan ts = DateTime.Now - dtSync;
                // While connected, a sync runs every 15 minutes; while down, it retries every 10
                // seconds.
                if (_bConnected ? ts.TotalMinutes > 15 : ts.TotalSeconds > 10)
                {
                    Report(Sync());
                    dtSync = DateTime.Now;
                }
                Thread.Sleep(500);
            }

            // After a stop, the hub is closed and the link is reported down.
            _signalRHubConnection.CloseHub();
            Report(false);
        }

        private bool Sync()
        {
            // Hosts are fetched before visitors; a failure in either ends the sync without sending
            // the log.
            if (!Fetch(Request.GetHosts) || !Fetch(Request.GetVisitors))
            {
                return false;
            }
            // The result of sending the log is not used; the sync counts as successful if the hub
            // is still connected.
            new SendVisitorLog().Send(_signalRHubConnection);
            return _signalRHubConnection.IsConnected;
        }

        /// <summary>
        /// Each reply holds records not yet committed and Reply.Do commits them, until an empty
        /// reply finishes.
        /// </summary>
        private bool Fetch(string xmlRequest)
        {
            bool bFinished = false;
            // A stop ends the loop early and returns false, because bFinished is still false.
            while (!bFinished && !_bStop)
            {
                string xmlReply;
                TagError tagError;
                // A failed send or a reply that cannot be handled ends the fetch at once.
                if (!_signalRHubConnection.Send(true, xmlRequest, out xmlReply) ||
                    !Reply.Do(_signalRHubConnection, null, xmlReply, out tagError, out bFinished))
                {
                    return false;
                }
            }
            return bFinished;
        }

        private void Report(bool bConnected)
        {
            bool bChanged = (bConnected != _bConnected);
            _bConnected = bConnected;

            // Listeners hear every report, including repeated ones.
            if (OnReportCloudConnection != null)
            {
                OnReportCloudConnection(bConnected);
            }

            // The Cloud table is written when the state changes or the link is up, so repeated
            // down reports do not write to it again.
            if (bChanged || bConnected)
            {
                DbTableCloud dbTableCloud = new DbTableCloud();
                dbTableCloud.SetDbData(GlobalData.DbFolder, GlobalData.DbUsername, GlobalData.DbPassword);
                string strError;
                dbTableCloud.Update(bConnected, out strError);
            }
        }

        private void signalRHubConnection_OnConfirmVisitor(TagConfirmVisitor tagConfirm, TagError tagError, out bool bResult)
        {
            // With no listener, the confirmation result is false.
            bResult = false;
            if (OnConfirmVisitor != null)
            {
                OnConfirmVisitor(tagConfirm, tagError, out bResult);
            }
        }
    }
}
