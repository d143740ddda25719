/*
 * Request with no payload of its own; it only sets its command ID and request type.
 */
namespace AlroRio
{
    internal class GetDeviceTypeRequest : Request
    {
        public GetDeviceTypeRequest()
        {
            CommandID = 0xD4;
            RequestType = Ralsalio3DRequestEnum.GetDeviceType;
        }
    }
}
