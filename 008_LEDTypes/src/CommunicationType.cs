namespace LEDTypes
{
    /// <summary>
    /// Values are stored as numbers, so order matters.
    /// </summary>
    public enum CommunicationType
    {
        SerialPort = 0,
        UDisk = 1,
        Net = 2
    }
}
