/*
 * Builds the V5 command record for a timing partition. GenerateData first renders the timing
 * bitmap only so that TimingPlayDataHelper fills its static day, hour, minute and second
 * positions, and copies them. It then builds the number library from the font named by the
 * NumberLib app setting. Last, it writes header, geometry, base time, the four fields and the
 * library in a fixed order. WritePartitionFlag is the one virtual step, so a derived class can
 * change just the type byte.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using VELREVEL.Common;

namespace VELREVEL.LedPlayData.V5
{
    /// <summary>
    /// 定时上翻(V5)
    /// </summary>
    [Serializable]
    public class TimingUpPlayDataV5 : ILedPartitionPlayData
    {
        #region 属性
        /// <summary>
        /// Position, size and partition number live in info and are exposed through X, Y, Width,
        /// Height and Number.
        /// </summary>
        private PartitionPublicInfoV5 info;
        /// <summary>
        /// Filled by each GenerateData call from the helper's static positions and written into the
        /// field groups.
        /// </summary>
        private Point dayPt, hourPt, minutePt, secondPt;

        public int X { get { return info.x; } set { info.x = value; } }
        public int Y { get { return info.y; } set { info.y = value; } }
        public int Width { get { return info.width; } set { info.width = value; } }
        public int Height { get { return info.height; } set { info.height = value; } }

        /// <summary>
        /// 计时的基准时间
        /// </summary>
        public DateTime Dt { get; set; }
        public TimingFlag Flag { get; set; }
        public LineMode LineMode { get; set; }
        public string Text { get; set; }
        public Color TextColor { get; set; }
        public Font LibFont { get; set; }
        public string Format { get; set; }
        public bool ShowDay { get; set; }
        public bool ShowHour { get; set; }
        public bool ShowMinute { get; set; }
        public bool ShowSecond { get; set; }
        public Color DayColor { get; set; }
        public Color HourColor { get; set; }
        public Color MinuteColor { get; set; }
        public Color SecondColor { get; set; }
        #endregion

        /// <summary>
        /// 库数据长度占2字节
        /// </summary>
        public static readonly int LenOfNumberLib = 2;

        /// <summary>
        /// 节目类型字节：上翻为8，下翻类改写为9
        /// </summary>
        protected virtual void WritePartitionFlag(MemoryStream ms)
        {
            ms.WriteByte(LedPlayDataContantsV5.TimingUpFlag);
        }

        /// <summary>
        /// 记录次序：帧头、类型、分区号、x、y、宽、高、数字库宽高、计时方向、基准时间（年高位、年低位、月、日、时、分、秒），
        /// 天、时、分、秒各一组（显示标记0显示1不显示、x、y、颜色码），数字库长度，数字库
        /// </summary>
        public byte[] GenerateData(ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // 位图只用于算出各字段的位置
                using (Bitmap bmp = TimingPlayDataHelper.GetTimingBmp(new Rectangle(X, Y, Width, Height), false,
                    LineMode, Text, TextColor, LibFont, ShowDay, ShowHour, ShowMinute, ShowSecond, Flag, Dt,
                    DayColor, HourColor, MinuteColor, SecondColor, Format))
                {
                    // The helper's static points are copied immediately, before another bitmap
                    // call can overwrite them.
                    dayPt = TimingPlayDataHelper.DayPt;
                    hourPt = TimingPlayDataHelper.HourPt;
                    minutePt = TimingPlayDataHelper.MinutePt;
                    secondPt = TimingPlayDataHelper.SecondPt;
                }

                int libWidth, libHeight;
                // The library's cell size comes back through libWidth and libHeight and is written
                // below as single bytes.
                byte[] lib = LedPlayDataHelper.GetWordLibrary(ConfigurationManager.AppSettings["NumberLib"], LibFont, dataPolar,
                    rThreshold, gThreshold, bThreshold, out libWidth, out libHeight);

                ms.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
                WritePartitionFlag(ms);
                // Casting to byte keeps only the low 8 bits of the partition number, and likewise
                // of the library width and height.
                ms.WriteByte((byte)Number);
                WriteInt(ms, X, PartitionPublicInfoV5.LenOfXY);
                WriteInt(ms, Y, PartitionPublicInfoV5.LenOfXY);
                WriteInt(ms, Width, PartitionPublicInfoV5.LenOfWH);
                WriteInt(ms, Height, PartitionPublicInfoV5.LenOfWH);
                ms.WriteByte((byte)libWidth);
                ms.WriteByte((byte)libHeight);
                ms.WriteByte((byte)Flag);

                // The year is split into year/100 and year%100 so each part fits a byte; for
                // DateTime's years 1 to 9999 both stay below 100.
                ms.WriteByte((byte)(Dt.Year / 100));
                ms.WriteByte((byte)(Dt.Year % 100));
                ms.WriteByte((byte)Dt.Month);
                ms.WriteByte((byte)Dt.Day);
                ms.WriteByte((byte)Dt.Hour);
                ms.WriteByte((byte)Dt.Minute);
                ms.WriteByte((byte)Dt.Second);

                // All four groups are written in day, hour, minute, second order, even for hidden
                // fields, whose show byte marks them off.
                WriteItem(ms, ShowDay, dayPt, DayColor);
                WriteItem(ms, ShowHour, hourPt, HourColor);
                WriteItem(ms, ShowMinute, minutePt, MinuteColor);
                WriteItem(ms, ShowSecond, secondPt, SecondColor);

                // The library length is written in LenOfNumberLib bytes just before the library
                // itself.
                WriteInt(ms, lib.Length, LenOfNumberLib);
                ms.Write(lib, 0, lib.Length);
                return ms.ToArray();
            }
        }

        private static void WriteInt(MemoryStream ms, int value, int len)
        {
            // BITools.IntToBytes is asked for len bytes, so each value takes the width the caller
            // names.
            byte[] bts = BITools.IntToBytes(value, len, DataType.Hex);
            ms.Write(bts, 0, bts.Length);
        }

        private static void WriteItem(MemoryStream ms, bool show, Point pt, Color color)
        {
            // One byte from EnableFlag, then the point in the same widths as the partition's x and
            // y, then the one-byte colour code from BITools.GetColorCode.
            ms.WriteByte(show ? (byte)EnableFlag.Enable : (byte)EnableFlag.Disable);
            WriteInt(ms, pt.X, PartitionPublicInfoV5.LenOfXY);
            WriteInt(ms, pt.Y, PartitionPublicInfoV5.LenOfXY);
            ms.WriteByte(BITools.GetColorCode(color));
        }

        public void PaintOnBackGround(int width, int height, ref Bitmap backgroumd)
        {
        }

        public void CalcDataSize(ColorType clrType, bool isDECard)
        {
        }

        public int Number
        {
            get { return info.number; }
            set { info.number = value; }
        }

        public JmEndFlag GetJmEndFlag()
        {
            // This partition type reports DateTime as its end flag.
            return JmEndFlag.DateTime;
        }
    }
}
