/*
 * Turns an analogue dial configuration into the board's byte block and draws the same dial as a
 * preview. GenerateData and PaintOnBackGround both render through DialPlayDataHelper.GetDialBmp.
 * GenerateData then reads the date and week positions and hand lengths from the helper's static
 * properties. The block holds the header, the dial flag, the partition geometry, the JetLag byte,
 * glyph-library offsets, four date/week fields, and the hand widths, lengths and colours. It ends
 * with two glyph libraries built from the WeekWordLib and NumberLib app settings.
 */
using System;
using System.Drawing;
using System.IO;
using VELREVEL.Common;
using System.Configuration;

namespace VELREVEL.LedPlayData.V6
{
    [Serializable]
    public class DialPlayDataV6 : ILedPartitionPlayData
    {
        /// <summary>
        /// Holds the fields GenerateData writes and also settings used only for drawing, such as
        /// point sizes and types, Text, LibFont and Week; the points and hand lengths are outputs
        /// filled in by GenerateData, not inputs.
        /// </summary>
        [Serializable]
        struct DialAttrV6
        {
            public PartitionPublicInfoV6 info;

            /// <summary>
            /// Raw byte sent unchanged by GenerateData; PaintOnBackGround decodes it with
            /// BITools.FromJetLag into a JetLag value and a number before drawing.
            /// </summary>
            public byte jetLag;
            /// <summary>
            /// Hold EnableFlag values, where 0 means enabled and 1 disabled; they change only
            /// through ShowDate and ShowWeek, so until those are assigned they stay 0 and are
            /// written as enabled.
            /// </summary>
            public byte yearEnable;
            public byte monthEnable;
            public byte dayEnable;
            public byte weekEnable;

            /// <summary>
            /// Copied from DialPlayDataHelper's static positions inside GenerateData.
            /// </summary>
            public Point yearPt;
            public Point monthPt;
            public Point dayPt;
            public Point weekPt;

            /// <summary>
            /// Set to red in the constructor and never reassigned by any member of this class.
            /// </summary>
            public Color yearColor;
            public Color monthColor;
            public Color dayColor;
            public Color weekColor;

            /// <summary>
            /// Each is sent as one byte, so widths above 255 lose their high bits.
            /// </summary>
            public int hourWheelWidth;
            public int minuteWheelWidth;
            public int secondWheelWidth;

            /// <summary>
            /// Hand lengths taken from DialPlayDataHelper and cast to byte in GenerateData.
            /// </summary>
            public byte hourLen;
            public byte minuteLen;
            public byte secondLen;

            public Color hourWheelColor;
            public Color minuteWheelColor;
            public Color secondWheelColor;

            /// <summary>
            /// Passed both to the dial render and to both glyph-library builds.
            /// </summary>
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

            public JetLag jetLagType;
            public int jetLagValue;

            /// <summary>
            /// Number of bytes used for each glyph library's length prefix in the output.
            /// </summary>
            public static readonly int LenOfWordLib = 2;
            public static readonly int LenOfNumberLib = 2;
        }

        DialAttrV6 attr;

        public int X
        {
            set => attr.info.x = value;
            get => attr.info.x;
        }
        public int Y
        {
            set => attr.info.y = value;
            get => attr.info.y;
        }

        public int Width
        {
            set => attr.info.width = value;
            get => attr.info.width;
        }

        public int Height
        {
            set => attr.info.height = value;
            get => attr.info.height;
        }

        public DialPointType HourPointType
        {
            set => attr.hourPointType = value;
            get => attr.hourPointType;
        }
        public DialPointType MinutePointType
        {
            set => attr.minutePointType = value;
            get => attr.minutePointType;
        }
        public DialPointType Hour369PointType
        {
            set => attr.hour369PointType = value;
            get => attr.hour369PointType;
        }

        public int HourWheelWidth
        {
            set => attr.hourWheelWidth = value;
            get => attr.hourWheelWidth;
        }
        public int MinuteWheelWidth
        {
            set => attr.minuteWheelWidth = value;
            get => attr.minuteWheelWidth;
        }
        public int SecondWheelWidth
        {
            set => attr.secondWheelWidth = value;
            get => attr.secondWheelWidth;
        }

        public Color HourWheelColor
        {
            set => attr.hourWheelColor = value;
            get => attr.hourWheelColor;
        }
        public Color MinuteWheelColor
        {
            set => attr.minuteWheelColor = value;
            get => attr.minuteWheelColor;
        }
        public Color SecondWheelColor
        {
            set => attr.secondWheelColor = value;
            get => attr.secondWheelColor;
        }

        public Color HourPointColor
        {
            set => attr.hourPointColor = value;
            get => attr.hourPointColor;
        }
        public Color MinutePointColor
        {
            set => attr.minutePointColor = value;
            get => attr.minutePointColor;
        }
        public Color Hour369PointColor
        {
            set => attr.hour369PointColor = value;
            get => attr.hour369PointColor;
        }

        public int HourPointSize
        {
            set => attr.hourPointSize = value;
            get => attr.hourPointSize;
        }

        public int MinutePointSize
        {
            set => attr.minutePointSize = value;
            get => attr.minutePointSize;
        }

        public int Hour369PointSize
        {
            set => attr.hour369PointSize = value;
            get => attr.hour369PointSize;
        }

        /// <summary>
        /// Keeps weekEnable in step: true stores EnableFlag.Enable, false stores
        /// EnableFlag.Disable.
        /// </summary>
        public bool ShowWeek
        {
            set
            {
                attr.showWeek = value;
                if (ShowWeek) WeekEnable = (byte)EnableFlag.Enable;
                else WeekEnable = (byte)EnableFlag.Disable;
            }
            get => attr.showWeek;
        }

        /// <summary>
        /// One switch drives all three date fields, so year, month and day always share the same
        /// enable byte after this setter runs.
        /// </summary>
        public bool ShowDate
        {
            set
            {
                attr.showDate = value;
                EnableFlag flag;
                if (ShowDate) flag = EnableFlag.Enable;
                else flag = EnableFlag.Disable;
                YearEnable = MonthEnable = DayEnable = (byte)flag;
            }
            get => attr.showDate;
        }

        public string Week
        {
            set => attr.week = value;
            get => attr.week;
        }

        public string Text
        {
            set => attr.text = value;
            get => attr.text;
        }

        public Font LibFont
        {
            set => attr.libFont = value;
            get => attr.libFont;
        }

        /// <summary>
        /// Stored and written as-is; for example the tests set 30, which GenerateData writes as the
        /// byte 30.
        /// </summary>
        public byte JetLag
        {
            set => attr.jetLag = value;
            get => attr.jetLag;
        }

        private byte YearEnable
        {
            set => attr.yearEnable = value;
            get => attr.yearEnable;
        }
        private byte MonthEnable
        {
            set => attr.monthEnable = value;
            get => attr.monthEnable;
        }
        private byte DayEnable
        {
            set => attr.dayEnable = value;
            get => attr.dayEnable;
        }
        private byte WeekEnable
        {
            set => attr.weekEnable = value;
            get => attr.weekEnable;
        }

        /// <summary>
        /// Only reserved and the four date/week colours are initialised; width and height start at
        /// 0, unlike the border's 64x32 default.
        /// </summary>
        public DialPlayDataV6()
        {
            attr.info.reserved = new byte[5];

            attr.dayColor = attr.monthColor = attr.yearColor = attr.weekColor = Color.Red;
        }

        public byte[] GenerateData(ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            byte[] data = null;

            using (MemoryStream stream = new MemoryStream())
            {
                // These initial values are replaced by the out parameters of GetWordLibrary.
                int wordOffset = (int)0, wordSize = 0, numberOffset = 0, numberSize = 0;

                // Library contents come from app settings read at call time; AppSettings yields
                // null for a missing key, and that null is passed straight to GetWordLibrary.
                byte[] wordLib = LedPlayDataHelper.GetWordLibrary(ConfigurationManager.AppSettings["WeekWordLib"], LibFont, dataPolar, rThreshold, gThreshold, bThreshold, out wordOffset, out wordSize);
                byte[] numberLib = LedPlayDataHelper.GetWordLibrary(ConfigurationManager.AppSettings["NumberLib"], LibFont, dataPolar, rThreshold, gThreshold, bThreshold, out numberOffset, out numberSize);


                // The rendered bitmap is disposed without being written out; this step supplies
                // only the DialPlayDataHelper positions and hand lengths read inside the block.
                using (Bitmap bmp = DialPlayDataHelper.GetDialBmp(
                    new Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height),
                    false,
                    Text, LibFont, attr.showDate, attr.showWeek, attr.week,
                    attr.minutePointSize, attr.minutePointType, attr.minutePointColor,
                    attr.hour369PointType, attr.hour369PointColor, attr.hour369PointSize,
                    attr.hourPointColor, attr.hourPointSize, attr.hourPointType, attr.hourWheelColor, attr.hourWheelWidth,
                    attr.minuteWheelColor, attr.minuteWheelWidth, attr.secondWheelColor, attr.secondWheelWidth,
                    attr.jetLagType, attr.jetLagValue))
                {
                    // Because these are static, they are not tied to this instance; reading them
                    // inside the using block, right after this dial's render, keeps them paired
                    // with this dial.
                    attr.yearPt = DialPlayDataHelper.YearPt;
                    attr.monthPt = DialPlayDataHelper.MonthPt;
                    attr.dayPt = DialPlayDataHelper.DayPt;
                    attr.weekPt = DialPlayDataHelper.WeekPt;

                    // Lengths are truncated to a byte: 300 would go out as 44.
                    attr.hourLen = (byte)DialPlayDataHelper.HourWheelLen;
                    attr.minuteLen = (byte)DialPlayDataHelper.MinuteWheelLen;
                    attr.secondLen = (byte)DialPlayDataHelper.SecondWheelLen;
                }

                // Layout: header, dial flag, number, x, y, width, height, reserved, JetLag, then
                // the library offsets and sizes.
                stream.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
                stream.WriteByte((byte)LedPlayDataContantsV6.DialFlag);
                stream.WriteByte((byte)attr.info.number);

                byte[] xBts = BITools.IntToBytes(attr.info.x, PartitionPublicInfoV6.LenOfXY, DataType.DataW);
                byte[] yBts = BITools.IntToBytes(attr.info.y, PartitionPublicInfoV6.LenOfXY, DataType.DataW);
                byte[] wBts = BITools.IntToBytes(attr.info.width, PartitionPublicInfoV6.LenOfWH, DataType.DataW);
                byte[] hBts = BITools.IntToBytes(attr.info.height, PartitionPublicInfoV6.LenOfWH, DataType.DataW);

                stream.Write(xBts, 0, xBts.Length);
                stream.Write(yBts, 0, yBts.Length);
                stream.Write(wBts, 0, wBts.Length);
                stream.Write(hBts, 0, hBts.Length);
                stream.Write(attr.info.reserved, 0, attr.info.reserved.Length);

                stream.WriteByte(JetLag);

                // Offsets and sizes from GetWordLibrary are sent as single bytes.
                stream.WriteByte((byte)wordOffset);
                stream.WriteByte((byte)wordSize);
                stream.WriteByte((byte)numberOffset);
                stream.WriteByte((byte)numberSize);

                // Each date/week field is an enable byte, X and Y as LenOfXY-byte values, then the
                // colour from ColorToBts for the given grayLevel; the fields run year, month, day,
                // week.
                stream.WriteByte(YearEnable);
                xBts = BITools.IntToBytes(attr.yearPt.X, PartitionPublicInfoV6.LenOfXY, DataType.DataW);
                yBts = BITools.IntToBytes(attr.yearPt.Y, PartitionPublicInfoV6.LenOfXY, DataType.DataW);
                stream.Write(xBts, 0, xBts.Length);
                stream.Write(yBts, 0, yBts.Length);
                byte[] colorBts = LedPlayDataHelper.ColorToBts(attr.yearColor, grayLevel);
                stream.Write(colorBts, 0, colorBts.Length);

                stream.WriteByte(MonthEnable);
                xBts = BITools.IntToBytes(attr.monthPt.X, PartitionPublicInfoV6.LenOfXY, DataType.DataW);
                yBts = BITools.IntToBytes(attr.monthPt.Y, PartitionPublicInfoV6.LenOfXY, DataType.DataW);
                stream.Write(xBts, 0, xBts.Length);
                stream.Write(yBts, 0, yBts.Length);
                colorBts = LedPlayDataHelper.ColorToBts(attr.monthColor, grayLevel);
                stream.Write(colorBts, 0, colorBts.Length);

                stream.WriteByte(DayEnable);
                xBts = BITools.IntToBytes(attr.dayPt.X, PartitionPublicInfoV6.LenOfXY, DataType.DataW);
                yBts = BITools.IntToBytes(attr.dayPt.Y, PartitionPublicInfoV6.LenOfXY, DataType.DataW);
                stream.Write(xBts, 0, xBts.Length);
                stream.Write(yBts, 0, yBts.Length);
                colorBts = LedPlayDataHelper.ColorToBts(attr.dayColor, grayLevel);
                stream.Write(colorBts, 0, colorBts.Length);

                stream.WriteByte(WeekEnable);
                xBts = BITools.IntToBytes(attr.weekPt.X, PartitionPublicInfoV6.LenOfXY, DataType.DataW);
                yBts = BITools.IntToBytes(attr.weekPt.Y, PartitionPublicInfoV6.LenOfXY, DataType.DataW);
                stream.Write(xBts, 0, xBts.Length);
                stream.Write(yBts, 0, yBts.Length);
                colorBts = LedPlayDataHelper.ColorToBts(attr.weekColor, grayLevel);
                stream.Write(colorBts, 0, colorBts.Length);

                // Hand widths come first, then lengths, then colours, each in hour, minute, second
                // order.
                stream.WriteByte((byte)attr.hourWheelWidth);
                stream.WriteByte((byte)attr.minuteWheelWidth);
                stream.WriteByte((byte)attr.secondWheelWidth);

                stream.WriteByte(attr.hourLen);
                stream.WriteByte(attr.minuteLen);
                stream.WriteByte(attr.secondLen);

                colorBts = LedPlayDataHelper.ColorToBts(attr.hourWheelColor, grayLevel);
                stream.Write(colorBts, 0, colorBts.Length);

                colorBts = LedPlayDataHelper.ColorToBts(attr.minuteWheelColor, grayLevel);
                stream.Write(colorBts, 0, colorBts.Length);

                colorBts = LedPlayDataHelper.ColorToBts(attr.secondWheelColor, grayLevel);
                stream.Write(colorBts, 0, colorBts.Length);

                // Both two-byte length prefixes precede both libraries, word library first, so the
                // tail can be split by those lengths.
                byte[] wordLibLen = BITools.IntToBytes(wordLib.Length, DialAttrV6.LenOfWordLib, DataType.DataW);
                byte[] numberLibLen = BITools.IntToBytes(numberLib.Length, DialAttrV6.LenOfNumberLib, DataType.DataW);

                stream.Write(wordLibLen, 0, wordLibLen.Length);
                stream.Write(numberLibLen, 0, numberLibLen.Length);
                stream.Write(wordLib, 0, wordLib.Length);
                stream.Write(numberLib, 0, numberLib.Length);


                // Rewind before copying out, since Read starts at the current position, which is
                // the end after writing.
                stream.Seek(0, SeekOrigin.Begin);
                data = new byte[stream.Length];
                stream.Read(data, 0, (int)stream.Length);
            }

            return data;
        }

        /// <summary>
        /// When backgroumd is null, a width x height bitmap is created and returned through ref;
        /// otherwise the dial is drawn onto the caller's bitmap in place.
        /// </summary>
        public void PaintOnBackGround(int width, int height, ref Bitmap backgroumd)
        {
            if (backgroumd == null)
            {
                backgroumd = new Bitmap(width, height);
            }

            using (Graphics g = Graphics.FromImage(backgroumd))
            {
                // Splits the stored JetLag byte into the type and value the renderer takes.
                BITools.FromJetLag(JetLag, out JetLag jetLag, out int value);
                using (Bitmap bmp = DialPlayDataHelper.GetDialBmp(
                    new Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height),
                    false,
                    Text, LibFont, attr.showDate, attr.showWeek, attr.week,
                    attr.minutePointSize, attr.minutePointType, attr.minutePointColor,
                    attr.hour369PointType, attr.hour369PointColor, attr.hour369PointSize,
                    attr.hourPointColor, attr.hourPointSize, attr.hourPointType,
                    attr.hourWheelColor, attr.hourWheelWidth,
                    attr.minuteWheelColor, attr.minuteWheelWidth, attr.secondWheelColor, attr.secondWheelWidth,
                    jetLag, value))
                {
                    // Drawn at the partition's own X and Y, so the coordinates are relative to the
                    // background; any part outside it is clipped by GDI+.
                    g.DrawImage(bmp, new Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height));
                }
            }
        }

        /// <summary>
        /// Has no effect for dials.
        /// </summary>
        public void CalcDataSize(ColorType clrType, bool isDECard)
        {
        }

        /// <summary>
        /// Stored as a byte, so only the low 8 bits of the value are kept.
        /// </summary>
        public int Number
        {
            get => attr.info.number;
            set => attr.info.number = (byte)value;
        }

        public JmEndFlag GetJmEndFlag() => JmEndFlag.DateTime;
    }
}
