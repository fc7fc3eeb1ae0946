/*
 * Names four color modes, 0 to 3; every other member is an alias that shares one of those values.
 */
namespace LEDTypes
{
    public enum ColorType
    {
        SingleColor = 0,
        DoubleColor = 1,
        FullColor = 2,
        Gray256 = 3,
        fullColor = FullColor,
        gray256Color = Gray256,
        Single = SingleColor,
        /// <summary>
        /// Aliases equal their base value, so a switch allows one case per value, and ToString on a
        /// value may return any of its names.
        /// </summary>
        Red = SingleColor, RedGreen = DoubleColor, ctFullColor = FullColor, ctGray = Gray256, Gray256Color = Gray256,
        /// <summary>
        /// 页面初始化文字颜色选择器时的颜色模式（单色）
        /// </summary>
        colormodeText = SingleColor,
        Mono = SingleColor, RGB2 = DoubleColor, RGB3 = FullColor, Colorful = FullColor, TwoG = Gray256,
        /// <summary>
        /// 静态文本页的叫法（同 VELREVEL.Common.ColorType）；图文页的 TriColor 排在 FullColor 之后，即第四种
        /// </summary>
        Double = DoubleColor, Three = FullColor, Full = Gray256, TriColor = Gray256
    }
}
