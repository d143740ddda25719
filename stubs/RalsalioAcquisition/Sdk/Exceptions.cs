// Stand-in for the Ralsalio.RalsalioAcquisition fingerprint SDK (outside code, not available):
// the exceptions the capture component catches and throws.
using System;

namespace Ralsalio.RalsalioAcquisition
{
    public class IEDException : Exception
    {
        public IEDException(string message, ErrorCodes errorCode) : base(message) { ErrorCode = errorCode; }
        public ErrorCodes ErrorCode { get; }
        public string ErrorMessage => Message;
    }

    public class LicenseException : IEDException { public LicenseException() : base("Not enough rights.", ErrorCodes.RALSALIO_NOT_ENOUGH_RIGHTS) { } }
    public class CoderException : IEDException { public CoderException(string message) : base(message, ErrorCodes.RALSALIO_INTERNAL_ERROR) { } }
    public class DeviceTypeNotFound : IEDException { public DeviceTypeNotFound() : base("Device type not found.", ErrorCodes.RALSALIO_INVALID_DEVICE) { } }
    public class NoDeviceException : IEDException { public NoDeviceException() : base("No device.", ErrorCodes.RALSALIO_INVALID_DEVICE) { } }
    public class InvalidDeviceIdentifierException : IEDException { public InvalidDeviceIdentifierException(string message) : base(message, ErrorCodes.RALSALIO_INVALID_DEVICE) { } }
    public class InvalidParameterException : IEDException
    {
        public InvalidParameterException() : this("Invalid parameter.") { }
        public InvalidParameterException(string message) : base(message, ErrorCodes.RALSALIO_INVALID_ARG) { }
    }
    public class MethodNotImplementedException : IEDException { public MethodNotImplementedException(string message) : base(message, ErrorCodes.RALSALIO_INTERNAL_ERROR) { } }
    public class ConsolidationException : IEDException { public ConsolidationException(string message) : base(message, ErrorCodes.RALSALIO_INVALID_ARG) { } }
    public class TimeoutException : IEDException { public TimeoutException() : base("Timeout.", ErrorCodes.RALSALIO_TIMEOUT) { } }
    public class EnrollmentException : IEDException { public EnrollmentException() : base("Enrollment failed.", ErrorCodes.RALSALIO_NOT_ENROLLED) { } }
    public class CancelAcquisitionException : IEDException { public CancelAcquisitionException() : base("Acquisition canceled.", ErrorCodes.RALSALIO_CANCEL_LIVE_ACQUISITION) { } }
    public class InternalException : IEDException { public InternalException() : base("Internal error.", ErrorCodes.RALSALIO_INTERNAL_ERROR) { } }
    public class FingersNoMatchException : IEDException { public FingersNoMatchException() : base("Fingers do not match.", ErrorCodes.RALSALIO_NO_HIT) { } }
    public class BadQualityException : IEDException { public BadQualityException() : base("Bad quality.", ErrorCodes.RALSALIO_BAD_QUALITY) { } }
    public class FalseFingerDetectedException : IEDException { public FalseFingerDetectedException() : base("False finger detected.", ErrorCodes.RALSALIO_FALSE_FINGER_DETECTED) { } }
    public class MoistFingerException : IEDException { public MoistFingerException() : base("Moist finger.", ErrorCodes.RALSALIO_MOIST_FINGER) { } }
}
