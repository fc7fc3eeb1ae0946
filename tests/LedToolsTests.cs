/*
 * Checks, on 2x2 and 4x2 bitmaps and plain numbers, how the colour filter keeps channels per
 * screen colour type, how the preview zoom scales pixels into cells, and how a time-zone offset is
 * coded.
 */
using System.Drawing;
using NUnit.Framework;
using LEDTools;
using VELREVEL.Common;

namespace LED.Tests
{
    /// <summary>
    /// LEDTools' colour filter, preview zoom and time-zone code that the preview and the play data use.
    /// </summary>
    [TestFixture]
    public class LedToolsTests
    {
        [Test]
        public void ColourFilterKeepsOnlyTheChannelsOfTheScreensColourType()
        {
            Color source = Color.FromArgb(200, 150, 40);
            // With all thresholds 128, (200,150,40) keeps only red, raised to 255, for single
            // colour; double colour keeps red and green as (255,255,0); a green of 90 falls below
            // 128 and drops to 0.
            Assert.AreEqual(Color.FromArgb(255, 0, 0).ToArgb(), Filter(ColorType.SingleColor, source));
            Assert.AreEqual(Color.FromArgb(255, 255, 0).ToArgb(), Filter(ColorType.DoubleColor, source));
            Assert.AreEqual(Color.FromArgb(255, 0, 0).ToArgb(), Filter(ColorType.DoubleColor, Color.FromArgb(200, 90, 40)));
            Assert.AreEqual(source.ToArgb(), Filter(ColorType.Gray256, source));
        }

        private static int Filter(ColorType type, Color color)
        {
            using (Bitmap bmp = new Bitmap(2, 2))
            {
                bmp.SetPixel(1, 1, color);
                BmpTools.ColorFilter(type, bmp, 128, 128, 128);
                return bmp.GetPixel(1, 1).ToArgb();
            }
        }

        [Test]
        public void PreviewZoomEnlargesEachLedToACell()
        {
            using (Bitmap bmp = new Bitmap(4, 2))
            {
                bmp.SetPixel(1, 1, Color.Red);
                using (Bitmap zoomed = PreviewZoneZoom.mixtureScrBmp1(3, bmp))
                {
                    // A 4x2 picture zoomed by 3 is 12x6; pixel (1,1) covers x and y 3 to 5, so
                    // (4,4) is its middle and red, while (1,1) lies in pixel (0,0)'s cell.
                    Assert.AreEqual(new Size(12, 6), zoomed.Size);
                    Assert.AreEqual(Color.Red.ToArgb(), zoomed.GetPixel(4, 4).ToArgb());
                    Assert.AreNotEqual(Color.Red.ToArgb(), zoomed.GetPixel(1, 1).ToArgb());
                }
            }
        }

        [Test]
        public void WestTimeZonesAreMarkedByTheHighBit()
        {
            // West sets bit 0x80: 8 | 128 = 136, while an offset of 0 stays 0 either way.
            Assert.AreEqual(8, Tools.GetJetLag(JetLag.East, 8));
            Assert.AreEqual(136, Tools.GetJetLag(JetLag.West, 8));
            Assert.AreEqual(0, Tools.GetJetLag(JetLag.West, 0));
        }
    }
}
