/*
 * Asks for device status with command 0x0300. It sends no payload, so the packet is only the
 * 20-byte header and trailer.
 */
namespace AlroRio
{
    internal class GetDeviceStatusRequest : Request
    {
        public GetDeviceStatusRequest()
        {
            CommandID = 0x0300;
            RequestType = Ralsalio3DRequestEnum.GetDeviceStatus;
        }
    }
}
