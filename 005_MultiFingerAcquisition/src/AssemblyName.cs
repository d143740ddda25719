using System.Collections.Generic;

namespace MultiFingerAcquisition
{
    /// <summary>
    /// List of the assembly name for each device
    /// </summary>
    public struct AssemblyName
    {
        /// <summary>
        /// These names go to Assembly.Load by simple name, so each must match a deployable
        /// assembly.
        /// </summary>
        public static string ASSEMBLY_MORPHOKIT = "Sagem.RalsalioKit";
        public static string ASSEMBLY_DUMMYDEVICE = "DummyDevice";
       
        /// <summary>
        /// Maps a device type to the assembly that holds its driver. Any type without a case,
        /// NO_DEVICE included, yields an empty string, which callers treat as unsupported.
        /// </summary>
        internal static string GetAssemblyNameByDeviceType(DeviceType item)
        {
            string assemblyName = string.Empty;
            switch (item)
            {
                case DeviceType.MORPHOKIT:
                    assemblyName = AssemblyName.ASSEMBLY_MORPHOKIT;
                    break;
                case DeviceType.DUMMYDEVICE:
                    assemblyName = AssemblyName.ASSEMBLY_DUMMYDEVICE;
                    break;

                default:
                    break;
            }

            return assemblyName;
        }
    }
}
