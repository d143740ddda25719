/*
 * Parses a device reply of tab-separated key=value pairs into a dictionary and offers typed views
 * of selected keys. FromResult only adds entries, so a caller that reparses into the same object
 * calls Clear first, as Response and WaitForAnswer do. Numeric getters fall back to 0 and string
 * getters to an empty string when a key is absent, blank or unparsable, so a reply lacking Result
 * reads as success.
 */
using System.Collections.Generic;
using System;

namespace EVLAVIK.Requests
{
    class HttpServerResult
    {
        /// <summary>
        /// The default comparer is case-sensitive, so Result and result are different keys.
        /// </summary>
        private Dictionary<string, string> _data = new Dictionary<string, string>();


        public void Clear()
        {
            _data.Clear();
        }


        /// <summary>
        /// Example: 'Result=101\tPackageId=5' stores Result as 101 and PackageId as 5.
        /// </summary>
        public void FromResult(string result)
        {
            if (string.IsNullOrWhiteSpace(result)) { return; }

            result = result.Trim();
            // Only tabs split pairs; WaitForAnswer turns commas into tabs before calling here,
            // while Response parses the first reply as sent.
            string[] lines = result.Split('\t');
            foreach (string line in lines)
            {
                if (string.IsNullOrWhiteSpace(line)) { continue; }

                int pos = line.IndexOf("=");
                // pos < 1 drops lines without '=' and lines that start with it, since they have no
                // key.
                if (pos < 1) { continue; }

                string key = line.Substring(0, pos);
                // Only the first '=' splits, so Base64 padding such as PalmTemplates=abc= stays in
                // the value.
                string val = line.Substring(pos + 1);

                if (string.IsNullOrWhiteSpace(key)) { continue; }
                key = key.Trim();

                // When a key repeats, the first occurrence wins.
                if (_data.ContainsKey(key)) { continue; }

                if (string.IsNullOrWhiteSpace(val))
                {
                    val = string.Empty;
                }
                else
                {
                    val = val.Trim();
                }

                _data.Add(key, val);
            }

        }


        /// <summary>
        /// 'users=abc' and 'users=' both yield 0, the same as a missing key.
        /// </summary>
        private int ResultToInt(string entryName)
        {
            if (!_data.ContainsKey(entryName) || string.IsNullOrWhiteSpace(_data[entryName])) { return 0; }

            int val = 0;
            if (int.TryParse(_data[entryName], out val))
            {
                return val;
            }

            return 0;
        }



        private string ResultToString(string entryName)
        {
            if (!_data.ContainsKey(entryName) || string.IsNullOrWhiteSpace(_data[entryName])) { return string.Empty; }
            return _data[entryName];
        }






        public int Return
        {
            get
            {
                return ResultToInt(Constants.SolnovanParameter_Result);
            }
        }

        public int PackageId
        {
            get
            {
                return ResultToInt(Constants.SolnovanParameter_PackageId);
            }
        }


        public int CountUser
        {
            get
            {
                return ResultToInt(Constants.SolnovanParameter_TableUser);
            }
        }

        public int CountUserPicture
        {
            get
            {
                return ResultToInt(Constants.SolnovanParameter_TablePicture);
            }
        }


        public int CountBioData
        {
            get
            {
                return ResultToInt(Constants.SolnovanParameter_TableBioData);
            }
        }

        public int CountBioPhoto
        {
            get
            {
                return ResultToInt(Constants.SolnovanParameter_TableBioPhoto);
            }
        }

        public int CapacityUsers
        {
            get
            {
                return ResultToInt(Constants.SolnovanParameter_CapacityUsers);
            }
        }

        public int CapacityFingerPrints
        {
            get
            {
                return ResultToInt(Constants.SolnovanParameter_CapacityFingerPrints);
            }
        }

        public int CapacityBioPhotos
        {
            get
            {
                return ResultToInt(Constants.SolnovanParameter_CapacityBioPhotos);
            }
        }

        public int CapacityPalm
        {
            get
            {
                return ResultToInt(Constants.SolnovanParameter_CapacityPalm);
            }
        }

        public string SerialNumber
        {
            get
            {
                return ResultToString(Constants.SolnovanParameter_SN);
            }
        }

        public byte[] PalmTemplates
        {
            get
            {
                string str = ResultToString(Constants.SolnovanParameter_PalmTemplates);
                // Values under 21 characters give null; a longer value that is not valid Base64
                // makes FromBase64String throw FormatException, which the catch in DoTask turns
                // into PushServerRequestError.
                if (string.IsNullOrWhiteSpace(str) || str.Length < 21) { return null; }

                return Convert.FromBase64String(str);
            }
        }

    }
}
