namespace VELREVEL.CmdV5
{
    /// <summary>
    /// Values match the enable byte written by GetTimingBrightData and GetCfg.
    /// </summary>
    public enum TimingBright
    {
        /// <summary>
        /// 关闭
        /// </summary>
        DisEanbled = 0,
        /// <summary>
        /// 开启
        /// </summary>
        Enabled = 1
    }
}
