/*
 * Encodes DateAndTime as six 32-bit integers for command 0x0822: year, month, day, hour, minute
 * and second, in that order. Each is written with BitConverter, so in host byte order.
 */
using System;
using System.Text;

namespace AlroRio
{
    internal class SetDateTimeRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            byte[] data = new byte[6 * 4];
            // These values come from DateAndTime as DateTime reports them, with month 1 to 12 and
            // hour 0 to 23. Milliseconds and the DateTime kind are not sent, and no time-zone
            // conversion is done.
            System.Array.Copy(BitConverter.GetBytes(this.DateAndTime.Year), 0, data, 0, 4);
            System.Array.Copy(BitConverter.GetBytes(this.DateAndTime.Month), 0, data, 4, 4);
            System.Array.Copy(BitConverter.GetBytes(this.DateAndTime.Day), 0, data, 8, 4);
            System.Array.Copy(BitConverter.GetBytes(this.DateAndTime.Hour), 0, data, 12, 4);
            System.Array.Copy(BitConverter.GetBytes(this.DateAndTime.Minute), 0, data, 16, 4);
            System.Array.Copy(BitConverter.GetBytes(this.DateAndTime.Second), 0, data, 20, 4);
            return data;
        }

        public SetDateTimeRequest()
        {
            CommandID = 0x0822;
            RequestType = Ralsalio3DRequestEnum.SetDateTime;
        }

        public DateTime DateAndTime { get; set; }
    }
}
