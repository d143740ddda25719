/*
 * Starts an enrollment for a template ID with command 0x04B8. The payload is two words: the ID,
 * then a flag for sending the image.
 */
using System;
using System.Text;

namespace AlroRio
{
    internal class StartEnrollmentRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            byte[] data = new byte[8];

            // Array.Copy with a count of 4 puts all 4 bytes of the UInt32 ID into word 0, in host
            // byte order.
            System.Array.Copy(BitConverter.GetBytes(this.TemplateID), data, 4);
            // Word 1 becomes 1 when TransferImage is set and stays 0 otherwise.
            if (TransferImage) System.Array.Copy(BitConverter.GetBytes(1), 0, data, 4, 4);
            return data;
        }

        public StartEnrollmentRequest()
        {
            CommandID = 0x04B8;
            RequestType = Ralsalio3DRequestEnum.StartEnrollment;
        }

        public UInt32 TemplateID { get; set; }

        public bool TransferImage { get; set; }
    }
}
