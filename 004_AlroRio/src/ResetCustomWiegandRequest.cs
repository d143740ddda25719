/*
 * Sends the custom Wiegand index to reset with command 0x07E2.
 */
using System;
using System.Text;

namespace AlroRio
{
    internal class ResetCustomWiegandRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            // BitConverter.GetBytes of an int gives exactly 4 bytes, so the word-alignment check
            // in ToByteArray passes.
            return BitConverter.GetBytes(this.CustomIndex);
        }

        public ResetCustomWiegandRequest()
        {
            CommandID = 0x07E2;
            RequestType = Ralsalio3DRequestEnum.ResetCustomWiegand;
        }

        public int CustomIndex { get; set; }
    }
}
