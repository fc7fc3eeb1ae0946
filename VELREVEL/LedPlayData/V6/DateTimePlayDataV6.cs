/*
 * Holds the settings of a date-time display partition and serializes them into the byte block sent
 * for it, or paints the rendered layout onto a background bitmap. Visibility is decided per item:
 * the Show flags and the format objects together drive EnableDate2, EnableTime2 and EnableWeek2,
 * which set one enable byte per item, with 0 meaning shown and 1 hidden. GenerateData builds a
 * word library from the week format and a number library from the NumberLib app setting. It
 * renders the layout through DateTimePlayDataHelper only to capture each item's position, then
 * writes the window, time zone byte, library descriptors, seven item records and both libraries.
 */
#region using

using System;
using VELREVEL.Common;
using System.Drawing;
using System.IO;
using System.Configuration;

#endregion

namespace VELREVEL.LedPlayData.V6
{
    [Serializable]
    public class DateTimePlayDataV6 : ILedPartitionPlayData
    {
        #region LenOfDateTimeAttrV6

        /// <summary>
        /// Attribute record for the partition. The per-item Point and Color fields are stored at
        /// full size and narrowed to the byte widths named by the static Len fields when written.
        /// </summary>
        [Serializable]
        private struct DateTimeAttrV6
        {
            /// <summary>
            /// 2字节
            /// </summary>
            public PartitionPublicInfoV6 info;

            /// <summary>
            /// 1字节：位6～8表示小数位数(0～7对应整数显示), 位0~5表示时区，范围-12～+12
            /// </summary>
            public byte jetlag;

            /// <summary>
            /// 是否显示年
            /// </summary>
            public byte yearEnable;
            /// <summary>
            /// 年显示X坐标和Y坐标 各2字节
            /// </summary>
            public System.Drawing.Point yearPt;
            /// <summary>
            /// 年位置的颜色 各一字节
            /// </summary>
            public System.Drawing.Color yearColor;

            /// <summary>
            /// 月
            /// </summary>
            public byte monthEnable;
            /// <summary>
            /// 月显示X坐标和Y坐标 各2字节
            /// </summary>
            public System.Drawing.Point monthPt;
            /// <summary>
            /// 月位置的颜色 各一字节
            /// </summary>
            public System.Drawing.Color monthColor;

            /// <summary>
            /// 日
            /// </summary>
            public byte dayEnable;
            /// <summary>
            /// 日显示X坐标和Y坐标 各2字节
            /// </summary>
            public System.Drawing.Point dayPt;
            /// <summary>
            /// 日位置的颜色 各一字节
            /// </summary>
            public System.Drawing.Color dayColor;

            /// <summary>
            /// 星期
            /// </summary>
            public byte weekEnable;
            /// <summary>
            /// 星期显示X坐标和Y坐标 各2字节
            /// </summary>
            public System.Drawing.Point weekPt;
            /// <summary>
            /// 星期位置的颜色 各一字节
            /// </summary>
            public System.Drawing.Color weekColor;

            /// <summary>
            /// 小时
            /// </summary>
            public byte hourEnable;
            /// <summary>
            /// 小时坐标
            /// </summary>
            public System.Drawing.Point hourPt;
            /// <summary>
            /// 小时位置的颜色 各一字节
            /// </summary>
            public System.Drawing.Color hourColor;

            /// <summary>
            /// 分钟
            /// </summary>
            public byte minuteEnable;
            /// <summary>
            /// 分钟坐标
            /// </summary>
            public System.Drawing.Point minutePt;
            /// <summary>
            /// 分钟位置的颜色 各一字节
            /// </summary>
            public System.Drawing.Color minuteColor;

            /// <summary>
            /// 秒
            /// </summary>
            public byte secondEnable;
            /// <summary>
            /// 秒坐标
            /// </summary>
            public System.Drawing.Point secondPt;
            /// <summary>
            /// 秒位置的颜色 各一字节
            /// </summary>
            public System.Drawing.Color secondColor;

            /// <summary>
            /// 文字星期点阵库长度 2字节
            /// </summary>
            public static readonly int LenOfWordLib = 2;


            /// <summary>
            /// 数字点阵库长度 2字节
            /// </summary>
            public static readonly int LenOfNumberLib = 2;


            /// <summary>
            /// 显示X坐标 2字节
            /// </summary>
            public static readonly int LenOfPosX = 2;

            /// <summary>
            /// 显示Y坐标 2字节
            /// </summary>
            public static readonly int LenOfPosY = 2;
        }

        #endregion

        #region Members

        /// <summary>
        /// 时间日期属性：基本属性
        /// 测控号
        /// 点阵库类型
        /// 时区类型
        /// 主窗信息
        /// 显示信息
        /// </summary>
        private DateTimeAttrV6 attr;

        /// <summary>
        /// 要显示的字体
        /// </summary>
        System.Drawing.Font libFont = null;

        /// <summary>
        /// 显示方式（单行横向显示 或 单行垂直显示 或 双行显示）
        /// </summary>
        private LineMode lineMode;

        /// <summary>
        /// 具体的时间格式
        /// </summary>
        private string timeFormat;

        /// <summary>
        /// 具体的日期格式
        /// </summary>
        private string dateFormat;

        /// <summary>
        /// 时间格式
        /// </summary>
        private TimeFormat timeFormat2;

        /// <summary>
        /// 星期格式
        /// </summary>
        private WeekFormat weekFormat2;

        /// <summary>
        /// 日期格式
        /// </summary>
        private DateFormat dateFormat2;

        /// <summary>
        /// 是否显示了日期
        /// </summary>
        private bool showDate;

        /// <summary>
        /// 是否显示了时间
        /// </summary>
        private bool showTime;

        /// <summary>
        /// 是否显示了星期
        /// </summary>
        private bool showWeek;

        /// <summary>
        /// 双行显示时的显示样式
        /// </summary>
        private DoubleLineStyle dblLineStyle;

        /// <summary>
        /// 对齐时的模式
        /// </summary>
        private AlignMode align;

        #endregion

        #region Properties

        /// <summary>
        /// 星期格式
        /// </summary>
        public WeekFormat WeekFormat2
        {
            get
            {
                return weekFormat2;
            }
            // Setting a week format recomputes WeekEnable, so the flag reflects both ShowWeek and
            // WeekFormat2 whichever of them is assigned last.
            set
            {
                weekFormat2 = value;
                EnableWeek2();
            }
        }
        /// <summary>
        /// The TimeFormat2 and DateFormat2 setters likewise recompute the hour/minute/second and
        /// year/month/day enable bytes from the positions their format declares.
        /// </summary>
        public TimeFormat TimeFormat2
        {
            get { return timeFormat2; }
            set
            {
                timeFormat2 = value;
                EnableTime2();
            }
        }
        public DateFormat DateFormat2
        {
            get { return dateFormat2; }
            set
            {
                dateFormat2 = value;
                EnableDate2();
            }
        }

        /// <summary>
        /// X, Y, Width and Height set both the render rectangle and the window bytes; each is
        /// narrowed to the PartitionPublicInfoV6 field width when written.
        /// </summary>
        public int X
        {
            get { return attr.info.x; }
            set { attr.info.x = value; }
        }
        public int Y
        {
            get { return attr.info.y; }
            set { attr.info.y = value; }
        }
        public int Width
        {
            get { return attr.info.width; }
            set { attr.info.width = value; }
        }
        public int Height
        {
            get { return attr.info.height; }
            set { attr.info.height = value; }
        }

        /// <summary>
        /// LineMode, Align and DblLineStyle only steer the renderer and are not written to the
        /// stream themselves; their effect reaches the block through the captured item positions.
        /// </summary>
        public LineMode LineMode
        {
            get
            {
                return lineMode;
            }
            set
            {
                lineMode = value;
            }
        }

        public AlignMode Align
        {
            get
            {
                return align;
            }
            set
            {
                align = value;
            }
        }

        public DoubleLineStyle DblLineStyle
        {
            get
            {
                return dblLineStyle;
            }
            set
            {
                dblLineStyle = value;
            }
        }


        public string DateFormat
        {
            get
            {
                return dateFormat;
            }
            set
            {
                dateFormat = value;
            }
        }

        /// <summary>
        /// A time item is shown (0) only when ShowTime is set, TimeFormat2 exists and it declares a
        /// position for that item; otherwise the item is hidden (1). For example, ShowTime true
        /// with HourPos and MinutePos set but SecondPos null gives hour 0, minute 0 and second 1.
        /// </summary>
        private void EnableTime2()
        {
            if (ShowTime && TimeFormat2 != null)
            {
                HourEnable = TimeFormat2.HourPos != null ? (byte)0 : (byte)1;
                MinuteEnable = TimeFormat2.MinutePos != null ? (byte)0 : (byte)1;
                SecondEnable = TimeFormat2.SecondPos != null ? (byte)0 : (byte)1;
            }
            else
            {
                HourEnable = MinuteEnable = SecondEnable = 1;
            }
        }
        /// <summary>
        /// WeekEnable is 0 only when ShowWeek is set and WeekFormat2 is not null.
        /// </summary>
        private void EnableWeek2()
        {
            if (ShowWeek && WeekFormat2 != null)
            {
                WeekEnable = 0;
            }
            else
            {
                WeekEnable = 1;
            }
        }
        /// <summary>
        /// Applies the same rule as EnableTime2 to year, month and day, keyed on ShowDate and the
        /// positions in DateFormat2; clearing ShowDate hides all three.
        /// </summary>
        private void EnableDate2()
        {
            if (ShowDate && DateFormat2 != null)
            {
                YearEnable = DateFormat2.YearPos != null ? (byte)0 : (byte)1;
                MonthEnable = DateFormat2.MonthPos != null ? (byte)0 : (byte)1;
                DayEnable = DateFormat2.DayPos != null ? (byte)0 : (byte)1;
            }
            else
            {
                YearEnable = MonthEnable = DayEnable = 1;
            }
        }

        public string TimeFormat
        {
            get
            {
                return timeFormat;
            }
            set
            {
                timeFormat = value;
            }
        }

        public System.Drawing.Font LibFont
        {
            get
            {
                return libFont;
            }
            set
            {
                libFont = value;
            }
        }

        /// <summary>
        /// 获取设置时区
        /// </summary>
        public byte JetLag
        {
            // GenerateData writes this raw byte as stored, and BITools.FromJetLag decodes it into
            // the values handed to the renderer.
            get
            {
                return attr.jetlag;
            }
            set
            {
                attr.jetlag = value;
            }
        }

        /// <summary>
        /// 获取设置是否显示日期
        /// </summary>
        public bool ShowDate
        {
            get { return showDate; }
            // Changing the flag immediately recomputes the year, month and day enable bytes.
            set
            {
                showDate = value;
                EnableDate2();
            }
        }
        /// <summary>
        /// 获取设置是否显示时间
        /// </summary>
        public bool ShowTime
        {
            get { return showTime; }
            set
            {
                showTime = value;
                EnableTime2();
            }
        }
        /// <summary>
        /// 获取设置是否显示星期
        /// </summary>
        public bool ShowWeek
        {
            get { return showWeek; }
            set
            {
                showWeek = value;
                EnableWeek2();
            }
        }

        /// <summary>
        /// 年是否显示标志
        /// </summary>
        private byte YearEnable
        {
            // The year and month enable bytes are private and change only through EnableDate2.
            get { return attr.yearEnable; }
            set { attr.yearEnable = value; }
        }
        /// <summary>
        /// 年位置
        /// </summary>
        private System.Drawing.Point YearPt
        {
            get
            {
                return attr.yearPt;
            }
            set
            {
                attr.yearPt = value;
            }
        }
        /// <summary>
        /// YearColor, HourColor and WeekColor are also passed to the renderer; the month, day,
        /// minute and second colours reach only the byte stream.
        /// </summary>
        public System.Drawing.Color YearColor
        {
            get { return attr.yearColor; }
            set { attr.yearColor = value; }
        }


        /// <summary>
        /// 月是否显示标志
        /// </summary>
        private byte MonthEnable
        {
            get { return attr.monthEnable; }
            set { attr.monthEnable = value; }
        }
        /// <summary>
        /// 月位置
        /// </summary>
        private System.Drawing.Point MonthPt
        {
            get
            {
                return attr.monthPt;
            }
            set
            {
                attr.monthPt = value;
            }
        }
        public System.Drawing.Color MonthColor
        {
            get { return attr.monthColor; }
            set { attr.monthColor = value; }
        }

        /// <summary>
        /// DayEnable can be set directly, but the next change to ShowDate or DateFormat2 overwrites
        /// it through EnableDate2. The same holds for the hour, minute, second and week enable
        /// bytes.
        /// </summary>
        public byte DayEnable
        {
            get { return attr.dayEnable; }
            set { attr.dayEnable = value; }
        }
        /// <summary>
        /// GenerateData overwrites all item positions from the render, so values assigned through
        /// the public Pt properties last only until the next GenerateData call.
        /// </summary>
        public System.Drawing.Point DayPt
        {
            get { return attr.dayPt; }
            set { attr.dayPt = value; }
        }
        public System.Drawing.Color DayColor
        {
            get { return attr.dayColor; }
            set { attr.dayColor = value; }
        }

        public byte HourEnable
        {
            get { return attr.hourEnable; }
            set { attr.hourEnable = value; }
        }
        public System.Drawing.Point HourPt
        {
            get { return attr.hourPt; }
            set { attr.hourPt = value; }
        }
        public System.Drawing.Color HourColor
        {
            get { return attr.hourColor; }
            set { attr.hourColor = value; }
        }

        public byte MinuteEnable
        {
            get { return attr.minuteEnable; }
            set { attr.minuteEnable = value; }
        }
        public System.Drawing.Point MinutePt
        {
            get { return attr.minutePt; }
            set { attr.minutePt = value; }
        }
        public System.Drawing.Color MinuteColor
        {
            get { return attr.minuteColor; }
            set { attr.minuteColor = value; }
        }

        public byte SecondEnable
        {
            get { return attr.secondEnable; }
            set { attr.secondEnable = value; }
        }
        public System.Drawing.Point SecondPt
        {
            get { return attr.secondPt; }
            set { attr.secondPt = value; }
        }
        public System.Drawing.Color SecondColor
        {
            get { return attr.secondColor; }
            set { attr.secondColor = value; }
        }

        public byte WeekEnable
        {
            get { return attr.weekEnable; }
            set { attr.weekEnable = value; }
        }
        public System.Drawing.Point WeekPt
        {
            get { return attr.weekPt; }
            set { attr.weekPt = value; }
        }
        public System.Drawing.Color WeekColor
        {
            get { return attr.weekColor; }
            set { attr.weekColor = value; }
        }
        #endregion

        /// <summary>
        /// GenerateData writes reserved as it stands, so it must be a 5-byte array here; if it were
        /// left null, the Write call would throw ArgumentNullException.
        /// </summary>
        public DateTimePlayDataV6()
        {
            this.attr.info.reserved = new byte[5];
        }

        #region IPartitionPlayData 成员


        /// <summary>
        /// grayLevel is used for the colour bytes, and dataPolar and the three thresholds for the
        /// libraries; clrType, order and isDECard are not read. WeekFormat2 must be non-null even
        /// when the week is hidden, because its WeekLib is always requested.
        /// </summary>
        public byte[] GenerateData(ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            //虽然此时的参数（除grayLeve以外）同IPartitonPlayData的接口可以不同，但在方法内部必须要将其转化为符合下面方式的数据
            byte[] data = null;
            using (MemoryStream ms = new MemoryStream())
            {
                #region 建立点阵库字段

                int wordLibOffset = 0;
                int wordLibNumberCount = 0;
                // The word library comes from the week format's WeekLib through GetLibrary, and
                // the number library from the NumberLib app setting through GetWordLibrary. Both
                // use LibFont and report an offset and a glyph count.
                byte[] wordLib = LedPlayDataHelper.GetLibrary(
                    WeekFormat2.WeekLib, this.LibFont, dataPolar,
                    rThreshold, gThreshold, bThreshold,
                    out wordLibOffset, out wordLibNumberCount);

                int numberLibOffset = 0;
                int numberLibNumberCount = 0;
                // NumberLib is read from the application configuration on each call.
                byte[] numberLib = LedPlayDataHelper.GetWordLibrary(ConfigurationManager.AppSettings["NumberLib"], this.LibFont, dataPolar,
                    rThreshold, gThreshold, bThreshold,
                    out numberLibOffset, out numberLibNumberCount);
                #endregion


                JetLag jetLag;
                int digits;
                // Splits the stored JetLag byte into the JetLag value and digit count that
                // GetDateTimeBmp takes.
                BITools.FromJetLag(JetLag, out jetLag, out digits);

                // The only product of this render kept here is the set of item positions in
                // DateTimePlayDataHelper's static properties. They must be copied inside this
                // block, before any later render replaces them.
                using (Bitmap bmp2 = DateTimePlayDataHelper.GetDateTimeBmp(new System.Drawing.Rectangle(
                    this.attr.info.x,
                    attr.info.y,
                    this.attr.info.width,
                    attr.info.height),
                    LineMode, false,
                    jetLag, digits,
                    DateFormat2, TimeFormat2, WeekFormat2,
                    LibFont, ShowDate, ShowTime, ShowWeek, YearColor, HourColor, WeekColor, DblLineStyle, Align))
                {
                    // YearPt and MonthPt have only private setters, so this copy is the only place
                    // their values change.
                    YearPt = DateTimePlayDataHelper.YearPt;
                    MonthPt = DateTimePlayDataHelper.MonthPt;
                    DayPt = DateTimePlayDataHelper.DayPt;
                    HourPt = DateTimePlayDataHelper.HourPt;
                    MinutePt = DateTimePlayDataHelper.MinutePt;
                    SecondPt = DateTimePlayDataHelper.SecondPt;
                    WeekPt = DateTimePlayDataHelper.WeekPt;
                }

                #region 写入字节

                // Header, DateTimeFlag and the partition number come first; Number already holds a
                // byte, so it is written without a cast.
                ms.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
                ms.WriteByte(LedPlayDataContantsV6.DateTimeFlag);
                ms.WriteByte(this.attr.info.number);

                //主窗口属性
                byte[] b_x = BITools.IntToBytes(this.attr.info.x, PartitionPublicInfoV6.LenOfXY);
                byte[] b_y = BITools.IntToBytes(this.attr.info.y, PartitionPublicInfoV6.LenOfXY);
                byte[] b_width = BITools.IntToBytes(this.attr.info.width, PartitionPublicInfoV6.LenOfWH);
                byte[] b_height = BITools.IntToBytes(this.attr.info.height, PartitionPublicInfoV6.LenOfWH);

                ms.Write(b_x, 0, b_x.Length);
                ms.Write(b_y, 0, b_y.Length);
                ms.Write(b_width, 0, b_width.Length);
                ms.Write(b_height, 0, b_height.Length);
                // Five reserved bytes, all zero unless replaced, follow the window.
                ms.Write(this.attr.info.reserved, 0, this.attr.info.reserved.Length);

                // The time zone byte goes out exactly as stored in JetLag, not as the decoded
                // values.
                ms.WriteByte(JetLag);

                // Offsets and counts are truncated to one byte each, so a count of 300 would be
                // written as 44.
                ms.WriteByte((byte)wordLibOffset);
                ms.WriteByte((byte)wordLibNumberCount);
                ms.WriteByte((byte)numberLibOffset);
                ms.WriteByte((byte)numberLibNumberCount);

                // Seven item records follow in the order year, month, day, week, hour, minute,
                // second. Each holds the enable byte, X and Y in two bytes each, then the colour
                // bytes for grayLevel. Positions are written even for hidden items.
                ms.WriteByte(YearEnable);
                b_x = BITools.IntToBytes(YearPt.X, DateTimePlayDataV6.DateTimeAttrV6.LenOfPosX);
                b_y = BITools.IntToBytes(YearPt.Y, DateTimePlayDataV6.DateTimeAttrV6.LenOfPosY);
                // The colour bytes come from ColorToBts, so their count, and with it the record
                // size, is whatever that helper returns for grayLevel.
                byte[] yearClr = LedPlayDataHelper.ColorToBts(YearColor, grayLevel);
                ms.Write(b_x, 0, b_x.Length);
                ms.Write(b_y, 0, b_y.Length);
                ms.Write(yearClr, 0, yearClr.Length);

                ms.WriteByte(MonthEnable);
                b_x = BITools.IntToBytes(MonthPt.X, DateTimePlayDataV6.DateTimeAttrV6.LenOfPosX);
                b_y = BITools.IntToBytes(MonthPt.Y, DateTimePlayDataV6.DateTimeAttrV6.LenOfPosY);
                byte[] monthClr = LedPlayDataHelper.ColorToBts(MonthColor, grayLevel);
                ms.Write(b_x, 0, b_x.Length);
                ms.Write(b_y, 0, b_y.Length);
                ms.Write(monthClr, 0, monthClr.Length);

                ms.WriteByte(DayEnable);
                b_x = BITools.IntToBytes(DayPt.X, DateTimePlayDataV6.DateTimeAttrV6.LenOfPosX);
                b_y = BITools.IntToBytes(DayPt.Y, DateTimePlayDataV6.DateTimeAttrV6.LenOfPosY);
                byte[] dayClr = LedPlayDataHelper.ColorToBts(DayColor, grayLevel);
                ms.Write(b_x, 0, b_x.Length);
                ms.Write(b_y, 0, b_y.Length);
                ms.Write(dayClr, 0, dayClr.Length);

                ms.WriteByte(WeekEnable);
                b_x = BITools.IntToBytes(WeekPt.X, DateTimePlayDataV6.DateTimeAttrV6.LenOfPosX);
                b_y = BITools.IntToBytes(WeekPt.Y, DateTimePlayDataV6.DateTimeAttrV6.LenOfPosY);
                byte[] weekClr = LedPlayDataHelper.ColorToBts(WeekColor, grayLevel);
                ms.Write(b_x, 0, b_x.Length);
                ms.Write(b_y, 0, b_y.Length);
                ms.Write(weekClr, 0, weekClr.Length);

                ms.WriteByte(HourEnable);
                b_x = BITools.IntToBytes(HourPt.X, DateTimePlayDataV6.DateTimeAttrV6.LenOfPosX);
                b_y = BITools.IntToBytes(HourPt.Y, DateTimePlayDataV6.DateTimeAttrV6.LenOfPosY);
                byte[] hourClr = LedPlayDataHelper.ColorToBts(HourColor, grayLevel);
                ms.Write(b_x, 0, b_x.Length);
                ms.Write(b_y, 0, b_y.Length);
                ms.Write(hourClr, 0, hourClr.Length);

                ms.WriteByte(MinuteEnable);
                b_x = BITools.IntToBytes(MinutePt.X, DateTimePlayDataV6.DateTimeAttrV6.LenOfPosX);
                b_y = BITools.IntToBytes(MinutePt.Y, DateTimePlayDataV6.DateTimeAttrV6.LenOfPosY);
                byte[] minuteClr = LedPlayDataHelper.ColorToBts(MinuteColor, grayLevel);
                ms.Write(b_x, 0, b_x.Length);
                ms.Write(b_y, 0, b_y.Length);
                ms.Write(minuteClr, 0, minuteClr.Length);

                ms.WriteByte(SecondEnable);
                b_x = BITools.IntToBytes(SecondPt.X, DateTimePlayDataV6.DateTimeAttrV6.LenOfPosX);
                b_y = BITools.IntToBytes(SecondPt.Y, DateTimePlayDataV6.DateTimeAttrV6.LenOfPosY);
                byte[] secondClr = LedPlayDataHelper.ColorToBts(SecondColor, grayLevel);
                ms.Write(b_x, 0, b_x.Length);
                ms.Write(b_y, 0, b_y.Length);
                ms.Write(secondClr, 0, secondClr.Length);

                // Both library lengths, two bytes each, come before both libraries, and the
                // libraries follow in the same order: word, then number.
                byte[] b_lenOfWordLib = BITools.IntToBytes(wordLib.Length, DateTimePlayDataV6.DateTimeAttrV6.LenOfWordLib);
                byte[] b_lenOfNumberLib = BITools.IntToBytes(numberLib.Length, DateTimePlayDataV6.DateTimeAttrV6.LenOfNumberLib);
                ms.Write(b_lenOfWordLib, 0, b_lenOfWordLib.Length);
                ms.Write(b_lenOfNumberLib, 0, b_lenOfNumberLib.Length);

                ms.Write(wordLib, 0, wordLib.Length);
                ms.Write(numberLib, 0, numberLib.Length);

                #endregion

                // Rewinds and copies the whole stream into the returned array.
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                data = new byte[ms.Length];
                ms.Read(data, 0, (int)ms.Length);
            }
            return data;

        }


        /// <summary>
        /// Creates the background if it is null and hands it back through ref, renders the layout
        /// with the same arguments GenerateData uses, and draws it at the partition's rectangle;
        /// item positions are not stored here.
        /// </summary>
        public void PaintOnBackGround(int width, int height, ref System.Drawing.Bitmap backgroumd)
        {
            if (backgroumd == null)
            {
                backgroumd = new Bitmap(width, height);
            }

            using (Graphics g = Graphics.FromImage(backgroumd))
            {
                JetLag jetLag;
                int digits;
                BITools.FromJetLag(JetLag, out jetLag, out digits);

                using (Bitmap bmp2 = DateTimePlayDataHelper.GetDateTimeBmp(new System.Drawing.Rectangle(
                    this.attr.info.x, attr.info.y, this.attr.info.width, attr.info.height), LineMode, false,
                    jetLag, digits,
                    DateFormat2, TimeFormat2, WeekFormat2, LibFont,
                    ShowDate, ShowTime, ShowWeek, YearColor, HourColor, WeekColor, DblLineStyle, Align))
                {
                    g.DrawImage(bmp2, new System.Drawing.Rectangle(this.attr.info.x, attr.info.y, attr.info.width, attr.info.height));
                }
            }

        }

        public void CalcDataSize(ColorType clrType, bool isDECard)
        {
        }

        /// <summary>
        /// The setter truncates to one byte, so 300 is stored and read back as 44.
        /// </summary>
        public int Number
        {
            get
            {
                return attr.info.number;
            }
            set
            {
                attr.info.number = (byte)value;
            }
        }

        #endregion

        #region IPartitionPlayData 成员

        public JmEndFlag GetJmEndFlag()
        {
            return JmEndFlag.DateTime;
        }

        #endregion
    }
}
