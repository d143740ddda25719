/*
 * Internal callback signature that reports the end of an enrollment with a single success flag.
 */
namespace MultiFingerAcquisition
{
    internal delegate void EnrollementTerminatedEventHandler(bool i_b_success);
}
