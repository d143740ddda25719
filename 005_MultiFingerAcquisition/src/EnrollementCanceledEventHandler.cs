/*
 * Internal callback signature for an enrollment cancel notice; it takes no arguments and returns
 * nothing.
 */
namespace MultiFingerAcquisition
{
    internal delegate void EnrollementCanceledEventHandler();
}
