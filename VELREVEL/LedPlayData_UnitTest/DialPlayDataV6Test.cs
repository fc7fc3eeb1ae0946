/*
 * NUnit tests for DialPlayDataV6: each test gets a fresh instance from Init, applies the same
 * 64x64 dial configuration, then either generates the byte block or paints a preview.
 * GenerateDialData asserts nothing, so it fails only if GenerateData throws; the glyph libraries
 * it builds come from whatever the WeekWordLib and NumberLib app settings hold in the test
 * configuration.
 */
using System.Drawing;
using VELREVEL.Common;
using VELREVEL.LedPlayData.V6;
using NUnit.Framework;

namespace VELREVEL.LedPlayData_UnitTest
{
    [TestFixture()]
    public class DialPlayDataV6Test
    {
        /// <summary>
        /// Replaced before every test by Init, so settings from one test never carry into another.
        /// </summary>
        DialPlayDataV6 ledPlayData;

        [SetUp]
        public void Init()
        {
            ledPlayData = new DialPlayDataV6();
        }

        [Test]
        public void GenerateDialData()
        {
            // Geometry is set first; the dial covers a 64x64 square at the origin.
            ledPlayData.X = 0;
            ledPlayData.Y = 0;
            ledPlayData.Width = 64;
            // The settings that follow turn on the date and week fields through ShowDate and
            // ShowWeek, and set JetLag to 30, which GenerateData writes as that raw byte.
            ledPlayData.Height = 64;
            ((DialPlayDataV6)ledPlayData).HourPointType = DialPointType.zhenXing;
            ((DialPlayDataV6)ledPlayData).MinutePointType = DialPointType.linXing;
            ((DialPlayDataV6)ledPlayData).Hour369PointType = DialPointType.bianXing;
            ((DialPlayDataV6)ledPlayData).HourWheelWidth = 36;
            ((DialPlayDataV6)ledPlayData).MinuteWheelWidth = 6;
            ((DialPlayDataV6)ledPlayData).SecondWheelWidth = 16;
            ((DialPlayDataV6)ledPlayData).HourWheelColor = Color.Red;
            ((DialPlayDataV6)ledPlayData).MinuteWheelColor = Color.Red;
            ((DialPlayDataV6)ledPlayData).SecondWheelColor = Color.Red;
            ((DialPlayDataV6)ledPlayData).HourPointColor = Color.Red;
            ((DialPlayDataV6)ledPlayData).MinutePointColor = Color.Red;
            ((DialPlayDataV6)ledPlayData).Hour369PointColor = Color.Red;
            ((DialPlayDataV6)ledPlayData).HourPointSize = 10;
            ((DialPlayDataV6)ledPlayData).MinutePointSize = 10;
            ((DialPlayDataV6)ledPlayData).Hour369PointSize = 10;
            ((DialPlayDataV6)ledPlayData).ShowWeek = true;
            ((DialPlayDataV6)ledPlayData).ShowDate = true;
            ((DialPlayDataV6)ledPlayData).Week = "lun.,mar.,mer.,jeu.,ven.,sam.,dim.";
            ((DialPlayDataV6)ledPlayData).Text = "1 2 3 4 5 6";
            ((DialPlayDataV6)ledPlayData).LibFont = new Font("思源黑体 Medium", 14);
            ((DialPlayDataV6)ledPlayData).JetLag = 30;
            // Full colour, grayLevel 64, positive polarity, BGR order, all thresholds 128, not a
            // DE card; the returned bytes are not inspected.
            byte[] data = ledPlayData.GenerateData(ColorType.Full, 64, DataPolar.dataPositive, RGBOrder.BGR, 128, 128, 128, false);
        }


        [Test]
        public void PaintOnBackunTest()
        {
            ledPlayData.X = 0;
            ledPlayData.Y = 0;
            ledPlayData.Width = 64;
            ledPlayData.Height = 64;
            ((DialPlayDataV6)ledPlayData).HourPointType = DialPointType.zhenXing;
            ((DialPlayDataV6)ledPlayData).MinutePointType = DialPointType.linXing;
            ((DialPlayDataV6)ledPlayData).Hour369PointType = DialPointType.bianXing;
            ((DialPlayDataV6)ledPlayData).HourWheelWidth = 36;
            ((DialPlayDataV6)ledPlayData).MinuteWheelWidth = 6;
            ((DialPlayDataV6)ledPlayData).SecondWheelWidth = 16;
            ((DialPlayDataV6)ledPlayData).HourWheelColor = Color.Red;
            ((DialPlayDataV6)ledPlayData).MinuteWheelColor = Color.Red;
            ((DialPlayDataV6)ledPlayData).SecondWheelColor = Color.Red;
            ((DialPlayDataV6)ledPlayData).HourPointColor = Color.Red;
            ((DialPlayDataV6)ledPlayData).MinutePointColor = Color.Red;
            ((DialPlayDataV6)ledPlayData).Hour369PointColor = Color.Red;
            ((DialPlayDataV6)ledPlayData).HourPointSize = 10;
            ((DialPlayDataV6)ledPlayData).MinutePointSize = 10;
            ((DialPlayDataV6)ledPlayData).Hour369PointSize = 10;
            ((DialPlayDataV6)ledPlayData).ShowWeek = true;
            ((DialPlayDataV6)ledPlayData).ShowDate = true;
            ((DialPlayDataV6)ledPlayData).Week = "lun.,mar.,mer.,jeu.,ven.,sam.,dim.";
            ((DialPlayDataV6)ledPlayData).Text = "1 2 3 4 5 6";
            ((DialPlayDataV6)ledPlayData).LibFont = new Font("思源黑体 Medium", 14);
            ((DialPlayDataV6)ledPlayData).JetLag = 30;

            // Starting from null forces PaintOnBackGround to allocate a 128x32 bitmap; the 64-tall
            // dial is taller than that, so GDI+ clips its lower half.
            Bitmap bmp = null;
            ledPlayData.PaintOnBackGround(128, 32, ref bmp);
            // Checks only that a bitmap came back through ref, not what was drawn.
            Assert.AreEqual(true, bmp != null);
        }
    }
}
