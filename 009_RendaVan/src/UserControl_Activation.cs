/*
 * Edits the product key and shows the activation key of the licence held in
 * Global.Config.Activation. Either loader stores a LicenceResult and an error text, taken from the
 * configuration check or from a web service reply, and LoadControls then sets the read-only state,
 * key display, buttons and error box from them. The Get button works out an activation key locally
 * from the product key. The update button copies both keys into the configuration and raises
 * OnDoWebservice so the host can run the query, whose result comes back through
 * LoadFromWebService. Messages for the host go out through OnDoMessage.
 */
using System;
using System.Windows.Forms;
using WelteDor;
using WelteDor.Config;
using System.ComponentModel;

namespace RendaVan
{
    public partial class UserControl_Activation : UserControl_Base
    {
        /// <summary>
        /// Raised after both keys are written to the configuration; the host runs the web service
        /// query.
        /// </summary>
        public delegate void DoWebService();
        public event DoWebService OnDoWebservice;

        /// <summary>
        /// Raised after each Get click; the message is empty on success.
        /// </summary>
        public delegate void DoMessage(bool bError, string message);
        public event DoMessage OnDoMessage;

        /// <summary>
        /// Set by both loaders; Expired unlocks the product key, blanks the activation key and
        /// selects the key text on entry.
        /// </summary>
        private LicenceResult _licenceResult;

        public UserControl_Activation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LoadControls
        /// </summary>
        public void LoadFromWebService(ServiceResult serviceResult)
        {
            _licenceResult = serviceResult.LicenceResult;
            LoadControls(serviceResult.Error);
        }

        /// <summary>
        /// Loads config to controls
        /// </summary>
        public override void LoadFromConfig()
        {
            string error     = string.Empty;
            _licenceResult   = LicenceResult.Okay;

            // IsValid must assign both out values, so the starting values above are always
            // replaced.
            Global.Config.IsValid(out  _licenceResult, out  error);

            LoadControls(error);
        }

        /// <summary>
        /// Load controls with values
        /// </summary>
        private void LoadControls(string error)
        {
            textBoxActivationKey.Text = Tools.Key_ToThisSystem(Global.Config.Activation.ActivationKey);
            textBoxProductKey.Text    = Tools.Key_ToThisSystem(Global.Config.Activation.ProductKey);
            // A complete key has 32 characters once spaces are removed, matching the mask's four
            // groups of eight; a complete key is locked unless the licence has expired, and an
            // incomplete one stays editable.
            string productKey         = Tools.Key_ToNoSpacesString(textBoxProductKey.Text);

            // If product key is okay
            if (!string.IsNullOrWhiteSpace(productKey) && (productKey.Length == 32))
            {
                // Product key is available, if licence is expired, than we can change it
                textBoxProductKey.ReadOnly = (LicenceResult.Expired != _licenceResult);
                textBoxProductKey.TabStop  = false;
            }
            else
            {
                textBoxProductKey.ReadOnly = false;
                textBoxProductKey.TabStop  = true;
            }

            // Licence is expired? So it makes no sense to show this key
            if (LicenceResult.Expired == _licenceResult)
            {
                textBoxActivationKey.Text = string.Empty;
            }

            // Button Get system's activation key
            UpdateButtonGetActivationKey();

            // Button webservice
            UpdateButtonWebService();

            // Error
            if ((_licenceResult == LicenceResult.Okay) || string.IsNullOrWhiteSpace(error))
            {
                // The error box shows only when the licence is not Okay and there is error text.
                textBoxError.Visible = false;
            }
            else
            {
                textBoxError.Visible = true;
                textBoxError.Text    = error;
            }

            // An editable key field gets focus with its text selected, so typing replaces it.
            if (!textBoxProductKey.ReadOnly || (_licenceResult == LicenceResult.Expired))
            {
                textBoxProductKey.TabStop = true;
                textBoxProductKey.Focus();
                textBoxProductKey.SelectAll();
            }
        }

        /// <summary>
        /// Enable/disable buttonUpdate
        /// </summary>
        private void UpdateButtonWebService()
        {
            // The update button needs both keys complete, 32 characters each after spaces are
            // removed; an empty or partial key disables it.
            string productKey  = Tools.Key_ToNoSpacesString(textBoxProductKey.Text);
            bool berButtonOkay = !string.IsNullOrWhiteSpace(productKey);
                 berButtonOkay = berButtonOkay && (productKey.Length == 32);

            string actKey  = Tools.Key_ToNoSpacesString(textBoxActivationKey.Text);
                 berButtonOkay = berButtonOkay && !string.IsNullOrWhiteSpace(actKey);
                 berButtonOkay = berButtonOkay && (actKey.Length == 32);

            if (buttonUpdate.Enabled != berButtonOkay)
            {
                buttonUpdate.Enabled = berButtonOkay;
            }
        }

        /// <summary>
        /// Show buttonGetActivationKey
        /// </summary>
        private void UpdateButtonGetActivationKey()
        {
            buttonGetActivationKey.Visible = true;
        }

        private void textBoxProductKey_TextChanged(object sender, EventArgs e)
        {
            UpdateButtonGetActivationKey();
            UpdateButtonWebService();
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // The keys are written to the configuration before the event so the host's query uses
            // the values now on screen.
            Global.Config.Activation.ActivationKey = Tools.Key_ToNoSpacesString(textBoxActivationKey.Text);
            Global.Config.Activation.ProductKey = Tools.Key_ToNoSpacesString(textBoxProductKey.Text);

            // Start the webservice-query
            if (OnDoWebservice != null)
            {
                OnDoWebservice.Invoke();
            }
        }

        /// <summary>
        /// Uses the code-libary to compute the activation key from the product key
        /// and writes the key into the activationKey-textfield
        /// </summary>
        private void buttonGetActivationKey_Click(object sender, EventArgs e)
        {
            string tmpActivationKey = string.Empty;
            // The masked text is passed as typed; on failure the activation key box keeps its
            // earlier text.
            ErrorType errInKey      = Tools.Seltalor3_GetActivationKey(textBoxProductKey.Text, out tmpActivationKey);

            string message = string.Empty;
            bool bError    = (ErrorType.Okay != errInKey);
            if (bError)
            {
                message = "Can't create activation key";
            }
            else
            {
                textBoxActivationKey.Text = Tools.Key_ToThisSystem(tmpActivationKey);
            }

            // Notify parent
            if (OnDoMessage != null)
            {
                OnDoMessage.Invoke(bError, message);
            }

            // A new activation key may complete the pair, so the update button is checked again.
            UpdateButtonWebService();
        }

        private void textBoxProductKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLower(e.KeyChar))
            {
                // Letters are turned to upper case as they are typed into the product key.
                e.KeyChar = Char.ToUpper(e.KeyChar);
            }
        }

        private void textBoxProductKey_Enter(object sender, EventArgs e)
        {
            if (LicenceResult.Expired == _licenceResult)
            {
                // With an expired licence the whole old key is selected, so new input replaces it.
                textBoxProductKey.SelectAll();
            }
        }

        public void CleanError()
        {
            // Only the text is cleared; the box stays visible or hidden as LoadControls left it.
            textBoxError.Text = string.Empty;
        }
    }
}
