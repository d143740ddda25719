/*
 * Request with no payload of its own; it only sets its command ID and request type.
 */
namespace AlroRio
{
    internal class GetBiometricModeRequest : Request
    {   
        public GetBiometricModeRequest()
        {
            CommandID = 0x72E;
            RequestType = Ralsalio3DRequestEnum.GetBiometricMode;
        }
    }
}
