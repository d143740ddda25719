/*
 * Reads the finger data format from byte 0 and the BUR search type from byte 4, so the reply must
 * be at least five bytes long.
 */
namespace AlroRio
{
    internal class GetFingerDataFormatResponse : Response
    {
        protected override void FromByteArray(byte[] buffer)
        {
            Format = (FingerDataFormatEnum)buffer[0];
            BURSearchType = (BURSearchTypeEnum)buffer[4];
        }

        public FingerDataFormatEnum Format { get; private set; }
        public BURSearchTypeEnum BURSearchType { get; private set; }
    }
}
