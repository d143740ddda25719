using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using AlroRio;

namespace LorsaFen
{
    /// <summary>
    /// The enrollment window of COM_Enroll: runs cmd.DoEnrollment on a worker thread and closes
    /// when it returns. Meanwhile it shows the reader's preview, instruction and progress as
    /// 004's EnrollmentRenderer does.
    /// </summary>
    internal class EnrollmentForm : Form
    {
        PictureBox pbxFacePreview;
        Label lblInstructions;
        ProgressBar pgbCaptureProgress;

        public EnrollmentForm(CLorsaFen_Command cmd, int iUserID, string extendedIDStr)
        {
            this.pbxFacePreview = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            this.lblInstructions = new Label { Dock = DockStyle.Bottom, Height = 40, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Tahoma", 14.25F) };
            this.pgbCaptureProgress = new ProgressBar { Dock = DockStyle.Bottom, Style = ProgressBarStyle.Continuous };
            this.Controls.Add(this.pbxFacePreview);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.pgbCaptureProgress);
            this.ClientSize = new Size(360, 480);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "3D Face enrollment";

            this.Shown += (s, e) => new Thread(() =>
            {
                cmd.DoEnrollment(this, iUserID, extendedIDStr);
                this.BeginInvoke(new Action(this.Close));
            }) { IsBackground = true }.Start();
        }

        public void ShowForm(IWin32Window owner)
        {
            this.ShowDialog(owner);
        }

        public void ShowForm()
        {
            this.ShowDialog();
        }

        /// <summary>
        /// Called from the reader's thread. A preview image updates only the picture; the
        /// instruction and progress come with the updates that carry no image.
        /// </summary>
        public void SetProgress(byte[] jpeg, Ralsalio3DFaceReader.CaptureInstructionEnum instruction, int progress, bool bFinal)
        {
            this.BeginInvoke(new Action(() =>
            {
                if (jpeg != null)
                {
                    using (MemoryStream previewStream = new MemoryStream(jpeg))
                    {
                        this.pbxFacePreview.Image = new Bitmap(previewStream);
                    }
                }
                else
                {
                    this.lblInstructions.Text = Regex.Replace(instruction.ToString(), "\\B([A-Z])", " $1");
                    this.pgbCaptureProgress.Value = progress;
                }
            }));
        }
    }
}
