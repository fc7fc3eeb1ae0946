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
        wrap = MultiLine,
        IsSingleLine = SingleLine,
        IsMultiLine = MultiLine,
        /// <summary>
        /// 图文页的叫法：连续左移/右移时自动成一行，其余按原样换行
        /// </summary>
        Auto = SingleLine,
        Orgi = MultiLine,
        Single = SingleLine,
        Multiple = MultiLine
    }
}
