/*
 * Shows a message with a Cancel button and optional Accept and Retry buttons, reporting the choice
 * through DialogResult: Ignore for Accept, Retry for Retry, and Cancel for Cancel. The caller sets
 * Caption, Message, ShowAccept and ShowRetry before the form appears, and the button captions come
 * from the LanguageText passed to the constructor. When the form is first shown, its handler
 * resizes the window to fit the label and the visible buttons and recenters it. It then lays out
 * the visible buttons as one centred row along the bottom. Enter triggers Retry and Escape
 * triggers Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlleTro.RalsalioAcquisition
{
    internal class ErrorDialog : Form
    {
        /// <summary>
        /// Only stored and returned through TemplateQuality; nothing in this class reads it.
        /// </summary>
        private byte m_TemplateQuality = 0;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button m_x_CancelBtn;
        private System.Windows.Forms.Button m_x_AcceptBtn;
        private System.Windows.Forms.Button m_x_RetryBtn;
        private System.Windows.Forms.Label label1;

        private LanguageText LanguageText { get; set; }

        public String Caption
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        public String Message
        {
            get
            {
                return this.label1.Text;
            }
            set
            {
                this.label1.Text = value;
            }
        }

        /// <summary>
        /// Set this before the form is shown. The Shown handler reads button visibility once to
        /// size the window and place the buttons, so later changes do not rearrange them.
        /// </summary>
        public bool ShowAccept
        {
            get
            {
                return this.m_x_AcceptBtn.Visible;
            }
            set
            {
                this.m_x_AcceptBtn.Visible = value;
            }
        }

        public bool ShowRetry
        {
            get
            {
                return this.m_x_RetryBtn.Visible;
            }
            set
            {
                this.m_x_RetryBtn.Visible = value;
            }
        }

        public byte TemplateQuality
        {
            get
            {
                return m_TemplateQuality;
            }
            set
            {
                m_TemplateQuality = value;
            }
        }

        /// <summary>
        /// The buttons only exist after InitializeComponent, so their localized captions and
        /// default visibility (Cancel alone) are applied afterwards and replace the designer texts.
        /// </summary>
        public ErrorDialog(LanguageText language)
        {
            LanguageText = language;

            InitializeComponent();
            this.m_x_AcceptBtn.Text = this.LanguageText.GetText(LanguageTextID.BUTTON_ACCEPT);
            this.m_x_CancelBtn.Text = this.LanguageText.GetText(LanguageTextID.BUTTON_CANCEL);
            this.m_x_RetryBtn.Text = this.LanguageText.GetText(LanguageTextID.BUTTON_RETRY);
            this.m_x_AcceptBtn.Visible = false;
            this.m_x_CancelBtn.Visible = true;
            this.m_x_RetryBtn.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer positions, sizes and texts here are starting values; the constructor
        /// replaces the captions, and the Shown handler replaces the form size and the positions of
        /// the visible buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_x_CancelBtn = new System.Windows.Forms.Button();
            this.m_x_AcceptBtn = new System.Windows.Forms.Button();
            this.m_x_RetryBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //             
            // m_x_CancelBtn
            //             
            this.m_x_CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_x_CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_x_CancelBtn.Location = new System.Drawing.Point(203, 37);
            this.m_x_CancelBtn.Name = "m_x_CancelBtn";
            this.m_x_CancelBtn.Size = new System.Drawing.Size(89, 23);
            this.m_x_CancelBtn.TabIndex = 0;
            this.m_x_CancelBtn.Text = "Cancel";
            this.m_x_CancelBtn.UseVisualStyleBackColor = true;
            //             
            // m_x_AcceptBtn
            //             
            this.m_x_AcceptBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_x_AcceptBtn.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.m_x_AcceptBtn.Location = new System.Drawing.Point(12, 37);
            this.m_x_AcceptBtn.Name = "m_x_AcceptBtn";
            this.m_x_AcceptBtn.Size = new System.Drawing.Size(90, 23);
            this.m_x_AcceptBtn.TabIndex = 1;
            this.m_x_AcceptBtn.Text = "Accept";
            this.m_x_AcceptBtn.UseVisualStyleBackColor = true;
            //             
            // m_x_RetryBtn
            //             
            this.m_x_RetryBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_x_RetryBtn.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.m_x_RetryBtn.Location = new System.Drawing.Point(108, 37);
            this.m_x_RetryBtn.Name = "m_x_RetryBtn";
            this.m_x_RetryBtn.Size = new System.Drawing.Size(89, 23);
            this.m_x_RetryBtn.TabIndex = 2;
            this.m_x_RetryBtn.Text = "Retry";
            this.m_x_RetryBtn.UseVisualStyleBackColor = true;
            //             
            // label1
            //             
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(255, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Bad quality (0). Do you want to retry the acquisition ?";
            //             
            // RalsalioErrorDialog
            //             
            this.AcceptButton = this.m_x_RetryBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.m_x_CancelBtn;
            this.ClientSize = new System.Drawing.Size(304, 72);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_x_RetryBtn);
            this.Controls.Add(this.m_x_AcceptBtn);
            this.Controls.Add(this.m_x_CancelBtn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RalsalioErrorDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bad Quality";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.RalsalioErrorDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Shown fires only the first time the form is displayed, after the auto-sized label has
        /// taken the width of the current Message, so the fit is computed once from that state.
        /// </summary>
        private void RalsalioErrorDialog_Shown(object sender, EventArgs e)
        {
            // Half the gap between outer and client size approximates one border, plus a 9-pixel
            // spacing to the content. For the height, this splits the title bar between the top
            // and bottom margins.
            int LeftMargin = (this.Width - this.ClientSize.Width) / 2 + 9;
            int RightMargin = (this.Width - this.ClientSize.Width) / 2 + 9;
            int TopMargin = (this.Height - this.ClientSize.Height) / 2 + 9;
            int BottomMargin = (this.Height - this.ClientSize.Height) / 2 + 9;

            // Width of the button row: Cancel always, plus each visible optional button, each
            // counted with its own left and right margins. With the default 3-pixel button margins
            // and only Cancel shown, that is 89+6 plus both side margins.
            int PrefferedWidth = LeftMargin + this.m_x_CancelBtn.Margin.Left + m_x_CancelBtn.Width + m_x_CancelBtn.Margin.Right + RightMargin;
            if (m_x_AcceptBtn.Visible)
                PrefferedWidth += m_x_AcceptBtn.Margin.Left + m_x_AcceptBtn.Width + m_x_AcceptBtn.Margin.Right;
            if (m_x_RetryBtn.Visible)
                PrefferedWidth += m_x_RetryBtn.Margin.Left + m_x_RetryBtn.Width + m_x_RetryBtn.Margin.Right;

            // Width the label needs; the form takes the larger of the two widths so that neither
            // the text nor the buttons are clipped.
            int prefferedWidth2 = LeftMargin + this.label1.Margin.Left + label1.Width + label1.Margin.Right + RightMargin;

            int oldWidth = Width;
            int oldHeight = Height;

            this.Width = Math.Max(PrefferedWidth, prefferedWidth2);
            // Stacks the label above a single button row; all buttons share the same height and
            // row, so Cancel stands for the row.
            int PrefferedHeight = TopMargin + this.label1.Margin.Top + label1.Height + label1.Margin.Bottom + this.m_x_CancelBtn.Margin.Top + m_x_CancelBtn.Height + m_x_CancelBtn.Margin.Bottom + BottomMargin;

            this.Height = PrefferedHeight;
            // Stops the user from shrinking the form below the fitted size.
            this.MinimumSize = new System.Drawing.Size(Width, Height);

            // Without an owner, the form shifts by half the size change so that its centre stays
            // where CenterScreen placed it; with an owner, it is centred over the owner instead.
            if (this.Owner == null)
            {
                this.Location = new System.Drawing.Point(Location.X + (oldWidth - this.Width) / 2, Location.Y + (oldHeight - this.Height) / 2);
            }
            else
            {
                this.Location = new System.Drawing.Point(this.Owner.Location.X + (this.Owner.Width - this.Width) / 2, this.Owner.Location.Y + (this.Owner.Height - this.Height) / 2);
            }

            // Rest starts as the free width beside Cancel. Each visible optional button's
            // footprint is subtracted, and the remainder is halved to give the left offset that
            // centres the row. For example, with a client width of 279 and Retry shown:
            // 279-95-95=89, halved to 44, so Retry sits at x 47 and Cancel at 47+89+3+3=142.
            int Rest = ClientSize.Width - (m_x_CancelBtn.Margin.Left + m_x_CancelBtn.Width + m_x_CancelBtn.Margin.Right);
            // Bottom gap; each button's Y leaves this many pixels plus its bottom margin between
            // the button and the client bottom.
            int y = 9;

            if (!m_x_AcceptBtn.Visible)
            {
                if (!m_x_RetryBtn.Visible)
                {
                    Rest /= 2;
                    m_x_CancelBtn.Location = new System.Drawing.Point(Rest + m_x_CancelBtn.Margin.Left, ClientSize.Height - y - m_x_CancelBtn.Margin.Bottom - m_x_CancelBtn.Height);
                }
                else
                {
                    Rest -= (m_x_RetryBtn.Margin.Left + m_x_RetryBtn.Width + m_x_RetryBtn.Margin.Right);
                    Rest /= 2;
                    m_x_RetryBtn.Location = new System.Drawing.Point(Rest + m_x_RetryBtn.Margin.Left, ClientSize.Height - y - m_x_RetryBtn.Margin.Bottom - m_x_RetryBtn.Height);
                    m_x_CancelBtn.Location = new System.Drawing.Point(m_x_RetryBtn.Location.X + m_x_RetryBtn.Width + m_x_RetryBtn.Margin.Right + m_x_CancelBtn.Margin.Left, ClientSize.Height - y - m_x_CancelBtn.Margin.Bottom - m_x_CancelBtn.Height);
                }

            }
            else
            {
                Rest -= (m_x_AcceptBtn.Margin.Left + m_x_AcceptBtn.Width + m_x_AcceptBtn.Margin.Right);
                if (!m_x_RetryBtn.Visible)
                {
                    Rest /= 2;
                    m_x_AcceptBtn.Location = new System.Drawing.Point(Rest + m_x_AcceptBtn.Margin.Left, ClientSize.Height - y - m_x_AcceptBtn.Margin.Bottom - m_x_AcceptBtn.Height);
                    m_x_CancelBtn.Location = new System.Drawing.Point(m_x_AcceptBtn.Location.X + m_x_AcceptBtn.Width + m_x_AcceptBtn.Margin.Right + m_x_CancelBtn.Margin.Left, ClientSize.Height - y - m_x_CancelBtn.Margin.Bottom - m_x_CancelBtn.Height);
                }
                else
                {
                    Rest -= (m_x_RetryBtn.Margin.Left + m_x_RetryBtn.Width + m_x_RetryBtn.Margin.Right);
                    Rest /= 2;
                    m_x_AcceptBtn.Location = new System.Drawing.Point(Rest + m_x_AcceptBtn.Margin.Left, ClientSize.Height - y - m_x_AcceptBtn.Margin.Bottom - m_x_AcceptBtn.Height);
                    m_x_RetryBtn.Location = new System.Drawing.Point(m_x_AcceptBtn.Location.X + m_x_AcceptBtn.Width + m_x_AcceptBtn.Margin.Right + m_x_RetryBtn.Margin.Left, ClientSize.Height - y - m_x_RetryBtn.Margin.Bottom - m_x_RetryBtn.Height);
                    m_x_CancelBtn.Location = new System.Drawing.Point(m_x_RetryBtn.Location.X + m_x_RetryBtn.Width + m_x_RetryBtn.Margin.Right + m_x_CancelBtn.Margin.Left, ClientSize.Height - y - m_x_CancelBtn.Margin.Bottom - m_x_CancelBtn.Height);
                }
            }
        }
    }
}
