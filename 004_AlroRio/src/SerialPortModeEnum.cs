/*
 * Two serial port modes: AES is 0, ClearText is 1.
 */
namespace AlroRio
{
    public enum SerialPortModeEnum
    {
        AES,
        ClearText
    }
}
