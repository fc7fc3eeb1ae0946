/*
 * Renders the configured date, week and time items into a bitmap the size of a rectangle, laid out
 * on one, two or three rows. GetDateTimeBmp is the entry point. Under a lock it copies every
 * setting into static fields and picks a paint routine by line mode. The paint routines and
 * ShowItem read those static fields rather than taking parameters, and DoubleLinePaint falls back
 * to SingleLinePaint when only one item is shown. After painting, GetDateTimeBmp fills the public
 * points YearPt through WeekPt from the rectangle's location and each format's stored positions,
 * so callers read them once the call returns.
 */
using VELREVEL.Common;
using System.Drawing;
using System.Windows.Forms;

namespace VELREVEL.LedPlayData
{
    public static class DateTimePlayDataHelper
    {
        /// <summary>
        /// Settings copied in by GetDateTimeBmp on each call; the private paint methods read these
        /// instead of parameters, so they hold the values of the most recent call.
        /// </summary>
        private static JetLag jetLagType;
        private static int jetLagValue;
        private static DateFormat dateFormat;
        private static TimeFormat timeFormat;
        private static WeekFormat weekFormat;
        private static Font libFont;
        private static bool showDate;
        private static bool showTime;
        private static bool showWeek;
        private static Rectangle rect;
        private static Color dateColor;
        private static Color timeColor;
        private static Color weekColor;
        private static DoubleLineStyle dlbLineStyle;
        private static AlignMode align;
        /// <summary>
        /// Selects which of the three items ShowItem draws.
        /// </summary>
        private enum ItemFlag
        {
            Date,
            Week,
            Time
        }

        /// <summary>
        /// Set to zero by SingleLinePaint for the items it does not show.
        /// </summary>
        private static Point yearOffset;
        private static Point monthOffset;
        private static Point dayOffset;
        private static Point hourOffset;
        private static Point minuteOffset;
        private static Point secondOffset;
        private static Point weekOffset;
        /// <summary>
        /// Rectangle location plus each format's stored position, recomputed at the end of every
        /// GetDateTimeBmp call; the next call overwrites them.
        /// </summary>
        public static Point YearPt;
        public static Point MonthPt;
        public static Point DayPt;
        public static Point HourPt;
        public static Point MinutePt;
        public static Point SecondPt;
        public static Point WeekPt;
        /// <summary>
        /// Serializes GetDateTimeBmp so that another call cannot replace one call's static settings
        /// while it paints.
        /// </summary>
        private static object SyncLock = new object();

        /// <summary>
        /// Returns a new bitmap of rect's size, which the caller owns and must dispose. A width or
        /// height of zero or less makes the Bitmap constructor throw. Drawing uses coordinates
        /// relative to the bitmap, so rect.Location only affects the public points computed after
        /// painting.
        /// </summary>
        public static Bitmap GetDateTimeBmp(
            Rectangle rect,
            LineMode lineMode, 
            bool paintNumbers,
            JetLag jetLagType,
            int jetLagValue,
            DateFormat dateFormat,
            TimeFormat timeFormat, 
            WeekFormat weekFormat,
            Font libFont,
            bool showDate,
            bool showTime,
            bool showWeek,
            Color dateColor,
            Color timeColor,
            Color weekColor,
            DoubleLineStyle dblLineStyle,
            AlignMode align
            )
        {
            lock (SyncLock)
            {
                // Every setting must be stored before any paint call, because SingleLinePaint,
                // DoubleLinePaint, TrebleLinePaint and ShowItem read the static copies.
                DateTimePlayDataHelper.jetLagType = jetLagType;
                DateTimePlayDataHelper.jetLagValue = jetLagValue;
                DateTimePlayDataHelper.dateFormat = dateFormat;
                DateTimePlayDataHelper.timeFormat = timeFormat;
                DateTimePlayDataHelper.weekFormat = weekFormat;
                DateTimePlayDataHelper.libFont = libFont;
                DateTimePlayDataHelper.showDate = showDate;
                DateTimePlayDataHelper.showTime = showTime;
                DateTimePlayDataHelper.showWeek = showWeek;
                DateTimePlayDataHelper.dateColor = dateColor;
                DateTimePlayDataHelper.timeColor = timeColor;
                DateTimePlayDataHelper.weekColor = weekColor;
                DateTimePlayDataHelper.dlbLineStyle = dblLineStyle;
                DateTimePlayDataHelper.align = align;
                DateTimePlayDataHelper.rect = rect;


                Bitmap bmp = new Bitmap(rect.Width, rect.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // A line mode that matches none of the cases leaves the bitmap blank, but the
                    // points below are still computed.
                    switch (lineMode)
                    {
                        case LineMode.SingleLine:
                            SingleLinePaint(g, paintNumbers);
                            break;
                        case LineMode.DobuleLine:
                            DoubleLinePaint(g, paintNumbers);
                            break;
                        case LineMode.TrebleLine:
                            TrebleLinePaint(g, paintNumbers);
                            break;
                    }
                }

                // Each date point starts at rect.Location and adds its position's Pt, and a null
                // position leaves the point at the location. For example, rect at (10,20) with
                // YearPos.Pt (4,0) gives YearPt (14,20).
                Point pt = rect.Location;
                DayPt = MonthPt = YearPt = pt;
                if (dateFormat.YearPos != null)
                {
                    YearPt.X += dateFormat.YearPos.Pt.X;
                    YearPt.Y += dateFormat.YearPos.Pt.Y;
                }
                if (dateFormat.MonthPos != null)
                {
                    MonthPt.X += dateFormat.MonthPos.Pt.X;
                    MonthPt.Y += dateFormat.MonthPos.Pt.Y;
                }
                if (dateFormat.DayPos != null)
                {
                    DayPt.X += dateFormat.DayPos.Pt.X;
                    DayPt.Y += dateFormat.DayPos.Pt.Y;
                }

                // Time points follow the same rule as the date points.
                pt = rect.Location;
                HourPt = MinutePt = SecondPt = pt;
                if (timeFormat.HourPos != null)
                {
                    HourPt.X += timeFormat.HourPos.Pt.X;
                    HourPt.Y += timeFormat.HourPos.Pt.Y;
                }
                if (timeFormat.MinutePos != null)
                {
                    MinutePt.X += timeFormat.MinutePos.Pt.X;
                    MinutePt.Y += timeFormat.MinutePos.Pt.Y;
                }
                if (timeFormat.SecondPos != null)
                {
                    SecondPt.X += timeFormat.SecondPos.Pt.X;
                    SecondPt.Y += timeFormat.SecondPos.Pt.Y;
                }

                // Unlike the date and time positions, WeekPos is read without a null test, so
                // weekFormat.WeekPos must be set before this call.
                WeekPt = rect.Location;
                WeekPt.X += weekFormat.WeekPos.Pt.X;
                WeekPt.Y += weekFormat.WeekPos.Pt.Y;


                return bmp;
            }
        }


        /// <summary>
        /// Draws one item at (x, y) from the stored settings. x is passed by ref, so the caller
        /// sees whatever value ShowFormatString leaves in it, and the three-item layouts add their
        /// spacing to that value. Only the week item passes a size from
        /// LedPlayDataHelper.GetLibSize and true as the last argument; date and time pass
        /// Size.Empty and false.
        /// </summary>
        private static void ShowItem(ItemFlag itemFlag, ref int x, int y, Graphics g, bool paintNumbers)
        {
            switch (itemFlag)
            {
                case ItemFlag.Date:
                    FormatStringHelper.ShowFormatString(
                                            new FormatString(GetDateString(), 
                                            dateFormat.GetPosList()),
                                            ref x, y, 
                                            g,
                                            libFont, 
                                            dateColor, 
                                            paintNumbers,
                                            Size.Empty,
                                            false);
                    break;
                case ItemFlag.Time:
                    FormatStringHelper.ShowFormatString(
                                            new FormatString(GetTimeString(),
                                            timeFormat.GetPosList()), 
                                            ref x, y, 
                                            g, 
                                            libFont,
                                            timeColor, 
                                            paintNumbers,
                                            Size.Empty,
                                            false);
                    break;
                case ItemFlag.Week:
                    FormatStringHelper.ShowFormatString(
                                            new FormatString(weekFormat.GetWeekString(), 
                                            weekFormat.GetPosList()), 
                                            ref x, y, 
                                            g, 
                                            libFont, 
                                            weekColor, 
                                            paintNumbers, 
                                            LedPlayDataHelper.GetLibSize(weekFormat.WeekLib, libFont),
                                            true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each call asks BITools.GetDatetime afresh with the stored jet-lag type and value, then
        /// formats the result with the stored format string.
        /// </summary>
        private static string GetDateString()
        {
            return BITools.GetDatetime(jetLagType, jetLagValue).ToString(dateFormat.Format);
        }

        private static string GetTimeString()
        {
            return BITools.GetDatetime(jetLagType, jetLagValue).ToString(timeFormat.Format);
        }

        /// <summary>
        /// Lays the shown items on one row in the order date, week, time, with equal gaps before,
        /// between and after them.
        /// </summary>
        private static void SingleLinePaint(Graphics g, bool paintNumbers)
        {
            string dateStr = GetDateString();
            string timeStr = GetTimeString();
            TextFormatFlags flags = TextFormatFlags.NoPadding;
            Size dateSize = TextRenderer.MeasureText(g, dateStr, libFont, new Size(0, 0), flags);
            Size weekSize = weekFormat.GetWeekSize(libFont);
            Size timeSize = TextRenderer.MeasureText(g, timeStr, libFont, new Size(0, 0), flags);
            int padding = 0;
            int totalWidth = 0;
            int num3 = 0;
            int x = 0;
            int y = 0;

            // Every item uses the y that centres the date's measured height, whichever items are
            // shown. For example, height 32 with date height 16 gives y = 8.
            y = rect.Height / 2 - dateSize.Height / 2;
            if (showDate)
            {
                totalWidth = totalWidth + dateSize.Width;
                num3++;
            }
            if (showTime)
            {
                totalWidth = totalWidth + timeSize.Width;
                num3++;
            }
            if (showWeek)
            {
                totalWidth = totalWidth + weekSize.Width;
                num3++;
            }
            // The leftover width is split into count + 1 gaps by integer division. For example,
            // width 200 with date 80 and time 50 shown gives (200 - 130) / 3 = 23, so the date
            // starts at x = 23. If the items are wider than rect, the gap is negative; with
            // nothing shown it stays 0 and nothing is drawn.
            if (num3 != 0)
            {
                padding = (rect.Width - totalWidth) / (num3 + 1);
            }
            x = padding;

            if (showDate)
            {
                FormatStringHelper.ShowFormatString(new FormatString(GetDateString(), 
                                                    dateFormat.GetPosList()), 
                                                    ref x, y, g, libFont, 
                                                    dateColor,
                                                    paintNumbers,
                                                    Size.Empty,
                                                    false);
                // Adds the gap to the x that came back through ref, so the next item starts one
                // gap later.
                x = x + padding;
            }
            else 
            {  
                yearOffset.X = yearOffset.Y = 
                monthOffset.X = monthOffset.Y =
                dayOffset.X = dayOffset.Y = 0;
            }

            if (showWeek)
            {
                FormatStringHelper.ShowFormatString(new FormatString(weekFormat.GetWeekString(), 
                                                    weekFormat.GetPosList()), 
                                                    ref x, y, g, libFont, 
                                                    weekColor,
                                                    paintNumbers,
                                                    LedPlayDataHelper.GetLibSize(weekFormat.WeekLib, libFont),
                                                    true);
                x = x + padding;
            }
            else 
            {
                weekOffset.X = weekOffset.Y = 0;
            }

            if (showTime)
            {
                FormatStringHelper.ShowFormatString(new FormatString(GetTimeString(),
                                                    timeFormat.GetPosList()), 
                                                    ref x, y, g, libFont,
                                                    timeColor,
                                                    paintNumbers,
                                                    Size.Empty,
                                                    false);
                x = x + padding;
            }
            else 
            {
                 hourOffset.X =  hourOffset.Y = 
                minuteOffset.X = minuteOffset.Y =
                secondOffset.X = secondOffset.Y = 0; 
            }
        }

        /// <summary>
        /// Arranges items on two rows according to how many are shown. One item is handed to
        /// SingleLinePaint, two items get a row each, and three are split two-and-one according to
        /// dlbLineStyle. With none shown, nothing is drawn.
        /// </summary>
        private static void DoubleLinePaint(Graphics g, bool paintNumbers)
        {
            string dateStr = GetDateString();
            string timeStr = GetTimeString();
            TextFormatFlags flags = TextFormatFlags.NoPadding;
            Size dateSize = TextRenderer.MeasureText(g, dateStr, libFont, new Size(0, 0), flags);
            Size weekSize = weekFormat.GetWeekSize(libFont);
            Size timeSize = TextRenderer.MeasureText(g, timeStr, libFont, new Size(0, 0), flags);
            int padding = 0;
            int x = 0;
            int len = 0;
            int num4 = 0;
            // The height left after two date-height rows is split into three gaps. For example,
            // height 64 with date height 16 gives (64 - 32) / 3 = 10, so the rows start at 10 and
            // at 10 + 16 + 10 = 36.
            int y = (rect.Height - (dateSize.Height * 2)) / 3;
            int offset = y;
            int itemCount = 0;
            if (showDate)
                itemCount++;
            if (showTime)
                itemCount++;
            if (showWeek)
                itemCount++;

            if (1 == itemCount)
                SingleLinePaint(g, paintNumbers);
            else if (2 == itemCount)
            {  
                int y1 = offset;
                int y2 = offset + dateSize.Height + y;
                ItemFlag firstItem,secondItem;
                // When two items are shown and the date is not one of them, they must be time and
                // week. Each item is centred in its own row at half the width minus half its own
                // width.
                if (showDate)
                {
                    x = rect.Width / 2 - dateSize.Width / 2;
                    firstItem = ItemFlag.Date;
                    if (showWeek)
                    {
                        secondItem = ItemFlag.Week;
                        num4 = rect.Width / 2 - weekSize.Width / 2;
                    }
                    else 
                    {
                        secondItem = ItemFlag.Time;
                        num4 = rect.Width / 2 - timeSize.Width / 2;
                    }
                }
                else 
                {
                    x = rect.Width / 2 - timeSize.Width / 2;
                    firstItem = ItemFlag.Time;
                    secondItem = ItemFlag.Week;
                    num4 = rect.Width / 2 - weekSize.Width / 2;
                }
                ShowItem(firstItem, ref x, y1, g, paintNumbers);
                ShowItem(secondItem, ref num4, y2, g, paintNumbers);
            }
            else if (3 == itemCount)
            {
                // In all three-item styles the second row starts at y3 = 2 * gap + date height,
                // the same as y2 in the two-item case.
                int y3 = 0;
                switch (dlbLineStyle)
                {
                    case DoubleLineStyle.TwoLineTop:
                        x = rect.Width / 2 - dateSize.Width / 2;
                        // The two bottom items share the width with three equal gaps. For example,
                        // width 200, week 40 and time 60 give len = 33, so the first item starts
                        // at 33 and the second at whatever ShowItem leaves in num4, plus 33.
                        len = (rect.Width - weekSize.Width - timeSize.Width) / 3;
                        num4 = len;
                        ShowItem(ItemFlag.Date, ref x, y, g, paintNumbers);
                        y3 = y * 2 + dateSize.Height;
                        ShowItem(ItemFlag.Time, ref num4, y3, g, paintNumbers);
                        num4 += len;
                        ShowItem(ItemFlag.Week, ref num4, y3, g, paintNumbers);
                        break;
                    case DoubleLineStyle.TwoLineBottom:
                        x = rect.Width / 2 - dateSize.Width / 2;
                        len = (rect.Width - weekSize.Width - timeSize.Width) / 3;
                        num4 = len;
                        ShowItem(ItemFlag.Date, ref x, y, g, paintNumbers);
                        y3 = y * 2 + dateSize.Height;
                        ShowItem(ItemFlag.Week, ref num4, y3, g, paintNumbers);
                        num4 += len;
                        ShowItem(ItemFlag.Time, ref num4, y3, g, paintNumbers);
                        break;
                    case DoubleLineStyle.TwoLineLeft:
                        // Date and week share the top row with three equal gaps, and time is
                        // centred alone below them.
                        padding = (rect.Width - weekSize.Width - dateSize.Width) / 3;
                        x = padding;
                        ShowItem(ItemFlag.Date, ref x, y, g, paintNumbers);
                        x += padding;
                        ShowItem(ItemFlag.Week, ref x, y, g, paintNumbers);
                        y3 = y * 2 + dateSize.Height;
                        num4 = rect.Width / 2 - timeSize.Width / 2;
                        ShowItem(ItemFlag.Time, ref num4, y3, g, paintNumbers);
                        break;
                    case DoubleLineStyle.TwoLineRight:
                        // Date and time share the top row, and week is centred alone below them.
                        padding = (rect.Width - timeSize.Width - dateSize.Width) / 3;
                        x = padding;
                        ShowItem(ItemFlag.Date, ref x, y, g, paintNumbers);
                        x += padding;
                        ShowItem(ItemFlag.Time, ref x, y, g, paintNumbers);
                        y3 = y * 2 + dateSize.Height;
                        num4 = rect.Width / 2 - weekSize.Width / 2;
                        ShowItem(ItemFlag.Week, ref num4, y3, g, paintNumbers);
                        break;
                    // Any other style draws nothing.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Stacks date, week and time on three rows, placing each one horizontally according to
        /// align.
        /// </summary>
        private static void TrebleLinePaint(Graphics g, bool paintNumbers)
        {

            string dateStr = GetDateString();
            string timeStr = GetTimeString();
            // Unlike the other layouts, the measuring here also passes VerticalCenter.
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
            Size dateSize = TextRenderer.MeasureText(g, dateStr, libFont, new Size(0, 0), flags);
            Size weekSize = weekFormat.GetWeekSize(libFont);
            Size timeSize = TextRenderer.MeasureText(g, timeStr, libFont, new Size(0, 0), flags);
            int x = 0;
            int padding = 0;
            int timeX = 0;
            // The spare height is split into four equal gaps. For example, height 96 with three
            // items 16 high gives a gap of 12 and rows at 12, 40 and 68.
            int y = (rect.Height - dateSize.Height - timeSize.Height - weekSize.Height) / 4;
            int offset = y;
            int num3 = y * 2 + dateSize.Height;
            int num4 = (y * 3) + dateSize.Height + weekSize.Height;
            switch (align)
            {
                // Left alignment keeps all three x values at 0; padding holds the week row's x.
                case AlignMode.LeftAlign:
                    break;
                case AlignMode.CenterAlign:
                    x = rect.Width / 2 - dateSize.Width / 2;
                    padding = rect.Width / 2 - weekSize.Width / 2;
                    timeX = rect.Width / 2 - timeSize.Width / 2;
                    break;
                case AlignMode.RightAlign:
                    // Right alignment puts each item flush with the right edge, and an item wider
                    // than rect gets a negative x.
                    x = rect.Width - dateSize.Width;
                    padding = rect.Width - weekSize.Width;
                    timeX = rect.Width - timeSize.Width;
                    break;
                default:
                    break;
            }
            ShowItem(ItemFlag.Date, ref x, offset, g, paintNumbers);
            ShowItem(ItemFlag.Week, ref padding, num3, g, paintNumbers);
            ShowItem(ItemFlag.Time, ref timeX, num4, g, paintNumbers);
        }
    }
}
