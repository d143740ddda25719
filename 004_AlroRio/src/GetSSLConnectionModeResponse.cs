/*
 * SSLModeEnabled is true only when byte 0 of the reply is exactly 1.
 */
namespace AlroRio
{
    internal class GetSSLConnectionModeResponse : Response
    {
        protected override void FromByteArray(byte[] buffer)
        {
            SSLModeEnabled = buffer[0] == (byte)1;
        }

        public bool SSLModeEnabled { get; private set; }
    }
}
