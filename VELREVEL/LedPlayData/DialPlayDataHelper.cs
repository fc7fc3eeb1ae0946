/*
 * Draws the fixed part of an LED clock face into a bitmap the size of the partition: 60 tick
 * marks, a caption and the date dashes. It also records where the year, month, day and week go and
 * how long the three hands are, so the card can draw those itself. These values go into public
 * static fields under one lock and end in screen coordinates, so a caller reads them right after
 * GetDialBmp returns. With paintHands set, the hands are also drawn from the time
 * BITools.GetDatetime gives for the jet lag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VELREVEL.Common;

namespace VELREVEL.LedPlayData
{
    /// <summary>
    /// 生成表盘底图：刻度点、表盘文字和日期、星期的占位；指针和日期数字由控制卡绘制。
    /// 位置和指针长度放在静态字段里，只在一次加锁的GetDialBmp调用内一致。
    /// </summary>
    public static class DialPlayDataHelper
    {
        private static object SyncLock = new object();

        /// <summary>
        /// 年、月、日、星期的显示位置（屏幕坐标，即分区原点加表盘内偏移）
        /// </summary>
        public static Point YearPt;
        public static Point MonthPt;
        public static Point DayPt;
        public static Point WeekPt;

        /// <summary>
        /// 时针、分针、秒针的长度（像素）
        /// </summary>
        public static int HourWheelLen;
        public static int MinuteWheelLen;
        public static int SecondWheelLen;

        private static readonly string[] RomaNumbers = { "XII", "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X", "XI" };

        /// <summary>
        /// 画表盘。60个刻度中3、6、9、12点用369点样式，其余整点用时点样式，其余用分点样式；
        /// paintHands为真时按时差后的当前时间画出三根指针（预览用）。
        /// </summary>
        public static Bitmap GetDialBmp(Rectangle rect, bool paintHands, string text, Font ft, bool showDate, bool showWeek, string week,
            int minutePointSize, DialPointType minutePointType, Color minutePointColor,
            DialPointType hour369PointType, Color hour369PointColor, int hour369PointSize,
            Color hourPointColor, int hourPointSize, DialPointType hourPointType,
            Color hourWheelColor, int hourWheelWidth, Color minuteWheelColor, int minuteWheelWidth,
            Color secondWheelColor, int secondWheelWidth, JetLag jetLagType, int jetLagValue)
        {
            lock (SyncLock)
            {
                Bitmap bmp = new Bitmap(rect.Width, rect.Height);
                Point c = new Point(rect.Width / 2, rect.Height / 2);
                // The radius is half the shorter side, so a 128x64 rectangle gives centre (64,32),
                // r 32 and hand lengths 16, 21 and 25 after integer division.
                int r = Math.Min(rect.Width, rect.Height) / 2;
                HourWheelLen = r / 2;
                MinuteWheelLen = r * 2 / 3;
                SecondWheelLen = r * 4 / 5;

                using (Graphics g = Graphics.FromImage(bmp))
                {
                    for (int i = 0; i < 60; i++)
                    {
                        // Indices 0, 15, 30 and 45 are 12, 3, 6 and 9 o'clock, and the other
                        // multiples of 5 are the remaining hours.
                        if (i % 15 == 0)
                            DrawPoint(g, ft, c, r, i, hour369PointType, hour369PointColor, hour369PointSize);
                        else if (i % 5 == 0)
                            DrawPoint(g, ft, c, r, i, hourPointType, hourPointColor, hourPointSize);
                        else
                            DrawPoint(g, ft, c, r, i, minutePointType, minutePointColor, minutePointSize);
                    }

                    // 表盘文字在上半部中间
                    Size textSize = TextRenderer.MeasureText(g, text, ft, new Size(0, 0), TextFormatFlags.NoPadding);
                    // The caption is centred horizontally, half a radius above the centre.
                    TextRenderer.DrawText(g, text, ft, new Point(c.X - textSize.Width / 2, c.Y - r / 2 - textSize.Height / 2),
                        Color.Red, TextFormatFlags.NoPadding);

                    // 日期"0000-00-00"在下半部，只画分隔符，数字位置留给控制卡
                    YearPt = MonthPt = DayPt = WeekPt = Point.Empty;
                    // Fields not shown keep Point.Empty, which the offsets at the end turn into
                    // the rectangle's location. The digit size is measured even when the date is
                    // hidden because the week row uses its height.
                    Size digit2 = TextRenderer.MeasureText(g, "00", ft, new Size(0, 0), TextFormatFlags.NoPadding);
                    Size sep = TextRenderer.MeasureText(g, "-", ft, new Size(0, 0), TextFormatFlags.NoPadding);
                    if (showDate)
                    {
                        int y = c.Y + r / 4 - digit2.Height / 2;
                        // The date spans four two-digit widths and two dashes, centred on the
                        // dial. With "00" 14 wide and "-" 6 wide it spans 68, so the year starts
                        // 34 left of centre, the month 34 further right and the day 20 further
                        // again.
                        YearPt = new Point(c.X - (digit2.Width * 4 + sep.Width * 2) / 2, y);
                        MonthPt = new Point(YearPt.X + digit2.Width * 2 + sep.Width, y);
                        DayPt = new Point(MonthPt.X + digit2.Width + sep.Width, y);
                        // Each dash sits just left of the month or day digits, leaving the digit
                        // cells blank for the card.
                        TextRenderer.DrawText(g, "-", ft, new Point(MonthPt.X - sep.Width, y), Color.Red, TextFormatFlags.NoPadding);
                        TextRenderer.DrawText(g, "-", ft, new Point(DayPt.X - sep.Width, y), Color.Red, TextFormatFlags.NoPadding);
                    }
                    if (showWeek)
                    {
                        // A null week counts as empty, and the comma-separated names are measured
                        // by LedPlayDataHelper.GetLibSize to centre the week field.
                        Size weekSize = LedPlayDataHelper.GetLibSize((week ?? "").Split(','), ft);
                        WeekPt = new Point(c.X - weekSize.Width / 2, c.Y + r / 2 - weekSize.Height / 2 + digit2.Height / 2);
                    }

                    if (paintHands)
                    {
                        DateTime dt = BITools.GetDatetime(jetLagType, jetLagValue);
                        // The hour hand turns 30 degrees per hour plus half a degree per minute,
                        // so 3:40 gives 90 + 20 = 110 degrees from 12 o'clock.
                        DrawHand(g, c, HourWheelLen, (dt.Hour % 12) * 30 + dt.Minute / 2, hourWheelColor, hourWheelWidth);
                        DrawHand(g, c, MinuteWheelLen, dt.Minute * 6, minuteWheelColor, minuteWheelWidth);
                        DrawHand(g, c, SecondWheelLen, dt.Second * 6, secondWheelColor, secondWheelWidth);
                    }
                }

                // Offsetting by the partition origin turns bitmap coordinates into screen
                // coordinates. This stays inside the lock so no other call overwrites the fields
                // in between.
                YearPt.Offset(rect.Location);
                MonthPt.Offset(rect.Location);
                DayPt.Offset(rect.Location);
                WeekPt.Offset(rect.Location);
                return bmp;
            }
        }

        /// <summary>
        /// 第index个刻度（0为12点，顺时针每个6度）的点，圆心在半径r减去点大小一半处
        /// </summary>
        private static void DrawPoint(Graphics g, Font ft, Point c, int r, int index, DialPointType type, Color color, int size)
        {
            double angle = index * 6 * Math.PI / 180;
            // The point's centre is pulled in by half its size plus one pixel so it stays inside
            // the circle; r 32 and size 4 give 29.
            int pr = r - size / 2 - 1;
            int x = c.X + (int)Math.Round(pr * Math.Sin(angle));
            // Sine for x and minus cosine for y put index 0 at the top and run clockwise, since
            // screen y grows downward.
            int y = c.Y - (int)Math.Round(pr * Math.Cos(angle));
            using (SolidBrush brush = new SolidBrush(color))
            {
                switch (type)
                {
                    case DialPointType.Rect:
                        g.FillRectangle(brush, x - size / 2, y - size / 2, size, size);
                        break;
                    case DialPointType.Digital:
                    case DialPointType.Roma:
                        // Digital labels are index/5, with 12 for index 0. Roma picks from
                        // RomaNumbers, whose first entry is for 12 o'clock.
                        string s = type == DialPointType.Digital ? (index == 0 ? 12 : index / 5).ToString() : RomaNumbers[index / 5];
                        Size sz = TextRenderer.MeasureText(g, s, ft, new Size(0, 0), TextFormatFlags.NoPadding);
                        TextRenderer.DrawText(g, s, ft, new Point(x - sz.Width / 2, y - sz.Height / 2), color, TextFormatFlags.NoPadding);
                        break;
                    default:
                        g.FillEllipse(brush, x - size / 2, y - size / 2, size, size);
                        break;
                }
            }
        }

        private static void DrawHand(Graphics g, Point c, int len, int degree, Color color, int width)
        {
            double angle = degree * Math.PI / 180;
            using (Pen pen = new Pen(color, width))
            {
                g.DrawLine(pen, c, new Point(c.X + (int)(len * Math.Sin(angle)), c.Y - (int)(len * Math.Cos(angle))));
            }
        }
    }
}
