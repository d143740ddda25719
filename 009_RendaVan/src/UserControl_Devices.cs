/*
 * Builds one UserControl_Device row for each entry in the VS100 device dictionary of Global.Config
 * and writes the row values back into the same Device objects. Rows are kept under the
 * dictionary's own keys, so LoadFromConfig must run before UpdateGlobalConfig can match anything.
 * Each reload discards the previous rows, so unsaved edits are lost. Every row gets a handler that
 * counts enabled rows across all loaded rows and switches that row back off once the licence limit
 * is exceeded. Save stores nothing itself; it only raises OnDoUpdate.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelteDor.Config;

namespace RendaVan
{
    /// <summary>
    /// One device row per licensed device; "Save" asks the main window to store every view's edits.
    /// No more devices can be switched on than the licence allows.
    /// </summary>
    public class UserControl_Devices : UserControl_Base
    {
        public delegate void DoUpdate();
        public event DoUpdate OnDoUpdate;

        private FlowLayoutPanel panelDevices;
        private CustomButton buttonSave;
        /// <summary>
        /// Keyed exactly like Config.Feature.VS100.Devices, which lets UpdateGlobalConfig find the
        /// Device that each row edits.
        /// </summary>
        private Dictionary<string, UserControl_Device> _rows = new Dictionary<string, UserControl_Device>();

        public UserControl_Devices()
        {
            panelDevices = new FlowLayoutPanel();
            buttonSave = new CustomButton();
            SuspendLayout();
            panelDevices.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelDevices.AutoScroll = true;
            panelDevices.FlowDirection = FlowDirection.TopDown;
            // Top-down without wrapping stacks the rows in a single column, and AutoScroll scrolls
            // them vertically when they exceed 340 pixels.
            panelDevices.WrapContents = false;
            panelDevices.Location = new Point(0, 0);
            panelDevices.Name = "panelDevices";
            panelDevices.Size = new Size(840, 340);
            buttonSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonSave.BackColor = Color.FromArgb(40, 96, 144);
            buttonSave.FlatStyle = FlatStyle.Flat;
            buttonSave.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonSave.ForeColor = Color.WhiteSmoke;
            buttonSave.Location = new Point(10, 348);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(111, 34);
            buttonSave.Text = "Save";
            buttonSave.UseVisualStyleBackColor = false;
            // With no subscriber, a click does nothing.
            buttonSave.Click += (s, e) => { if (OnDoUpdate != null) OnDoUpdate.Invoke(); };
            Controls.Add(panelDevices);
            Controls.Add(buttonSave);
            Name = "UserControl_Devices";
            Size = new Size(840, 390);
            ResumeLayout(false);
        }

        public override void LoadFromConfig()
        {
            // Both collections are cleared together so they stay in step. Without clearing _rows,
            // the Add call below would throw on a second load, because the keys would already be
            // present.
            panelDevices.Controls.Clear();
            _rows.Clear();
            foreach (KeyValuePair<string, Device> pair in Global.Config.Feature.VS100.Devices)
            {
                Device device = pair.Value;
                UserControl_Device row = new UserControl_Device();
                row.SerialNumber = device.SerialNumber;
                row.DeviceEnabled = device.Enabled;
                row.DeviceOnlyVS100 = device.OnlyVS100;
                row.Enrolment1 = device.Lane1.Enrolment;
                row.Verify1 = device.Lane1.Verify;
                row.EnrolmentReader1 = device.Lane1.EnrolmentReader;
                row.Output1 = device.Lane1.Output;
                row.AccessReader1 = device.Lane1.AccessReader;
                row.AccessReaderType1 = device.Lane1.AccessReaderType;
                row.Enrolment2 = device.Lane2.Enrolment;
                row.Verify2 = device.Lane2.Verify;
                row.EnrolmentReader2 = device.Lane2.EnrolmentReader;
                row.Output2 = device.Lane2.Output;
                row.AccessReader2 = device.Lane2.AccessReader;
                row.AccessReaderType2 = device.Lane2.AccessReaderType;
                row.LoadFromConfig();
                // Only switching a row on is checked. The row is already in _rows when a user
                // toggles it, so the count includes it. Example: MaximumDevices is 2 and two rows
                // are on; turning on a third gives a count of 3, which is more than 2, so that row
                // goes back off.
                row.OnDeviceEnabledChanged += () =>
                {
                    if (row.DeviceEnabled && _rows.Values.Count(r => r.DeviceEnabled) > Global.Config.Feature.VS100.MaximumDevices)
                    {
                        // If setting the flag raises the event again, the handler stops at once,
                        // because the row is now off.
                        row.DeviceEnabled = false;
                    }
                };
                _rows.Add(pair.Key, row);
                panelDevices.Controls.Add(row);
            }
        }

        /// <summary>
        /// Copies every row into its Device object in place; nothing is persisted here.
        /// </summary>
        public override void UpdateGlobalConfig()
        {
            foreach (KeyValuePair<string, UserControl_Device> pair in _rows)
            {
                Device device;
                // A key that has left the config dictionary since the last load is skipped rather
                // than re-added.
                if (!Global.Config.Feature.VS100.Devices.TryGetValue(pair.Key, out device)) continue;
                UserControl_Device row = pair.Value;
                device.Enabled = row.DeviceEnabled;
                device.OnlyVS100 = row.DeviceOnlyVS100;
                device.Lane1.Enrolment = row.Enrolment1;
                device.Lane1.Verify = row.Verify1;
                device.Lane1.EnrolmentReader = row.EnrolmentReader1;
                device.Lane1.Output = row.Output1;
                device.Lane1.AccessReader = row.AccessReader1;
                device.Lane1.AccessReaderType = row.AccessReaderType1;
                device.Lane2.Enrolment = row.Enrolment2;
                device.Lane2.Verify = row.Verify2;
                device.Lane2.EnrolmentReader = row.EnrolmentReader2;
                device.Lane2.Output = row.Output2;
                device.Lane2.AccessReader = row.AccessReader2;
                device.Lane2.AccessReaderType = row.AccessReaderType2;
            }
        }
    }
}
