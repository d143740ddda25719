namespace AlroRio
{
    partial class EnrollmentRenderer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.pnlCaptureProgress = new System.Windows.Forms.Panel();
            this.pgbCaptureProgress = new System.Windows.Forms.ProgressBar();
            this.lblCaptureProgress = new System.Windows.Forms.Label();
            this.pbxFacePreview = new System.Windows.Forms.PictureBox();
            this.tmrFace = new System.Windows.Forms.Timer(this.components);
            this.pnlContent.SuspendLayout();
            this.pnlCaptureProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFacePreview)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.lblInstructions);
            this.pnlContent.Controls.Add(this.pnlCaptureProgress);
            this.pnlContent.Controls.Add(this.pbxFacePreview);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(494, 472);
            this.pnlContent.TabIndex = 31;
            // 
            // lblInstructions
            // 
            this.lblInstructions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblInstructions.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstructions.Location = new System.Drawing.Point(0, 414);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(494, 58);
            this.lblInstructions.TabIndex = 38;
            this.lblInstructions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlCaptureProgress
            // 
            this.pnlCaptureProgress.Controls.Add(this.pgbCaptureProgress);
            this.pnlCaptureProgress.Controls.Add(this.lblCaptureProgress);
            this.pnlCaptureProgress.Location = new System.Drawing.Point(36, 363);
            this.pnlCaptureProgress.Name = "pnlCaptureProgress";
            this.pnlCaptureProgress.Size = new System.Drawing.Size(419, 48);
            this.pnlCaptureProgress.TabIndex = 39;
            this.pnlCaptureProgress.Visible = false;
            // 
            // pgbCaptureProgress
            // 
            this.pgbCaptureProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgbCaptureProgress.Location = new System.Drawing.Point(0, 25);
            this.pgbCaptureProgress.Name = "pgbCaptureProgress";
            this.pgbCaptureProgress.Size = new System.Drawing.Size(419, 23);
            this.pgbCaptureProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pgbCaptureProgress.TabIndex = 1;
            // 
            // lblCaptureProgress
            // 
            this.lblCaptureProgress.AutoSize = true;
            this.lblCaptureProgress.Location = new System.Drawing.Point(0, 0);
            this.lblCaptureProgress.Name = "lblCaptureProgress";
            this.lblCaptureProgress.Size = new System.Drawing.Size(90, 13);
            this.lblCaptureProgress.TabIndex = 0;
            this.lblCaptureProgress.Text = "Capture progress:";
            // 
            // pbxFacePreview
            // 
            this.pbxFacePreview.ErrorImage = null;
            this.pbxFacePreview.Image = Resource.faceGray;
            this.pbxFacePreview.Location = new System.Drawing.Point(36, 28);
            this.pbxFacePreview.Name = "pbxFacePreview";
            this.pbxFacePreview.Size = new System.Drawing.Size(419, 314);
            this.pbxFacePreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxFacePreview.TabIndex = 36;
            this.pbxFacePreview.TabStop = false;
            this.pbxFacePreview.Click += new System.EventHandler(this.pbxFacePreview_Click);
            // 
            // tmrFace
            // 
            this.tmrFace.Interval = 500;
            this.tmrFace.Tick += new System.EventHandler(this.tmrFace_Tick);
            // 
            // EnrollmentRenderer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Name = "EnrollmentRenderer";
            this.Size = new System.Drawing.Size(494, 472);
            this.pnlContent.ResumeLayout(false);
            this.pnlCaptureProgress.ResumeLayout(false);
            this.pnlCaptureProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFacePreview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.Panel pnlCaptureProgress;
        private System.Windows.Forms.Label lblCaptureProgress;
        private System.Windows.Forms.ProgressBar pgbCaptureProgress;
        private System.Windows.Forms.PictureBox pbxFacePreview;
        private System.Windows.Forms.Timer tmrFace;
    }
}
