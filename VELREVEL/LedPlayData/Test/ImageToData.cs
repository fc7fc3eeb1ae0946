/*
 * Loads a bitmap from disk, converts it to vertically scanned bicolor LED data with positive
 * polarity, and prints the red-plane bytes as hex. Explicit means it runs only when requested.
 */
using System;
using NUnit.Framework;
using VELREVEL.Common;

namespace VELREVEL.LedPlayData.Test
{
    [TestFixture]
    class ImageToData
    {
        [NUnit.Framework.Test, Explicit("reads a bitmap from a fixed E:\\ path")]
        public void TestImageToBicolorVertically()
        {
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(@"E:\dev\code\2015.2\4.29modify\612HideCardType\branches\V6\插件\LED-ECS\VELREVEL.LedPlayData\Test\8_32.bmp"))
            {
                byte[] _r, _g, _y;
                LedPlayDataHelper.ImageToBicolorDataVertically(bmp, DataPolar.Positive, 1, 1, 1, 0, false, false, out _r, out _g, out _y);
                Console.WriteLine(BitConverter.ToString(_r));
            }
        }
    }
}
