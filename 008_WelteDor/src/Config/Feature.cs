/*
 * Models a feature configuration: Feature bundles a VSOption with VS100 and VS200 settings, and
 * VS100 holds a feature id, name, device limit and a dictionary of Device entries keyed by string.
 * Clear resets the scalar settings, Set copies from another instance after clearing, and IsEqual
 * compares two instances; VS100.Set also brings the device dictionary's keys in line with the
 * source's. SetDevices and IsDevicesEqual act only on devices whose keys appear in both
 * dictionaries, copying or comparing their lane and enable settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelteDor.Config
{
    public class VS100
    {
        public FeatureID FeatureID { get; set; }
        public string FeatureName { get; set; }
        public int MaximumDevices { get; set; }

        public Dictionary<string, Device> Devices { get; set; }

        public VS100()
        {
            // The dictionary is created before Clear runs, and Clear never touches Devices, so
            // entries survive every Clear call.
            Devices = new Dictionary<string, Device>();
            Clear();
        }

        public void Clear()
        {
            FeatureID = FeatureID.None;
            FeatureName = string.Empty;
            MaximumDevices = 0;
        }

        public void Set(VS100 v, bool bReplaceDevices)
        {
            Clear();

            if (v == null)
            {
                Devices.Clear();
                return;
            }
            FeatureID = v.FeatureID;
            FeatureName = v.FeatureName;
            MaximumDevices = v.MaximumDevices;

            // When true, existing Device objects are discarded, so every entry afterwards comes
            // from the source.
            if (bReplaceDevices)
                Devices.Clear();
            if (v.Devices == null || v.Devices.Count == 0)
            {
                Devices.Clear();
                return;
            }

            // New keys get the source's own Device objects, while keys already present keep their
            // existing Device unchanged. For example, ours {A, B} and source {B, C} give {A, B, C}
            // here, then the loop below drops A, leaving {B, C} with our old B.
            foreach (string ID in v.Devices.Keys)
            {
                if (!Devices.ContainsKey(ID))
                    Devices.Add(ID, v.Devices[ID]);
            }

            // Walks the keys by index from the last down instead of with foreach, because removing
            // from a Dictionary while enumerating its keys throws.
            for (int i = Devices.Keys.Count - 1; i > -1; i--)
            {
                string ID = Devices.Keys.ElementAt(i);
                if (!v.Devices.ContainsKey(ID))
                    Devices.Remove(ID);
            }
        }

        /// <summary>
        /// Only devices present in both lists are compared, using IsEqual; devices in just one list
        /// do not make this false.
        /// </summary>
        public bool IsDevicesEqual(VS100 v)
        {
            if (v == null || v.Devices == null)
                return false;
            foreach (string ID in v.Devices.Keys)
            {
                if (Devices.ContainsKey(ID))
                {
                    Device ours = Devices[ID];
                    if (!v.Devices[ID].IsEqual(ours))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only overwrites the settings of devices whose keys are in both dictionaries; it never
        /// adds or removes entries.
        /// </summary>
        public void SetDevices(VS100 v)
        {
            if (v == null || v.Devices == null)
                return;
            foreach (string ID in v.Devices.Keys)
            {
                if (Devices.ContainsKey(ID))
                {
                    Device ours = Devices[ID];
                    Device theirs = v.Devices[ID];
                    ours.Set(theirs);
                }
            }
        }

        public bool IsEqual(VS100 v, bool checkOnlyExistance)
        {
            if (v == null)
                return false;

            // Counts are compared so that, once every source key is found below, both key sets
            // must be identical.
            if (FeatureID != v.FeatureID || !FeatureName.Equals(v.FeatureName, StringComparison.Ordinal) || MaximumDevices != v.MaximumDevices || (Devices == null && v.Devices != null) || (Devices != null && v.Devices == null) || (Devices.Count != v.Devices.Count))
                return false;

            foreach (string sn in v.Devices.Keys)
            {
                if (!Devices.ContainsKey(sn))
                    return false;
                // With checkOnlyExistance set, matching keys are enough and device settings are
                // not compared.
                if (!checkOnlyExistance)
                {
                    Device ours = Devices[sn];
                    Device theirs = v.Devices[sn];
                    if (!ours.IsEqual(theirs))
                        return false;
                }
            }
            return true;
        }
    }

    public class Feature
    {
        public VSOption VSOption { get; set; }
        public VS100 VS100 { get; set; }
        public VS200 VS200 { get; set; }

        public Feature()
        {
            VS100 = new VS100();
            VS200 = new VS200();
            Clear();
        }

        public void Clear()
        {
            VSOption = VSOption.None;
            VS100.Clear();
            VS200.Clear();
        }

        public void Set(Feature f, bool bReplaceDevices)
        {
            // Clear runs first, so a null source leaves VSOption and VS100's id, name and limit
            // reset, but VS100's devices untouched.
            Clear();
            if (f == null)
                return;
            VS100.Set(f.VS100, bReplaceDevices);
            VS200.Set(f.VS200);
            VSOption = f.VSOption;
        }

        public bool IsEqual(Feature f, bool checkOnlyExistance)
        {
            if (f == null)
                return false;

            return VS100.IsEqual(f.VS100, checkOnlyExistance) && VS200.IsEqual(f.VS200) && VSOption == f.VSOption;
        }

        public bool IsVS200
        {
            get
            {
                // A blank or missing VS200 URL means false whatever VSOption says.
                if (this == null || VS200 == null || string.IsNullOrWhiteSpace(VS200.URL))
                    return false;
                return VSOption == WelteDor.Config.VSOption.VS200 || VSOption == WelteDor.Config.VSOption.VS100_VS200 || VSOption == WelteDor.Config.VSOption.VS100_VS200_VS300;
            }
        }

        public bool IsVS200_Manual
        {
            get
            {
                return IsVS200 && VS200.Manual;
            }
        }
    }
}
