/*
 * Request with no payload of its own; it only sets its command ID and request type.
 */
namespace AlroRio
{
    internal class ESIHostModeRequest : Request
    {   
        public ESIHostModeRequest()
        {
            CommandID = 0x675;
            RequestType = Ralsalio3DRequestEnum.ESIHostMode;
        }
    }
}
