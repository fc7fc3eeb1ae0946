/*
 * Converts bitmaps and rendered text into the byte layouts an LED card takes: either bit planes
 * with eight lit or unlit points per byte, or, for Gray256, one byte per channel per pixel.
 * Bitmaps are redrawn so their columns align on 8-pixel boundaries from start column x.
 * IsPointLightOn then judges each channel, ImageToBicolorData packs the bits, and MergeData joins
 * the red, green and blue planes in card order. The grey-level ImageToData overload repeats this
 * once per bit from GetGrayLevelBits. Scrolling content is joined by
 * GetHorizontallyCombinedBmpData, sliced by CutHorizontallyCombinedBmpData and packed through the
 * byte[][] overload.
 */
using VELREVEL.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VELREVEL.LedPlayData
{
    public static class LedPlayDataHelper
    {
        /// <summary>
        /// Bit index 7, the top bit of a byte, and the highest index GetGrayLevelBits yields. It is
        /// passed as the mask whenever grey-level bit testing is off, and IsPointLightOn ignores
        /// the mask in that mode.
        /// </summary>
        public static readonly byte Bit7 = 0x07;

        /// <summary>
        /// 微调图片：内容高度拉伸heightStretch像素并下移yOffset像素；keepSize时保持原图大小，否则高度加上拉伸量
        /// </summary>
        public static Bitmap GetMicroAdjustBmp(this Bitmap bmp, int heightStretch, int yOffset, bool keepSize)
        {
            // The caller owns and must dispose the returned bitmap. Example: a 32-row bitmap with
            // heightStretch 2, yOffset 1 and keepSize false gets a 34-row canvas. The source is
            // scaled to 34 rows and drawn from row 1, so its last scaled row falls outside the
            // canvas. With keepSize true the canvas stays 32 rows and the stretched image is
            // cropped to it. Rows the drawing does not cover keep the new bitmap's initial
            // transparent pixels.
            Bitmap ret = new Bitmap(bmp.Width, keepSize ? bmp.Height : bmp.Height + heightStretch);
            using (Graphics g = Graphics.FromImage(ret))
            {
                g.DrawImage(bmp, new Rectangle(0, yOffset, bmp.Width, bmp.Height + heightStretch));
            }
            return ret;
        }

        /// <summary>
        /// Returns the bit indices to test for a grey level of 1 to 8 bits. The loop collects
        /// indices from the top bit downward, then reverses them into ascending order. Example:
        /// grayLevel 3 collects 7, 6, 5 and returns {5, 6, 7}; grayLevel 8 returns 0 through 7.
        /// Values outside 1..8 throw ArgumentException before anything is built.
        /// </summary>
        public static byte[] GetGrayLevelBits(int grayLevel)
        {
            if (grayLevel < 1 || grayLevel > 8)
            {
                throw new ArgumentException("Invalid grayLevel, grayLevel must be in 1~8");
            }

            var mask = new List<byte>();
            var count = 0;
            while (grayLevel > 0)
            {
                --grayLevel;
                mask.Add((byte)(Bit7 - count++));
            }

            // Reversal puts the lowest bit first, so the grey-level ImageToData overload emits the
            // least significant bit plane first and the bit 7 plane last.
            mask.Reverse();
            return mask.ToArray();
        }
        #region 文字颜色转换为byte数组
        /// <summary>
        /// 颜色转换为byte数组
        /// 如果是灰度卡，转换为3个byte，分别对应rgb值
        /// 如果非灰度卡，也转换为3个byte，第1个byte为颜色代码，其余为0
        /// </summary>
        /// <param name="color"></param>
        /// <param name="grayLevel"></param>
        /// <returns></returns>
        public static byte[] ColorToBts(Color color, int grayLevel = 1)
        {
            // Both card kinds get three bytes, so callers see one length. The non-grey branch
            // stores the code from LEDTools.Tools.GetColorCode, narrowed to a byte, in the first
            // position and zero in the other two.
            if (BITools.HasGrayLevel(grayLevel))
            {
                return new[] { (byte)color.R, (byte)color.G, (byte)color.B };
            }
            return new[] { (byte)LEDTools.Tools.GetColorCode(color), (byte)0, (byte)0 };
        }
        /// <summary>
        /// Expects at least three bytes and reads them as R, G, B. It inverts only the grey-card
        /// form of ColorToBts: a colour-code array comes back as a colour whose red component
        /// equals the code.
        /// </summary>
        public static Color BtsToColor(byte[] bts)
        {
            return Color.FromArgb(bts[0], bts[1], bts[2]);
        }
        #endregion
        #region 横向拼接BMP

        #region 获取所有图片拼接后的宽度
        /// <summary>
        /// 获取所有图片拼接后的宽度
        /// </summary>
        /// <param name="bmps"></param>
        /// <returns></returns>
        public static int GetContinuousLRBmpWidth(IEnumerable<Bitmap> bmps)
        {
            // Plain sum of pixel widths, with no 8-pixel alignment; an empty sequence gives 0.
            // Unlike GetHorizontallyCombinedBmpData, it counts neither the leading x % 8 columns
            // nor the trailing alignment columns.
            var width = 0;
            foreach (var tmp in bmps)
            {
                width += tmp.Width;
            }

            return width;
        }
        #endregion

        #region 获取额外增加的左移空白数据的长度
        /// <summary>
        /// 获取额外增加的左移空白数据的长度
        /// </summary>
        /// <param name="et"></param>
        /// <param name="displayAreaLen"></param>
        /// <returns></returns>
        public static int GetAddedBlackLen(ExitType et, int displayAreaLen)
        {
            // Each length is a fraction of displayAreaLen, multiplied before the integer division
            // so the fraction is not truncated to zero. Example: 64 gives 48 for ExitLeft, 64 for
            // EnterLeft, 16 for EnterRight and 32 for ExitRight; 10 gives 7, 10, 2 and 5. Any
            // other ExitType adds no length.
            switch (et)
            {
                case ExitType.ExitLeft:
                    return displayAreaLen * 3 / 4;
                case ExitType.EnterLeft:
                    return displayAreaLen;
                case ExitType.EnterRight:
                    return displayAreaLen * 1 / 4;
                case ExitType.ExitRight:
                    return displayAreaLen * 1 / 2;
                default:
                    return 0;
            }
        }
        #endregion

        #region 将所有bmp横向拼接
        /// <summary>
        /// Joins bitmaps side by side into one byte array per scan line, three bytes per pixel in
        /// the blue, green, red order that LockBits gives for Format24bppRgb. Blank pixels go
        /// before the first bitmap for x % 8 and after the last to round the row to a multiple of
        /// 8. Example: x 13 with widths 10 and 4 gives 5 leading pixels, a running count of 19,
        /// then 5 trailing pixels: 24 pixels, or 72 bytes, per row.
        /// </summary>
        public static byte[][] GetHorizontallyCombinedBmpData(IEnumerable<Bitmap> bmps, int x, int height)
        {
            // Running pixel count of each row, starting with the leading pad, so the trailing pad
            // can be sized once every bitmap has been appended.
            var grayLen = x % 8;
            var data = new List<byte>[height];
            for (var k = 0; k < data.Length; k++)
            {
                data[k] = new List<byte>();
            }
            var btsPerPixel = 3;
            //如果连续左移的初始x为0，则显示区初始未移出1列，data不需要加入初始空数据
            if (x > 0)
            {
                // When x is a positive multiple of 8 this array is empty, so nothing is prepended.
                var grayLenData = new byte[((x % 8) * btsPerPixel)];
                for (var k = 0; k < data.Length; k++)
                {
                    data[k].AddRange(grayLenData);
                }
            }
            var bmpCount = bmps.Count();
            var count = 0;
            foreach (var bmp in bmps)
            {
                // Every bitmap must have exactly the given height, because row i of the bitmap is
                // appended to list i. A mismatch throws before that bitmap is locked.
                if (bmp.Height != height)
                {
                    var errMsg = $"连续左移数据有问题，图片高度与传入高度值不匹配！传入高度值:{height.ToString()}，图片高度值:{bmp.Height.ToString()}";
                    throw new InvalidDataException(errMsg);
                }
                // LockBits converts to 24 bits per pixel whatever the stored format is, so the
                // first Width * 3 bytes of each locked row are pixel data.
                var bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                var rowData = new byte[bmp.Width * btsPerPixel];
                // The whole locked block, stride padding included, is copied out once. Each row is
                // then taken from offset i * Stride with only its Width * 3 pixel bytes, which
                // leaves the padding behind.
                var bytes = new byte[bmp.Height * bmpData.Stride];
                Marshal.Copy(bmpData.Scan0, bytes, 0, bytes.Length);
                for (var i = 0; i < bmp.Height; i++)
                {
                    //copy每行数据到外部
                    Buffer.BlockCopy(bytes, i * bmpData.Stride, rowData, 0, rowData.Length);
                    //合并图片
                    data[i].AddRange(rowData);
                }
                // Each bitmap is unlocked before the next is read. The bitmaps are not disposed
                // here and stay owned by the caller.
                bmp.UnlockBits(bmpData);
                grayLen = grayLen + bmp.Width;
                count++;
            }
            // The trailing pad brings the pixel count up to the next multiple of 8; a total that
            // is already aligned gets none. With no bitmaps, the count is just x % 8.
            if (grayLen % 8 != 0)
            {
                var grayLenData = new byte[((8 - grayLen % 8) * btsPerPixel)];
                for (var i = 0; i < height; i++)
                {
                    data[i].AddRange(grayLenData);
                }
            }
            var result = new byte[height][];
            for (var i = 0; i < height; i++)
            {
                // Every row ends up the same length: leading pad, plus all widths, plus trailing
                // pad, times three bytes.
                result[i] = data[i].ToArray();
            }
            return result;
        }

        /// <summary>
        /// 切分拼接后的图片数据
        /// </summary>
        /// <param name="data">拼接后的行数据</param>
        /// <param name="partitionWidth">每个分块的宽度</param>
        public static List<byte[][]> CutHorizontallyCombinedBmpData(byte[][] data, int partitionWidth)
        {
            var result = new List<byte[][]>();
            var height = data.Length;
            var btsPerPixel = 3;
            // Width in pixels comes from the first row, so data must hold at least one row, and
            // all rows are taken to have that length. Below, start is a byte offset, not a pixel
            // column.
            var width = data[0].Length / btsPerPixel;//获取拼接后图形的宽度
            var start = 0;
            // Builds a slice of height rows, each partitionWidth pixels long and zero-filled. Zero
            // bytes are black pixels, which is what the short last slice is padded with.
            byte[][] CreateData()//创建空数据
            {
                var section = new byte[height][];
                for (var i = 0; i < height; i++)
                {
                    section[i] = new byte[partitionWidth * btsPerPixel];
                }
                return section;
            }
            // Each pass lowers width by partitionWidth or sets it to 0. Example: 20 pixels cut at
            // 8 give two full slices of 8, then a last slice of 4 copied pixels followed by 4
            // black ones.
            while (width > 0)//使用长度的余数来判断是否切分结束
            {
                var section = CreateData();
                if (width >= partitionWidth)//当余数长度比较大时
                {
                    //拷贝数据
                    for (var i = 0; i < section.Length; i++)
                    {
                        Buffer.BlockCopy(data[i], start, section[i], 0, partitionWidth * btsPerPixel);//拷贝分块数据
                    }
                    width -= partitionWidth;
                }
                else//当余数长度比较小时，需要填充
                {
                    // Despite the name, this holds the number of pixels still missing from the
                    // last slice, not a position. The pixel data fills the first width * 3 bytes
                    // of each row, and the zeros follow.
                    var filledStart = (partitionWidth - width);//填充起始位置
                    var filledData = new byte[filledStart * btsPerPixel];
                    //拷贝数据
                    for (var i = 0; i < section.Length; i++)
                    {
                        Buffer.BlockCopy(data[i], start, section[i], 0, width * btsPerPixel);//拷贝分块数据
                        Buffer.BlockCopy(filledData, 0, section[i], width * btsPerPixel, filledData.Length);//拷贝空数据
                    }
                    width = 0;//最后一次仍然能进入本次循环
                }
                // Advances by one full slice of bytes per pass. After the short last slice the
                // loop has already been closed by setting width to 0.
                start += partitionWidth * btsPerPixel;
                result.Add(section);
            }
            return result;
        }
        #endregion
        #endregion

        #region 图层相关图片处理
        /// <summary>
        /// 按照传入图片列表的大小比较问题
        /// </summary>
        /// <param name="sz1"></param>
        /// <param name="sz2"></param>
        /// <returns></returns>
        static int CompareSize(Size sz1, Size sz2)
        {
            // Orders sizes by area for List.Sort, negative when sz1 is smaller. Two sizes of equal
            // area compare as equal even if their shapes differ.
            return sz1.Width * sz1.Height - sz2.Width * sz2.Height;
        }

        /// <summary>
        /// 获取字库的大小
        /// 按照传入图片列表的大小比较问题，并返回一个最大的图片
        /// </summary>
        /// <param name="libStrings"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        public static Size GetLibSize(IEnumerable<string> libStrings, System.Drawing.Font font)
        {
            // The temporary bitmap only provides a Graphics to measure with. NoPadding drops the
            // extra margin TextRenderer adds by default, matching the flag used when the text is
            // drawn.
            List<Size> sizes = new List<Size>();
            using (var tmpBmp = new Bitmap(100, 100))
            {
                using (var tmpGraphic = Graphics.FromImage(tmpBmp))
                {
                    foreach (var tmpString in libStrings)
                    {
                        var sz = System.Windows.Forms.TextRenderer.MeasureText(tmpGraphic, tmpString, font, new Size(0, 0), System.Windows.Forms.TextFormatFlags.NoPadding);
                        sizes.Add(sz);
                    }
                }
            }
            // After an ascending sort by area, the last element has the largest area, which need
            // not be the widest or tallest size. An empty libStrings leaves the list empty, and
            // the indexer then throws ArgumentOutOfRangeException.
            sizes.Sort(CompareSize);
            return sizes[sizes.Count - 1];
        }
        /// <summary>
        /// 将文本转换为图片，所有文本长度以最大文本为准
        /// </summary>
        /// <returns>图片</returns>
        public static byte[] GetLibrary(IEnumerable<string> weeks, Font font, DataPolar dataPolar, int rThreshold, int gThreshold, int bThreshold,
            out int width, out int height)
        {
            // weeks is enumerated twice, once here for sizing and once for drawing, so it must
            // yield the same strings both times. Every string gets a cell of the largest measured
            // size, which is what width and height report.
            var sz = LedPlayDataHelper.GetLibSize(weeks, font);
            width = sz.Width;
            height = sz.Height;
            using (var b = new Bitmap(sz.Width, sz.Height))
            {
                using (var g = Graphics.FromImage(b))
                {
                    var data = new List<byte>();
                    // Each string is drawn in red on black, centred horizontally at the top of the
                    // cell, then packed with x 0. Each record therefore takes ceil(width / 8) *
                    // height bytes. Example: a 13×16 cell is widened to 16 columns, giving 32
                    // bytes per string.
                    foreach (var week in weeks)
                    {
                        // The bitmap is reused for every string, so it must be cleared each time
                        // or earlier text would remain.
                        g.Clear(Color.Black);
                        sz = TextRenderer.MeasureText(g, week, font, new Size(0, 0), TextFormatFlags.NoPadding);
                        TextRenderer.DrawText(g, week, font, new Point((width - sz.Width) / 2, 0),
                                Color.Red, TextFormatFlags.NoPadding);
                        byte[] red, green, blue;
                        red = null; green = null; blue = null;
                        // Only the red plane is kept, because the text is drawn in red; the green
                        // and blue outputs are dropped. dataAdd0 true makes the alignment columns
                        // white under negative polarity and black otherwise.
                        LedPlayDataHelper.ImageToBicolorData(b, false, LedPlayDataHelper.Bit7, dataPolar, rThreshold, gThreshold, bThreshold, 0,
                            false, false, true, out red, out green, out blue);
                        data.AddRange(red);
                    }
                    return data.ToArray();

                }
            }

        }
        /// <summary>
        /// 字库转换图片
        /// </summary>
        /// <param name="wordLib"></param>
        /// <param name="font"></param>
        /// <param name="dataPolar"></param>
        /// <param name="rThreshold"></param>
        /// <param name="gThreshold"></param>
        /// <param name="bThreshold"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static byte[] GetWordLibrary(string wordLib, Font font, DataPolar dataPolar, int rThreshold, int gThreshold, int bThreshold,
            out int width, out int height)
        {
            // The cell size comes from the first character only. Every character is then drawn at
            // the top-left of a cell that size, so a wider character is cut at the cell edge. An
            // empty wordLib throws from Substring(0, 1).
            var bmp = new Bitmap(100, 100);
            var graphic = Graphics.FromImage(bmp);
            var sz = System.Windows.Forms.TextRenderer.MeasureText(graphic, wordLib.Substring(0, 1), font, new Size(0, 0), System.Windows.Forms.TextFormatFlags.NoPadding);
            width = sz.Width;
            height = sz.Height;
            bmp.Dispose();
            // The measuring bitmap is replaced by one of the cell size, which every character
            // reuses.
            bmp = new Bitmap(width, height);
            graphic = Graphics.FromImage(bmp);
            MemoryStream ms = new MemoryStream();
            byte[] red = null, green = null, blue = null;
            string s = "";
            // Walks wordLib one UTF-16 code unit at a time. Each unit is cleared to black, drawn
            // in red and packed with x 0, and only its red plane is appended. The output holds
            // wordLib.Length records of ceil(width / 8) * height bytes each.
            for (int i = 0; i <= wordLib.Length - 1; i++)
            {
                s = wordLib.Substring(i, 1);
                graphic.FillRectangle(new SolidBrush(Color.Black), 0, 0, width, height);
                System.Windows.Forms.TextRenderer.DrawText(graphic, s, font, new Point(0, 0),
                    Color.Red, System.Windows.Forms.TextFormatFlags.NoPadding);
                LedPlayDataHelper.ImageToBicolorData(bmp, false, LedPlayDataHelper.Bit7, dataPolar, rThreshold, gThreshold, bThreshold, 0,
                    false, false, true, out red, out green, out blue);
                ms.Write(red, 0, red.Length);
            }
            // The stream is rewound and read back in full so its contents can be returned as one
            // array.
            byte[] data = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(data, 0, data.Length);
            ms.Dispose();
            return data;
        }
        #endregion

        /// <summary>
        /// 根据输入条件计算出相应的字点阵数据长度
        /// </summary>
        /// <param name="clrType">双基色或全彩</param>
        /// <param name="x">起始列</param>
        /// <param name="width">文字宽度（向上取整为8的倍数）</param>
        /// <param name="height"></param>
        /// <param name="isDOrECard"></param>
        /// <returns>字数据长度</returns>
        public static int GetFrameDataSize(ColorType clrType, int x, int width, int height, bool isDOrECard)
        {
            //获取8的整数倍数
            int ActualX = x;
            // Right edge before rounding. For the bit-plane types below, the left edge is rounded
            // down and the right edge up to multiples of 8, so the span covers whole bytes.
            int ActualX2 = x + width;
            switch (clrType)
            {
                case ColorType.Single:
                case ColorType.Double:
                case ColorType.Triple:
                    // Example: x 13 and width 10 give edges 8 and 24, a 16-column span. With
                    // height 16 that is 16 * 16 / 8 = 32 bytes per plane, multiplied by the
                    // ColorType's numeric value plus one.
                    if (ActualX % 8 != 0)
                    {
                        ActualX = x - (x % 8);
                    }
                    if (ActualX2 % 8 != 0)
                    {
                        ActualX2 = ((ActualX2 + 7) / 8) * 8;
                    }
                    // For D or E cards, the per-plane byte count is passed through
                    // BITools.DevideBy16 before the plane multiplier is applied.
                    if (isDOrECard == true)
                        return BITools.DevideBy16((ActualX2 - ActualX) * height / 8) * ((int)clrType + 1);
                    else
                        return ((ActualX2 - ActualX) * height / 8) * ((int)clrType + 1);
                // Gray256 takes one byte per channel per pixel with no column alignment, matching
                // ImageToFullColorData, which ignores x.
                case ColorType.Gray256:
                    return (width * height) * 3;
                // Any other ColorType has no frame data and reports 0.
                default:
                    return 0;
            }
        }
        #region 图片转换为数据
        /// <summary>
        /// Splits an image into separate red, green and blue arrays without merging them. The three
        /// bit-plane types go through the 1-bit packer, with x alignment and the DE card options.
        /// Gray256 takes full-colour bytes and ignores thresholds, polarity and grey-level
        /// settings. Any other type leaves all three outputs null.
        /// </summary>
        public static void ImageToData(Bitmap bmp, bool hasGrayLevel, int mask, ColorType clrType, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold,
           bool largeRangeCardSpecialProc, bool isLargeRangeCard, bool dataAdd0, int x, out byte[] red, out byte[] green, out byte[] blue)
        {
            red = null;
            green = null;
            blue = null;
            switch (clrType)
            {
                case ColorType.Single:
                case ColorType.Double:
                case ColorType.Triple:
                    ImageToBicolorData(bmp, hasGrayLevel, mask, dataPolar, rThreshold, gThreshold, bThreshold, x, largeRangeCardSpecialProc, isLargeRangeCard, dataAdd0,
                      out red, out green, out blue);
                    break;
                case ColorType.Gray256:
                    ImageToFullColorData(bmp, x, out red, out green, out blue);
                    break;
            }
        }

        /// <summary>
        /// For a grey-level card, runs the whole conversion once per bit from GetGrayLevelBits and
        /// concatenates the merged results, lowest bit first. Example: grayLevel 3 tests bits 5, 6
        /// and 7, giving three merged blocks in that order. Otherwise a single threshold pass is
        /// made with the Bit7 mask, which is ignored when grey-level testing is off.
        /// </summary>
        public static byte[] ImageToData(Bitmap bmp, int grayLevel, ColorType clrType, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold,
            bool largeRangeCardSpecialProc, bool isLargeRangeCard, bool dataAdd0 = false, int x = 0)
        {
            var data = new List<byte>();
            if (BITools.HasGrayLevel(grayLevel))
            {
                var mask = GetGrayLevelBits(grayLevel);
                for (var i = 0; i < mask.Length; i++)
                {
                    var msk = mask[i];
                    byte[] arr = ImageToData(bmp, true, msk, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold,
                        largeRangeCardSpecialProc, isLargeRangeCard, dataAdd0, x);
                    data.AddRange(arr);
                }
            }
            else
            {
                byte[] arr = ImageToData(bmp, false, LedPlayDataHelper.Bit7, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold,
                        largeRangeCardSpecialProc, isLargeRangeCard, dataAdd0, x);
                data.AddRange(arr);
            }
            return data.ToArray();
        }

        /// <summary>
        /// Converts to planes, then joins them with MergeData in the given channel order. A
        /// ColorType that MergeData does not handle yields null.
        /// </summary>
        public static byte[] ImageToData(Bitmap bmp, bool hasGrayLevel, int mask, ColorType clrType, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold,
             bool largeRangeCardSpecialProc, bool isLargeRangeCard, bool dataAdd0 = false, int x = 0)
        {
            byte[] red, green, blue;

            ImageToData(bmp, hasGrayLevel, mask, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, largeRangeCardSpecialProc, isLargeRangeCard, dataAdd0, x, out red, out green, out blue);
            return MergeData(clrType, order, red, green, blue);
        }
        /// <summary>
        /// Packs row data that is already in memory, such as the rows from
        /// GetHorizontallyCombinedBmpData or one slice from CutHorizontallyCombinedBmpData. It
        /// always packs 1-bit planes, whatever clrType is; clrType and order only decide how
        /// MergeData joins them. The rows are used as given, so x and dataAdd0 neither shift nor
        /// pad them.
        /// </summary>
        public static byte[] ImageToData(byte[][] bmpData, bool hasGrayLevel, int mask, ColorType clrType, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold,
             bool largeRangeCardSpecialProc, bool isLargeRangeCard, bool dataAdd0, int x)
        {
            byte[] red, green, blue;

            ImageToBicolorData(bmpData, hasGrayLevel, mask, dataPolar, rThreshold, gThreshold, bThreshold, x, largeRangeCardSpecialProc, isLargeRangeCard, dataAdd0, out red, out green, out blue);
            return MergeData(clrType, order, red, green, blue);
        }

        #region 边框相关数据转换

        #region 边框数据增加32个空白列
        /// <summary>
        /// 边框数据增加32个空白列
        /// 高度不变，宽度增加32
        /// 只在最左端增加32个空白
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="clrType"></param>
        /// <param name="dataPolar"></param>
        /// <param name="order"></param>
        /// <param name="rThreshold"></param>
        /// <param name="gThreshold"></param>
        /// <param name="bThreshold"></param>
        /// <returns></returns>
        public static byte[] ProgramBorderImageToData(Bitmap bmp, ColorType clrType, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold)
        {
            // R, G and B each collect eight packed bits across the inner loop and are stored on
            // every eighth column.
            byte B = 0x00;
            byte G = 0x00;
            byte R = 0x00;
            byte redColor = 0x00;
            byte greenColor = 0x00;
            byte blueColor = 0x00;
            int tmp;
            byte[] red;
            byte[] green;
            byte[] blue;
            // The output covers exactly 32 columns of the bitmap: one byte per pixel per channel
            // for Gray256, one bit per pixel otherwise. Example: height 16 gives 512-byte Gray256
            // arrays or 64-byte bit arrays.
            if (clrType == ColorType.Gray256)
            {
                red = new byte[32 * bmp.Height];
                green = new byte[32 * bmp.Height];
                blue = new byte[32 * bmp.Height];
            }
            else
            {
                red = new byte[32 * bmp.Height / 8];
                green = new byte[32 * bmp.Height / 8];
                blue = new byte[32 * bmp.Height / 8];
            }
            // Walks the first 32 columns in groups of 8, row by row within each group. The bitmap
            // must therefore be at least 32 pixels wide or GetPixel throws, and columns past 32
            // are never read.
            for (int i1 = 0; i1 < 32; i1 += 8)
            {
                for (int i2 = 0; i2 < bmp.Height; i2++)
                {
                    for (int i3 = i1; i3 - i1 < 8; i3++)
                    {
                        // Index of the 8-column group, from 0 to 3.
                        tmp = i3 / 8;
                        redColor = bmp.GetPixel(i3, i2).R;
                        greenColor = bmp.GetPixel(i3, i2).G;
                        blueColor = bmp.GetPixel(i3, i2).B;
                        if (clrType == ColorType.Gray256)
                        {
                            // Negative polarity inverts each Gray256 channel, so 0x30 becomes
                            // 0xCF.
                            if (dataPolar == DataPolar.Negative)
                            {
                                redColor = (byte)(0xFF - redColor);
                                greenColor = (byte)(0xFF - greenColor);
                                blueColor = (byte)(0xFF - blueColor);
                            }
                            // Gray256 layout is group-major: group tmp owns a block of 8 * height
                            // bytes, holding each row's 8 pixels in turn. Example: with height 16,
                            // column 10 of row 3 lands at 1 * 128 + 3 * 8 + 2 = 154.
                            red[(tmp) * 8 * bmp.Height + i2 * 8 + i3 % 8] = redColor;
                            green[(tmp) * 8 * bmp.Height + i2 * 8 + i3 % 8] = greenColor;
                            blue[(tmp) * 8 * bmp.Height + i2 * 8 + i3 % 8] = blueColor;
                        }
                        else
                        {
                            // A channel below its threshold becomes 1 minus the polarity value; at
                            // or above, it becomes the polarity value itself. This is the same
                            // rule IsPointLightOn applies elsewhere.
                            if (redColor < rThreshold) redColor = (byte)(1 - (int)dataPolar);
                            else redColor = (byte)(int)dataPolar;
                            if (greenColor < gThreshold) greenColor = (byte)(1 - (int)dataPolar);
                            else greenColor = (byte)(int)dataPolar;
                            if (blueColor < bThreshold) blueColor = (byte)(1 - (int)dataPolar);
                            else blueColor = (byte)(int)dataPolar;

                            // The first column of a group fills bit 7 and the eighth fills bit 0,
                            // so each byte reads left to right from its top bit down. Case 1
                            // assigns instead of adding, which starts a fresh byte.
                            switch ((i3 + 1) % 8)
                            {
                                case 1:
                                    {
                                        R = (byte)(redColor << 7);
                                        G = (byte)(greenColor << 7);
                                        B = (byte)(blueColor << 7);
                                        break;
                                    }
                                case 2:
                                    {
                                        R = (byte)(R + (redColor << 6));
                                        G = (byte)(G + (greenColor << 6));
                                        B = (byte)(B + (blueColor << 6));
                                        break;
                                    }
                                case 3:
                                    {
                                        R = (byte)(R + (redColor << 5));
                                        G = (byte)(G + (greenColor << 5));
                                        B = (byte)(B + (blueColor << 5));
                                        break;
                                    }
                                case 4:
                                    {
                                        R = (byte)(R + (redColor << 4));
                                        G = (byte)(G + (greenColor << 4));
                                        B = (byte)(B + (blueColor << 4));
                                        break;
                                    }
                                case 5:
                                    {
                                        R = (byte)(R + (redColor << 3));
                                        G = (byte)(G + (greenColor << 3));
                                        B = (byte)(B + (blueColor << 3));
                                        break;
                                    }
                                case 6:
                                    {
                                        R = (byte)(R + (redColor << 2));
                                        G = (byte)(G + (greenColor << 2));
                                        B = (byte)(B + (blueColor << 2));
                                        break;
                                    }
                                case 7:
                                    {
                                        R = (byte)(R + (redColor << 1));
                                        G = (byte)(G + (greenColor << 1));
                                        B = (byte)(B + (blueColor << 1));
                                        break;
                                    }
                                case 0:
                                    {
                                        R = (byte)(R + redColor);
                                        G = (byte)(G + greenColor);
                                        B = (byte)(B + blueColor);
                                        // Bit layout is also group-major: group tmp's bytes begin
                                        // at tmp * height, one per row. Example: with height 16,
                                        // group 1, row 3 writes index 19.
                                        red[(tmp) * bmp.Height + i2] = R;
                                        green[(tmp) * bmp.Height + i2] = G;
                                        blue[(tmp) * bmp.Height + i2] = B;
                                    }
                                    break;
                            }
                        }

                    }
                }
            }

            return MergeData(clrType, order, red, green, blue);
        }

        #endregion


        #region 图片转换为数据
        /// <summary>
        /// Byte count of one 1-bit plane for a box starting at column x, with both edges rounded
        /// outward to multiples of 8. It equals the non-DE bit-plane branch of GetFrameDataSize
        /// before the plane multiplier. Example: x 13, width 10, height 16 gives (24 - 8) * 16 / 8
        /// = 32.
        /// </summary>
        public static int GetImageDataLen(int x, int width, int height)
        {
            int ActualX = x - (x % 8);
            int ActualX2 = ((x + width + 7) / 8) * 8;
            return (ActualX2 - ActualX) * height / 8;
        }

        /// <summary>
        /// 双基色图片转换为数据
        /// </summary>
        /// <param name="Bmp">需要转换的图片</param>
        /// <param name="dataPolar">数据极性，正极性数据 点亮为1，熄灭为0；负极性数据 点亮为0，熄灭为1</param>
        /// <param name="rThreshold">红色阈值</param>
        /// <param name="gThreshold">绿色阈值</param>
        /// <param name="bThreshold">蓝色阈值</param>
        /// <param name="x">起始位置，横坐标</param>
        /// <param name="DECardSpecialProc">是否是大字屏，DE卡，对实际显示的字点阵数据进行处理DE卡，它的数据按16位对齐，不足16位的用255补齐，如果为true，则它强制过滤掉(x+width)%16部分得到的结果</param>
        /// <param name="isDECard">根据DECardSpecialProc传入的值，判断是否是DE卡，如果是，则数据需要按16位对齐，不足16位的用255补齐</param>
        /// <returns></returns>
        static unsafe void ImageToBicolorData(Bitmap Bmp, bool hasGrayLevel, int mask, DataPolar dataPolar,
            int rThreshold, int gThreshold, int bThreshold, int x, bool DECardSpecialProc, bool isDECard, bool dataAdd0,
            out byte[] red, out byte[] green, out byte[] blue)
        {
            //左侧取8的整数倍
            int ActualX = x - (x % 8);
            //右侧取8的整数倍
            int ActualX2;
            // With the left edge rounded down and this right edge rounded up, the redrawn bitmap
            // spans whole bytes. Example: x 13 and width 10 give edges 8 and 24, a 16-column
            // bitmap with the image drawn from column 5.
            ActualX2 = ((x + Bmp.Width + 7) / 8) * 8;
            //以此造一张图片，宽度为8的整数倍
            var newBitmap = new Bitmap(ActualX2 - ActualX, Bmp.Height);

            // Drawing at x % 8 keeps each image pixel in the bit position its column has on the
            // card.
            using (Graphics g = Graphics.FromImage(newBitmap))
            {
                // Columns the image does not cover are filled white under negative polarity when
                // dataAdd0 is set, and black in every other case. The fill also shows through any
                // transparent pixels of Bmp.
                if (dataAdd0)
                {
                    g.Clear(dataPolar == DataPolar.Negative ? Color.White : Color.Black);
                }
                else
                {
                    g.Clear(Color.Black);
                }
                //按实际的要求进行移位
                g.DrawImage(Bmp, (x % 8), 0);
            }
            //每行每8个点合并为1个字节
            //按行转换，先定义数组
            int ArrayCount = (newBitmap.Width * newBitmap.Height) / 8;

            // ArrayCount is the byte count per plane for the aligned bitmap. For DE cards with
            // special processing, BITools.Full16OfInt raises it, and the extra bytes are set to
            // 0xFF after packing.
            if (DECardSpecialProc)
            {
                //对于de卡，数据按16位对齐，不足16位的用255补齐
                if (isDECard == true)
                {

                    ArrayCount = BITools.Full16OfInt(ArrayCount);
                }
            }

            red = new byte[ArrayCount];
            green = new byte[ArrayCount];
            blue = new byte[ArrayCount];

            //进行图片数据锁定
            BitmapData bmpData = newBitmap.LockBits(new Rectangle(0, 0, newBitmap.Width, newBitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            // The redrawn bitmap is locked as 24 bpp, so the pointer walks three bytes per pixel
            // in blue, green, red order.
            byte* numPtr1 = (byte*)((IntPtr)bmpData.Scan0);
            // Stride padding at the end of each row, skipped so the pointer starts the next row on
            // its first pixel.
            int num1 = bmpData.Stride - (newBitmap.Width * 3);
            byte red_tmp = 0;
            byte green_tmp = 0;
            byte blue_tmp = 0;

            for (int j = 0; j < newBitmap.Height; j++)
            {
                for (int i = 0; i < newBitmap.Width; i++)
                {
                    byte b;
                    // Bytes 0, 1 and 2 are blue, green and red, and IsPointLightOn turns each into
                    // one bit. A lit point is written as the polarity value and an unlit one as 1
                    // minus it, which gives single bits only when the DataPolar values are 0 and
                    // 1.
                    if (IsPointLightOn(numPtr1[0], hasGrayLevel, mask, bThreshold))
                    {
                        b = (byte)dataPolar;
                    }
                    else
                    {
                        b = (byte)(1 - (int)dataPolar);
                    }

                    byte g;
                    if (IsPointLightOn(numPtr1[1], hasGrayLevel, mask, gThreshold))
                    {
                        g = (byte)dataPolar;
                    }
                    else
                    {
                        g = (byte)(1 - (int)dataPolar);
                    }

                    byte r;
                    if (IsPointLightOn(numPtr1[2], hasGrayLevel, mask, rThreshold))
                    {
                        r = (byte)dataPolar;
                    }
                    else
                    {
                        r = (byte)(1 - (int)dataPolar);
                    }

                    // Pixels pack left to right from bit 7 down. The first pixel of each group of
                    // eight assigns rather than adds, so no bits carry over from the previous
                    // byte.
                    switch ((i + 1) % 8)
                    {
                        case (1):
                            {
                                red_tmp = (byte)(r << 7);
                                green_tmp = (byte)(g << 7);
                                blue_tmp = (byte)(b << 7);
                                break;
                            }
                        case (2):
                            {
                                red_tmp = (byte)(red_tmp + (r << 6));
                                green_tmp = (byte)(green_tmp + (g << 6));
                                blue_tmp = (byte)(blue_tmp + (b << 6));
                                break;
                            }
                        case (3):
                            {
                                red_tmp = (byte)(red_tmp + (r << 5));
                                green_tmp = (byte)(green_tmp + (g << 5));
                                blue_tmp = (byte)(blue_tmp + (b << 5));
                                break;
                            }
                        case (4):
                            {
                                red_tmp = (byte)(red_tmp + (r << 4));
                                green_tmp = (byte)(green_tmp + (g << 4));
                                blue_tmp = (byte)(blue_tmp + (b << 4));
                                break;
                            }
                        case (5):
                            {
                                red_tmp = (byte)(red_tmp + (r << 3));
                                green_tmp = (byte)(green_tmp + (g << 3));
                                blue_tmp = (byte)(blue_tmp + (b << 3));
                                break;
                            }
                        case (6):
                            {
                                red_tmp = (byte)(red_tmp + (r << 2));
                                green_tmp = (byte)(green_tmp + (g << 2));
                                blue_tmp = (byte)(blue_tmp + (b << 2));
                                break;
                            }
                        case (7):
                            {
                                red_tmp = (byte)(red_tmp + (r << 1));
                                green_tmp = (byte)(green_tmp + (g << 1));
                                blue_tmp = (byte)(blue_tmp + (b << 1));
                                break;
                            }
                        case (0):
                            {
                                // On the eighth pixel the byte is complete. Because the width is a
                                // multiple of 8, (j * width + i + 1) / 8 - 1 is its row-major
                                // index. Example: width 16, row 1, column 15 gives (16 + 15 + 1) /
                                // 8 - 1 = 3.
                                red_tmp = (byte)(red_tmp + r);
                                green_tmp = (byte)(green_tmp + g);
                                blue_tmp = (byte)(blue_tmp + b);
                                //这里j需要除以8
                                red[((j * newBitmap.Width) + i + 1) / 8 - 1] = red_tmp;
                                green[((j * newBitmap.Width) + i + 1) / 8 - 1] = green_tmp;
                                blue[((j * newBitmap.Width) + i + 1) / 8 - 1] = blue_tmp;
                            }
                            break;
                    }
                    numPtr1 += (3);
                }
                numPtr1 += (num1);
            }
            newBitmap.UnlockBits(bmpData);
            //判断是否是DE卡，如果是，对数据进行额外处理，数组长度可被32通过的正好填充0xFF
            if (isDECard && DECardSpecialProc)
            {
                // oldLength is the unpadded byte count. Only the bytes after it are set to 0xFF,
                // so the packed pixels stay as they are.
                int oldLength = (newBitmap.Width * newBitmap.Height) / 8;
                if (oldLength != ArrayCount)
                {
                    for (int k = oldLength; k < ArrayCount; k++)
                    {
                        red[k] = 0xFF;
                        green[k] = 0xFF;
                        blue[k] = 0xFF;
                    }
                }
            }
            //释放
            newBitmap.Dispose();

        }
        /// <summary>
        /// In grey-level mode a channel is lit when BITools.GetIntegerSomeBit returns 1 for
        /// bitMask, and threshold is ignored. Otherwise it is lit at or above threshold, so
        /// threshold 0 lights every point and anything above 255 lights none.
        /// </summary>
        static bool IsPointLightOn(byte grayValue, bool hasGrayLevel, int bitMask, int threshold)
        {
            if (hasGrayLevel)
            {
                return BITools.GetIntegerSomeBit(grayValue, bitMask) == 1;
            }
            return grayValue >= threshold;
        }
        /// <summary>
        /// Same bit packing as the Bitmap overload, but it reads rows of three bytes per pixel
        /// (blue, green, red) already in memory. x and dataAdd0 are not used, so nothing is shifted
        /// or padded. Each row should hold a multiple of 8 pixels so every byte finishes within its
        /// row. The combine helper always yields such rows, and the cut helper does when
        /// partitionWidth is a multiple of 8.
        /// </summary>
        static void ImageToBicolorData(byte[][] data, bool hasGrayLevel, int mask, DataPolar dataPolar,
            int rThreshold, int gThreshold, int bThreshold, int x, bool DECardSpecialProc, bool isDECard, bool dataAdd0,
            out byte[] red, out byte[] green, out byte[] blue)
        {
            var btsPerPixel = 3;
            var height = data.Length;
            // Width comes from the first row, so data must not be empty and every row is taken to
            // be that length.
            var width = data[0].Length / btsPerPixel;
            var count = (width * height) / 8;
            if (DECardSpecialProc)
            {
                //对于de卡，数据按16位对齐，不足16位的用255补齐
                if (isDECard == true)
                {
                    count = BITools.Full16OfInt(count);
                }
            }

            red = new byte[count];
            green = new byte[count];
            blue = new byte[count];

            var index = 0;
            byte red_tmp = 0;
            byte green_tmp = 0;
            byte blue_tmp = 0;
            byte R = 0;
            byte G = 0;
            byte B = 0;
            for (var i = 0; i < data.Length; i++)
            {
                for (var j = 0; j < data[i].Length; j += btsPerPixel)
                {
                    // Pixel column within the row, as j steps three bytes at a time.
                    index = j / 3;
                    if (IsPointLightOn(data[i][j], hasGrayLevel, mask, bThreshold))
                    {
                        B = (byte)dataPolar;
                    }
                    else
                    {
                        B = (byte)(1 - (int)dataPolar);
                    }

                    if (IsPointLightOn(data[i][j + 1], hasGrayLevel, mask, gThreshold))
                    {
                        G = (byte)dataPolar;
                    }
                    else
                    {
                        G = (byte)(1 - (int)dataPolar);
                    }

                    if (IsPointLightOn(data[i][j + 2], hasGrayLevel, mask,  rThreshold))
                    {
                        R = (byte)dataPolar;
                    }
                    else
                    {
                        R = (byte)(1 - (int)dataPolar);
                    }

                    switch ((index + 1) % 8)
                    {
                        case (1):
                            {
                                red_tmp = (byte)(R << 7);
                                green_tmp = (byte)(G << 7);
                                blue_tmp = (byte)(B << 7);
                                break;
                            }
                        case (2):
                            {
                                red_tmp = (byte)(red_tmp + (R << 6));
                                green_tmp = (byte)(green_tmp + (G << 6));
                                blue_tmp = (byte)(blue_tmp + (B << 6));
                                break;
                            }
                        case (3):
                            {
                                red_tmp = (byte)(red_tmp + (R << 5));
                                green_tmp = (byte)(green_tmp + (G << 5));
                                blue_tmp = (byte)(blue_tmp + (B << 5));
                                break;
                            }
                        case (4):
                            {
                                red_tmp = (byte)(red_tmp + (R << 4));
                                green_tmp = (byte)(green_tmp + (G << 4));
                                blue_tmp = (byte)(blue_tmp + (B << 4));
                                break;
                            }
                        case (5):
                            {
                                red_tmp = (byte)(red_tmp + (R << 3));
                                green_tmp = (byte)(green_tmp + (G << 3));
                                blue_tmp = (byte)(blue_tmp + (B << 3));
                                break;
                            }
                        case (6):
                            {
                                red_tmp = (byte)(red_tmp + (R << 2));
                                green_tmp = (byte)(green_tmp + (G << 2));
                                blue_tmp = (byte)(blue_tmp + (B << 2));
                                break;
                            }
                        case (7):
                            {
                                red_tmp = (byte)(red_tmp + (R << 1));
                                green_tmp = (byte)(green_tmp + (G << 1));
                                blue_tmp = (byte)(blue_tmp + (B << 1));
                                break;
                            }
                        case (0):
                            {
                                red_tmp = (byte)(red_tmp + R);
                                green_tmp = (byte)(green_tmp + G);
                                blue_tmp = (byte)(blue_tmp + B);
                                // Row-major byte index. Example: width 24, row 2, pixel 7 gives
                                // (48 + 7 + 1) / 8 - 1 = 6.
                                red[((i * width) + index + 1) / 8 - 1] = red_tmp;
                                green[((i * width) + index + 1) / 8 - 1] = green_tmp;
                                blue[((i * width) + index + 1) / 8 - 1] = blue_tmp;
                            }
                            break;
                    }

                }
            }

            //判断是否是DE卡，如果是，对数据进行额外处理，数组长度可被32通过的正好填充0xFF
            if (isDECard && DECardSpecialProc)
            {
                // As in the Bitmap overload, only the bytes beyond width * height / 8 are set to
                // 0xFF.
                int oldLength = (width * height) / 8;
                if (oldLength != count)
                {
                    for (int k = oldLength; k < count; k++)
                    {
                        red[k] = 0xFF;
                        green[k] = 0xFF;
                        blue[k] = 0xFF;
                    }
                }
            }
        }

        /// <summary>
        /// Packs column by column: each byte holds 8 vertically adjacent pixels with the top one in
        /// bit 7, and one column's bytes follow each other before the next column starts. The
        /// bitmap is first widened to 8-pixel boundaries, as in the row packer. Pixels are
        /// addressed by stride and column rather than by walking the pointer. makeDataLenToFull16
        /// alone decides the BITools.Full16OfInt length and the 0xFF fill.
        /// </summary>
        public static unsafe void ImageToBicolorDataVertically(Bitmap bmp, DataPolar dataPolar,
         int rThreshold, int gThreshold, int bThreshold, int x, bool makeDataLenToFull16, bool dataAdd0,
         out byte[] red, out byte[] green, out byte[] blue)
        {
            //左侧取8的整数倍
            int ActualX = x - (x % 8);
            //右侧取8的整数倍
            int ActualX2;
            ActualX2 = ((x + bmp.Width + 7) / 8) * 8;
            //以此造一张图片，宽度为8的整数倍
            var newBitmap = new Bitmap(ActualX2 - ActualX, bmp.Height);

            using (Graphics g = Graphics.FromImage(newBitmap))
            {
                if (dataAdd0)
                {
                    if (dataPolar == DataPolar.Negative) g.Clear(Color.White); else g.Clear(Color.Black);
                }
                else
                {
                    g.Clear(Color.Black);
                }
                // The same x % 8 shift as the row packer, so columns keep their card positions.
                g.DrawImage(bmp, (x % 8), 0);
            }
            //每列每8个点合并为1个字节
            //按列转换，先定义数组
            int ArrayCount = (newBitmap.Width * newBitmap.Height) / 8;

            //对于de卡，数据按16位对齐，不足16位的用255补齐
            if (makeDataLenToFull16)
            {
                ArrayCount = BITools.Full16OfInt(ArrayCount);
            }

            red = new byte[ArrayCount];
            green = new byte[ArrayCount];
            blue = new byte[ArrayCount];

            BitmapData bmpData = newBitmap.LockBits(new Rectangle(0, 0, newBitmap.Width, newBitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            byte* numPtr1 = (byte*)((IntPtr)bmpData.Scan0);
            var numTmp = 3;
            byte RResult = 0;
            byte GResult = 0;
            byte BResult = 0;
            for (int i1 = 0; i1 < newBitmap.Width; i1++)
            {
                for (int i2 = 0; i2 < newBitmap.Height; i2++)
                {
                    byte R = 0x00;
                    byte G = 0x00;
                    byte B = 0x00;
                    // Byte offset of pixel (i1, i2): the start of row i2 plus three bytes per
                    // column.
                    var pos = i2 * bmpData.Stride + numTmp * i1;
                    if (numPtr1[pos] < bThreshold)
                    {
                        G = (byte)(1 - (int)dataPolar);
                    }
                    else
                        G = (byte)(int)dataPolar;

                    if (numPtr1[pos + 1] < gThreshold)
                    {
                        R = (byte)(1 - (int)dataPolar);
                    }
                    else
                        R = (byte)(int)dataPolar;

                    if (numPtr1[pos + 2] < rThreshold)
                    {
                        B = (byte)(1 - (int)dataPolar);
                    }
                    else
                        B = (byte)(int)dataPolar;

                    // Bits fill from the top of each 8-row group downward, starting at bit 7. A
                    // new byte begins at every eighth row, because case 1 assigns rather than
                    // adds.
                    switch ((i2 + 1) % 8)
                    {
                        case (1):
                            {
                                RResult = (byte)(B << 7);
                                GResult = (byte)(R << 7);
                                BResult = (byte)(G << 7);
                                break;
                            }
                        case (2):
                            {
                                RResult = (byte)(RResult + (B << 6));
                                GResult = (byte)(GResult + (R << 6));
                                BResult = (byte)(BResult + (G << 6));
                                break;
                            }
                        case (3):
                            {
                                RResult = (byte)(RResult + (B << 5));
                                GResult = (byte)(GResult + (R << 5));
                                BResult = (byte)(BResult + (G << 5));
                                break;
                            }
                        case (4):
                            {
                                RResult = (byte)(RResult + (B << 4));
                                GResult = (byte)(GResult + (R << 4));
                                BResult = (byte)(BResult + (G << 4));
                                break;
                            }
                        case (5):
                            {
                                RResult = (byte)(RResult + (B << 3));
                                GResult = (byte)(GResult + (R << 3));
                                BResult = (byte)(BResult + (G << 3));
                                break;
                            }
                        case (6):
                            {
                                RResult = (byte)(RResult + (B << 2));
                                GResult = (byte)(GResult + (R << 2));
                                BResult = (byte)(BResult + (G << 2));
                                break;
                            }
                        case (7):
                            {
                                RResult = (byte)(RResult + (B << 1));
                                GResult = (byte)(GResult + (R << 1));
                                BResult = (byte)(BResult + (G << 1));
                                break;
                            }
                        case (0):
                            {
                                RResult = (byte)(RResult + B);
                                GResult = (byte)(GResult + R);
                                BResult = (byte)(BResult + G);
                                // Column-major byte index. With a height that is a multiple of 8,
                                // each column holds height / 8 bytes. Example: height 16, column
                                // 2, row 15 gives (32 + 15 + 1) / 8 - 1 = 5.
                                var tmpnum = (bmp.Height * i1 + i2 + 1) / 8 - 1;
                                red[tmpnum] = RResult;
                                green[tmpnum] = GResult;
                                blue[tmpnum] = BResult;
                            }
                            break;
                    }

                }
            }
            newBitmap.UnlockBits(bmpData);
            //判断是否是DE卡，如果是，对数据进行额外处理，数组长度可被32通过的正好填充0xFF
            if (makeDataLenToFull16)
            {
                // Only the bytes past the unpadded length are set to 0xFF, and only when the
                // length was raised to a multiple.
                int oldLength = (newBitmap.Width * newBitmap.Height) / 8;
                if (oldLength != ArrayCount)
                {
                    for (int k = oldLength; k < ArrayCount; k++)
                    {
                        red[k] = 0xFF;
                        green[k] = 0xFF;
                        blue[k] = 0xFF;
                    }
                }
            }

            newBitmap.Dispose();

        }

        /// <summary>
        /// 图片数据转换为全彩图片数据
        /// </summary>
        /// <param name="Bmp">需要转换的图片</param>
        /// <param name="x">起始位置，横坐标</param>
        /// <returns></returns>
        static unsafe void ImageToFullColorData(Bitmap Bmp, int x, out byte[] red, out byte[] green, out byte[] blue)
        {
            //定义三个数组，存储三种颜色的色块数据
            red = new byte[Bmp.Width * Bmp.Height];
            // Each array holds one byte per pixel, row-major, so a 4×2 image yields 8 bytes per
            // channel. x is not used, and no threshold or polarity applies.
            green = new byte[Bmp.Width * Bmp.Height];
            blue = new byte[Bmp.Width * Bmp.Height];

            //进行图片数据锁定
            BitmapData bmpData = Bmp.LockBits(new Rectangle(0, 0, Bmp.Width, Bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            byte* numPtr1 = (byte*)((IntPtr)bmpData.Scan0);
            //确定步长
            int num1 = bmpData.Stride - (Bmp.Width * 3);

            for (int i1 = 0; i1 < Bmp.Height; i1++)
            {
                for (int i2 = 0; i2 < Bmp.Width; i2++)
                {
                    // Locked 24-bit data stores blue, green, red, so byte 2 goes to red and byte 0
                    // to blue.
                    red[i1 * Bmp.Width + i2] = numPtr1[2];
                    green[i1 * Bmp.Width + i2] = numPtr1[1];
                    blue[i1 * Bmp.Width + i2] = numPtr1[0];
                    numPtr1 += (3);
                }
                // Skips the stride padding so the next row starts at its first pixel.
                numPtr1 += (num1);
            }

            Bmp.UnlockBits(bmpData);
        }

        /// <summary>
        /// 合并数据
        /// 
        /// </summary>
        /// <param name="clrType"></param>
        /// <param name="order"></param>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static byte[] MergeData(ColorType clrType, RGBOrder order, byte[] r, byte[] g, byte[] b)
        {
            // Joins the planes into one array in the card's channel order. Single returns r
            // itself, not a copy. Double puts green before red only for Green_Red and red first
            // for every other order. Any ColorType not listed returns null.
            byte[] newData = null;
            //根据颜色类型，分别给数组赋值
            switch (clrType)
            {
                case ColorType.Single:
                    newData = r;
                    break;

                case ColorType.Double:
                    if (order == RGBOrder.Green_Red)
                    {
                        newData = new byte[g.Length + r.Length];
                        Buffer.BlockCopy(g, 0, newData, 0, g.Length);
                        Buffer.BlockCopy(r, 0, newData, g.Length, r.Length);
                    }
                    else
                    {
                        newData = new byte[g.Length + r.Length];
                        Buffer.BlockCopy(r, 0, newData, 0, r.Length);
                        Buffer.BlockCopy(g, 0, newData, r.Length, g.Length);
                    }
                    break;

                // Triple and Gray256 use all three planes. An order not matched by the branches
                // below falls through to red, green, blue.
                case ColorType.Triple:
                case ColorType.Gray256:
                    if (order == RGBOrder.Red_Blue_Green)
                    {
                        newData = new byte[r.Length + g.Length + b.Length];
                        Buffer.BlockCopy(r, 0, newData, 0, r.Length);
                        Buffer.BlockCopy(b, 0, newData, r.Length, b.Length);
                        Buffer.BlockCopy(g, 0, newData, r.Length + b.Length, b.Length);
                    }
                    else if (order == RGBOrder.Green_Red_Blue)
                    {
                        newData = new byte[r.Length + g.Length + b.Length];
                        Buffer.BlockCopy(g, 0, newData, 0, g.Length);
                        Buffer.BlockCopy(r, 0, newData, g.Length, r.Length);
                        Buffer.BlockCopy(b, 0, newData, g.Length + r.Length, b.Length);
                    }
                    else if (order == RGBOrder.Green_Blue_Red)
                    {
                        newData = new byte[r.Length + g.Length + b.Length];
                        Buffer.BlockCopy(g, 0, newData, 0, g.Length);
                        Buffer.BlockCopy(b, 0, newData, g.Length, b.Length);
                        Buffer.BlockCopy(r, 0, newData, g.Length + b.Length, r.Length);
                    }
                    else if (order == RGBOrder.Blue_Red_Green)
                    {
                        newData = new byte[r.Length + g.Length + b.Length];
                        Buffer.BlockCopy(b, 0, newData, 0, b.Length);
                        Buffer.BlockCopy(r, 0, newData, b.Length, r.Length);
                        Buffer.BlockCopy(g, 0, newData, b.Length + r.Length, g.Length);
                    }
                    else if (order == RGBOrder.Blue_Green_Red)
                    {
                        newData = new byte[r.Length + g.Length + b.Length];
                        Buffer.BlockCopy(b, 0, newData, 0, b.Length);
                        Buffer.BlockCopy(g, 0, newData, b.Length, g.Length);
                        Buffer.BlockCopy(r, 0, newData, b.Length + g.Length, r.Length);
                    }
                    else
                    {
                        newData = new byte[r.Length + g.Length + b.Length];
                        Buffer.BlockCopy(r, 0, newData, 0, r.Length);
                        Buffer.BlockCopy(g, 0, newData, r.Length, g.Length);
                        Buffer.BlockCopy(b, 0, newData, r.Length + g.Length, b.Length);
                    }
                    break;
            }
            
            return newData;
        }
        
        #endregion
        #endregion
        #endregion
    }
}
