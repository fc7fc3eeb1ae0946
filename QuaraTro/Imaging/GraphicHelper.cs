/*
 * Measures text with GDI text rendering. The empty proposed size sets no layout bound, and
 * NoPadding drops the side padding TextRenderer otherwise adds.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuaraTro.Imaging
{
    /// <summary>
    /// 绘图帮助方法
    /// </summary>
    public static class GraphicHelper
    {
        /// <summary>
        /// 测量文字不带边距时的大小
        /// </summary>
        public static Size MeasureText(string text, Font ft)
        {
            return TextRenderer.MeasureText(text, ft, new Size(0, 0), TextFormatFlags.NoPadding);
        }
    }
}
