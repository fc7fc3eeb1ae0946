/*
 * Checks three groups of shared helpers: integers packed into and read from byte arrays, bitmaps
 * cut into rows, trimmed of black columns and round-tripped through a colour code, and
 * AutoUpdate's XML list of files with their MD5 sums. The MD5 check builds its own folder under
 * the temp path and switches the process's current directory into it for the calls. A finally
 * block then restores the directory and deletes the folder, even when an assertion fails.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using NUnit.Framework;
using QuaraTro;
using VELREVEL.Common;

namespace LED.Tests
{
    /// <summary>
    /// BITools' byte and bitmap conversions that the play data rests on, and AutoUpdate's MD5 list.
    /// </summary>
    [TestFixture]
    public class CommonToolsTests
    {
        [Test]
        public void IntegersPackedInBothByteOrders()
        {
            // 0x1234 written into 3 bytes: big-endian pads at the front (00 12 34), little-endian
            // puts the low byte first and pads at the end (34 12 00).
            CollectionAssert.AreEqual(new byte[] { 0x00, 0x12, 0x34 }, BITools.IntToBytes(0x1234, 3, DataType.BigEndian));
            CollectionAssert.AreEqual(new byte[] { 0x34, 0x12, 0x00 }, BITools.IntToBytes(0x1234, 3, DataType.LittleEndian));
            // Offset 1 and length 2 skip the leading 9, so big-endian reads 0x12,0x34 as 0x1234
            // and little-endian reads the same two bytes reversed as 0x3412.
            Assert.AreEqual(0x1234, BITools.BytesToInt(new byte[] { 9, 0x12, 0x34 }, 1, 2, DataType.BigEndian));
            Assert.AreEqual(0x3412, BITools.BytesToInt(new byte[] { 9, 0x12, 0x34 }, 1, 2, DataType.LittleEndian));
        }

        [Test]
        public void BitmapCutIntoRowsAndTrimmedOfBlackSides()
        {
            using (Bitmap bmp = new Bitmap(8, 40))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Black);
                }
                bmp.SetPixel(3, 20, Color.Red);
                // 40 rows cut every 16 give two full pieces and a remainder of 8; the red pixel at
                // row 20 lands in the second piece at row 20 - 16 = 4.
                var pieces = BITools.CutBmpByHeight(bmp, 16).ToList();
                CollectionAssert.AreEqual(new[] { 16, 16, 8 }, pieces.Select(p => p.Height));
                Assert.AreEqual(Color.Red.ToArgb(), pieces[1].GetPixel(3, 4).ToArgb());

                // Only column 3 holds a lit pixel, so the trimmed picture is 1 wide with the red
                // pixel at x 0, still at row 20, so rows are not trimmed.
                using (Bitmap trimmed = BITools.ClearBlackBlockHorizontally(bmp))
                {
                    Assert.AreEqual(1, trimmed.Width);
                    Assert.AreEqual(Color.Red.ToArgb(), trimmed.GetPixel(0, 20).ToArgb());
                }
            }
            Assert.AreEqual(Color.Lime, BITools.FromColorCode(BITools.GetColorCode(Color.Lime)));
        }

        [Test]
        public void UpdateListHoldsEveryFileWithItsMd5()
        {
            string dir = Path.Combine(Path.GetTempPath(), "md5list" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Language"));
            File.WriteAllText(Path.Combine(dir, "LED.exe"), "abc");
            File.WriteAllText(Path.Combine(dir, "Language", "English.xml"), "<x/>");
            // The current directory is saved here because the next lines change it, and the
            // expected node path below begins with ".".
            string cwd = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = dir;
                string xmlFile = AutoUpdate.CreateFileMD5Xml(dir);
                XmlDocument doc = new XmlDocument();
                doc.Load(xmlFile);
                XmlNode exe = doc.SelectSingleNode("/Root/file[@name='LED.exe']");
                // The expected value is the MD5 of the three bytes "abc", written as
                // dash-separated hex pairs.
                Assert.AreEqual("90-01-50-98-3C-D2-4F-B0-D6-96-3F-7D-28-E1-7F-72", exe.Attributes["md5"].Value);
                Assert.IsNotNull(doc.SelectSingleNode("/Root/dir[@name='Language']/file[@name='English.xml']"));
                // The backslashes are swapped for the platform's separator so the same expectation
                // holds on systems that use "/".
                Assert.AreEqual(".\\Language\\English.xml".Replace('\\', Path.DirectorySeparatorChar),
                    AutoUpdate.GetXmlNodePath(doc.SelectSingleNode("//file[@name='English.xml']"), doc.DocumentElement));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }
    }
}
