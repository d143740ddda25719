/*
 * Request with no payload of its own; it only sets its command ID and request type.
 */
namespace AlroRio
{
    internal class GetFingerDataFormatRequest : Request
    {
        public GetFingerDataFormatRequest()
        {
            CommandID = 0x79A;
            RequestType = Ralsalio3DRequestEnum.GetFingerDataFormat;
        }
    }
}
