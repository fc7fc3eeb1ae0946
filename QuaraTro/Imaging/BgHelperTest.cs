/*
 * Explicit NUnit test that renders a red two-cell rectangle background at 512x128 and writes every
 * returned frame to disk as a bitmap for visual inspection.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using NUnit.Framework;

namespace QuaraTro.Imaging
{
    /// <summary>
    /// 背景Cell测试单元
    /// </summary>
    [TestFixture]
    class BgHelperTest
    {
        [Test, Explicit("Saves frames to e:\\dbg")]
        public void TestRectangle()
        {
            var source = ImageCellAnimationHelper.CreateBgAnimation(ImageCellType.Rect, 2,
                new[] {Color.Red}, ImageCellEffect.LeftRight, new Size(512, 128));
            var index = 0;
            foreach (var image in source)
            {
                // Files are numbered in frame order: the forward frames first, then their reversed
                // copies.
                image.Save(string.Format(@"e:\dbg\{0}.bmp", index.ToString()));
                index++;
            }
        }
    }
}
