namespace AlroRio
{
    /// <summary>
    /// Sent as one byte; each value is the number in its name.
    /// </summary>
    public enum ThresholdEnum
    {
        Two = 2
    }
}
