/*
 * Holds kiosk configuration: a scan listener port, the enrollment type, a device IP, area group
 * and card reader values, and the VS200 database folder, login and flag options. The constructor
 * calls Clear to apply defaults, Set copies every property from another instance after clearing,
 * and IsEqual compares all of them.
 */
using System;

namespace WelteDor.Config
{
    public class Settings
    {
        #region Kiosk Settings

        public int ScanListenerPort { get; set; }

        public EnrollmentType EnrollmentType { get; set; }

        public string Seltalor3_IP { get; set; }

        public int AreaGroupType { get; set; }

        public int CardRangeReader { get; set; }

        public string VS200_DbPath { get; set; }

        public string VS200_DbUsername { get; set; }

        public string VS200_DbPassword { get; set; }

        public bool VS200_Notification { get; set; }

        public bool VS200_KeyPadExit { get; set; }
        #endregion Kiosk Settings

        public Settings()
        {
            Clear();
        }

        public void Clear()
        {
            EnrollmentType = EnrollmentType.None;
            Seltalor3_IP = string.Empty;
            ScanListenerPort = 0;
            AreaGroupType = 0;
            CardRangeReader = 0;
            VS200_DbPath = string.Empty;
            // Unlike the other strings, the username resets to "Admin" rather than to empty, so a
            // new or cleared Settings already has that login name.
            VS200_DbUsername = "Admin";
            VS200_DbPassword = string.Empty;
            VS200_Notification = false;
            VS200_KeyPadExit = false;
        }

        public string VS200_DbSettings
        {
            get
            {
                // Builds a three-line summary joined with CRLF that never shows the password. It
                // prints twelve asterisks when a password is set and nothing when it is null,
                // empty or whitespace. For example, the password secret gives "Password:
                // ************".
                return string.Format("Folder: {0}\r\nUsername: {1}\r\nPassword: {2}", VS200_DbPath, VS200_DbUsername, string.IsNullOrWhiteSpace(VS200_DbPassword) ? string.Empty : "************");
            }
        }

        #region Copy & Compare
        public void Set(Settings s)
        {
            // Clear runs first, so Set(null) restores the defaults, including the "Admin"
            // username.
            Clear();

            if (s == null)
                return;


            this.EnrollmentType = s.EnrollmentType;
            this.Seltalor3_IP = s.Seltalor3_IP;
            this.ScanListenerPort = s.ScanListenerPort;
            this.AreaGroupType = s.AreaGroupType;
            this.CardRangeReader = s.CardRangeReader;
            this.VS200_DbPath = s.VS200_DbPath;
            this.VS200_DbPassword = s.VS200_DbPassword;
            this.VS200_DbUsername = s.VS200_DbUsername;
            this.VS200_Notification = s.VS200_Notification;
            this.VS200_KeyPadExit = s.VS200_KeyPadExit;
        }

        public bool IsEqual(Settings s)
        {
            if (s == null) return false;
            // All ten properties are compared. String fields use ordinal, case-sensitive
            // comparison and must be non-null on this instance.
            return (this.AreaGroupType == s.AreaGroupType &&
                this.EnrollmentType == s.EnrollmentType &&
                this.ScanListenerPort == s.ScanListenerPort &&
                this.Seltalor3_IP.Equals(s.Seltalor3_IP, StringComparison.Ordinal) &&
                this.CardRangeReader == s.CardRangeReader &&
                this.VS200_DbPassword.Equals(s.VS200_DbPassword, StringComparison.Ordinal) &&
                this.VS200_DbPath.Equals(s.VS200_DbPath, StringComparison.Ordinal) &&
                this.VS200_DbUsername.Equals(s.VS200_DbUsername, StringComparison.Ordinal) &&
                this.VS200_Notification == s.VS200_Notification &&
                this.VS200_KeyPadExit == s.VS200_KeyPadExit);
        }
        #endregion
    }
}
