/*
 * Sends a one-word payload naming the Wiegand event type whose output format command 0x07E8
 * resets.
 */
namespace AlroRio
{
    internal class ResetWiegandEventOutFormatRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            byte[] data = new byte[4];
            // Only the low byte of the enum value is written. The other three bytes of the word
            // stay zero.
            data[0] = (byte)this.EventType;
            return data;
        }

        public ResetWiegandEventOutFormatRequest()
        {
            CommandID = 0x07E8;
            RequestType = Ralsalio3DRequestEnum.ResetWiegandEventOutFormat;
        }

        public WiegandEventTypeEnum EventType { get; set; }
    }
}
