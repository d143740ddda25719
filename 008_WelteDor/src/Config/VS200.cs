/*
 * Stores a URL and a Manual flag, which Clear sets to empty and false. Set copies both from
 * another instance, and IsEqual compares them.
 */
using System;

namespace WelteDor.Config
{
    public class VS200
    {
        public string URL { get; set; }

        public bool Manual { get; set; }

        public VS200()
        {
            Clear();
        }

        public void Clear()
        {
            URL = string.Empty;
            Manual = false;
        }

        #region Copy & Compare
        /// <summary>
        /// Set data
        /// </summary>
        /// <param name="v"></param>
        public void Set(VS200 v)
        {
            // Clearing first means a null source leaves URL empty and Manual false.
            Clear();

            if (v == null)
                return;

            this.URL = v.URL;
            this.Manual = v.Manual;
        }

        /// <summary>
        /// Compare
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public bool IsEqual(VS200 v)
        {
            if (v == null) return false;
            // The URL match is ordinal and case-sensitive, so URLs that differ only in case count
            // as different.
            return (this.URL.Equals(v.URL, StringComparison.Ordinal) && this.Manual == v.Manual);
        }
        #endregion
    }
}
