/*
 * Holds a timed display partition: a reference date and time, a caption text, per-unit visibility,
 * colors and positions for days, hours, minutes and seconds, a font and a layout mode.
 * GenerateData first renders the partition through TimingPlayDataHelper to learn where each unit
 * lands, then writes header, geometry, the date and time, one block per unit and a length-prefixed
 * library block from LedPlayDataHelper.GetWordLibrary. PaintOnBackGround renders the same settings
 * for preview and draws the result onto a background bitmap. All settings live in one private
 * struct that the properties expose field by field.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using VELREVEL.Common;

namespace VELREVEL.LedPlayData.V6
{
    [Serializable]
    public class TimingPlayDataV6 : ILedPartitionPlayData
    {
        #region 属性字段

        /// <summary>
        /// A struct field, so property setters edit its members in place; the unit positions in it
        /// are filled only by GenerateData.
        /// </summary>
        private TimingAttrV6 attr;

        public DateTime Dt
        {
            get { return attr.dt; }
            set { attr.dt = value; }
        }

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

        public LineMode LineMode
        {
            get { return attr.lineMode; }
            set { attr.lineMode = value; }
        }

        public Color DayColor
        {
            get { return attr.dayColor; }
            set { attr.dayColor = value; }
        }

        public Color HourColor
        {
            get { return attr.hourColor; }
            set { attr.hourColor = value; }
        }

        public Color MinuteColor
        {
            get { return attr.minuteColor; }
            set { attr.minuteColor = value; }
        }

        public Color SecondColor
        {
            get { return attr.secondColor; }
            set { attr.secondColor = value; }
        }

        public string Text
        {
            get { return attr.text; }
            set { attr.text = value; }
        }

        public Color TextColor
        {
            get { return attr.textColor; }
            set { attr.textColor = value; }
        }

        public bool ShowDay
        {
            get { return attr.showDay; }
            set { attr.showDay = value; }
        }

        public bool ShowHour
        {
            get { return attr.showHour; }
            set { attr.showHour = value; }
        }

        public bool ShowMinute
        {
            get { return attr.showMinute; }
            set { attr.showMinute = value; }
        }

        public bool ShowSecond
        {
            get { return attr.showSecond; }
            set { attr.showSecond = value; }
        }

        public string Format
        {
            get { return attr.format; }
            set { attr.format = value; }
        }

        public Font LibFont
        {
            get { return attr.ft; }
            set { attr.ft = value; }
        }

        public TimingFlag Flag
        {
            get { return attr.flag; }
            set { attr.flag = value; }
        }

        #endregion

        public TimingPlayDataV6()
        {
            // GenerateData writes reserved.Length bytes straight from this array, so it must be
            // non-null; five zero bytes go out in the record.
            attr.info.reserved = new byte[5];
        }

        #region ILedPartitionPlayData 成员

        public byte[] GenerateData(ColorType clrType,
                                   int grayLevel,
                                   DataPolar dataPolar,
                                   RGBOrder order,
                                   int rThreshold,
                                   int gThreshold,
                                   int bThreshold,
                                   bool isDECard)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                //时间生成后，diplaypoint 属性值改变
                using (Bitmap bmp = TimingPlayDataHelper.GetTimingBmp(new Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height), false, 
                    this.attr.lineMode, this.attr.text, this.attr.textColor, this.attr.ft, 
                    this.attr.showDay, this.attr.showHour, this.attr.showMinute, this.attr.showSecond, this.attr.flag, this.attr.dt,
                    this.attr.dayColor, this.attr.hourColor, this.attr.minuteColor, this.attr.secondColor, this.attr.format))
                {
                    // The unit positions are read from the helper's static members right after the
                    // render call, so this must follow GetTimingBmp and precede the writes below;
                    // this call passes false where PaintOnBackGround passes true.
                    attr.dayPt = TimingPlayDataHelper.DayPt;
                    attr.hourPt = TimingPlayDataHelper.HourPt;
                    attr.minutePt = TimingPlayDataHelper.MinutePt;
                    attr.secondPt = TimingPlayDataHelper.SecondPt;
                }

                ms.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
                ms.WriteByte(LedPlayDataContantsV6.TimingFlag);
                ms.WriteByte(this.attr.info.number);

                int columns, wordByteCnt;

                // The library source is named by the NumberLib key in the application settings;
                // columns and wordByteCnt come back through out parameters and are written into
                // the record below.
                byte[] bytesOfLibarary = LedPlayDataHelper.GetWordLibrary(System.Configuration.ConfigurationManager.AppSettings["NumberLib"], 
                    LibFont, dataPolar, rThreshold, gThreshold, bThreshold, out columns, out wordByteCnt);

                // X and Y take LenOfXY bytes each, width and height LenOfWH bytes each, written in
                // that order.
                byte[] x = BITools.IntToBytes(attr.info.x, PartitionPublicInfoV6.LenOfXY, DataType.Byte);
                byte[] y = BITools.IntToBytes(attr.info.y, PartitionPublicInfoV6.LenOfXY, DataType.Byte);
                byte[] width = BITools.IntToBytes(attr.info.width, PartitionPublicInfoV6.LenOfWH, DataType.Byte);
                byte[] height = BITools.IntToBytes(attr.info.height, PartitionPublicInfoV6.LenOfWH, DataType.Byte);

                ms.Write(x, 0, x.Length);
                ms.Write(y, 0, y.Length);
                ms.Write(width, 0, width.Length);
                ms.Write(height, 0, height.Length);

                ms.Write(this.attr.info.reserved, 0, this.attr.info.reserved.Length);
                // The column count is doubled into one byte, so 8 columns write 16; counts of 128
                // or more wrap in the default unchecked context.
                ms.WriteByte((byte)(columns * 2));
                ms.WriteByte((byte)wordByteCnt);
                ms.WriteByte((byte)this.Flag);

                // The year is split into two bytes, its hundreds and its last two digits, followed
                // by one byte each for month, day, hour, minute and second.
                ms.WriteByte((byte)(this.attr.dt.Year / 100));
                ms.WriteByte((byte)(this.attr.dt.Year % 100));
                ms.WriteByte((byte)this.attr.dt.Month);
                ms.WriteByte((byte)this.attr.dt.Day);
                ms.WriteByte((byte)this.attr.dt.Hour);
                ms.WriteByte((byte)this.attr.dt.Minute);
                ms.WriteByte((byte)this.attr.dt.Second);

                //day
                if (this.attr.showDay)
                {
                    // The visibility byte is inverted: 0x00 when the unit is shown and 0x01 when
                    // hidden; the same pattern repeats for hour, minute and second.
                    ms.WriteByte((byte)0x00);
                }
                else
                {
                    ms.WriteByte((byte)0x01);
                }
                // Each unit block is the visibility byte, then X and Y of the position found
                // during rendering at LenOfXY bytes each, then the color bytes from ColorToBts at
                // the given gray level.
                x = BITools.IntToBytes(this.attr.dayPt.X, PartitionPublicInfoV6.LenOfXY, DataType.Byte);
                y = BITools.IntToBytes(this.attr.dayPt.Y, PartitionPublicInfoV6.LenOfXY, DataType.Byte);
                ms.Write(x, 0, x.Length);
                ms.Write(y, 0, y.Length);
                byte[] bresult = LedPlayDataHelper.ColorToBts(this.attr.dayColor, grayLevel);
                ms.Write(bresult, 0, bresult.Length);

                //hour
                if (this.attr.showHour)
                {
                    ms.WriteByte((byte)0x00);
                }
                else
                {
                    ms.WriteByte((byte)0x01);
                }
                x = BITools.IntToBytes(this.attr.hourPt.X, PartitionPublicInfoV6.LenOfXY, DataType.Byte);
                y = BITools.IntToBytes(this.attr.hourPt.Y, PartitionPublicInfoV6.LenOfXY, DataType.Byte);
                ms.Write(x, 0, x.Length);
                ms.Write(y, 0, y.Length);
                bresult = LedPlayDataHelper.ColorToBts(this.attr.hourColor, grayLevel);
                ms.Write(bresult, 0, bresult.Length);

                //minute
                if (this.attr.showMinute)
                {
                    ms.WriteByte((byte)0x00);
                }
                else
                {
                    ms.WriteByte((byte)0x01);
                }
                x = BITools.IntToBytes(this.attr.minutePt.X, PartitionPublicInfoV6.LenOfXY, DataType.Byte);
                y = BITools.IntToBytes(this.attr.minutePt.Y, PartitionPublicInfoV6.LenOfXY, DataType.Byte);
                ms.Write(x, 0, x.Length);
                ms.Write(y, 0, y.Length);
                bresult = LedPlayDataHelper.ColorToBts(this.attr.minuteColor, grayLevel);
                ms.Write(bresult, 0, bresult.Length);

                //second
                if (this.attr.showSecond)
                {
                    ms.WriteByte((byte)0x00);
                }
                else
                {
                    ms.WriteByte((byte)0x01);
                }
                x = BITools.IntToBytes(this.attr.secondPt.X, PartitionPublicInfoV6.LenOfXY, DataType.Byte);
                y = BITools.IntToBytes(this.attr.secondPt.Y, PartitionPublicInfoV6.LenOfXY, DataType.Byte);
                ms.Write(x, 0, x.Length);
                ms.Write(y, 0, y.Length);
                bresult = LedPlayDataHelper.ColorToBts(this.attr.secondColor, grayLevel);
                ms.Write(bresult, 0, bresult.Length);

                // The library length goes first in LenOfNumberLib bytes, two as declared, and the
                // library itself ends the record.
                byte[] byteLength = BITools.IntToBytes(bytesOfLibarary.Length, TimingAttrV6.LenOfNumberLib, DataType.Byte);
                ms.Write(byteLength, 0, byteLength.Length);
                ms.Write(bytesOfLibarary, 0, bytesOfLibarary.Length);

                // Rewind so Read copies the whole stream from the start rather than nothing from
                // the end.
                ms.Seek(0, SeekOrigin.Begin);

                byte[] rb = new byte[ms.Length];
                ms.Read(rb, 0, (int)ms.Length);

                return rb;
            }
        }

        public void PaintOnBackGround(int width, int height, ref Bitmap backgroumd)
        {
            // A null background is replaced by a new bitmap of the given size, and ref hands it
            // back to the caller.
            if (backgroumd == null)
            {
                backgroumd = new Bitmap(width, height);
            }

            using (Graphics g = Graphics.FromImage(backgroumd))
            {
                // Renders with the same settings as GenerateData but with true as the second
                // argument, and leaves the stored unit positions untouched.
                using (Bitmap bmp = TimingPlayDataHelper.GetTimingBmp(new Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height), true, 
                    this.attr.lineMode, this.attr.text, this.attr.textColor, this.attr.ft, 
                    this.attr.showDay, this.attr.showHour, this.attr.showMinute, this.attr.showSecond, this.attr.flag, this.attr.dt,
                    this.attr.dayColor, this.attr.hourColor, this.attr.minuteColor, this.attr.secondColor, this.attr.format))
                {
                    // The rendered image is drawn into the partition rectangle, so an image whose
                    // size differs from Width by Height is scaled to fit.
                    g.DrawImage(bmp, new Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height));
                }
            }
        }

        public void CalcDataSize(ColorType clrType, bool isDECard)
        {
        }

        public int Number
        {
            get { return attr.info.number; }
            // The byte field keeps only the low 8 bits of the value in the default unchecked
            // context, so 257 becomes 1.
            set { attr.info.number = (byte)value; }
        }

        #endregion

        public JmEndFlag GetJmEndFlag()
        {
            return JmEndFlag.DateTime;
        }

        /// <summary>
        /// Colors, text, format, font and layout feed the rendering, and the font also feeds the
        /// library; the record itself carries the flag, date and time, and per-unit visibility,
        /// position and color.
        /// </summary>
        [Serializable]
        private struct TimingAttrV6
        {
            public PartitionPublicInfoV6 info;
            public TimingFlag flag;
            public DateTime dt;
            public bool showDay;
            /// <summary>
            /// Filled from TimingPlayDataHelper during GenerateData; before the first call it is
            /// the default Point (0,0).
            /// </summary>
            public Point dayPt;
            public Color dayColor;
            public bool showHour;
            public Point hourPt;
            public Color hourColor;
            public bool showMinute;
            public Point minutePt;
            public Color minuteColor;
            public bool showSecond;
            public Point secondPt;
            public Color secondColor;
            public Font ft;
            public LineMode lineMode;
            public string text;
            public Color textColor;
            public string format;
            public static readonly int LenOfYear = 2;
            public static readonly int LenOfNumberLib = 2;
        }
    }
}
