/*
 * Drives a dialog that shows a capture in progress: up to three image boxes with coloured borders,
 * a guidance label, a vertical quality bar, a threshold slider and a Stop/Validate button. The
 * owner sets the properties before the form loads, because ComponentForm_Load reads them once to
 * size and arrange the controls. Acquisition code then calls the public On* handlers, possibly
 * from other threads. Each UI setter re-invokes itself on the UI thread. m_CaptureIndex picks
 * which box receives images and border colours. OnEnrollTerminated ends the run, and a timer later
 * closes the form. User actions go back to the owner through the four events.
 */
using Ralsalio.RalsalioAcquisition;
using CALLAREL_IRalsalioKit;
using AlleTro.RalsalioAcquisition.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlleTro.RalsalioAcquisition
{
    /// <summary>
    /// Internal to the assembly and built only through the constructor that takes a LanguageText.
    /// All the text it displays comes from that object.
    /// </summary>
    internal class ComponentForm : Form
    {
        #region Constants
        // Window Message
        private const int SC_CLOSE = 0xF060;  // Enable/disable close button
        /// <summary>
        /// Passed with SC_CLOSE to EnableMenuItem in ComponentForm_Load, which greys the Close
        /// command in the window's system menu.
        /// </summary>
        private const int MF_GRAYED = 0x00000001;
        #endregion Constants

        #region Attributes
        /// <summary>
        /// Border brushes for boxes 1 to 3, drawn by the matching Paint handlers.
        /// ChangePBBorderColor never replaces a brush that is already Brushes.Green, so a box that
        /// turned green stays green.
        /// </summary>
        private Brush m_Brush1 = Brushes.Black;
        private Brush m_Brush2 = Brushes.Black;
        private Brush m_Brush3 = Brushes.Black;

        /// <summary>
        /// One-based slot that SetPictureBox and ChangePBBorderColor write to. Any value outside 1
        /// to 3 makes both of them do nothing.
        /// </summary>
        private int m_CaptureIndex = 1;

        /// <summary>
        /// -1 means no recognised finger event. OnFingerEventHandler stores it for any integer the
        /// enum does not define, and OnImageEventHandler checks this field against FINGER_OK.
        /// </summary>
        private FingerEventStatus m_FingerPosition = (FingerEventStatus)(-1);

        /// <summary>
        /// Set only when the error dialog returns Ignore, which lets the run finish with the
        /// dialog's TemplateQuality.
        /// </summary>
        private bool m_AcceptBadQualityClicked = false;
        /// <summary>
        /// Quality below this value turns the bar orange. It also scales the bar's maximum, and the
        /// slider overwrites it.
        /// </summary>
        private byte m_LiveQualityThreshold = 60;
        private bool m_ShowLiveQualityBar = true;
        private bool m_ShowLiveQualityThreshold = true;
        private bool m_LiveImage = true;
        private bool m_consolidation = true;
        private bool m_EnableRetry = false;
        /// <summary>
        /// Milliseconds the form stays open after a normal end before it closes itself. A negative
        /// value keeps the form open until the user acts.
        /// </summary>
        private long m_TimeoutQualityCoder = 500;
        /// <summary>
        /// True while capturing. The Stop button and the window close raise
        /// AcquisitionCanceledEvent only while this is true; after OnEnrollTerminated clears it,
        /// the button raises EnrollValidatedEvent.
        /// </summary>
        private bool m_AcquisitionIsRunning = true;
        /// <summary>
        /// Set by a FINGER_OK event and cleared whenever a new capture slot starts. It decides the
        /// REMOVE_FINGER border colour and the PK_FVP placeholder image.
        /// </summary>
        private bool m_LastFinger_OK = false;
        private Dictionary<FingerEventStatus, Image> m_ImageMsgTable;
        /// <summary>
        /// Matches the designer's 180x180 boxes. It is the upper bound for LivePreviewSize and the
        /// reference used to centre smaller previews.
        /// </summary>
        private System.Drawing.Size m_LivePreviewMaxSize = new System.Drawing.Size(180, 180);
        private System.Drawing.Size m_LivePreviewSize = new System.Drawing.Size(180, 180);
        private SENSORTYPE sensorType;

        /// <summary>
        /// Designer positions of the boxes, saved in the constructor so that ComponentForm_Load can
        /// offset from them rather than from already moved positions.
        /// </summary>
        private Point m_pictureBoxFingerBaseLocate1;
        private Point m_pictureBoxFingerBaseLocate2;
        private Point m_pictureBoxFingerBaseLocate3;

        /// <summary>
        /// Created anew by CloseAfterTimeout or OnEnrollTerminated. The field holds the latest one,
        /// which OnTimedEvent stops.
        /// </summary>
        private System.Timers.Timer aTimer;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label FingerZone;
        private System.Windows.Forms.PictureBox pictureBoxFinger1;
        private System.Windows.Forms.PictureBox pictureBoxFinger2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBoxFinger3;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label LB_LiveQualityTreshold;
        private System.Windows.Forms.TrackBar TB_LiveQualityTreshold;
        private VerticalProgressBar vpb;
        #endregion Attributes

        #region DLL Imports
        /// <summary>
        /// Win32 calls used only in ComponentForm_Load, and skipped when running under Mono.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "EnableMenuItem")]
        private static extern int EnableMenuItem(IntPtr hMenu, int wIDEnableItem, int wEnable);
        [DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        #endregion DLL Imports

        #region Domains
        #region Accessor
        private LanguageText LanguageText
        {
            get;
            set;
        }
        public bool AcceptBadQualityClicked
        {
            get
            {
                return m_AcceptBadQualityClicked;
            }
        }
        public bool AcquisitionIsRunning
        {
            get
            {
                return m_AcquisitionIsRunning;
            }
            set
            {
                m_AcquisitionIsRunning = value;
            }
        }
        public bool Consolidation
        {
            get
            {
                return m_consolidation;
            }
            set
            {
                m_consolidation = value;
            }
        }
        public bool EnableRetry
        {
            get
            {
                return m_EnableRetry;
            }
            set
            {
                m_EnableRetry = value;
            }
        }
        /// <summary>
        /// Reading Handle creates each box's window handle if it does not exist yet, so calling
        /// this before the form is shown forces handle creation.
        /// </summary>
        public IntPtr[] Handles
        {
            get
            {
                // Only need one in fact (i.e. for the first one)
                return new IntPtr[] { this.pictureBoxFinger1.Handle, this.pictureBoxFinger2.Handle, this.pictureBoxFinger3.Handle };
            }
        }
        public Dictionary<FingerEventStatus, Image> ImageMsgTable
        {
            get
            {
                return m_ImageMsgTable;
            }
            set
            {
                m_ImageMsgTable = value;
            }
        }
        public bool LiveImage
        {
            get
            {
                return m_LiveImage;
            }
            set
            {
                m_LiveImage = value;
            }
        }
        internal System.Drawing.Size LivePreviewSize
        {
            get { return m_LivePreviewSize; }
            set
            {
                // Each dimension is clamped to 0 through 180, so (250, -5) is stored as (180, 0).
                // The setter only stores the size; ComponentForm_Load applies it.
                m_LivePreviewSize.Width = Math.Min(Math.Max(0, value.Width), m_LivePreviewMaxSize.Width);
                m_LivePreviewSize.Height = Math.Min(Math.Max(0, value.Height), m_LivePreviewMaxSize.Height);
            }
        }
        public byte LiveQualityThreshold
        {
            get
            {
                return m_LiveQualityThreshold;
            }
            set
            {
                m_LiveQualityThreshold = value;
            }
        }

        internal SENSORTYPE SensorType
        {
            get { return sensorType; }
            set { sensorType = value; }
        }
        public bool ShowLiveQualityBar
        {
            get
            {
                return m_ShowLiveQualityBar;
            }
            set
            {
                m_ShowLiveQualityBar = value;
            }
        }
        public bool ShowLiveQualityThreshold
        {
            get
            {
                return m_ShowLiveQualityThreshold;
            }
            set
            {
                m_ShowLiveQualityThreshold = value;
            }
        }
        public long TimeoutQualityCoder
        {
            get
            {
                return m_TimeoutQualityCoder;
            }
            set
            {
                // By specs, timeout value between 1 and 59999. 0 = no timeout
                if (value >= 0 && value < 60000)
                {
                    // Be compatible with the previous version quality coder of this component
                    if (value != 500)
                    {
                        throw new InvalidParameterException();
                    }
                }
                m_TimeoutQualityCoder = value;
            }
        }
        #endregion Accessor

        #region Constructor
        internal ComponentForm(LanguageText language)
        {
            this.LanguageText = language;
            // We trust that this contains all the FingerEventStatus
            m_ImageMsgTable = new Dictionary<FingerEventStatus, Image>();

            // Builds the designer controls. The extra controls, including the quality bar, are
            // created only when a language object was supplied.
            InitializeComponent();
            if (this.LanguageText != null)
                InitialiseOtherControls();

            // Must run after InitializeComponent so that the saved points are the designer layout.
            // ComponentForm_Load adds the centring offset to these points.
            m_pictureBoxFingerBaseLocate1 = pictureBoxFinger1.Location;
            m_pictureBoxFingerBaseLocate2 = pictureBoxFinger2.Location;
            m_pictureBoxFingerBaseLocate3 = pictureBoxFinger3.Location;
        }
        #endregion Constructor

        #region Methods
        private void InitialiseOtherControls()
        {
            // The quality bar exists only after this method runs. Every method that touches vpb
            // relies on it.
            vpb = new VerticalProgressBar();

            // Layout is suspended while the bar is added and configured, then resumed, so the
            // group box lays out once.
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            this.groupBox1.Controls.Add(vpb);
            // BTN
            btn_Cancel.Text = this.LanguageText.GetText(LanguageTextID.BUTTON_STOP);

            // 
            // vpb
            // 
            this.vpb.AntiAliasing = true;
            this.vpb.BackgroundColor = System.Drawing.Color.Transparent;
            this.vpb.BlendFactor = 0F;
            this.vpb.BlendInvert = false;
            this.vpb.Caption = "<VALUE>;<PERCENTAGE>";
            this.vpb.CaptionColor = System.Drawing.Color.Black;
            this.vpb.CaptionMode = ProgressCaptionMode.Percent;
            this.vpb.DashSpace = 2;
            this.vpb.DashWidth = 5;
            this.vpb.Edge = ProgressBarEdge.Rounded;
            this.vpb.EdgeColor = System.Drawing.Color.Gray;
            this.vpb.EdgeLightColor = System.Drawing.Color.LightGray;
            this.vpb.EdgeWidth = 1;
            this.vpb.Invert = false;
            // Sits just right of the third box, which ends at x = 378 + 180 = 558.
            // ComponentForm_Load moves the bar to x = 192 in single-box mode.
            this.vpb.Location = new Point(564, 19);
            this.vpb.MainColor = System.Drawing.Color.Blue;
            // This maximum only holds until SetQualityProgressBarValue recomputes it from the
            // threshold.
            this.vpb.Maximum = 100u;
            this.vpb.Minimum = 0u;
            this.vpb.Name = "vpb";
            this.vpb.Offset = 1;
            this.vpb.Orientation = ProgressBarDirection.Vertical;
            this.vpb.SecondaryColor = System.Drawing.Color.Transparent;
            this.vpb.Shadow = true;
            this.vpb.ShadowColor = System.Drawing.Color.White;
            this.vpb.ShadowOffset = 1;
            this.vpb.Size = new Size(33, 180);
            this.vpb.Step = 1u;
            this.vpb.Style = ProgressStyle.Solid;
            this.vpb.TabIndex = 0;
            this.vpb.Value = 0u;

            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // The same button stops a running capture or, after OnEnrollTerminated, confirms the
            // result. Exceptions from handlers are rethrown unchanged.
            if (m_AcquisitionIsRunning)
            {
                if (AcquisitionCanceledEvent != null)
                {
                    try
                    {
                        AcquisitionCanceledEvent.Invoke();
                    }
                    catch (Exception exc)
                    {
                        string msg = exc.Message;
                        throw;
                    }
                }
            }
            else if (this.EnrollValidatedEvent != null)
            {
                try
                {
                    EnrollValidatedEvent.Invoke();
                }
                catch (Exception exc)
                {
                    string msg = exc.Message;
                    throw;
                }
            }
        }
        private void ChangePBBorderColor(Brush color)
        {
            // Recolours only the active slot and repaints it so its Paint handler draws the new
            // brush. A green border is never downgraded.
            switch (m_CaptureIndex)
            {
                case 1:
                    if (m_Brush1 != Brushes.Green)
                        m_Brush1 = color;
                    pictureBoxFinger1.Refresh();
                    break;
                case 2:
                    if (m_Brush2 != Brushes.Green)
                        m_Brush2 = color;
                    pictureBoxFinger2.Refresh();
                    break;
                case 3:
                    if (m_Brush3 != Brushes.Green)
                        m_Brush3 = color;
                    pictureBoxFinger3.Refresh();
                    break;
            }
        }
        private void CloseAfterTimeout()
        {
            // Changing button text
            SetButtonText(this.LanguageText.GetText(LanguageTextID.BUTTON_VALIDATE));

            // A negative timeout means no timer; the form then waits for the Validate button.
            if (m_TimeoutQualityCoder < 0)
            {
                return; // Infinite timeout
            }
            // Elapsed fires on a thread-pool thread, so OnTimedEvent must marshal the close onto
            // the UI thread.
            aTimer = new System.Timers.Timer();
            aTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            aTimer.Interval = m_TimeoutQualityCoder;
            aTimer.Enabled = true;
        }
        /// <summary>
        /// Marshal.Copy takes width bytes per row from the buffer, width * height bytes in all, so the
        /// buffer must hold at least that many bytes. Resolution is not used.
        /// </summary>
        private Bitmap CreateGreyscaleBitmap(byte[] buffer, int width, int height, int resolution)
        {
            Bitmap bmp = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);

            System.Drawing.Imaging.BitmapData bmdata = bmp.LockBits(
                new Rectangle(0, 0, width, height),
                System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            // Copies row by row because Stride can exceed width; GDI+ pads rows to a multiple of
            // four bytes. For example, width 130 gives a stride of 132.
            for (int y = 0; y < height; ++y)
            {
                System.Runtime.InteropServices.Marshal.Copy(buffer, y * width, new IntPtr(bmdata.Scan0.ToInt64() + (long)y * bmdata.Stride), width);
            }
            bmp.UnlockBits(bmdata);

            System.Drawing.Imaging.ColorPalette cp = bmp.Palette;
            // An 8bpp indexed bitmap needs an explicit palette. Mapping index i to RGB(i, i, i)
            // shows each raw byte as that grey level.
            for (int i = 0; i < 256; ++i)
            {
                cp.Entries[i] = Color.FromArgb(i, i, i);
            }
            bmp.Palette = cp;

            return bmp;
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components, then lets Form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComponentForm));
            this.FingerZone = new System.Windows.Forms.Label();
            this.pictureBoxFinger1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxFinger2 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxFinger3 = new System.Windows.Forms.PictureBox();
            this.LB_LiveQualityTreshold = new System.Windows.Forms.Label();
            this.TB_LiveQualityTreshold = new System.Windows.Forms.TrackBar();
            this.btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFinger1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFinger2)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFinger3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TB_LiveQualityTreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // FingerZone
            // 
            this.FingerZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FingerZone.Location = new System.Drawing.Point(99, 202);
            this.FingerZone.Name = "FingerZone";
            this.FingerZone.Size = new System.Drawing.Size(366, 21);
            this.FingerZone.TabIndex = 1;
            this.FingerZone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxFinger1
            // 
            this.pictureBoxFinger1.Location = new System.Drawing.Point(6, 19);
            this.pictureBoxFinger1.Name = "pictureBoxFinger1";
            this.pictureBoxFinger1.Size = new System.Drawing.Size(180, 180);
            this.pictureBoxFinger1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxFinger1.TabIndex = 1;
            this.pictureBoxFinger1.TabStop = false;
            this.pictureBoxFinger1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxFinger1_Paint);
            // 
            // pictureBoxFinger2
            // 
            this.pictureBoxFinger2.Location = new System.Drawing.Point(192, 19);
            this.pictureBoxFinger2.Name = "pictureBoxFinger2";
            this.pictureBoxFinger2.Size = new System.Drawing.Size(180, 180);
            this.pictureBoxFinger2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxFinger2.TabIndex = 3;
            this.pictureBoxFinger2.TabStop = false;
            this.pictureBoxFinger2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxFinger2_Paint);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBoxFinger3);
            this.groupBox1.Controls.Add(this.LB_LiveQualityTreshold);
            this.groupBox1.Controls.Add(this.TB_LiveQualityTreshold);
            this.groupBox1.Controls.Add(this.btn_Cancel);
            this.groupBox1.Controls.Add(this.FingerZone);
            this.groupBox1.Controls.Add(this.pictureBoxFinger1);
            this.groupBox1.Controls.Add(this.pictureBoxFinger2);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(603, 273);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Acquisition Panel";
            // 
            // pictureBoxFinger3
            // 
            this.pictureBoxFinger3.Location = new System.Drawing.Point(378, 19);
            this.pictureBoxFinger3.Name = "pictureBoxFinger3";
            this.pictureBoxFinger3.Size = new System.Drawing.Size(180, 180);
            this.pictureBoxFinger3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxFinger3.TabIndex = 4;
            this.pictureBoxFinger3.TabStop = false;
            this.pictureBoxFinger3.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxFinger3_Paint);
            // 
            // LB_LiveQualityTreshold
            // 
            this.LB_LiveQualityTreshold.AutoSize = true;
            this.LB_LiveQualityTreshold.Location = new System.Drawing.Point(471, 206);
            this.LB_LiveQualityTreshold.Name = "LB_LiveQualityTreshold";
            this.LB_LiveQualityTreshold.Size = new System.Drawing.Size(118, 13);
            this.LB_LiveQualityTreshold.TabIndex = 2;
            this.LB_LiveQualityTreshold.Text = "Live Quality Threshold: ";
            // 
            // TB_LiveQualityTreshold
            // 
            this.TB_LiveQualityTreshold.Location = new System.Drawing.Point(474, 222);
            this.TB_LiveQualityTreshold.Maximum = 100;
            this.TB_LiveQualityTreshold.Minimum = 1;
            this.TB_LiveQualityTreshold.Name = "TB_LiveQualityTreshold";
            this.TB_LiveQualityTreshold.Size = new System.Drawing.Size(123, 45);
            this.TB_LiveQualityTreshold.TabIndex = 3;
            this.TB_LiveQualityTreshold.TickFrequency = 5;
            this.TB_LiveQualityTreshold.Value = 60;
            this.TB_LiveQualityTreshold.ValueChanged += new System.EventHandler(this.TB_LiveQualityTreshold_ValueChanged);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(221, 242);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(122, 25);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "Stop";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // ComponentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 297);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComponentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generic Acquisition Component";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ComponentForm_FormClosing);
            this.Load += new System.EventHandler(this.ComponentForm_Load);
            this.Shown += new System.EventHandler(this.ComponentForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFinger1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFinger2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFinger3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TB_LiveQualityTreshold)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Runs for every close, including the timer's close. That close always follows
        /// OnEnrollTerminated, so the flag is already false and no cancel is raised for it.
        /// </summary>
        private void ComponentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the user clicks the "X" button
            if (m_AcquisitionIsRunning)
            {
                if (AcquisitionCanceledEvent != null)
                {
                    try
                    {
                        AcquisitionCanceledEvent.Invoke();
                    }
                    catch (Exception exc)
                    {
                        string msg = exc.Message;
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Greys the Close menu item via Win32 unless running under Mono, then applies the
        /// properties set before showing: slider and label, preview size and position, single-box
        /// layout, visibility, and the Stop button for VALSAREN.
        /// </summary>
        private void ComponentForm_Load(object sender, EventArgs e)
        {
            // DLL Import to use close button removal
            if (Type.GetType("Mono.Runtime") == null)
                EnableMenuItem(GetSystemMenu(this.Handle, false), SC_CLOSE, MF_GRAYED);

            // The slider minimum is 1, so a threshold of 0 becomes 1. That change fires
            // TB_LiveQualityTreshold_ValueChanged, which stores 1 back into m_LiveQualityThreshold
            // before the next line formats the label. With the default 60 the slider is unchanged
            // and no event fires.
            TB_LiveQualityTreshold.Value = (m_LiveQualityThreshold <= 0) ? 1 : m_LiveQualityThreshold;
            LB_LiveQualityTreshold.Text = string.Format(this.LanguageText.GetText(LanguageTextID.LIVE_QUALITY_THRESHOLD, m_LiveQualityThreshold));

            // Determining the render size for live finger preview
            Point preview_pos = new Point((m_LivePreviewMaxSize.Width - m_LivePreviewSize.Width) / 2, (m_LivePreviewMaxSize.Height - m_LivePreviewSize.Height) / 2);
            // Applying the size and the position of the live finger preview picture box
            // Picture box 1
            pictureBoxFinger1.Location = new Point(m_pictureBoxFingerBaseLocate1.X + preview_pos.X, m_pictureBoxFingerBaseLocate1.Y + preview_pos.Y);
            // Centring example: a 120x100 preview gives the offset ((180-120)/2, (180-100)/2) =
            // (30, 40), so box 1 moves from (6, 19) to (36, 59).
            pictureBoxFinger1.Size = this.m_LivePreviewSize;
            // Picture box 2
            pictureBoxFinger2.Location = new Point(m_pictureBoxFingerBaseLocate2.X + preview_pos.X, m_pictureBoxFingerBaseLocate2.Y + preview_pos.Y);
            pictureBoxFinger2.Size = this.m_LivePreviewSize;
            // Picture box 3
            pictureBoxFinger3.Location = new Point(m_pictureBoxFingerBaseLocate3.X + preview_pos.X, m_pictureBoxFingerBaseLocate3.Y + preview_pos.Y);
            pictureBoxFinger3.Size = this.m_LivePreviewSize;

            // In single-box mode boxes 2 and 3 are hidden, the bar takes box 2's place, and the
            // form shrinks. It is taller when the threshold slider must fit below the label.
            if (m_consolidation == false)
            {
                this.pictureBoxFinger2.Visible = false;
                this.pictureBoxFinger3.Visible = false;
                this.vpb.Location = new Point(192, 19);
                this.FingerZone.Location = new Point(6, 202);
                this.FingerZone.Size = new Size(219, 21);
                if (m_ShowLiveQualityThreshold == false)
                {
                    this.btn_Cancel.Location = new Point(54, 226);
                    this.groupBox1.Size = new Size(231, 257);
                    this.ClientSize = new Size(255, 281);
                }
                else
                {
                    this.LB_LiveQualityTreshold.Location = new Point(3, 231);
                    this.TB_LiveQualityTreshold.Location = new Point(6, 247);
                    this.TB_LiveQualityTreshold.Size = new Size(219, 45);
                    this.btn_Cancel.Location = new Point(54, 298);
                    this.groupBox1.Size = new Size(231, 329);
                    this.ClientSize = new Size(255, 353);
                }
            }

            // Apply values
            this.vpb.Visible = m_ShowLiveQualityBar;
            this.TB_LiveQualityTreshold.Visible = m_ShowLiveQualityThreshold;
            this.LB_LiveQualityTreshold.Visible = m_ShowLiveQualityThreshold;
            // For this sensor type the Stop button starts disabled, and nothing shown here enables
            // it again.
            if (sensorType == SENSORTYPE.VALSAREN)
            {
                btn_Cancel.Enabled = false;
            }
        }
        private void ComponentForm_Shown(object sender, EventArgs e)
        {
            // Force focus first to this form
            this.TopMost = true;
            // Setting TopMost on and then off brings the window to the front without leaving it
            // always on top.
            this.TopMost = false;

            // Trigger some post loading logic if present
            if (FormShownEvent != null)
            {
                try
                {
                    FormShownEvent.Invoke();
                }
                catch (Exception exc)
                {
                    string msg = exc.Message;
                    throw;
                }
            }
        }
        /// <summary>
        /// Moves images and border colours to the given slot and clears the last-OK flag for it.
        /// Values outside 1 to 3 leave the boxes untouched.
        /// </summary>
        public void OnEnrolEventHandler(int CaptureIndex)
        {
            m_CaptureIndex = CaptureIndex;
            m_LastFinger_OK = false;
        }
        /// <summary>
        /// Ends the run in one of two ways. A normal end shows the final quality and arms the
        /// configured close timer. An immediate stop closes after 1 ms with no Validate step.
        /// </summary>
        public void OnEnrollTerminated(bool immediateStop, int quality)
        {
            m_AcquisitionIsRunning = false;
            if (!immediateStop)
            {
                byte quality_ = 0;
                // Any int from 0 to 255 parses as a byte. Others, such as 300 or -1, are shown as
                // 60.
                if (!byte.TryParse(quality.ToString(), out quality_))
                {
                    quality_ = 60; // floor value
                }
                this.SetQualityProgressBarValue(quality_);
                CloseAfterTimeout();
            }
            else
            {
                // Goes straight to OnTimedEvent without calling CloseAfterTimeout, so the button
                // text stays unchanged and the timeout setting is ignored.
                aTimer = new System.Timers.Timer();
                aTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);

                // 1ms because its enough to let the eventual pending threads to push their finished UI update orders
                // Empirical minimal value found : 150. 1ms so to pass the 150 condition value except in the case of the creation of the first Dll component.
                // In the latter, Micro.NET Framework 4 must boot the first time anyway, so no need of the 150ms delay condition.
                aTimer.Interval = 1;
                aTimer.Enabled = true;
            }
        }
        /// <summary>
        /// When called off the UI thread, re-enters on the UI thread, where the dialog is modal to
        /// this form.
        /// </summary>
        public void OnErrorDialog(ref ErrorDialog i_ErrorDialog)
        {
            if (InvokeRequired)
            {
                // Means we are on a Timer (threaded) call
                ErrDlgShowdelegate dlDel = new ErrDlgShowdelegate(OnErrorDialog);
                object[] objs = { i_ErrorDialog };
                Invoke(dlDel, objs);
            }
            else
            {
                // Cancel stops at once. Retry sets EnableRetry and stops. Ignore accepts the
                // dialog's TemplateQuality as a normal end with timed close. Abort and any other
                // result leave the run going.
                switch (i_ErrorDialog.ShowDialog(this))
                {
                    case DialogResult.Cancel:
                        OnEnrollTerminated(true, 0);
                        break;
                    case DialogResult.Abort:
                        break;
                    case DialogResult.Retry:
                        m_EnableRetry = true;
                        OnEnrollTerminated(true, 0);
                        break;
                    case DialogResult.Ignore:
                        m_AcceptBadQualityClicked = true;
                        OnEnrollTerminated(false, i_ErrorDialog.TemplateQuality);
                        break;
                }
            }
        }
        /// <summary>
        /// Maps a raw sensor code to guidance text and, when live images are off, to a status image
        /// from ImageMsgTable. The text passed to SetText also decides the border colour.
        /// </summary>
        public void OnFingerEventHandler(int FingerPosition)
        {
            if (!Enum.IsDefined(typeof(FingerEventStatus), FingerPosition))
            {
                // Use the following instead of Ralsalio.RalsalioAcquisition.FingerEventStatus.UNDEFINED
                // Because the FingerEventStatus.UNDEFINED will be set like the MSO_FINGER_EVENT_MASK_FINGER_LOST value of the Ralsalio Kit
                m_FingerPosition = (FingerEventStatus)(-1);
            }
            else
            {
                m_FingerPosition = (FingerEventStatus)FingerPosition;
            }

            // Unknown codes stored as -1 match no named case and reach default, which shows the
            // no-finger text.
            switch (m_FingerPosition)
            {
                case FingerEventStatus.FINGER_LOST:
                    this.SetText(this.LanguageText.GetText(LanguageTextID.NO_FINGER));
                    if (!m_LiveImage)
                    {
                        this.ShowFingerStatusImage(FingerEventStatus.FINGER_LOST);
                    }
                    else
                    {
                        // With live images on, a PK_FVP sensor shows the capture resource image,
                        // unless the slot already had a FINGER_OK.
                        if (m_CaptureIndex <= 3 && m_LastFinger_OK == false && sensorType == SENSORTYPE.PK_FVP)
                        {
                            SetPictureBox(ResourceMessages.capture);
                        }
                    }
                    break;

                case FingerEventStatus.MOVE_FINGER_UP:
                    this.SetText(this.LanguageText.GetText(LanguageTextID.MOVE_FINGER_UP));
                    if (!m_LiveImage)
                    {
                        this.ShowFingerStatusImage(FingerEventStatus.MOVE_FINGER_UP);
                    }
                    break;

                case FingerEventStatus.MOVE_FINGER_DOWN:
                    this.SetText(this.LanguageText.GetText(LanguageTextID.MOVE_FINGER_DOWN));
                    if (!m_LiveImage)
                    {
                        this.ShowFingerStatusImage(FingerEventStatus.MOVE_FINGER_DOWN);
                    }
                    break;

                case FingerEventStatus.MOVE_FINGER_LEFT:
                    this.SetText(this.LanguageText.GetText(LanguageTextID.MOVE_FINGER_LEFT));
                    if (!m_LiveImage)
                    {
                        this.ShowFingerStatusImage(FingerEventStatus.MOVE_FINGER_LEFT);
                    }
                    break;

                case FingerEventStatus.MOVE_FINGER_RIGHT:
                    this.SetText(this.LanguageText.GetText(LanguageTextID.MOVE_FINGER_RIGHT));
                    if (!m_LiveImage)
                    {
                        this.ShowFingerStatusImage(FingerEventStatus.MOVE_FINGER_RIGHT);
                    }
                    break;

                case FingerEventStatus.PRESS_FINGER_HARDER:
                    this.SetText(this.LanguageText.GetText(LanguageTextID.PRESS_FINGER_HARDER));
                    if (!m_LiveImage)
                    {
                        this.ShowFingerStatusImage(FingerEventStatus.PRESS_FINGER_HARDER);
                    }
                    break;

                case FingerEventStatus.LATENT:
                    this.SetText(this.LanguageText.GetText(LanguageTextID.LATENT));
                    if (!m_LiveImage)
                    {
                        this.ShowFingerStatusImage(FingerEventStatus.LATENT);
                    }
                    break;

                case FingerEventStatus.REMOVE_FINGER:
                    this.SetText(this.LanguageText.GetText(LanguageTextID.REMOVE_FINGER));
                    if (!m_LiveImage)
                    {
                        this.ShowFingerStatusImage(FingerEventStatus.REMOVE_FINGER);
                    }
                    break;

                case FingerEventStatus.FINGER_OK:
                    this.SetText(this.LanguageText.GetText(LanguageTextID.FINGER_OK));
                    if (!m_LiveImage)
                    {
                        this.ShowFingerStatusImage(FingerEventStatus.FINGER_OK);
                    }
                    // Set after SetText, so a later REMOVE_FINGER on this slot turns green instead
                    // of orange with the dirty-sensor note.
                    m_LastFinger_OK = true;
                    break;

                case FingerEventStatus.FINGER_DETECTED:
                    this.SetText(this.LanguageText.GetText(LanguageTextID.FINGER_DETECTED));
                    if (!m_LiveImage)
                    {
                        this.ShowFingerStatusImage(FingerEventStatus.FINGER_DETECTED);
                    }
                    else
                    {
                        // For PK_FVP, FINGER_DETECTED shows the maillage resource image. Actual
                        // frames for this sensor appear only after FINGER_OK.
                        if (sensorType == SENSORTYPE.PK_FVP)
                        {
                            SetPictureBox(ResourceMessages.maillage);
                        }
                    }
                    break;

                case FingerEventStatus.FINGER_MISPLACED:
                    this.SetText(this.LanguageText.GetText(LanguageTextID.FINGER_MISPLACED));
                    if (!m_LiveImage)
                    {
                        this.ShowFingerStatusImage(FingerEventStatus.FINGER_MISPLACED);
                    }
                    break;

                case FingerEventStatus.LIVE_OK:
                    this.SetText(this.LanguageText.GetText(LanguageTextID.LIVE_OK));
                    if (!m_LiveImage)
                    {
                        this.ShowFingerStatusImage(FingerEventStatus.LIVE_OK);
                    }
                    break;

                // Live mode shows the capture resource image; otherwise it shows the FINGER_LOST
                // status image, if the table has one.
                default:
                    this.SetText(this.LanguageText.GetText(LanguageTextID.NO_FINGER));
                    if (m_LiveImage)
                    {
                        SetPictureBox(ResourceMessages.capture);
                    }
                    else
                    {
                        this.ShowFingerStatusImage(FingerEventStatus.FINGER_LOST);
                    }
                    break;
            }
        }
        public void OnImageEventHandler(byte[] imageBuffer, int Width, int Height, int Resolution)
        {
            // A PK_FVP sensor shows a frame only while the last finger event was FINGER_OK,
            // whatever LiveImage says. Other sensors show every frame when LiveImage is true.
            if ((m_LiveImage && sensorType != SENSORTYPE.PK_FVP) || (m_FingerPosition == FingerEventStatus.FINGER_OK && sensorType == SENSORTYPE.PK_FVP))
            {
                // Display the image when LiveImage parameter is set to true
                SetPictureBox(CreateGreyscaleBitmap(imageBuffer, Width, Height, Resolution));
            }
        }
        public void OnQualityEventHandler(byte quality)
        {
            this.SetQualityProgressBarValue(quality);
        }
        /// <summary>
        /// On the timer thread it stops the timer first, then re-invokes itself on the UI thread,
        /// where the second pass closes the form.
        /// </summary>
        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            // Is this code running in another thread than the "UI one" ?
            if (InvokeRequired == false)
            {
                this.Close();
            }
            else
            {
                // Skips the marshal once the form is disposed, since Invoke on a disposed form
                // cannot run.
                if (!this.IsDisposed)
                {
                    /* Stop the timer before doing anything, in case the CloseAfterTimeoutOver takes longer than the timer
                     * interval to execute (o.0), this callback method would be called repeatedly directly from the timer
                     * itself, totally bypassing the behavior implemented here.
                     */
                    aTimer.Enabled = false;
                    aTimer.Stop();

                    // Requesting to run this method for UI update
                    CloseAfterTimeoutOverdelegate dlDel = new CloseAfterTimeoutOverdelegate(OnTimedEvent);
                    object[] objs = { source, e };
                    Invoke(dlDel, objs);
                }
            }
        }
        /// <summary>
        /// Draws a 3-pixel frame inset by gap/2. On a 180x180 box the rectangle is (1, 1, 177,
        /// 177), which keeps the pen inside the control.
        /// </summary>
        private void pictureBoxFinger1_Paint(object sender, PaintEventArgs e)
        {
            if (m_Brush1 == null)
                return;

            int gap = 3; // draw rect size reducer

            Pen p = new Pen(m_Brush1, gap);

            e.Graphics.DrawRectangle(p, new Rectangle(gap / 2, gap / 2, pictureBoxFinger1.Width - gap, pictureBoxFinger1.Height - gap));
        }
        private void pictureBoxFinger2_Paint(object sender, PaintEventArgs e)
        {
            if (m_Brush2 == null)
                return;

            int gap = 3; // draw rect size reducer

            Pen p = new Pen(m_Brush2, gap);

            e.Graphics.DrawRectangle(p, new Rectangle(gap / 2, gap / 2, pictureBoxFinger2.Width - gap, pictureBoxFinger2.Height - gap));
        }
        private void pictureBoxFinger3_Paint(object sender, PaintEventArgs e)
        {
            if (m_Brush3 == null)
                return;

            int gap = 3;// draw rect size reducer

            Pen p = new Pen(m_Brush3, gap);

            e.Graphics.DrawRectangle(p, new Rectangle(gap / 2, gap / 2, pictureBoxFinger3.Width - gap, pictureBoxFinger3.Height - gap));
        }
        private void SetButtonText(string text)
        {
            // Only the button's thread may set its text; other threads re-enter through Invoke.
            if (!this.btn_Cancel.InvokeRequired)
            {
                this.btn_Cancel.Text = text;
            }
            else
            {
                // Requesting to run this method for UI update
                SetButtonTextdelegate dlDel = new SetButtonTextdelegate(this.SetButtonText);
                object[] objs = { text };
                Invoke(dlDel, objs);
            }
        }
        private void SetPictureBox(System.Drawing.Image i_image)
        {
            // IsHandleCreated
            if (pictureBoxFinger1.InvokeRequired || pictureBoxFinger2.InvokeRequired || pictureBoxFinger3.InvokeRequired)
            {
                // Requesting to run this method for UI update
                SetPictureBoxCallback dlDel = new SetPictureBoxCallback(SetPictureBox);
                object[] objs = { i_image };
                Invoke(dlDel, objs);
            }
            else
            {
                switch (m_CaptureIndex)
                {
                    case 1:
                        pictureBoxFinger1.Image = i_image;
                        break;
                    case 2:
                        pictureBoxFinger2.Image = i_image;
                        break;
                    case 3:
                        pictureBoxFinger3.Image = i_image;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Bar maximum is the threshold plus half of it, rounded down: 60 gives 90 and 61 gives 91.
        /// The threshold then sits at two thirds of the bar.
        /// </summary>
        private void SetQualityProgressBarValue(byte quality)
        {
            vpb.Maximum = (uint)(m_LiveQualityThreshold + Math.Floor((double)m_LiveQualityThreshold / 2));
            // Is this code running in another thread than the "UI one" ?
            if (vpb.InvokeRequired)
            {
                // Requesting to run this method for UI update
                SetQualityProgressBarallback dlDel = new SetQualityProgressBarallback(SetQualityProgressBarValue);
                object[] objs = { quality };
                Invoke(dlDel, objs);
                return;
            }

            vpb.Value = (uint)quality;
            // Quality equal to the threshold counts as good, so 60 against 60 is green.
            if (quality < m_LiveQualityThreshold)
            {
                vpb.MainColor = System.Drawing.Color.DarkOrange;
            }
            else
            {
                vpb.MainColor = System.Drawing.Color.LightGreen;
            }
        }
        /// <summary>
        /// Sets the guidance label and picks the border colour by comparing the text with localized
        /// strings. Red means no finger, green means OK or removal after OK, and orange covers the
        /// rest.
        /// </summary>
        private void SetText(string text)
        {
            try
            {
                if (!FingerZone.InvokeRequired)
                {
                    FingerZone.Text = text;
                    if (text == this.LanguageText.GetText(LanguageTextID.NO_FINGER))
                    {
                        ChangePBBorderColor(Brushes.Red);
                    }
                    else if (text == this.LanguageText.GetText(LanguageTextID.REMOVE_FINGER))
                    {
                        // Removal without an earlier OK appends the dirty-sensor hint and turns
                        // the border orange.
                        if (m_LastFinger_OK == false)
                        {
                            FingerZone.Text += " (" + this.LanguageText.GetText(LanguageTextID.SENSOR_MAY_BE_DIRTY) + " .. )";
                            ChangePBBorderColor(Brushes.Orange);
                        }
                        else
                            ChangePBBorderColor(Brushes.Green);
                    }
                    else if (text == this.LanguageText.GetText(LanguageTextID.FINGER_OK))
                    {
                        ChangePBBorderColor(Brushes.Green);
                    }
                    else if (text != this.LanguageText.GetText(LanguageTextID.FINGER_OK))
                    {
                        ChangePBBorderColor(Brushes.Orange);
                    }
                    else
                    {
                        ChangePBBorderColor(Brushes.Green);
                    }
                }
                else
                {
                    // Requesting to run this method for UI update
                    SetTextCallback dlDel = new SetTextCallback(this.SetText);
                    object[] objs = { text };
                    Invoke(dlDel, objs);
                }
            }
            catch (Exception exc)
            {
                string msg = exc.Message;
                throw;
            }
        }
        /// <summary>
        /// Status codes missing from ImageMsgTable leave the current image in place.
        /// </summary>
        private void ShowFingerStatusImage(FingerEventStatus fingerStatus)
        {
            if (m_ImageMsgTable.ContainsKey(fingerStatus))
                SetPictureBox(m_ImageMsgTable[fingerStatus]);
        }
        private void TB_LiveQualityTreshold_ValueChanged(object sender, EventArgs e)
        {
            // The new threshold is shown, stored, and passed to LiveQualityThresholdEvent. Bar
            // colours and maximum use it from the next quality update onward.
            LB_LiveQualityTreshold.Text = string.Format(this.LanguageText.GetText(LanguageTextID.LIVE_QUALITY_THRESHOLD, TB_LiveQualityTreshold.Value));
            m_LiveQualityThreshold = (byte)(TB_LiveQualityTreshold.Value);
            if (LiveQualityThresholdEvent != null)
            {
                LiveQualityThresholdEvent.Invoke(TB_LiveQualityTreshold.Value);
            }
        }
        #endregion Methods

        #region Events
        /// <summary>
        /// Raised on the thread that ran the triggering handler. In the code shown, these are
        /// button, closing, shown and slider handlers on the UI thread.
        /// </summary>
        public event AcquisitionCanceledEventHandler AcquisitionCanceledEvent;
        public event EnrollValidatedEventHandler EnrollValidatedEvent;
        public event FormShownEventHandler FormShownEvent;
        public event TBLiveQualityThresholdEventHandler LiveQualityThresholdEvent;
        #endregion Events

        #region Delegates
        /// <summary>
        /// Signatures that match the methods re-invoked through Control.Invoke, so each can call
        /// itself on the UI thread.
        /// </summary>
        private delegate void CloseAfterTimeoutOverdelegate(Object source, System.Timers.ElapsedEventArgs e);
        private delegate void ErrDlgShowdelegate(ref ErrorDialog i_ErrorDialog);
        private delegate void SetButtonTextdelegate(string text);
        private delegate void SetPictureBoxCallback(System.Drawing.Image i_image);
        private delegate void SetQualityProgressBarallback(byte quality);
        private delegate void SetTextCallback(string text);
        #endregion Delegates
        #endregion Domains
    }
}
