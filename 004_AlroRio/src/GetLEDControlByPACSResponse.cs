/*
 * Reads from byte 0 who drives the LEDs: the device itself, or PACS over one or two lines.
 */
namespace AlroRio
{
    internal class GetLEDControlByPACSResponse : Response
    {
        protected override void FromByteArray(byte[] buffer)
        {
            LEDControlMode = (LEDControlModeEnum)buffer[0];
        }

        public LEDControlModeEnum LEDControlMode { get; private set; }
    }
}
