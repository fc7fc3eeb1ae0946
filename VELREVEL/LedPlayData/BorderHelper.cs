/*
 * Tiles a rotated or flipped copy of a border bitmap across a rectangle of a target Graphics, by
 * way of an off-screen bitmap the size of that rectangle.
 */
#region using

using System.Drawing;
using VELREVEL.Common;


#endregion

namespace VELREVEL.LedPlayData
{
    public static class BorderHelper
    {
        public static Bitmap GetBorder(Bitmap bmp, System.Drawing.RotateFlipType rotate)
        {
            Bitmap cloneBmp = null;
            // Cloning happens under a lock on the source, so code that locks the same bitmap
            // cannot touch it mid-copy; RotateFlip then changes only the clone.
            lock (bmp)
            {
                cloneBmp = (Bitmap)bmp.Clone();
            }
            cloneBmp.RotateFlip(rotate);
            return cloneBmp;
        }

        public static void PaintBorder(Graphics g, Rectangle rc, System.Drawing.RotateFlipType rotate, Bitmap borderBmp)
        {
            using (TextureBrush brush = new TextureBrush(GetBorder(borderBmp, rotate)))
            {
                brush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;

                using (Bitmap bmp = new Bitmap(rc.Width, rc.Height))
                {
                    using (Graphics gg = Graphics.FromImage(bmp))
                    {
                        gg.FillRectangle(brush, new Rectangle(0, 0, bmp.Width, bmp.Height));
                        g.DrawImage(bmp, rc.Left, rc.Top);
                    }
                }
            }
        }
    }
}
