/*
 * Each getter builds a new N×N bitmap on every call, for zoom factors 2, 3, 4, 5 and 10, so every
 * caller owns the instance it receives.
 */
using System.Drawing;

namespace LEDTools.Properties
{
    /// <summary>
    /// 预览放大时叠加的网格图块（N倍放大为N×N像素）。原图缺失，这里是空白的占位图：
    /// 整块都是透明色键，放大后的预览不画网格。
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap PreviewZoneZoom_2 { get { return new Bitmap(2, 2); } }
        internal static Bitmap PreviewZoneZoom_3 { get { return new Bitmap(3, 3); } }
        internal static Bitmap PreviewZoneZoom_4 { get { return new Bitmap(4, 4); } }
        internal static Bitmap PreviewZoneZoom_5 { get { return new Bitmap(5, 5); } }
        internal static Bitmap PreviewZoneZoom_10 { get { return new Bitmap(10, 10); } }
    }
}
