/*
 * Keeps the raw enrollment reply payload and reads fields from it on demand. Quality and Content
 * are read from its first two 16-bit values. Template is the part after the first 8 bytes, copied
 * once and then cached.
 */
using System;

namespace AlroRio
{
    internal class StartEnrollmentResponse: Response
    {
        /// <summary>
        /// This stays null when the reply had no payload, because Response calls FromByteArray only
        /// for a non-empty payload.
        /// </summary>
        byte[] responseData;
        protected override void FromByteArray(byte[] buffer)
        {
            this.responseData = buffer;
        }

        /// <summary>
        /// Returns the whole payload, including the 8 leading bytes that Template skips.
        /// </summary>
        public byte[] Image
        {
            get { return this.responseData; }
        }

        /// <summary>
        /// Reads bytes 0 and 1. BitConverter throws if no payload was received or it is shorter
        /// than 2 bytes.
        /// </summary>
        public UInt16 Quality
        {
            get
            {
                return BitConverter.ToUInt16(this.responseData, 0);
            }
        }

        /// <summary>
        /// Reads bytes 2 and 3. It needs a payload of at least 4 bytes.
        /// </summary>
        public UInt16 Content
        {
            get
            {
                return BitConverter.ToUInt16(this.responseData, 2);
            }
        }

        byte[] template = null;

        /// <summary>
        /// Returns null when there was no payload. A payload of 8 bytes or fewer gives an empty
        /// array, and a 40-byte payload gives a 32-byte template. The copy is made on the first
        /// read and reused afterwards.
        /// </summary>
        public byte[] Template
        {
            get
            {
                if (this.responseData == null) return null;
                if (this.template == null)
                {
                    this.template = new byte[Math.Max(0, this.responseData.Length - 8)];
                    if (this.template.Length > 0)
                    {
                        System.Array.Copy(this.responseData, 8, this.template, 0, this.template.Length);
                    }
                }
                return this.template;
            }
        }
    }
}
