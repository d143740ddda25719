/*
 * Base for workers that run DoPersonalWork once on a BackgroundWorker. Running is exposed while
 * the work runs, and subclasses poll the Stop flag. Each subclass decides through CanStartThread
 * whether a start is allowed.
 */
using System.ComponentModel;

namespace JalbeNia
{
    abstract public class ThreadBase
    {
        public string Name { get; private set; }
        public bool Running { get; private set; }
        protected bool Stop { get; set; }
        protected TaskMain TaskMain { get; set; }

        BackgroundWorker _backgroundWorker = new BackgroundWorker();

        public ThreadBase(TaskMain taskMain, string name)
        {
            TaskMain = taskMain;
            Name = name;
            Stop = true;
        }

        public void StopThread()
        {
            Stop = true;
        }

        public void StartThread()
        {
            if (Running == false)
            {
                if (CanStartThread())
                {
                    // Handlers are attached on each start and detached on completion, so
                    // restarting the same worker does not stack duplicate handlers.
                    _backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
                    _backgroundWorker.DoWork += backgroundWorker_DoWork;
                    _backgroundWorker.RunWorkerAsync();
                }
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _backgroundWorker.DoWork -= backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted -= backgroundWorker_RunWorkerCompleted;
            Running = false;
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Running becomes true only once the work begins on the pool thread. It turns false
            // again in the completion handler, after DoPersonalWork returns.
            Running = true;
            Stop = false;

            DoPersonalWork();
        }

        abstract protected void DoPersonalWork();
        abstract protected bool CanStartThread();
    }
}
