/*
 * Asks whether SSL connection mode is on; the payload override only returns whatever the base
 * Request supplies.
 */
namespace AlroRio
{
    internal class GetSSLConnectionModeRequest : Request
    {
        public GetSSLConnectionModeRequest()
        {
            CommandID = 0x993;
            RequestType = Ralsalio3DRequestEnum.GetSSLConnectionMode;
        }

        protected override byte[] GetRequestSpecificData()
        {
            return base.GetRequestSpecificData();
        }
    }
}
