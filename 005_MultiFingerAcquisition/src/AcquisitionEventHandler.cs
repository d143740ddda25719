namespace MultiFingerAcquisition
{
    /// <summary>
    /// AcquisitionEventHandler is a delegate which send all the information or notification during the enrollement
    /// </summary>
    /// <param name="acquisitionEvent">AcquisitionEvent received</param>
    public delegate void AcquisitionEventHandler(ISlapAcquisitionEvent acquisitionEvent);
}
