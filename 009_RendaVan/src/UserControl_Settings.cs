/*
 * Lays out a column of labelled setting editors, loads them from Global.Config.Settings and writes
 * them back. AddRow stacks each label and control 30 pixels below the previous one through
 * _iNextRow, so the order of AddRow calls in the constructor is the order on screen. Numbers are
 * edited as text and converted with Tools.ToInt when written back. The VS200 database line is
 * display-only here: VS200DbConnectionForm changes it, and UpdateGlobalConfig does not write it.
 * Save leaves storing to whoever handles OnDoUpdate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelteDor;
using WelteDor.Config;

namespace RendaVan
{
    /// <summary>
    /// Edits the site settings; "Save" asks the main window to store every view's edits.
    /// </summary>
    public class UserControl_Settings : UserControl_Base
    {
        public delegate void DoUpdate();
        public event DoUpdate OnDoUpdate;

        private CustomEditBox textBoxScanListenerPort;
        private CustomComboBox comboBoxEnrollmentType;
        private CustomEditBox textBoxSeltalor3_IP;
        private CustomEditBox textBoxAreaGroupType;
        private CustomEditBox textBoxCardRangeReader;
        private CheckBox checkBoxVS200_Notification;
        private CheckBox checkBoxVS200_KeyPadExit;
        private TextBox textBoxVS200_DbSettings;
        private CustomButton buttonVS200_Db;
        private CustomButton buttonSave;
        /// <summary>
        /// Top of the next row, starting at 20. The eight rows therefore sit at 20, 50, 80, 110,
        /// 140, 170, 200 and 230; the last is the database box.
        /// </summary>
        private int _iNextRow = 20;

        public UserControl_Settings()
        {
            SuspendLayout();
            textBoxScanListenerPort = AddRow("Scan listener port:", new CustomEditBox());
            comboBoxEnrollmentType = AddRow("Enrolment type:", new CustomComboBox());
            // DropDownList allows only listed items, so SelectedItem is either one of the enum
            // values added below or null.
            comboBoxEnrollmentType.DropDownStyle = ComboBoxStyle.DropDownList;
            // Items are the boxed enum values themselves. This lets LoadFromConfig select by value
            // and lets UpdateGlobalConfig cast SelectedItem straight back.
            foreach (EnrollmentType et in Enum.GetValues(typeof(EnrollmentType)))
            {
                comboBoxEnrollmentType.Items.Add(et);
            }
            textBoxSeltalor3_IP = AddRow("Door system IP:", new CustomEditBox());
            textBoxAreaGroupType = AddRow("Area group type:", new CustomEditBox());
            textBoxCardRangeReader = AddRow("Card range reader ref:", new CustomEditBox());
            // An empty label keeps the check box in the same x 240 column as the other editors.
            checkBoxVS200_Notification = AddRow(string.Empty, new CheckBox());
            checkBoxVS200_Notification.Text = "VS200 notification";
            checkBoxVS200_KeyPadExit = AddRow(string.Empty, new CheckBox());
            checkBoxVS200_KeyPadExit.Text = "VS200 exit by keypad";
            textBoxVS200_DbSettings = AddRow("VS200 database:", new TextBox());
            textBoxVS200_DbSettings.Multiline = true;
            textBoxVS200_DbSettings.ReadOnly = true;
            textBoxVS200_DbSettings.TabStop = false;
            // Overrides the 400 by 22 size that AddRow gave. _iNextRow has advanced only 30
            // pixels, so only the Save button, which is placed from Bottom, follows it.
            textBoxVS200_DbSettings.Size = new Size(400, 54);
            // Sits to the right of the database box, which ends at 240 + 400 = 640, and is level
            // with its top.
            buttonVS200_Db = CreateButton("buttonVS200_Db", "<<", new Point(650, textBoxVS200_DbSettings.Top), 63);
            buttonVS200_Db.Click += buttonVS200_Db_Click;
            // Placed 12 pixels below the database box: 230 + 54 + 12 = 296.
            buttonSave = CreateButton("buttonSave", "Save", new Point(240, textBoxVS200_DbSettings.Bottom + 12), 111);
            buttonSave.Click += buttonSave_Click;
            Name = "UserControl_Settings";
            Size = new Size(840, 390);
            ResumeLayout(false);
        }

        /// <summary>
        /// Returning the control with its own type lets the constructor keep setting type-specific
        /// properties such as Text or DropDownStyle.
        /// </summary>
        private T AddRow<T>(string text, T control) where T : Control
        {
            Label label = new Label();
            label.Location = new Point(30, _iNextRow);
            label.Size = new Size(200, 22);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleRight;
            control.Location = new Point(240, _iNextRow);
            control.Size = new Size(400, 22);
            Controls.Add(label);
            Controls.Add(control);
            _iNextRow += 30;
            return control;
        }

        private CustomButton CreateButton(string name, string text, Point location, int width)
        {
            CustomButton button = new CustomButton();
            button.BackColor = Color.FromArgb(40, 96, 144);
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.ForeColor = Color.WhiteSmoke;
            button.Location = location;
            button.Name = name;
            button.Size = new Size(width, 34);
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            Controls.Add(button);
            return button;
        }

        public override void LoadFromConfig()
        {
            Settings settings = Global.Config.Settings;
            textBoxScanListenerPort.Text = settings.ScanListenerPort.ToString();
            comboBoxEnrollmentType.SelectedItem = settings.EnrollmentType;
            textBoxSeltalor3_IP.Text = settings.Seltalor3_IP;
            textBoxAreaGroupType.Text = settings.AreaGroupType.ToString();
            textBoxCardRangeReader.Text = settings.CardRangeReader.ToString();
            checkBoxVS200_Notification.Checked = settings.VS200_Notification;
            checkBoxVS200_KeyPadExit.Checked = settings.VS200_KeyPadExit;
            textBoxVS200_DbSettings.Text = settings.VS200_DbSettings;
        }

        public override void UpdateGlobalConfig()
        {
            Settings settings = Global.Config.Settings;
            settings.ScanListenerPort = Tools.ToInt(textBoxScanListenerPort.Text);
            // When nothing is selected, EnrollmentType.None is stored.
            settings.EnrollmentType = comboBoxEnrollmentType.SelectedItem == null ? EnrollmentType.None : (EnrollmentType)comboBoxEnrollmentType.SelectedItem;
            settings.Seltalor3_IP = textBoxSeltalor3_IP.Text.Trim();
            settings.AreaGroupType = Tools.ToInt(textBoxAreaGroupType.Text);
            settings.CardRangeReader = Tools.ToInt(textBoxCardRangeReader.Text);
            settings.VS200_Notification = checkBoxVS200_Notification.Checked;
            settings.VS200_KeyPadExit = checkBoxVS200_KeyPadExit.Checked;
        }

        private void buttonVS200_Db_Click(object sender, EventArgs e)
        {
            using (VS200DbConnectionForm form = new VS200DbConnectionForm())
            {
                form.Init();
                form.ShowDialog(this);
            }
            // Shows whatever the config holds after the dialog closes; the dialog result is not
            // checked.
            textBoxVS200_DbSettings.Text = Global.Config.Settings.VS200_DbSettings;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // With no subscriber, a click does nothing.
            if (OnDoUpdate != null)
            {
                OnDoUpdate.Invoke();
            }
        }
    }
}
