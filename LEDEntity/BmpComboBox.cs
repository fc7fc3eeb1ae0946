/*
 * Paints a combo box whose items are Bitmaps: each row shows the bitmap stretched on a light blue
 * background, with the bitmap's pixel height as text beside it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LEDEntity
{
    public class BmpComboBox : DevComponents.DotNetBar.Controls.ComboBoxEx
    {
        public BmpComboBox()
        {
            base.DisableInternalDrawing = true;
            // Internal drawing is off and the mode is owner-drawn, so this_DrawItem paints every
            // row, and each item must be a Bitmap or the cast below throws.
            base.DrawMode = DrawMode.OwnerDrawFixed;
            this.DrawItem += this_DrawItem;
        }

        private void this_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (Items.Count == 0)
            {
                return;
            }
            Rectangle r1 = e.Bounds;
            if (e.Index >= 0)
            {
                Bitmap img = (Bitmap)this.Items[e.Index];

                Rectangle src = new Rectangle(0, 0, (int)img.Width, (int)img.Height);

                string sTemp = img.Height.ToString();
                SizeF drawString= TextRenderer.MeasureText(sTemp, this.Font);
                // Centres the text vertically: row height 20 and text height 13 give cellHeight 7,
                // so y is Top plus 3.
                int cellHeight = (int)r1.Height - (int)drawString.Height;
                int y = cellHeight / 2 + r1.Top;

                // The image starts a fifth of the way down the row, takes four fifths of its width
                // (100 gives 80) and is drawn twice its own height.
                Rectangle destRect = new Rectangle(e.Bounds.X, 
                    e.Bounds.Top + e.Bounds.Height / 5,
                     e.Bounds.Width * 4 / 5,
                     (int)(img.Height * 2));
                e.Graphics.FillRectangle(new SolidBrush(Color.LightBlue), r1);
                e.Graphics.DrawImage(img, destRect, src, GraphicsUnit.Pixel);
                TextRenderer.DrawText(e.Graphics, sTemp, this.Font, new Point(destRect.Left + destRect.Width + 3, y), 
                    Color.Black, TextFormatFlags.NoPadding);
                e.DrawFocusRectangle();
            }
        }
    }
}
