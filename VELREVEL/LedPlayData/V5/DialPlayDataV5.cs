/*
 * Holds the settings of a dial partition and encodes them into a byte packet. Property setters
 * write into one private attribute struct, and ShowDate and ShowWeek also keep the date and week
 * enable bytes in step. GenerateData builds the week and digit glyph libraries from application
 * settings and renders the dial with DialPlayDataHelper.GetDialBmp. It then copies the date and
 * week positions and hand lengths the helper exposes back into the struct and converts the dial to
 * pixel data. Finally it writes header, geometry, item records, hand settings, lengths and the
 * three data blocks in a fixed order.
 */
using System;
using System.Configuration;
using VELREVEL.Common;
using System.IO;
using System.Drawing;
namespace VELREVEL.LedPlayData.V5
{
    /// <summary>
    /// 表盘类
    /// </summary>
    [Serializable]
    public class DialPlayDataV5 : ILedPartitionPlayData
    {
        #region 成员变量
        /// <summary>
        /// Every partition setting, including font and text, lives in this struct, and GenerateData
        /// also writes layout results back into it.
        /// </summary>
        private DialAttrV5 attr;

        private readonly int LenOfBgSize = 2;//背景长度的值只有两个字节
        #endregion

        #region 属性

        #region ILedPartitionPlayData成员变量
        /// <summary>
        /// Geometry in attr.info is serialized and also forms the rectangle handed to GetDialBmp.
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
        /// Point style, colour and size are not written as fields of the packet. They are only
        /// passed to GetDialBmp, whose rendered background the packet carries as pixel data.
        /// </summary>
        public DialPointType HourPointType
        {
            get
            {
                return attr.hourPointType;
            }
            set
            {
                attr.hourPointType = value;
            }
        }

        public DialPointType MinutePointType
        {
            get
            {
                return attr.minutePointType;
            }
            set
            {
                attr.minutePointType = value;
            }
        }

        public DialPointType Hour369PointType
        {
            get
            {
                return attr.hour369PointType;
            }
            set
            {
                attr.hour369PointType = value;
            }
        }

        /// <summary>
        /// Stored as int but serialized as single bytes, so only values 0 to 255 come through
        /// unchanged.
        /// </summary>
        public int HourWheelWidth
        {
            get
            {
                return attr.hourWheelWidth;
            }
            set
            {
                attr.hourWheelWidth = value;
            }
        }

        public int MinuteWheelWidth
        {
            get
            {
                return attr.minuteWheelWidth;
            }
            set
            {
                attr.minuteWheelWidth = value;
            }
        }

        public int SecondWheelWidth
        {
            get
            {
                return attr.secondWheelWidth;
            }
            set
            {
                attr.secondWheelWidth = value;
            }
        }

        /// <summary>
        /// Wheel colours go both to GetDialBmp and, as one-byte colour codes, into the packet.
        /// </summary>
        public Color HourWheelColor
        {
            get
            {
                return attr.hourWheelColor;
            }
            set
            {
                attr.hourWheelColor = value;
            }
        }

        public Color MinuteWheelColor
        {
            get
            {
                return attr.minuteWheelColor;
            }
            set
            {
                attr.minuteWheelColor = value;
            }
        }

        public Color SecondWheelColor
        {
            get
            {
                return attr.secondWheelColor;
            }
            set
            {
                attr.secondWheelColor = value;
            }
        }

        public Color HourPointColor
        {
            get
            {
                return attr.hourPointColor;
            }
            set
            {
                attr.hourPointColor = value;
            }
        }

        public Color MinutePointColor
        {
            get
            {
                return attr.minutePointColor;
            }
            set
            {
                attr.minutePointColor = value;
            }
        }

        public Color Hour369PointColor
        {
            get
            {
                return attr.hour369PointColor;
            }
            set
            {
                attr.hour369PointColor = value;
            }
        }

        public int HourPointSize
        {
            get
            {
                return attr.hourPointSize;
            }
            set
            {
                attr.hourPointSize = value;
            }
        }

        public int MinutePointSize
        {
            get
            {
                return attr.minutePointSize;
            }
            set
            {
                attr.minutePointSize = value;
            }
        }

        public int Hour369PointSize
        {
            get
            {
                return attr.hour369PointSize;
            }
            set
            {
                attr.hour369PointSize = value;
            }
        }

        /// <summary>
        /// Setting WeekEnable in the same setter keeps the enable byte matching the flag; there is
        /// no format object to check, unlike the date-time partition.
        /// </summary>
        public bool ShowWeek
        {
            get
            {
                return attr.showWeek;
            }
            set
            {
                attr.showWeek = value;

                if (ShowWeek)
                {
                    WeekEnable = (byte)EnableFlag.Enable;
                }
                else
                {
                    WeekEnable = (byte)EnableFlag.Disable;
                }
            }
        }

        /// <summary>
        /// Year, month and day are switched together: all three enable bytes get the same flag.
        /// </summary>
        public bool ShowDate
        {
            get
            {
                return attr.showDate;
            }
            set
            {
                attr.showDate = value;
                EnableFlag flag;
                if (ShowDate)
                {
                    flag = EnableFlag.Enable;
                }
                else
                {
                    flag = EnableFlag.Disable;
                }
                // The chained assignment writes the same byte into day, month and year.
                YearEnable = MonthEnable = DayEnable = (byte)flag;

            }
        }

        /// <summary>
        /// Week and Text are only passed to GetDialBmp and are not serialized directly.
        /// </summary>
        public string Week
        {
            get
            {
                return attr.week;
            }
            set
            {
                attr.week = value;
            }
        }

        public string Text
        {
            get
            {
                return attr.text;
            }
            set
            {
                attr.text = value;
            }
        }

        public Font LibFont
        {
            get
            {
                return attr.libFont;
            }
            set
            {
                attr.libFont = value;
            }
        }

        /// <summary>
        /// Written verbatim after the geometry, while layout receives attr.jetLagType and
        /// attr.jetLagValue instead.
        /// </summary>
        public byte JetLag
        {
            get
            {
                return attr.jetLag;
            }
            set
            {
                attr.jetLag = value;
            }
        }

        /// <summary>
        /// The enable accessors are private, so ShowDate and ShowWeek are the only public way to
        /// change these bytes.
        /// </summary>
        private byte YearEnable
        {
            get
            {
                return attr.yearEnable;
            }
            set
            {
                attr.yearEnable = value;
            }
        }

        private byte MonthEnable
        {
            get
            {
                return attr.monthEnable;
            }
            set
            {
                attr.monthEnable = value;
            }
        }

        private byte DayEnable
        {
            get
            {
                return attr.dayEnable;
            }
            set
            {
                attr.dayEnable = value;
            }
        }

        private byte WeekEnable
        {
            get
            {
                return attr.weekEnable;
            }
            set
            {
                attr.weekEnable = value;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 表盘生成平台数据
        /// </summary>
        public byte[] GenerateData(ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {

            byte[] data = null;
            // Everything is assembled inside this using block and copied out to data before the
            // stream is disposed.
            using (MemoryStream stream = new MemoryStream())
            {

                #region libData
                int weekLibCount;
                int weekItemLen;
                // Both libraries are looked up by application-setting keys (WeekWordLib and
                // NumberLib) and rendered with LibFont using the polarity and thresholds. Their
                // counts and item lengths come back through the out parameters.
                byte[] weekLibData = LedPlayDataHelper.GetWordLibrary(
                    ConfigurationManager.AppSettings["WeekWordLib"],
                    this.LibFont, dataPolar, rThreshold, gThreshold, bThreshold, out weekLibCount, out weekItemLen);
                int numberLibCount;
                int numberItemLen;
                byte[] numberLibData = LedPlayDataHelper.GetWordLibrary(
                    ConfigurationManager.AppSettings["NumberLib"],
                    this.LibFont, dataPolar, rThreshold, gThreshold, bThreshold, out numberLibCount, out numberItemLen);
                #endregion
                int bgWidth;
                byte[] len;
                byte[] bgPixical;
                // Renders the whole dial into a bitmap sized to the partition, which is converted
                // to pixel data below. After the call, the date and week positions and the hand
                // lengths are read from the helper's static properties.
                using (Bitmap background = DialPlayDataHelper.GetDialBmp(
                            new Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height),
                            false,
                            this.Text,
                            this.LibFont,
                            this.attr.showDate, this.attr.showWeek, this.attr.week,
                            this.attr.minutePointSize, this.attr.minutePointType, this.attr.minutePointColor, this.attr.hour369PointType,
                            this.attr.hour369PointColor, this.attr.hour369PointSize, this.attr.hourPointColor, this.attr.hourPointSize,
                            this.attr.hourPointType, this.attr.hourWheelColor, this.attr.hourWheelWidth,
                            this.attr.minuteWheelColor, this.attr.minuteWheelWidth, this.attr.secondWheelColor, this.attr.secondWheelWidth, this.attr.jetLagType,
                    this.attr.jetLagValue))
                {

                    // These writes change attr itself, so every GenerateData call refreshes the
                    // stored positions and lengths.
                    this.attr.yearPt = DialPlayDataHelper.YearPt;
                    this.attr.monthPt = DialPlayDataHelper.MonthPt;
                    this.attr.dayPt = DialPlayDataHelper.DayPt;
                    this.attr.weekPt = DialPlayDataHelper.WeekPt;

                    // The casts keep the low 8 bits of the helper's hand lengths.
                    this.attr.hourLen = (byte)DialPlayDataHelper.HourWheelLen;
                    this.attr.minuteLen = (byte)DialPlayDataHelper.MinuteWheelLen;
                    this.attr.secondLen = (byte)DialPlayDataHelper.SecondWheelLen;
                    // The background data length depends on colour type and bitmap size; for a DE
                    // card it is then passed through DevideBy16 before encoding.
                    bgWidth = BITools.GetImageDataLength(clrType, background.Size);
                    if (isDECard)
                    {
                        bgWidth = BITools.DevideBy16(bgWidth);
                    }

                    // Encoded while the bitmap is still alive; the length bytes and pixel data are
                    // kept for writing after the header.
                    len = BITools.IntToBytes(bgWidth, this.LenOfBgSize, DataType.Low);
                    // Converts the rendered dial into pixel data with the same colour type,
                    // polarity, RGB order, thresholds and DE-card flag used for the length above.
                    bgPixical = LedPlayDataHelper.ImageToData(background, false, (int)LedPlayDataHelper.Bit7, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, true, isDECard, false, 0);
                }

                // Packet layout: header, DialFlag, number byte, X, Y, Width, Height, jetLag byte,
                // week library count and item length, and four item records. Next come three wheel
                // widths, three hand lengths, three wheel colours, the background length and two
                // library lengths. Last are background pixels, week library and number library.
                stream.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
                stream.WriteByte(LedPlayDataContantsV6.DialFlag);
                stream.WriteByte((byte)this.Number);

                byte[] data1 = BITools.IntToBytes(X, PartitionPublicInfoV5.LenOfXY, DataType.Low);
                byte[] data2 = BITools.IntToBytes(Y, PartitionPublicInfoV5.LenOfXY, DataType.Low);
                byte[] data3 = BITools.IntToBytes(Width, PartitionPublicInfoV5.LenOfWH, DataType.Low);
                byte[] data4 = BITools.IntToBytes(Height, PartitionPublicInfoV5.LenOfWH, DataType.Low);
                stream.Write(data1, 0, data1.Length);
                stream.Write(data2, 0, data2.Length);
                stream.Write(data3, 0, data3.Length);
                stream.Write(data4, 0, data4.Length);
                stream.WriteByte(this.JetLag);

                // Only the week library's count and item length go into this header; the number
                // library contributes just its total byte length further down.
                stream.WriteByte((byte)weekLibCount);
                stream.WriteByte((byte)weekItemLen);

                // Each record is enable byte, X, Y and colour code; here positions use the
                // partition coordinate width LenOfXY.
                stream.WriteByte(YearEnable);
                data1 = BITools.IntToBytes(attr.yearPt.X, PartitionPublicInfoV5.LenOfXY, DataType.Low);
                data2 = BITools.IntToBytes(attr.yearPt.Y, PartitionPublicInfoV5.LenOfXY, DataType.Low);
                stream.Write(data1, 0, data1.Length);
                stream.Write(data2, 0, data2.Length);
                stream.WriteByte(BITools.GetColorCode(attr.yearColor));

                stream.WriteByte(MonthEnable);
                data1 = BITools.IntToBytes(attr.monthPt.X, PartitionPublicInfoV5.LenOfXY, DataType.Low);
                data2 = BITools.IntToBytes(attr.monthPt.Y, PartitionPublicInfoV5.LenOfXY, DataType.Low);
                stream.Write(data1, 0, data1.Length);
                stream.Write(data2, 0, data2.Length);
                stream.WriteByte(BITools.GetColorCode(attr.monthColor));

                stream.WriteByte(DayEnable);
                data1 = BITools.IntToBytes(attr.dayPt.X, PartitionPublicInfoV5.LenOfXY, DataType.Low);
                data2 = BITools.IntToBytes(attr.dayPt.Y, PartitionPublicInfoV5.LenOfXY, DataType.Low);
                stream.Write(data1, 0, data1.Length);
                stream.Write(data2, 0, data2.Length);
                stream.WriteByte(BITools.GetColorCode(attr.dayColor));

                stream.WriteByte(WeekEnable);
                data1 = BITools.IntToBytes(attr.weekPt.X, PartitionPublicInfoV5.LenOfXY, DataType.Low);
                data2 = BITools.IntToBytes(attr.weekPt.Y, PartitionPublicInfoV5.LenOfXY, DataType.Low);
                stream.Write(data1, 0, data1.Length);
                stream.Write(data2, 0, data2.Length);
                stream.WriteByte(BITools.GetColorCode(attr.weekColor));

                // Widths and hand lengths take one byte each in hour, minute, second order,
                // followed by the three wheel colour codes in the same order.
                stream.WriteByte((byte)attr.hourWheelWidth);
                stream.WriteByte((byte)attr.minuteWheelWidth);
                stream.WriteByte((byte)attr.secondWheelWidth);
                stream.WriteByte((byte)attr.hourLen);
                stream.WriteByte((byte)attr.minuteLen);
                stream.WriteByte((byte)attr.secondLen);
                stream.WriteByte(BITools.GetColorCode(attr.hourWheelColor));
                stream.WriteByte(BITools.GetColorCode(attr.minuteWheelColor));
                stream.WriteByte(BITools.GetColorCode(attr.secondWheelColor));

                // The background length computed inside the bitmap block comes before the two
                // library lengths.
                stream.Write(len, 0, len.Length);

                byte[] weekLibLen = BITools.IntToBytes(weekLibData.Length, DialAttrV5.LenOfWordLib, DataType.Low);
                byte[] numLibLen = BITools.IntToBytes(numberLibData.Length, DialAttrV5.LenOfNumberLib, DataType.Low);
                stream.Write(weekLibLen, 0, weekLibLen.Length);
                stream.Write(numLibLen, 0, numLibLen.Length);

                // Data blocks follow in the same order as their lengths: background, week library,
                // number library.
                stream.Write(bgPixical, 0, bgPixical.Length);
                stream.Write(weekLibData, 0, weekLibData.Length);
                stream.Write(numberLibData, 0, numberLibData.Length);

                // Rewinds before reading because writing left the position at the end.
                stream.Seek(0, SeekOrigin.Begin);
                data = new byte[stream.Length];
                stream.Read(data, 0, (int)stream.Length);
            }
            return data;
        }

        public void PaintOnBackGround(int width, int height, ref Bitmap backgroumd)
        {
        }


        #region ILedPartitionPlayData
        public void CalcDataSize(ColorType clrType, bool isDECard)
        {
        }

        /// <summary>
        /// The setter casts to byte before storing, so numbers wrap modulo 256 (300 becomes 44),
        /// and GenerateData then writes the value as one byte.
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

        /// <summary>
        /// Returns the same JmEndFlag.DateTime value as the date-time partition.
        /// </summary>
        public JmEndFlag GetJmEndFlag()
        {
            return JmEndFlag.DateTime;
        }
        #endregion

        #endregion

        #region 内部类
        /// <summary>
        /// Private state of one dial partition: geometry and number in info, the serialized jetLag
        /// byte and enable flags, date and week positions and colours, and hand widths, lengths and
        /// colours. It also holds the render-only settings (font, text, point styles, jetLagType
        /// and jetLagValue) that only GetDialBmp receives. The two static lengths are the byte
        /// widths of the library length fields.
        /// </summary>
        [Serializable]
        private struct DialAttrV5
        {
            public PartitionPublicInfoV5 info;
            public byte jetLag;
            public byte yearEnable;
            public byte monthEnable;
            public byte dayEnable;
            public byte weekEnable;

            public Point yearPt;
            public Point monthPt;
            public Point dayPt;
            public Point weekPt;

            public Color yearColor;
            public Color monthColor;
            public Color dayColor;
            public Color weekColor;

            public int hourWheelWidth;
            public int minuteWheelWidth;
            public int secondWheelWidth;
            /// <summary>
            /// Filled in by GenerateData from the helper rather than by any property.
            /// </summary>
            public byte hourLen;
            public byte minuteLen;
            public byte secondLen;
            public Color hourWheelColor;

            public Color minuteWheelColor;
            public Color secondWheelColor;

            public Font libFont;
            public string text;
            public bool showDate;
            public bool showWeek;
            public string week;

            public int minutePointSize;
            public DialPointType minutePointType;
            public Color minutePointColor;

            public int hourPointSize;
            public DialPointType hourPointType;
            public Color hourPointColor;

            public int hour369PointSize;
            public DialPointType hour369PointType;
            public Color hour369PointColor;

            /// <summary>
            /// Layout values handed to GetDialBmp, separate from the jetLag byte that is
            /// serialized.
            /// </summary>
            public JetLag jetLagType;
            public int jetLagValue;

            public readonly static int LenOfWordLib = 2;
            public readonly static int LenOfNumberLib = 2;
        }
        #endregion
    }
}
