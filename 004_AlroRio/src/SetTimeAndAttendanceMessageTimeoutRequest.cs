/*
 * Sends the time-and-attendance message timeout as a one-word payload for command 0x0863.
 */
namespace AlroRio
{
    internal class SetTimeAndAttendanceMessageTimeoutRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            // Only byte 0 is set. The property is a byte, so values are limited to 0 to 255 and
            // the other three bytes of the word stay zero.
            byte[] data = new byte[1 * 4];//MessageTimeout;

            //0x0000	messageTimeout	int	10	

            data[0] = this.MessageTimeout;

            return data; // See Also Request for non-null response

        }

        public SetTimeAndAttendanceMessageTimeoutRequest()
        {
            CommandID = 0x0863;
            // The default of 10 matches the table default shown above.
            this.MessageTimeout = 10;
            RequestType = Ralsalio3DRequestEnum.SetTimeAndAttendanceMessageTimeout;
        }

        public byte MessageTimeout { get; set; }
    }
}
