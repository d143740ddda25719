/*
 * Hosts the work as a Windows service. Starting creates a TaskMain with logging enabled and
 * launches its worker thread; stopping blocks until that thread has finished, then drops it.
 */
using System.ComponentModel;
using System.ServiceProcess;

namespace JalbeNia
{
    public class MainService : ServiceBase
    {
        private TaskMain _taskMain;
        private IContainer components;

        public MainService()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            _taskMain = new TaskMain();

            _taskMain.IsLogActive = true;

            _taskMain.DoStart();
        }

        protected override void OnStop()
        {
            // Guards against a stop that came without a prior start.
            if (_taskMain != null)
            {
                _taskMain.DoStop();
                _taskMain = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ServiceName = "Service1";
        }
    }
}
