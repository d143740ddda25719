/*
 * Identifies the kind of device, with NO_DEVICE as 0, the default value of the enum.
 */
namespace MultiFingerAcquisition
{
    public enum DeviceType
    {
        NO_DEVICE = 0,
        MORPHOKIT = 1,
        DUMMYDEVICE = 2
    }
}
