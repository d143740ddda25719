/*
 * Reads the log count as an unsigned 32-bit value from the first four reply bytes.
 */
using System;

namespace AlroRio
{
    internal class GetNumberOfTransactionLogsResponse : Response
    {
        protected override void FromByteArray(byte[] buffer)
        {
            NumberOfTransactionLogs = BitConverter.ToUInt32(buffer, 0);
        }

        public UInt32 NumberOfTransactionLogs { get; set; }
    }
}
