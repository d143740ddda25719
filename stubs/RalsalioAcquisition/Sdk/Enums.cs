// Stand-in for the Ralsalio.RalsalioAcquisition fingerprint SDK (outside code, not available):
// the enumerations the capture component (002) uses.
namespace Ralsalio.RalsalioAcquisition
{
    public enum DeviceType
    {
        NONE = 0,
        ACTIVE_MACI,
        RALSALIO_KIT,
        RALSALIO_SMART,
        RALSALIO_SMART_OPTIC,
        RALSALIO_KIT_FVP,
        MSO_FVP,
        PKSC_LITE,
        PKSC_FVP,
        VALSAREN,
        DUMMY_DEVICE,
    }

    public enum ErrorCodes
    {
        RALSALIO_OK = 0,
        RALSALIO_OK_LOW_QUALITY = 1,
        RALSALIO_INTERNAL_ERROR = -1,
        RALSALIO_INVALID_ARG = -2,
        RALSALIO_INVALID_CONTEXT = -3,
        RALSALIO_INVALID_DEVICE = -4,
        RALSALIO_IO_ERROR = -5,
        RALSALIO_TIMEOUT = -6,
        RALSALIO_CANCEL_LIVE_ACQUISITION = -7,
        RALSALIO_NOT_ENOUGH_RIGHTS = -8,
        RALSALIO_NOT_ENROLLED = -9,
        RALSALIO_NO_HIT = -10,
        RALSALIO_BAD_QUALITY = -11,
        RALSALIO_FALSE_FINGER_DETECTED = -12,
        RALSALIO_MOIST_FINGER = -13,
    }

    /// <summary>
    /// Finger position reported to the finger event handler.
    /// </summary>
    public enum FingerEventStatus
    {
        FINGER_LOST = 0,
        FINGER_DETECTED,
        FINGER_OK,
        FINGER_MISPLACED,
        MOVE_FINGER_UP,
        MOVE_FINGER_DOWN,
        MOVE_FINGER_LEFT,
        MOVE_FINGER_RIGHT,
        PRESS_FINGER_HARDER,
        REMOVE_FINGER,
        LATENT,
        LIVE_OK,
    }

    /// <summary>
    /// Numbers line up with CALLAREL_IRalsalioKit.TemplateFormat, which the component maps by number.
    /// </summary>
    public enum TemplateFormat
    {
        TFORMAT_NONE = 0,
        PK = 1,
        CFV = 2,
        ISO_19794_2_2005 = 3,
    }

    public enum AcquisitionModeStrategy
    {
        NONE = 0,
    }

    public enum CoderAlgorithm
    {
        RALSALIO_DEFAULT_ALGO = 0,
    }

    public enum SecurityLevel
    {
        VERY_LOW = 0,
    }

    public enum EnrollmentSecurityLevel
    {
        VERY_LOW = 0,
    }
}
