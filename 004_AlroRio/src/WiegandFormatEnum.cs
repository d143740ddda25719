namespace AlroRio
{
    /// <summary>
    /// Sent as the format number of a Wiegand request.
    /// </summary>
    public enum WiegandFormatEnum
    {
        CustomFormat0 = 0
    }
}
