using System.Collections.Generic;

namespace AlroRio
{
    internal class GetTransactionLogResponse : Response
    {
        protected override void FromByteArray(byte[] buffer)
        {
            int idx = 0;
            this.Logs = new List<TransactionLog>();

            // Records are fixed at 64 bytes, and any trailing partial record is dropped.
            while (idx + 64 <= buffer.Length)
            {
                this.Logs.Add(TransactionLog.FromByteArray(buffer, idx));
                idx += 64;
            }
        }

        // A reply with no records has no payload and is never parsed, so it keeps this empty list.
        public List<TransactionLog> Logs { get; private set; } = new List<TransactionLog>();
    }
}
