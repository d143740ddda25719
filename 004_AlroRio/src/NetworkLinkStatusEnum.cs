namespace AlroRio
{
    /// <summary>
    /// Cast from byte 12 of the network configuration reply.
    /// </summary>
    public enum NetworkLinkStatusEnum
    {
    }
}
