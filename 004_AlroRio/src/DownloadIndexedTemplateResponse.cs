/*
 * Treats a first payload byte of 0x00 as success for command 0x046C.
 */
namespace AlroRio
{
    internal class DownloadIndexedTemplateResponse : Response
    {
        protected override void FromByteArray(byte[] buffer)
        {
            // This runs only when the reply carries a payload, so an empty reply leaves Success
            // false.
            this.Success = buffer[0] == 0x00;
        }

        public bool Success { get; set; }
    }
}
