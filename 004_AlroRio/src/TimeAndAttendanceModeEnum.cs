namespace AlroRio
{
    /// <summary>
    /// Sent as byte 4 of the time-and-attendance mode request.
    /// </summary>
    public enum TimeAndAttendanceModeEnum
    {
        Disabled = 0,
        SoftKeys = 1
    }
}
