/*
 * Builds the request payload for command 0x046C, whose shape depends on SendUseRecord. With
 * SendUseRecord set, it sends the record bytes padded to a whole number of 32-bit words. Otherwise
 * it sends only a single word holding the record's length.
 */
using System;
using System.Text;

namespace AlroRio
{
    internal class DownloadIndexedTemplateRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            byte[] data = null;

            // When SendUseRecord is set, the first 4 bytes stay zero and the record starts at byte
            // 4.
            if (this.SendUseRecord)
            {
                // The record is padded up to the next multiple of 4, as Request.ToByteArray
                // requires. For example, a 10-byte record gives padding 2, so the array is 4 + 10
                // + 2 = 16 bytes.
                int padding = this.UserRecord.Length % 4;

                data = new byte[4 + this.UserRecord.Length + (padding == 0 ? 0 : 4 - padding)];
                System.Array.Copy(this.UserRecord, 0, data, 4, this.UserRecord.Length);
            }
            else
            {
                data = new byte[4];
                // Array.Copy with only a count copies the 4 bytes of the length, in host byte
                // order, into word 0. UserRecord must be non-null even on this path.
                System.Array.Copy(BitConverter.GetBytes(this.UserRecord.Length), data, 4);
            }

            return data;
        }

        public DownloadIndexedTemplateRequest()
        {
            CommandID = 0x046C;
            RequestType = Ralsalio3DRequestEnum.DownloadIndexedTemplate;
        }


        public bool SendUseRecord { get; set; }

        public byte[] UserRecord { get; set; }
    }
}
