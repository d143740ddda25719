/*
 * Request with no payload of its own; it only sets its command ID and request type.
 */
namespace AlroRio
{
    internal class ESIGetReadOnlyModeRequest : Request
    {   
        public ESIGetReadOnlyModeRequest()
        {
            CommandID = 0x699;
            RequestType = Ralsalio3DRequestEnum.ESIGetReadOnlyMode;
        }
    }
}
