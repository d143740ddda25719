/*
 * Runs a borderless main window that hosts six configuration panels and shows only the one the
 * caption bar picks. Panel events lead to two flows: DoUpdate saves device data straight away,
 * while DoWebservice locks the panels and the close button and runs the licence request on a
 * background worker. When that worker completes, it saves and reloads the configuration and
 * re-enables the panels only if every check passes. A second worker polls the service, the network
 * device and the cloud link every five seconds and sets three status lights through Invoke.
 * Closing is a handshake: OnClosing cancels while polling runs and sets the stop flag, and the
 * worker's completion then requests the close again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Net;

using WelteDor;
using WelteDor.Config;
using RendaVan.PipeLine;
using WelteDor.Database;

namespace RendaVan
{
    public class MainForm : Form
    {
        #region Public Structures
        /// <summary>
        /// Sequential layout keeps the four ints in declared order, so the structure passed by ref
        /// to DwmExtendFrameIntoClientArea has the native field layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MARGINS
        {
            public int leftWidth;
            public int rightWidth;
            public int topHeight;
            public int bottomHeight;
        }
        #endregion

        #region DLL imports
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [DllImport("dwmapi.dll", EntryPoint = "DwmExtendFrameIntoClientArea")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);

        [DllImport("dwmapi.dll", EntryPoint = "DwmSetWindowAttribute")]
        public static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);

        [DllImport("dwmapi.dll", EntryPoint = "DwmIsCompositionEnabled")]
        public static extern int DwmIsCompositionEnabled(ref int pfEnabled);

        /// <summary>
        /// Queues a message and returns without waiting; the status worker's completion uses it to
        /// send WM_CLOSE back through the normal close path.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Auto)]
        static extern IntPtr PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        #endregion

        #region Private Constants
        /// <summary>
        /// Win32 class style and window message numbers used by CreateParams and WndProc.
        /// </summary>
        private const int CS_DROPSHADOW = 131072;
        private const int WM_NCHITTEST = 132;
        private const int WM_NCPAINT = 133;
        private const int WM_ACTIVATEAPP = 28;
        private const int WM_CLOSE = 16;

        /// <summary>
        /// Hit-test results for WM_NCHITTEST; WndProc returns HTBOTTOMRIGHT for the grip corner and
        /// leaves every other point to the base handler.
        /// </summary>
        const int HTCLIENT = 1;
        const int HTCAPTION = 2;
        const int HTBOTTOMRIGHT = 17;
        #endregion

        #region Private Members
        /// <summary>
        /// Side length in pixels of the bottom-right square; OnPaint draws the size grip there and
        /// WndProc reports the same square as the resize corner, so both stay aligned through this
        /// one field.
        /// </summary>
        private int _iGrip = 16;

        /// <summary>
        /// Set each time CreateParams is read; it chooses between the class drop shadow and the DWM
        /// frame calls in WndProc.
        /// </summary>
        private bool _aeroEnabled;

        /// <summary>
        /// Null until the first ActivateControl call; otherwise the panel last made visible.
        /// </summary>
        private UserControl_Base _activeControl;
        /// <summary>
        /// Every loop over the panels (load, save, enable) follows this insertion order.
        /// </summary>
        private List<UserControl_Base> _listActiveControls = new List<UserControl_Base>();

        /// <summary>
        /// Written by RunAsync on the web-service worker thread and read by the completion handler;
        /// DoWebservice clears it before each run so stale results are never read.
        /// </summary>
        private ServiceResult _serviceResult = new ServiceResult();

        /// <summary>
        /// True only while the polling loop runs; OnClosing reads it to decide whether to cancel
        /// and wait.
        /// </summary>
        private bool _bStatusUpdateRunning;
        /// <summary>
        /// Starts true and is set false when the polling loop starts; setting it true from
        /// OnClosing ends the loop within about 50 ms.
        /// </summary>
        private bool _bStatusUpdateStop = true;

        /// <summary>
        /// Replies about the cloud connection arrive through OnReportCloudConnection, which may
        /// fire off the UI thread.
        /// </summary>
        private PipeClient _pipe = new PipeClient();
        #endregion

        #region Designer Members
        private IContainer components;
        private CaptionBar captionBar1;
        private UserControl_Account userControl_Account1;
        private UserControl_Settings userControl_Settings1;
        private Label labelBottomLine;
        private TextBox textBoxInformation;
        private UserControl_Activation userControl_Activation1;
        private UserControl_Devices userControl_Devices1;
        private BackgroundWorker backgroundWorker_WebService;
        private BackgroundWorker backgroundWorker_Status;
        private PictureBox pictureBoxSw3Status;
        private ToolTip toolTip1;
        private PictureBox pictureBoxServiceStatus;
        private PictureBox pictureBoxCloud;
        private UserControl_Hosts userControl_Hosts1;
        private UserControl_Visitors userControl_Visitors1;
        #endregion

        #region Constructor
        /// <summary>
        /// The order matters: controls must exist before the panel list is built, the panels load
        /// their config before the caption bar's first activation, and the pipe handler is attached
        /// before polling starts so the first status reply is not lost.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            // Clears the placeholder text that the designer puts in the information box.
            textBoxInformation.Text = string.Empty;

            // CreateParams sets the real value once the window handle is created.
            _aeroEnabled = false;
            FormBorderStyle = FormBorderStyle.None;
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);

            _listActiveControls.Add(userControl_Activation1);
            _listActiveControls.Add(userControl_Account1);
            _listActiveControls.Add(userControl_Settings1);
            _listActiveControls.Add(userControl_Devices1);
            _listActiveControls.Add(userControl_Hosts1);
            _listActiveControls.Add(userControl_Visitors1);

            foreach (UserControl_Base control in _listActiveControls)
            {
                control.LoadFromConfig();
            }

            captionBar1.FirstActivate();

            _pipe.OnReportCloudConnection += pipe_OnReportCloudConnection;

            backgroundWorker_Status.RunWorkerAsync();
        }

        /// <summary>
        /// Can be called from the pipe or from the polling thread; UpdateCloudStatus moves the work
        /// to the UI thread.
        /// </summary>
        void pipe_OnReportCloudConnection(bool bConnected)
        {
            UpdateCloudStatus(bConnected);
        }
        #endregion

        #region UserControl events
        /// <summary>
        /// Each panel first writes its edits into Global.Config, and then the device data is saved.
        /// The panels are asked to update the config a second time only after a successful save.
        /// The result goes to the information box, green on success and red with the returned error
        /// on failure.
        /// </summary>
        private void DoUpdate()
        {
            foreach (UserControl_Base control in _listActiveControls)
            {
                control.UpdateGlobalConfig();
            }

            ConfigData data = new ConfigData();
            string error = string.Empty;
            if ( data.SaveDevicesFromApp(Global.Config, out error) == true )
            {
                foreach (UserControl_Base control in _listActiveControls)
                {
                    control.UpdateGlobalConfig();
                }

                UserControl_Activation1_OnDoMessage(false, "The site data has been updated successfully");
            }
            else
            {
                UserControl_Activation1_OnDoMessage(true, error);
            }
        }

        private void UserControl_Settings1_OnDoUpdate()
        {
            DoUpdate();
        }

        private void userControl_Devices1_OnDoUpdate()
        {
            DoUpdate();
        }

        /// <summary>
        /// Runs on the UI thread. Every panel, including the activation panel, and the close button
        /// stay disabled until backgroundWorker_WebService_RunWorkerCompleted. Because of this, a
        /// second request cannot start while the worker is busy, which would make RunWorkerAsync
        /// throw.
        /// </summary>
        private void DoWebservice()
        {
            // Clean errors
            userControl_Activation1.CleanError();

            // Disable other controls
            foreach (UserControl_Base control in _listActiveControls)
            {
                control.Enabled = false;
            }

            // Disable close button
            captionBar1.EnableCloseButton = false;

            _serviceResult.Clear();

            // Call web service
            UserControl_Activation1_OnDoMessage(false, "Requesting licence server...");
            backgroundWorker_WebService.RunWorkerAsync();
        }

        private void UserControl_Account1_OnDoWebservice()
        {
            DoWebservice();
        }

        private void UserControl_Activation1_OnDoWebservice()
        {
            DoWebservice();
        }

        /// <summary>
        /// Safe to call from any thread: off the UI thread, Invoke reposts the call and blocks
        /// until the box is updated. bError picks red, otherwise dark green.
        /// </summary>
        private void UserControl_Activation1_OnDoMessage(bool bError, string message)
        {
            if (this.InvokeRequired == true) { this.Invoke((Action<bool, string>)UserControl_Activation1_OnDoMessage, new object[] { bError, message }); return; }
            textBoxInformation.ForeColor = bError ? Color.Red : Color.DarkGreen;
            textBoxInformation.Text = message;
        }
        #endregion

        #region Draw / Form events
        /// <summary>
        /// Read by WinForms when the handle is created. When composition is off, the class drop
        /// shadow is added. When it is on, the DWM calls in WndProc give the shadow instead.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                _aeroEnabled = CheckAeroEnabled();

                CreateParams cp = base.CreateParams;
                if (!_aeroEnabled)
                    cp.ClassStyle |= CS_DROPSHADOW;

                return cp;
            }
        }

        /// <summary>
        /// Composition is only queried on NT version 6 or later; older systems return false. If the
        /// query fails, enabled keeps 0, so the result is false.
        /// </summary>
        private bool CheckAeroEnabled()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
            {
                int enabled = 0;
                DwmIsCompositionEnabled(ref enabled);
                return (enabled == 1) ? true : false;
            }
            else
                return false;
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // WM_NCPAINT and WM_ACTIVATEAPP both reapply the same DWM settings and then still
                // fall through to base.WndProc.
                case WM_NCPAINT:
                    if (_aeroEnabled)
                    {
                        var v = 2;
                        // Attribute 2 is set to int value 2; the size argument 4 is the byte size
                        // of that int.
                        DwmSetWindowAttribute(this.Handle, 2, ref v, 4);
                        // A one-pixel margin on every side extends the DWM frame into the client
                        // area of the borderless window.
                        MARGINS margins = new MARGINS()
                        {
                            bottomHeight = 1,
                            leftWidth = 1,
                            rightWidth = 1,
                            topHeight = 1
                        };
                        DwmExtendFrameIntoClientArea(this.Handle, ref margins);
                    }
                    break;
                case WM_ACTIVATEAPP:
                    if (_aeroEnabled)
                    {
                        var v = 2;
                        DwmSetWindowAttribute(this.Handle, 2, ref v, 4);
                        MARGINS margins = new MARGINS()
                        {
                            bottomHeight = 1,
                            leftWidth = 1,
                            rightWidth = 1,
                            topHeight = 1
                        };
                        DwmExtendFrameIntoClientArea(this.Handle, ref margins);
                    }
                    break;
                case WM_NCHITTEST:
                    // LParam packs screen coordinates, low 16 bits X and high 16 bits Y. With a
                    // 910x560 client area and a 16 px grip, a client point of (900, 550) passes
                    // both tests (900 ≥ 894, 550 ≥ 544), so a drag there resizes the window.
                    Point hitPoint = new Point(m.LParam.ToInt32());
                    hitPoint = this.PointToClient(hitPoint);
                    if (hitPoint.X >= this.ClientSize.Width - _iGrip && hitPoint.Y >= this.ClientSize.Height - _iGrip)
                    {
                        m.Result = (IntPtr)HTBOTTOMRIGHT;
                        // Returning skips base.WndProc, which would otherwise replace the result.
                        return;
                    }
                    break;
            }

            base.WndProc(ref m);
        }
        #endregion

        #region Child events
        private void captionBar1_OnActivateControl(ControlType controlType)
        {
            ActivateControl(controlType);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Clicking the panel already shown does nothing. Otherwise the matching panel is shown,
        /// sized and focused, and the others are hidden. If no panel matches, all are hidden and
        /// _activeControl keeps its previous value.
        /// </summary>
        private void ActivateControl(ControlType controlType)
        {
            if (_activeControl != null && _activeControl.ControlType == controlType)
                return;

            foreach (UserControl_Base control in _listActiveControls)
            {
                if (control.ControlType == controlType)
                {
                    control.Visible = true;
                    _activeControl = control;

                    MoveActiveControl();
                    _activeControl.Focus();
                }
                else
                    control.Visible = false;
            }
        }

        /// <summary>
        /// Fills the band between the caption bar and the bottom line. With a caption height of 94
        /// and the line at y 534, the panel sits at (0, 95) with height 534 − 94 − 1 = 439. The
        /// line is bottom-anchored, so SizeChanged calls this again to follow it.
        /// </summary>
        private void MoveActiveControl()
        {
            if (_activeControl != null)
            {
                _activeControl.Location = new Point(0, captionBar1.Height + 1);
                _activeControl.Size = new Size(this.ClientRectangle.Width, labelBottomLine.Location.Y - captionBar1.Height - 1);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Same square that WM_NCHITTEST treats as the resize corner, drawn in the caption bar
            // colour.
            Rectangle rectangle = new Rectangle(ClientSize.Width - _iGrip, ClientSize.Height - _iGrip, _iGrip, _iGrip);
            ControlPaint.DrawSizeGrip(e.Graphics, captionBar1.BackColor, rectangle);
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            MoveActiveControl();
        }

        /// <summary>
        /// A disabled close button means a licence request is running, so closing is refused. If
        /// polling is running, the loop is told to stop and this close is cancelled. The worker's
        /// completion handler then closes again, and by then _bStatusUpdateRunning is false.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!captionBar1.EnableCloseButton)
            {
                e.Cancel = true;
                return;
            }

            if (_bStatusUpdateRunning == true)
            {
                _bStatusUpdateStop = true;
                e.Cancel = true;
                return;
            }

            base.OnClosing(e);
        }
        #endregion


        #region Async COM
        /// <summary>
        /// Runs on the web-service worker thread and copies the service answer into the shared
        /// _serviceResult field.
        /// </summary>
        private async Task RunAsync()
        {
            ServiceResult tag = await Config.ToWebService(Global.Config);
            _serviceResult.FromServiceResult(tag);
        }
        #endregion

        private void backgroundWorker_WebService_DoWork(object sender, DoWorkEventArgs e)
        {
            // Blocks the worker thread until the async call finishes, so RunWorkerCompleted fires
            // only after _serviceResult is filled; an exception goes to the worker's completion
            // arguments.
            RunAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// A licence error shows the service error, loads it into the activation panel and returns,
        /// so the other panels stay disabled. Otherwise the data is saved, reloaded and checked for
        /// an active account and a valid config. Only if all of these pass are the other panels
        /// re-enabled and reloaded.
        /// </summary>
        private void backgroundWorker_WebService_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            userControl_Activation1.Enabled = true;
            captionBar1.EnableCloseButton = true;

            if (_serviceResult.LicenceResult == ServiceResult.SERVICE_LICENCE_ERROR)
            {
                UserControl_Activation1_OnDoMessage(_serviceResult.LicenceResult != ServiceResult.SERVICE_LICENCE_OK, _serviceResult.Error);
                userControl_Activation1.LoadFromWebService(_serviceResult);
                return;
            }

            ConfigData data = new ConfigData();
            string error = string.Empty;
            List<string> listInformation = new List<string>();

            if (data.SaveFromWebService(Global.Config, Global.Config, out error) == false)
            {
                UserControl_Activation1_OnDoMessage(true, error);
            }
            else
            {
                if ( data.Load(Global.Config, listInformation, true) == false)
                {
                    UserControl_Activation1_OnDoMessage(true, "Can't save site data. Please contact your systems integrator.");
                }
                else
                {
                    if ( Global.Config.Account.Active == false )
                    {
                        UserControl_Activation1_OnDoMessage(true, Tools.String_AccountSuspened);
                    }
                    else if ( Global.Config.IsValid(out error) == false )
                    {
                        UserControl_Activation1_OnDoMessage(true, error);
                    }
                    else
                    {
                        UserControl_Activation1_OnDoMessage(false, "The licence has been updated successfully. The site data is valid.");

                        // Enable other controls
                        foreach (UserControl_Base control in _listActiveControls)
                        {
                            // The activation panel is left out because it is reloaded
                            // unconditionally after this block and was already re-enabled at the
                            // top.
                            if (control is UserControl_Activation == false)
                            {
                                control.Enabled = true;
                                control.LoadFromConfig();
                            }
                        }
                    }
                }
            }

            userControl_Activation1.LoadFromConfig();
            captionBar1.CheckVisibleMenus();

            // Re-load current control

            if (_activeControl != null)
            {
                // Hiding then showing the devices panel, when it is the active one, makes it pass
                // through its visibility handling again after the config changed.
                UserControl_Devices devices = _activeControl as UserControl_Devices;
                if (devices != null)
                {
                    devices.Hide();
                    devices.Show();
                }
            }
        }

        /// <summary>
        /// Wakes every 50 ms but checks only on the first pass and then every 5 seconds. If the
        /// clock moves back, for example LastRunTime 10:00:05 and now 09:00:00, LastRunTime is
        /// reset to now. The next check then comes 5 s later instead of after the clock passes
        /// 10:00:05.
        /// </summary>
        private void backgroundWorker_Status_DoWork(object sender, DoWorkEventArgs e)
        {
            _bStatusUpdateStop = false;
            _bStatusUpdateRunning = true;

            DateTime LastRunTime = DateTime.Now;

            bool bFirst = true;

            while (!_bStatusUpdateStop)
            {
                DateTime now = DateTime.Now;

                if (LastRunTime > now )
                {
                    // if system date updated, we take over
                    LastRunTime = now;
                }

                TimeSpan diff = now - LastRunTime;

                if (bFirst == true || diff.TotalSeconds >= 5)
                {
                    UpdateSW3Status(CheckSW3Status());

                    bool bServiceRunning = CheckServiceStatus();
                    
                    UpdateServiceStatus(bServiceRunning);

                    // A stopped service means no cloud link, so the light turns red directly;
                    // otherwise the pipe is asked and the answer comes back through the event.
                    if (bServiceRunning == false)
                    {
                        pipe_OnReportCloudConnection(false);
                    }
                    else
                    {
                        _pipe.RequestCloudConnectionStatus();
                    }

                    // Taken after the checks, so the 5 s interval counts from the end of a
                    // possibly slow ping.
                    LastRunTime = DateTime.Now;
                }

                bFirst = false;
                Thread.Sleep(50);
            }
        }

        private bool CheckSW3Status()
        {
            bool bConnected = false;

            IPAddress ip;

            if ( Global.Config.Feature.VS100.FeatureID == FeatureID.Illuminated_keypad &&
                string.IsNullOrWhiteSpace(Global.Config.Settings.Seltalor3_IP) == false && 
                IPAddress.TryParse(Global.Config.Settings.Seltalor3_IP, out ip) == true && 
                ip.ToString().Equals("0.0.0.0") == false ) 
            {
                bConnected = Tools.Seltalor3_VisitorPing(ip.ToString());
            }

            return bConnected;
        }

        /// <summary>
        /// Any exception, such as a service name that does not exist, is reported as not running.
        /// </summary>
        private bool CheckServiceStatus()
        {
            bool bRunning = false;

            try
            {
                using (ServiceController sc = new ServiceController(Tools.String_ServiceName))
                {
                    bRunning = (sc.Status == ServiceControllerStatus.Running);
                }
            }
            catch { }

            return bRunning;
        }

        /// <summary>
        /// Any end of the loop, including an exception in DoWork, comes here. The running flag is
        /// cleared first so that the repeated close passes OnClosing. The close is queued, by
        /// BeginInvoke on Unix and by WM_CLOSE elsewhere, rather than done inside this handler.
        /// </summary>
        private void backgroundWorker_Status_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _bStatusUpdateRunning = false;

            if (Environment.OSVersion.Platform == PlatformID.Unix) BeginInvoke((Action)Close); else PostMessage(this.Handle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
        }

        private void UpdateSW3Status(bool bConnected)
        {
            // Called from the polling thread; Invoke blocks it until the light and tooltip are
            // set.
            if (this.InvokeRequired == true) { this.Invoke((Action<bool>)UpdateSW3Status, new object[] { bConnected }); return; }

            if (bConnected == true)
            {
                pictureBoxSw3Status.Image = Properties.Resources.BallGreen;
                toolTip1.SetToolTip(pictureBoxSw3Status, "Connected to Solnovan system");
            }
            else
            {
                pictureBoxSw3Status.Image = Properties.Resources.BallRed;
                toolTip1.SetToolTip(pictureBoxSw3Status, "Not connected to Solnovan system");
            }
        }

        private void UpdateServiceStatus(bool bRunning)
        {
            if (this.InvokeRequired == true) { this.Invoke((Action<bool>)UpdateServiceStatus, new object[] { bRunning }); return; }

            if (bRunning == true)
            {
                pictureBoxServiceStatus.Image = Properties.Resources.BallGreen;
                toolTip1.SetToolTip(pictureBoxServiceStatus, "Visitor scan service is running");
            }
            else
            {
                pictureBoxServiceStatus.Image = Properties.Resources.BallRed;
                toolTip1.SetToolTip(pictureBoxServiceStatus, "Visitor scan service is stopped");
            }
        }

        /// <summary>
        /// The hand cursor marks the service light as clickable.
        /// </summary>
        private void pictureBoxServiceStatus_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pictureBoxServiceStatus_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void pictureBoxServiceStatus_Click(object sender, EventArgs e)
        {
            // Modal dialog owned by this form; the polling loop keeps running and updates the
            // service light after any change.
            StartStopService service = new StartStopService();
            service.ShowDialog(this);
        }

        /// <summary>
        /// Reports false unless the configuration is VS200. Otherwise the link counts as up if the
        /// stored last cloud time is under 120 s old: 12:00:00 against now 12:01:30 gives 90 s,
        /// connected; at 12:02:00 it gives 120 s, not connected. A time at or after now also gives
        /// false.
        /// </summary>
        private bool CheckCloudStatus()
        {
            if (Global.Config.IsVS200 == false)
            {
                return false;
            }

            DbTableCloud table = new DbTableCloud();
            table.SetDbData(Global.Config.Settings.VS200_DbPath, Global.Config.Settings.VS200_DbUsername, Global.Config.Settings.VS200_DbPassword);

            DateTime? lastCloudTime = null;
            string error = string.Empty;
            bool bConnected = false;

            if (table.Get(out lastCloudTime, out error) == true )
            {
                if (lastCloudTime != null)
                {
                    DateTime now = DateTime.Now;

                    if (now > lastCloudTime)    // System date check
                    {
                        bConnected = (now - (DateTime)lastCloudTime).TotalSeconds < 120;
                    }
                }
            }

            return bConnected;
        }

        private void UpdateCloudStatus(bool bConnected)
        {
            // May run on the pipe or polling thread; Invoke blocks until the UI thread has set the
            // light.
            if (this.InvokeRequired == true) { this.Invoke((Action<bool>)UpdateCloudStatus, new object[] { bConnected }); return; }

            if ( bConnected == true )
            {
                pictureBoxCloud.Image = Properties.Resources.BallGreen;
                toolTip1.SetToolTip(pictureBoxCloud, "Connected to Cloud server");
            }
            else
            {
                pictureBoxCloud.Image = Properties.Resources.BallRed;
                toolTip1.SetToolTip(pictureBoxCloud, "Not connected to Cloud server");
            }
        }

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panel positions set here are replaced by MoveActiveControl on
        /// activation, and the minimum size equals the initial 910x560 client size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.labelBottomLine = new Label();
            this.textBoxInformation = new TextBox();
            this.backgroundWorker_WebService = new BackgroundWorker();
            this.backgroundWorker_Status = new BackgroundWorker();
            this.toolTip1 = new ToolTip(this.components);
            this.userControl_Devices1 = new UserControl_Devices();
            this.userControl_Activation1 = new UserControl_Activation();
            this.userControl_Settings1 = new UserControl_Settings();
            this.userControl_Account1 = new UserControl_Account();
            this.captionBar1 = new CaptionBar();
            this.userControl_Hosts1 = new UserControl_Hosts();
            this.userControl_Visitors1 = new UserControl_Visitors();
            this.pictureBoxCloud = new PictureBox();
            this.pictureBoxServiceStatus = new PictureBox();
            this.pictureBoxSw3Status = new PictureBox();
            ((ISupportInitialize)(this.pictureBoxCloud)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxServiceStatus)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxSw3Status)).BeginInit();
            this.SuspendLayout();
            // 
            // labelBottomLine
            // 
            this.labelBottomLine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelBottomLine.BackColor = Color.FromArgb(40, 96, 144);
            this.labelBottomLine.Location = new Point(0, 534);
            this.labelBottomLine.Name = "labelBottomLine";
            this.labelBottomLine.Size = new Size(910, 1);
            this.labelBottomLine.TabIndex = 4;
            // 
            // textBoxInformation
            // 
            this.textBoxInformation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxInformation.BackColor = SystemColors.Window;
            this.textBoxInformation.BorderStyle = BorderStyle.None;
            this.textBoxInformation.Location = new Point(3, 539);
            this.textBoxInformation.Multiline = true;
            this.textBoxInformation.Name = "textBoxInformation";
            this.textBoxInformation.ReadOnly = true;
            this.textBoxInformation.Size = new Size(822, 18);
            this.textBoxInformation.TabIndex = 5;
            this.textBoxInformation.TabStop = false;
            this.textBoxInformation.Text = "Information";
            // 
            // backgroundWorker_WebService
            // 
            this.backgroundWorker_WebService.DoWork += this.backgroundWorker_WebService_DoWork;
            this.backgroundWorker_WebService.RunWorkerCompleted += this.backgroundWorker_WebService_RunWorkerCompleted;
            // 
            // backgroundWorker_Status
            // 
            this.backgroundWorker_Status.DoWork += this.backgroundWorker_Status_DoWork;
            this.backgroundWorker_Status.RunWorkerCompleted += this.backgroundWorker_Status_RunWorkerCompleted;
            // 
            // userControl_Devices1
            // 
            this.userControl_Devices1.ControlType = ControlType.Devices;
            this.userControl_Devices1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.userControl_Devices1.Location = new Point(301, 118);
            this.userControl_Devices1.Margin = new Padding(4);
            this.userControl_Devices1.Name = "userControl_Devices1";
            this.userControl_Devices1.Size = new Size(267, 169);
            this.userControl_Devices1.TabIndex = 7;
            this.userControl_Devices1.OnDoUpdate += this.userControl_Devices1_OnDoUpdate;
            // 
            // userControl_Activation1
            // 
            this.userControl_Activation1.ControlType = ControlType.Activation;
            this.userControl_Activation1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.userControl_Activation1.Location = new Point(33, 319);
            this.userControl_Activation1.Margin = new Padding(4);
            this.userControl_Activation1.Name = "userControl_Activation1";
            this.userControl_Activation1.Size = new Size(387, 135);
            this.userControl_Activation1.TabIndex = 6;
            this.userControl_Activation1.OnDoWebservice += this.UserControl_Activation1_OnDoWebservice;
            this.userControl_Activation1.OnDoMessage += this.UserControl_Activation1_OnDoMessage;
            // 
            // userControl_Settings1
            // 
            this.userControl_Settings1.ControlType = ControlType.Settings;
            this.userControl_Settings1.Location = new Point(527, 102);
            this.userControl_Settings1.Margin = new Padding(4);
            this.userControl_Settings1.Name = "userControl_Settings1";
            this.userControl_Settings1.Size = new Size(269, 167);
            this.userControl_Settings1.TabIndex = 3;
            this.userControl_Settings1.OnDoUpdate += this.UserControl_Settings1_OnDoUpdate;
            // 
            // userControl_Account1
            // 
            this.userControl_Account1.ControlType = ControlType.Account;
            this.userControl_Account1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.userControl_Account1.Location = new Point(33, 102);
            this.userControl_Account1.Margin = new Padding(5);
            this.userControl_Account1.Name = "userControl_Account1";
            this.userControl_Account1.Size = new Size(210, 185);
            this.userControl_Account1.TabIndex = 1;
            this.userControl_Account1.Visible = false;
            this.userControl_Account1.OnDoWebservice += this.UserControl_Account1_OnDoWebservice;
            // 
            // captionBar1
            // 
            this.captionBar1.BackColor = Color.FromArgb(40, 96, 144);
            this.captionBar1.Dock = DockStyle.Top;
            this.captionBar1.EnableCloseButton = true;
            this.captionBar1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.captionBar1.Location = new Point(0, 0);
            this.captionBar1.Margin = new Padding(4);
            this.captionBar1.Name = "captionBar1";
            this.captionBar1.Size = new Size(910, 94);
            this.captionBar1.TabIndex = 0;
            this.captionBar1.TabStop = false;
            this.captionBar1.OnActivateControl += this.captionBar1_OnActivateControl;
            // 
            // userControl_Hosts1
            // 
            this.userControl_Hosts1.ControlType = ControlType.Hosts;
            this.userControl_Hosts1.Location = new Point(464, 319);
            this.userControl_Hosts1.Margin = new Padding(4);
            this.userControl_Hosts1.Name = "userControl_Hosts1";
            this.userControl_Hosts1.Size = new Size(166, 136);
            this.userControl_Hosts1.TabIndex = 11;
            this.userControl_Hosts1.Visible = false;
            // 
            // userControl_Visitors1
            // 
            this.userControl_Visitors1.ControlType = ControlType.Visitors;
            this.userControl_Visitors1.Location = new Point(700, 354);
            this.userControl_Visitors1.Margin = new Padding(4);
            this.userControl_Visitors1.Name = "userControl_Visitors1";
            this.userControl_Visitors1.Size = new Size(175, 148);
            this.userControl_Visitors1.TabIndex = 12;
            this.userControl_Visitors1.Visible = false;
            // 
            // pictureBoxCloud
            // 
            this.pictureBoxCloud.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pictureBoxCloud.Image = Properties.Resources.BallRed;
            this.pictureBoxCloud.Location = new Point(859, 539);
            this.pictureBoxCloud.Name = "pictureBoxCloud";
            this.pictureBoxCloud.Size = new Size(16, 16);
            this.pictureBoxCloud.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxCloud.TabIndex = 10;
            this.pictureBoxCloud.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxCloud, "Not connected to Cloud server");
            // 
            // pictureBoxServiceStatus
            // 
            this.pictureBoxServiceStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pictureBoxServiceStatus.Image = Properties.Resources.BallRed;
            this.pictureBoxServiceStatus.Location = new Point(837, 539);
            this.pictureBoxServiceStatus.Name = "pictureBoxServiceStatus";
            this.pictureBoxServiceStatus.Size = new Size(16, 16);
            this.pictureBoxServiceStatus.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxServiceStatus.TabIndex = 9;
            this.pictureBoxServiceStatus.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxServiceStatus, "Visitor scan service is not running");
            this.pictureBoxServiceStatus.Click += this.pictureBoxServiceStatus_Click;
            this.pictureBoxServiceStatus.MouseEnter += this.pictureBoxServiceStatus_MouseEnter;
            this.pictureBoxServiceStatus.MouseLeave += this.pictureBoxServiceStatus_MouseLeave;
            // 
            // pictureBoxSw3Status
            // 
            this.pictureBoxSw3Status.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pictureBoxSw3Status.Image = Properties.Resources.BallRed;
            this.pictureBoxSw3Status.Location = new Point(879, 539);
            this.pictureBoxSw3Status.Name = "pictureBoxSw3Status";
            this.pictureBoxSw3Status.Size = new Size(16, 16);
            this.pictureBoxSw3Status.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxSw3Status.TabIndex = 8;
            this.pictureBoxSw3Status.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxSw3Status, "Not connected to Solnovan system");
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(910, 560);
            this.ControlBox = false;
            this.Controls.Add(this.userControl_Visitors1);
            this.Controls.Add(this.userControl_Hosts1);
            this.Controls.Add(this.pictureBoxCloud);
            this.Controls.Add(this.pictureBoxServiceStatus);
            this.Controls.Add(this.pictureBoxSw3Status);
            this.Controls.Add(this.userControl_Devices1);
            this.Controls.Add(this.userControl_Activation1);
            this.Controls.Add(this.textBoxInformation);
            this.Controls.Add(this.labelBottomLine);
            this.Controls.Add(this.userControl_Settings1);
            this.Controls.Add(this.userControl_Account1);
            this.Controls.Add(this.captionBar1);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.MinimumSize = new Size(910, 560);
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Main form";
            this.SizeChanged += this.MainForm_SizeChanged;
            ((ISupportInitialize)(this.pictureBoxCloud)).EndInit();
            ((ISupportInitialize)(this.pictureBoxServiceStatus)).EndInit();
            ((ISupportInitialize)(this.pictureBoxSw3Status)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
