/*
 * Shows a small window that reads the state of the Windows service named by
 * Tools.String_ServiceName and lets the user start, continue or stop it. A BackgroundWorker polls
 * the service once per second and passes each reading to NotifyParent, which switches to the UI
 * thread, moves the progress bar and sets the label. When polling ends, the completion handler
 * calls NotifyParent again with bUpdateButtons true, so the button text and CurrentType follow the
 * final state. A click sends the service command and restarts the worker. A disabled start/stop
 * button marks work in progress, and OnClosing and the close button rely on that.
 */
using System;
using System.ComponentModel;
using System.ServiceProcess;
using System.Windows.Forms;
using WelteDor;

namespace RendaVan
{
    public partial class StartStopService : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public StartStopService()
        {
            // The worker starts at once, so the first status check runs while the window opens;
            // CurrentType stays None until a stable state has been read.
            InitializeComponent();
            CurrentType = WorkType.None;
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Selects what a click on buttonStartStop does; None and CheckStatus only run the status
        /// poll again.
        /// </summary>
        private enum WorkType
        {
            None,
            CheckStatus,
            Start,
            Stop
        }

        /// <summary>
        /// Set when reading the status or sending a command throws; NotifyParent then shows an
        /// error text instead of a status.
        /// </summary>
        private bool _bException;
        /// <summary>
        /// Asks the polling loop to end early; the completion handler closes the window when it is
        /// set.
        /// </summary>
        private bool _bStopWorker;
        private WorkType CurrentType { get; set; }

        #region BackgroundWorker

        /// <summary>
        /// Last status read by the worker, kept so the completion and error paths can report it
        /// again on the UI thread.
        /// </summary>
        private ServiceControllerStatus _status = ServiceControllerStatus.Stopped;
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            _bException = false;
            // The first reading waits one second, which gives a just-sent Start, Continue or Stop
            // command time to move the service into a pending state.
            System.Threading.Thread.Sleep(1000);

            while (!_bStopWorker)
            {
                try
                {
                    using (ServiceController controller = new ServiceController(Tools.String_ServiceName))
                    {
                        _status = controller.Status;
                        NotifyParent(_status, false);
                        // Paused, Running and Stopped end the poll; any pending state sleeps a
                        // second and reads again.
                        if (_status == ServiceControllerStatus.Paused
                            || _status == ServiceControllerStatus.Running
                            || _status == ServiceControllerStatus.Stopped)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                catch
                {
                    // Any failure, such as the service not being installed, ends the poll, and the
                    // completion handler then reports the error.
                    _bException = true;
                    break;
                }
            }
        }

        private void NotifyParent(ServiceControllerStatus status, bool bUpdateButtons)
        {
            if (InvokeRequired) // Run function on the UI thread
            {
                // Invoke blocks the worker until the UI thread has run this method, so readings
                // are shown in order.
                Invoke(new Action<ServiceControllerStatus, bool>(NotifyParent), new object[] { status, bUpdateButtons });
                return;
            }

            if (_bException)
            {
                labelStartStop.Text = "There was an error by checking service status";
                progressBar1.Value = 0;
                // Only the final report from the completion or click handler changes the button; a
                // report made during polling updates just the label and bar.
                if (bUpdateButtons)
                {
                    CurrentType = WorkType.CheckStatus;
                    buttonStartStop.Text = "Check service status";
                    buttonStartStop.Enabled = false;
                }
                return;
            }

            // The bar moves one step per reading and wraps: after the bar reaches 100, the next
            // reading resets it to 0 and then shows 1.
            if (progressBar1.Value == 100) // Reset value to 0
            {
                progressBar1.Value = 0;
            }
            progressBar1.Value++;

            switch (status)
            {
                case ServiceControllerStatus.ContinuePending:
                    labelStartStop.Text = "Continue pending...";
                    break;
                case ServiceControllerStatus.PausePending:
                    labelStartStop.Text = "Pause pending...";
                    break;
                case ServiceControllerStatus.StartPending:
                    labelStartStop.Text = "Start pending...";
                    break;
                case ServiceControllerStatus.StopPending:
                    labelStartStop.Text = "Stop pending...";
                    break;
                case ServiceControllerStatus.Paused:
                    labelStartStop.Text = "Service is paused";
                    break;
                case ServiceControllerStatus.Running:
                    labelStartStop.Text = "Service is running";
                    break;
                case ServiceControllerStatus.Stopped:
                    labelStartStop.Text = "Service is stopped";
                    break;
                // A value outside the seven named states is treated like an error when buttons are
                // updated, and CurrentType becomes CheckStatus, so the next click only polls
                // again.
                default:
                    labelStartStop.Text = "Unknown status";
                    progressBar1.Value = 0;
                    if (bUpdateButtons)
                    {
                        buttonStartStop.Enabled = false;
                        _bException = true;
                        CurrentType = WorkType.CheckStatus;
                    }
                    return;
            }

            // Pending states leave the bar where it is, so the next reading advances it.
            if ((ServiceControllerStatus.ContinuePending == status)
                || (ServiceControllerStatus.PausePending == status)
                || (ServiceControllerStatus.StartPending == status)
                || (ServiceControllerStatus.StopPending == status))
            {
                return;
            }

            // Status is okay

            progressBar1.Value = 0;

            if (!bUpdateButtons)
            {
                return;
            }

            // Paused counts as startable because the click handler sends Continue to a paused
            // service.
            if ((ServiceControllerStatus.Paused == status) || (ServiceControllerStatus.Stopped == status))
            {
                buttonStartStop.Text = "Start service";
                CurrentType = WorkType.Start;
            }
            else
            {
                buttonStartStop.Text = "Stop service";
                CurrentType = WorkType.Stop;
            }

            buttonStartStop.Enabled = true;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            NotifyParent(_status, true);
            // Enabling the button here also lets OnClosing allow the Close below, which it refuses
            // while the button is disabled.
            buttonStartStop.Enabled = true;

            if (_bStopWorker)
            {
                Close();
            }
        }
        #endregion

        #region Events

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Closing during work is cancelled; if the worker is running, the stop flag ends the
            // loop and the completion handler closes the form instead.
            if (!buttonStartStop.Enabled) // buttonStartStop is disabled, so we are doing something in the backgroundWorker
            {
                if (backgroundWorker1.IsBusy)
                {
                    _bStopWorker = true;
                }
                e.Cancel = true;
                return;
            }

            base.OnClosing(e);
        }

        private void buttonStartStop_Click(object sender, EventArgs e)
        {
            // Clears any earlier error so the next poll reports normally.
            _bException = false;
            // Start or Stop service
            if ((WorkType.Start == CurrentType) || (WorkType.Stop == CurrentType))
            {
                try
                {
                    using (ServiceController controller = new ServiceController(Tools.String_ServiceName))
                    {
                        if (CurrentType == WorkType.Start)
                        {
                            if (controller.Status == ServiceControllerStatus.Paused)
                            {
                                controller.Continue();
                            }
                            else
                            {
                                controller.Start();
                            }
                            labelStartStop.Text = "Starting service...";
                        }
                        else
                        {
                            controller.Stop();
                            labelStartStop.Text = "Stopping service...";
                        }
                    }
                }
                catch
                {
                    // After a failed command no poll is started; the error shows at once and the
                    // button is enabled again in CheckStatus mode.
                    _bException = true;
                    NotifyParent(_status, true);
                    buttonStartStop.Enabled = true;
                    return;
                }
            }
            else
            {
                // In None or CheckStatus mode a click only reads the status again.
                labelStartStop.Text = "Waiting for service status...";
            }

            // The disabled button makes OnClosing refuse to close until the completion handler
            // enables it again.
            buttonStartStop.Enabled = false;
            backgroundWorker1.RunWorkerAsync();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (backgroundWorker1.IsBusy)
            {
                // Closing is deferred: the loop stops at its next check and the completion handler
                // calls Close.
                _bStopWorker = true;
                return;
            }

            Close();
        }
        #endregion
    }
}
