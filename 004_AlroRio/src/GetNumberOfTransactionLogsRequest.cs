/*
 * Requests the transaction log count, sending a four-byte flag that says whether already-read
 * transactions are left out.
 */
using System;

namespace AlroRio
{
    internal class GetNumberOfTransactionLogsRequest : Request
    {
        public GetNumberOfTransactionLogsRequest()
        {
            CommandID = 0x742;
            RequestType = Ralsalio3DRequestEnum.GetNumberOfTransactionLogs;
        }

        protected override byte[] GetRequestSpecificData()
        {
            // The new array starts as all zeros, so false sends four zero bytes; true overwrites
            // them with the int 1.
            var requestSpecificData = new byte[4];
            if (ExcludeReadTransactions)
            {
                Array.Copy(BitConverter.GetBytes(1), requestSpecificData, 4);
            }
            return requestSpecificData;
        }

        public bool ExcludeReadTransactions { get; set; }        
    }
}
