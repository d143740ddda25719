/*
 * Contract for one acquisition device used by COM clients. It reports device info, runs an
 * enrollment that returns an ISlapEnrollmentResult, cancels an acquisition with an int result, and
 * takes connection and biometric settings by string name. Image, acquisition and enrollment
 * callbacks are attached and detached through Register and Unregister pairs, each pair taking the
 * same delegate type.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    [Guid("AA142189-D072-4FFC-A381-2ED731DBB147"), ComVisible(true)]
    public interface ISlapAcquisitionDevice
    {
        ISlapAcquisitionDeviceInfo GetDeviceInfo();

        ISlapEnrollmentResult Enroll();

        int CancelAcquisition();

        void SetConnectionParameter(string parameterName, Object parameterValue);

        void SetBiometricParameter(string parameterName, Object parameterValue);

        void Disconnect();

        void RegisterImageEvent(ImageEventHandler ImageEvent);

        void UnregisterImageEvent(ImageEventHandler ImageEvent);

        void RegisterAcquisitionEvent(AcquisitionEventHandler AcquisitionEvent);

        void UnregisterAcquisitionEvent(AcquisitionEventHandler AcquisitionEvent);

        void RegisterEnrollmentEvent(EnrollmentEventHandler EnrollmentEvent);

        void UnregisterEnrollmentEvent(EnrollmentEventHandler EnrollmentEvent);
    }
}
