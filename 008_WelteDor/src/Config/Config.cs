/*
 * Holds a site's licence state in four parts (activation keys, account status, licensed features
 * and local settings) and answers runtime questions such as whether a device may be activated,
 * enrol cards or open a lane. For the licence exchange, RequestLicence builds an XML request from
 * the keys, the site name and the VS100 devices. ToWebService sends it and decodes the reply, then
 * FromWebService checks the reply's envelope and LoadXml writes the server's verdict and features
 * into Account and Feature. IsValid later judges the licence from that stored result. Most device
 * queries lock on the instance and look devices up in Feature.VS100.Devices by lower-cased serial
 * number.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Net;
using System.Net.Http;

namespace WelteDor.Config
{
    public class Config
    {
        /// <summary>
        /// Fixed at 1. RequestLicence sends it in the LicenceVersion element of each licence
        /// request.
        /// </summary>
        public int LicenceVersion
        {
            get { return 1; }
        }

        /// <summary>
        /// The constructor replaces these null initialisers with fresh instances, so all four parts
        /// are non-null after construction unless a caller assigns null.
        /// </summary>
        public Activation Activation { get; set; } = null;
        public Account Account { get; set; } = null;
        public Feature Feature { get; set; } = null;
        public Settings Settings { get; set; } = null;

        public Config()
        {
            Activation = new Activation();
            Account = new Account();
            Feature = new Feature();
            Settings = new Settings();
        }

        /// <summary>
        /// Each part clears itself in place. The four objects stay the same instances, so
        /// references to them taken elsewhere still point at the live parts.
        /// </summary>
        public void Clear()
        {
            Activation.Clear();
            Account.Clear();
            Feature.Clear();
            Settings.Clear();
        }

        /// <summary>
        /// True for the four combined options that include VS100. For example, VS100_VS300 makes
        /// IsVS100 and IsVS300 true and IsVS200 false.
        /// </summary>
        public bool IsVS100
        {
            get
            {
                return (Feature.VSOption == VSOption.VS100) ||
                       (Feature.VSOption == VSOption.VS100_VS200) ||
                       (Feature.VSOption == VSOption.VS100_VS300) ||
                       (Feature.VSOption == VSOption.VS100_VS200_VS300);
            }
        }
        /// <summary>
        /// Requiring VS100 and VS200 but not VS300 leaves only VSOption.VS100_VS200. The site must
        /// also have the Access feature and a card range reader of at least 1; only then does the
        /// stored KeyPadExit setting decide.
        /// </summary>
        public bool IsVS200_KeyPadExit
        {
            get
            {
                if (!IsVS100 || !IsVS200 || IsVS300 || Feature.VS100.FeatureID != FeatureID.Access || Settings.CardRangeReader < 1) return false;
                return Settings.VS200_KeyPadExit;
            }
        }
        /// <summary>
        /// Needs the VS200 option, the Access feature, a card range reader of at least 1 and a
        /// usable address in Settings.Seltalor3_IP. VS100 is not required here, unlike
        /// IsVS200_KeyPadExit.
        /// </summary>
        public bool IsVS200_Access
        {
            get
            {
                if (!IsVS200 || Feature.VS100.FeatureID != FeatureID.Access || Settings.CardRangeReader < 1) return false;

                string strVS200_IP = Settings.Seltalor3_IP;
                if (string.IsNullOrWhiteSpace(strVS200_IP)) return false;
                IPAddress ipVS200;
                if (!IPAddress.TryParse(strVS200_IP, out ipVS200)) return false;
                if (ipVS200.ToString().Equals("0.0.0.0")) return false;
                return true;
            }
        }
        /// <summary>
        /// Only the three options that name VS200 count.
        /// </summary>
        public bool IsVS200
        {
            get
            {
                return (Feature.VSOption == VSOption.VS200) ||
                       (Feature.VSOption == VSOption.VS100_VS200) ||
                       (Feature.VSOption == VSOption.VS100_VS200_VS300);
            }
        }
        /// <summary>
        /// Only the two combined options that also contain VS100 count, so IsVS300 implies IsVS100.
        /// </summary>
        public bool IsVS300
        {
            get
            {
                return (Feature.VSOption == VSOption.VS100_VS300) ||
                       (Feature.VSOption == VSOption.VS100_VS200_VS300);
            }
        }
        /// <summary>
        /// Copies this instance into f while holding this instance's lock, with bReplaceDevices
        /// true. f.Set then clears f and takes f's own lock for the copy.
        /// </summary>
        public void Get(Config f)
        {
            lock (this)
            {
                f.Set(this, true);
            }
        }

        /// <summary>
        /// Reports whether the incoming account and features match the stored ones. It also stamps
        /// Account.DtLicenceServer with today when the stamp is missing or from an earlier day, and
        /// in that case returns false. For example, if the last stamp was yesterday, the first
        /// update today counts as a change even when nothing else differs.
        /// </summary>
        private bool IsEqualFromWebService(Config config)
        {
            if (config == null) return false;
            bool bEqual = false;
            
            lock (this)
            {
                bEqual = Account.IsEqual(config.Account);
                bEqual = bEqual && Feature.IsEqual(config.Feature, true);

                DateTime dtToday = DateTime.Today;
                if (Account.DtLicenceServer == null || (Account.DtLicenceServer.Value.Date != dtToday.Date))
                {
                    Account.DtLicenceServer = dtToday;
                    bEqual = false;
                }
            }
           
            
            return bEqual;
        }

        /// <summary>
        /// Stores the already normalised keys, then copies the account and features from config.
        /// The incoming account is stamped with today's date before Account.Set. Settings are not
        /// touched, so local settings survive an update driven by the server.
        /// </summary>
        private void SetFromWebService(Config config, string productKey, string activationKey)
        {
            if (config == null) return;

            lock (this)
            {
                
                Activation.ProductKey = productKey;
                Activation.ActivationKey = activationKey;
                config.Account.DtLicenceServer = DateTime.Today;
                Account.Set(config.Account);
                Feature.Set(config.Feature, false); // bReplaceDevices === false
            }


            
        }

        /// <summary>
        /// Clear runs before the null check and outside the lock, so Set(null, ...) leaves this
        /// instance emptied rather than unchanged. The four parts are then copied under the lock.
        /// </summary>
        public void Set(Config f, bool bReplaceDevices)
        {
            Clear();
            if (f == null) return;

            lock (this)
            {

                Activation.Set(f.Activation);
                Account.Set(f.Account);
                Feature.Set(f.Feature, bReplaceDevices);
                Settings.Set(f.Settings);
            }
            
        }

        /// <summary>
        /// serialNumber must not be null, because ToLower is called on it directly; lower-casing
        /// matches the keys that LoadXml creates. Checks run in order: inactive account gives
        /// LicenceInvalid, unknown serial gives DeviceNotFound, and too many active devices gives
        /// DeviceInactive.
        /// </summary>
        public bool ActivateDevice(string serialNumber, bool bActive, out ErrorType errorType, out string error)
        {
            errorType = ErrorType.None;
            error = string.Empty;

            string strSerialNumber = serialNumber.ToLower();
            DateTime dtToday = DateTime.Now;

            lock (this)
            {
                if (!Account.Active)
                {
                    error = "Software is inactive";
                    errorType = ErrorType.LicenceInvalid;
                    return false;
                }
                if (!Feature.VS100.Devices.ContainsKey(strSerialNumber))
                {
                    error = string.Format("Device {0} not found", serialNumber);
                    errorType = ErrorType.DeviceNotFound;
                    return false;
                }

                // Only a request that enables a disabled device is counted against the licence.
                // Disabling a device, or enabling one that is already enabled, skips the count.
                if (bActive && !Feature.VS100.Devices[strSerialNumber].Enabled)
                {
                    // Check how many devices are activated
                    int nbActive = 0;
                    foreach (string key in Feature.VS100.Devices.Keys)
                    {
                        Device deviceTmp = Feature.VS100.Devices[key];
                        // Null dictionary entries are skipped rather than counted.
                        if (deviceTmp == null) continue;
                        if (deviceTmp.Enabled)
                        {
                            nbActive++;
                        }
                    }

                    // If nbActive is >= than licence device activation count, then this device cannot be activated
                    if (nbActive >= Feature.VS100.MaximumDevices)
                    {
                        error = "No licence available to activate this device!";
                        errorType = ErrorType.DeviceInactive;
                        return false;
                    }
                }

                Feature.VS100.Devices[strSerialNumber].Enabled = bActive;
            }
            return true;
        }
        /// <summary>
        /// Runs the same account and lookup checks as ActivateDevice and also fails for a disabled
        /// device. bOnlyVS100 is read from the device only on success and stays false on every
        /// failure path.
        /// </summary>
        public bool IsDeviceActive(string serialNumber, out bool bOnlyVS100, out ErrorType errorType, out string error)
        {
            bOnlyVS100 = false;
            errorType = ErrorType.None;
            error = string.Empty;

            string strSerialNumber = serialNumber.ToLower();
            DateTime dtToday = DateTime.Now;

            lock (this)
            {
                if (!Account.Active)
                {
                    error = "Software is inactive";
                    errorType = ErrorType.LicenceInvalid;
                    return false;
                }
                if (!Feature.VS100.Devices.ContainsKey(strSerialNumber))
                {
                    error = string.Format("Device {0} not found", serialNumber);
                    errorType = ErrorType.DeviceNotFound;
                    return false;
                }

                if (!Feature.VS100.Devices[strSerialNumber].Enabled)
                {
                    error = string.Format("Device {0} is inactive", serialNumber);
                    errorType = ErrorType.DeviceInactive;
                    return false;
                }

                bOnlyVS100 = Feature.VS100.Devices[strSerialNumber].OnlyVS100;

            }
            return true;
        }
        /// <summary>
        /// Only lanes 1 and 2 are accepted. The account must be active, the feature must be Access
        /// and the device must exist and be enabled.
        /// </summary>
        public bool CanDoEnrollment(string deviceSN, int iLane, out int iEnrolmentReader)
        {
            iEnrolmentReader = 0;
            if (iLane != 1 && iLane != 2) return false;

            string strDeviceSN = deviceSN.ToLower();
            lock (this)
            {
                if (!Account.Active) return false;
                if (Feature.VS100.FeatureID != FeatureID.Access) return false;
                if (!Feature.VS100.Devices.ContainsKey(strDeviceSN)) return false;

                Device device = Feature.VS100.Devices[strDeviceSN];
                if (!device.Enabled) return false;

                // A lane's Enrolment flag decides the result only when its EnrolmentReader is
                // above 0. The reader number is reported even when Enrolment is false; for
                // example, Lane2 with reader 4 and Enrolment false returns false with
                // iEnrolmentReader 4.
                if (iLane == 1 && device.Lane1.EnrolmentReader > 0)
                {
                    iEnrolmentReader = device.Lane1.EnrolmentReader;
                    return device.Lane1.Enrolment;
                }
                else if (iLane == 2 && device.Lane2.EnrolmentReader > 0)
                {
                    iEnrolmentReader = device.Lane2.EnrolmentReader;
                    return device.Lane2.Enrolment;
                }
            }
            return false;
        }
        /// <summary>
        /// Validates one lane's configuration and returns the first problem found as text. Unlike
        /// the other device checks, it does not look at Account.Active.
        /// </summary>
        public bool CheckDeviceAccessSettings(string deviceSN, int iLane, out string error)
        {
            if (!IsVS100)
            {
                error = "The site has no option to use VS100";
                return false;
            }

            error = string.Empty;
            if (iLane != 1 && iLane != 2)
            {
                error = "Incorrect device settings: Unknown lane number";
                return false;
            }

            string strDeviceSN = deviceSN.ToLower();
            lock (this)
            {
                if (!Feature.VS100.Devices.ContainsKey(strDeviceSN))
                {
                    error = string.Format("Unknown device: {0}", deviceSN);
                    return false;
                }

                Device device = Feature.VS100.Devices[strDeviceSN];
                if (!device.Enabled)
                {
                    error = "This device is disabled";
                    return false;
                }

                // Enrolment and access-reader numbers are only required on Access sites. Every
                // site needs the lane's AccessReaderType to be Entry or Exit. For example, on a
                // Paperless site a lane with AccessReader 0 and type Exit passes.
                if (iLane == 1)
                {
                    if (device.Lane1.Enrolment && Feature.VS100.FeatureID == FeatureID.Access)
                    {
                        if (Settings.EnrollmentType == EnrollmentType.None)
                        {
                            error = string.Format("Device {0}, Lane 1: unknown enrolment type", deviceSN);
                            return false;
                        }
                        if (device.Lane1.EnrolmentReader < 1)
                        {
                            error = string.Format("Device {0}, Lane 1: unknown enrolment reader", deviceSN);
                            return false;
                        }
                    }
                    if (device.Lane1.AccessReader < 1 && Feature.VS100.FeatureID == FeatureID.Access)
                    {
                        error = string.Format("Device {0}, Lane 1: unknown access reader", deviceSN);
                        return false;
                    }
                    if (device.Lane1.AccessReaderType != ReaderType.Entry && device.Lane1.AccessReaderType != ReaderType.Exit)
                    {
                        error = string.Format("Device {0}, Lane 1: unknown reader type", deviceSN);
                        return false;
                    }
                }
                
                else if (iLane == 2)
                {
                    if (device.Lane2.Enrolment && Feature.VS100.FeatureID == FeatureID.Access)
                    {
                        if (Settings.EnrollmentType == EnrollmentType.None)
                        {
                            error = string.Format("Device {0}, Lane 2: unknown enrolment type", deviceSN);
                            return false;
                        }
                        if (device.Lane2.EnrolmentReader < 1)
                        {
                            error = string.Format("Device {0}, Lane 2: unknown enrolment reader", deviceSN);
                            return false;
                        }
                    }
                    if (device.Lane2.AccessReader < 1 && Feature.VS100.FeatureID == FeatureID.Access)
                    {
                        error = string.Format("Device {0}, Lane 2: unknown access reader", deviceSN);
                        return false;
                    }
                    if (device.Lane2.AccessReaderType != ReaderType.Entry && device.Lane2.AccessReaderType != ReaderType.Exit)
                    {
                        error = string.Format("Device {0}, Lane 2: unknown reader type", deviceSN);
                        return false;
                    }
                }

                else return false;
            }
            return true;
        }

        /// <summary>
        /// The out values are filled from the lane even when the method returns false, so callers
        /// must check the return value first. Lanes other than 1 and 2 return false with all
        /// outputs at their defaults.
        /// </summary>
        public bool CanDoAccess(string deviceSN, int iLane, out int iOutputNumber, out bool bVerify, out int AccessReader, out ReaderType AccessReaderType)
        {
            bVerify = false;
            iOutputNumber = 0;
            AccessReaderType = ReaderType.None;
            AccessReader = 0;

            if (iLane != 1 && iLane != 2) return false;

            string strDeviceSN = deviceSN.ToLower();
            // Starts from whether the site feature is Access. Each lane check below can only turn
            // this off, never on.
            bool bCanDoAccess = (Feature.VS100.FeatureID == FeatureID.Access);
            lock (this)
            {
                if (!Account.Active) return false;
                if (!Feature.VS100.Devices.ContainsKey(strDeviceSN)) return false;

                Device device = Feature.VS100.Devices[strDeviceSN];
                if (!device.Enabled) return false;

                if (iLane == 1)
                {
                    bCanDoAccess = bCanDoAccess && (device.Lane1.AccessReader > 0);
                    // Negative output numbers are reported as 0.
                    iOutputNumber = (device.Lane1.Output > 0) ? device.Lane1.Output : 0;
                    AccessReader = device.Lane1.AccessReader;
                    AccessReaderType = device.Lane1.AccessReaderType;
                    bCanDoAccess = bCanDoAccess && ((AccessReaderType == ReaderType.Entry) || (AccessReaderType == ReaderType.Exit));
                    // Verification is requested only for Exit lanes that have Verify set on a site
                    // with the VS100 option.
                    bVerify = device.Lane1.Verify && IsVS100 && (AccessReaderType == ReaderType.Exit);
                }
                else if (iLane == 2)
                {
                    bCanDoAccess = bCanDoAccess && (device.Lane2.AccessReader > 0);
                    iOutputNumber = (device.Lane2.Output > 0) ? device.Lane2.Output : 0;
                    AccessReader = device.Lane2.AccessReader;
                    AccessReaderType = device.Lane2.AccessReaderType;
                    bCanDoAccess = bCanDoAccess && ((AccessReaderType == ReaderType.Entry) || (AccessReaderType == ReaderType.Exit));
                    bVerify = device.Lane2.Verify && IsVS100 && (AccessReaderType == ReaderType.Exit);
                }
                else return false;
            }

            // Runs after the lock is released. On a site with VS100 but not VS200 whose feature is
            // not Access, verification is cleared. For example, a Paperless site with VS100_VS200
            // keeps bVerify true on a Verify exit lane even though the method returns false.
            if (IsVS100 && !IsVS200 && (Feature.VS100.FeatureID != FeatureID.Access))
            {
                bVerify = false;
            }
            return bCanDoAccess;
        }

        /// <summary>
        /// Returns true only when the normalised incoming keys differ from the stored ones, and
        /// then stores the normalised forms. The activation key is not checked here. Stored keys
        /// are compared as they are, so a stored key that still contains spaces never equals its
        /// normalised form and gets replaced.
        /// </summary>
        public bool UpdateActivationKey(Config config)
        {
            if (string.IsNullOrWhiteSpace(config.Activation.ProductKey)) return false;
            if (string.IsNullOrWhiteSpace(config.Activation.ActivationKey)) return false;
            string strActivationKey = Tools.Key_ToNoSpacesString(config.Activation.ActivationKey);
            string strProductKey = Tools.Key_ToNoSpacesString(config.Activation.ProductKey);
            
            if (strActivationKey.Equals(Activation.ActivationKey) &&
                strProductKey.Equals(Activation.ProductKey)) return false;


            Activation.ActivationKey = strActivationKey;
            Activation.ProductKey = strProductKey;

            return true;
        }

        /// <summary>
        /// Both keys must be present. The raw incoming keys are written to Activation before the
        /// activation check, so they remain stored when the check fails. On success
        /// SetFromWebService overwrites them with the normalised forms.
        /// </summary>
        public bool UpdateFromWebService(Config config, out string error)
        {
            error = string.Empty;
            if (string.IsNullOrWhiteSpace(config.Activation.ProductKey)) { error = "Product key is required"; return false; }
            if (string.IsNullOrWhiteSpace(config.Activation.ActivationKey)) { error = "Activation key is required"; return false; }
            string strActivationKey = Tools.Key_ToNoSpacesString(config.Activation.ActivationKey);
            string strProductKey = Tools.Key_ToNoSpacesString(config.Activation.ProductKey);
            Activation.ProductKey = config.Activation.ProductKey;
            Activation.ActivationKey = config.Activation.ActivationKey;
            if (Tools.Seltalor3_CheckActivationKey(strProductKey, strActivationKey) != ErrorType.Success)
            {
                error = "Invalid activation key";
                return false;
            }

            // The comparison must run before SetFromWebService. Otherwise it would see the values
            // just copied in and would report no change.
            bool bUpdated = !IsEqualFromWebService(config);
            SetFromWebService(config, strProductKey, strActivationKey);

            return bUpdated;
        }

        /// <summary>
        /// Settings are always copied over, while devices are replaced only when they differ.
        /// Either change makes the result true. Activation, account and licensed feature data are
        /// left alone.
        /// </summary>
        public bool UpdateFromApp(Config config)
        {
            bool bUpdated = (!Settings.IsEqual(config.Settings));
            Settings.Set(config.Settings);

            if (!Feature.VS100.IsDevicesEqual(config.Feature.VS100))
            {
                bUpdated = true;
                Feature.VS100.SetDevices(config.Feature.VS100);
            }
            return bUpdated;
        }
        /// <summary>
        /// Stamps the device at most once per calendar day and returns true only when the stamp
        /// changed. Example: last active yesterday at 23:00 and now 08:00 gives a new stamp and
        /// true; a later call the same day returns false.
        /// </summary>
        public bool UpdateDeviceLastActiveDate(string serialNumber)
        {
            if (string.IsNullOrWhiteSpace(serialNumber)) return false;
            string strSerialNumber = serialNumber.ToLower();
            if (!Feature.VS100.Devices.ContainsKey(strSerialNumber))
            {
                return false;
            }
            Device device = Feature.VS100.Devices[strSerialNumber];
            if (device == null) return false;
            DateTime dtNow = DateTime.Now;
            if (device.DtLastActive == null || (device.DtLastActive.Value.Date != dtNow.Date))
            {
                device.DtLastActive = dtNow;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike ActivateDevice, this ignores the account state and the MaximumDevices limit. It
        /// returns true only when the enabled state actually changes.
        /// </summary>
        public bool SetDeviceActive(string serialNumber, bool bActive)
        {
            if (string.IsNullOrWhiteSpace(serialNumber)) return false;
            string strSerialNumber = serialNumber.ToLower();
            if (!Feature.VS100.Devices.ContainsKey(strSerialNumber))
            {
                return false;
            }


            Device device = Feature.VS100.Devices[strSerialNumber];
            // Because && binds tighter than ||, this rejects a null device, an enabled device
            // asked to enable, or a disabled device asked to disable.
            if (device == null || device.Enabled && bActive || !device.Enabled && !bActive) return false;
            device.Enabled = bActive;
            return true;
        }

        
        /// <summary>
        /// Builds the licence request XML from the keys (converted by Key_ToWebService), the site
        /// name and the licence version. Devices are listed only when the site has the VS100
        /// option. The text is then passed with the product key to
        /// Tools.Seltalor3_CompactDataWebService, whose bytes are what ToWebService sends.
        /// </summary>
        public byte[] RequestLicence
        {
            get
            {
                
                StringBuilder xml = new StringBuilder();
                string strProductKey = Tools.Key_ToWebService(Activation.ProductKey);
                string strActivationKey = Tools.Key_ToWebService(Activation.ActivationKey);
                xml.AppendLine("<Licence>");
                xml.AppendLine(string.Format("\t<ProductKey>{0}</ProductKey>", strProductKey));
                xml.AppendLine(string.Format("\t<ActivationKey>{0}</ActivationKey>", strActivationKey));
                xml.AppendLine(string.Format("\t<SiteName>{0}</SiteName>", Account.SiteName));
                xml.AppendLine(string.Format("\t<LicenceVersion>{0}</LicenceVersion>", LicenceVersion));

                xml.AppendLine("\t<Devices>");
                if (IsVS100)
                {
                    foreach (string key in Feature.VS100.Devices.Keys)
                    {
                        Device device = Feature.VS100.Devices[key];
                        // Devices without a serial number are left out of the request.
                        if (string.IsNullOrWhiteSpace(device.SerialNumber)) continue;

                        xml.AppendLine("\t\t<Device>");
                        xml.AppendLine(string.Format("\t\t\t<SN>{0}</SN>", device.SerialNumber));
                        xml.AppendLine("\t\t\t<LastActive>");
                        // The last-active date is split into year, month and day elements, each
                        // empty when the device has never been stamped.
                        xml.AppendLine(string.Format("\t\t\t\t<YYYY>{0}</YYYY>", (device.DtLastActive != null) ? device.DtLastActive.Value.Year.ToString() : string.Empty));
                        xml.AppendLine(string.Format("\t\t\t\t<MM>{0}</MM>", (device.DtLastActive != null) ? device.DtLastActive.Value.Month.ToString() : string.Empty));
                        xml.AppendLine(string.Format("\t\t\t\t<DD>{0}</DD>", (device.DtLastActive != null) ? device.DtLastActive.Value.Day.ToString() : string.Empty));
                        xml.AppendLine("\t\t\t</LastActive>");
                        xml.AppendLine("\t\t</Device>");
                    }
                }
                xml.AppendLine("\t</Devices>");

                xml.AppendLine("</Licence>");

                string strLicenceRequest = xml.ToString();

                return Tools.Seltalor3_CompactDataWebService(false, strProductKey, strLicenceRequest);
            }
        }

        /// <summary>
        /// On an envelope or parse failure only error is set, and licenceResult stays Success.
        /// Callers must therefore check error as well as the result.
        /// </summary>
        public void FromWebService(byte[] byteData, out string error, out LicenceResult licenceResult)
        {
            error = string.Empty;
            licenceResult = LicenceResult.Success;
            string strProductKey = string.Empty;
            string strData = string.Empty;
            if (Tools.Seltalor3_ExtractDataWebService(true, byteData, out strProductKey, out strData) != ErrorType.Success)
            {
                error = "Can't receive data from licence server";
                return;
            }
            // The product key inside the envelope is normalised and must match the stored key
            // exactly, including case, before the payload is parsed.
            strProductKey = Tools.Key_ToNoSpacesString(strProductKey);

            if (!Activation.ProductKey.Equals(strProductKey))
            {
                error = "Invalid product key";
                return;
            }
            XmlDocument xml = new XmlDocument();
            // With no resolver, the document cannot pull in external entities or DTDs while it is
            // loaded.
            xml.XmlResolver = null;
            try
            {
                xml.LoadXml(strData);
            }
            catch(Exception ex)
            {
                xml = null;
                string strError = ex.Message;
                error = "Received invalid licence data";
                return;
            }

            LoadXml(xml, out error, out licenceResult);
        }

        /// <summary>
        /// Writes the server's verdict and features into this instance. ErrorCode and Error are
        /// stored on Account first, so IsValid sees them even when a later check here fails. Only
        /// the server's own code is written to Account.LicenceResult; results from the key checks
        /// below are only returned.
        /// </summary>
        private void LoadXml(XmlDocument doc, out string error, out LicenceResult licenceResult)
        {
            error = string.Empty;
            licenceResult = LicenceResult.Success;
            XmlNode node = GetNode(doc, "ErrorCode");
            if (node != null)
            {
                licenceResult = Tools.ToLicenceResult(node.InnerText);
                Account.LicenceResult = licenceResult;
            }
            node = GetNode(doc, "Error");
            if (node != null)
            {
                error = Tools.ToString(node.InnerText, true);
                Account.LicenceMessage = error;
            }

            node = GetNode(doc, "ProductKey");
            if (node == null)
            {
                if (string.IsNullOrWhiteSpace(error)) error = "Received invalid product key";
                // AdjustErrorLicenceResult combines the result already read from ErrorCode with
                // the key error. Returning here leaves the stored site name, features and devices
                // unchanged.
                licenceResult = Tools.AdjustErrorLicenceResult(licenceResult, LicenceResult.IncorrectProductKey);
                return;
            }
            string strLocalProductKey = Tools.Key_ToThisSystem(Activation.ProductKey);
            // Both sides are converted with Key_ToThisSystem before comparing, so formatting
            // differences between the server's copy and the local copy of the key do not matter.
            string strProductKey = Tools.Key_ToThisSystem(node.InnerText);
            if (!strLocalProductKey.Equals(strProductKey))
            { 
                if (string.IsNullOrWhiteSpace(error)) error = "Invalid product key";
                licenceResult = Tools.AdjustErrorLicenceResult(licenceResult, LicenceResult.IncorrectProductKey);
                return;
            }


            node = GetNode(doc, "ActivationKey");
            if (node == null)
            {
                if (string.IsNullOrWhiteSpace(error)) error = "Received invalid activation key";
                licenceResult = Tools.AdjustErrorLicenceResult(licenceResult, LicenceResult.IncorrectActivationKey);
                return;
            }
            string strActivationKey = Tools.Key_ToThisSystem(Activation.ActivationKey);
            string strActivationKeyData = Tools.Key_ToThisSystem(node.InnerText);
            // The echoed activation key must match the stored one, and the stored pair must still
            // pass the local activation check.
            if (!strActivationKey.Equals(strActivationKeyData) ||
                Tools.Seltalor3_CheckActivationKey(strLocalProductKey, strActivationKey) != ErrorType.Success)
            {
                if (string.IsNullOrWhiteSpace(error)) error = "Invalid activation key";
                licenceResult = Tools.AdjustErrorLicenceResult(licenceResult, LicenceResult.IncorrectActivationKey);
                return;
            }
        
            // From here on, the stored activation key is kept in its normalised form.
            Activation.ActivationKey = Tools.Key_ToNoSpacesString(strActivationKey);

            node = GetNode(doc, "SiteName");
            Account.SiteName = (node == null) ? string.Empty : node.InnerText;

            node = GetNode(doc, "isActive");
            // A missing isActive element counts as inactive. An inactive account sets
            // AccountSuspended but does not return, so feature data is still loaded.
            Account.Active = (node != null) && Tools.ToBool(node.InnerText);
            if (!Account.Active) {
                if (string.IsNullOrWhiteSpace(error)) error = Tools.String_AccountSuspened;
                licenceResult = Tools.AdjustErrorLicenceResult(licenceResult, LicenceResult.AccountSuspended);
            }

            node = GetNode(doc, "Feature/VSOption");
            // Resetting to None first means an absent or unparseable option leaves the site with
            // no VS option. Enum.TryParse ignores case and also accepts numeric strings.
            Feature.VSOption = VSOption.None;
            if (node != null)
            {
                VSOption vSOption = VSOption.None;
                if(Enum.TryParse(node.InnerText, true, out vSOption))
                {
                    Feature.VSOption = vSOption;
                }
            }

            node = GetNode(doc, "Feature/VS100/MaximumDevices");
            // A missing limit becomes 0. ActivateDevice then refuses every new activation, because
            // any count of enabled devices is at least 0.
            Feature.VS100.MaximumDevices = (node == null ) ? 0 : Tools.ToInt(node.InnerText);
            node = GetNode(doc, "Feature/VS100/Id");
            // A numeric Id is accepted only if it is a defined FeatureID; anything else becomes
            // None, which also clears the feature name.
            if (node != null && Enum.IsDefined(typeof(FeatureID), Tools.ToInt(node.InnerText)))
            {
                Feature.VS100.FeatureID = (FeatureID)Tools.ToInt(node.InnerText);
            }
            else
            {
                Feature.VS100.FeatureID = FeatureID.None;
            }
            if (Feature.VS100.FeatureID == FeatureID.None)
            {
                Feature.VS100.FeatureName = string.Empty;
            }
            else
            {
                node = GetNode(doc, "Feature/VS100/Name");
                Feature.VS100.FeatureName = (node == null) ? string.Empty : node.InnerText;
            }

            // The device list is rebuilt from scratch. Each new Device carries only the serial
            // number as given, keyed in lower case. Serials that differ only in case are treated
            // as duplicates, and the first one wins.
            XmlNodeList nodes = doc.SelectNodes("/Licence/Feature/VS100/Devices/Device");
            Feature.VS100.Devices.Clear();
            if (nodes != null && nodes.Count > 0)
            {
                foreach (XmlNode nd in nodes)
                {
                    node = nd.SelectSingleNode("SN");
                    if (node == null || string.IsNullOrWhiteSpace(node.InnerText)) continue;
                    string strSerialNumber = node.InnerText.ToLower();
                    if (Feature.VS100.Devices.ContainsKey(strSerialNumber)) continue;

                    Device device = new Device();
                    device.SerialNumber = node.InnerText;
                    Feature.VS100.Devices.Add(strSerialNumber, device);
                }
            }

            node = GetNode(doc, "Feature/VS200/URL");
            Feature.VS200.URL = (node == null) ? string.Empty : node.InnerText;
        }

        /// <summary>
        /// Paths are relative to the root Licence element. For example, "Feature/VS100/Id" selects
        /// "/Licence/Feature/VS100/Id"; the first match or null is returned.
        /// </summary>
        private XmlNode GetNode(XmlDocument doc, string nodeName)
        {
            return doc.SelectSingleNode(string.Format("/Licence/{0}",nodeName));
        }


        /// <summary>
        /// Sends the request bytes with an HTTP PUT and applies the reply to config in place. The
        /// returned result carries the error text and licence result from FromWebService.
        /// </summary>
        public static async Task<ServiceResult> ToWebService(Config config)
        {
            ServiceResult result = new ServiceResult();
            if (config == null)
            {
                result.Error = "Config instance is not initialised";
                return result;
            }

            // ServicePointManager settings are process-wide, so this affects every connection the
            // process makes afterwards.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            HttpClient httpClient = new HttpClient();
            httpClient.BaseAddress = new System.Uri("https://licence-server.example");
            // Fifteen seconds. A timeout ends in the catch below with the generic message.
            httpClient.Timeout = new System.TimeSpan(0, 0, 15);

            string strServiceName = "/api/licence/getlicence";

            byte[] byteData = null;
            // RequestLicence is built outside the try, so exceptions raised while building it
            // reach the caller instead of becoming result.Error.
            HttpContent conncontent = new ByteArrayContent(config.RequestLicence);
            try
            {
                HttpResponseMessage response = await httpClient.PutAsync(strServiceName, conncontent);
                string strResponse = await response.Content.ReadAsStringAsync();
                // The body is expected to be a quoted base64 string. Quotes are stripped before
                // decoding, and the status code is not checked, so a body that is not base64 fails
                // in the catch.
                strResponse = strResponse.Replace("\"", string.Empty);
                byteData = Convert.FromBase64String(strResponse);
            }
            catch(Exception ex)
            {
                string strError = ex.Message;
                result.Error = "Licence manager error. Please try again later.";
                return result;
            }

            string error = string.Empty;
            LicenceResult licenceResult = LicenceResult.Success;
            config.FromWebService(byteData, out error, out licenceResult);
            result.Error = error;
            result.LicenceResult = licenceResult;
            return result;
        }

        /// <summary>
        /// Runs the full check and discards the error text.
        /// </summary>
        public bool IsValid(out LicenceResult licenceResult)
        {
            licenceResult = LicenceResult.Success;
            string strError = string.Empty;
            return IsValid(out licenceResult, out strError);
        }

        /// <summary>
        /// Runs the full check and discards the licence result.
        /// </summary>
        public bool IsValid(out string error)
        {
            error = string.Empty;
            LicenceResult licenceResult = LicenceResult.Success;
            return IsValid(out licenceResult, out error);
        }
        /// <summary>
        /// Runs the full check and keeps only the pass or fail outcome.
        /// </summary>
        public bool IsValid()
        {
            LicenceResult licenceResult = LicenceResult.Success;
            string strError = string.Empty;
            return IsValid(out licenceResult, out strError);
        }
        /// <summary>
        /// The feature must be Access or Paperless. Sites that are not Access are rejected for
        /// VS200 alone, for VS200 with VS300 but without VS100, and for VS100 with VS300 but
        /// without VS200. For example, Paperless with VS100_VS300 fails, while Paperless with
        /// VS100_VS200 passes.
        /// </summary>
        public bool IsSettingsCorrect(out string error)
        {
            error = string.Empty;
            if (Feature.VS100.FeatureID != FeatureID.Access && Feature.VS100.FeatureID != FeatureID.Paperless)
            {
                error = "Unknown site feature type";
                return false;
            }
            bool bAccess = (Feature.VS100.FeatureID == FeatureID.Access);
            if ((!bAccess && IsVS200 && !IsVS100 && !IsVS300) ||
                (!bAccess && IsVS200 && !IsVS100 && IsVS300) ||
                (!bAccess && !IsVS200 && IsVS100 && IsVS300)
                ) 
            {
                error = "Incorrect site VS option";
                return false;
            }
            // Only Paperless sites may have no card range reader.
            if (Feature.VS100.FeatureID != FeatureID.Paperless && Settings.CardRangeReader < 1)
            {
                error = "Unknown card range reader ref";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Checks in order: the stored server result, key presence, the local activation check on
        /// the normalised keys, account activity, then the age of the last server contact. The
        /// first failure sets both outputs.
        /// </summary>
        public bool IsValid(out LicenceResult licenceResult, out string error)
        {
            licenceResult = LicenceResult.Success;
            error = string.Empty;

            if (Account.LicenceResult != LicenceResult.Success)
            {
                licenceResult = Account.LicenceResult;
                error = Account.LicenceMessage;
                // If the server sent no message text, a standard text is chosen from the stored
                // result.
                CheckLicenceMessage(ref error);
                return false;
            }

            if (string.IsNullOrWhiteSpace(Activation.ProductKey)) { error = "Product key is required"; licenceResult = LicenceResult.IncorrectProductKey; return false; }
            if (string.IsNullOrWhiteSpace(Activation.ActivationKey)) { error = "Activation key is required"; licenceResult = LicenceResult.IncorrectActivationKey; return false; }
            string strActivationKey = Tools.Key_ToNoSpacesString(Activation.ActivationKey);
            if (Tools.Seltalor3_CheckActivationKey(Tools.Key_ToNoSpacesString(Activation.ProductKey), strActivationKey) != ErrorType.Success)
            {
                error = "Invalid activation key"; licenceResult = LicenceResult.IncorrectActivationKey; return false;
            }

            if (!Account.Active) { error = Tools.String_AccountSuspened; licenceResult = LicenceResult.AccountSuspended; return false; }

            if (Account.DtLicenceServer != null)
            {
                // Example: a last contact 15 days before today gives 15 > 14 and fails, while
                // exactly 14 days passes. With no stamp at all, this check is skipped.
                TimeSpan ts = DateTime.Today - Account.DtLicenceServer.Value;
                if (ts.TotalDays > 14) { error = Tools.String_DidNotContactServerIn14Days; licenceResult = LicenceResult.DidNotContactServerIn14Days; return false; }
            }

            return true;
        }

        /// <summary>
        /// Fills in error only when it is empty, mapping the stored result to one of the Tools
        /// texts. Success, and any value not listed, leave it empty.
        /// </summary>
        private void CheckLicenceMessage(ref string error)
        {
            if (!string.IsNullOrWhiteSpace(error)) return;
            switch (Account.LicenceResult)
            {
                default:
                    break;
                case LicenceResult.Unknown:
                    error = "Unknown licence status";
                    break;
                case LicenceResult.Success:
                    break;
                case LicenceResult.AccountInsufficientFunds:
                    error = Tools.String_AccountInsufficientFunds;
                    break;
                case LicenceResult.AccountSuspended:
                    error = Tools.String_AccountSuspened;
                    break;
                case LicenceResult.IncorrectProductKey:
                    error = Tools.String_IncorrectProductKey;
                    break;
                case LicenceResult.IncorrectActivationKey:
                    error = Tools.String_IncorrectActivationKey;
                    break;
                case LicenceResult.ActivationEmpty:
                    error = Tools.String_ActivationEmpty;
                    break;
                case LicenceResult.DidNotContactServerIn14Days:
                    error = Tools.String_DidNotContactServerIn14Days;
                    break;
                case LicenceResult.XmlError:
                    error = Tools.String_XmlError;
                    break;
            }
        }
    }
}
