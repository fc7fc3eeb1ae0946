/*
 * Builds and edits the bitmaps an LED preview draws with: shared per-zoom cell images, dotted
 * selection frames, grid-enlarged copies, and pixel passes that speckle, stretch, recolor,
 * threshold, trim black edges, center or rotate. The five cell bitmaps in cellBmps are shared
 * state, so IniCellBmps must run before GetCellBmp, which redraws and returns the same instance
 * each time. The pixel passes lock bitmaps as 24-bit RGB and walk them row by row using the
 * stride, so bytes 0, 1 and 2 of a pixel are blue, green and red.
 */
using System;
using System.Drawing;
using VELREVEL.Common;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace LEDTools
{
    public static class BmpTools
    {
        /// <summary>
        /// One reusable square bitmap per zoom level 1 to 5, indexed by zoomNum - 1; each slot
        /// stays null until IniCellBmps runs.
        /// </summary>
        private static Bitmap[] cellBmps = new Bitmap[5];

        /// <summary>
        /// Allocates slot i as a square whose side is Tools.ZoomNumToCellWidth(i + 1); a second
        /// call replaces the bitmaps, and references handed out earlier keep the old ones.
        /// </summary>
        public static void IniCellBmps()
        {
            int cellWidth;

            for (int i = 0; i < cellBmps.Length; i++)
            {
                cellWidth = Tools.ZoomNumToCellWidth(i + 1);

                cellBmps[i] = new Bitmap(cellWidth, cellWidth);
            }
        }

        public static void ShowDashLineBorder(Graphics g, Size sz, bool isSelected)
        {
            int drawSpace = 2;
            Pen borderPen = new Pen(Color.Gray, (float)(drawSpace));

            borderPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            g.DrawRectangle(borderPen, 0, 0, sz.Width, sz.Height);

            // 是否需要绘制边框
            if (isSelected)
            {
                int bbWidth = 6, w = bbWidth, h = bbWidth;
                Pen pen1 = new Pen(Color.Cyan, 1.0f);

                g.DrawRectangle(pen1, 0, 0, w, h);
                g.DrawRectangle(pen1, 0, sz.Height / 2 - h / 2, w, h);
                // DrawRectangle covers width + 1 by height + 1 pixels, so handles on the bottom
                // and right edges are shrunk by one to end on the last row or column; for a height
                // of 100 the bottom handle starts at row 94 and, with height 5, ends on row 99.
                g.DrawRectangle(pen1, 0, sz.Height - h, w, h - 1);
                g.DrawRectangle(pen1, sz.Width / 2 - w / 2, 0, w, h);
                g.DrawRectangle(pen1, sz.Width / 2 - w / 2, sz.Height - h, w, h - 1);
                g.DrawRectangle(pen1, sz.Width - w, 0, w - 1, h);
                g.DrawRectangle(pen1, sz.Width - w, sz.Height / 2 - h / 2, w - 1, h);
                g.DrawRectangle(pen1, sz.Width - w, sz.Height - h, w - 1, h - 1);
            }
        }

        /// <summary>
        /// The cell width, not zoomNum, becomes the enlargement factor, so a grid overlay appears
        /// only when that width is 2, 3, 4, 5 or 10; any other width gives a plain copy of
        /// orginBmp.
        /// </summary>
        public static Bitmap GetCelledBmp(Bitmap orginBmp, int zoomNum)
        {
            return PreviewZoneZoom.mixtureScrBmp1(
                Tools.ZoomNumToCellWidth(zoomNum), orginBmp);
        }

        /// <summary>
        /// Redraws the cached cell for zoomNum in color and returns that shared instance, so a
        /// later call for the same zoom repaints what an earlier caller holds, and callers must not
        /// dispose it. zoomNum must be 1 to 5 and IniCellBmps must have run, or the index or the
        /// null bitmap fails. The lock covers only the redraw.
        /// </summary>
        public static Bitmap GetCellBmp(int zoomNum, Color color)
        {
            int cellW = Tools.ZoomNumToCellWidth(zoomNum);
            Bitmap cellBmp = cellBmps[zoomNum - 1];
            Graphics g;

            // Zooms 1 to 4 give a square with a one-pixel dark gray outline and a colored inside;
            // zoom 5 gives a filled circle on black.
            if (zoomNum < 5)
            {
                lock (cellBmp)
                {
                    g = Graphics.FromImage(cellBmp);
                    try
                    {
                        g.Clear(Color.Black);

                        // ARGB(34,34,34)
                        g.DrawRectangle(new Pen(
                            new SolidBrush(Color.FromArgb(Tools.GetARgb(0xff, 0x22, 0x22, 0x22)))),
                            0, 0, cellW - 1, cellW - 1);

                        // The outline of width cellW - 1 covers pixels 0 to cellW - 1, so filling
                        // from 1 with size cellW - 2 fills exactly the interior; for cellW 6 the
                        // outline is on pixels 0 and 5 and the fill covers 1 to 4.
                        g.FillRectangle(new SolidBrush(color), 1, 1, cellW - 2, cellW - 2);
                    }
                    finally
                    {
                        if (g != null)
                            g.Dispose();
                    }
                }
            }
            else
            {
                lock (cellBmp)
                {
                    g = Graphics.FromImage(cellBmp);
                    try
                    {
                        g.Clear(Color.Black);
                        g.FillEllipse(new SolidBrush(color), 0, 0, cellW, cellW);
                    }
                    finally
                    {
                        if (g != null)
                            g.Dispose();
                    }
                }
            }

            return cellBmp;
        }

        /// <summary>
        /// Returns a new bitmap twice as tall as bmp holding a sparse diagonal speckle of its
        /// pixels on black. Destination row y copies every ninth pixel, starting at column 8 - y %
        /// 9, from source row y / 2, so two rows share a source row and the start moves one column
        /// left per row. Example: row 0 copies columns 8, 17, 26 of source row 0, row 1 copies 7,
        /// 16, 25 of source row 0, and row 9 starts at 8 again.
        /// </summary>
        public static Bitmap GetSnowingBmp(Bitmap bmp)
        {
            Bitmap destBmp = new Bitmap(bmp.Width, bmp.Height * 2);
            BitmapData destData, orginData;
            int height;

            using(Graphics g = Graphics.FromImage(destBmp))
            {
                g.Clear(Color.Black);
            }

            destData = destBmp.LockBits(new Rectangle(0, 0, destBmp.Width,
                destBmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            orginData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height),
                ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);

            unsafe
            {
                byte* ptrBmp = (byte*)destData.Scan0;
                byte* ptrOrigin = (byte*)orginData.Scan0;

                int stride = destData.Stride;   // 每次扫描步长
                int originStride = orginData.Stride;
                byte[] intervals = { 8, 7, 6, 5, 4, 3, 2, 1, 0 };
                int start;  // 调节步伐

                for (int y = 0; y < destBmp.Height; y++)
                {
                    start = intervals[y % intervals.Length];

                    for (int x = start; x < destBmp.Width; x += intervals.Length)
                    {
                        ptrBmp[y * stride + x * 3] =
                            ptrOrigin[y / 2 * originStride + x * 3];
                        ptrBmp[y * stride + x * 3 + 1] =
                            ptrOrigin[y / 2 * originStride + x * 3 + 1];
                        ptrBmp[y * stride + x * 3 + 2] =
                            ptrOrigin[y / 2 * originStride + x * 3 + 2];
                    }
                }
            }
            // Unlocking the ReadWrite lock writes the copied bytes into destBmp; the source was
            // locked ReadOnly and stays unchanged.
            destBmp.UnlockBits(destData);
            bmp.UnlockBits(orginData);

            return destBmp;
        }

        /// <summary>
        /// Stretches all of bmp onto a new bitmap of destSize without keeping the aspect ratio; a
        /// 64-by-32 source on a 128-by-128 target is doubled across and quadrupled down.
        /// </summary>
        public static Bitmap AutoAdjustBmp(Bitmap bmp, Size destSize)
        {
            Bitmap destBmp = new Bitmap(destSize.Width, destSize.Height);

            using (Graphics g = Graphics.FromImage(destBmp))
            {
                g.Clear(Color.Black);

                // 并集, 处在"交集"之外的部分需要填充背景色
                g.DrawImage(bmp, new Rectangle(0, 0, destSize.Width, destSize.Height),
                    new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
            }

            return destBmp;
        }

        /// <summary>
        /// Recolors bmp in place: each pixel that is not pure black becomes destColor and black
        /// pixels stay black, so the cell keeps its shape. The alpha of destColor is ignored.
        /// </summary>
        public static unsafe void ChangeCellBmpColor(Bitmap bmp, Color destColor)
        {
            int width = bmp.Width, hight = bmp.Height;
            int byteCount = hight * 3 * width;
            byte[] orginBmpArray = new byte[byteCount];

            BitmapData orginBmpData = bmp.LockBits(new Rectangle(0, 0, width, hight),
                ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            IntPtr ptrOrgin = orginBmpData.Scan0;
            int orginStride = orginBmpData.Stride;
            byte* orginBmpPtr = (byte*)ptrOrgin;

            #region 直接指针操作

            // Padding bytes at the end of each row, skipped after it; for width 5 a row holds 15
            // pixel bytes, the stride is 16 and offset is 1.
            int offset = orginStride - width * 3;

            for (int y = 0; y < hight; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    if (orginBmpPtr[0] != 0x00 ||
                        orginBmpPtr[1] != 0x00 ||
                        orginBmpPtr[2] != 0x00)
                    {
                        orginBmpPtr[0] = destColor.B;
                        orginBmpPtr[1] = destColor.G;
                        orginBmpPtr[2] = destColor.R;
                    }

                    orginBmpPtr += 3;
                }

                orginBmpPtr += offset;
            }

            #endregion

            bmp.UnlockBits(orginBmpData);
        }

        /// <summary>
        /// Reduces bmp in place to the colors of the display type: each kept channel becomes 0
        /// below its threshold and 255 otherwise, and dropped channels become 0. Mono keeps red,
        /// Bichromatic red and green, TwoBase all three; other values leave pixels unchanged. With
        /// rThreshold 128, red 127 becomes 0 and 128 becomes 255.
        /// </summary>
        public static unsafe void ColorFilter(ColorType clrType, Bitmap bmp,
            int rThreshold, int gThreshold, int bThreshold)
        {
            // Mono9 returns before locking, leaving the bitmap untouched.
            if (clrType == ColorType.Mono9) return;

            int width = bmp.Width, hight = bmp.Height;
            int byteCount = hight * 3 * width;
            byte[] orginBmpArray = new byte[byteCount];

            BitmapData orginBmpData = bmp.LockBits(new Rectangle(0, 0, width, hight),
                ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            IntPtr ptrOrgin = orginBmpData.Scan0;
            int orginStride = orginBmpData.Stride;
            byte* orginBmpPtr = (byte*)ptrOrgin;

            #region 直接指针操作

            int offset = orginStride - width * 3;

            for (int y = 0; y < hight; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    switch (clrType)
                    {
                        case ColorType.Mono:
                            if (*(orginBmpPtr + 2) < rThreshold) *(orginBmpPtr + 2) = 0x00;
                            else *(orginBmpPtr + 2) = 0xff;

                            orginBmpPtr[1] = orginBmpPtr[0] = 0x00;

                            break;

                        case ColorType.Bichromatic:
                            if (*(orginBmpPtr + 2) < rThreshold) *(orginBmpPtr + 2) = 0x00;
                            else *(orginBmpPtr + 2) = 0xff;

                            if (*(orginBmpPtr + 1) < gThreshold) *(orginBmpPtr + 1) = 0x00;
                            else *(orginBmpPtr + 1) = 0xff;

                            *orginBmpPtr = 0x00;

                            break;

                        case ColorType.TwoBase:
                            if (*(orginBmpPtr + 2) < rThreshold) *(orginBmpPtr + 2) = 0x00;
                            else *(orginBmpPtr + 2) = 0xff;

                            if (*(orginBmpPtr + 1) < gThreshold) *(orginBmpPtr + 1) = 0x00;
                            else *(orginBmpPtr + 1) = 0xff;

                            if (*orginBmpPtr < bThreshold) *orginBmpPtr = 0x00;
                            else *orginBmpPtr = 0xff;

                            break;
                    }

                    orginBmpPtr += 3;
                }

                orginBmpPtr += offset;
            }

            #endregion

            bmp.UnlockBits(orginBmpData);
        }

        /// <summary>
        /// Trims all-black columns from the left and right. Each column's bytes are gathered from
        /// every row and the scan stops at the first column with a nonzero byte, so start and end
        /// count black columns per side. With nothing to trim it returns bmp itself, unlike the
        /// vertical version's clone. Example: width 10 with columns 0, 1 and 9 black gives start 2,
        /// end 1 and a 7-pixel-wide result.
        /// </summary>
        public static Bitmap ClearBlackBlockHorizontally(Bitmap bmp)
        {
            if (bmp == null) return null;
            int width = bmp.Width, hight = bmp.Height;
            BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, width, hight),
                ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            int bytes = hight * bmpData.Stride;
            byte[] rgbValues = new byte[bytes];
            IntPtr ptrBegin = bmpData.Scan0;

            Marshal.Copy(ptrBegin, rgbValues, 0, bytes);

            int start = 0, end = 0;

            for (int x = 0; x < bmp.Width; x++)
            {
                byte[] arr = new byte[hight * 3];

                for (int y = 0; y < hight; y++)
                {
                    Buffer.BlockCopy(rgbValues, (y * bmpData.Stride) + x * 3, arr, y * 3, 3);
                }

                if (Array.FindIndex(arr, NotZero) >= 0) break;
                start++;
            }

            for (int x = bmp.Width - 1; x >= 0; x--)
            {
                byte[] arr = new byte[hight * 3];

                for (int y = 0; y < hight; y++)
                {
                    Buffer.BlockCopy(rgbValues, (y * bmpData.Stride) + x * 3, arr, y * 3, 3);
                }

                if (Array.FindIndex(arr, NotZero) >= 0) break;
                end++;
            }

            bmp.UnlockBits(bmpData);

            // When every column is black both scans run the full width, so start + end is twice
            // the width and null is returned.
            if (start == 0 && end == 0)
            {
                return bmp;
            }
            else if (start + end >= bmp.Width)
            {
                return null;
            }

            Bitmap wantBmp = new Bitmap(bmp.Width - start - end, bmp.Height);

            using (Graphics g = Graphics.FromImage(wantBmp))
            {
                // Drawing at -start moves the kept columns to x = 0; the trailing black columns
                // fall outside the narrower canvas.
                g.DrawImage(bmp, -start, 0);
            }

            return wantBmp;
        }

        /// <summary>
        /// Does the same for rows at the top and bottom, reading each row as one run of width * 3
        /// bytes; it returns a clone when nothing is trimmed and null when every row is black.
        /// </summary>
        public static Bitmap ClearBlackBlockVertically(Bitmap bmp)
        {
            if (bmp == null)
                return null;

            int width = bmp.Width, hight = bmp.Height;
            BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, width, hight),
                ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            int bytes = hight * bmpData.Stride;
            byte[] rgbValues = new byte[bytes];
            IntPtr ptrBegin = bmpData.Scan0;

            Marshal.Copy(ptrBegin, rgbValues, 0, bytes);

            int start = 0, end = 0;

            for (int y = 0; y < bmp.Height; y++)
            {
                byte[] arr = new byte[width * 3];

                Buffer.BlockCopy(rgbValues, y * bmpData.Stride, arr, 0, width * 3);

                if (Array.FindIndex(arr, NotZero) >= 0) break;
                start++;
            }

            for (int y = bmp.Height - 1; y >= 0; y--)
            {
                byte[] arr = new byte[width * 3];

                Buffer.BlockCopy(rgbValues, y * bmpData.Stride, arr, 0, width * 3);

                if (Array.FindIndex(arr, NotZero) >= 0) break;
                end++;
            }

            bmp.UnlockBits(bmpData);

            if (start == 0 && end == 0)
            {
                return bmp.Clone() as Bitmap;
            }
            else if (start + end >= bmp.Height)
            {
                return null;
            }

            Bitmap wantBmp = new Bitmap(bmp.Width, bmp.Height - start - end);

            using (Graphics g = Graphics.FromImage(wantBmp))
            {
                g.DrawImage(bmp, 0, -start);
            }

            return wantBmp;
        }

        /// <summary>
        /// Places bmp on a new black canvas of sz, centered on each axis where it fits; on an axis
        /// where it is larger it starts at 0 and the excess is cut off. A null bmp gives a plain
        /// black canvas. Example: sz 100 by 50 and bmp 60 by 80 give startX 20 and startY 0.
        /// </summary>
        public static Bitmap ShowCenterBmp(Bitmap bmp, Size sz)
        {
            Bitmap fullBitMap = new Bitmap(sz.Width, sz.Height);
            int startX = 0, startY = 0;

            using (Graphics g = Graphics.FromImage(fullBitMap))
            {
                g.Clear(Color.Black);

                if (bmp == null) return fullBitMap;

                if (bmp.Width <= sz.Width) startX = (sz.Width - bmp.Width) / 2;
                if (bmp.Height <= sz.Height) startY = (sz.Height - bmp.Height) / 2;

                g.DrawImage(bmp, startX, startY);
            }

            return fullBitMap;
        }

        /// <summary>
        /// Builds a tiling brush from a copy of border, rotated clockwise by 90, 180 or 270
        /// degrees; other angles leave it unrotated. Only the clone runs under the lock, and
        /// rotation then acts on the copy, leaving border unchanged.
        /// </summary>
        public static System.Drawing.TextureBrush GetBorderTextureBrush(Bitmap border, int angle)
        {
            Bitmap clone = null;

            // A generic error occurred in GDI+. bitmap和TextureBrush是"非线程安全的"
            lock (border)
            {
                clone = (Bitmap)border.Clone();
            }

            if (90 == angle) clone.RotateFlip(RotateFlipType.Rotate90FlipNone);
            else if (180 == angle) clone.RotateFlip(RotateFlipType.Rotate180FlipNone);
            else if (270 == angle) clone.RotateFlip(RotateFlipType.Rotate270FlipNone);

            TextureBrush tb = new TextureBrush(clone);

            tb.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;

            return tb;
        }

        /// <summary>
        /// Predicate for Array.FindIndex in the trim scans: a nonzero byte counts as content.
        /// </summary>
        private static bool NotZero(byte d)
        {
            if (d != 0x00)
                return true;
            else
                return false;
        }
    }
}
