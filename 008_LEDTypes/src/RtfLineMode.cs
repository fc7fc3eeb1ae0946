namespace LEDTypes
{
    /// <summary>
    /// Chooses single line or wrapped text rendering.
    /// </summary>
    public enum RtfLineMode
    {
        SingleLine = 0,
        MultiLine = 1,
        solo = SingleLine,
        wrap = MultiLine
    }
}
