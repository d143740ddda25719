/*
 * Casts the first reply byte to the bypass mode; a byte other than 0 or 1 yields an unnamed enum
 * value rather than an error.
 */
namespace AlroRio
{
    internal class GetBiometricModeResponse : Response
    {
        protected override void FromByteArray(byte[] buffer)
        {
            BypassMode = (BypassBiometricVerificationModeEnum)buffer[0];
        }

        public BypassBiometricVerificationModeEnum BypassMode { get; private set; }        
    }
}
