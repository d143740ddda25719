/*
 * Selects one of two fixed finger-format and algorithm-version pairs for command 0x079B, using
 * IdentificationMode.
 */
namespace AlroRio
{
    internal class SetFingerFormatRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            byte[] data = new byte[2 * 4]; // size of data[] in bytes

            //  0x0000	fingerformat
            data[0] = (byte)(this.IdentificationMode ? 6 : 5);

            //  0x0004	algorithmVersion
            data[4] = (byte)(this.IdentificationMode ? 3 : 0);

            return data;
        }

        public SetFingerFormatRequest()
        {
            CommandID = 0x079B;
            RequestType = Ralsalio3DRequestEnum.SetFingerFormat;
        }

        public bool IdentificationMode { get; set; }
    }
}
