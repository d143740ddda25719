/*
 * Builds the payload that stores an extended ID for one template: a 16-byte header of four ints
 * followed by the ID bytes, zero-padded to a four-byte boundary. ExtendedID must be set before the
 * payload is built.
 */
using System;

namespace AlroRio
{
    internal class SetExtendedIDRequest : Request
    {
        public SetExtendedIDRequest()
        {
            CommandID = 0x788;
            RequestType = Ralsalio3DRequestEnum.SetExtendedID;
        }

        protected override byte[] GetRequestSpecificData()
        {
            var additionalBytes = ExtendedID.Length % 4;
            
            // Example: a 5-byte ID gives 5 % 4 = 1, so 3 pad bytes and 16 + 5 + 3 = 24 bytes in
            // all; a 4-byte ID needs no padding.
            var requestSpecificData = new byte[16 + ExtendedID.Length + (additionalBytes == 0 ? 0 : 4 - additionalBytes)];

            Array.Copy(BitConverter.GetBytes(3), 0, requestSpecificData, 0, 4);               
            Array.Copy(BitConverter.GetBytes(TemplateID), 0, requestSpecificData, 4, 4);
            // Bytes 8-11 are never written, so they stay zero.
            Array.Copy(BitConverter.GetBytes(6), 0, requestSpecificData, 12, 4);
            Array.Copy(ExtendedID, 0, requestSpecificData, 16, ExtendedID.Length);

            return requestSpecificData;
        }

        public int TemplateID { get; set; }
        public byte[] ExtendedID { get; set; }
    }
}
