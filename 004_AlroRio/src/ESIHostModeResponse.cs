/*
 * Success is true only when the first reply byte is exactly 1; any other value reads as false.
 */
namespace AlroRio
{
    internal class ESIHostModeResponse : Response
    {
        protected override void FromByteArray(byte[] buffer)
        {
            Success = buffer[0] == (byte)1;
        }

        public bool Success { get; private set; }        
    }
}
