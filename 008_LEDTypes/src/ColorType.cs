namespace LEDTypes
{
    /// <summary>
    /// Values are stored as numbers, so order matters.
    /// </summary>
    public enum ColorType
    {
        SingleColor = 0,
        DoubleColor = 1,
        FullColor = 2,
        Gray256 = 3,
        fullColor = FullColor,
        gray256Color = Gray256
    }
}
