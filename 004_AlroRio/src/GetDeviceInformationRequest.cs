/*
 * Asks for device information with command 0x0706. It sends no payload, so the packet is 20 bytes.
 */
namespace AlroRio
{
    internal class GetDeviceInformationRequest : Request
    {
        public GetDeviceInformationRequest()
        {
            CommandID = 0x0706;
            RequestType = Ralsalio3DRequestEnum.GetDeviceInformation;
        }
    }
}
