/*
 * Treats a first payload byte of 0x01 as success for command 0x0469.
 */
namespace AlroRio
{
    internal class EraseTemplatesResponse : Response
    {

        protected override void FromByteArray(byte[] buffer)
        {
            // Unlike the download reply, success here is 0x01. With no payload this is never
            // called, and Success stays false.
            this.Success = buffer[0] == 0x01;
        }

        public bool Success { get; private set; }
    }
}
