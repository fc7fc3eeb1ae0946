using static VELREVEL.LedPlayData.ImageTextPlayDataV6;
using static VELREVEL.LedPlayData.ImageTextPlayDataV6.AttributeCollectionV6;
using static VELREVEL.LedPlayData.ImageTextPlayDataV6.AttributeCollectionV6.StatementAttribute;
using static VELREVEL.LedPlayData.ImageTextPlayDataV6.AttributeCollectionV6.StatementAttribute.EffectAttribute;
using static VELREVEL.LedPlayData.ImageTextPlayDataV6.AttributeCollectionV6.StatementAttribute.EffectAttribute.EffectAyyribute;
using static VELREVEL.LedPlayData.ImageTextPlayDataV6.AttributeCollectionV6.StatementAttribute.EffectAttribute.Framev3;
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
            // Only checks that generation completes on a default text partition without throwing;
            // nothing is asserted.
            ledPlayData = new TextPlayDataV6();            
        }

        [Test]
        public void GenerateProgramData()
        {
            byte[] data = ledPlayData.GenerateData(ColorType.Full, 128, VELREVEL.Common.DataPolar.dataNegative, RGBOrder.RGB, 128, 128, 128, false);
        }
    }
}
