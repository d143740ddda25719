/*
 * Who controls the LEDs: the device itself, or PACS over one or two lines.
 */
namespace AlroRio
{
    public enum LEDControlModeEnum
    {   
        DeviceControlled = 0x00,
        PACSSingleLine = 0x01,
        PACSTwoLines = 0x02,
    }
}
