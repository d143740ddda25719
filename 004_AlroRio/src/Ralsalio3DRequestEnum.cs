/*
 * Names the request kinds; since no member sets a value, each gets its position from zero, so
 * StartEnrollment is 0 and GetDeviceStatus, the 32nd, is 31. Adding or reordering members shifts
 * every later number, which changes any stored or compared int value.
 */
namespace AlroRio
{
    /// <summary>
    /// The request kinds set by the Request classes and named in responses as CurrentRquest.
    /// </summary>
    public enum Ralsalio3DRequestEnum
    {
        StartEnrollment,
        GetNumberOfTransactionLogs,
        GetSSLConnectionMode,
        GetDeviceType,
        GetDeviceInformation,
        SetSensorConfiguration,
        GetFingerDataFormat,
        GetNetworkConfiguration,
        GetLEDControlByPACS,
        GetBiometricMode,
        ESIGetReadOnlyMode,
        ESIHostMode,
        SetRealtimeMonitorMode,
        SetDateTime,
        GetTransactionLog,
        DownloadIndexedTemplate,
        EraseTemplate,
        EraseTransactionLog,
        SoftReboot,
        SetCustomWiegand,
        ResetCustomWiegand,
        SetWiegandEventOutFormat,
        ResetWiegandEventOutFormat,
        GetExtendedID,
        SetExtendedID,
        SetFingerFormat,
        SetPasswordMode,
        SetTimeAndAttendanceMode,
        SetTimeAndAttendanceMessage,
        SetTimeAndAttendanceMessageTimeout,
        SetWiegandParameters,
        /// <summary>
        /// Last member, value 31; appending after it leaves the earlier values unchanged.
        /// </summary>
        GetDeviceStatus
    }
}
