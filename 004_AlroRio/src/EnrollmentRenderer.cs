/*
 * Drives a face-enrollment capture on a remote 3D face reader and shows its progress in this
 * control. A host first calls Initialize3DFace, then StartCapture (directly, or through a click on
 * the preview or PerformClick); StartCapture connects, starts a template capture, and routes every
 * capture response to HandleResponse. The fields captureInProgress, ExistingTemplate and
 * AcquistionError are shared by these methods and decide what UpdateUI draws: an idle view, a
 * capture view or an error view. The host hears about the run through OnPreCapture, OnPostCapture
 * and OnEnrollmentComplete, and every user-visible text is looked up in the Translation
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;

namespace AlroRio
{
    public partial class EnrollmentRenderer : UserControl
    {
        public EnrollmentRenderer()
        {
            this.InitializeComponent();

            // English defaults, so lookups work until a host assigns its own dictionary through
            // Translation.
            this.translation = this.PopulateDefaultLanugageTranslation();
        }

        private bool captureInProgress;
        private string HostName_IPAddress;
        private ushort Port;
        private bool Initialized3DFace = false;

        private Ralsalio3DFaceReader.DeviceInfo deviceInfo;
        private Guid requestID;
        private int UserID;
        private bool ExistingTemplate;
        private bool AcquistionError;
        private string AcquistionErrorText;
        private IDictionary<string, string> translation;

        /// <summary>
        /// Raised once per run with the template, quality, success flag and a message built from
        /// the reader's response; it is also raised with Success false when StartCapture is called
        /// before Initialize3DFace or when the connection fails.
        /// </summary>
        public delegate void EnrollmentComplete(EnrollmentResults results);
        public EnrollmentComplete OnEnrollmentComplete;

        /// <summary>
        /// Returning false cancels a capture after the control has already switched to its capture
        /// view; StartCapture then returns to the idle view.
        /// </summary>
        public delegate bool PreCapture();
        public PreCapture OnPreCapture;

        /// <summary>
        /// Raised after a run ends, both after a failed connection and after the capture operation
        /// completes.
        /// </summary>
        public delegate void PostCapture();
        public PostCapture OnPostCapture;

        /// <summary>
        /// UpdateUI uses Invoke, which needs the window handle, so the first idle view is drawn
        /// from here.
        /// </summary>
        private void EnrollmentRenderer_HandleCreated(object sender, EventArgs e)
        {
            this.UpdateUI();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // ResizeFacePreviewImage calls Invoke, which needs a window handle, so resizes before
            // the handle exists are skipped.
            if (this.IsHandleCreated)
            {
                this.ResizeFacePreviewImage();
            }
        }


        #region Public methods

        /// <summary>
        ///  Initializes the UC
        /// </summary>
        /// <param name="ip">the ip address of the capturedevice</param>
        /// <param name="port">the port that should be used</param>
        public void Initialize3DFace(string ip, ushort port, int userID, bool existingTemplate)
        {
            HostName_IPAddress = ip;
            Port = port;
            UserID = userID;
            ExistingTemplate = existingTemplate;

            //inits the UI of the Enrollment only (therefore here not in the constructor)
            this.HandleCreated += new EventHandler(EnrollmentRenderer_HandleCreated);
            Initialized3DFace = true;

        }

       

        /// <summary>
        /// Switches the idle view between the green, disabled face (template on file) and the
        /// blinking orange, clickable face (none yet).
        /// </summary>
        public void SetExisitingTemplate(bool existingTemplate)
        {
            this.ExistingTemplate = existingTemplate;
            this.UpdateUI();
        }
        #endregion Public methods

        /// <summary>
        /// Starts one enrollment run. The steps go through the connect callback and then through
        /// HandleResponse until the reader reports OperationComplete.
        /// </summary>
        public void StartCapture()
        {
            if (!Initialized3DFace)
            {
                OnEnrollmentComplete(new EnrollmentResults(null, 0, false, Translation["rendererNotInitialized"]));
                return;
            }

            // Stops the blinking first so a timer tick cannot overwrite the reader image set
            // below.
            tmrFace.Enabled = false;
            this.lblInstructions.Text = this.Translation["LoadSettings"];
            this.lblInstructions.Visible = true;
            captureInProgress = true;//flag indicating a capture is in progress
            this.AcquistionError = false;
            this.pgbCaptureProgress.Value = 0;
            this.pbxFacePreview.Image = Resource.Ralsalio3DFaceReader_transparent;
            this.UpdateUI();

            this.lblInstructions.Text = this.Translation["Connecting"];

            // This runs after the UI has switched to capture state. Returning false stops before
            // any connection is opened and restores the idle view.
            if (this.OnPreCapture != null && !this.OnPreCapture())
            {
                //allow the user to override the start sequence if needed
                this.captureInProgress = false;
                this.UpdateUI();
                return;
            }

            //start capture
            requestID = Guid.NewGuid();
            // The callback acts only when the connect operation has completed; responses with
            // OperationComplete false are ignored.
            Ralsalio3DFaceReader.Connect(requestID, HostName_IPAddress, Port, connectResponse =>
            {
                if (connectResponse.OperationComplete)
                {
                    if (connectResponse.Status == Ralsalio3DFaceReader.Response.StatusEnum.Success)
                    {
                        deviceInfo = connectResponse.DeviceInfo;

                        // Control changes made from the reader's callbacks go through Invoke so
                        // they run on the control's UI thread.
                        this.Invoke(new Action(() =>
                        {
                            this.lblInstructions.Text = this.Translation["CenterYourImage"];
                            this.pnlCaptureProgress.Visible = true;

                        }));


                        // A fresh request id is stored for the capture itself, and every capture
                        // response is handed to HandleResponse.
                        Ralsalio3DFaceReader.StartTemplateCapture(requestID = Guid.NewGuid(), deviceInfo, UserID, HandleResponse, null);
                    }
                    else
                    {
                        this.Invoke(new Action(() =>
                        {
                            this.lblInstructions.Text = Ralsalio3DFaceReader.BuildErrorMessage(connectResponse, this.Translation);

                        }));

                        // On a failed connection the control resets to idle before the host is
                        // notified, with OnPostCapture raised before OnEnrollmentComplete.
                        this.captureInProgress = false;
                        this.deviceInfo = null;
                        this.UpdateUI();

                        if (this.OnPostCapture != null)
                        {
                            this.OnPostCapture();
                        }

                        this.OnEnrollmentComplete(new EnrollmentResults(null, 0, false, Ralsalio3DFaceReader.BuildErrorMessage(connectResponse, this.Translation)));

                    }

                }

            });

        }





        /// <summary>
        /// Redraws the control from captureInProgress, ExistingTemplate and AcquistionError, then
        /// resizes the preview to fit the current mode.
        /// </summary>
        private void UpdateUI()
        {
            if (!captureInProgress)
            {
                this.Invoke(new Action(() =>
                {

                    // In the idle view, a stored template shows a green, disabled face; without
                    // one the face is orange, clickable and blinking through tmrFace.
                    if (ExistingTemplate)
                    {
                        pbxFacePreview.Cursor = System.Windows.Forms.Cursors.Arrow;
                        this.tmrFace.Enabled = false;
                        pbxFacePreview.Image = Resource.faceGreen;
                        pbxFacePreview.Enabled = false;
                    }
                    else
                    {
                        pbxFacePreview.Cursor = Cursors.Hand;
                        this.tmrFace.Enabled = true;
                        pbxFacePreview.Image = Resource.faceOrange;
                        pbxFacePreview.Enabled = true;
                    }

                    // An error overrides both cases above: the face turns red, blinks, can be
                    // clicked to retry, and the error text stays visible.
                    if (this.AcquistionError)
                    {
                        tmrFace.Enabled = true;
                        pbxFacePreview.Enabled = true;
                        pbxFacePreview.Image = Resource.faceRed;
                        this.lblInstructions.Text = this.AcquistionErrorText;
                        this.lblInstructions.Visible = true;
                    }
                    else
                    {
                        this.lblInstructions.Visible = false;

                    }
                    this.pnlCaptureProgress.Visible = false;
                }));
            }
            else
            {
                // During a capture the preview cannot be clicked and does not blink, so a second
                // StartCapture cannot be started from the UI.
                this.Invoke(new Action(() =>
                {

                    this.tmrFace.Enabled = false;
                    pbxFacePreview.Enabled = false;
                    pbxFacePreview.Cursor = System.Windows.Forms.Cursors.Arrow;

                }));
            }

            this.Invoke(new Action(() =>
            {
                this.lblCaptureProgress.Text = this.Translation["CaptureProgress"] + ":";
            }));
            this.ResizeFacePreviewImage();
        }

        private void pbxFacePreview_Click(object sender, EventArgs e)
        {
            this.AcquistionError = false;
            this.StartCapture();
        }







        /// <summary>
        /// Fits the preview into the space left above the instruction label and the progress panel.
        /// </summary>
        private void ResizeFacePreviewImage()
        {
            // With the designer sizes, 472 - 58 - 48 - 16 gives a height of 350.
            int height = pnlContent.Height - this.lblInstructions.Height - this.pnlCaptureProgress.Height - 16;
            // A capture uses a 3:4 portrait shape and idle uses about 4:3. For a height of 350,
            // that gives widths of 262 and 466.
            int width = (int)(height * (captureInProgress ? 75 / 100.0 : 1.3333));

            this.Invoke(new Action(() =>//invoke instead of begininvoke, we need the UI to be updated before we proceed
            {
                // The content panel is hidden while its children are moved and shown again once
                // they are in place.
                this.pnlContent.Visible = false;
                this.pbxFacePreview.Size = new Size(width, height);
                this.pbxFacePreview.Top = 8;
                // Centres the preview horizontally. For example, (494 - 466 - 16) / 2 = 6.
                this.pbxFacePreview.Left = ((this.pnlContent.Width - width - 16) / 2);

                // The progress panel sits directly under the preview and has the same width.
                this.pnlCaptureProgress.Left = this.pbxFacePreview.Left;
                this.pnlCaptureProgress.Width = this.pbxFacePreview.Width;
                this.pnlCaptureProgress.Top = this.pbxFacePreview.Bottom;

                this.pnlContent.Visible = true;
            }
            ));
        }

        /// <summary>
        /// Lets a host replace the instruction text from any thread.
        /// </summary>
        public void SetInstructionText(string s)
        {
            this.Invoke(new Action(() =>
            {
                this.lblInstructions.Text = s;
            }
            ));
        }




        /// <summary>
        /// Handles every capture response. While the capture is in progress, it shows either a
        /// preview frame or guidance text with progress; on the final response it disconnects,
        /// reports the result and returns to idle.
        /// </summary>
        private void HandleResponse(Ralsalio3DFaceReader.StartTemplateCaptureResponse templateResponse)
        {
            Ralsalio3DFaceReader.Response.StatusEnum status = templateResponse.Status;
            if (status == Ralsalio3DFaceReader.Response.StatusEnum.InProgress)
            {
                string captureInstruction = string.Empty;
                // Instructions not listed here leave the text empty.
                switch (templateResponse.CaptureInstruction)
                {
                    case Ralsalio3DFaceReader.CaptureInstructionEnum.CenterYourImage:
                        captureInstruction = this.Translation["CenterYourImage"];
                        break;

                    case Ralsalio3DFaceReader.CaptureInstructionEnum.ComeCloser:
                        captureInstruction = this.Translation["ComeCloser"];
                        break;

                    case Ralsalio3DFaceReader.CaptureInstructionEnum.FaceDetected:
                        captureInstruction = this.Translation["FaceDetected"];
                        break;

                    case Ralsalio3DFaceReader.CaptureInstructionEnum.GoFar:
                        captureInstruction = this.Translation["GoFar"];
                        break;

                    case Ralsalio3DFaceReader.CaptureInstructionEnum.TooFar:
                        captureInstruction = this.Translation["TooFar"];
                        break;
                }

                // A response carrying a preview frame updates only the image. The instruction text
                // and progress bar change only on responses without a frame.
                if (templateResponse.PreviewImage != null)
                {
                    this.Invoke(new Action(() =>
                    {
                        // The bitmap is decoded from the response's bytes before the stream is
                        // disposed.
                        using (MemoryStream previewStream = new MemoryStream(templateResponse.PreviewImage))
                        {
                            this.pbxFacePreview.Image = new Bitmap(previewStream);
                        }
                    }));
                }
                else
                {
                    this.Invoke(new Action(() =>//invoke instead of begininvoke, we need the UI to be updated before we proceed
                    {
                        this.lblInstructions.Text = captureInstruction;
                        this.pgbCaptureProgress.Value = templateResponse.EnrollmentProgress;
                    }
                    ));
                }
            }
            else
            {
                if (status == Ralsalio3DFaceReader.Response.StatusEnum.Success)
                {
                    // captureInProgress is still true here, so UpdateUI keeps the capture view;
                    // idle is restored below when the operation completes.
                    this.UpdateUI();

                }
                else
                {

                    this.Invoke(new Action(() =>//invoke instead of begininvoke, we need the UI to be updated before we proceed
                    {
                        this.lblInstructions.Text = AcquistionErrorText = Ralsalio3DFaceReader.BuildErrorMessage(templateResponse, this.Translation);
                    }));
                    // AcquistionError must be set before UpdateUI so the red error view is chosen,
                    // and it also makes the result's Success false below.
                    AcquistionError = true;
                    UpdateUI();

                }
            }

            if (templateResponse.OperationComplete)
            {
                // A new request id is used for the disconnect, and no callback is passed.
                Ralsalio3DFaceReader.Disconnect(Guid.NewGuid(), deviceInfo, null);

                OnEnrollmentComplete(new EnrollmentResults(templateResponse.Template, templateResponse.TemplateQuality, !AcquistionError, Ralsalio3DFaceReader.BuildErrorMessage(templateResponse, this.Translation)));

                this.Invoke(new Action(() =>//invoke instead of begininvoke, we need the UI to be updated before we proceed
                {
                    this.lblInstructions.Text = string.Format(this.Translation["Capture"] + " {0}", (templateResponse.Status == Ralsalio3DFaceReader.Response.StatusEnum.Success) ? this.Translation["complete"] : this.Translation["failed"]);
                }));

                // ExistingTemplate is set to true even after a failure; then AcquistionError still
                // makes UpdateUI show the red, clickable face.
                this.captureInProgress = false;
                this.ExistingTemplate = true;
                this.UpdateUI();


                if (this.OnPostCapture != null)
                {
                    this.OnPostCapture();
                }
            }
        }

        /// <summary>
        /// Blinks the face while idle, with tmrFace firing every 500 ms. The Tag property keeps a
        /// tick count that starts at 0 when Tag is null.
        /// </summary>
        private void tmrFace_Tick(object sender, EventArgs e)
        {
            int n = (int)(this.tmrFace.Tag ?? 0);
            if (this.AcquistionError)
            {
                // Even counts show the colour and odd counts show gray. For example, at n = 0 red
                // is shown and 1 is stored for the next tick.
                this.pbxFacePreview.Image = n++ % 2 == 0 ? Resource.faceRed : Resource.faceGray;
            }
            else
            {
                this.pbxFacePreview.Image = n++ % 2 == 0 ? Resource.faceOrange : Resource.faceGray;
            }
            this.tmrFace.Tag = n;
        }
        /// <summary>
        /// These keys are read through Translation. A Dictionary assigned there throws
        /// KeyNotFoundException for any key it lacks.
        /// </summary>
        private Dictionary<string, string> PopulateDefaultLanugageTranslation()
        {
            Dictionary<string, string> translation = new Dictionary<string, string>();
            translation["CenterYourImage"] = "Center your image";
            translation["ComeCloser"] = "Come closer";
            translation["FaceDetected"] = "Face detected";
            translation["GoFar"] = "Go far";
            translation["TooFar"] = "Too far";
            translation["rendererNotInitialized"] = "Ralsalio 3D Face enrollment renderer has not been initialized";
            translation["LoadSettings"] = "Loading enrollment settings...";
            translation["Connecting"] = "Connecting to Ralsalio 3D Face reader...";
            translation["Capture"] = "Capture";
            translation["complete"] = "complete";
            translation["failed"] = "failed";
            translation["FailedToConnect"] = "Failed to connect to enrollment device";
            translation["CaptureProgress"] = "Capture Progress";

            return translation;
        }

        /// <summary>
        /// Starts a capture as a click would, but only while the preview is enabled: idle without a
        /// template, or after an error.
        /// </summary>
        public void PerformClick()
        {
            if (this.pbxFacePreview.Enabled)
            {
                this.pbxFacePreview_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The dictionary is also passed to BuildErrorMessage, so a replacement must cover the keys
        /// that it reads.
        /// </summary>
        public IDictionary<string, string> Translation
        {
            get { return this.translation; }
            set { this.translation = value; }
        }


    }
}
