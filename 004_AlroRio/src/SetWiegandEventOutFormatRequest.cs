/*
 * Sets which Wiegand format is sent for an event type with command 0x07E6. It sends a four-word
 * payload, and the optional data word is filled only for heartbeat events.
 */
using System;
using System.Text;

namespace AlroRio
{
    internal class SetWiegandEventOutFormatRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            // 0x0000	eventType	 Int	0	N/A
            // 0x0004	Format	 Int	0	Wiegand Format
            // 0x0008	optionalData	 Int	 0 Heartbeat only

            byte[] data = new byte[4 * 4];
            // Only the low byte of each enum value goes into its word.
            data[0] = (byte)this.EventType;
            data[4] = (byte)this.Format;
            // OptionalData is written as a full 32-bit value at byte 8, but only for HeartBeat.
            // For every other event type that word stays zero, whatever OptionalData holds.
            if (EventType == WiegandEventTypeEnum.HeartBeat)
            {
                Array.Copy(BitConverter.GetBytes(OptionalData), 0, data, 8, 4);
            }
            return data;   
        }

        public SetWiegandEventOutFormatRequest()
        {
            CommandID = 0x07E6;
            RequestType = Ralsalio3DRequestEnum.SetWiegandEventOutFormat;
        }

        public WiegandEventTypeEnum EventType { get; set; }

        public WiegandFormatEnum Format { get; set; }

        public int OptionalData { get; set; }
    }
}
