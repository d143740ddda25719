/*
 * Builds the failure dialog in code: a centered message fills the window above an OK button that
 * closes it with DialogResult.OK, also on Enter.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LorsaFen
{
    /// <summary>
    /// The dialog COM_Enroll shows when an enrollment with the window fails.
    /// </summary>
    internal class EnrollmentMesage : Form
    {
        public EnrollmentMesage()
        {
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // Added before the Bottom-docked button, so the button takes its strip first and the
            // label fills the rest.
            this.Controls.Add(new Label { Text = "The face enrollment failed. Please try again.", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            this.Controls.Add(btnOK);
            this.AcceptButton = btnOK;
            this.ClientSize = new Size(320, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "3D Face enrollment";
        }
    }
}
