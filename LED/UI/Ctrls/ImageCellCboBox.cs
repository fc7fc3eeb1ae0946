/*
 * A combo box that lists the ImageCellType names as strings and draws each entry as a black swatch
 * with a red pattern. Line entries get diagonal strokes and Rectangle entries get tiled cells;
 * other types stay plain black. SelectedCellType parses the selected string back into the enum.
 */
using System;
using System.Windows.Forms;
using QuaraTro.Imaging;
using QuaraTro;
using System.Drawing;

namespace LED.UI.Ctrls
{
    class ImageCellCboBox : ComboBox
    {
        /// <summary>
        /// Adds one string item per enum value in declaration order, then selects the first.
        /// </summary>
        public void Load()
        {
            Items.Clear();
            foreach (ImageCellType cellType in Enum.GetValues(typeof(ImageCellType)))
            {
                Items.Add(cellType.ToString());
            }
            this.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns null when nothing is selected or the selected item is not a string.
        /// </summary>
        public ImageCellType? SelectedCellType
        {
            get
            {
                if (this.SelectedItem != null && this.SelectedItem as string != null)
                {
                    return (ImageCellType)Enum.Parse(typeof(ImageCellType), this.SelectedItem as string);
                }
                return null;
            }
        }

        /// <summary>
        /// Draws only the pattern inside bounds inset by 2 pixels; no item text is drawn. Negative
        /// indexes are skipped.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            var str = Items[e.Index].ToString();
            ImageCellType cellType = (ImageCellType)Enum.Parse(typeof(ImageCellType), str);

            Rectangle rect = e.Bounds;
            rect.Inflate(-2, -2);

            e.Graphics.FillRectangle(new SolidBrush(Color.Black), rect);

            switch (cellType)
            {
                case ImageCellType.Line:
                    Point p0 = rect.Location;
                    // Each stroke runs from a top point to the bottom 5 pixels to the right. With
                    // a left edge of 2, the strokes are (2,top)-(7,bottom), then
                    // (7,top)-(12,bottom), and so on while the lower end stays left of Right.
                    int step = 5;
                    Point p1 = new Point(p0.X + step, rect.Bottom);
                    Pen redPen = new Pen(Color.Red);
                    while (p1.X < rect.Right)
                    {
                        e.Graphics.DrawLine(redPen, p0, p1);
                        p0.X += step;
                        p1.X += step;
                    }
                    break;
                case ImageCellType.Rectangle:
                    var singleCell = ImageCellAnimationHelper.CreateRectangleCell(new System.Drawing.Size(12, 12), 1, System.Drawing.Color.Red);
                    int _;
                    // The tile count is the swatch width divided by the cell width. A 96-pixel
                    // swatch with a 12-pixel cell gives 8.
                    var output = ImageCellAnimationHelper.CreateTiledImage(singleCell, rect.Width / singleCell.Width, rect.Size, out _);
                    e.Graphics.DrawImage(output, rect.Location);
                    break;
                default:
                    break;
            }
        }
    }
}
