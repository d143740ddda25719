/*
 * Request with no payload of its own; it only sets its command ID and request type.
 */
namespace AlroRio
{
    internal class GetLEDControlByPACSRequest : Request
    {
        public GetLEDControlByPACSRequest()
        {
            CommandID = 0x7B5;
            RequestType = Ralsalio3DRequestEnum.GetLEDControlByPACS;
        }
    }
}
