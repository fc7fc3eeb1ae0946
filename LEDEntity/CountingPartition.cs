/*
 * Paints a counter of days, hours, minutes and seconds that counts up from, or down to,
 * uiParam.time, with optional extra text, inside the display size in a one-line or two-line
 * layout. DisplayImageBasePaint chooses the layout. The layout measures the text, centres it, and
 * calls ShowItem for the content and then for each shown number in order. ShowItem advances a
 * shared x by each measured width and records where each number starts. The position properties
 * and SizeValid read those points later, so they reflect only the most recent paint. Separators
 * between the numbers are cut out of strFormat's output at computed offsets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LEDEntity
{
    /// <summary>
    /// 计时分区
    /// </summary>
    [Serializable]
    public class CountingPartition
    {
        /// <summary>
        /// UI参数
        /// </summary>
        [Serializable]
        public struct UIParam
        {
            public int x;
            public int y;
            public int width;
            public int height;

            /// <summary>
            /// 模式
            /// </summary>
            public LineMode lineMode;
            /// <summary>
            /// 开始时间或结束时间
            /// </summary>
            public DateTime time;
            /// <summary>
            /// 附加内容
            /// </summary>
            public string content;
            /// <summary>
            /// 字体名
            /// </summary>
            public string fontName;
            /// <summary>
            /// 字体大小
            /// </summary>
            public int fontSize;
            /// <summary>
            /// 字体
            /// </summary>
            public Font font;

            /// <summary>
            /// 是否显示天
            /// </summary>
            public bool showDay;
            /// <summary>
            /// 是否显示小时
            /// </summary>
            public bool showHour;
            /// <summary>
            /// 是否显示分钟
            /// </summary>
            public bool showMinute;
            /// <summary>
            /// 是否显示秒
            /// </summary>
            public bool showSecond;

            /// <summary>
            /// 天的颜色
            /// </summary>
            public Color dayColor;
            /// <summary>
            /// 小时颜色
            /// </summary>
            public Color hourColor;
            /// <summary>
            /// 分钟颜色
            /// </summary>
            public Color minuteColor;
            /// <summary>
            /// 秒的颜色
            /// </summary>
            public Color secondColor;
            /// <summary>
            /// 附加内容颜色
            /// </summary>
            public Color contentColor;

            /// <summary>
            /// 计时格式索引号 0 带空格 1 不带空格 2 only天时分秒数字
            /// </summary>
            public int formatIndex;
            /// <summary>
            /// 格式串 
            /// </summary>
            public string strFormat;
        }
        /// <summary>
        /// 布局模式
        /// </summary>
        [Serializable]
        public enum LineMode
        {
            /// <summary>
            /// 单行模式
            /// </summary>
            SingleLine,
            /// <summary>
            /// 双行模式
            /// </summary>
            DoubleLine,
            /// <summary>
            /// Upper-case aliases with the same underlying values as SingleLine and DoubleLine, so
            /// a value spelled either way selects the same case in DisplayImageBasePaint.
            /// </summary>
            SINGLELINE = SingleLine,
            DOUBLELINE = DoubleLine
        }


        /// <summary>
        /// 正计时或倒计时
        /// </summary>
        private bool countingUp;
        /// <summary>
        /// 显示矩形
        /// </summary>
        private Rectangle displayRect;
        /// <summary>
        /// 天数位置
        /// </summary>
        private Point dayPos;
        /// <summary>
        /// 时钟位置
        /// </summary>
        private Point hourPos;
        /// <summary>
        /// 分钟位置
        /// </summary>
        private Point minutePos;
        /// <summary>
        /// 秒位置
        /// </summary>
        private Point secondPos;
        /// <summary>
        /// 天
        /// </summary>
        private string day;
        /// <summary>
        /// 时
        /// </summary>
        private string hour;
        /// <summary>
        /// 分
        /// </summary>
        private string minute;
        /// <summary>
        /// 秒
        /// </summary>
        private string second;
        /// <summary>
        /// 天扩展格式
        /// </summary>
        private string dayExt;
        /// <summary>
        /// 时扩展格式
        /// </summary>
        private string hourExt;
        /// <summary>
        /// 分扩展格式
        /// </summary>
        private string minuteExt;
        /// <summary>
        /// 秒扩展格式
        /// </summary>
        private string secondExt;

        /// <summary>
        /// UI参数
        /// </summary>
        public UIParam uiParam;

        /// <summary>
        /// 设置显示矩形
        /// </summary>
        public Rectangle DisplayRect
        {
            // Only the size of this rectangle is used, because both layouts centre within a
            // rectangle at the origin and SizeValid tests against one. Until it is set the size is
            // zero, so the layout offsets come out zero or negative and SizeValid returns false
            // whenever a number is shown.
            set 
            {
                displayRect = value;
            }
        }
        /// <summary>
        /// 取得天数位置
        /// </summary>
        public Point DayPos
        {
            // This and the hour, minute and second positions are the top-left points recorded by
            // the last ShowItem call for that number; they stay at (0, 0) until the number is
            // first painted and are not recomputed on read.
            get
            {
                return dayPos;
            }
        }
        /// <summary>
        /// 取得时位置
        /// </summary>
        public Point HourPos
        {
            get
            {
                return hourPos;
            }
        }
        /// <summary>
        /// 取得分位置
        /// </summary>
        public Point MinutePos
        {
            get
            {
                return minutePos;
            }
        }
        /// <summary>
        /// 取得秒位置
        /// </summary>
        public Point SecondPos
        {
            get
            {
                return secondPos;
            }
        }

        /// <summary>
        /// True when the recorded start point of every shown number lies inside the display size;
        /// hidden numbers are skipped, so with all four hidden it returns true. Only start points
        /// are tested, not widths. Example: display width 64, timer measured at 80 and no content
        /// gives startX (64 - 80) / 2 = -8, so the day point fails. Paint first, since the points
        /// come from the last paint.
        /// </summary>
        public bool SizeValid()
        {
            Rectangle rt = new Rectangle(0, 0, displayRect.Width, displayRect.Height);
            bool ret = true;
            if (uiParam.showDay)
            {
                ret = rt.Contains(new Point(dayPos.X, dayPos.Y));
            }
            if (uiParam.showHour)
            {
                // After the first failed check the rest are skipped and false is returned.
                if (ret)
                {
                    ret = ret && rt.Contains(new Point(hourPos.X, hourPos.Y));
                }
            }
            if (uiParam.showMinute)
            {
                if (ret)
                {
                    ret = ret && rt.Contains(new Point(minutePos.X, minutePos.Y));
                }
            }
            if (uiParam.showSecond)
            {
                if (ret)
                {
                    ret = ret && rt.Contains(new Point(secondPos.X, secondPos.Y));
                }
            }

            return ret;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isCountingUp">true 正计时 false 倒计时</param>
        public CountingPartition(bool isCountingUp)
        {
            // Decides the direction of every subtraction: time elapsed since uiParam.time when
            // true, time remaining until it when false.
            countingUp = isCountingUp;

            uiParam.dayColor = Color.Red;
            uiParam.hourColor = Color.Red;
            uiParam.minuteColor = Color.Red;
            uiParam.secondColor = Color.Red;

            // An empty string means no extra text; the single-line layout then centres the timer
            // alone.
            uiParam.content = "";

            uiParam.showDay = true;
            uiParam.showHour = true;
            uiParam.showMinute = true;
            uiParam.showSecond = true;

            // D4 days, then D2 hours, minutes and seconds, each followed by one separator
            // character; UpdateCountingStr slices separators out of the output assuming this
            // layout. formatIndex stays 0, so all four separators are shown.
            uiParam.strFormat = "{0:D4}天{1:D2}时{2:D2}分{3:D2}秒";

            // A countdown target defaults to one month ahead, and a count-up start to the moment
            // of construction, so a new count-up timer begins at zero.
            uiParam.time = DateTime.Now;
            //设置倒计时时间，取时间加一个月
            if (!isCountingUp)
            {
                uiParam.time = uiParam.time.AddMonths(1);
            }

            // Only font is used for drawing; fontName and fontSize are set to match it.
            uiParam.font = new Font("宋体", 9);
            uiParam.fontSize = 9;
            uiParam.fontName = "宋体";
        }

        /// <summary>
        /// Selects the piece ShowItem draws; the layouts pass them in this order so that x moves
        /// left to right.
        /// </summary>
        private enum ItemFlag
        {
            Content,
            Day,
            Hour,
            Minute,
            Second
        }

        /// <summary>
        /// 绘制图片基函数
        /// </summary>
        /// <param name="g"></param>
        /// <param name="paintNumbers">是否画数字 true 画 false 不画</param>
        public void DisplayImageBasePaint(Graphics g, bool paintNumbers)
        {
            switch (uiParam.lineMode)
            {
                case LineMode.SingleLine:
                    SingleLinePaint(g, paintNumbers);
                    break;
                case LineMode.DoubleLine:
                    DoubleLinePaint(g, paintNumbers);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 取得时间格式化字符串
        /// </summary>
        /// <returns></returns>
        private string GetTimeSpanStr()
        {
            // ts.Days is whole days, while Hours, Minutes and Seconds are the parts below a day. A
            // countdown past its target gives negative parts, which are formatted with a leading
            // minus sign.
            TimeSpan ts;
            if (countingUp)
            {
                ts = DateTime.Now - uiParam.time;
            }
            else
            {
                ts = uiParam.time - DateTime.Now;
            }

            return string.Format(uiParam.strFormat, ts.Days, ts.Hours, ts.Minutes, ts.Seconds);
        }
        /// <summary>
        /// 更新计时字符串
        /// </summary>
        private void UpdateCountingStr()
        {
            // Cleared first so that a hidden number or an unused separator adds nothing to
            // GetActualTimeSpanStr.
            day = hour = minute = second = "";
            dayExt = hourExt = minuteExt = secondExt = "";
            TimeSpan ts;
            // Running index into the formatted string. It moves past each number and its separator
            // whether or not the number is shown, so the later separators are read at the right
            // offset.
            int valueLength = 0;
            if (countingUp)
            {
                ts = DateTime.Now - uiParam.time;
            }
            else
            {
                ts = uiParam.time - DateTime.Now;
            }

            // Example with the default format and 3 days 4 h 5 min 6 s, giving 0003天04时05分06秒: day
            // 0003 ends at 4, where 天 is read; hour ends at 7 giving 时, minute at 10 giving 分, and
            // second at 13 giving 秒.
            if (uiParam.showDay)
            {
                day = ts.Days.ToString("D4");
                valueLength += day.Length;
                if (uiParam.formatIndex != 2)
                {
                    // Substring throws ArgumentOutOfRangeException if strFormat produces a shorter
                    // string than these offsets assume.
                    dayExt = GetTimeSpanStr().Substring(valueLength, 1);
                    valueLength++;
                }
            }
            else
            {
                // A hidden day still skips its digits, plus its separator unless formatIndex is 2,
                // so the hour separator stays aligned.
                if (uiParam.formatIndex != 2)
                {
                    valueLength += (ts.Days.ToString("D4").Length + 1);
                }
                else
                {
                    valueLength += ts.Days.ToString("D4").Length;
                }
            }
            if (uiParam.showHour)
            {
                hour = ts.Hours.ToString("D2");
                valueLength += hour.Length;

                if (uiParam.formatIndex != 2)
                {
                    hourExt = GetTimeSpanStr().Substring(valueLength, 1);
                    valueLength++;
                }
            }
            else
            {
                if (uiParam.formatIndex != 2)
                {
                    valueLength += (ts.Hours.ToString("D2").Length + 1);
                }
                else
                {
                    valueLength += ts.Hours.ToString("D2").Length;
                }
            }

            if (uiParam.showMinute)
            {
                minute = ts.Minutes.ToString("D2");
                valueLength += minute.Length;
                if (uiParam.formatIndex != 2)
                {
                    minuteExt = GetTimeSpanStr().Substring(valueLength, 1);
                    valueLength++;
                }
            }
            else
            {
                if (uiParam.formatIndex != 2)
                {
                    valueLength += (ts.Minutes.ToString("D2").Length + 1);
                }
                else
                {
                    valueLength += ts.Minutes.ToString("D2").Length;
                }
            }

            if (uiParam.showSecond)
            {
                second = ts.Seconds.ToString("D2");
                valueLength += second.Length;

                // The seconds separator is read only for formatIndex 0; format 1 drops the
                // trailing one and format 2 drops all of them.
                if (uiParam.formatIndex == 0)
                {
                    secondExt = GetTimeSpanStr().Substring(valueLength, 1);
                }
            }
        }
        /// <summary>
        /// 得到计时差值
        /// </summary>
        /// <returns></returns>
        private TimeSpan GetTimeSpan()
        {
            if (countingUp)
            {
                return (DateTime.Now - uiParam.time);
            }

            return uiParam.time - DateTime.Now;
        }

        /// <summary>
        /// 显示图片 ，并且更新位置
        /// </summary>
        /// <param name="itemFlag"></param>
        /// <param name="g"></param>
        private void ShowItem(ItemFlag itemFlag, ref int x, ref int y, Graphics g, bool paintNumbers)
        {
            // Refreshes the separator strings drawn below from the current time on every call.
            UpdateCountingStr();
            TimeSpan ts = GetTimeSpan();

            if (itemFlag == ItemFlag.Content)
            {
                TextRenderer.DrawText(g, uiParam.content, uiParam.font, new Point(x, y),
                                                uiParam.contentColor, TextFormatFlags.NoPadding);
                x += TextRenderer.MeasureText(g, uiParam.content, uiParam.font, new Size(0, 0), TextFormatFlags.NoPadding).Width;
            }
            else if (ItemFlag.Day == itemFlag)
            {
                dayPos.Y = hourPos.Y = minutePos.Y = secondPos.Y = y;
                dayPos.X = x;
                // When paintNumbers is false the digits are not drawn, but their width is still
                // added to x. The separators and later numbers therefore keep their places, and
                // the recorded positions mark the empty slots.
                if (paintNumbers)
                {
                    TextRenderer.DrawText(g, ts.Days.ToString("D4"), uiParam.font, new Point(x, y),
                                                uiParam.dayColor, TextFormatFlags.NoPadding);
                }
                x += TextRenderer.MeasureText(g, ts.Days.ToString("D4"), uiParam.font, new Size(0, 0), TextFormatFlags.NoPadding).Width;
                // The separator is drawn whether or not paintNumbers is set; an empty dayExt
                // measures as zero width.
                TextRenderer.DrawText(g, dayExt, uiParam.font, new Point(x, y), uiParam.dayColor, TextFormatFlags.NoPadding);
                x += TextRenderer.MeasureText(g, dayExt, uiParam.font, new Size(0, 0), TextFormatFlags.NoPadding).Width;
            }
            else if (ItemFlag.Hour == itemFlag)
            {
                dayPos.Y = hourPos.Y = minutePos.Y = secondPos.Y = y;
                hourPos.X = x;
                if (paintNumbers)
                {
                    TextRenderer.DrawText(g, ts.Hours.ToString("D2"), uiParam.font, new Point(x, y),
                                                uiParam.hourColor, TextFormatFlags.NoPadding);
                }

                x += TextRenderer.MeasureText(g, ts.Hours.ToString("D2"), uiParam.font, new Size(0, 0), TextFormatFlags.NoPadding).Width;
                TextRenderer.DrawText(g, hourExt, uiParam.font, new Point(x, y), uiParam.hourColor, TextFormatFlags.NoPadding);
                x += TextRenderer.MeasureText(g, hourExt, uiParam.font, new Size(0, 0), TextFormatFlags.NoPadding).Width;
            }
            else if (ItemFlag.Minute == itemFlag)
            {
                dayPos.Y = hourPos.Y = minutePos.Y = secondPos.Y = y;
                minutePos.X = x;
                if (paintNumbers)
                {
                    TextRenderer.DrawText(g, ts.Minutes.ToString("D2"), uiParam.font, new Point(x, y),
                                                uiParam.minuteColor, TextFormatFlags.NoPadding);
                }
                x += TextRenderer.MeasureText(g, ts.Minutes.ToString("D2"), uiParam.font, new Size(0, 0), TextFormatFlags.NoPadding).Width;
                TextRenderer.DrawText(g, minuteExt, uiParam.font, new Point(x, y), uiParam.minuteColor, TextFormatFlags.NoPadding);
                x += TextRenderer.MeasureText(g, minuteExt, uiParam.font, new Size(0, 0), TextFormatFlags.NoPadding).Width;
            }
            else if (ItemFlag.Second == itemFlag)
            {
                dayPos.Y = hourPos.Y = minutePos.Y = secondPos.Y = y;
                secondPos.X = x;
                if (paintNumbers)
                {
                    TextRenderer.DrawText(g, ts.Seconds.ToString("D2"), uiParam.font, new Point(x, y),
                                                uiParam.secondColor, TextFormatFlags.NoPadding);
                }
                x += TextRenderer.MeasureText(g, ts.Seconds.ToString("D2"), uiParam.font, new Size(0, 0), TextFormatFlags.NoPadding).Width;

                // Matches UpdateCountingStr, which fills secondExt only for formatIndex 0.
                if (uiParam.formatIndex == 0)
                {
                    TextRenderer.DrawText(g, secondExt, uiParam.font, new Point(x, y), uiParam.secondColor, TextFormatFlags.NoPadding);

                    x += TextRenderer.MeasureText(g, secondExt, uiParam.font, new Size(0, 0), TextFormatFlags.NoPadding).Width;
                }
            }
        }

        /// <summary>
        /// 取得实际计时串
        /// </summary>
        private string GetActualTimeSpanStr()
        {
            // Holds only the shown numbers and their separators, so the width the layouts measure
            // matches what ShowItem draws.
            UpdateCountingStr();
            return day + dayExt + hour + hourExt + minute + minuteExt + second + secondExt;
        }

        /// <summary>
        /// Same value as the formatIndex meaning digits only, with no separators; the checks in
        /// UpdateCountingStr use the literal 2.
        /// </summary>
        private const int FormatNoSeperator = 2;
        public const byte ShowFlag = 0;
        public const byte NotShowFlag = 1;


        /// <summary>
        /// 单行模式绘制
        /// </summary>
        /// <param name="g"></param>
        private void SingleLinePaint(Graphics g, bool paintNumbers)
        {
            Size contentSz = TextRenderer.MeasureText(g, uiParam.content, uiParam.font, new Size(0, 0), TextFormatFlags.NoPadding);
            Size timerSz = TextRenderer.MeasureText(g, GetActualTimeSpanStr(), uiParam.font, new Size(0, 0), TextFormatFlags.NoPadding);

            int startX;
            if (uiParam.content == "")
            {
                // With no content the timer is centred. Otherwise the free width is split into
                // three equal gaps: before the content, between it and the timer, and after.
                // Example: width 200, content 50 and timer 110 give startX 40 / 3 = 13, content 13
                // to 63, timer 76 to 186, leaving 14 on the right.
                startX = (displayRect.Width - timerSz.Width) / 2;
            }
            else
            {
                startX = (displayRect.Width - contentSz.Width - timerSz.Width) / 3;
            }

            // Centres the content vertically; the adjustment below lines the timer's centre up
            // with the content's centre instead of its top.
            int startY = displayRect.Height / 2 - contentSz.Height / 2;
            int sx = startX;
            if (uiParam.content != "")
            {
                ShowItem(ItemFlag.Content, ref sx, ref startY, g, paintNumbers);
                // Adds the middle gap after ShowItem has moved sx past the content.
                sx += startX;
            }

            startY += contentSz.Height / 2 - timerSz.Height / 2;
            if (uiParam.showDay)
            {
                ShowItem(ItemFlag.Day, ref sx, ref startY, g, paintNumbers);
            }
            if (uiParam.showHour)
            {
                ShowItem(ItemFlag.Hour, ref sx, ref startY, g, paintNumbers);
            }
            if (uiParam.showMinute)
            {
                ShowItem(ItemFlag.Minute, ref sx, ref startY, g, paintNumbers);
            }
            if (uiParam.showSecond)
            {
                ShowItem(ItemFlag.Second, ref sx, ref startY, g, paintNumbers);
            }
        }
        /// <summary>
        /// 双行模式绘制
        /// </summary>
        /// <param name="g"></param>
        private void DoubleLinePaint(Graphics g, bool paintNumbers)
        {
            Size contentSz = TextRenderer.MeasureText(g, uiParam.content, uiParam.font, new Size(0, 0), TextFormatFlags.NoPadding);
            Size timerSz = TextRenderer.MeasureText(g, GetActualTimeSpanStr(), uiParam.font, new Size(0, 0), TextFormatFlags.NoPadding);

            // Content is centred on the first line, and the free height is split into three equal
            // gaps above, between and below the lines. Example: height 64, content 12 and timer 14
            // give startY 38 / 3 = 12, content at 12, timer at 12 + 12 + 12 = 36, ending at 50
            // with 14 below.
            int startX = (displayRect.Width - contentSz.Width) / 2;
            int startY = (displayRect.Height - contentSz.Height - timerSz.Height) / 3;
            int sy = startY;
            int sx = startX;

            // Content is drawn even when empty, unlike the single-line layout.
            ShowItem(ItemFlag.Content, ref sx, ref sy, g, paintNumbers);
            // The timer line is centred on its own width, independent of the content's width.
            sx = (displayRect.Width - timerSz.Width) / 2;
            sy += (startY + contentSz.Height);
            if (uiParam.showDay)
            {
                ShowItem(ItemFlag.Day, ref sx, ref sy, g, paintNumbers);
            }
            if (uiParam.showHour)
            {
                ShowItem(ItemFlag.Hour, ref sx, ref sy, g, paintNumbers);
            }
            if (uiParam.showMinute)
            {
                ShowItem(ItemFlag.Minute, ref sx, ref sy, g, paintNumbers);
            }
            if (uiParam.showSecond)
            {
                ShowItem(ItemFlag.Second, ref sx, ref sy, g, paintNumbers);
            }
        }

        /// <summary>
        /// Paint-event form of the base paint that always draws the numbers.
        /// </summary>
        private void DisplayImagePaint(object sender, PaintEventArgs e)
        {
            DisplayImageBasePaint(e.Graphics, true);
        }
    }
}
