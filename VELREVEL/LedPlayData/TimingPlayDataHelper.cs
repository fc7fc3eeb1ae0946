/*
 * Renders a count-up or count-down timer, with an optional caption, into a bitmap the size of a
 * target rectangle, and records where each day, hour, minute and second field was drawn.
 * GetTimingBmp copies every argument into static fields under a lock. PaintHelper then picks the
 * single- or double-line layout, and that layout places the caption and each enabled field through
 * ShowItem, which advances a shared x cursor by each measured width. UpdateCountingStr derives the
 * digit strings and one-character separators from the format string. All drawing reads the static
 * state, so the painting methods rely on GetTimingBmp having filled it first. The public points
 * are relative to the bitmap while painting and are shifted by the rectangle's origin before the
 * bitmap is returned.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using VELREVEL.Common;

namespace VELREVEL.LedPlayData
{
    /// <summary>
    /// Direction of the timer: Positive measures time elapsed since the reference date, Negative
    /// the time remaining until it (see GetTimeSpan).
    /// </summary>
    public enum TimingFlag
    { 
        Positive=0,
        Negative,
    }

    public static class TimingPlayDataHelper
    { 
        /// <summary>
        /// Selects which piece ShowItem draws: the caption text or one of the four counter fields.
        /// </summary>
        private enum ItemFlag
        { 
            Content,
            Day,
            Hour,
            Minute,
            Second,
        }

        /// <summary>
        /// Returns a new bitmap of rect's size, which the caller owns and must dispose. When
        /// paintNumbers is false, the digit areas stay blank but their width is still reserved and
        /// their positions recorded. format should be one of the two format fields, or another
        /// format whose separators are one character each, because UpdateCountingStr slices
        /// separators out by position.
        /// </summary>
        public static Bitmap GetTimingBmp(Rectangle rect, bool paintNumbers,
            LineMode lineMode, string text, Color textColor, Font ft, 
            bool showDay, bool showHour, bool showMinute, bool showSecond,
            TimingFlag flag, DateTime dt, Color dayColor, Color hourColor, 
            Color minuteColor, Color secondColor,string format)
        {
            // The lock keeps a concurrent call from overwriting the static parameters and points
            // while this call paints and offsets them.
            lock (SyncLock)
            {
                TimingPlayDataHelper.rect = rect;
                TimingPlayDataHelper.lineMode = lineMode;
                TimingPlayDataHelper.text = text;
                TimingPlayDataHelper.textColor = textColor;
                TimingPlayDataHelper.ft = ft;
                TimingPlayDataHelper.showDay = showDay;
                TimingPlayDataHelper.showHour = showHour;
                TimingPlayDataHelper.showMinute = showMinute;
                TimingPlayDataHelper.showSecond = showSecond;
                TimingPlayDataHelper.flag = flag;
                TimingPlayDataHelper.dt = dt;
                TimingPlayDataHelper.dayColor = dayColor;
                TimingPlayDataHelper.hourColor = hourColor;
                TimingPlayDataHelper.minuteColor = minuteColor;
                TimingPlayDataHelper.secondColor = secondColor;
                TimingPlayDataHelper.format = format;

                // Painting uses coordinates relative to the bitmap, so the caption and fields are
                // laid out from (0,0) rather than from rect's origin.
                Bitmap bmp = new Bitmap(rect.Width, rect.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    PaintHelper(g, paintNumbers);
                }

                // ShowItem stored the field positions in bitmap space; adding rect's origin moves
                // them into rect's space. For example, a day field at (5,10) in a rect at (64,0)
                // becomes (69,10).
                DayPt.X += rect.X;
                DayPt.Y += rect.Y;
                HourPt.X += rect.X;
                HourPt.Y += rect.Y;
                MinutePt.X += rect.X;
                MinutePt.Y += rect.Y;
                SecondPt.X += rect.X;
                SecondPt.Y += rect.Y;

                return bmp;
            }
        }
        /// <summary>
        /// A LineMode other than Single or Double paints nothing, leaving the new bitmap empty.
        /// </summary>
        private static void PaintHelper(Graphics g,bool paintNumbers)
        {
            switch (lineMode)
            {
                case LineMode.Single:
                    SingleLinePaint(g,paintNumbers);
                    break;
                case LineMode.Double:
                    DoubleLinePaint(g,paintNumbers);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Formats the current span with the chosen format string; UpdateCountingStr reads
        /// separator characters out of this result by position.
        /// </summary>
        private static string GetTimeSpanStr()
        {
            TimeSpan ts = GetTimeSpan();
            return string.Format(format, ts.Days, ts.Hours, 
                ts.Minutes, ts.Seconds);
        }

        /// <summary>
        /// Fills the digit and separator strings of the enabled fields and clears those of disabled
        /// ones. index tracks the position in the formatted span just past the current field, so a
        /// disabled field still advances it by its digit count plus one separator. Example with
        /// Format1 and a span of 1 day 2 h 3 min 4 s: day is 0001 and index becomes 4; dayExt is
        /// the character at 4 and index becomes 5; the hour separator then sits at 7, the minute
        /// one at 10 and the seconds one at 13.
        /// </summary>
        private static void UpdateCountingStr()
        {           
            day = hour = minute = second = "";
            dayExt = hourExt = minuteExt = secondExt = "";
            TimeSpan ts = GetTimeSpan();

            int index = 0;

            if (showDay)
            {
                // D4 pads to at least four digits; 10000 days or more gives a longer string, and
                // index follows the actual length, as the format string does.
                day = ts.Days.ToString("D4");
                index += day.Length;
                // The no-separator format has no character between fields, so the separator
                // strings stay empty and index only skips digits.
                if (format != FormatNoSeperator)
                {
                    dayExt = GetTimeSpanStr().Substring(index, 1);
                    index += 1;
                }
            }
            else
            {
                if(format != FormatNoSeperator)
                    index += ts.Days.ToString("D4").Length + 1;
                else
                    index += ts.Days.ToString("D4").Length;
            }
            if (showHour)
            {
                hour = ts.Hours.ToString("D2");
                index += hour.Length;
                if (format != FormatNoSeperator)
                {
                    hourExt = GetTimeSpanStr().Substring(index, 1);
                    index += 1;
                }
            }
            else
            {
                 if(format != FormatNoSeperator)
                    index += ts.Hours.ToString("D2").Length + 1;
                else
                    index += ts.Hours.ToString("D2").Length;
            }
            if (showMinute)
            {
                minute = ts.Minutes.ToString("D2");
                index += minute.Length;
                if (format != FormatNoSeperator)
                {
                    minuteExt = GetTimeSpanStr().Substring(index, 1);
                    index += 1;
                }
            }
            else
            {
                if (format != FormatNoSeperator)
                    index += ts.Minutes.ToString("D2").Length + 1;
                else
                    index += ts.Minutes.ToString("D2").Length;
            }
            if (showSecond)
            {
                second = ts.Seconds.ToString("D2");
                index += second.Length;

                // Only Format1 has a character after the seconds; the no-separator format ends
                // with the seconds digits, so a Substring there would throw.
                if (format == Format1)
                {
                    secondExt = GetTimeSpanStr().Substring(index, 1);
                }
            }            
        }

        /// <summary>
        /// Concatenates only the enabled fields and their separators; both layouts measure this
        /// string to size the counter block.
        /// </summary>
        private static string GetActualTimeSpanStr()
        {
            UpdateCountingStr();
            return day + dayExt + hour + hourExt + minute + minuteExt +
                        second + secondExt;
        }

        /// <summary>
        /// Places caption and counter on one row. Without a caption the counter is centered; with
        /// one, the free width is split into three equal gaps: left, between and right. Example:
        /// width 128, caption 40 px and counter 58 px give x = 10, so the caption starts at 10 and
        /// the counter runs from 60 to 118.
        /// </summary>
        private static void SingleLinePaint(Graphics g,bool paintNumbers)
        {
            Size ctSz=TextRenderer.MeasureText(g, text, ft, new Size(0, 0), TextFormatFlags.NoPadding);
            Size cdSz=TextRenderer.MeasureText(g, GetActualTimeSpanStr(), ft, new Size(0, 0), TextFormatFlags.NoPadding);

            
            int x;
            if (text == "")
                x = (rect.Width - cdSz.Width) / 2;
            else
                x = (rect.Width - ctSz.Width - cdSz.Width) / 3;
            // Vertically centers the caption; the later adjustment turns this into centering for
            // the counter's height. For example, height 16, caption 12 and counter 14 give y = 2,
            // then 1.
            int y = (rect.Height / 2) - (ctSz.Height / 2);
            
            int actX = x;
            if (text != "")
            {
                ShowItem(ItemFlag.Content, ref actX, ref y, g, paintNumbers);
                // ShowItem already moved actX past the caption, so adding x inserts the middle
                // gap.
                actX += x;
            }

            y += (ctSz.Height / 2) - (cdSz.Height / 2);

            if (showDay)
                ShowItem(ItemFlag.Day, ref actX, ref y, g,paintNumbers);
            if (showHour)
                ShowItem(ItemFlag.Hour, ref actX, ref y, g,paintNumbers);
            if (showMinute)
                ShowItem(ItemFlag.Minute, ref actX, ref y, g,paintNumbers);
            if (showSecond)
                ShowItem(ItemFlag.Second, ref actX, ref y, g, paintNumbers);
        }

        /// <summary>
        /// Centers the caption on the top row and the counter on the row below, splitting the free
        /// height into three equal gaps. Example: height 32 with caption and counter both 12 px
        /// high gives y = 2, the caption at 2 and the counter at 2 + 2 + 12 = 16. The caption is
        /// drawn even when it is empty.
        /// </summary>
        private static void DoubleLinePaint(Graphics g,bool paintNumbers)
        {
            Size ctSz = TextRenderer.MeasureText(g, text, ft, new Size(0, 0), TextFormatFlags.NoPadding);
            Size cdSz = TextRenderer.MeasureText(g, GetActualTimeSpanStr(), ft, new Size(0, 0), TextFormatFlags.NoPadding);

            int x = (rect.Width-ctSz.Width) / 2;
            int y = (rect.Height - ctSz.Height - cdSz.Height) / 3;
            
            int actY = y;
            int actX = x;

            ShowItem(ItemFlag.Content, ref actX, ref actY, g,paintNumbers);

            actX = (rect.Width - cdSz.Width) / 2;

            // ShowItem leaves y unchanged for the caption, so actY still equals the first gap
            // here.
            actY += y + ctSz.Height;

            if (showDay)
                ShowItem(ItemFlag.Day, ref actX, ref actY, g,paintNumbers);
            if (showHour)
                ShowItem(ItemFlag.Hour, ref actX, ref actY, g,paintNumbers);
            if (showMinute)
                ShowItem(ItemFlag.Minute, ref actX, ref actY, g,paintNumbers);
            if (showSecond)
                ShowItem(ItemFlag.Second, ref actX, ref actY, g,paintNumbers);
        }

        /// <summary>
        /// Positive gives the time elapsed since dt, Negative the time left until dt. In Negative
        /// mode the span turns negative once dt has passed. Each call reads the clock again.
        /// </summary>
        private static TimeSpan GetTimeSpan()
        {
            TimeSpan ts;

            switch (flag)
            {
                case TimingFlag.Positive:
                    ts = DateTime.Now - dt;
                    break;
                case TimingFlag.Negative:
                    ts = dt - DateTime.Now;
                    break;
                default:
                    ts = TimeSpan.Zero;
                    break;
            }

            return ts;
        }

        /// <summary>
        /// Draws one item at (x, y) and advances x by the drawn width, so consecutive calls lay
        /// fields out left to right. It recomputes the strings and span itself, so each call
        /// reflects the clock at that moment.
        /// </summary>
        private static void ShowItem(ItemFlag itemFlag, 
            ref int x, ref int y, Graphics g,bool paintNumbers)
        {
            UpdateCountingStr();
            TimeSpan ts = GetTimeSpan();

            if (ItemFlag.Content == itemFlag)
            {
                TextRenderer.DrawText(g, text, ft, new Point(x, y), textColor,
                    TextFormatFlags.NoPadding);

                x = x + TextRenderer.MeasureText(g, text, ft, new Size(0, 0), TextFormatFlags.NoPadding).Width;
            }
            else if (ItemFlag.Day == itemFlag)
            {
                // All four points take the row of the field being drawn, since every field on the
                // counter line uses the same y.
                SecondPt.Y = MinutePt.Y = HourPt.Y = DayPt.Y = y;
                DayPt.X = x;

                // When numbers are not painted the digit area stays blank, but its width is still
                // skipped, so the separator and later fields keep their places.
                if (paintNumbers)
                {
                    TextRenderer.DrawText(g, ts.Days.ToString("D4"), ft,
                        new Point(x, y), dayColor,
                        TextFormatFlags.NoPadding);
                }

                x = x + TextRenderer.MeasureText(g, ts.Days.ToString("D4"), ft, new Size(0, 0), TextFormatFlags.NoPadding).Width;

                TextRenderer.DrawText(g, dayExt, ft,
                    new Point(x, y), dayColor,
                    TextFormatFlags.NoPadding);

                x = x + TextRenderer.MeasureText(g, dayExt, ft, new Size(0, 0), TextFormatFlags.NoPadding).Width;
            }
            else if (ItemFlag.Hour == itemFlag)
            {
                SecondPt.Y = MinutePt.Y = HourPt.Y = DayPt.Y = y;
                HourPt.X = x;
                if (paintNumbers)
                {
                    TextRenderer.DrawText(g, ts.Hours.ToString("D2"), ft,
                        new Point(x, y), hourColor,
                        TextFormatFlags.NoPadding);
                }

                x = x + TextRenderer.MeasureText(g, ts.Hours.ToString("D2"), ft, new Size(0, 0), TextFormatFlags.NoPadding).Width;

                TextRenderer.DrawText(g, hourExt, ft,
                    new Point(x, y), hourColor,
                    TextFormatFlags.NoPadding);

                x = x + TextRenderer.MeasureText(g, hourExt, ft, new Size(0, 0), TextFormatFlags.NoPadding).Width;
            }
            else if (ItemFlag.Minute == itemFlag)
            {
                SecondPt.Y = MinutePt.Y = HourPt.Y = DayPt.Y = y;
                MinutePt.X = x;
                if (paintNumbers)
                {
                    TextRenderer.DrawText(g, ts.Minutes.ToString("D2"), ft,
                        new Point(x, y), minuteColor,
                        TextFormatFlags.NoPadding);
                }

                x = x + TextRenderer.MeasureText(g, ts.Minutes.ToString("D2"), ft, new Size(0, 0), TextFormatFlags.NoPadding).Width;

                TextRenderer.DrawText(g, minuteExt, ft,
                    new Point(x, y), minuteColor,
                    TextFormatFlags.NoPadding);

                x = x + TextRenderer.MeasureText(g, minuteExt, ft, new Size(0, 0), TextFormatFlags.NoPadding).Width;
            }
            else if (ItemFlag.Second == itemFlag)
            {
                SecondPt.Y = MinutePt.Y = HourPt.Y = DayPt.Y = y;
                SecondPt.X = x;
                if (paintNumbers)
                {
                    TextRenderer.DrawText(g, ts.Seconds.ToString("D2"), ft,
                        new Point(x, y), secondColor,
                        TextFormatFlags.NoPadding);
                }

                x = x + TextRenderer.MeasureText(g, ts.Seconds.ToString("D2"), ft, new Size(0, 0), TextFormatFlags.NoPadding).Width;

                // Mirrors UpdateCountingStr: only Format1 has a separator after the seconds.
                if (format == Format1)
                {
                    TextRenderer.DrawText(g, secondExt, ft,
                        new Point(x, y), secondColor,
                       TextFormatFlags.NoPadding);

                    x = x + TextRenderer.MeasureText(g, secondExt, ft, new Size(0, 0), TextFormatFlags.NoPadding).Width;
                }
            }
        }

        #region 字段
        /// <summary>
        /// Format with no separators; UpdateCountingStr and ShowItem compare format against these
        /// strings by value.
        /// </summary>
        private static readonly string FormatNoSeperator = "{0:D4}{1:D2}{2:D2}{3:D2}";
        private static readonly string Format1 = "{0:D4}天{1:D2}时{2:D2}分{3:D2}秒";

        private static object SyncLock = new object();
        private static LineMode lineMode;
        private static string text;
        private static Color textColor;
        private static Font ft;
        private static Rectangle rect;
        private static bool showDay;
        private static bool showHour;
        private static bool showMinute;
        private static bool showSecond;
        private static TimingFlag flag;
        private static DateTime dt;
        private static Color dayColor;
        private static Color hourColor;
        private static Color minuteColor;
        private static Color secondColor;
        private static string format;

        /// <summary>
        /// Top-left positions of each field's digits, offset by rect's origin when GetTimingBmp
        /// returns. X is updated only for shown fields; Y is updated for all four whenever any
        /// field is shown.
        /// </summary>
        public static Point DayPt;
        public static Point HourPt;
        public static Point MinutePt;
        public static Point SecondPt;
        /// <summary>
        /// Digit strings of the shown fields, empty for hidden ones; filled by UpdateCountingStr.
        /// </summary>
        private static string day;
        private static string hour;
        private static string minute;
        private static string second;
        /// <summary>
        /// The single separator character after each shown field, or empty with the no-separator
        /// format.
        /// </summary>
        private static string dayExt;
        private static string hourExt;
        private static string minuteExt;
        private static string secondExt;

        #endregion
    }
}
