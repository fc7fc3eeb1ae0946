/*
 * Checks the bytes that V5 and V6 zone play-data objects produce for a card. Each test builds one
 * zone, runs it through Generate, which sizes the data before generating it, and compares fixed
 * offsets of the result. AssertHeader checks the 13-byte opening that every zone kind shares: a
 * three-byte marker, the zone-kind flag, a 1, then position and size, each written as a low byte
 * followed by a zero byte. The zero byte holds only while the values stay under 256.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using NUnit.Framework;
using VELREVEL.Common;
using VELREVEL.LedPlayData;
using VELREVEL.LedPlayData.V5;
using VELREVEL.LedPlayData.V6;

namespace LED.Tests
{
    /// <summary>
    /// The play data (VELREVEL.LedPlayData): the bytes each zone kind gives a V5 or V6 card.
    /// </summary>
    [TestFixture]
    public class PlayDataTests
    {
        /// <summary>
        /// One font is created for the fixture and shared by every zone that takes a LibFont.
        /// </summary>
        static readonly Font LibFont = new Font(FontFamily.GenericSansSerif, 10);

        [OneTimeSetUp]
        public void LoadColourCodes()
        {
            LEDTools.Tools.Init();
        }

        static byte[] Generate(ILedPartitionPlayData pd, ColorType clr = ColorType.Single)
        {
            // CalcDataSize always runs before GenerateData here. The remaining arguments are
            // fixed, so only the zone object and the colour type change between tests.
            pd.CalcDataSize(clr, false);
            return pd.GenerateData(clr, 1, DataPolar.Positive, RGBOrder.RGB, 128, 128, 128, false);
        }

        static void AssertHeader(byte[] data, byte flag, int x, int y, int w, int h)
        {
            // For example, AssertHeader(data, 2, 0, 0, 8, 2) expects bb cc dd, flag 2, 1 0, x 0 0,
            // y 0 0, width 8 0 and height 2 0.
            CollectionAssert.AreEqual(new byte[] { 0xbb, 0xcc, 0xdd, flag, 1, 0, (byte)x, 0, (byte)y, 0, (byte)w, 0, (byte)h },
                new ArraySegment<byte>(data, 0, 13));
        }

        [Test]
        public void ImageTextV6CarriesFramePixels()
        {
            var pd = new ImageTextPlayDataV6 { X = 0, Y = 0, Width = 8, Height = 2 };
            using (var bmp = new Bitmap(8, 2))
            {
                // With one bit per pixel, the 8x2 frame's two rows take one byte each. Row 0 is
                // all off (0x00), and row 1 has only its leftmost pixel lit, which lands in the
                // top bit (0x80).
                bmp.SetPixel(0, 1, Color.Red);
                var frame = new FrameV6 { effect = (byte)Effect.ImmediatelyShow, stayTime2 = new byte[2], reserved = new byte[FrameV6.LenOfReserved], bmps = new[] { bmp } };
                pd.SetFrameList(new List<FrameV6> { frame });
                byte[] data = Generate(pd);
                AssertHeader(data, 2, 0, 0, 8, 2);
                // The frame count sits at offset 18, five bytes after the 13-byte header.
                Assert.AreEqual(1, data[18], "frame count");
                // frame: count(2) effect speed stay exit exitSpeed times width(2) len(4) stay2(2) reserved(2), then rows
                Assert.AreEqual(2, data[32], "data length of an 8x2 single-colour frame");
                CollectionAssert.AreEqual(new byte[] { 0x00, 0x80 }, new ArraySegment<byte>(data, data.Length - 2, 2));
            }
        }

        [Test]
        public void ImageTextV6WithoutFramesWritesOnlyTheHeader()
        {
            // With no frame list set, the output stops right after the zero frame count, giving 19
            // bytes.
            byte[] data = Generate(new ImageTextPlayDataV6 { Width = 16, Height = 16 });
            Assert.AreEqual(19, data.Length);
            Assert.AreEqual(0, data[18]);
        }

        [Test]
        public void DateTimeV6PlacesFieldsByFormatPositions()
        {
            var pd = new DateTimePlayDataV6 { X = 4, Y = 0, Width = 120, Height = 16, LibFont = LibFont, LineMode = LineMode.SingleLine, Number = 1, YearColor = Color.Red, MonthColor = Color.Red, DayColor = Color.Red, WeekColor = Color.Red, HourColor = Color.Red, MinuteColor = Color.Red, SecondColor = Color.Red };
            // Each FormatStringPos is the character index of a placeholder: yyyy at 0, MM at 5 and
            // dd at 8. For the time, HH is at 0 and mm at 3, with no seconds position.
            pd.DateFormat2 = new DateFormat("yyyy-MM-dd", new FormatStringPos(0), new FormatStringPos(5), new FormatStringPos(8));
            pd.TimeFormat2 = new TimeFormat("HH:mm", new FormatStringPos(0), new FormatStringPos(3), null);
            pd.WeekFormat2 = new WeekFormat("W", new[] { "日", "一", "二", "三", "四", "五", "六" }, new FormatStringPos(0));
            pd.ShowDate = pd.ShowTime = true;
            byte[] data = Generate(pd);
            AssertHeader(data, 5, 4, 0, 120, 16);
            // The layout points are filled in by Generate. In single-line mode the day lands right
            // of the zone's X of 4 and left of the hour.
            Assert.Less(4, pd.DayPt.X);
            Assert.Less(pd.DayPt.X, pd.HourPt.X);
            // In these enable flags, 0 means the field is shown and 1 means it is hidden.
            Assert.AreEqual(0, pd.HourEnable, "shown");
            Assert.AreEqual(1, pd.SecondEnable, "no second position in HH:mm");
        }

        [Test]
        public void FormatPositionsMeasureThePlaceholderAndWeekComesFromTheLibrary()
        {
            // The measured length is that of the placeholder starting at the given index: "yyyy"
            // at 0 gives 4 and "MM" at 5 gives 2.
            Assert.AreEqual(4, FormatPosHelper.GetFormatStringLen("yyyy年MM月", new FormatStringPos(0)));
            Assert.AreEqual(2, FormatPosHelper.GetFormatStringLen("yyyy年MM月", new FormatStringPos(5)));
            var week = new WeekFormat("星期W", new[] { "日", "一", "二", "三", "四", "五", "六" }, new FormatStringPos(2));
            // The name at index 2 is replaced by today's entry from the array, indexed by
            // DayOfWeek with Sunday as 0.
            Assert.AreEqual("星期" + "日一二三四五六"[(int)DateTime.Now.DayOfWeek], week.GetWeekString());
        }

        [Test]
        public void DateTimeV5WritesEnableFlagsAndLibraries()
        {
            var pd = new DateTimePlayDataV5 { Number = 1, YearColor = Color.Red, X = 0, Y = 0, Width = 100, Height = 16, LibFont = LibFont, LineMode = LineMode.SingleLine };
            pd.DateFormat2 = new DateFormat("yyyy", new FormatStringPos(0), null, null);
            pd.TimeFormat2 = new TimeFormat("HH", new FormatStringPos(0), null, null);
            pd.WeekFormat2 = new WeekFormat("W", new[] { "S", "M" }, new FormatStringPos(0));
            pd.ShowDate = true;
            byte[] data = Generate(pd);
            AssertHeader(data, 5, 0, 0, 100, 16);
            // The month flag sits six bytes after the year's. It reads 1 because the DateFormat
            // has no month position.
            Assert.AreEqual(0, data[18], "year enabled");
            Assert.AreEqual(1, data[24], "month disabled");
        }

        [Test]
        public void CountUpAndDownV5DifferInTypeAndDirection()
        {
            var up = new TimingUpPlayDataV5 { Width = 64, Height = 16, LibFont = LibFont, Text = "", Format = "{0:D4}{1:D2}{2:D2}{3:D2}", ShowHour = true, Dt = new DateTime(2024, 5, 6, 7, 8, 9) };
            var down = new TimingDownPlayDataV5 { Width = 64, Height = 16, LibFont = LibFont, Text = "", Format = "{0:D4}{1:D2}{2:D2}{3:D2}", ShowHour = true, Dt = new DateTime(2024, 5, 6, 7, 8, 9) };
            up.Number = down.Number = 1;
            byte[] u = Generate(up), d = Generate(down);
            // Byte 3 is the zone-kind flag: 8 for counting up and 9 for counting down.
            Assert.AreEqual(8, u[3]);
            Assert.AreEqual(9, d[3]);
            // From offset 15 come: a direction byte, the year as its first two and last two
            // digits, then month, day, hour, minute and second, one byte each.
            CollectionAssert.AreEqual(new byte[] { 0, 20, 24, 5, 6, 7, 8, 9 }, new ArraySegment<byte>(u, 15, 8));
            Assert.AreEqual(1, d[15], "negative direction");
            // The day flag at 23 is 1 because only ShowHour was set. The hour flag follows six
            // bytes later at 29.
            Assert.AreEqual(1, u[23], "day hidden");
            Assert.AreEqual(0, u[29], "hour shown");
        }

        [Test]
        public void CountV6WritesReferenceTime()
        {
            var pd = new TimingPlayDataV6 { Width = 64, Height = 16, LibFont = LibFont, Text = "", Format = "{0:D4}{1:D2}{2:D2}{3:D2}", Dt = new DateTime(2024, 5, 6, 7, 8, 9), Flag = TimingFlag.Negative, Number = 1, DayColor = Color.Red, HourColor = Color.Red, MinuteColor = Color.Red, SecondColor = Color.Red };
            byte[] data = Generate(pd);
            AssertHeader(data, 8, 0, 0, 64, 16);
            // V6 writes the same eight-byte block at offset 20. TimingFlag.Negative sets the
            // direction byte to 1.
            CollectionAssert.AreEqual(new byte[] { 1, 20, 24, 5, 6, 7, 8, 9 }, new ArraySegment<byte>(data, 20, 8));
        }

        [Test]
        public void DialV5AndV6WriteHandsAfterDatePositions()
        {
            var v6 = new DialPlayDataV6 { Width = 64, Height = 64, LibFont = LibFont, Text = "", Week = "S,M", HourWheelWidth = 3, MinuteWheelWidth = 2, SecondWheelWidth = 1, Number = 1, HourWheelColor = Color.Red, MinuteWheelColor = Color.Red, SecondWheelColor = Color.Red };
            // The hour, minute and second wheel widths 3, 2 and 1 come out in that order.
            byte[] data = Generate(v6);
            AssertHeader(data, 6, 0, 0, 64, 64);
            // after reserved(5), jetlag, 4 library bytes, 4 x (enable, x(2), y(2), colour(3))
            CollectionAssert.AreEqual(new byte[] { 3, 2, 1, 16, 21, 25 }, new ArraySegment<byte>(data, 23 + 32, 6));

            var v5 = new DialPlayDataV5 { Width = 64, Height = 64, LibFont = LibFont, Text = "", Week = "S,M", Number = 1 };
            // Only the kind flag is checked for V5, and it is 6, the same as V6.
            Assert.AreEqual(6, Generate(v5)[3]);
        }

        [Test]
        public void LunarV5AndV6WriteTheLunarLibrary()
        {
            var v6 = new LunarPlayDataV6 { TgColor = Color.Red, NlColor = Color.Red, JqColor = Color.Red, Width = 96, Height = 16, LibFont = LibFont, Tg = "甲午年", Nl = "正月初一", Jq = "立春", ShowNl = true, LineMode = LineMode.SingleLine, Number = 1 };
            byte[] d6 = Generate(v6);
            AssertHeader(d6, 7, 0, 0, 96, 16);
            var v5 = new LunarPlayDataV5 { Width = 96, Height = 16, LibFont = LibFont, Tg = "甲午年", Nl = "正月初一", Jq = "立春", ShowNl = true, LineMode = LineMode.SingleLine, Number = 1 };
            byte[] d5 = Generate(v5);
            AssertHeader(d5, 7, 0, 0, 96, 16);
            // Only ShowNl was set, so the stem-branch flag at 15 is 1 (hidden) and the lunar-date
            // flag six bytes later is 0 (shown).
            Assert.AreEqual(1, d5[15], "stem-branch year hidden");
            Assert.AreEqual(0, d5[21], "lunar date shown");
        }

        [Test]
        public void HumidityV5AndV6()
        {
            var v6 = new HumiturePlayDataV6 { HumitureColor = Color.Red, TextColor = Color.Red, Width = 64, Height = 16, LibFont = LibFont, Text = "T", Unit = "C", IntBit = 2, FloatBit = 1, LineMode = LineMode.SingleLine, Number = 1 };
            AssertHeader(Generate(v6), 10, 0, 0, 64, 16);
            var v5 = new HumiturePlayDataV5 { Width = 64, Height = 16, LibFont = LibFont, Text = "T", Unit = "C", IntBit = 2, FloatBit = 1, LineMode = LineMode.SingleLine, Number = 1 };
            // Both humiture versions write kind flag 10.
            Assert.AreEqual(10, Generate(v5)[3]);
        }

        [Test]
        public void ZeroSizeZoneCannotBeLaidOut()
        {
            var pd = new TimingPlayDataV6 { Width = 0, Height = 0, LibFont = LibFont, Text = "", Format = "{0:D4}{1:D2}{2:D2}{3:D2}" };
            // A zone with zero width and height makes Generate throw instead of returning bytes.
            Assert.Throws<ArgumentException>(() => Generate(pd));
        }
    }
}
