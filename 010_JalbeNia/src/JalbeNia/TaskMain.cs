/*
 * Runs the service's background loop, which periodically reloads configuration, hands it to the
 * TCP listener and the pipe server, and triggers cloud synchronisation. DoStart spawns a thread on
 * ThreadProcedure. DoStop raises the Stop flag and polls ThreadStopped until the loop has shut
 * down the listener, waited for the cloud worker and stopped the pipe server. Config holds the
 * last successfully loaded configuration, which the cloud worker reads. Messages go to a lazily
 * created log only when IsLogActive is set.
 */
using WelteDor.Config;
using JalbeNia.PipeLine;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace JalbeNia
{
    public class TaskMain
    {
        private List<ThreadBase> _list = new List<ThreadBase>();

        private Log Log { get; set; }
        private bool Stop { get; set; }
        private bool ThreadStopped { get; set; }

        public bool IsLogActive { get; set; }

        public Config Config { get; set; }
        private ThreadCloud ThreadCloud { get; set; }
        private PipeServer PipeServer { get; set; }

        public TaskMain()
        {
            // Stays true until the worker thread runs, so a DoStop without a DoStart returns at
            // once.
            ThreadStopped = true;
            ThreadCloud = new ThreadCloud(this);
            Config = new Config();
            PipeServer = new PipeServer();
        }

        /// <summary>
        /// Null, DBNull, or a value Convert cannot turn into an Int32 all yield 0 instead of
        /// throwing.
        /// </summary>
        private int ToInt32(object obValue)
        {
            if (obValue == null || obValue == DBNull.Value)
            {
                return 0;
            }

            try
            {
                return Convert.ToInt32(obValue);
            }
            catch { }
            return 0;
        }

        public void WriteMessage(string strText)
        {
            if (IsLogActive)
            {
                // The log is created on first use and writes under the Log folder next to the
                // executable.
                if (Log == null)
                {
                    Log = new Log("Log", "MainService");
                }
                Log.Write(strText);
            }
        }

        public void DoStart()
        {
            WriteMessage("Service start: version " + System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion.ToString());

            Stop = false;
            Thread thread = new Thread(new ThreadStart(ThreadProcedure));
            thread.Start();
        }

        public void DoStop()
        {
            lock (this)
            {
                Stop = true;
            }

            // Polls every 500 ms until ThreadProcedure sets ThreadStopped at the end of its
            // shutdown.
            while (ThreadStopped == false)
            {
                Thread.Sleep(500);
            }

            WriteMessage("Service stopped");
        }

        public void ThreadProcedure()
        {
            ThreadStopped = false;
         
            bool bError = false;
            List<string> list = new List<string>();
            ThreadListener threadListener = new ThreadListener(this);
            threadListener.OnReportCloudConnection += Listener_OnReportCloudConnection;

            WelteDor.Config.ConfigData configData = new WelteDor.Config.ConfigData();
            WelteDor.Config.Config config = new WelteDor.Config.Config();

            DateTime dtStart = DateTime.Now;
            DateTime dtClecked = DateTime.Now;

            bool bFirst = true;

            // Each pass sleeps 500 ms, so a stop request is noticed within about half a second
            // plus any work in progress.
            while (Stop == false)
            {
                DateTime dt = DateTime.Now;
                // If the system clock moves backwards, the reference times are pulled back to now.
                // This keeps the spans below from going negative and stalling the timers.
                if (dt < dtStart)
                {
                    dtStart = dt;
                }
                if (dt < dtClecked)
                {
                    dtClecked = dt;
                }

                TimeSpan ts = dt - dtStart;
                // Reload on the first pass, then whenever the seconds part of the span exceeds 20.
                // Because dtStart is reset after each reload, this means roughly every 21 seconds.
                if (bFirst || ts.Seconds > 20)
                {
                    list.Clear();

                    config.Clear();
                    if (configData.Load(config, list, true) == false)
                    {
                        // Load errors are logged only on the first failure in a run of failures,
                        // so a broken configuration is not logged every cycle. A later success
                        // re-arms the logging.
                        if (bError == false)
                        {
                            foreach (string strMessage in list)
                            {
                                WriteMessage(strMessage);
                            }
                        }

                        bError = true;
                    }
                    else
                    {
                        Config.Set(config, true);
                        threadListener.SetConfig(Config);

                        bError = false;

                        // Called on every successful reload, not only the first.
                        PipeServer.Start();

                        ts = dt - dtClecked;
                        // Cloud sync runs on the first successful pass. After that it runs when no
                        // sync is in progress and the minutes part of the span since the last run
                        // exceeds 15, for example at 16 minutes.
                        if (this.ThreadCloud.IsRunning == false && (bFirst || ts.Minutes > 15))
                        {
                            ThreadCloud.Run();
                            dtClecked = DateTime.Now;
                        }
                    }

                    dtStart = DateTime.Now;
                    bFirst = false;
                }

                Thread.Sleep(500);

                if (Stop)
                {
                    break;
                }
            }

            // A null config stops the listener's managers and closes its socket. The loop then
            // waits for the listener's worker to end before waiting on the cloud worker and
            // stopping the pipe server.
            threadListener.SetConfig(null);
            while (threadListener.Running)
            {
                System.Threading.Thread.Sleep(20);
            }
            threadListener = null;

            while (ThreadCloud.IsRunning)
            {
                Thread.Sleep(20);
            }

            PipeServer.Stop();
            PipeServer = null;

            // Releases DoStop's polling loop.
            ThreadStopped = true;
        }

        private void Listener_OnReportCloudConnection(bool bConnected)
        {
            if (PipeServer != null)
            {
                PipeServer.SetCloudConnectionStatus(bConnected);
            }
        }
    }
}
