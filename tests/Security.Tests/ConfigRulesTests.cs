/*
 * Checks the site licensing and device rules on Config, plus the key formatting helpers in Tools,
 * with xUnit. Each test builds a site with ActiveSite and then changes that same object between
 * assertions, so the order of the steps inside a test matters. Each step asserts a return value
 * together with the out error type, reader or message it produces.
 */
using WelteDor;
using WelteDor.Config;
using Xunit;

namespace Security.Tests
{
    public class ConfigRulesTests
    {
        /// <summary>
        /// Stores each device under its lower-cased serial but keeps the original case in
        /// SerialNumber, so tests that pass "sn2" or "Sn1" expect the lookup to match regardless of
        /// case.
        /// </summary>
        static Config ActiveSite(int maximumDevices, params string[] serials)
        {
            var config = new Config();
            config.Account.Active = true;
            config.Feature.VS100.FeatureID = FeatureID.Access;
            config.Feature.VS100.MaximumDevices = maximumDevices;
            foreach (string sn in serials)
                config.Feature.VS100.Devices.Add(sn.ToLower(), new Device { SerialNumber = sn });
            return config;
        }

        [Fact]
        public void ActivateDevice_RefusesPastTheMaximumAndUnknownOrInactiveSites()
        {
            // The cap is one device but two are listed. Activating SN1 uses the only slot, so SN2
            // is then refused as DeviceInactive.
            var config = ActiveSite(1, "SN1", "SN2");
            Assert.True(config.ActivateDevice("SN1", true, out ErrorType type, out string error));
            Assert.False(config.ActivateDevice("sn2", true, out type, out error));
            Assert.Equal(ErrorType.DeviceInactive, type);
            // Deactivating, with false as the flag, succeeds for a device that is already active.
            Assert.True(config.ActivateDevice("SN1", false, out type, out error));
            Assert.False(config.ActivateDevice("SN9", true, out type, out error));
            Assert.Equal(ErrorType.DeviceNotFound, type);
            // With the account inactive, even a known device is refused, and the error is
            // LicenceInvalid rather than a device error.
            config.Account.Active = false;
            Assert.False(config.ActivateDevice("SN2", true, out type, out error));
            Assert.Equal(ErrorType.LicenceInvalid, type);
        }

        [Fact]
        public void IsDeviceActive_ReportsDisabledDevicesAndOnlyVS100()
        {
            var config = ActiveSite(2, "SN1");
            Assert.False(config.IsDeviceActive("SN1", out bool onlyVS100, out ErrorType type, out string error));
            Assert.Equal(ErrorType.DeviceInactive, type);
            config.Feature.VS100.Devices["sn1"].Enabled = true;
            config.Feature.VS100.Devices["sn1"].OnlyVS100 = true;
            Assert.True(config.IsDeviceActive("Sn1", out onlyVS100, out type, out error));
            Assert.True(onlyVS100);
        }

        [Fact]
        public void CanDoEnrollment_NeedsAnEnabledAccessDeviceAndAReaderOnTheLane()
        {
            var config = ActiveSite(2, "SN1");
            var device = config.Feature.VS100.Devices["sn1"];
            device.Enabled = true;
            device.Lane1.Enrolment = true;
            // Turning the Enrolment flag on is not enough; with no EnrolmentReader assigned the
            // call still fails.
            Assert.False(config.CanDoEnrollment("SN1", 1, out int reader));
            device.Lane1.EnrolmentReader = 4;
            Assert.True(config.CanDoEnrollment("SN1", 1, out reader));
            Assert.Equal(4, reader);
            // Lane 3 is refused even though lane 1 on the same device is fully set up.
            Assert.False(config.CanDoEnrollment("SN1", 3, out reader));
            // Changing the feature to Paperless stops enrolment on a lane that passed just before.
            config.Feature.VS100.FeatureID = FeatureID.Paperless;
            Assert.False(config.CanDoEnrollment("SN1", 1, out reader));
        }

        [Fact]
        public void IsSettingsCorrect_ChecksFeatureAndCardRangeReader()
        {
            var config = ActiveSite(1);
            Assert.False(config.IsSettingsCorrect(out string error));
            Assert.Equal("Unknown card range reader ref", error);
            config.Settings.CardRangeReader = 1;
            Assert.True(config.IsSettingsCorrect(out error));
            config.Feature.VS100.FeatureID = FeatureID.None;
            Assert.False(config.IsSettingsCorrect(out error));
            Assert.Equal("Unknown site feature type", error);
        }

        [Fact]
        public void IsValid_RefusesWithoutAProductKeyOrAStoredServerFailure()
        {
            var config = ActiveSite(1);
            // With no stored licence result, the method reports Unknown. A stored Success without
            // a product key is downgraded to IncorrectProductKey.
            Assert.False(config.IsValid(out LicenceResult result, out string error));
            Assert.Equal(LicenceResult.Unknown, result);
            Assert.Equal("Unknown licence status", error);
            config.Account.LicenceResult = LicenceResult.Success;
            Assert.False(config.IsValid(out result, out error));
            Assert.Equal(LicenceResult.IncorrectProductKey, result);
        }

        [Fact]
        public void CheckDeviceAccessSettings_AndCanDoAccess_FollowTheLaneSettings()
        {
            var config = ActiveSite(1, "SN1");
            // The site-level VSOption is checked before anything about the device or lane.
            Assert.False(config.CheckDeviceAccessSettings("SN1", 1, out string error));
            Assert.Equal("The site has no option to use VS100", error);
            config.Feature.VSOption = VSOption.VS100;
            var device = config.Feature.VS100.Devices["sn1"];
            device.Enabled = true;
            Assert.False(config.CheckDeviceAccessSettings("SN1", 1, out error));
            Assert.Equal("Device SN1, Lane 1: unknown access reader", error);
            device.Lane1.AccessReader = 2;
            device.Lane1.AccessReaderType = ReaderType.Exit;
            device.Lane1.Output = 3;
            device.Lane1.Verify = true;
            Assert.True(config.CheckDeviceAccessSettings("SN1", 1, out error));
            // The out values come back exactly as set on Lane1. Lane 2 was never set up, so the
            // same call on it fails.
            Assert.True(config.CanDoAccess("SN1", 1, out int output, out bool verify, out int reader, out ReaderType type));
            Assert.Equal(3, output);
            Assert.True(verify);
            Assert.Equal(ReaderType.Exit, type);
            Assert.False(config.CanDoAccess("SN1", 2, out output, out verify, out reader, out type));
        }

        [Fact]
        public void KeyFormats_RegroupA32CharacterKeyAndRejectOthers()
        {
            string key = "0123456789abcdef0123456789ABCDEF";
            // Spaces and hyphens are removed and letters upper-cased, leaving the bare 32
            // characters.
            Assert.Equal("0123456789ABCDEF0123456789ABCDEF", Tools.Key_ToNoSpacesString(" 0123-4567 89ab-cdef0123456789ABCDEF"));
            // The same 32 characters are regrouped as 8-8-8-8 here and as 8-4-4-4-12 for the web
            // service form. A key of the wrong length, such as "123", gives an empty string.
            Assert.Equal("01234567-89ABCDEF-01234567-89ABCDEF", Tools.Key_ToThisSystem(key));
            Assert.Equal("01234567-89AB-CDEF-0123-456789ABCDEF", Tools.Key_ToWebService(key));
            Assert.Equal(string.Empty, Tools.Key_ToThisSystem("123"));
        }
    }
}
