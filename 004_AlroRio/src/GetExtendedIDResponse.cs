/*
 * Keeps the reply buffer reference itself as the extended ID, without trimming.
 */
namespace AlroRio
{
    internal class GetExtendedIDResponse : Response
    {
        protected override void FromByteArray(byte[] buffer)
        {
            ExtendedID = buffer;
        }

        public byte[] ExtendedID { get; set; }
    }
}
