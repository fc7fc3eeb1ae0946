/*
 * Enlarges a bitmap by an integer factor and lays a tiled grid pattern from the resources over it,
 * so each source pixel appears as its own cell. A builder tiles the pattern over a canvas of the
 * enlarged size, scales the source onto a second canvas with nearest-neighbor sampling, then draws
 * the pattern canvas on top with one pattern color keyed out, so the scaled pixels show through
 * that color and the rest of the pattern covers them. mixtureScrBmp1 picks pattern and key pixel
 * by factor; the ZoneZoom_ builders for 2, 3, 4, 5 and 10 repeat the steps for fixed factors, and
 * mixtureScrBmp fixes factor 3 and then rescales through zoomScrBmp.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace LEDTools
{
    public static class PreviewZoneZoom
    {
        /// <summary>
        /// Factor-2 builder that loads its pattern through a ResourceManager named LED.form1
        /// instead of the project resources, keying out the color at pattern pixel (0, 1).
        /// </summary>
        static Bitmap ZoneZoom_2(Bitmap ScrBmp)
        {
            System.Resources.ResourceManager resManager =
                new System.Resources.ResourceManager("LED.form1", System.Reflection.Assembly.GetExecutingAssembly());
            Bitmap bmp1 = (Bitmap)resManager.GetObject("PreviewZoneZoom_2");

            TextureBrush tb = new TextureBrush(bmp1);
            tb.WrapMode = WrapMode.Tile;
            Bitmap newBitmap1 = new Bitmap(ScrBmp.Width * 2, ScrBmp.Height * 2);
            Graphics a1 = Graphics.FromImage(newBitmap1);
            a1.FillRectangle(tb, new Rectangle(0, 0, newBitmap1.Width, newBitmap1.Height));

            Bitmap newBitmap2 = new Bitmap(ScrBmp.Width * 2, ScrBmp.Height * 2);
            Graphics b = Graphics.FromImage(newBitmap2);
            ImageAttributes imgAtt = new ImageAttributes();
            // Makes the single color at pattern pixel (0, 1) transparent; since low and high keys
            // are equal, only exact matches let the scaled image through, and every other pattern
            // color covers it.
            imgAtt.SetColorKey(bmp1.GetPixel(0, 1), bmp1.GetPixel(0, 1));
            // Nearest-neighbor with half-pixel offset turns each source pixel into a sharp
            // factor-by-factor block starting at 0, instead of blending neighbors or shifting
            // blocks by half a pixel.
            b.InterpolationMode = InterpolationMode.NearestNeighbor;
            b.PixelOffsetMode = PixelOffsetMode.Half;
            b.DrawImage(ScrBmp, new Rectangle(0, 0, ScrBmp.Width * 2,
                ScrBmp.Height * 2));
            b.DrawImage(newBitmap1, new Rectangle(0, 0, newBitmap1.Width,
                newBitmap1.Height), 0, 0, newBitmap1.Width, newBitmap1.Height,
                GraphicsUnit.Pixel, imgAtt);
            return newBitmap2;
        }

        static Bitmap ZoneZoom_3(Bitmap ScrBmp)
        {
            Bitmap bmp1 = LEDTools.Properties.Resources.PreviewZoneZoom_3;

            TextureBrush tb = new TextureBrush(bmp1);
            tb.WrapMode = WrapMode.Tile;
            Bitmap newBitmap1 = new Bitmap(ScrBmp.Width * 3, ScrBmp.Height * 3);
            Graphics a1 = Graphics.FromImage(newBitmap1);
            a1.FillRectangle(tb, new Rectangle(0, 0, newBitmap1.Width, newBitmap1.Height));

            Bitmap newBitmap2 = new Bitmap(ScrBmp.Width * 3, ScrBmp.Height * 3);
            Graphics b = Graphics.FromImage(newBitmap2);
            ImageAttributes imgAtt = new ImageAttributes();
            imgAtt.SetColorKey(bmp1.GetPixel(0, 1), bmp1.GetPixel(0, 1));
            b.InterpolationMode = InterpolationMode.NearestNeighbor;
            b.PixelOffsetMode = PixelOffsetMode.Half;
            b.DrawImage(ScrBmp, new Rectangle(0, 0, ScrBmp.Width * 3,
                ScrBmp.Height * 3));
            b.DrawImage(newBitmap1, new Rectangle(0, 0, newBitmap1.Width,
                newBitmap1.Height), 0, 0, newBitmap1.Width, newBitmap1.Height,
                GraphicsUnit.Pixel, imgAtt);
            return newBitmap2;
        }

        static Bitmap ZoneZoom_4(Bitmap ScrBmp)
        {
            Bitmap bmp1 = LEDTools.Properties.Resources.PreviewZoneZoom_4;

            TextureBrush tb = new TextureBrush(bmp1);
            tb.WrapMode = WrapMode.Tile;
            Bitmap newBitmap1 = new Bitmap(ScrBmp.Width * 4, ScrBmp.Height * 4);
            Graphics a1 = Graphics.FromImage(newBitmap1);
            a1.FillRectangle(tb, new Rectangle(0, 0, newBitmap1.Width, newBitmap1.Height));

            Bitmap newBitmap2 = new Bitmap(ScrBmp.Width * 4, ScrBmp.Height * 4);
            Graphics b = Graphics.FromImage(newBitmap2);
            ImageAttributes imgAtt = new ImageAttributes();
            imgAtt.SetColorKey(bmp1.GetPixel(0, 1), bmp1.GetPixel(0, 1));
            b.InterpolationMode = InterpolationMode.NearestNeighbor;
            b.PixelOffsetMode = PixelOffsetMode.Half;
            b.DrawImage(ScrBmp, new Rectangle(0, 0, ScrBmp.Width * 4,
                ScrBmp.Height * 4));
            b.DrawImage(newBitmap1, new Rectangle(0, 0, newBitmap1.Width,
                newBitmap1.Height), 0, 0, newBitmap1.Width, newBitmap1.Height,
                GraphicsUnit.Pixel, imgAtt);
            return newBitmap2;
        }

        static Bitmap ZoneZoom_5(Bitmap ScrBmp)
        {
            Bitmap bmp1 = LEDTools.Properties.Resources.PreviewZoneZoom_5;

            TextureBrush tb = new TextureBrush(bmp1);
            tb.WrapMode = WrapMode.Tile;
            Bitmap newBitmap1 = new Bitmap(ScrBmp.Width * 5, ScrBmp.Height * 5);
            Graphics a1 = Graphics.FromImage(newBitmap1);
            a1.FillRectangle(tb, new Rectangle(0, 0, newBitmap1.Width, newBitmap1.Height));

            Bitmap newBitmap2 = new Bitmap(ScrBmp.Width * 5, ScrBmp.Height * 5);
            Graphics b = Graphics.FromImage(newBitmap2);
            ImageAttributes imgAtt = new ImageAttributes();
            // Keys out pure black rather than a color sampled from the pattern.
            imgAtt.SetColorKey(Color.Black, Color.Black);
            b.InterpolationMode = InterpolationMode.NearestNeighbor;
            b.PixelOffsetMode = PixelOffsetMode.Half;
            b.DrawImage(ScrBmp, new Rectangle(0, 0, ScrBmp.Width * 5, ScrBmp.Height * 5));
            b.DrawImage(newBitmap1, new Rectangle(0, 0, newBitmap1.Width, newBitmap1.Height),
                0, 0, newBitmap1.Width, newBitmap1.Height, GraphicsUnit.Pixel, imgAtt);
            return newBitmap2;
        }

        static Bitmap ZoneZoom_6(Bitmap ScrBmp)
        {
            return null;
        }

        static Bitmap ZoneZoom_7(Bitmap ScrBmp)
        {
            return null;
        }

        static Bitmap ZoneZoom_10(Bitmap ScrBmp)
        {
            Bitmap bmp1 = LEDTools.Properties.Resources.PreviewZoneZoom_10;

            TextureBrush tb = new TextureBrush(bmp1);
            tb.WrapMode = WrapMode.Tile;
            Bitmap newBitmap1 = new Bitmap(ScrBmp.Width * 10, ScrBmp.Height * 10);
            Graphics a1 = Graphics.FromImage(newBitmap1);
            a1.FillRectangle(tb, new Rectangle(0, 0, newBitmap1.Width, newBitmap1.Height));

            Bitmap newBitmap2 = new Bitmap(ScrBmp.Width * 10, ScrBmp.Height * 10);
            Graphics b = Graphics.FromImage(newBitmap2);
            ImageAttributes imgAtt = new ImageAttributes();
            // Samples the key color at (5, 5) of the factor-10 pattern instead of (0, 1).
            imgAtt.SetColorKey(bmp1.GetPixel(5, 5), bmp1.GetPixel(5, 5));
            b.InterpolationMode = InterpolationMode.NearestNeighbor;
            b.PixelOffsetMode = PixelOffsetMode.Half;
            b.DrawImage(ScrBmp, new Rectangle(0, 0, ScrBmp.Width * 10,
                ScrBmp.Height * 10));
            b.DrawImage(newBitmap1, new Rectangle(0, 0, newBitmap1.Width,
                newBitmap1.Height), 0, 0, newBitmap1.Width, newBitmap1.Height,
                GraphicsUnit.Pixel, imgAtt);
            return newBitmap2;
        }

        /// <summary>
        /// Enlarges ScrBmp by ZoomCoefficient with the matching grid overlay and returns a new
        /// bitmap the caller owns. Factors 2, 3, 4, 5 and 10 are handled; any other value,
        /// including 1, returns an unscaled clone. Example: a 40-by-20 source at factor 4 gives 160
        /// by 80.
        /// </summary>
        public static Bitmap mixtureScrBmp1(int ZoomCoefficient, Bitmap ScrBmp)
        {
            int i = ZoomCoefficient;
            Bitmap bmp1 = null;
            // Pattern pixel whose color is keyed out: (0, 1) by default and (5, 5) for the
            // factor-10 pattern.
            int gridX = 0, gridY = 1;

            // 1倍不需要再进行处理
            switch (i)
            {
                case 2:
                    bmp1 = LEDTools.Properties.Resources.PreviewZoneZoom_2;
                    break;
                case 3:
                    bmp1 = LEDTools.Properties.Resources.PreviewZoneZoom_3;
                    break;
                case 4:
                    bmp1 = LEDTools.Properties.Resources.PreviewZoneZoom_4;
                    break;
                case 5:
                    bmp1 = LEDTools.Properties.Resources.PreviewZoneZoom_5;
                    break;
                case 10:
                    bmp1 = LEDTools.Properties.Resources.PreviewZoneZoom_10;
                    gridX = 5; gridY = 5;
                    break;
                default:
                    return ScrBmp.Clone() as Bitmap;
            }

            TextureBrush tb = new TextureBrush(bmp1);
            tb.WrapMode = WrapMode.Tile;
            Bitmap newBitmap1 = new Bitmap(ScrBmp.Width * i, ScrBmp.Height * i);
            Graphics a1 = Graphics.FromImage(newBitmap1);
            a1.FillRectangle(tb, new Rectangle(0, 0, newBitmap1.Width, newBitmap1.Height));

            Bitmap newBitmap2 = new Bitmap(ScrBmp.Width * i, ScrBmp.Height * i);
            Graphics b = Graphics.FromImage(newBitmap2);
            ImageAttributes imgAtt = new ImageAttributes();
            imgAtt.SetColorKey(bmp1.GetPixel(gridX, gridY), bmp1.GetPixel(gridX, gridY));
            b.InterpolationMode = InterpolationMode.NearestNeighbor;
            b.PixelOffsetMode = PixelOffsetMode.Half;
            b.DrawImage(ScrBmp, new Rectangle(0, 0, ScrBmp.Width * i,
                ScrBmp.Height * i));
            // After this composite the tiled layer is no longer needed, so it is released below
            // while the result stays with the caller.
            b.DrawImage(newBitmap1, new Rectangle(0, 0, newBitmap1.Width,
                newBitmap1.Height), 0, 0, newBitmap1.Width, newBitmap1.Height,
                GraphicsUnit.Pixel, imgAtt);

            // .mixtureScrBmp1 超出底层对象界限
            newBitmap1.Dispose();
            newBitmap1 = null;

            return newBitmap2;
        }

        /// <summary>
        /// Always builds the factor-3 grid, whatever ZoomCoefficient is, then passes it to
        /// zoomScrBmp, so the total enlargement is 3 times ZoomCoefficient for coefficients 3 to 7
        /// and 3 otherwise. Example: a 10-by-10 source with coefficient 4 becomes 30 by 30 with the
        /// grid, then 120 by 120.
        /// </summary>
        public static Bitmap mixtureScrBmp(int ZoomCoefficient, Bitmap ScrBmp)
        {
            Bitmap bmp1 = LEDTools.Properties.Resources.PreviewZoneZoom_3;

            TextureBrush tb = new TextureBrush(bmp1);
            tb.WrapMode = WrapMode.Tile;
            Bitmap newBitmap1 = new Bitmap(ScrBmp.Width * 3, ScrBmp.Height * 3);
            Graphics a1 = Graphics.FromImage(newBitmap1);
            a1.FillRectangle(tb, new Rectangle(0, 0, newBitmap1.Width, newBitmap1.Height));

            Bitmap newBitmap2 = new Bitmap(ScrBmp.Width * 3, ScrBmp.Height * 3);
            Graphics b = Graphics.FromImage(newBitmap2);
            ImageAttributes imgAtt = new ImageAttributes();

            imgAtt.SetColorKey(bmp1.GetPixel(0, 1), bmp1.GetPixel(0, 1));
            b.InterpolationMode = InterpolationMode.NearestNeighbor;
            b.PixelOffsetMode = PixelOffsetMode.Half;

            b.DrawImage(ScrBmp, new Rectangle(0, 0, ScrBmp.Width * 3,
                ScrBmp.Height * 3));
            b.DrawImage(newBitmap1, new Rectangle(0, 0, newBitmap1.Width,
                newBitmap1.Height), 0, 0, newBitmap1.Width, newBitmap1.Height,
                GraphicsUnit.Pixel, imgAtt);

            return zoomScrBmp(ZoomCoefficient, newBitmap2);
        }

        /// <summary>
        /// Enlarges only when zoomCoefficient is 3 to 7; other values return the same bitmap passed
        /// in, not a copy. No interpolation mode is set, so scaling uses the Graphics default
        /// rather than the nearest-neighbor setting of the grid builders.
        /// </summary>
        public static Bitmap zoomScrBmp(int zoomCoefficient, Bitmap zoomScrBmp)
        {
            if (zoomCoefficient > 2 && zoomCoefficient < 8)
            {
                Bitmap newzoomBitmap =
                    new Bitmap(zoomScrBmp.Width * zoomCoefficient, zoomScrBmp.Height * zoomCoefficient);
                Graphics g = Graphics.FromImage(newzoomBitmap);

                g.DrawImage(zoomScrBmp, new Rectangle(0, 0, zoomScrBmp.Width * zoomCoefficient,
                    zoomScrBmp.Height * zoomCoefficient));

                return newzoomBitmap;
            }
            else return zoomScrBmp;
        }
    }
}
