/*
 * Draws rich text into a device context for EM_FORMATRANGE. On Windows the message goes to the
 * RichEdit control. Elsewhere, SendMessage routes it to FormatRange, which selects each character
 * to read its font, color and paragraph alignment, lays the characters into lines and draws them.
 * Right-to-left boxes get their drawing order from RightToLeftOrder. The structs mirror the native
 * layouts read from lParam.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VELREVEL.Common
{
    /// <summary>
    /// 富文本绘制到位图（EM_FORMATRANGE）所用的结构和消息函数，以及系统字体列表
    /// </summary>
    public static class GdiStruct
    {
        /// <summary>
        /// Sequential layout keeps the fields in declaration order, so Marshal.PtrToStructure reads
        /// them as the native structures lay them out.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct CHARRANGE
        {
            public int cpMin;
            /// <summary>
            /// FormatRange reads a negative cpMax as the end of the text.
            /// </summary>
            public int cpMax;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct FORMATRANGE
        {
            /// <summary>
            /// FormatRange uses only hdc, rc and chrg; hdcTarget and rcPage are ignored.
            /// </summary>
            public IntPtr hdc;
            public IntPtr hdcTarget;
            public RECT rc;
            public RECT rcPage;
            public CHARRANGE chrg;
        }

        /// <summary>
        /// WM_COPYDATA 携带的数据（表格窗体与表格控件之间传字体参数）；dwData、lpData为指针大小，64位进程中不截断地址
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "SendMessage")]
        private static extern int SendMessageW32(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

        /// <summary>
        /// EM_FORMATRANGE（WM_USER+57）的消息号
        /// </summary>
        private const int EM_FORMATRANGE = 0x439;

        /// <summary>
        /// 发送窗口消息；不在Windows上时没有RichEdit控件应答EM_FORMATRANGE，由FormatRange自己绘制
        /// </summary>
        public static int SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam)
        {
            // Off Windows only EM_FORMATRANGE is handled here. A null lParam returns 0, and a
            // nonzero wParam means draw while zero means measure only.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT && msg == EM_FORMATRANGE)
            {
                return lParam == IntPtr.Zero ? 0 : FormatRange(hWnd, wParam != 0, (FORMATRANGE)Marshal.PtrToStructure(lParam, typeof(FORMATRANGE)));
            }
            return SendMessageW32(hWnd, msg, wParam, lParam);
        }

        /// <summary>
        /// 把RichTextBox中chrg范围内的字符按各自的字体和颜色排进rc（单位twip），draw为真时画到hdc上；
        /// 返回最后一个排进去的字符之后的位置
        /// </summary>
        private static int FormatRange(IntPtr hWnd, bool draw, FORMATRANGE fr)
        {
            RichTextBox box = Control.FromHandle(hWnd) as RichTextBox;
            if (box == null)
            {
                return 0;
            }
            int end = (fr.chrg.cpMax < 0 || fr.chrg.cpMax > box.TextLength) ? box.TextLength : fr.chrg.cpMax;
            // Every character is read by selecting it, so the user's selection is saved here and
            // restored before returning.
            int selStart = box.SelectionStart, selLength = box.SelectionLength;
            string text = box.Text;
            // If cpMin lies past the end, the loop never runs and cpMin is returned.
            int done = fr.chrg.cpMin;
            using (Graphics g = Graphics.FromHdc(fr.hdc))
            using (StringFormat format = (StringFormat)StringFormat.GenericTypographic.Clone())
            {
                format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                // libgdiplus的新位图分辨率为0，调用方按分辨率换算出的twip值就等于像素值：不超出目标时按像素取
                RectangleF clip = g.VisibleClipBounds;
                // For example, rc.Right of 14400 twips against an 800-pixel clip does not fit, so
                // units are scaled by DpiX/1440, giving 960 pixels at 96 DPI.
                bool pixels = fr.rc.Right <= clip.Right && fr.rc.Bottom <= clip.Bottom;
                float sx = pixels ? 1 : g.DpiX / 1440f, sy = pixels ? 1 : g.DpiY / 1440f;
                float left = fr.rc.Left * sx, top = fr.rc.Top * sy, right = fr.rc.Right * sx, bottom = fr.rc.Bottom * sy;
                // Parallel per-character lists for the line being built: text index, font, color
                // and width.
                List<int> line = new List<int>();
                List<Font> fonts = new List<Font>();
                List<Color> colors = new List<Color>();
                List<float> widths = new List<float>();
                HorizontalAlignment align = HorizontalAlignment.Left;
                float y = top, width = 0;
                int i = fr.chrg.cpMin;
                // The pass with i equal to end flushes the last line, even when that line is
                // empty.
                while (i <= end)
                {
                    bool newLine = i < end && text[i] == '\n';
                    if (i < end && !newLine)
                    {
                        box.Select(i, 1);
                        // Alignment is read only at a paragraph start, so wrapped lines keep the
                        // alignment of the line above.
                        if (line.Count == 0 && (i == 0 || text[i - 1] == '\n'))
                        {
                            align = box.SelectionAlignment;
                        }
                        Font font = box.SelectionFont ?? box.Font;
                        // MeasureTrailingSpaces makes a space measure its real width instead of 0.
                        float w = g.MeasureString(text[i].ToString(), font, PointF.Empty, format).Width;
                        // An empty line always accepts a character, so a glyph wider than the box
                        // still advances and the loop cannot stall.
                        if (!box.WordWrap || width + w <= right - left || line.Count == 0)
                        {
                            line.Add(i);
                            fonts.Add(font);
                            colors.Add(box.SelectionColor);
                            widths.Add(w);
                            width += w;
                            i++;
                            continue;
                        }
                        // 超出宽度：在行中最后一个空格之后断行
                        int space = line.FindLastIndex(k => text[k] == ' ');
                        // For example, if line 'ab c' overflows at 'd', the last space is at
                        // position 2, so i goes back to 'c' and the line keeps 'ab '. With no
                        // space, or with the space last, the line ends before the current
                        // character.
                        if (space >= 0 && space < line.Count - 1)
                        {
                            i = line[space + 1];
                            line.RemoveRange(space + 1, line.Count - space - 1);
                            fonts.RemoveRange(space + 1, fonts.Count - space - 1);
                            colors.RemoveRange(space + 1, colors.Count - space - 1);
                            widths.RemoveRange(space + 1, widths.Count - space - 1);
                            width = 0;
                            widths.ForEach(v => width += v);
                        }
                    }
                    // 一行排完：放不下时停在本行第一个字符
                    float height = box.Font.GetHeight(g);
                    // The line is as tall as the tallest font on it, and never shorter than the
                    // box font.
                    fonts.ForEach(f => height = Math.Max(height, f.GetHeight(g)));
                    // The y > top test lets the first line be placed even when it is taller than
                    // the rectangle.
                    if (y + height > bottom && y > top)
                    {
                        break;
                    }
                    if (draw)
                    {
                        bool rtl = box.RightToLeft == RightToLeft.Yes;
                        // In a right-to-left box, Left draws at the right edge and Right at the
                        // left edge. Centering ignores direction: width 40 in a span from 0 to 100
                        // starts at x 30.
                        float x = align == HorizontalAlignment.Center ? left + (right - left - width) / 2
                                : (align == HorizontalAlignment.Right) != rtl ? right - width : left;
                        List<int> order = rtl ? RightToLeftOrder(text, line) : null;
                        for (int k = 0; k < line.Count; k++)
                        {
                            int n = rtl ? order[k] : k;
                            using (Brush brush = new SolidBrush(colors[n]))
                            {
                                // Each character is drawn so that its bottom sits on the bottom of
                                // the line.
                                g.DrawString(text[line[n]].ToString(), fonts[n], brush, x, y + height - fonts[n].GetHeight(g), format);
                                x += widths[n];
                            }
                        }
                    }
                    y += height;
                    // After a newline, done moves past it; at the end it equals end; after a wrap
                    // it is the next line's first character. The increment skips the newline, or
                    // finishes the loop when i is at end.
                    done = (newLine || i == end) ? i + (i < end ? 1 : 0) : i;
                    if (newLine || i == end)
                    {
                        i++;
                    }
                    line.Clear();
                    fonts.Clear();
                    colors.Clear();
                    widths.Clear();
                    width = 0;
                }
            }
            box.Select(selStart, selLength);
            return done;
        }

        /// <summary>
        /// 从右到左的一行中各字符自左向右的绘制顺序：右到左的文字和其余标点逐字倒排，
        /// 左到右的字母、数字连成的一段（连同其间的空格和标点）保持原序
        /// </summary>
        private static List<int> RightToLeftOrder(string text, List<int> line)
        {
            // Values are positions within line, not text indices.
            List<int> order = new List<int>();
            for (int k = line.Count - 1; k >= 0; k--)
            {
                int start = k;
                // For R1 R2 space a b space 1 at positions 0 to 6, k=6 collects 3 to 6, then 2, 1
                // and 0 follow singly, giving 3,4,5,6,2,1,0. A run starts only on a left-to-right
                // character and stops at any right-to-left one.
                for (int j = k; j >= 0 && IsLeftToRight(text[line[k]]) && !IsRightToLeft(text[line[j]]); j--)
                {
                    if (IsLeftToRight(text[line[j]]))
                    {
                        start = j;
                    }
                }
                for (int j = start; j <= k; j++)
                {
                    order.Add(j);
                }
                // The loop's decrement then moves to the character before the run.
                k = start;
            }
            return order;
        }

        /// <summary>
        /// 右到左文字（希伯来文、阿拉伯文等及其表现形式）的字符，数字除外
        /// </summary>
        private static bool IsRightToLeft(char c)
        {
            // Digits are excluded from these ranges, so IsLeftToRight treats them as left-to-right
            // and they join letter runs.
            return !char.IsDigit(c) && (c >= '\u0590' && c <= '\u08FF' || c >= '\uFB1D' && c <= '\uFDFF' || c >= '\uFE70' && c <= '\uFEFF');
        }

        private static bool IsLeftToRight(char c)
        {
            return char.IsLetterOrDigit(c) && !IsRightToLeft(c);
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(int hWnd, int msg, int wParam, ref COPYDATASTRUCT lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        /// <summary>
        /// 系统中已安装字体的名称
        /// </summary>
        public static List<string> GetFonts()
        {
            // Names follow the order the installed font collection gives them.
            List<string> fonts = new List<string>();
            using (InstalledFontCollection collection = new InstalledFontCollection())
            {
                foreach (FontFamily family in collection.Families)
                {
                    fonts.Add(family.Name);
                }
            }
            return fonts;
        }
    }
}
