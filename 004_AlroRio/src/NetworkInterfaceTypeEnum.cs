namespace AlroRio
{
    /// <summary>
    /// Sent as the int payload of the network configuration request.
    /// </summary>
    public enum NetworkInterfaceTypeEnum
    {
    }
}
