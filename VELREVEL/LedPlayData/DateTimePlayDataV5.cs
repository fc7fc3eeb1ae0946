/*
 * Holds the settings of a date-and-time display partition and turns them into a byte packet and
 * into a preview image. Show flags and format objects feed EnableDate2, EnableTime2 and
 * EnableWeek2. Those helpers keep the per-item enable bytes in the attribute struct in step with
 * the flags and formats. GenerateData first builds the week and digit glyph libraries. It then
 * calls DateTimePlayDataHelper.GetDateTimeBmp, copies the item positions the helper exposes into
 * the struct, and writes header, geometry, per-item records and libraries in a fixed order.
 * PaintOnBackGround makes the same layout call to draw the partition onto a caller's bitmap.
 */
using System;
using VELREVEL.Common;
using System.Drawing;
using System.IO;
using System.Configuration;
namespace VELREVEL.LedPlayData
{
    /// <summary>
    /// Per-partition values that GenerateData serializes: the shared geometry and number in info,
    /// the jetlag byte, and for each of the seven items an enable byte, a position and a colour.
    /// The static lengths give the byte widths used when encoding: two bytes for each library data
    /// length and two for each coordinate, so one position takes four bytes.
    /// </summary>
    [Serializable]
    internal struct DateTimePlayDataAttrV5
    {
        /// <summary>
        /// Geometry (x, y, width, height) and partition number, read and written through the X, Y,
        /// Width, Height and Number properties.
        /// </summary>
        public PartitionPublicInfoV5 info;
        /// <summary>
        /// Written to the packet as is, and expanded by BITools.FromJetLag into a JetLag value plus
        /// an int before layout.
        /// </summary>
        public byte jetlag;

        /// <summary>
        /// Each enable byte holds an EnableFlag value cast to byte and is normally set by the
        /// Enable*2 helpers rather than directly.
        /// </summary>
        public byte yearEnable;
        public Point yearPt;
        public Color yearColor;

        public byte monthEnable;
        public Point monthPt;
        public Color monthColor;

        public byte dayEnable;
        public Point dayPt;
        public Color dayColor;

        public byte weekEnable;
        public Point weekPt;
        public Color weekColor;

        public byte hourEnable;
        public Point hourPt;
        public Color hourColor;

        public byte minuteEnable;
        public Point minutePt;
        public Color minuteColor;

        public byte secondEnable;
        public Point secondPt;
        public Color secondColor;

        

        /// <summary>
        /// Byte widths passed to BITools.IntToBytes: each library data length and each coordinate
        /// of an item position takes two bytes.
        /// </summary>
        public static readonly int LenOfWordLib = 2;
        public static readonly int LenOfNumberLib = 2;
        public readonly static int LenOfPosX = 2;
        public readonly static int LenOfPosY = 2;
    }

    [Serializable]
    public class DateTimePlayDataV5 : ILedPartitionPlayData
    {
        #region 变量
        /// <summary>
        /// Every value that reaches the packet lives in this struct; because attr is a field, the
        /// wrapper properties change it in place rather than a copy.
        /// </summary>
        private DateTimePlayDataAttrV5 attr;
        /// <summary>
        /// Used both to render the glyph libraries and to lay out the items in GetDateTimeBmp.
        /// </summary>
        private Font libFont;
        private LineMode lineMode;
        /// <summary>
        /// Back the Obsolete DateFormat and TimeFormat string properties; neither GenerateData nor
        /// PaintOnBackGround reads them.
        /// </summary>
        string timeFormat;
        string dateFormat;
        /// <summary>
        /// Format objects that drive layout and enabling; their setters recompute the enable bytes,
        /// and a null value disables the matching items.
        /// </summary>
        DateFormat dateFormat2;
        TimeFormat timeFormat2;
        WeekFormat weekFormat2;
        /// <summary>
        /// Combined with the format objects by the Enable*2 helpers: an item is enabled only when
        /// its flag is true and its format is non-null.
        /// </summary>
        bool showDate;
        bool showTime;
        bool showWeek;

        private DoubleLineStyle dblLineStyle;
        private AlignMode align;
        #endregion
       
        #region 属性
        /// <summary>
        /// Setting the date format re-derives the year, month and day enable bytes at once, so
        /// assigning ShowDate and DateFormat2 in either order yields the same flags.
        /// </summary>
        public DateFormat DateFormat2
        {
            get
            {
                return dateFormat2;
            }
            set
            {
                dateFormat2 = value;
                EnableDate2();
            }
        }
        /// <summary>
        /// Same rule as DateFormat2, applied to the hour, minute and second enable bytes.
        /// </summary>
        public TimeFormat TimeFormat2
        {
            get
            {
                return timeFormat2;
            }
            set
            {
                timeFormat2 = value;
                EnableTime2();
            }
        }
        /// <summary>
        /// Only toggles WeekEnable; unlike date and time there is no per-part position check.
        /// </summary>
        public WeekFormat WeekFormat2
        {
            get
            {
                return weekFormat2;
            }
            set
            {
                weekFormat2 = value;
                EnableWeek2();
            }
        }

        enum ItemFlag
        {
            Date,
            Week,
            Time
        }
        #region 辅助方法
        /// <summary>
        /// Enables each time part whose position in TimeFormat2 is non-null, and disables all three
        /// when ShowTime is false or no format is set. For example, ShowTime true with HourPos and
        /// MinutePos set but SecondPos null gives hour and minute Enable and second Disable. Any
        /// value written directly to HourEnable, MinuteEnable or SecondEnable is overwritten the
        /// next time this runs.
        /// </summary>
        private void EnableTime2()
        {
            if (ShowTime && TimeFormat2 !=null)
            {
                HourEnable = (byte)((TimeFormat2.HourPos == null) ? EnableFlag.Disable : EnableFlag.Enable);
                MinuteEnable = (byte)((TimeFormat2.MinutePos == null) ? EnableFlag.Disable : EnableFlag.Enable);
                SecondEnable = (byte)((TimeFormat2.SecondPos == null) ? EnableFlag.Disable : EnableFlag.Enable);
            }
            else
            {
                // The chained assignment evaluates right to left and writes Disable into all three
                // bytes.
                SecondEnable = MinuteEnable = HourEnable = (byte)EnableFlag.Disable;
            }
        }

        /// <summary>
        /// WeekEnable is Enable exactly when ShowWeek is true and WeekFormat2 is non-null.
        /// </summary>
        private void EnableWeek2()
        {
            if (ShowWeek && WeekFormat2 != null)
            {
                WeekEnable = (byte)EnableFlag.Enable;
            }
            else
            {
                WeekEnable = (byte)EnableFlag.Disable;
            }
        }

        /// <summary>
        /// Date counterpart of EnableTime2: YearPos, MonthPos and DayPos each decide one enable
        /// byte, and ShowDate false or a null DateFormat2 turns all three off.
        /// </summary>
        private void EnableDate2()
        {
            if (ShowDate && DateFormat2 != null)
            {
                YearEnable = (byte)((DateFormat2.YearPos == null) ? EnableFlag.Disable : EnableFlag.Enable);
                MonthEnable = (byte)((DateFormat2.MonthPos == null) ? EnableFlag.Disable : EnableFlag.Enable);
                DayEnable = (byte)((DateFormat2.DayPos == null) ? EnableFlag.Disable : EnableFlag.Enable);
            }
            else
            {
                YearEnable = MonthEnable = DayEnable = (byte)EnableFlag.Disable;
            }
        }
        #endregion

        #region ILedPartitionPlayData
        /// <summary>
        /// Geometry in attr.info is serialized and also forms the rectangle passed to the layout
        /// helper and used for drawing.
        /// </summary>
        public int X
        {
            get
            {
                return attr.info.x;
            }
            set
            {
                attr.info.x = value;
            }
        }
        public int Y
        {
            get
            {
                return attr.info.y;
            }
            set
            {
                attr.info.y = value;
            }
        }
        public int Width
        {
            get
            {
                return attr.info.width;
            }
            set
            {
                attr.info.width = value;
            }
        }
        public int Height
        {
            get
            {
                return attr.info.height;
            }
            set
            {
                attr.info.height = value;
            }
        }
        #endregion
        /// <summary>
        /// Line mode, alignment and double-line style are not written to the packet; GenerateData
        /// and PaintOnBackGround only pass them to GetDateTimeBmp.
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
        /// <summary>
        /// String form of the date format; it is kept alongside DateFormat2, but the layout and
        /// packet code here ignores it.
        /// </summary>
        [Obsolete]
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
        [Obsolete]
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
       
        public Font LibFont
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
        /// Written verbatim into the packet right after the geometry, and expanded by
        /// BITools.FromJetLag for layout.
        /// </summary>
        public byte JetLag
        {
            get
            {
               return this.attr.jetlag;
            }
            set
            {
                attr.jetlag = value;
            }
        }

        /// <summary>
        /// Each show-flag setter stores the flag and immediately re-runs its enable helper, so the
        /// enable bytes follow the flag at once.
        /// </summary>
        public bool ShowDate
        {
            get
            {
                return showDate;
            }
            set
            {
                showDate = value;
                EnableDate2();
            }
        }

        public bool ShowTime
        {
            get
            {
                return showTime;
            }
            set
            {
                showTime = value;
                EnableTime2();
            }
        }

        public bool ShowWeek
        {
            get
            {
                return showWeek;
            }
            set
            {
                showWeek = value;
                EnableWeek2();
            }
        }

        /// <summary>
        /// Year and month enable and position accessors are private, so outside code changes those
        /// bytes only through ShowDate and DateFormat2. The other items' enable bytes are public
        /// and can be overwritten until the next helper call.
        /// </summary>
        private byte YearEnable
        {
            get
            {
                return this.attr.yearEnable;
            }
            set
            {
                this.attr.yearEnable = value;
            }
        }
        /// <summary>
        /// Overwritten on every GenerateData call from the helper's layout, so positions set
        /// beforehand do not reach the packet.
        /// </summary>
        private Point YearPt
        {
            get
            {
                return this.attr.yearPt;
            }
            set
            {
                this.attr.yearPt = value;
            }
        }
        /// <summary>
        /// YearColor, HourColor and WeekColor are also passed to the layout helper. Every item
        /// colour is reduced to one byte by BITools.GetColorCode when serialized.
        /// </summary>
        public Color YearColor
        {
            get
            {
                return this.attr.yearColor;
            }
            set
            {
                this.attr.yearColor = value;
            }
        }

        private byte MonthEnable
        {
            get
            {
                return this.attr.monthEnable;
            }
            set
            {
                this.attr.monthEnable = value;
            }
        }
        private Point MonthPt
        {
            get
            {
                return this.attr.monthPt;
            }
            set
            {
                this.attr.monthPt = value;
            }
        }
        public Color MonthColor
        {
            get
            {
                return this.attr.monthColor;
            }
            set
            {
                this.attr.monthColor = value;
            }
        }

        public byte DayEnable
        {
            get
            {
                return this.attr.dayEnable;
            }
            set
            {
                this.attr.dayEnable = value;
            }
        }
        public Point DayPt
        {
            get
            {
                return this.attr.dayPt;
            }
            set
            {
                this.attr.dayPt = value;
            }
        }
        public Color DayColor
        {
            get
            {
                return this.attr.dayColor;
            }
            set
            {
                this.attr.dayColor = value;
            }
        }

        public byte HourEnable
        {
            get
            {
                return this.attr.hourEnable;
            }
            set
            {
                this.attr.hourEnable = value;
            }
        }
        public Point HourPt
        {
            get
            {
                return this.attr.hourPt;
            }
            set
            {
                this.attr.hourPt = value;
            }
        }
        public Color HourColor
        {
            get
            {
                return this.attr.hourColor;
            }
            set
            {
                this.attr.hourColor = value;
            }
        }

        public byte MinuteEnable
        {
            get
            {
                return this.attr.minuteEnable;
            }
            set
            {
                this.attr.minuteEnable = value;
            }
        }
        public Point MinutePt
        {
            get
            {
                return this.attr.minutePt;
            }
            set
            {
                this.attr.minutePt = value;
            }
        }
        public Color MinuteColor
        {
            get
            {
                return this.attr.minuteColor;
            }
            set
            {
                this.attr.minuteColor = value;
            }
        }

        public byte SecondEnable
        {
            get
            {
                return this.attr.secondEnable;
            }
            set
            {
                this.attr.secondEnable = value;
            }
        }
        public Point SecondPt
        {
            get
            {
                return this.attr.secondPt;
            }
            set
            {
                this.attr.secondPt = value;
            }
        }
        public Color SecondColor
        {
            get
            {
                return this.attr.secondColor;
            }
            set
            {
                this.attr.secondColor = value;
            }
        }
        public byte WeekEnable
        {
            get
            {
                return this.attr.weekEnable;
            }
            set
            {
                this.attr.weekEnable = value;
            }
        }

        public Point WeekPt
        {
            get
            {
                return this.attr.weekPt;
            }
            set
            {
                this.attr.weekPt = value;
            }
        }
        public Color WeekColor
        {
            get
            {
                return this.attr.weekColor;
            }
            set
            {
                this.attr.weekColor = value;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Builds the complete packet in three steps: the glyph libraries first, then the layout
        /// call that fills in item positions, then the fixed-order record. WeekFormat2 and LibFont
        /// need to be set, since WeekFormat2.WeekLib is read unconditionally.
        /// </summary>
        public byte[] GenerateData(ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            int weekLibLen;
            int weekLibItemLen;
            // Week glyphs come from the week format's own library, while the digit library is
            // looked up by the NumberLib application-setting key. Both calls also return an item
            // count and a per-item length for the packet header.
            byte[] weekWordData = LedPlayDataHelper.GetLibrary(this.WeekFormat2.WeekLib, 
                this.LibFont, dataPolar, rThreshold, gThreshold, bThreshold, out weekLibLen, out weekLibItemLen);
            int numberLibLen;
            int numberLibItemLen;
            byte[] numberLibData = LedPlayDataHelper.GetWordLibrary(ConfigurationManager.AppSettings["NumberLib"],
                this.LibFont, dataPolar, rThreshold, gThreshold, bThreshold, out numberLibLen, out numberLibItemLen);
            
           
            JetLag jl;
            int jlValue;
            // Splits the stored byte into the JetLag value and number that GetDateTimeBmp takes.
            BITools.FromJetLag(this.JetLag, out jl, out jlValue);
            #region 读取时间日期的坐标位置
            // The rendered bitmap itself is not written. After the call the item positions are
            // read from the helper's static properties, so this call has to come before any
            // position is serialized.
            using (Bitmap background = DateTimePlayDataHelper.GetDateTimeBmp(
                        new Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height),
                         LineMode, false, jl, jlValue, this.DateFormat2, this.TimeFormat2, this.WeekFormat2,
                         this.LibFont,
                         this.ShowDate, this.ShowTime, this.ShowWeek, this.YearColor, this.HourColor, this.WeekColor,  this.DblLineStyle, this.Align))
            {
                // Copies all seven positions into attr before they are serialized below.
                YearPt = DateTimePlayDataHelper.YearPt;
                MonthPt = DateTimePlayDataHelper.MonthPt;
                DayPt = DateTimePlayDataHelper.DayPt;
                HourPt = DateTimePlayDataHelper.HourPt;
                MinutePt = DateTimePlayDataHelper.MinutePt;
                SecondPt = DateTimePlayDataHelper.SecondPt;
                WeekPt = DateTimePlayDataHelper.WeekPt;
            }
            #endregion 
            // Packet layout from here: header, DateTimeFlag, number byte, X, Y, Width, Height,
            // jetlag byte, and four library count and length bytes. Then come seven 6-byte item
            // records, two 2-byte library data lengths, and the two libraries.
            MemoryStream stream = new MemoryStream();
            stream.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
            stream.WriteByte(LedPlayDataContantsV6.DateTimeFlag);
            // The cast keeps only the low 8 bits of Number, so 257 is written as 1.
            stream.WriteByte((byte)this.Number);

            // Geometry uses the shared partition field widths and the DataType.Low byte order that
            // the whole packet uses.
            byte[] data1 = BITools.IntToBytes(X, PartitionPublicInfoV5.LenOfXY, DataType.Low);
            byte[] data2 = BITools.IntToBytes(Y, PartitionPublicInfoV5.LenOfXY, DataType.Low);
            byte[] data3 = BITools.IntToBytes(Width, PartitionPublicInfoV5.LenOfWH, DataType.Low);
            byte[] data4 = BITools.IntToBytes(Height, PartitionPublicInfoV5.LenOfWH, DataType.Low);
            stream.Write(data1, 0, data1.Length);
            stream.Write(data2, 0, data2.Length);
            stream.Write(data3, 0, data3.Length);
            stream.Write(data4, 0, data4.Length);
            stream.WriteByte(this.JetLag);


            // Library counts and item lengths get one byte each, so only their low 8 bits are
            // written.
            stream.WriteByte((byte)weekLibLen);
            stream.WriteByte((byte)weekLibItemLen);

            stream.WriteByte((byte)numberLibLen);
            stream.WriteByte((byte)numberLibItemLen);
           
            // Each item record is enable byte, 2-byte X, 2-byte Y and a colour-code byte, 6 bytes,
            // so the seven records take 42 bytes. Disabled items still get a full record, which
            // keeps every later offset fixed.
            stream.WriteByte(YearEnable);
            data1 = BITools.IntToBytes(this.YearPt.X, DateTimePlayDataAttrV5.LenOfPosX, DataType.Low);
            data2 = BITools.IntToBytes(this.YearPt.Y, DateTimePlayDataAttrV5.LenOfPosY, DataType.Low);
            stream.Write(data1, 0, data1.Length);
            stream.Write(data2, 0, data2.Length);
            stream.WriteByte(BITools.GetColorCode(this.YearColor));

            stream.WriteByte(MonthEnable);
            data1 = BITools.IntToBytes(this.MonthPt.X, DateTimePlayDataAttrV5.LenOfPosX, DataType.Low);
            data2 = BITools.IntToBytes(this.MonthPt.Y, DateTimePlayDataAttrV5.LenOfPosY, DataType.Low);
            stream.Write(data1, 0, data1.Length);
            stream.Write(data2, 0, data2.Length);
            stream.WriteByte(BITools.GetColorCode(this.MonthColor));

            stream.WriteByte(DayEnable);
            data1 = BITools.IntToBytes(this.DayPt.X, DateTimePlayDataAttrV5.LenOfPosX, DataType.Low);
            data2 = BITools.IntToBytes(this.DayPt.Y, DateTimePlayDataAttrV5.LenOfPosY, DataType.Low);
            stream.Write(data1, 0, data1.Length);
            stream.Write(data2, 0, data2.Length);
            stream.WriteByte(BITools.GetColorCode(this.DayColor));

            // Week is written between day and hour, which differs from the field order in the
            // struct; this write order is the packet order.
            stream.WriteByte(WeekEnable);
            data1 = BITools.IntToBytes(this.WeekPt.X, DateTimePlayDataAttrV5.LenOfPosX, DataType.Low);
            data2 = BITools.IntToBytes(this.WeekPt.Y, DateTimePlayDataAttrV5.LenOfPosY, DataType.Low);
            stream.Write(data1, 0, data1.Length);
            stream.Write(data2, 0, data2.Length);
            stream.WriteByte(BITools.GetColorCode(this.WeekColor));


            stream.WriteByte(HourEnable);
            data1 = BITools.IntToBytes(this.HourPt.X, DateTimePlayDataAttrV5.LenOfPosX, DataType.Low);
            data2 = BITools.IntToBytes(this.HourPt.Y, DateTimePlayDataAttrV5.LenOfPosY, DataType.Low);
            stream.Write(data1, 0, data1.Length);
            stream.Write(data2, 0, data2.Length);
            stream.WriteByte(BITools.GetColorCode(this.HourColor));

            stream.WriteByte(MinuteEnable);
            data1 = BITools.IntToBytes(this.MinutePt.X, DateTimePlayDataAttrV5.LenOfPosX, DataType.Low);
            data2 = BITools.IntToBytes(this.MinutePt.Y, DateTimePlayDataAttrV5.LenOfPosY, DataType.Low);
            stream.Write(data1, 0, data1.Length);
            stream.Write(data2, 0, data2.Length);
            stream.WriteByte(BITools.GetColorCode(this.MinuteColor));

            stream.WriteByte(SecondEnable);
            data1 = BITools.IntToBytes(this.SecondPt.X, DateTimePlayDataAttrV5.LenOfPosX, DataType.Low);
            data2 = BITools.IntToBytes(this.SecondPt.Y, DateTimePlayDataAttrV5.LenOfPosY, DataType.Low);
            stream.Write(data1, 0, data1.Length);
            stream.Write(data2, 0, data2.Length);
            stream.WriteByte(BITools.GetColorCode(this.SecondColor));

            // The byte sizes of the two library blocks, two bytes each, precede the blocks
            // themselves, week first to match the data order.
            byte[] weekLibDataLen = BITools.IntToBytes(weekWordData.Length, DateTimePlayDataAttrV5.LenOfWordLib, DataType.Low);
            byte[] numLibDataLen = BITools.IntToBytes(numberLibData.Length, DateTimePlayDataAttrV5.LenOfNumberLib, DataType.Low);
            stream.Write(weekLibDataLen, 0, weekLibDataLen.Length);
            stream.Write(numLibDataLen, 0, numLibDataLen.Length);
            stream.Write(weekWordData, 0, weekWordData.Length);
            stream.Write(numberLibData, 0, numberLibData.Length);
            // Copies the stream into an exact-size array; Position is reset first because writing
            // left it at the end.
            byte[] data = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(data, 0, (int)stream.Length);
            stream.Dispose();
            return data;
        }

        /// <summary>
        /// Draws this partition's date and time preview into the caller's bitmap, creating a width
        /// by height bitmap when null is passed. The ref parameter hands that new bitmap back to
        /// the caller.
        /// </summary>
        public void PaintOnBackGround(int width, int height, ref Bitmap backgroumd)
        {
            if (backgroumd == null)
            {
                backgroumd = new Bitmap(width, height);
            }
            JetLag jl;
            int jlValue;
            BITools.FromJetLag(this.JetLag, out jl, out jlValue);
            using (Graphics g = System.Drawing.Graphics.FromImage(backgroumd))
            {
                using (Bitmap background = DateTimePlayDataHelper.GetDateTimeBmp(
                    new Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height),
                    LineMode, false, jl, jlValue, this.DateFormat2, this.TimeFormat2, this.WeekFormat2,
                    this.LibFont,
                    this.ShowDate, this.ShowTime, this.ShowWeek, this.YearColor, this.HourColor, this.WeekColor, 
                    this.DblLineStyle, this.Align))
                {

                    // The destination rectangle places the rendered image at the partition's X and
                    // Y at its width and height.
                    g.DrawImage(background, new Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height));
                }
            }

        }

        #region ILedPartitionPlayData
        public void CalcDataSize(ColorType clrType, bool isDECard)
        {
        }

        /// <summary>
        /// Stored in attr.info and written as a single byte by GenerateData.
        /// </summary>
        public int Number
        {
            get
            {
                return attr.info.number;
            }
            set
            {
                attr.info.number = (int)value;
            }
        }

        /// <summary>
        /// Reports JmEndFlag.DateTime for this partition type.
        /// </summary>
        public JmEndFlag GetJmEndFlag()
        {
            return JmEndFlag.DateTime;
        }
        #endregion
        #endregion
    }

  
}
