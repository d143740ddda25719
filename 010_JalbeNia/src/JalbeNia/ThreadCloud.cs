/*
 * Runs one configuration sync with a web service on a BackgroundWorker. IsRunning tells TaskMain
 * whether a sync is in progress, so it does not start another.
 */
using WelteDor.Config;
using System.ComponentModel;
using System.Threading.Tasks;

namespace JalbeNia
{
    class ThreadCloud
    {
        public bool IsRunning { get; private set; }
        private TaskMain TaskMain { get; set; }

        BackgroundWorker _backgroundWorker = new BackgroundWorker();

        public ThreadCloud(TaskMain taskMain)
        {
            TaskMain = taskMain;
            IsRunning = false;

            _backgroundWorker.DoWork += backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
        }

        public void Run()
        {
            _backgroundWorker.RunWorkerAsync();
        }

        async Task RunAsync()
        {
            Config config = new Config();
            // Works on a copy of the shared configuration rather than on TaskMain.Config itself.
            config.Set(TaskMain.Config, true);

            ServiceResult l = await Config.ToWebService(config);
            // A licence result of -1 skips saving. Any other value passes the sent copy and the
            // shared configuration to SaveFromWebService.
            if ((int)(l.LicenceResult) != -1)
            {
                ConfigData configData = new ConfigData();
                string strError = string.Empty;

                configData.SaveFromWebService(config, TaskMain.Config, out strError);
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            IsRunning = true;
            // Blocks the worker thread on the async call. The completion handler, which sets
            // IsRunning to false, therefore runs only after the whole sync has finished.
            RunAsync().GetAwaiter().GetResult(); 
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            IsRunning = false;
        }
    }
}
