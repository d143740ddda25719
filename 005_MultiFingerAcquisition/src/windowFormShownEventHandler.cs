/*
 * Internal callback signature with no arguments and no return value.
 */
namespace MultiFingerAcquisition
{
    internal delegate void windowFormShownEventHandler();
}
