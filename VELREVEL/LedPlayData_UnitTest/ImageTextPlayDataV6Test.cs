/*
 * Smoke-tests ImageTextPlayDataV6 through the interface: a fresh, unconfigured instance generates
 * data with full colour, negative polarity and RGB order, and the test passes unless that call
 * throws.
 */
using static VELREVEL.LedPlayData.ImageTextPlayDataV6;
using VELREVEL.Common;
using NUnit.Framework;
using VELREVEL.LedPlayData;
using VELREVEL.LedPlayData.V6;

namespace VELREVEL.LedPlayData_UnitTest
{
    [TestFixture()]
    public class ImageTextPlayDataV6Test
    {
        ILedPartitionPlayData ledPlayData;

        [SetUp]
        public void Init()
        {
            ledPlayData = new ImageTextPlayDataV6();            
        }

        [Test]
        public void GenerateProgramData()
        {
            byte[] data = ledPlayData.GenerateData(ColorType.Full, 128, VELREVEL.Common.DataPolar.dataNegative, RGBOrder.RGB, 128, 128, 128, false);
        }
    }
}
