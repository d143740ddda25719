/*
 * Two codes for whether biometric verification is bypassed: 0 for none, 1 for bypass.
 */
namespace AlroRio
{
    public enum BypassBiometricVerificationModeEnum
    {
        None = 0x00,
        Bypass = 0x01,        
    }
}
