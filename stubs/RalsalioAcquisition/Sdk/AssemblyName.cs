// Stand-in for the Ralsalio.RalsalioAcquisition fingerprint SDK (outside code, not available):
// the driver assembly names by device type.
namespace Ralsalio.RalsalioAcquisition
{
    public struct AssemblyName
    {
        public static string ASSEMBLY_ACTIVE_MACI = "Ralsalio.ActiveMaci";
        public static string ASSEMBLY_MORPHOKIT = "Ralsalio.RalsalioKitDevice";
        public static string ASSEMBLY_MORPHOSMART = "Ralsalio.RalsalioSmart";
        public static string ASSEMBLY_MORPHOKIT_FVP = "Ralsalio.RalsalioKitFvp";
        public static string ASSEMBLY_DUMMYDEVICE = "Ralsalio.DummyDevice";

        /// <summary>
        /// Empty for a type without its own driver assembly.
        /// </summary>
        public static string GetAssemblyNameByDeviceType(DeviceType deviceType)
        {
            switch (deviceType)
            {
                case DeviceType.ACTIVE_MACI: return ASSEMBLY_ACTIVE_MACI;
                case DeviceType.RALSALIO_KIT: return ASSEMBLY_MORPHOKIT;
                case DeviceType.RALSALIO_SMART: return ASSEMBLY_MORPHOSMART;
                case DeviceType.RALSALIO_KIT_FVP: return ASSEMBLY_MORPHOKIT_FVP;
                case DeviceType.DUMMY_DEVICE: return ASSEMBLY_DUMMYDEVICE;
                default: return string.Empty;
            }
        }
    }
}
