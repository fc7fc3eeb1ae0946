/*
 * Bitmap helpers. Screen and window capture work by copying screen pixels, color filtering and row
 * extraction go through locked 24-bit pixel buffers, and AppendBackground composites an image over
 * a solid color. NewBmp and the per-pixel filter are delegated to VELREVEL.Common.BITools.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;


namespace QuaraTro.Imaging
{
    public static class ImageHelper
    {
        public static Bitmap NewBmp(int w, int h)
        {
            return VELREVEL.Common.BITools.NewBmp(w, h);
        }

        /// <summary>
        /// Captures only the primary screen, from its top-left corner, at its full size.
        /// </summary>
        public static Bitmap GetScreenImage()
        {
            //create a new bitmap.
            Bitmap bmpScreenshot = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);

            // Create a graphics object from the bitmap.
            Graphics gfxScreenshot = Graphics.FromImage(bmpScreenshot);

            // Take the screenshot from the upper left corner to the right bottom corner.
            gfxScreenshot.CopyFromScreen(new System.Drawing.Point(0, 0), new System.Drawing.Point(0, 0), bmpScreenshot.Size);

            return bmpScreenshot;
        }

        /// <summary>
        /// Copies the screen area at the form's location and size, so it holds whatever is shown
        /// there rather than a rendering of the form itself.
        /// </summary>
        public static Bitmap GetAppIamge(Form fm)
        {
            //create a new bitmap.
            Bitmap bmpScreenshot = new Bitmap(fm.Width, fm.Height);

            // Create a graphics object from the bitmap.
            Graphics gfxScreenshot = Graphics.FromImage(bmpScreenshot);

            // Take the screenshot from the upper left corner to the right bottom corner.
            gfxScreenshot.CopyFromScreen(fm.Location, new System.Drawing.Point(0, 0), bmpScreenshot.Size);

            return bmpScreenshot;
        }

        public unsafe static void ColorFilter(Bitmap bmp, int bitCount, int threshold)
        {
            // Locking as 24bpp gives three bytes per pixel in B, G, R order. With ReadWrite, the
            // writes go back to the bitmap on UnlockBits.
            BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            byte* ptr = (byte*)(void*)bmpData.Scan0;
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width * 3; x += 3)
                {
                    // Rows start Stride bytes apart, which can exceed Width * 3 because of row
                    // padding, so the offset uses Stride.
                    int offset = y * bmpData.Stride + x;
                    Color color = Color.FromArgb(ptr[offset + 2], ptr[offset + 1], ptr[offset]);
                    color = VELREVEL.Common.BITools.GetFilteredColor(color, bitCount, threshold);
                    ptr[offset] = color.B;
                    ptr[offset + 1] = color.G;
                    ptr[offset + 2] = color.R;
                }
            }
            bmp.UnlockBits(bmpData);
        }

        /// <summary>
        /// 添加不透明的背景
        /// </summary>
        public static Bitmap AppendBackground(Bitmap source, Color bg, bool disposeSource = true)
        {
            if (source == null)
                throw new ArgumentNullException("source is null");
            // A black background needs no work. Source is returned as is and is not disposed, even
            // when disposeSource is true.
            if (bg == Color.Black)
                return source;

            // Black pixels become transparent so the background shows through them. This changes
            // source itself.
            source.MakeTransparent(Color.Black);
            Bitmap result = new Bitmap(source.Width, source.Height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.Clear(bg);
                g.DrawImage(source, new Point());
            }

            // By default the caller gets only the new bitmap and must not use source afterwards.
            if (disposeSource)
                source.Dispose();

            return result;
        }

        public unsafe static byte[] GetImageLineData(Bitmap bmp, int lineIndex)
        {

            if (bmp == null)
                throw new ArgumentNullException("bmp is null");
            if (lineIndex < 0 || lineIndex >= bmp.Height)
                throw new ArgumentException("lineIndex is not valid");

            int pixelSize = 3;
            int lineSize = bmp.Width * pixelSize;
            byte[] data = new byte[lineSize];

            BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            byte* ptr = (byte*)(void*)bmpData.Scan0;

            // Copies Width * 3 bytes from the row's start, leaving out stride padding. A width of
            // 10 gives 30 bytes in B, G, R order.
            Marshal.Copy(bmpData.Scan0 + lineIndex * bmpData.Stride, data, 0, lineSize);

            bmp.UnlockBits(bmpData);

            return data;
        }

    }
}
