/*
 * Draws a formatted date or time string from left to right and records on each FormatStringPos
 * where its field starts on the canvas. Field contents can be left blank so the card fills them.
 * Literal text is always drawn, and each field's width is added to x whether it is drawn or not,
 * so the recorded points match the full string's layout.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VELREVEL.LedPlayData
{
    /// <summary>
    /// 已格式化的字符串及其占位集
    /// </summary>
    public class FormatString
    {
        public string Text { get; private set; }

        public IEnumerable<FormatStringPos> PosList { get; private set; }

        public FormatString(string text, IEnumerable<FormatStringPos> posList)
        {
            Text = text;
            PosList = posList;
        }
    }

    /// <summary>
    /// 绘制格式化字符串
    /// </summary>
    public static class FormatStringHelper
    {
        /// <summary>
        /// 从(x, y)起绘制字符串，x前进所绘宽度，并把每个占位的起点记入其Pt。占位以外的文字总是绘制；
        /// 占位内容只在paintNumbers时绘制（否则由控制卡用字库显示）。数字占位为从索引起的连续数字；
        /// 字库占位(isLib)延伸到下一占位或串尾，占libSize的宽度。
        /// </summary>
        public static void ShowFormatString(FormatString fs, ref int x, int y, Graphics g, Font ft, Color color,
            bool paintNumbers, Size libSize, bool isLib)
        {
            string text = fs.Text;
            // The copy holds the same FormatStringPos objects, so the Pt values set below reach
            // fs.PosList while its order stays as given.
            List<FormatStringPos> posList = new List<FormatStringPos>(fs.PosList);
            // The fields come in year, month, day order; they are drawn in the order of the text (31/12/2024)
            posList.Sort((a, b) => a.Index.CompareTo(b.Index));
            int i = 0;
            for (int n = 0; n < posList.Count; n++)
            {
                FormatStringPos pos = posList[n];
                DrawPart(text.Substring(i, pos.Index - i), true, ref x, y, g, ft, color);
                int end = pos.Index;
                if (isLib)
                {
                    end = n + 1 < posList.Count ? posList[n + 1].Index : text.Length;
                }
                else
                {
                    // A numeric field runs over the digits from its index. In "12:05" with fields
                    // at 0 and 3, the fields are "12" and "05", and ":" is drawn as literal text.
                    while (end < text.Length && char.IsDigit(text[end]))
                    {
                        end++;
                    }
                }
                pos.Pt = new Point(x, y);
                int fieldX = x;
                DrawPart(text.Substring(pos.Index, end - pos.Index), paintNumbers, ref x, y, g, ft, color);
                if (isLib)
                {
                    // A library field advances by the fixed libSize width, whatever the measured
                    // width of its text.
                    x = fieldX + libSize.Width;
                }
                i = end;
            }
            DrawPart(text.Substring(i), true, ref x, y, g, ft, color);
        }

        private static void DrawPart(string part, bool draw, ref int x, int y, Graphics g, Font ft, Color color)
        {
            if (part.Length == 0)
            {
                return;
            }
            if (draw)
            {
                TextRenderer.DrawText(g, part, ft, new Point(x, y), color, TextFormatFlags.NoPadding);
            }
            // x moves on even when nothing is drawn, so later fields keep their places.
            x += TextRenderer.MeasureText(g, part, ft, new Size(0, 0), TextFormatFlags.NoPadding).Width;
        }
    }
}
