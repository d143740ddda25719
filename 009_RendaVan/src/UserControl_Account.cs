/*
 * Builds a read-only text summary of the account and feature values held in Global.Config and
 * passes refresh requests on through an event. The constructor lays out a borderless multiline
 * text box above a flat button. LoadFromConfig rebuilds the whole text from the config each time
 * it runs, so the display changes only when it is called again. The button contacts nothing
 * itself; it only raises OnDoWebservice, and the subscriber does the work.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelteDor.Config;

namespace RendaVan
{
    /// <summary>
    /// Shows the site account, the licensed features and the VS200 link as the licence server last
    /// sent them; "Refresh" asks the licence server again.
    /// </summary>
    public class UserControl_Account : UserControl_Base
    {
        /// <summary>
        /// The event carries no arguments, so the subscriber must read whatever it needs from
        /// Global.Config.
        /// </summary>
        public delegate void DoWebService();
        public event DoWebService OnDoWebservice;

        private TextBox textBoxAccount;
        private CustomButton buttonRefresh;

        public UserControl_Account()
        {
            textBoxAccount = new TextBox();
            buttonRefresh = new CustomButton();
            SuspendLayout();
            // Anchored on all four sides so the summary grows with the control, while the button
            // stays pinned to the bottom-left corner.
            textBoxAccount.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBoxAccount.BackColor = Color.WhiteSmoke;
            textBoxAccount.BorderStyle = BorderStyle.None;
            textBoxAccount.Location = new Point(30, 25);
            textBoxAccount.Multiline = true;
            textBoxAccount.Name = "textBoxAccount";
            textBoxAccount.ReadOnly = true;
            textBoxAccount.Size = new Size(780, 300);
            textBoxAccount.TabStop = false;
            buttonRefresh.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonRefresh.BackColor = Color.FromArgb(40, 96, 144);
            buttonRefresh.FlatStyle = FlatStyle.Flat;
            buttonRefresh.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonRefresh.ForeColor = Color.WhiteSmoke;
            buttonRefresh.Location = new Point(30, 340);
            buttonRefresh.Name = "buttonRefresh";
            buttonRefresh.Size = new Size(237, 34);
            buttonRefresh.Text = "Refresh licence";
            buttonRefresh.UseVisualStyleBackColor = false;
            buttonRefresh.Click += buttonRefresh_Click;
            Controls.Add(textBoxAccount);
            Controls.Add(buttonRefresh);
            Name = "UserControl_Account";
            Size = new Size(840, 390);
            ResumeLayout(false);
        }

        /// <summary>
        /// Replaces the text wholesale, one value per line, so old lines never linger after the
        /// config changes.
        /// </summary>
        public override void LoadFromConfig()
        {
            Config config = Global.Config;
            // A null last-contact time is shown as "never"; otherwise only the date part appears,
            // in the current culture's short format. The empty entry puts a blank line between the
            // account lines and the feature lines.
            textBoxAccount.Text = string.Join(Environment.NewLine, new string[]
            {
                string.Format("Site name: {0}", config.Account.SiteName),
                string.Format("Account active: {0}", config.Account.Active ? "Yes" : "No"),
                string.Format("Licence: {0} {1}", config.Account.LicenceResult, config.Account.LicenceMessage),
                string.Format("Last licence server contact: {0}", config.Account.DtLicenceServer == null ? "never" : config.Account.DtLicenceServer.Value.ToShortDateString()),
                string.Empty,
                string.Format("Options: {0}", config.Feature.VSOption),
                string.Format("VS100 feature: {0}", config.Feature.VS100.FeatureName),
                string.Format("VS100 devices: {0} of {1} licensed", config.Feature.VS100.Devices.Count, config.Feature.VS100.MaximumDevices),
                string.Format("VS200 URL: {0}", config.Feature.VS200.URL),
                string.Format("VS200 manual: {0}", config.Feature.VS200.Manual ? "Yes" : "No")
            });
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Raising an event that has no subscribers would throw a NullReferenceException, so
            // without a subscriber a click does nothing.
            if (OnDoWebservice != null)
            {
                OnDoWebservice.Invoke();
            }
        }
    }
}
