/*
 * Opens the configuration program's forms in-process, drives them through private fields and the
 * protected OnClick, then checks the text shown or the configuration saved. The static constructor
 * redirects the registry, the service executable and the service pipe name to per-run values
 * before any test runs. The assembly attribute runs tests one at a time because they share the
 * Settings registry value, RendaVan.Global.Config, the pipe and the lock file under /tmp. Pump
 * keeps the message loop running while it waits for a condition. Dispose closes every form it
 * showed, deletes the Settings value and removes the folders it made.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using RendaVan;
using WelteDor;
using WelteDor.Config;
using WelteDor.Database;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RendaVan.Tests
{
    /// <summary>
    /// The configuration program's windows, run in-process under Xvfb. The stored configuration
    /// lives in a registry of this test run only.
    /// </summary>
    public class ViewTests : IDisposable
    {
        const string Key = "0123456789ABCDEF0123456789ABCDEF";
        /// <summary>
        /// Holds the redirected registry and the test folders. Only the folders made by NewFolder
        /// are deleted.
        /// </summary>
        static readonly string Root = Path.Combine(Path.GetTempPath(), "RendaVan.Tests");
        readonly List<Form> _forms = new List<Form>();
        readonly List<string> _folders = new List<string>();

        static ViewTests()
        {
            // The MONO_REGISTRY_PATH environment variable points the Registry.LocalMachine reads
            // and writes below at a folder inside Root.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            // The service executable's file name matches the /tmp/RendaVanTestService.exe.lock
            // file that the service tests write with a process id.
            Environment.SetEnvironmentVariable("JALBENIA_EXE", Path.Combine(Root, "RendaVanTestService.exe"));
            // Adding the process id keeps two concurrent test runs from sharing a pipe name.
            Tools.String_ServicePipeName = "RendaVan.Tests." + Process.GetCurrentProcess().Id;
        }

        public void Dispose()
        {
            foreach (Form form in _forms)
            {
                form.Close();
                // Waits until the form is disposed or hidden, so the next test does not find it
                // still open.
                Pump(() => form.IsDisposed || !form.Visible);
            }
            // Passing false means no exception when a test never stored a Settings value.
            Registry.LocalMachine.CreateSubKey(@"Software\CALLAREL_VistorScan").DeleteValue("Settings", false);
            foreach (string folder in _folders)
            {
                Directory.Delete(folder, true);
            }
        }

        #region Helpers
        static T Get<T>(object o, string name)
        {
            // GetField does not return private fields declared on a base class, so each type up
            // the chain is searched in turn.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                // The cast throws InvalidCastException if the field's type does not match T.
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        static void Click(Control control)
        {
            // OnClick raises the Click event directly, without a mouse event or hit test. DoEvents
            // then handles whatever messages the handler posted.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        static T ShowView<T>(MainForm form, string name, ControlType controlType) where T : UserControl_Base
        {
            // A menu label is found by its text being the ControlType name. Single throws if no
            // label, or more than one, matches.
            Click(Get<CaptionBar>(form, "captionBar1").Controls.OfType<Label>().Single(l => l.Text == controlType.ToString()));
            return Get<T>(form, name);
        }

        static Config GlobalConfig
        {
            // Global is not public, so its static Config property is read and written by
            // reflection.
            get { return (Config)typeof(MainForm).Assembly.GetType("RendaVan.Global").GetProperty("Config").GetValue(null); }
            set { typeof(MainForm).Assembly.GetType("RendaVan.Global").GetProperty("Config").SetValue(null, value); }
        }

        static bool Pump(Func<bool> until, int timeoutMs = 20000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Checks every 20 ms while running messages. The final call reports whether the
            // condition holds at the end.
            while (!until() && sw.ElapsedMilliseconds < timeoutMs)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return until();
        }

        string NewFolder(string name)
        {
            string folder = Path.Combine(Root, name + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Recorded so Dispose deletes it.
            _folders.Add(folder);
            return folder;
        }

        T Show<T>(T form) where T : Form
        {
            // Recorded before Show, so Dispose closes the form even when a later step fails.
            _forms.Add(form);
            form.Show();
            Pump(() => form.Visible);
            return form;
        }

        MainForm Open(Config config)
        {
            // Global.Config is set before the MainForm is constructed. Open depends on that order.
            GlobalConfig = config;
            return Show(new MainForm());
        }

        static string Information(MainForm form)
        {
            return Get<TextBox>(form, "textBoxInformation").Text;
        }

        /// <summary>
        /// The configuration a licensed site has stored, loaded as the program's start loads it.
        /// </summary>
        static Config StoredSite(string general, string devices = "")
        {
            // Wraps the given General and Devices XML with the product key and an active account,
            // then stores it packed with Key.
            string xml = "<ConfigData><General><ProductKey>" + Key + "</ProductKey><Account_Active>True</Account_Active>" + general +
                         "</General><Devices>" + devices + "</Devices></ConfigData>";
            Registry.LocalMachine.CreateSubKey(@"Software\CALLAREL_VistorScan").SetValue("Settings", Tools.Seltalor3_CompactDataWebService(false, Key, xml));
            return Loaded();
        }

        static Config Loaded()
        {
            Config config = new Config();
            List<string> errors = new List<string>();
            // Any load errors are joined into the assertion message. The third argument is passed
            // as true.
            Assert.True(new ConfigData().Load(config, errors, true), string.Join(", ", errors));
            return config;
        }

        static Config VS200Site(string folder)
        {
            Config config = new Config();
            config.Feature.VSOption = VSOption.VS200;
            // A site with only the VS200 option and a database folder, which is enough for the
            // Hosts and Visitors views.
            config.Settings.VS200_DbPath = folder;
            return config;
        }
        #endregion

        [Fact]
        public void Window_OpensWithCaptionBarAndTheFirstView()
        {
            MainForm form = Open(new Config());

            Assert.True(Get<CaptionBar>(form, "captionBar1").Visible);
            Assert.True(Get<UserControl_Activation>(form, "userControl_Activation1").Visible);
            Assert.False(Get<UserControl_Account>(form, "userControl_Account1").Visible);
            // Without licensed options only activation, account and settings are offered.
            string[] menus = Get<CaptionBar>(form, "captionBar1").Controls.OfType<Label>().Where(l => l.Visible).Select(l => l.Text).ToArray();
            Assert.Equal(new[] { "Activation", "Account", "Settings" }, menus);
        }

        [Fact]
        public void MenuEntries_ShowTheirViews()
        {
            Config config = new Config();
            // With VS100 and VS200 licensed, every ControlType has a visible menu label.
            config.Feature.VSOption = VSOption.VS100_VS200;
            MainForm form = Open(config);
            CaptionBar bar = Get<CaptionBar>(form, "captionBar1");
            // The view list is taken once. After each click, exactly one view is visible, and its
            // ControlType is the one clicked.
            UserControl_Base[] views = Get<List<UserControl_Base>>(form, "_listActiveControls").ToArray();

            foreach (ControlType controlType in Enum.GetValues(typeof(ControlType)))
            {
                Label menu = bar.Controls.OfType<Label>().Single(l => l.Text == controlType.ToString());
                Assert.True(menu.Visible);
                Click(menu);
                Assert.Equal(new[] { controlType }, views.Where(v => v.Visible).Select(v => v.ControlType).ToArray());
            }
        }

        [Fact]
        public void Activation_GetIsRefused_UpdateShowsTheLicenceError()
        {
            Config config = new Config();
            // Keys as a stored configuration holds them; the licence server refuses them.
            config.Activation.ProductKey = Key;
            config.Activation.ActivationKey = "FEDCBA9876543210FEDCBA9876543210";
            MainForm form = Open(config);
            UserControl_Activation activation = Get<UserControl_Activation>(form, "userControl_Activation1");

            Click(Get<Button>(activation, "buttonGetActivationKey"));
            // Getting an activation key for these keys fails with this message.
            Assert.Equal("Can't create activation key", Information(form));

            Button update = Get<Button>(activation, "buttonUpdate");
            Assert.True(update.Enabled);
            Click(update);
            // The close button stays off while the licence request is running.
            Assert.False(Get<CaptionBar>(form, "captionBar1").EnableCloseButton);
            // Waits up to 30 seconds for the message to change from the request-in-progress text.
            Assert.True(Pump(() => Information(form) != "Requesting licence server...", 30000));
            Assert.Equal("Licence manager error. Please try again later.", Information(form));
            Assert.False(Get<UserControl_Account>(form, "userControl_Account1").Enabled);
            Assert.True(Get<CaptionBar>(form, "captionBar1").EnableCloseButton);
            // After the refused update, the configuration still does not pass IsValid.
            Assert.False(config.IsValid());
        }

        [Fact]
        public void Settings_SavedAreThereAfterARestart()
        {
            MainForm form = Open(StoredSite("<Account_VS100_Option>VS100</Account_VS100_Option>"));
            UserControl_Settings settings = ShowView<UserControl_Settings>(form, "userControl_Settings1", ControlType.Settings);
            Get<TextBox>(settings, "textBoxScanListenerPort").Text = "9100";
            Get<ComboBox>(settings, "comboBoxEnrollmentType").SelectedItem = EnrollmentType.RalsalioSigma;
            Get<TextBox>(settings, "textBoxSeltalor3_IP").Text = "127.0.0.1";
            Get<TextBox>(settings, "textBoxCardRangeReader").Text = "3";
            Get<CheckBox>(settings, "checkBoxVS200_KeyPadExit").Checked = true;

            // Saving writes the registry value. Loaded then reads it back the way the program does
            // at start.
            Click(Get<Button>(settings, "buttonSave"));
            Assert.Equal("The site data has been updated successfully", Information(form));

            Config restarted = Loaded();
            Assert.Equal(9100, restarted.Settings.ScanListenerPort);
            Assert.Equal(EnrollmentType.RalsalioSigma, restarted.Settings.EnrollmentType);
            Assert.Equal("127.0.0.1", restarted.Settings.Seltalor3_IP);
            Assert.Equal(3, restarted.Settings.CardRangeReader);
            Assert.True(restarted.Settings.VS200_KeyPadExit);
        }

        [Fact]
        public void VS200DbDialog_ChecksTheFourTablesAndSavesTheFolder()
        {
            string folder = NewFolder("db");
            GlobalConfig = new Config();
            VS200DbConnectionForm dialog = new VS200DbConnectionForm();
            // BeginInvoke from Shown runs the entries inside the modal loop, after the dialog is
            // visible.
            dialog.Init();
            dialog.Shown += (s, e) => dialog.BeginInvoke((Action)(() =>
            {
                Get<TextBox>(dialog, "textBoxDbFolder").Text = folder;
                // OK checks the four tables and closes the dialog with OK.
                Get<Button>(dialog, "buttonOK").PerformClick();
            }));
            Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            string log = Get<RichTextBox>(dialog, "richTextBoxChecking").Text;
            foreach (string table in new[] { "Hosts", "HostAddress", "Visitors", "Cloud" })
            {
                Assert.Contains("Checking table " + table + "...", log);
            }
            // Exactly four lines read "Success", one for each table.
            Assert.Equal(4, log.Split('\n').Count(l => l.Trim() == "Success"));
            Assert.Equal(folder, GlobalConfig.Settings.VS200_DbPath);
        }

        [Fact]
        public void Devices_ListedAndSaved_NoMoreSwitchedOnThanLicensed()
        {
            // The licence allows one device, but two are stored. The first has AccessReaderType1
            // stored as 1, which loads as Entry.
            MainForm form = Open(StoredSite(
                "<Account_VS100_Option>VS100</Account_VS100_Option><Account_FeatureID>2</Account_FeatureID><Account_DevicesMaximum>1</Account_DevicesMaximum>",
                "<Device><SerialNumber>SN1</SerialNumber><AccessReaderType1>1</AccessReaderType1></Device><Device><SerialNumber>SN2</SerialNumber></Device>"));
            UserControl_Devices devices = ShowView<UserControl_Devices>(form, "userControl_Devices1", ControlType.Devices);
            UserControl_Device[] rows = Get<FlowLayoutPanel>(devices, "panelDevices").Controls.OfType<UserControl_Device>().ToArray();
            Assert.Equal(new[] { "SN1", "SN2" }, rows.Select(r => r.SerialNumber).ToArray());
            Assert.Equal(ReaderType.Entry, rows[0].AccessReaderType1);
            // Each reader type is offered once.
            ComboBox types = Get<ComboBox>(rows[0], "comboBoxAccessReaderType1");
            // The combo offers each distinct numeric ReaderType once, so enum names that share a
            // value appear only once.
            Assert.Equal(Enum.GetValues(typeof(ReaderType)).Cast<int>().Distinct().Count(), types.Items.Count);

            rows[0].DeviceEnabled = true;
            rows[1].DeviceEnabled = true;
            // Switching on the second device is refused, because one device is already on and the
            // licence allows only one.
            Assert.False(rows[1].DeviceEnabled);
            rows[0].AccessReader1 = 7;
            rows[0].AccessReaderType2 = ReaderType.Exit;
            Click(Get<Button>(devices, "buttonSave"));
            Assert.Equal("The site data has been updated successfully", Information(form));

            // Loaded keys devices by the lower-cased serial, so SN1 is found as "sn1".
            Device saved = Loaded().Feature.VS100.Devices["sn1"];
            Assert.True(saved.Enabled);
            Assert.Equal(7, saved.Lane1.AccessReader);
            Assert.Equal(ReaderType.Exit, saved.Lane2.AccessReaderType);
            Assert.False(Loaded().Feature.VS100.Devices["sn2"].Enabled);
        }

        [Fact]
        public void Hosts_SearchListsHostsAndTheirAddresses()
        {
            string folder = NewFolder("hosts");
            DbTableHosts hosts = new DbTableHosts();
            hosts.SetDbData(folder, "Admin", string.Empty);
            Assert.True(hosts.Save(new DbTableHostsRecord { HostRecordId = "11", Name = "Ann", Surname = "Baker", Phone = "555", Email = "ann@site", NickName = "A", ID_Number = "1" }, out string error), error);
            DbTableHostAddress addresses = new DbTableHostAddress();
            addresses.SetDbData(folder, "Admin", string.Empty);
            Assert.True(addresses.Save(new List<DbTableHostAddressRecord> { new DbTableHostAddressRecord { HostRecordId = 11, AddressRecordId = 21, Address = "Unit 4", AreaGroup = 2 } }, out error), error);

            MainForm form = Open(VS200Site(folder));
            UserControl_Hosts view = ShowView<UserControl_Hosts>(form, "userControl_Hosts1", ControlType.Hosts);
            // A lower-case partial surname finds the stored host.
            Get<TextBox>(view, "textBoxSurname").Text = "bak";
            Click(Get<Button>(view, "buttonSearch"));

            ListView list = Get<ListView>(view, "listViewHosts");
            Assert.Equal(string.Empty, Get<Label>(view, "labelError").Text);
            Assert.Equal("Ann Baker", Assert.Single(list.Items.Cast<ListViewItem>()).Text);
            // Selecting a host fills the address list with that host's addresses.
            list.Items[0].Selected = true;
            Application.DoEvents();
            Assert.Equal("Unit 4", Assert.Single(Get<ListView>(view, "listViewAddresses").Items.Cast<ListViewItem>()).Text);
        }

        [Fact]
        public void Visitors_SearchListsTheDaysVisitors()
        {
            string folder = NewFolder("visitors");
            DbTableHosts hosts = new DbTableHosts();
            hosts.SetDbData(folder, "Admin", string.Empty);
            Assert.True(hosts.Save(new DbTableHostsRecord { HostRecordId = "11", Name = "Ann", Surname = "Baker", ID_Number = "1" }, out string error), error);
            DbTableVisitors visitors = new DbTableVisitors();
            visitors.SetDbData(folder, "Admin", string.Empty);
            // The visit date and the picker are both set to today, so the search finds the visit.
            DateTime day = DateTime.Today;
            Assert.True(visitors.NewVisitor(new DbTableVisitorsRecord { VisitorRecordId = "31", HostRecordId = "11", FirstName = "Carl", Surname = "Dunn", Phone = "777", OTP = "123456", AG = 2, VisitDate = day, CreatedDt = day }, out error), error);

            MainForm form = Open(VS200Site(folder));
            UserControl_Visitors view = ShowView<UserControl_Visitors>(form, "userControl_Visitors1", ControlType.Visitors);
            Get<DateTimePicker>(view, "dateTimePickerVisit").Value = day;
            Get<TextBox>(view, "textBoxOTP").Text = "123456";
            Click(Get<Button>(view, "buttonSearch"));

            ListView list = Get<ListView>(view, "listViewVisitors");
            Assert.Equal(string.Empty, Get<Label>(view, "labelError").Text);
            ListViewItem item = Assert.Single(list.Items.Cast<ListViewItem>());
            Assert.Equal(new[] { "Ann Baker", "Carl Dunn" }, new[] { item.SubItems[0].Text, item.SubItems[1].Text });
            item.Selected = true;
            Application.DoEvents();
            Assert.Contains("Visitor: Carl Dunn, phone 777", Get<TextBox>(view, "textBoxDetails").Text);
        }

        [Fact]
        public void StatusLights_DoorSystemServiceAndCloudLink()
        {
            // A sleep process acts as the running service: its process id is written to the lock
            // file. The pipe on the test's pipe name serves one exchange.
            using (Process service = Process.Start("sleep", "60"))
            using (NamedPipeServerStream pipe = new NamedPipeServerStream(Tools.String_ServicePipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
            {
                // The service answers the cloud request with the request text and its link state.
                Thread server = new Thread(() =>
                {
                    pipe.WaitForConnection();
                    byte[] buffer = new byte[256];
                    int n = pipe.Read(buffer, 0, buffer.Length);
                    // The reply is the request text followed by " True".
                    byte[] reply = Encoding.ASCII.GetBytes(Encoding.ASCII.GetString(buffer, 0, n) + " True");
                    pipe.Write(reply, 0, reply.Length);
                    pipe.Flush();
                });
                server.Start();
                File.WriteAllText("/tmp/RendaVanTestService.exe.lock", service.Id + "\n");
                Config config = new Config();
                config.Feature.VS100.FeatureID = FeatureID.Access;
                config.Settings.Seltalor3_IP = "127.0.0.1";
                MainForm form = Open(config);
                ToolTip tips = Get<ToolTip>(form, "toolTip1");

                // The cloud tooltip changes only after the pipe reply, so the test waits for it
                // before checking the other two lights.
                Assert.True(Pump(() => tips.GetToolTip(Get<PictureBox>(form, "pictureBoxCloud")) == "Connected to Cloud server"));
                Assert.Equal("Visitor scan service is running", tips.GetToolTip(Get<PictureBox>(form, "pictureBoxServiceStatus")));
                Assert.Equal("Connected to Solnovan system", tips.GetToolTip(Get<PictureBox>(form, "pictureBoxSw3Status")));
                // The pipe thread must have finished its single exchange.
                Assert.True(server.Join(5000));
                service.Kill();
            }
            // Removed after the using block, so the next test does not see a stale process id.
            File.Delete("/tmp/RendaVanTestService.exe.lock");
        }

        [Fact]
        public void StartStopDialog_StopsTheRunningService()
        {
            using (Process service = Process.Start("sleep", "60"))
            {
                File.WriteAllText("/tmp/RendaVanTestService.exe.lock", service.Id + "\n");
                StartStopService dialog = Show(new StartStopService());
                Label label = Get<Label>(dialog, "labelStartStop");
                Button button = Get<Button>(dialog, "buttonStartStop");

                // The button is enabled once the status check has finished.
                Assert.True(Pump(() => button.Enabled));
                Assert.Equal("Service is running", label.Text);
                Assert.Equal("Stop service", button.Text);
                // Stopping ends the sleep process, as the WaitForExit below confirms.
                Click(button);
                Assert.True(Pump(() => button.Enabled && button.Text == "Start service"));
                Assert.Equal("Service is stopped", label.Text);
                Assert.True(service.WaitForExit(5000));

                // A start that fails, here as the service was started meanwhile, leaves the button
                // usable to check the status again.
                using (Process again = Process.Start("sleep", "60"))
                {
                    // A new process id makes the service look already running when Start is
                    // clicked, so the start fails.
                    File.WriteAllText("/tmp/RendaVanTestService.exe.lock", again.Id + "\n");
                    Click(button);
                    Assert.True(button.Enabled);
                    Assert.Equal("Check service status", button.Text);
                    again.Kill();
                }
            }
            File.Delete("/tmp/RendaVanTestService.exe.lock");
        }
    }
}
