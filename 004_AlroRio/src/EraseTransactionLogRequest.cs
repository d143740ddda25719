/*
 * Sends a one-word payload selecting which transaction-log entries command 0x0740 erases.
 */
namespace AlroRio
{
    internal class EraseTransactionLogRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            byte[] data = new byte[4 * 1];
            // The flag is inverted on the wire: EraseAllEntries true sends 0 and false sends 1.
            // Bytes 1 to 3 stay zero.
            data[0] = (byte)(EraseAllEntries ? 0 : 1);
            return data; // See Also Request for non-null response
        }

        public EraseTransactionLogRequest()
        {
            CommandID = 0x0740;
            RequestType = Ralsalio3DRequestEnum.EraseTransactionLog;
        }

        public bool EraseAllEntries { get; set; }
    }
}
