/*
 * Sets up a border partition of 128 by 32 pixels with 8 by 8 cells and a top bitmap read from
 * img/border1.bmp, then calls GenerateData with full color, negative-free positive polarity, BGR
 * order and 128 thresholds.
 */
using System.Drawing;
using System.IO;
using VELREVEL.Common;
using VELREVEL.LedPlayData.V6;
using NUnit.Framework;

namespace VELREVEL.LedPlayData_UnitTest
{
    [TestFixture()]
    public class BorderPlayDataV6Test
    {
        BorderPlayDataV6 ledPlayData;

        [SetUp]
        public void Init()
        {
            // NUnit runs this before each test, so every test starts from a new, unconfigured
            // instance.
            ledPlayData = new BorderPlayDataV6();
        }

        [Test]
        public void GenerateBorderData()
        {
            ledPlayData.X = 0;
            ledPlayData.Y = 0;
            ledPlayData.Width = 128;
            ledPlayData.Height = 32;
            ((BorderPlayDataV6)ledPlayData).CellWidth = 8;
            ((BorderPlayDataV6)ledPlayData).CellHeight = 8;
            ((BorderPlayDataV6)ledPlayData).TopBmp = new Bitmap(new MemoryStream(File.ReadAllBytes("img/border1.bmp")));
            // The test passes if no exception is thrown; the output is not checked.
            byte[] data = ledPlayData.GenerateData(ColorType.Full, 6, DataPolar.dataPositive, RGBOrder.BGR, 128, 128, 128, false);
        }
    }
}
