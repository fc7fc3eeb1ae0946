/*
 * Renders a string into a bitmap whose size fits the drawn text, and measures text by rendering
 * it. StringToImage fills a rich-text control with the coloured text and eight trailing spaces,
 * then prints it onto a bitmap pre-filled with opaque blue. It trims the result by scanning inward
 * until the blue stops. GetStringToBitmap turns null or empty input into a space first, and
 * GetStringSize keeps only the bitmap's size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace AnimationEffect
{
    internal class LedDraw
    {
        /// <summary>
        /// Empty input returns 0x0 without rendering; otherwise the red bitmap is drawn, its size
        /// read, then disposed.
        /// </summary>
        static public Size GetStringSize(string str, Font font)
        {
            if (str == "") return new Size(0, 0);
            Bitmap tmp = GetStringToBitmap(str, font, Color.Red);
            Size tmpSz = tmp.Size;
            tmp.Dispose();
            return tmpSz;
        }
        static public Bitmap GetStringToBitmap(string str, Font font, Color col)
        {
            // Null and empty both become one space so a bitmap is still produced.
            if (str == null) str = " ";
            if (str == "") str = " ";
            return StringToImage(str, font, col);
        }

        static public Bitmap StringToImage(string str, Font font, Color color)
        {
            if (str == "") str = " ";

            try
            {
                List<Bitmap> bmpList = new List<Bitmap>();

                RichTextBoxPrintCtrl rc = new RichTextBoxPrintCtrl();
                rc.Text = str;
                rc.SelectAll();
                rc.SelectionColor = color;
                rc.SelectionFont = font;
                rc.BackColor = Color.Black;
                rc.BorderStyle = BorderStyle.None;
                rc.Width = 32760;

                string tmpstr = null;
                for (int i = 0; i < 8; i++)
                    tmpstr += " ";
                // The last of these eight padding spaces supplies the bitmap width, covering the
                // whole string plus the padding.
                rc.AppendText(tmpstr);
                Point tmpRect = rc.GetPositionFromCharIndex(rc.TextLength - 1);

                // Twice the measured height of "0" leaves room for taller glyphs before the bottom
                // is trimmed.
                int szh = TextRenderer.MeasureText("0", font).Height;
                Bitmap bmp = new Bitmap(tmpRect.X, szh * 2);

                // Any pixel still this opaque blue after printing counts as unused space.
                Color bgcol = Color.FromArgb(0xff, 0, 0, 0xff);

                Graphics rg;

                rg = Graphics.FromImage(bmp);

                rg.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                rg.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                rg.Clear(bgcol);

                // calc sz
                rc.Select(rc.TextLength - 8, 8);
                // The padding spaces get the marker background so they are trimmed with the empty
                // area.
                rc.SelectionBackColor = bgcol;
                rc.Print(0, rc.TextLength, bmp.Size, rg);

                int x = 0;
                // Row 1 is scanned leftward while pixels match the marker; e.g. width 100 with 20
                // trailing blue pixels gives x = 80.
                for (; x < bmp.Width && bmp.GetPixel(bmp.Width - x - 1, 1) == bgcol; x++) ;
                x = bmp.Width - x;

                int y = 0;
                // Column 1 is scanned upward from the bottom the same way to find the content
                // height.
                for (; y < bmp.Height && bmp.GetPixel(1, bmp.Height - 1 - y) == bgcol; y++) ;
                y = bmp.Height - y;

                Bitmap bmpTrim = new Bitmap(x, y);
                rg.Dispose();
                rg = Graphics.FromImage(bmpTrim);
                rg.DrawImage(bmp, new Rectangle(0, 0, x, y), new Rectangle(0, 0, x, y), GraphicsUnit.Pixel);
                rg.Dispose();
                bmp.Dispose();
                rc.Dispose();

                return bmpTrim;
            }
            catch (Exception e)
            {
                // Any failure during rendering yields null.
                return null;
            }
        }
    }
}
