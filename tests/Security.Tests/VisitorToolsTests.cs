/*
 * Exercises the configuration kept as a packed blob in the Settings value of a local-machine
 * registry key, together with the native Tools calls for packing, activation and the access
 * server. The constructor reads the current Settings value, and Dispose writes it back, or deletes
 * the value if there was none. ActiveSiteBlob packs a small active-site configuration with the
 * test key and stores it, so loads and saves start from readable licensed data. Loaded asserts
 * that a load succeeds and returns its Config.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using WelteDor;
using WelteDor.Config;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// Native tools and the registry configuration. Each test puts back the machine's stored
    /// configuration afterwards.
    /// </summary>
    public class VisitorToolsTests : IDisposable
    {
        /// <summary>
        /// The product key packed into each blob here and expected back after loading.
        /// </summary>
        const string Key = "0123456789ABCDEF0123456789ABCDEF";
        const string RegistryPath = @"Software\CALLAREL_VistorScan";
        /// <summary>
        /// A field initializer runs before the test body, so this is the value from before the test
        /// writes anything.
        /// </summary>
        readonly object _saved = Registry.LocalMachine.CreateSubKey(RegistryPath).GetValue("Settings");

        public void Dispose()
        {
            RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistryPath);
            // Null means no Settings value existed. DeleteValue with false doesn't throw when the
            // value is already gone.
            if (_saved == null)
                key.DeleteValue("Settings", false);
            else
                key.SetValue("Settings", _saved);
        }

        // The state a licensed site's loaded configuration is in.
        static byte[] ActiveSiteBlob(string site = "Site")
        {
            string xml = "<ConfigData><General><ProductKey>" + Key + "</ProductKey><Account_Active>True</Account_Active>" +
                         "<Account_SiteName>" + site + "</Account_SiteName></General>" +
                         "<Devices><Device><SerialNumber>SN1</SerialNumber></Device></Devices></ConfigData>";
            // Packed with false and the plain key, unlike the true flag and Key_ToWebService(Key)
            // used in the packing test. It is stored at once so the next load reads it.
            byte[] blob = Tools.Seltalor3_CompactDataWebService(false, Key, xml);
            Registry.LocalMachine.CreateSubKey(RegistryPath).SetValue("Settings", blob);
            return blob;
        }

        static Config Loaded()
        {
            var config = new Config();
            var errors = new List<string>();
            // The load's errors are joined into the assertion message, so a failed load shows its
            // reasons.
            Assert.True(new ConfigData().Load(config, errors, true), string.Join(", ", errors));
            return config;
        }

        [Fact]
        public void Config_SavedFromTheAppThenLoaded_KeepsSettingsAndDevices()
        {
            ActiveSiteBlob();
            var config = new Config();
            // Settings of several kinds get non-default values, so IsEqual has something to
            // compare for each after the round trip.
            config.Settings.EnrollmentType = EnrollmentType.RalsalioSigma;
            config.Settings.Seltalor3_IP = "127.0.0.1";
            config.Settings.ScanListenerPort = 9100;
            config.Settings.AreaGroupType = 2;
            config.Settings.CardRangeReader = 3;
            config.Settings.VS200_DbPath = "/var/lib/vs200";
            config.Settings.VS200_DbPassword = "pw";
            config.Settings.VS200_KeyPadExit = true;
            var device = new Device { SerialNumber = "SN1", Enabled = true, OnlyVS100 = true };
            device.Lane1.Enrolment = true;
            device.Lane1.EnrolmentReader = 4;
            device.Lane2.AccessReader = 5;
            device.Lane2.AccessReaderType = ReaderType.Exit;
            // The device is added under the lower-case key sn1 while its SerialNumber is SN1, and
            // it is read back under sn1.
            config.Feature.VS100.Devices.Add("sn1", device);

            // The save leaves the account and product key from ActiveSiteBlob in place, as the
            // asserts after loading show.
            Assert.True(new ConfigData().SaveDevicesFromApp(config, out string error), error);

            Config loaded = Loaded();
            Assert.True(loaded.Settings.IsEqual(config.Settings));
            Assert.True(loaded.Feature.VS100.Devices["sn1"].IsEqual(device));
            Assert.True(loaded.Account.Active);
            Assert.Equal("Site", loaded.Account.SiteName);
            Assert.Equal(Key, loaded.Activation.ProductKey);
        }

        [Fact]
        public void Load_SeesASaveMadeByAnotherProcess()
        {
            byte[] other = ActiveSiteBlob("Other");
            // Other is packed first and Site second, so Site ends up stored and the Other bytes
            // stay available for the child.
            ActiveSiteBlob();
            Assert.Equal("Site", Loaded().Account.SiteName);
            // A separate csharp process reads one statement from standard input that writes the
            // Other blob, so Load must read the registry again to see it.
            using (Process child = Process.Start(new ProcessStartInfo("csharp") { UseShellExecute = false, RedirectStandardInput = true }))
            {
                // Base64 lets the blob's bytes travel inside the statement text.
                child.StandardInput.WriteLine("Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"" + RegistryPath +
                    "\").SetValue(\"Settings\", Convert.FromBase64String(\"" + Convert.ToBase64String(other) + "\"));");
                child.StandardInput.Close();
                // Closing input ends the script. The wait is capped at 60 seconds.
                Assert.True(child.WaitForExit(60000));
            }
            Assert.Equal("Other", Loaded().Account.SiteName);
        }

        [Fact]
        public void DeviceStateAndActivationKeySaves_RoundTripThroughTheRegistry()
        {
            ActiveSiteBlob();
            var config = new Config();
            var data = new ConfigData();
            // SN1 activated here and the last-active date saved under sn1 both end up on the
            // device read back under sn1.
            data.SaveActivateDevice("SN1", true);
            data.SaveDeviceLastActiveDate("sn1");
            config.Activation.ProductKey = Key;
            // Loaded back without the dash, as the 32 characters checked below.
            config.Activation.ActivationKey = "FEDCBA9876543210-FEDCBA9876543210";
            Assert.True(data.SaveActivationKey(config));

            Config loaded = Loaded();
            Device device = loaded.Feature.VS100.Devices["sn1"];
            Assert.True(device.Enabled);
            Assert.Equal(DateTime.Today, device.DtLastActive);
            Assert.Equal("FEDCBA9876543210FEDCBA9876543210", loaded.Activation.ActivationKey);
        }

        [Fact]
        public void Lock_TakenByThreadsAtOnce_AndFromAHolderThatEnded_IsReleased()
        {
            ActiveSiteBlob();
            bool allSaved = true;
            var threads = new List<Thread>();
            for (int i = 0; i < 4; i++)
                threads.Add(new Thread(() => { for (int j = 0; j < 10; j++) if (!new ConfigData().SaveDevicesFromApp(new Config(), out string error)) allSaved = false; }));
            threads.ForEach(t => t.Start());
            threads.ForEach(t => t.Join());
            Assert.True(allSaved);

            // Opened by name so it is the same named mutex ConfigData takes around its registry
            // access.
            using (var mutex = new Mutex(false, "{5FAF379C-A0F7-46C4-97F6-1F9124EF3E1F}"))
            {
                // The holder thread takes the mutex and ends without releasing it, so the mutex is
                // left abandoned.
                Thread holder = new Thread(() => mutex.WaitOne());
                holder.Start();
                holder.Join();
                // Loading succeeds even though the holder ended while owning the mutex, and
                // afterwards the mutex is free.
                Loaded();
                bool free = false;
                // WaitOne(0) takes the mutex only if nobody holds it, and releases it again at
                // once.
                Thread other = new Thread(() => { free = mutex.WaitOne(0); if (free) mutex.ReleaseMutex(); });
                other.Start();
                other.Join();
                Assert.True(free);
            }
        }

        [Fact]
        public void DamagedBlob_FailsToLoadAndToSaveWithTheirMessages()
        {
            byte[] blob = ActiveSiteBlob();
            // XOR with 0x20 flips one bit in the middle byte; for a 100-byte blob that is byte 50.
            blob[blob.Length / 2] ^= 0x20;
            Registry.LocalMachine.CreateSubKey(RegistryPath).SetValue("Settings", blob);

            var errors = new List<string>();
            Assert.False(new ConfigData().Load(new Config(), errors, true));
            // Both messages are reported, the general one first and then the one about the data.
            Assert.Equal(new[] { "Can't load settings from registry", "Incorrect registry data" }, errors);
            // Passing null for the errors list is accepted, and the load still fails.
            Assert.False(new ConfigData().Load(new Config(), null, true));
            Assert.False(new ConfigData().SaveDevicesFromApp(new Config(), out string error));
            Assert.Equal("Can't save site data. Please contact your systems integrator.", error);
        }

        [Fact]
        public void Packing_RoundTripsForDeviceAndWebServiceAndRejectsDamage()
        {
            string xml = "<Command><MessageType>ReplyVisitor</MessageType><DeviceSN>SN1</DeviceSN></Command>";
            byte[] device = Tools.Seltalor3_CompactDataDevice(xml);
            // Device packing changes the bytes, so the result differs from the ASCII of the XML.
            Assert.NotEqual(Encoding.ASCII.GetBytes(xml), device);
            Assert.Equal(ErrorType.Success, Tools.Seltalor3_ExtractDataDevice(device, out string unpacked));
            Assert.Equal(xml, unpacked);
            // Flipping the lowest bit of byte 8 is enough to make extraction report an error.
            device[8] ^= 1;
            Assert.NotEqual(ErrorType.Success, Tools.Seltalor3_ExtractDataDevice(device, out unpacked));

            // The web service form takes its key through Key_ToWebService, and extraction returns
            // the original product key along with the XML.
            byte[] web = Tools.Seltalor3_CompactDataWebService(true, Tools.Key_ToWebService(Key), xml);
            Assert.Equal(ErrorType.Success, Tools.Seltalor3_ExtractDataWebService(true, web, out string productKey, out unpacked));
            Assert.Equal(Key, productKey);
            Assert.Equal(xml, unpacked);
        }

        [Fact]
        public void Licence_NoActivationKeyIsMadeOrAccepted_AndTheWebServiceSaveIsRefused()
        {
            // For this key no activation key is produced, the out value is empty, and the key
            // isn't accepted as its own activation key.
            Assert.NotEqual(ErrorType.Success, Tools.Seltalor3_GetActivationKey(Key, out string activationKey));
            Assert.Equal(string.Empty, activationKey);
            Assert.NotEqual(ErrorType.Success, Tools.Seltalor3_CheckActivationKey(Key, Key));

            byte[] blob = ActiveSiteBlob();
            var fromService = new Config();
            fromService.Activation.ProductKey = Key;
            fromService.Activation.ActivationKey = Key;
            fromService.Account.SiteName = "Other";
            // The save is refused for the invalid activation key, and the stored blob stays byte
            // for byte as ActiveSiteBlob wrote it.
            new ConfigData().SaveFromWebService(fromService, null, out string error);
            Assert.Equal("Invalid activation key", error);
            Assert.Equal(blob, (byte[])Registry.LocalMachine.CreateSubKey(RegistryPath).GetValue("Settings"));
        }

        [Fact]
        public void AccessServer_AnswersForThisMachineAndFailsForAnotherAddress()
        {
            Assert.True(Tools.Seltalor3_VisitorPing("127.0.0.1"));
            Assert.False(Tools.Seltalor3_VisitorPing("192.0.2.10"));

            // The StringBuilder is the output buffer. size goes in as its capacity and comes back
            // as the count of characters written, which is used to read the result.
            var groups = new StringBuilder(4098);
            int size = groups.Capacity;
            string error = string.Empty;
            Assert.Equal(ErrorType.Success, Tools.Seltalor3_GetAreaGroups(1, "localhost", groups, ref size, ref error));
            Assert.StartsWith("<AreaGroup>", groups.ToString(0, size));
            // size is reset before the next call, because the previous call replaced it with the
            // length it wrote.
            size = groups.Capacity;
            Assert.Equal(ErrorType.AccessServerNoConnection, Tools.Seltalor3_GetAreaGroups(1, "192.0.2.10", groups, ref size, ref error));
            Assert.Contains("unreachable", error);

            int savedCardRef = 0;
            // A successful visitor call returns a positive card reference, and GetEnrolmentData
            // must give back the same one for ID7.
            Assert.Equal(ErrorType.Success, Tools.Seltalor3_VisitorVS100(1, "127.0.0.1", "<F_VISITOR_IDNUM>ID7</F_VISITOR_IDNUM>", null, 0, 0, 0, 1, 2, 3, 0, null, ref savedCardRef, ref error));
            Assert.True(savedCardRef > 0);
            Assert.Equal(ErrorType.AccessServerNoConnection, Tools.Seltalor3_VisitorVS100(1, "192.0.2.10", "<F_VISITOR_IDNUM>ID7</F_VISITOR_IDNUM>", null, 0, 0, 0, 1, 2, 3, 0, null, ref savedCardRef, ref error));

            int cardRef = 0, port = 0;
            bool bSave = true;
            var readerIP = new StringBuilder(50);
            var enrolID = new StringBuilder(50);
            // Both buffer sizes go in as capacities and come back as lengths, so they are reset
            // again before the failing call.
            int ipSize = readerIP.Capacity, idSize = enrolID.Capacity;
            Assert.Equal(ErrorType.Success, Tools.Seltalor3_GetEnrolmentData(1, "127.0.0.1", 4, 0, "ID7", ref cardRef, readerIP, ref ipSize, ref port, enrolID, ref idSize, ref bSave, ref error));
            Assert.Equal(savedCardRef, cardRef);
            Assert.Equal("127.0.0.1", readerIP.ToString(0, ipSize));
            // bSave goes in true and comes back false from this call.
            Assert.False(bSave);
            ipSize = readerIP.Capacity;
            idSize = enrolID.Capacity;
            Assert.Equal(ErrorType.AccessServerNoConnection, Tools.Seltalor3_GetEnrolmentData(1, "192.0.2.10", 4, 0, "ID7", ref cardRef, readerIP, ref ipSize, ref port, enrolID, ref idSize, ref bSave, ref error));
        }
    }
}
