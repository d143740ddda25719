/*
 * Reads the device's read-only flag: byte 0 equal to 1 means true, and any other value means
 * false.
 */
namespace AlroRio
{
    internal class ESIGetReadOnlyModeResponse : Response
    {
        protected override void FromByteArray(byte[] buffer)
        {
            ReadOnly = buffer[0] == (byte)1;
        }

        public bool ReadOnly { get; private set; }        
    }
}
