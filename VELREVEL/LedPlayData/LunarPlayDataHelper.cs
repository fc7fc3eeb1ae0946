/*
 * Draws lunar-calendar text (the tg, nl and jq strings) into a bitmap the size of a date area and
 * records where each string was drawn. GetLunarBmp copies its arguments into static fields under a
 * lock, creates the bitmap and lets PaintHelper pick a one-, two- or three-row layout that reads
 * those fields. Each layout measures text with TextRenderer, computes gaps and positions, draws
 * through ShowItem and sets TgPoint, NlPoint and JqPoint. GetLunarBmp then shifts those points by
 * the area's origin.
 */
using VELREVEL.Common;
using System.Drawing;
using System.Windows.Forms;

namespace VELREVEL.LedPlayData
{
    /************************************************************************/
    /* 本类提供节目播放数据中常用方法.                                     */
    /*                                                                      */
    /* 方法GetLunarBmp用于取得农历图片。传入农历信息，如选中哪种日期，
     * 将被农历显示的字符串，将被使用的字体，日期区域宽高，显示干支纪？
     * 年或显示时节，颜色等众多属性信息。在内部会算出日期的位置，生成图片后返回。
     *                                                                      */
    /************************************************************************/
    /// <summary>
    /// 提供节目播放数据中常用方法
    /// </summary>
    public static class LunarPlayDataHelper
    {
        /// <summary>
        /// 对象锁
        /// </summary>
        static object SyncLock = new object();
        /// <summary>
        /// These fields carry the current call's arguments to the paint methods; they are written
        /// and read only while GetLunarBmp holds SyncLock.
        /// </summary>
        private static LineMode lineMode = LineMode.SingleLine;
        private static AlignMode alignMode;
        private static string tg;
        private static string nl;
        private static string jq;
        /// <summary>
        /// One font is used for every string and for all measurements.
        /// </summary>
        private static Font ft = null;
        private static bool showTg;
        private static bool showNl;
        private static bool showJq;

        /// <summary>
        /// rect supplies the bitmap size; its X and Y are used only to shift the points at the end.
        /// </summary>
        private static Rectangle rect;
        private static Color tgColor;
        private static Color nlColor;
        private static Color jqColor;

        /// <summary>
        /// 天干点
        /// </summary>
        public static Point TgPoint = new Point();
        /// <summary>
        ///  农历点
        /// </summary>
        public static Point NlPoint = new Point();
        /// <summary>
        /// 节气点
        /// </summary>
        public static Point JqPoint = new Point();

        /// <summary>
        /// Get农历图片.
        /// </summary>
        /// <param name="rect">农历日期区域</param>
        /// <param name="lineMode">显示的节目行数</param>
        /// <param name="align">农历区域对齐方式（只有显示第三行时农历区域才可能不等于单个日期的宽度）</param>
        /// <param name="tg">天干纪年字符串</param>
        /// <param name="nl">农历字符串</param>
        /// <param name="jq">节气（或国历日、周），同显示区域中的节气（或国历日、周）</param>
        /// <param name="ft">使用的字体</param>
        /// <param name="showTg">显示天干纪年</param>
        /// <param name="showNl">显示农历</param>
        /// <param name="showJq">显示节气（或国历日、周）</param>
        /// <param name="tgColor">天干纪年颜色</param>
        /// <param name="nlColor">农历颜色</param>
        /// <param name="jqColor">节气（或国历日、周）颜色</param>
        /// <returns>生成的农历位图</returns>
        public static Bitmap GetLunarBmp(Rectangle rect, LineMode lineMode, AlignMode align, string tg, string nl, string jq, Font ft, bool showTg, bool showNl, bool showJq, Color tgColor, Color nlColor, Color jqColor)
        {
            // The lock keeps one call's arguments, drawing and points together. The points are
            // public and shared, so they always reflect the most recent call.
            lock (SyncLock)
            {
                LunarPlayDataHelper.rect = rect;
                LunarPlayDataHelper.lineMode = lineMode;
                alignMode = align;
                LunarPlayDataHelper.tg = tg;
                LunarPlayDataHelper.nl = nl;
                LunarPlayDataHelper.jq = jq;
                LunarPlayDataHelper.ft = ft;
                LunarPlayDataHelper.showTg = showTg;
                LunarPlayDataHelper.showNl = showNl;
                LunarPlayDataHelper.showJq = showJq;
                LunarPlayDataHelper.tgColor = tgColor;
                LunarPlayDataHelper.nlColor = nlColor;
                LunarPlayDataHelper.jqColor = jqColor;

                // Drawing happens in bitmap coordinates starting at (0,0).
                Bitmap bmp = new Bitmap(rect.Width, rect.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    PaintHelper(g);
                }

                // A hidden string's point was set to (0,0), so after this shift it lands on the
                // rect's top-left corner.
                TgPoint.X += rect.X;
                TgPoint.Y += rect.Y;
                NlPoint.X += rect.X;
                NlPoint.Y += rect.Y;
                JqPoint.X += rect.X;
                JqPoint.Y += rect.Y;

                return bmp;
            }
        }
        #region 按行数绘制
        private static void PaintHelper(Graphics g)
        {
            // lineMode values other than these three draw nothing.
            switch (lineMode)
            {
                case LineMode.SingleLine:
                    SingleLinePaint(g);
                    break;
                case LineMode.DoubleLineTwo:
                    DoubleLinePaint(g);
                    break;
                case LineMode.DoubleLineThree:
                    TrebleLinePaint(g);
                    break;
            }
        }
        /// <summary>
        /// 单显示行时的绘制
        /// </summary>
        /// <param name="g"></param>
        private static void SingleLinePaint(Graphics g)
        {
            #region 获取总宽度
            // The height of tg sets the line height for all strings, even when tg is hidden.
            int tgHeight = TextRenderer.MeasureText(g, LunarPlayDataHelper.tg, ft, new Size(), TextFormatFlags.NoPadding).Height;

            int totalWidth = 0;
            int num = 0;
            if (showTg)
            {
                totalWidth += TextRenderer.MeasureText(g, tg, ft, new Size(), TextFormatFlags.NoPadding).Width;
                num++;
            }
            if (showNl)
            {
                // nl's width is taken as its first character's width times its length, the same
                // advance ShowItem uses; nl must be non-empty here.
                totalWidth += TextRenderer.MeasureText(g, nl.Substring(0, 1), ft, new Size(), TextFormatFlags.NoPadding).Width * nl.Length;
                num++;
            }
            if (showJq)
            {
                totalWidth += TextRenderer.MeasureText(g, jq, ft, new Size(), TextFormatFlags.NoPadding).Width;
                num++;
            }
            #endregion
            #region //计算间隔及位置
            // Leftover width is split into num + 1 equal gaps: before, between and after the
            // strings. Example: width 100, text 70 and three strings give 30 / 4 = 7 by integer
            // division, so the first string starts at x = 7. With nothing shown num is 0 and
            // nothing is drawn.
            int space = (rect.Width - totalWidth) / (num + 1);
            int x = space;
            // Centres the single line vertically: height 32 and text height 16 give y = 8.
            int singleLineY = (rect.Height - tgHeight) / 2;
            #endregion

            if (showTg)
            {
                TgPoint.X = x;
                TgPoint.Y = singleLineY;
                ShowItem(tg, ref x, singleLineY, g, tgColor);
                // ShowItem has already moved x past the drawn text, so adding space gives the next
                // string's start.
                x += space;
            }
            else
            {
                TgPoint.X = 0;
                TgPoint.Y = 0;
            }
            if (showNl)
            {
                NlPoint.X = x;
                NlPoint.Y = singleLineY;
                ShowItem(nl, ref x, singleLineY, g, nlColor);
                x += space;
            }
            else
            {
                NlPoint.X = 0;
                NlPoint.Y = 0;
            }
            if (showJq)
            {
                JqPoint.X = x;
                JqPoint.Y = singleLineY;
                ShowItem(jq, ref x, singleLineY, g, jqColor);
            }
            else
            {
                JqPoint.X = 0;
                JqPoint.Y = 0;
            }
        }
        /// <summary>
        /// 双行一组的绘制
        /// </summary>
        /// <param name="g"></param>
        private static void DoubleLinePaint(Graphics g)
        {
            #region //取得日期总数、drawheight,计算width,space
            int tgHeight = TextRenderer.MeasureText(g, LunarPlayDataHelper.tg, ft, new Size(), TextFormatFlags.NoPadding).Height;

            int num = 0;
            if (showTg) num++;
            if (showNl) num++;
            if (showJq) num++;
            #endregion

            int x, space;
            int y;
            bool existTg;
            int wN; 

            // With all three shown, tg and nl share the first row with three equal gaps, and jq is
            // centred alone on the second row.
            if (num == 3)
            {
                int totalWidth = TextRenderer.MeasureText(g, tg, ft, new Size(), TextFormatFlags.NoPadding).Width
                                + TextRenderer.MeasureText(g, nl, ft, new Size(), TextFormatFlags.NoPadding).Width; 
                int totalWidthJq = TextRenderer.MeasureText(g, jq, ft, new Size(), TextFormatFlags.NoPadding).Width; 

                // Example: width 96 and combined width 60 give gaps of 12, so tg starts at 12 and
                // nl at 12 plus tg's advance plus 12.
                space = (rect.Width - totalWidth) / 3;
                int spaceJq = (rect.Width - totalWidthJq) / 2;
                // The height left after two lines is split into three gaps: above, between and
                // below. Example: height 40 and line height 12 give 5, so the rows start at y = 5
                // and y = 5 + 12 + 5 = 22.
                int doubleLineY = (rect.Height - tgHeight * 2) / 3;

                x =space;
                y = doubleLineY;
                TgPoint.X = x;
                TgPoint.Y = y;
                ShowItem(tg, ref x, y, g, tgColor);
                x += space;
                NlPoint.X = x;
                NlPoint.Y = y;
                ShowItem(nl, ref x, y, g, nlColor);

                x = spaceJq;
                y =doubleLineY + tgHeight + doubleLineY;
                JqPoint.X = x;
                JqPoint.Y = y;
                ShowItem(jq, ref x, y, g, jqColor);
            }
            else
            { 
                // With fewer than three shown, each string is centred horizontally. tg takes the
                // first row, nl takes the first row only when tg is hidden, and jq always takes
                // the second row, so a lone jq sits on the second row.
                existTg = false;
                wN = 0;
                int doubleLineY = (rect.Height - tgHeight * 2) / 3;
                if (showTg)
                {
                    wN= TextRenderer.MeasureText(g, tg, ft, new Size(), TextFormatFlags.NoPadding).Width; 
                    x = (rect.Width - wN) / 2;
                    y = doubleLineY;//第一行位置
                    TgPoint.X = x;
                    TgPoint.Y = y;
                    ShowItem(tg, ref x, y, g, tgColor);
                    existTg = true;
                }
                else
                {
                    TgPoint.X = 0;
                    TgPoint.Y = 0;
                }
                if (showNl)
                {
                    wN= TextRenderer.MeasureText(g, nl, ft, new Size(), TextFormatFlags.NoPadding).Width; 
                    x = (rect.Width - wN) / 2;
                    if (existTg)//是否已经绘制过tg
                        y = doubleLineY + tgHeight + doubleLineY;//第二行位置
                    else
                        y = doubleLineY;//第一行位置
                    NlPoint.X = x;
                    NlPoint.Y = y;
                    ShowItem(nl, ref x, y, g, nlColor);
                }
                else
                {
                    NlPoint.X = 0;
                    NlPoint.Y = 0;
                }
                if (showJq)
                {
                    wN = TextRenderer.MeasureText(g, jq, ft, new Size(), TextFormatFlags.NoPadding).Width;
                    x = (rect.Width - wN) / 2;
                    y = doubleLineY + tgHeight + doubleLineY;//第二行位置
                    JqPoint.X = x;
                    JqPoint.Y = y;
                    ShowItem(jq, ref x, y, g, jqColor);
                }
                else
                {
                    JqPoint.X = 0;
                    JqPoint.Y = 0;
                }
            }
        }
        /// <summary>
        /// 三行一组带调整的绘制
        /// </summary>
        /// <param name="g"></param>
        private static void TrebleLinePaint(Graphics g)
        {
            #region //取得日期总数、drawheight
            int tgHeight = TextRenderer.MeasureText(g, LunarPlayDataHelper.tg, ft, new Size(), TextFormatFlags.NoPadding).Height;
            #endregion

            int x;
            int wN;
            // The height left after three lines is split into four gaps. Example: height 48 and
            // line height 12 give 3, so the rows start at y = 3, 18 and 33.
            int space = (rect.Height - tgHeight * 3) / 4;
            int y= space;
            // All three strings are drawn here, one per row. alignMode sets each x: 0 for Left,
            // (width - text width) / 2 for Center, and width - text width for Right.
            switch (alignMode)
            { 
                case AlignMode.Left:
                    x = 0;
                    TgPoint.X = x;
                    TgPoint.Y = y;
                    ShowItem(tg, ref x, y, g, tgColor);
                    y += space + tgHeight;
                    x = 0;
                    NlPoint.X = x;
                    NlPoint.Y = y;
                    ShowItem(nl, ref x, y, g, nlColor);
                    y += space + tgHeight;
                    x = 0;
                    JqPoint.X = x;
                    JqPoint.Y = y;
                    ShowItem(jq, ref x, y, g, jqColor);
                    break;
                case AlignMode.Center:
                    wN = TextRenderer.MeasureText(g, tg, ft, new Size(), TextFormatFlags.NoPadding).Width;
                    x = (rect.Width - wN) / 2;
                    TgPoint.X = x;
                    TgPoint.Y = y;
                    ShowItem(tg, ref x, y, g, tgColor);
                    y += space + tgHeight;

                    wN = TextRenderer.MeasureText(g, nl, ft, new Size(), TextFormatFlags.NoPadding).Width;
                    x = (rect.Width - wN) / 2;
                    NlPoint.X = x;
                    NlPoint.Y = y;
                    ShowItem(nl, ref x, y, g, nlColor);
                    y += space + tgHeight;

                    wN = TextRenderer.MeasureText(g, jq, ft, new Size(), TextFormatFlags.NoPadding).Width;
                    x = (rect.Width - wN) / 2;
                    JqPoint.X = x;
                    JqPoint.Y = y;
                    ShowItem(jq, ref x, y, g, jqColor);

                    break;
                case AlignMode.Right:
                    wN = TextRenderer.MeasureText(g, tg, ft, new Size(), TextFormatFlags.NoPadding).Width;
                    x = rect.Width - wN;
                    TgPoint.X = x;
                    TgPoint.Y = y;
                    ShowItem(tg, ref x, y, g, tgColor);
                    y += space + tgHeight;

                    wN = TextRenderer.MeasureText(g, nl, ft, new Size(), TextFormatFlags.NoPadding).Width;
                    x = rect.Width - wN;
                    NlPoint.X = x;
                    NlPoint.Y = y;
                    ShowItem(nl, ref x, y, g, nlColor);
                    y += space + tgHeight;

                    wN = TextRenderer.MeasureText(g, jq, ft, new Size(), TextFormatFlags.NoPadding).Width;
                    x = rect.Width - wN;
                    JqPoint.X = x;
                    JqPoint.Y = y;
                    ShowItem(jq, ref x, y, g, jqColor);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 输出文本
        /// </summary>
        /// <param name="text"></param>
        /// <param name="x">文本的x位置，如想重用此变量，则应设置变量的值</param>
        /// <param name="y">文本的y位置，如想重用此变量，则应设置变量的值</param>
        /// <param name="g">生成位图的Graphics对象</param>
        private static void ShowItem(string text, ref int x, int y, Graphics g, Color clr)
        {
            // Draws at (x, y), then advances the caller's x by the first character's width times
            // the string length; text must be non-empty, or Substring throws.
            TextRenderer.DrawText(g, text, ft, new Point(x, y), clr, TextFormatFlags.Default);
            x = x + TextRenderer.MeasureText(g, text.Substring(0, 1), ft, new Size(), TextFormatFlags.NoPadding).Width * text.Length;
        }
    }
}
