/*
 * Shared helpers for the program: lenient converters from database or text values to int, long,
 * bool, decimal and dates, licence key formatting, and wrappers around the native calls in
 * LibWrap. Every wrapper catches any exception from its native call and substitutes status 9002,
 * then maps the int result through ToErrorType, so callers get an ErrorType instead of an
 * exception. Wrappers that build their own buffers read text only up to the length the native side
 * reports. Calls that need an activation string compute a new one from the clock, and error bytes
 * are decoded up to the first zero.
 */
using System;
using System.Globalization;
using System.Net;
using System.Text;

namespace WelteDor
{
    public static class Tools
    {
        #region ConvertValueSomeWhere

        /// <summary>
        /// Reads bytes up to the first zero and maps each byte to the char with the same code; with
        /// no zero byte the whole array is read, and an all-zero buffer gives an empty string.
        /// </summary>
        private static string ByteArrayToString(byte[] byteData)
        {
            string strValue = string.Empty;

            foreach (byte temp in byteData)
            {
                if (temp == 0)
                    break;
                else
                    strValue += Convert.ToChar(temp);
            }

            return strValue;
        }

        /// <summary>
        /// Zero, and any value ErrorType does not define, become UnknownError, so 9002 surfaces as
        /// its own member only if ErrorType defines it.
        /// </summary>
        private static ErrorType ToErrorType(int iFunctionResult)
        {
            if (iFunctionResult != 0)
            {
                if (Enum.IsDefined(typeof(ErrorType), iFunctionResult) == true)
                    return (ErrorType)(iFunctionResult);
            }

            return ErrorType.UnknownError;
        }
        #endregion

        #region Seltalor3 API: Converted for handling native exceptions

        /// <summary>
        /// In this pass-through form the caller owns the xml buffer and its size, and no text is
        /// read here.
        /// </summary>
        public static ErrorType Seltalor3_ExtractDataDevice(byte[] byteCompactData, int iCompactDataSize, StringBuilder xml, ref int iXmlSize)
        {
            int iFunctionResult = 0;

            try
            {
                iFunctionResult = WelteDor.Seltalor3.LibWrap.Seltalor3_ExtractDataDevice(byteCompactData, iCompactDataSize, xml, ref iXmlSize);
            }
            catch
            {
                iFunctionResult = 9002;  // Exception data are incorrect
            }

            return ToErrorType(iFunctionResult);
        }

        public static ErrorType Seltalor3_CompactDataWebService(bool bWebService, string productKey, string xml, byte[] compactData, ref int iCompactDataSize)
        {
            int iFunctionResult = 0;

            try
            {
                iFunctionResult = WelteDor.Seltalor3.LibWrap.Seltalor3_CompactDataWebService(bWebService, productKey, xml, compactData, ref iCompactDataSize);
            }
            catch
            {
                iFunctionResult = 9002;  // Exception data are incorrect
            }

            return ToErrorType(iFunctionResult);
        }

        public static ErrorType Seltalor3_ExtractDataWebService(bool bWebService, byte[] byteCompactData, out string productKey, out string xml)
        {
            productKey = string.Empty;
            xml = string.Empty;

            // The product key buffer holds 100 characters and the XML buffer is sized to the
            // compact input's byte count; each capacity goes in through its ref size, and the
            // length written comes back out.
            StringBuilder sbProductKey = new StringBuilder(100);
            int iProductKeySize = sbProductKey.Capacity;

            StringBuilder sbXml = new StringBuilder(byteCompactData.Length);
            int iXmlSize = sbXml.Capacity;

            int iFunctionResult = 0;

            try
            {
                iFunctionResult = WelteDor.Seltalor3.LibWrap.Seltalor3_ExtractDataWebService(bWebService, byteCompactData, byteCompactData.Length, sbProductKey, ref iProductKeySize, sbXml, ref iXmlSize);
            }
            catch
            {
                iFunctionResult = 9002;  // Exception data are incorrect
            }

            ErrorType enumResult = ToErrorType(iFunctionResult);
            if (enumResult == ErrorType.Success)
            {
                // The key is stripped of dashes and spaces and upper-cased; if it is not then 32
                // characters long, productKey stays empty even though the result is Success.
                productKey = Key_ToNoSpacesString(sbProductKey.ToString(0, iProductKeySize));
                xml = sbXml.ToString(0, iXmlSize);
            }

            return enumResult;
        }

        public static byte[] Seltalor3_CompactDataWebService(bool bWebService, string productKey, string xml)
        {
            // The output buffer is 500 bytes longer than the XML text; on success iSize holds the
            // bytes actually written, and only that many are copied into the returned array.
            byte[] byteData = new byte[xml.Length + 500];
            int iSize = byteData.Length;

            int iFunctionResult = 0;

            try
            {
                iFunctionResult = WelteDor.Seltalor3.LibWrap.Seltalor3_CompactDataWebService(bWebService, productKey, xml, byteData, ref iSize);
            }
            catch
            {
                iFunctionResult = 9002;  // Exception data are incorrect
            }

            ErrorType enumResult = ToErrorType(iFunctionResult);

            // Any failure, including a caught exception, returns null rather than a partial
            // buffer.
            if (enumResult != ErrorType.Success)
            {
                byteData = null;
                return null;
            }

            byte[] byteCompact = new byte[iSize];
            System.Buffer.BlockCopy(byteData, 0, byteCompact, 0, byteCompact.Length);

            byteData = null;

            return byteCompact;
        }

        public static ErrorType Seltalor3_ExtractDataDevice(byte[] byteCompactData, out string xml)
        {
            xml = string.Empty;

            StringBuilder sbProductKey = new StringBuilder(100);
            int iProductKeySize = sbProductKey.Capacity;

            StringBuilder sbXml = new StringBuilder(byteCompactData.Length);
            int iXmlSize = sbXml.Capacity;

            int iFunctionResult = 0;

            try
            {
                iFunctionResult = WelteDor.Seltalor3.LibWrap.Seltalor3_ExtractDataDevice(byteCompactData, byteCompactData.Length, sbXml, ref iXmlSize);
            }
            catch
            {
                iFunctionResult = 9002;  // Exception data are incorrect
            }

            ErrorType enumResult = ToErrorType(iFunctionResult);
            if (enumResult == ErrorType.Success)
                xml = sbXml.ToString(0, iXmlSize);

            return enumResult;
        }

        public static byte[] Seltalor3_CompactDataDevice(string xml)
        {
            // Device packing gets only ten bytes of headroom over the XML length; the ref size
            // carries this capacity in and the packed length out.
            int iCompactDataSize = xml.Length + 10;

            byte[] byteData = new byte[iCompactDataSize];

            int iFunctionResult = 0;

            try
            {
                iFunctionResult = WelteDor.Seltalor3.LibWrap.Seltalor3_CompactDataDevice(xml, byteData, ref iCompactDataSize);
            }
            catch
            {
                iFunctionResult = 9002;  // Exception data are incorrect
            }

            ErrorType enumResult = ToErrorType(iFunctionResult);

            if (enumResult != ErrorType.Success)
            {
                byteData = null;
                return null;
            }

            byte[] deviceCompact = new byte[iCompactDataSize];
            System.Buffer.BlockCopy(byteData, 0, deviceCompact, 0, deviceCompact.Length);

            byteData = null;

            return deviceCompact;
        }

        public static ErrorType Seltalor3_GetActivationKey(string productKey, out string activationKey)
        {
            activationKey = string.Empty;

            // The key is rebuilt as four dash-separated groups of eight; input that is not 32
            // characters after cleaning becomes an empty string and is still passed on.
            productKey = Key_ToThisSystem(productKey);

            StringBuilder sbALicenceKey = new StringBuilder(100);
            int iActivationKeySize = sbALicenceKey.Capacity;

            int iFunctionResult = 0;

            try
            {
                iFunctionResult = WelteDor.Seltalor3.LibWrap.Seltalor3_GetActivationKey(productKey, sbALicenceKey, ref iActivationKeySize);
            }
            catch
            {
                iFunctionResult = 9002;  // Exception data are incorrect
            }

            ErrorType enumResult = ToErrorType(iFunctionResult);
            // The returned key is normalised the same way, so a result that is not 32 characters
            // after cleaning leaves activationKey empty.
            if (enumResult == ErrorType.Success)
                activationKey = Key_ToNoSpacesString(sbALicenceKey.ToString(0, iActivationKeySize));

            return enumResult;
        }

        public static ErrorType Seltalor3_CheckActivationKey(string productKey, string activationKey)
        {
            // Blank input is rejected before any native call.
            if (string.IsNullOrWhiteSpace(productKey) == true ||
                string.IsNullOrWhiteSpace(activationKey) == true)
                return ErrorType.IncorrectRequestParameter;

            // Both keys reach the native side in the dashed 8-8-8-8 form.
            productKey = Key_ToThisSystem(productKey);
            activationKey = Key_ToThisSystem(activationKey);

            int iFunctionResult = 0;
            try
            {
                iFunctionResult = WelteDor.Seltalor3.LibWrap.Seltalor3_CheckActivationKey(productKey, activationKey);
            }
            catch
            {
                iFunctionResult = 9002;  // Exception data are incorrect
            }

            ErrorType enumResult = ToErrorType(iFunctionResult);

            return enumResult;
        }

        #endregion


        #region SecretKeys

        /// <summary>
        /// Removes dashes and spaces, upper-cases, and keeps the result only at exactly 32
        /// characters: four dashed lower-case groups of eight become 32 upper-case characters,
        /// while 31 or 33 left gives an empty string.
        /// </summary>
        public static string Key_ToNoSpacesString(string key)
        {
            if (string.IsNullOrWhiteSpace(key) == true)
                return string.Empty;

            key = key.Replace("-", string.Empty).Trim();
            key = key.Replace(" ", string.Empty).Trim();
            key = key.ToUpper();

            if (key.Length != 32)
                return string.Empty;
            else
                return key;
        }

        /// <summary>
        /// Inserting at 8, 17 and 26, with each position counting the dashes already added, splits
        /// the 32 characters into four groups of eight, 35 characters in all.
        /// </summary>
        public static string Key_ToThisSystem(string key)
        {
            key = Key_ToNoSpacesString(key);

            if (string.IsNullOrWhiteSpace(key) == true)
                return string.Empty;

            key = key.Insert(8, "-");
            key = key.Insert(17, "-");
            key = key.Insert(26, "-");

            return key;
        }

        /// <summary>
        /// Inserting at 8, 13, 18 and 23 gives the 8-4-4-4-12 grouping of a GUID string, 36
        /// characters in all.
        /// </summary>
        public static string Key_ToWebService(string key)
        {
            key = Key_ToNoSpacesString(key);

            if (string.IsNullOrWhiteSpace(key) == true)
                return string.Empty;

            key = key.Insert(8, "-");
            key = key.Insert(13, "-");
            key = key.Insert(18, "-");
            key = key.Insert(23, "-");

            return key;
        }

        #endregion

        #region Simple string conversions

        /// <summary>
        /// Null and DBNull become 0; any other object is parsed from its ToString text.
        /// </summary>
        public static int ToInt(object obValue)
        {
            if (obValue == null)
                return 0;

            if (obValue == DBNull.Value)
                return 0;

            return ToInt(obValue.ToString());
        }

        public static int ToInt(string strValue)
        {
            if (string.IsNullOrWhiteSpace(strValue) == true)
                return 0;

            // Spaces are removed and leading zeros trimmed before parsing: "1 000" gives 1000 and
            // "007" gives 7, while "0" becomes empty and gives 0; text, or a value outside the int
            // range, also gives 0.
            strValue = strValue.Replace(" ", string.Empty);
            strValue = strValue.TrimStart('0');

            int iResult;
            if (int.TryParse(strValue, out iResult) == true)
                return iResult;

            return 0;
        }

        public static long ToLong(object obValue)
        {
            if (obValue == null)
                return 0;

            if (obValue == DBNull.Value)
                return 0;

            return ToLong(obValue.ToString());
        }

        public static long ToLong(string strValue)
        {
            if (string.IsNullOrWhiteSpace(strValue) == true)
                return 0;

            strValue = strValue.Replace(" ", string.Empty);
            // Same cleaning as ToInt, over the long range.
            strValue = strValue.TrimStart('0');

            long lResult;
            if (long.TryParse(strValue, out lResult) == true)
                return lResult;

            return 0;
        }

        /// <summary>
        /// Never returns null: a null object, a failing conversion or a null result all give an
        /// empty string, and trimming applies only when bTrim is set.
        /// </summary>
        public static string ToString(object ob, bool bTrim = false)
        {
            string strValue = string.Empty;

            if (ob == null)
                return strValue;

            try
            {
                strValue = Convert.ToString(ob);
            }
            catch { }

            if (strValue == null)
                strValue = string.Empty;
            else if (bTrim == true)
                strValue = strValue.Trim();

            return strValue;
        }

        public static bool ToBool(object obValue)
        {
            if (obValue == null)
                return false;

            if (obValue == DBNull.Value)
                return false;

            return ToBool(obValue.ToString());
        }

        public static bool ToBool(string strValue)
        {
            if (string.IsNullOrWhiteSpace(strValue) == true)
                return false;

            bool bValue;
            // bool.TryParse accepts "true" or "false" in any case; other text is true only when
            // ToInt reads it as nonzero, so "2" is true and "yes" or "0" is false.
            if (bool.TryParse(strValue, out bValue) == true)
                return bValue;

            if (ToInt(strValue) != 0)
                return true;

            return false;
        }

        public static decimal ToDecimal(string strValue)
        {
            if (string.IsNullOrWhiteSpace(strValue) == true)
                return 0;

            strValue = strValue.Replace(" ", string.Empty);
            strValue = strValue.TrimStart('0');
            string strOriginal = strValue;

            decimal decValue;
            // Thousands separators are refused, so a comma or dot can only be read as the decimal
            // separator.
            NumberStyles styles = NumberStyles.Number & ~NumberStyles.AllowThousands;
            if (decimal.TryParse(strValue, styles, CultureInfo.CurrentCulture, out decValue) == true)
                return decValue;

            // When the current culture rejects the text, the separator is swapped, with a dot
            // taking precedence: under a comma-decimal culture "12.5" becomes "12,5" and parses as
            // 12.5, and under en-US "12,5" becomes "12.5".
            if( strValue.IndexOf('.') > -1 )
                strValue = strValue.Replace('.', ',');
            else if( strValue.IndexOf(',') > -1 )
                strValue = strValue.Replace(',', '.');

            if (decimal.TryParse(strValue, styles, CultureInfo.CurrentCulture, out decValue) == true)
                return decValue;

            // Grouped text such as "1,234.5" under en-US is read by the culture's own rules.
            if (decimal.TryParse(strOriginal, out decValue) == true)
                return decValue;

            // Returns 0 when all three attempts fail, so 0 also stands for unreadable input.
            return 0;
        }

        #endregion

        #region Date operation


        public static DateTime? ToDate(string date)
        {
            if (string.IsNullOrWhiteSpace(date) == true)
                return null;

            // Expects year/month/day separated by '/', each part read with ToInt; any other number
            // of parts gives null.
            string[] dateParts = date.Split('/');

            if (dateParts == null || dateParts.Length != 3)
                return null;

            return ToDate(ToInt(dateParts[0]), ToInt(dateParts[1]), ToInt(dateParts[2]));
        }

        public static DateTime? ToDate(int iYear, int iMonth, int iDay)
        {
            // Years outside 2000 to 2099, and months or days outside their plain ranges, give
            // null; the constructor then rejects the rest, such as day 31 in a 30-day month, and
            // the catch turns that into null.
            if (iYear < 2000 || iYear > 2099)
                return null;
            if (iMonth < 1 || iMonth > 12)
                return null;
            if (iDay < 1 || iDay > 31)
                return null;

            DateTime dt = DateTime.Now;
            try { dt = new DateTime(iYear, iMonth, iDay); }
            catch { return null; }

            return dt;
        }

        /// <summary>
        /// Same checks as ToDate, with each time part bounded to its clock range before the
        /// constructor validates the whole value.
        /// </summary>
        public static DateTime? ToDateTime(int iYear, int iMonth, int iDay, int iHour, int iMinute, int iSecond)
        {
            if (iYear < 2000 || iYear > 2099)
                return null;
            if (iMonth < 1 || iMonth > 12)
                return null;
            if (iDay < 1 || iDay > 31)
                return null;

            if (iHour < 0 || iHour > 23)
                return null;
            if (iMinute < 0 || iMinute > 59)
                return null;
            if (iSecond < 0 || iSecond > 59)
                return null;

            DateTime dt = DateTime.Now;
            try { dt = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond); }
            catch { return null; }

            return dt;
        }

        public static DateTime? ToDateTime(object obValue)
        {
            if (obValue == null)
                return null;

            if (obValue == DBNull.Value)
                return null;

            DateTime dt = DateTime.Now;
            // Convert.ToDateTime returns DateTime values as they are and parses strings by the
            // current culture; anything it rejects gives null.
            try { dt = Convert.ToDateTime(obValue); }
            catch { return null; }

            return dt;
        }

        public static string ToIP(string strIP)
        {
            if (string.IsNullOrWhiteSpace(strIP) == true)
                return "0.0.0.0";

            IPAddress ipAddress;
            if (IPAddress.TryParse(strIP, out ipAddress) == true)
                return ipAddress.ToString();

            return "0.0.0.0";
        }

        public static string DateToString(DateTime? dt)
        {
            // Formats a four-digit year and a two-digit month and day separated by '/', the layout
            // ToDate(string) reads back; a missing value gives an empty string.
            if (dt.HasValue == true)
                return string.Format("{0}/{1}/{2}", dt.Value.Year.ToString("0000"), dt.Value.Month.ToString("00"), dt.Value.Day.ToString("00"));

            return string.Empty;
        }
        #endregion

        #region Seltalor3 API: Called internally

        /// <summary>
        /// Rebuilt on every read from the local clock: a fixed prefix, then second, minute, hour,
        /// day and month as two digits each, then the year, which the "00" format still writes in
        /// full. Reads in different seconds therefore give different strings.
        /// </summary>
        private static string ActivationKey
        {
            get
            {
                DateTime dt = DateTime.Now;

                string p = "SolnovanLtd";
                p += dt.Second.ToString("00");
                p += dt.Minute.ToString("00");
                p += dt.Hour.ToString("00");
                p += dt.Day.ToString("00");
                p += dt.Month.ToString("00");
                p += dt.Year.ToString("00");

                return p;
            }
        }

        public static ErrorType Seltalor3_GetAreaGroups(int iAreaGroupType, string ip, StringBuilder xml, ref int iXmlSize, ref string error)
        {
            error = string.Empty;
            int iFunctionResult = 0;

            // The buffer is two bytes longer than the size passed, so its last two bytes stay zero
            // from allocation and ByteArrayToString finds a terminator even when the native side
            // fills the whole region it was given.
            byte[] byteError = new byte[4098];
            int iErrorSize = byteError.Length - 2;

            try
            {
                iFunctionResult = WelteDor.Seltalor3.LibWrap.Seltalor3_GetAreaGroups(iAreaGroupType, Tools.ActivationKey, ip, xml, ref iXmlSize, byteError, iErrorSize);
            }
            catch
            {
                iFunctionResult = 9002;  // Exception data are incorrect
            }

            // The error text is decoded whatever the status, and is empty when nothing was
            // written.
            error = ByteArrayToString(byteError);
            return ToErrorType(iFunctionResult);
        }

        public static ErrorType Seltalor3_GetEnrolmentData(int iSolnovanCardRangeReaderRef, string ip, int iSolnovanEnrolReaderRef, int iAppType, string IDNumber, ref int iCardRef, StringBuilder readerIP, ref int iReaderIPSize, ref int iReaderPort, StringBuilder enrolID, ref int iEnrolIDSize, ref bool bSave, ref string error)
        {
            error = string.Empty;
            int iSave = 0;
            int iFunctionResult = 0;

            byte[] byteError = new byte[4098];
            int iErrorSize = byteError.Length - 2;

            try
            {
                iFunctionResult = WelteDor.Seltalor3.LibWrap.Seltalor3_GetEnrolmentData(iSolnovanCardRangeReaderRef, ActivationKey, ip, iSolnovanEnrolReaderRef, iAppType, IDNumber, ref iCardRef, readerIP, ref iReaderIPSize, ref iReaderPort, enrolID, ref iEnrolIDSize, ref iSave, byteError, iErrorSize);
            }
            catch (Exception ex)
            {
                string x = ex.Message;
                iFunctionResult = 9002;  // Exception data are incorrect
            }

            // The native flag counts as saved only when it is exactly 1.
            bSave = (iSave == 1 ? true : false);
            error = ByteArrayToString(byteError);
            return ToErrorType(iFunctionResult);
        }

        public static ErrorType Seltalor3_VisitorVS100(int iSolnovanCardRangeReaderRef, string ip, string xml, byte[] template, int iTemplateType, int iAppType, int iCardRef,	int iEnrolReaderRef, int iAccessReaderRef, int iOutputRef, long lCloudVisitorRecordId, DateTime? dt, ref int iSavedCardRef, ref string error)
        {
            error = string.Empty;

            // A null template is passed with size 0.
            int iTemplateSize = (template == null ? 0 : template.Length);
            int iFunctionResult = 0;

            byte[] byteError = new byte[4098];
            int iErrorSize = byteError.Length - 2;

            string cloudVisitorId = string.Empty;
            int cloudVisitorVisitDate = 0;
            // The cloud id and visit date are sent only when there is an id above zero and a date;
            // otherwise an empty id and date 0 go through. The date is packed as a yyyymmdd
            // integer: year times 10000, plus month times 100, plus day.
            if (lCloudVisitorRecordId > 0 && dt != null)
            {
                cloudVisitorId = lCloudVisitorRecordId.ToString();
                cloudVisitorVisitDate = dt.Value.Year * 10000 + dt.Value.Month * 100 + dt.Value.Day;
            }

            try
            {
                // The native call takes xml before the activation string, unlike the order of this
                // method's own parameters.
                iFunctionResult = WelteDor.Seltalor3.LibWrap.Seltalor3_VisitorVS100(iSolnovanCardRangeReaderRef, xml, ActivationKey, ip, template, iTemplateSize, iTemplateType, iAppType, iCardRef, iEnrolReaderRef, iAccessReaderRef, iOutputRef, cloudVisitorId, cloudVisitorVisitDate, ref iSavedCardRef, byteError, iErrorSize);
            }
            catch
            {
                iFunctionResult = 9002;  // Exception data are incorrect
            }

            error = ByteArrayToString(byteError);
            return ToErrorType(iFunctionResult);
        }

        /// <summary>
        /// Gives false on any non-Success result, including a caught exception.
        /// </summary>
        public static bool Seltalor3_VisitorPing(string ip)
        {
            int iFunctionResult = 0;
            try
            {
                iFunctionResult = WelteDor.Seltalor3.LibWrap.Seltalor3_VisitorPing(ActivationKey, ip);
            }
            catch
            {
                iFunctionResult = 9002;  // Exception data are incorrect
            }

            return (ToErrorType(iFunctionResult) == ErrorType.Success);
        }

        #region Licence error

        /// <summary>
        /// Shared text values: service identity strings and licence messages.
        /// </summary>
        public static string String_ServiceName = "Solnovan - Visitor scan service";
        public static string String_ServicePipeName = "DA6DB768-3A49-4BC4-9BE9-7450D9254E89";
        public static string String_ServiceRequest = "Solnovan Cloud VS200";

        public static string String_IncorrectProductKey = "Incorrect product key";
        public static string String_IncorrectActivationKey = "Incorrect activation key";
        public static string String_ActivationEmpty = "Activation cannot be null or empty";
        public static string String_AccountInsufficientFunds = "Account has insufficient funds";
        public static string String_AccountSuspened = "Account suspended";
        public static string String_XmlError = "XML Error";

        public static string String_DidNotContactServerIn14Days = "Unable to verify licence. Please check internet settings, or contact your systems integrator.";

        /// <summary>
        /// Values LicenceResult does not define map to Unknown.
        /// </summary>
        public static Config.LicenceResult ToLicenceResult(int iValue)
        {
            if (Enum.IsDefined(typeof(Config.LicenceResult), iValue) == true)
                return (Config.LicenceResult)(iValue);

            return Config.LicenceResult.Unknown;
        }

        public static Config.LicenceResult ToLicenceResult(string value)
        {
            // Text is read through ToInt, so unparseable text becomes 0, which then maps to
            // whatever LicenceResult defines for 0, or to Unknown.
            return ToLicenceResult(ToInt(value));
        }

        /// <summary>
        /// Keeps the first real result: the old value is replaced only while it is Unknown or zero,
        /// so a later result cannot overwrite an earlier recorded one.
        /// </summary>
        public static Config.LicenceResult AdjustErrorLicenceResult(Config.LicenceResult oldResult, Config.LicenceResult newResult)
        {
            if (oldResult == Config.LicenceResult.Unknown || oldResult == 0)
                return newResult;
            else
                return oldResult;
        }
        #endregion

        #region VS200

        public static ErrorType Seltalor3_VS200_OTP_NewVisitor(int iSolnovanCardRangeReaderRef, string ip, int iAreaGroup, int iCancelledCardRef, string FirstName, string  Surname, string Phone, long OTP, long cloudVisitorId, DateTime dt, out int iCardRef)
        {
            iCardRef = 0;
            int iFunctionResult = 0;

            try
            {
                // OTP and cloud visitor id are sent as decimal text, and the date as a yyyymmdd
                // integer built as in Seltalor3_VisitorVS100; iCardRef stays zero unless the
                // native side writes it.
                iFunctionResult = WelteDor.Seltalor3.LibWrap.Seltalor3_VS200_OTP_NewVisitor(iSolnovanCardRangeReaderRef, ActivationKey, ip, iAreaGroup, iCancelledCardRef, FirstName, Surname, Phone, OTP.ToString(), cloudVisitorId.ToString(), dt.Year * 10000 + dt.Month * 100 + dt.Day, ref iCardRef);
            }
            catch
            {
                iFunctionResult = 9002;  // Exception data are incorrect
            }

            return ToErrorType(iFunctionResult);
        }

        public static ErrorType Seltalor3_VS200_GetLogs(string ip, out string xml)
        {
            xml = string.Empty;

            int iFunctionResult = 0;

            // Log XML is limited to the 4096-character buffer; the ref size carries the capacity
            // in and the written length out.
            StringBuilder sbXml = new StringBuilder(4096);
            int iXmlSize = sbXml.Capacity;

            try
            {
                iFunctionResult = WelteDor.Seltalor3.LibWrap.Seltalor3_VS200_GetLogs(Tools.ActivationKey, ip, sbXml, ref iXmlSize);
            }
            catch
            {
                iFunctionResult = 9002;  // Exception data are incorrect
            }

            ErrorType enumResult = ToErrorType(iFunctionResult);

            // Text is read only on Success with a positive length; otherwise xml stays empty.
            if (enumResult == ErrorType.Success && iXmlSize > 0)
                xml = sbXml.ToString(0, iXmlSize);

            sbXml = null;

            return enumResult;
        }

        /// <summary>
        /// Passes the log date and cloud reference straight through, together with a newly built
        /// activation string.
        /// </summary>
        public static ErrorType Seltalor3_VS200_SetLogs(string ip, int iLogDate, int iCloudRef)
        {
            int iFunctionResult = 0;

            try
            {
                iFunctionResult = WelteDor.Seltalor3.LibWrap.Seltalor3_VS200_SetLogs(Tools.ActivationKey, ip, iLogDate, iCloudRef);
            }
            catch
            {
                iFunctionResult = 9002;  // Exception data are incorrect
            }

            return ToErrorType(iFunctionResult);
        }


        #endregion

        #endregion
    }
}
