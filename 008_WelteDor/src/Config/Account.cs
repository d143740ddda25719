/*
 * Holds activation keys and account licence state as mutable objects that apply defaults through
 * Clear on construction, copy field by field with Set, and, for Account, compare with IsEqual. Set
 * always clears before its null check, so a null source resets the target rather than leaving it
 * unchanged.
 */
using System;

namespace WelteDor.Config
{
    public class Activation
    {
        public string ProductKey { get; set; }

        public string ActivationKey { get; set; }

        public Activation()
        {
            // Both keys therefore start as empty strings, never null.
            Clear();
        }

        public void Clear()
        {
            ActivationKey = string.Empty;
            ProductKey = string.Empty;
        }

        #region Copy & Compare
        public void Set(Activation a)
        {
            Clear();

            if (a == null)
                return;

            ActivationKey = a.ActivationKey;
            ProductKey = a.ProductKey;
        }
        #endregion
    }

    public class Account
    {
        /// <summary>
        /// Site name
        /// </summary>
        public string SiteName { get; set; }

        public bool Active { get; set; }
        /// <summary>
        /// Licence server's date/time
        /// </summary>
        public DateTime? DtLicenceServer { get; set; }
        /// <summary>
        /// Licence result value
        /// </summary>
        public LicenceResult LicenceResult { get; set; }
        /// <summary>
        /// Licence result message
        /// </summary>
        public string LicenceMessage { get; set; }

        public Account()
        {
            Clear();
        }

        public void Clear()
        {
            SiteName = string.Empty;
            Active = false;
            DtLicenceServer = null;
            // Unknown is the reset value, so a new or cleared account carries no known licence
            // result.
            LicenceResult = LicenceResult.Unknown;
            LicenceMessage = string.Empty;
        }

        #region Copy & Compare
        public void Set(Account a)
        {
            Clear();

            if (a == null)
                return;

            SiteName = a.SiteName;
            Active = a.Active;
            DtLicenceServer = a.DtLicenceServer;
            LicenceResult = a.LicenceResult;
            LicenceMessage = a.LicenceMessage;
        }
        /// <summary>
        /// Compare
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public bool IsEqual(Account a)
        {
            if (a == null) return false;
            // Only Active, LicenceMessage, LicenceResult and SiteName are compared, and
            // DtLicenceServer is ignored, so accounts that differ only in server time compare
            // equal. Strings are compared ordinally and case-sensitively, and this instance's
            // strings must be non-null because Equals is called on them.
            return (this.Active == a.Active && this.LicenceMessage.Equals(a.LicenceMessage, StringComparison.Ordinal) && this.LicenceResult == a.LicenceResult && this.SiteName.Equals(a.SiteName, StringComparison.Ordinal));
        }
        #endregion
    }
}
