/*
 * Models a date/time zone whose digits the controller card refreshes from its clock. Settings sit
 * in the UIParam struct. The date and time format strings are scanned for placeholders to build
 * the format objects that DateTimePlayDataHelper uses to lay out and paint the zone. The helper
 * keeps the last layout's item positions in static points, so getParam must draw a layout before
 * it reads them. Preview painting shows the current time, the program background gets only the
 * border, and GetPlayData refills one reused V5 or V6 object per card version.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LEDTools;
using LEDTypes;
using VELREVEL.Common;
using VELREVEL.LedPlayData;
using VELREVEL.LedPlayData.V6;

namespace LEDEntity
{
    /// <summary>
    /// 日期时间分区：按所选格式显示日期、时间、星期，单行、双行或三行排列；数字由控制卡按时钟刷新
    /// </summary>
    [Serializable]
    public class Zone_DateTime : Zone_Bordered
    {
        /// <summary>
        /// 行模式，值同 VELREVEL.Common.LineMode
        /// </summary>
        public enum LineMode
        {
            /// <summary>
            /// Because these values equal the library enum, the code can cast uiParam.lineMode
            /// straight to VELREVEL.Common.LineMode. Changing one value here would send a different
            /// mode to the helper and to the card.
            /// </summary>
            singleLine = (int)VELREVEL.Common.LineMode.SingleLine,
            doubleLine = (int)VELREVEL.Common.LineMode.DoubleLine,
            trebleLine = (int)VELREVEL.Common.LineMode.TrebleLine
        }

        /// <summary>
        /// 三行时的对齐方式，值同 VELREVEL.Common.AlignMode
        /// </summary>
        public enum AlignMode
        {
            /// <summary>
            /// align and dblLineStyle are cast directly to the library enums in the same way, so
            /// these values must stay in step as well.
            /// </summary>
            alignLeft = (int)VELREVEL.Common.AlignMode.Left,
            alignCenter = (int)VELREVEL.Common.AlignMode.Center,
            alignRight = (int)VELREVEL.Common.AlignMode.Right
        }

        /// <summary>
        /// 双行显示日期、时间、星期三项时的排列，顺序同语言文件的双行样式列表及 VELREVEL.Common.DoubleLineStyle
        /// </summary>
        public enum DoubleLineStyle
        {
            twoLineTop = (int)VELREVEL.Common.DoubleLineStyle.TwoLineTop,
            twoLineBottom = (int)VELREVEL.Common.DoubleLineStyle.TwoLineBottom,
            twoLineLeft = (int)VELREVEL.Common.DoubleLineStyle.TwoLineLeft,
            twoLineRight = (int)VELREVEL.Common.DoubleLineStyle.TwoLineRight
        }

        [Serializable]
        public struct UIParam
        {
            public bool showDate;
            public bool showTime;
            public bool showWeek;
            public string dateFormat;           //日期格式串，如 yyyy-MM-dd
            public int dateFormatIndex;
            public string timeFormat;           //时间格式串，如 HH:mm:ss
            public int timeFormatIndex;
            public int weekFormatIndex;
            public Color dateColor;
            public Color timeColor;
            public Color weekColor;
            public string fontName;
            public int fontSize;
            /// <summary>
            /// The constructor builds font from fontName and fontSize. Drawing, getParam and the
            /// play data all use font, not the name and size.
            /// </summary>
            public Font font;
            public LineMode lineMode;
            public AlignMode align;
            public DoubleLineStyle dblLineStyle;
            public LEDTypes.JetLag jetLagType;  //时差方向：东区、西区
            public int jetLagValue;             //时差小时数
        }

        /// <summary>
        /// UIParam is a struct, so assigning it copies every field. Font is a reference, though, so
        /// the copies share the same Font object.
        /// </summary>
        public UIParam uiParam;
        /// <summary>
        /// These play data objects are created once per zone and overwritten on every GetPlayData
        /// call, so for a given card version the caller receives the same instance each time.
        /// </summary>
        private DateTimePlayDataV5 playDataV5 = new DateTimePlayDataV5();
        private DateTimePlayDataV6 playData = new DateTimePlayDataV6();

        public Zone_DateTime(DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate posAndSizeProc, Control[] borderCtrls)
            : base(dragLimitInfo, flag, posAndSizeProc, borderCtrls)
        {
            // Defaults are date and time shown, week hidden, red text, and a double-line centered
            // layout. Fields not set here, such as the double-line style and the time zone offset,
            // keep their zero values.
            uiParam.showDate = uiParam.showTime = true;
            uiParam.dateFormat = "yyyy-MM-dd";
            uiParam.timeFormat = "HH:mm:ss";
            uiParam.dateColor = uiParam.timeColor = uiParam.weekColor = Color.Red;
            uiParam.fontName = "宋体";
            uiParam.fontSize = 9;
            uiParam.font = new Font(uiParam.fontName, uiParam.fontSize);
            uiParam.lineMode = LineMode.doubleLine;
            uiParam.align = AlignMode.alignCenter;
        }

        public override int TreeImgIndex
        {
            get { return 4; }
        }

        public override int GetPropertyPageIndex()
        {
            return (int)PropertyPageIndex.DateTime;
        }

        protected override string NameKey
        {
            get { return "DateTimeStr"; }
        }

        /// <summary>
        /// 第3项属于日期时间分区
        /// </summary>
        protected override int CtrlsIndex
        {
            get { return 2; }
        }

        public override void AddToProgramCounting(LedProgram program)
        {
            program.AddDatetimeCounting(this);
        }

        #region 格式
        /// <summary>
        /// 格式串中某个占位（如 "MM"）的位置，没有则为 null
        /// </summary>
        private static FormatStringPos FindPos(string format, params string[] marks)
        {
            // Marks are tried in the order given, so listing the longer mark first makes it win.
            // For "yyyy-MM-dd", "yyyy" is found at 0 before "yy" is tried, and "MM" at 5 before
            // "M". The first mark found is returned, not the earliest position in the string.
            foreach (string mark in marks)
            {
                // Ordinal comparison keeps this a plain character match that does not depend on
                // culture.
                int index = format.IndexOf(mark, StringComparison.Ordinal);
                if (index >= 0)
                {
                    return new FormatStringPos(index);
                }
            }
            // A null result means the format has no such part. getParam turns that into a disabled
            // item.
            return null;
        }

        private VELREVEL.LedPlayData.DateFormat GetDateFormat()
        {
            // A null format is treated as empty, so IndexOf never runs on null and all three
            // positions come back null.
            string f = uiParam.dateFormat ?? "";
            return new VELREVEL.LedPlayData.DateFormat(f, FindPos(f, "yyyy", "yy"), FindPos(f, "MM", "M"), FindPos(f, "dd", "d"));
        }

        private TimeFormat GetTimeFormat()
        {
            string f = uiParam.timeFormat ?? "";
            // Hour accepts 24-hour "HH" before 12-hour "hh". For "HH:mm" the positions are 0 and 3
            // and SecondPos is null, so getParam disables seconds.
            return new TimeFormat(f, FindPos(f, "HH", "hh"), FindPos(f, "mm"), FindPos(f, "ss"));
        }

        /// <summary>
        /// 星期：字库为星期日到星期六的名称，顺序同 DayOfWeek
        /// </summary>
        private WeekFormat GetWeekFormat()
        {
            string[] lib = new string[7];
            // The cast maps 0 to Sunday through 6 to Saturday, following DayOfWeek's numbering, so
            // the array can be indexed by a DayOfWeek value.
            for (int i = 0; i < lib.Length; i++)
            {
                lib[i] = Tools.GetWeekStr((DayOfWeek)i);
            }
            return new WeekFormat("W", lib, new FormatStringPos(0));
        }
        #endregion

        #region 显示
        /// <summary>
        /// 按当前时间画出日期时间（不含边框），颜色按显示屏的颜色类型过滤
        /// </summary>
        public Bitmap GetDateTimeBmp(Rectangle rect)
        {
            Bitmap bmp = DateTimePlayDataHelper.GetDateTimeBmp(rect, (VELREVEL.Common.LineMode)uiParam.lineMode, true,
                (VELREVEL.Common.JetLag)uiParam.jetLagType, uiParam.jetLagValue,
                GetDateFormat(), GetTimeFormat(), GetWeekFormat(), uiParam.font,
                uiParam.showDate, uiParam.showTime, uiParam.showWeek, uiParam.dateColor, uiParam.timeColor, uiParam.weekColor,
                (VELREVEL.Common.DoubleLineStyle)uiParam.dblLineStyle, (VELREVEL.Common.AlignMode)uiParam.align);
            // Filtering after drawing makes the preview show only what the screen's colour type
            // can display.
            BmpTools.ColorFilter((VELREVEL.Common.ColorType)CurrentColor, bmp, 100, 100, 100);
            return bmp;
        }

        protected override void GenerateShowBmp()
        {
            // The previous bitmap is released before it is replaced. When the display width or
            // height is not positive, bmpShow stays null.
            if (bmpShow != null)
            {
                bmpShow.Dispose();
            }
            bmpShow = null;
            if (DisplaySize.Width > 0 && DisplaySize.Height > 0)
            {
                // The bitmap covers the whole zone, border included, and the content is drawn
                // offset by BorderHeight on both axes. With BorderHeight 2, for example, the
                // content starts at (2,2) and the border strip stays black.
                bmpShow = new Bitmap(Width, Height);
                using (Graphics g = Graphics.FromImage(bmpShow))
                using (Bitmap bmp = GetDateTimeBmp(new Rectangle(Point.Empty, DisplaySize)))
                {
                    g.Clear(Color.Black);
                    g.DrawImage(bmp, BorderHeight, BorderHeight);
                }
            }
        }

        /// <summary>
        /// 预览时按当前时间画出日期时间；数字全由控制卡显示，节目背景上不画
        /// </summary>
        protected override void PaintContent(Graphics g, bool paintNumbers)
        {
            // With paintNumbers false nothing is drawn, since the card supplies the digits.
            if (paintNumbers)
            {
                using (Bitmap bmp = GetDateTimeBmp(new Rectangle(Point.Empty, DisplaySize)))
                {
                    g.DrawImage(bmp, 0, 0);
                }
            }
        }

        /// <summary>
        /// 节目背景上只画边框
        /// </summary>
        public override void DrawToItemBmp(Graphics g)
        {
            borderObj.DrawToItemBmp(g);
        }
        #endregion

        #region 播放数据
        /// <summary>
        /// 日期时间协议参数：各项的位置（显示屏坐标）取自按当前格式排出的版面，使能0为显示、1为不显示
        /// </summary>
        public override object getParam()
        {
            // The layout below is drawn in the border-free rectangle's screen coordinates, so the
            // helper's points need no further offset.
            Rectangle rect = RectWithoutBorder;
            VELREVEL.LedPlayData.DateFormat df = GetDateFormat();
            TimeFormat tf = GetTimeFormat();
            S_Time param = new S_Time();
            param.flag = 5;
            param.num = Number;
            param.x = rect.X;
            param.y = rect.Y;
            param.width = rect.Width;
            param.height = rect.Height;
            param.jetLag = BITools.GetJetLag((VELREVEL.Common.JetLag)uiParam.jetLagType, uiParam.jetLagValue);
            param.LibraryFont = uiParam.font;
            // The bitmap is disposed at once. Drawing it only fills DateTimePlayDataHelper's
            // static item points, which the lines below read, so this call must stay before them.
            DateTimePlayDataHelper.GetDateTimeBmp(rect, (VELREVEL.Common.LineMode)uiParam.lineMode, false,
                (VELREVEL.Common.JetLag)uiParam.jetLagType, uiParam.jetLagValue, df, tf, GetWeekFormat(), uiParam.font,
                uiParam.showDate, uiParam.showTime, uiParam.showWeek, uiParam.dateColor, uiParam.timeColor, uiParam.weekColor,
                (VELREVEL.Common.DoubleLineStyle)uiParam.dblLineStyle, (VELREVEL.Common.AlignMode)uiParam.align).Dispose();
            // Enable is 0 only when the date is shown and the format has a year part. For example,
            // "MM-dd" gives yearEnable 1 even with showDate on.
            param.yearEnable = uiParam.showDate && df.YearPos != null ? 0 : 1;
            param.yearX = DateTimePlayDataHelper.YearPt.X;
            param.yearY = DateTimePlayDataHelper.YearPt.Y;
            param.monthEnable = uiParam.showDate && df.MonthPos != null ? 0 : 1;
            param.monthX = DateTimePlayDataHelper.MonthPt.X;
            param.monthY = DateTimePlayDataHelper.MonthPt.Y;
            param.dayEnable = uiParam.showDate && df.DayPos != null ? 0 : 1;
            param.dayX = DateTimePlayDataHelper.DayPt.X;
            param.dayY = DateTimePlayDataHelper.DayPt.Y;
            // Year, month and day all share the single date colour.
            param.yearColor = param.monthColor = param.dayColor = Tools.GetColorCode(uiParam.dateColor);
            // The week has no placeholder check and is enabled by showWeek alone.
            param.weekEnable = uiParam.showWeek ? 0 : 1;
            param.weekX = DateTimePlayDataHelper.WeekPt.X;
            param.weekY = DateTimePlayDataHelper.WeekPt.Y;
            param.weekColor = Tools.GetColorCode(uiParam.weekColor);
            param.hourEnable = uiParam.showTime && tf.HourPos != null ? 0 : 1;
            param.hourX = DateTimePlayDataHelper.HourPt.X;
            param.hourY = DateTimePlayDataHelper.HourPt.Y;
            param.minuteEnable = uiParam.showTime && tf.MinutePos != null ? 0 : 1;
            param.minuteX = DateTimePlayDataHelper.MinutePt.X;
            param.minuteY = DateTimePlayDataHelper.MinutePt.Y;
            param.secondEnable = uiParam.showTime && tf.SecondPos != null ? 0 : 1;
            param.secondX = DateTimePlayDataHelper.SecondPt.X;
            param.secondY = DateTimePlayDataHelper.SecondPt.Y;
            param.hourColor = param.minuteColor = param.secondColor = Tools.GetColorCode(uiParam.timeColor);
            return param;
        }

        protected override ILedPartitionPlayData GetPlayData(CardVersion cv)
        {
            Rectangle rect = RectWithoutBorder;
            Font font = uiParam.font;
            // The combined offset from BITools.GetJetLag is cast to a byte here, while getParam
            // keeps the uncast value.
            byte jetLag = (byte)BITools.GetJetLag((VELREVEL.Common.JetLag)uiParam.jetLagType, uiParam.jetLagValue);
            switch (cv)
            {
                case CardVersion.V5:
                    playDataV5.Number = Number;
                    playDataV5.X = rect.X;
                    playDataV5.Y = rect.Y;
                    playDataV5.Width = rect.Width;
                    playDataV5.Height = rect.Height;
                    playDataV5.LineMode = (VELREVEL.Common.LineMode)uiParam.lineMode;
                    playDataV5.Align = (VELREVEL.Common.AlignMode)uiParam.align;
                    playDataV5.DblLineStyle = (VELREVEL.Common.DoubleLineStyle)uiParam.dblLineStyle;
                    // Both the raw format strings and the parsed format objects are passed on.
                    // Colours are copied per item from the three group colours.
                    playDataV5.DateFormat = uiParam.dateFormat;
                    playDataV5.TimeFormat = uiParam.timeFormat;
                    playDataV5.LibFont = font;
                    playDataV5.JetLag = jetLag;
                    playDataV5.ShowDate = uiParam.showDate;
                    playDataV5.ShowTime = uiParam.showTime;
                    playDataV5.ShowWeek = uiParam.showWeek;
                    playDataV5.DateFormat2 = GetDateFormat();
                    playDataV5.TimeFormat2 = GetTimeFormat();
                    playDataV5.WeekFormat2 = GetWeekFormat();
                    playDataV5.YearColor = playDataV5.MonthColor = playDataV5.DayColor = uiParam.dateColor;
                    playDataV5.HourColor = playDataV5.MinuteColor = playDataV5.SecondColor = uiParam.timeColor;
                    playDataV5.WeekColor = uiParam.weekColor;
                    return playDataV5;
                case CardVersion.V6:
                    playData.Number = Number;
                    playData.X = rect.X;
                    playData.Y = rect.Y;
                    playData.Width = rect.Width;
                    playData.Height = rect.Height;
                    playData.LineMode = (VELREVEL.Common.LineMode)uiParam.lineMode;
                    playData.Align = (VELREVEL.Common.AlignMode)uiParam.align;
                    playData.DblLineStyle = (VELREVEL.Common.DoubleLineStyle)uiParam.dblLineStyle;
                    playData.DateFormat = uiParam.dateFormat;
                    playData.TimeFormat = uiParam.timeFormat;
                    playData.LibFont = font;
                    playData.JetLag = jetLag;
                    playData.ShowDate = uiParam.showDate;
                    playData.ShowTime = uiParam.showTime;
                    playData.ShowWeek = uiParam.showWeek;
                    playData.DateFormat2 = GetDateFormat();
                    playData.TimeFormat2 = GetTimeFormat();
                    playData.WeekFormat2 = GetWeekFormat();
                    playData.YearColor = playData.MonthColor = playData.DayColor = uiParam.dateColor;
                    playData.HourColor = playData.MinuteColor = playData.SecondColor = uiParam.timeColor;
                    playData.WeekColor = uiParam.weekColor;
                    return playData;
                // Any other card version gets null.
                default:
                    return null;
            }
        }
        #endregion

        public override object Clone()
        {
            // A new zone is built through the constructor, so the clone gets its own play data
            // objects; null is passed for the drag limits.
            Zone_DateTime clone = new Zone_DateTime(null, eventFlag, posAndSizeToTextBox, borderObj.Ctrls);
            // This copies the struct, so later setting changes on one zone don't affect the other,
            // though both refer to the same Font.
            clone.uiParam = uiParam;
            CopyFrameTo(clone);
            // The border colour mode is copied on its own after the frame copy.
            clone.borderObj.ColorMode = borderObj.ColorMode;
            return clone;
        }

        /// <summary>
        /// 反序列化后按大小重画，并占用原编号
        /// </summary>
        protected override void RestoreAfterDeserialize(LedProgram program)
        {
            RedrawAndTakeNumber(program);
        }
    }
}
