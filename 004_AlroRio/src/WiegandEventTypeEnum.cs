namespace AlroRio
{
    /// <summary>
    /// Sent as byte 0 of the Wiegand event-out requests.
    /// </summary>
    public enum WiegandEventTypeEnum
    {
        IdentificationPass = 0,
        VerificationPass = 1,
        HeartBeat = 2
    }
}
