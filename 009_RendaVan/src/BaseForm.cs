/*
 * Builds a borderless form whose top 50-pixel blue strip stands in for the system caption. The
 * strip holds a bold white title at the left and a close button at the right that calls Close.
 * Derived forms set the caption through the protected labelTitle and can disable the close button
 * through EnabledButtonClose.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RendaVan
{
    /// <summary>
    /// Borderless dialog with the tool's title bar: a title label and a close button.
    /// </summary>
    public class BaseForm : Form
    {
        protected Label labelTitle;
        private Panel panelTitle;
        private CustomButton buttonClose;

        public BaseForm()
        {
            panelTitle = new Panel();
            labelTitle = new Label();
            buttonClose = new CustomButton();
            // Paired with ResumeLayout(false) at the end, so setting up the controls triggers no
            // layout passes on the way.
            SuspendLayout();
            panelTitle.BackColor = Color.FromArgb(40, 96, 144);
            panelTitle.Dock = DockStyle.Top;
            panelTitle.Height = 50;
            panelTitle.Name = "panelTitle";
            panelTitle.Controls.Add(buttonClose);
            panelTitle.Controls.Add(labelTitle);
            labelTitle.AutoSize = true;
            labelTitle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelTitle.ForeColor = Color.WhiteSmoke;
            labelTitle.Location = new Point(17, 17);
            labelTitle.Name = "labelTitle";
            buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonClose.FlatAppearance.BorderSize = 0;
            buttonClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(51, 122, 183);
            buttonClose.FlatStyle = FlatStyle.Flat;
            buttonClose.Image = Properties.Resources.Close;
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(40, 40);
            buttonClose.TabStop = false;
            buttonClose.Click += (s, e) => Close();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(panelTitle);
            ResumeLayout(false);
        }

        /// <summary>
        /// Enables or disables the title bar's close button.
        /// </summary>
        public bool EnabledButtonClose
        {
            get { return buttonClose.Enabled; }
            // A disabled button ignores clicks, so the title bar then offers no way to close the
            // form.
            set { buttonClose.Enabled = value; }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Runs after base.OnLayout has docked the strip to the form's width; for a
            // 400-pixel-wide strip the 40-pixel button lands at x 355, leaving 5 pixels on the
            // right.
            buttonClose.Location = new Point(panelTitle.Width - buttonClose.Width - 5, 5);
        }
    }
}
