using System;
using System.Text;

namespace AlroRio
{
    internal class GetTransactionLogRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            byte[] data = new byte[ 3 * 4];
            // The flag is inverted on the wire: ReturnReadEntries false sends 1 (new logs only),
            // and true sends 0 (all logs).
            data[0] = (byte)(this.ReturnReadEntries ? 0 : 1);
            data[4] = (byte)(this.MarkReturnedEntriesAsRead ? 1 : 0);
            Array.Copy(BitConverter.GetBytes(this.MaxEntriesToReturn), 0, data, 2 * 4, 4);
            // Offset	Name         Type   Default       Notes
            // 0x0000	readMode     Int    0             1 for only new logs, 0 return all (read and unread)
            // 0x0004	markAsRead   Int    1             Whether or not to mark all returned entries as read
            // 0x0008	Entry count	 Int   ALL WAYS (-1)

            return data;
        }

        public GetTransactionLogRequest()
        {
            CommandID = 0x08E2;
            // -1 asks for every entry.
            MaxEntriesToReturn = -1;
            RequestType = Ralsalio3DRequestEnum.GetTransactionLog;
        }

        public bool ReturnReadEntries { get; set; }

        public bool MarkReturnedEntriesAsRead { get; set; }

        public int MaxEntriesToReturn { get; set; }
    }
}
