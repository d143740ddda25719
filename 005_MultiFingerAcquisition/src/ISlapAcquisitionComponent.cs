/*
 * Top-level acquisition entry point for COM clients. Settings go in by string name with an untyped
 * value, split into connection, biometric and GUI groups; a device type is bound, the available
 * device types can be listed, and RunEnrollment returns the images and templates.
 */
using MultiFingerAcquisition;
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    [Guid("DF790A7D-FBB4-4D7C-8F80-647B2670323F"), ComVisible(true)]
    public interface ISlapAcquisitionComponent
    {
        /// <summary>
        /// The name is a plain string and the value is an Object, so the compiler checks neither
        /// the name nor the value's type.
        /// </summary>
        void SetConnectionParameter(string parameterName, Object parameterValue);

        void SetBiometricParameter(string parameterName, Object parameterValue);

        void SetGUIParameter(string parameterName, Object parameterValue);

        void BindEnrollmentDevice(DeviceType device);

        DeviceType[] CheckAvailableComponents();

        ISlapEnrollmentResult RunEnrollment();
    }
}
