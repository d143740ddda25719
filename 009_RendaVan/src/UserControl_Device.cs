/*
 * Edits the settings of one device: its serial number, an enabled flag, a "VS100 only" flag, and,
 * for each of two lanes, verify and enrolment flags, enrolment reader, output and access reader
 * numbers, and an access reader type. Each public property reads or writes one child control
 * directly. Numbers are stored as text and parsed on read, and reader types are stored as enum
 * names and parsed back. RefreshOtherControls decides which fields can be edited from the enabled
 * box and Global.Config. It runs on LoadFromConfig, when DeviceEnabled is set, and when the
 * enabled box changes, and that last case also raises OnDeviceEnabledChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using WelteDor;

namespace RendaVan
{
    public partial class UserControl_Device : UserControl
    {
        /// <summary>
        /// The delegate carries no arguments, so a listener must read DeviceEnabled itself to learn
        /// the new state.
        /// </summary>
        public delegate void DeviceEnabledChanged();
        public event DeviceEnabledChanged OnDeviceEnabledChanged;

        public UserControl_Device()
        {
            InitializeComponent();
            // Both combos are filled with the enum names as strings, in enum order. GetReaderType
            // and SetReaderType parse these strings back, so each item must stay an exact enum
            // name.
            foreach (WelteDor.Config.ReaderType rt in Enum.GetValues(typeof(WelteDor.Config.ReaderType)))
            {
                comboBoxAccessReaderType1.Items.Add(rt.ToString());
                comboBoxAccessReaderType2.Items.Add(rt.ToString());
            }
        }

        /// <summary>
        /// Reads no values itself and only applies the current Global.Config and enabled state to
        /// which fields can be edited, so Global.Config must be ready before this is called.
        /// </summary>
        public void LoadFromConfig()
        {
            RefreshOtherControls();
        }

        /// <summary>
        /// The rules differ by field. Verify, enrolment, enrolment reader and output need the
        /// device enabled, IsVS100, and the BioFeatureAndAccessControl feature. The access reader
        /// needs only enabled and the feature. The reader type combo and "VS100 only" need only
        /// enabled. For example, enabled with IsVS100 false and that feature gives an editable
        /// access reader but a disabled verify box. TabStop follows the same rule as each field, so
        /// tabbing skips locked fields.
        /// </summary>
        private void RefreshOtherControls()
        {
            // LANE 1
            checkBoxVerify1.Enabled = checkBoxDeviceEnabled.Checked && 
                Global.Config.IsVS100 && Global.Config.Feature.VS100.FeatureID == WelteDor.Config.FeatureID.BioFeatureAndAccessControl;
            checkBoxVerify1.TabStop = checkBoxDeviceEnabled.Checked &&
                Global.Config.IsVS100 && Global.Config.Feature.VS100.FeatureID == WelteDor.Config.FeatureID.BioFeatureAndAccessControl;


            checkBoxEnrolment1.Enabled = checkBoxDeviceEnabled.Checked 
                && Global.Config.Feature.VS100.FeatureID == WelteDor.Config.FeatureID.BioFeatureAndAccessControl && Global.Config.IsVS100;
            checkBoxEnrolment1.TabStop = checkBoxDeviceEnabled.Checked
                && Global.Config.Feature.VS100.FeatureID == WelteDor.Config.FeatureID.BioFeatureAndAccessControl && Global.Config.IsVS100;

            // Text boxes are made ReadOnly rather than disabled, so their values stay visible and
            // readable while locked.
            textBoxEnrolmentReader1.ReadOnly = !checkBoxDeviceEnabled.Checked
                || Global.Config.Feature.VS100.FeatureID != WelteDor.Config.FeatureID.BioFeatureAndAccessControl || !Global.Config.IsVS100;
            textBoxEnrolmentReader1.TabStop = checkBoxDeviceEnabled.Checked
                && Global.Config.Feature.VS100.FeatureID == WelteDor.Config.FeatureID.BioFeatureAndAccessControl && Global.Config.IsVS100;

            textBoxOutput1.ReadOnly = !checkBoxDeviceEnabled.Checked
                || Global.Config.Feature.VS100.FeatureID != WelteDor.Config.FeatureID.BioFeatureAndAccessControl || !Global.Config.IsVS100;
            textBoxOutput1.TabStop = checkBoxDeviceEnabled.Checked
                && Global.Config.Feature.VS100.FeatureID == WelteDor.Config.FeatureID.BioFeatureAndAccessControl && Global.Config.IsVS100;

            // Unlike the other lane fields, the IsVS100 flag plays no part in this rule.
            textBoxAccessReader1.ReadOnly = !checkBoxDeviceEnabled.Checked 
                || Global.Config.Feature.VS100.FeatureID != WelteDor.Config.FeatureID.BioFeatureAndAccessControl;
            textBoxAccessReader1.TabStop = checkBoxDeviceEnabled.Checked
                && Global.Config.Feature.VS100.FeatureID == WelteDor.Config.FeatureID.BioFeatureAndAccessControl;

            // The reader type depends only on the enabled box, not on the configured feature.
            comboBoxAccessReaderType1.Enabled = checkBoxDeviceEnabled.Checked;
            comboBoxAccessReaderType1.TabStop = checkBoxDeviceEnabled.Checked;

            // LANE 2
            checkBoxVerify2.Enabled = checkBoxDeviceEnabled.Checked &&
                 Global.Config.IsVS100 && Global.Config.Feature.VS100.FeatureID == WelteDor.Config.FeatureID.BioFeatureAndAccessControl;
            checkBoxVerify2.TabStop = checkBoxDeviceEnabled.Checked &&
               Global.Config.IsVS100 && Global.Config.Feature.VS100.FeatureID == WelteDor.Config.FeatureID.BioFeatureAndAccessControl;

            checkBoxEnrolment2.Enabled = checkBoxDeviceEnabled.Checked 
                && Global.Config.Feature.VS100.FeatureID == WelteDor.Config.FeatureID.BioFeatureAndAccessControl && Global.Config.IsVS100;
            checkBoxEnrolment2.TabStop = checkBoxDeviceEnabled.Checked 
                && Global.Config.Feature.VS100.FeatureID == WelteDor.Config.FeatureID.BioFeatureAndAccessControl && Global.Config.IsVS100;

            textBoxEnrolmentReader2.ReadOnly = !checkBoxDeviceEnabled.Checked 
                || Global.Config.Feature.VS100.FeatureID != WelteDor.Config.FeatureID.BioFeatureAndAccessControl || !Global.Config.IsVS100;
            textBoxEnrolmentReader2.TabStop = checkBoxDeviceEnabled.Checked 
                && Global.Config.Feature.VS100.FeatureID == WelteDor.Config.FeatureID.BioFeatureAndAccessControl && Global.Config.IsVS100;

            textBoxOutput2.ReadOnly = !checkBoxDeviceEnabled.Checked 
                || Global.Config.Feature.VS100.FeatureID != WelteDor.Config.FeatureID.BioFeatureAndAccessControl || !Global.Config.IsVS100;
            textBoxOutput2.TabStop = checkBoxDeviceEnabled.Checked 
                && Global.Config.Feature.VS100.FeatureID == WelteDor.Config.FeatureID.BioFeatureAndAccessControl && Global.Config.IsVS100;

            textBoxAccessReader2.ReadOnly = !checkBoxDeviceEnabled.Checked 
                || Global.Config.Feature.VS100.FeatureID != WelteDor.Config.FeatureID.BioFeatureAndAccessControl;
            textBoxAccessReader2.TabStop = checkBoxDeviceEnabled.Checked
                && Global.Config.Feature.VS100.FeatureID == WelteDor.Config.FeatureID.BioFeatureAndAccessControl;

            comboBoxAccessReaderType2.Enabled = checkBoxDeviceEnabled.Checked;
            comboBoxAccessReaderType2.TabStop = checkBoxDeviceEnabled.Checked;

            checkBoxOnlyVS100.Enabled = checkBoxDeviceEnabled.Checked;
            checkBoxOnlyVS100.TabStop = checkBoxDeviceEnabled.Checked;
        }

        private WelteDor.Config.ReaderType GetReaderType(CustomComboBox comboBox)
        {
            // Nothing is selected until a reader type is assigned, and that case reads as
            // None.
            if (comboBox.SelectedItem == null)
            {
                return WelteDor.Config.ReaderType.None;
            }
            else
            {
                // This parse works because every item is an enum name added in the constructor.
                return (WelteDor.Config.ReaderType)Enum.Parse(typeof(WelteDor.Config.ReaderType), comboBox.SelectedItem.ToString());
            }
        }
        /// <summary>
        /// Parses each item and selects the first one whose value equals readerType.
        /// </summary>
        private void SetReaderType(CustomComboBox comboBox, WelteDor.Config.ReaderType readerType)
        {
            foreach (Object item in comboBox.Items)
            {
                WelteDor.Config.ReaderType rt = (WelteDor.Config.ReaderType)Enum.Parse(typeof(WelteDor.Config.ReaderType), item.ToString());
                if (rt == readerType)
                {
                    comboBox.SelectedItem = item;
                    return;
                }
            }
            // A value with no matching item leaves nothing selected, so the getter then gives
            // None rather than the value that was set.
            comboBox.SelectedItem = null;
        }

        public string SerialNumber
        {
            get { return textBoxSerialNumber.Text; }
            set { textBoxSerialNumber.Text = value; }
        }

        public bool DeviceEnabled
        {
            get { return checkBoxDeviceEnabled.Checked; }
            set
            {
                // Assigning Checked raises CheckedChanged only when the value actually changes,
                // and that handler then refreshes and raises the event. The explicit refresh below
                // also covers setting the same value, for example false on a fresh control. When
                // the value does change, the refresh therefore runs twice.
                checkBoxDeviceEnabled.Checked = value; 
                RefreshOtherControls();
            }
        }

        public bool DeviceOnlyVS100
        {
            get { return checkBoxOnlyVS100.Checked; }
            set 
            {
                // The box is shown only when the configuration has both IsVS100 and IsVS200.
                // Otherwise it is hidden and forced unchecked whatever value is passed. For
                // example, with IsVS100 true and IsVS200 false, setting true makes the getter
                // return false.
                bool enabled = Global.Config.IsVS100 && Global.Config.IsVS200;
                
                checkBoxOnlyVS100.Visible = enabled;
                if (!enabled)
                {
                    checkBoxOnlyVS100.Checked = false;
                }
                else
                {
                    checkBoxOnlyVS100.Checked = value;
                }
            }
        }

        public bool Enrolment1
        {
            get { return checkBoxEnrolment1.Checked; }
            set { checkBoxEnrolment1.Checked = value; }
        }

        public bool Verify1
        {
            get { return checkBoxVerify1.Checked; }
            set { checkBoxVerify1.Checked = value; }
        }

        public int EnrolmentReader1
        {
            // Reads parse the box text through Tools.ToInt, and writes store value.ToString().
            // This pattern is the same for every lane number field.
            get { return Tools.ToInt(textBoxEnrolmentReader1.Text); }
            set { textBoxEnrolmentReader1.Text = value.ToString(); }
        }

        public int Output1
        {
            get { return Tools.ToInt(textBoxOutput1.Text); }
            set { textBoxOutput1.Text = value.ToString(); }
        }

        public int AccessReader1
        {
            get { return Tools.ToInt(textBoxAccessReader1.Text); }
            set { textBoxAccessReader1.Text = value.ToString();}
        }

        /// <summary>
        /// A value with no matching combo item is stored as no selection and reads back as None.
        /// </summary>
        public WelteDor.Config.ReaderType AccessReaderType1
        {
            get { return GetReaderType(comboBoxAccessReaderType1); }
            set { SetReaderType(comboBoxAccessReaderType1, value); }

        }

        public bool Enrolment2
        {
            get { return checkBoxEnrolment2.Checked; }
            set { checkBoxEnrolment2.Checked = value; }
        }

        public bool Verify2
        {
            get { return checkBoxVerify2.Checked; }
            set { checkBoxVerify2.Checked = value; }
        }

        public int EnrolmentReader2
        {
            get { return Tools.ToInt(textBoxEnrolmentReader2.Text); }
            set { textBoxEnrolmentReader2.Text = value.ToString(); }
        }

        public int Output2
        {
            get { return Tools.ToInt(textBoxOutput2.Text); }
            set { textBoxOutput2.Text = value.ToString(); }
        }

        public int AccessReader2
        {
            get { return Tools.ToInt(textBoxAccessReader2.Text); }
            set { textBoxAccessReader2.Text = value.ToString(); }
        }

        public WelteDor.Config.ReaderType AccessReaderType2
        {
            get { return GetReaderType(comboBoxAccessReaderType2); }
            set { SetReaderType(comboBoxAccessReaderType2, value); }
        }

        private void checkBoxDeviceEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Dependent fields are refreshed before listeners are told, so a listener sees the
            // control already in its new state. The null check skips the call when nothing is
            // subscribed.
            RefreshOtherControls();
            if (OnDeviceEnabledChanged != null)
            {
                OnDeviceEnabledChanged();
            }
        }

    }
}
