/*
 * Result codes exposed to COM, numbered 0 to 26 in the listed order. IED_NO_ERROR is 0, and every
 * other member except one carries the IED_ERR_ prefix.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    [Guid("23B49409-DC04-474B-B49A-275AA5CB2431"), ComVisible(true)]
    public enum ErrorCodes
    {
        /// <summary>
        /// Zero is also the default value of the enum, so an unset code reads as IED_NO_ERROR.
        /// </summary>
        IED_NO_ERROR = 0,
        IED_ERR_INVALID_DEVICE_IDENTIFIER = 1,
        IED_ERR_LICENSE = 2,
        IED_ERR_INVALID_PARAMETER = 3,
        IED_ERR_NULL_PARAMETER = 4,
        IED_ERR_COMMUNICATION = 5,
        IED_ERR_TIMEOUT = 6,
        IED_ERR_ENROLLMENT = 7,
        IED_ERR_VERIFY = 8,
        IED_ERR_CONSOLIDATION = 9,
        IED_ERR_INVALID_TEMPLATE = 10,
        IED_ERR_CODER = 11,
        IED_ERR_CANCEL_ACQUISITION = 12,
        IED_ERR_INTERNAL = 13,
        IED_ERR_UNKOWN = 14,
        IED_ERR_NO_HIT = 15,
        IED_ERR_FINGERS_NO_MATCH = 16,
        IED_ERR_BAD_QUALITY = 17,
        IED_ERR_FILE_NOT_FOUND = 18,
        IED_ERR_METHOD_NOT_IMPLEMENTED = 19,
        /// <summary>
        /// WARNING_BAD_QUALITY_ACCEPTED is the only member named as a warning rather than an error,
        /// yet it is nonzero, so a caller that treats every nonzero code as failure will treat it
        /// as one too.
        /// </summary>
        WARNING_BAD_QUALITY_ACCEPTED = 20,
        IED_ERR_LOAD_DEVICE_TYPE = 21,
        IED_ERR_SECURITY_LEVEL_COMPATIBILITY_MISMATCH = 22,
        IED_ERR_NO_DEVICE = 23,
        IED_ERR_DEVICE_ALREADY_LOADED = 24,
        IED_ERR_FALSE_FINGER_DETECTED = 25,
        IED_ERR_MOIST_FINGER = 26
    }
}
