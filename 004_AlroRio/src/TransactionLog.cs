using System;

namespace AlroRio
{
    /// <summary>
    /// One 64-byte log record: the user ID as an int at 0, then year, month, day, hour, minute and
    /// second as ints at 4 to 24; the rest of the record is not read.
    /// </summary>
    public class TransactionLog
    {
        public static TransactionLog FromByteArray(byte[] buffer, int offset)
        {
            return new TransactionLog
            {
                UserID = BitConverter.ToInt32(buffer, offset),
                DateAndTime = new DateTime(BitConverter.ToInt32(buffer, offset + 4), BitConverter.ToInt32(buffer, offset + 8), BitConverter.ToInt32(buffer, offset + 12), BitConverter.ToInt32(buffer, offset + 16), BitConverter.ToInt32(buffer, offset + 20), BitConverter.ToInt32(buffer, offset + 24))
            };
        }

        public int UserID { get; private set; }

        public DateTime DateAndTime { get; private set; }
    }
}
