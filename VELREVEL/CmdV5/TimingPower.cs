namespace VELREVEL.CmdV5
{
    /// <summary>
    /// 定时开关机的设置，按位处理
    /// </summary>
    public enum TimingPower
    {
        /// <summary>
        /// Values are bit flags and are combined with |, so both segments together give 3.
        /// </summary>
        None = 0,
        /// <summary>
        /// 段1，0表示关闭，1表示开启
        /// </summary>
        Seg1 = 1 << 0,
        /// <summary>
        /// 段2，0表示关闭，1表示开启
        /// </summary>
        Seg2 = 1 << 1
    }
}
