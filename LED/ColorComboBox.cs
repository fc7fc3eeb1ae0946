/*
 * Owner-drawn combo box that allows only list selections and lists colours. SetMode fills Items
 * from GetColors for a screen colour type. SelectedColor reads the selected colour, or selects one
 * by ARGB value and appends it when it is absent. OnDrawItem paints each Color item as a swatch
 * with a gray border and draws any other item as text.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VELREVEL.Common;

namespace LED
{
    /// <summary>
    /// 按屏幕颜色类型列出可选颜色的下拉框，每项画成色块
    /// </summary>
    public class ColorComboBox : ComboBox
    {
        public ColorComboBox(IContainer container)
        {
            // The box is disposed along with the container, so container must not be null.
            container.Add(this);
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// 单色只有红，双色为红、绿、黄，全彩与灰度另加蓝、紫、青、白；withBlack 时加黑色（背景色用）
        /// </summary>
        public static Color[] GetColors(ColorType clrType, bool withBlack)
        {
            List<Color> colors = new List<Color>();
            colors.Add(Color.Red);
            // Any type other than SingleColor gets Lime and Yellow. For example, FullColor with
            // withBlack yields Red, Lime, Yellow, Blue, Fuchsia, Aqua, White and Black, which is 8
            // items.
            if (clrType != ColorType.SingleColor)
            {
                colors.Add(Color.Lime);
                colors.Add(Color.Yellow);
            }
            if (clrType == ColorType.FullColor || clrType == ColorType.Gray256)
            {
                colors.AddRange(new Color[] { Color.Blue, Color.Fuchsia, Color.Aqua, Color.White });
            }
            if (withBlack)
            {
                colors.Add(Color.Black);
            }
            return colors.ToArray();
        }

        public void SetMode(ColorType clrType, bool withBlack)
        {
            // Clearing also drops the selection, so nothing is selected until SelectedColor is
            // set.
            Items.Clear();
            foreach (Color c in GetColors(clrType, withBlack))
            {
                Items.Add(c);
            }
        }

        /// <summary>
        /// 设置不在列表中的颜色时把它加入列表
        /// </summary>
        public Color SelectedColor
        {
            // Color.Empty stands for no selection.
            get { return SelectedItem is Color ? (Color)SelectedItem : Color.Empty; }
            set
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    // Colours are compared by ToArgb because Color equality also compares names.
                    // Color.Red and Color.FromArgb(255, 0, 0) differ under ==, but they match
                    // here.
                    if (Items[i] is Color && ((Color)Items[i]).ToArgb() == value.ToArgb())
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
                // Items.Add returns the new index, so an unlisted colour is appended and selected
                // in one step. Setting the same colour again finds it instead of adding a
                // duplicate.
                SelectedIndex = Items.Add(value);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when there is no item to draw, so only the background is painted and the
            // focus rectangle is skipped.
            if (e.Index < 0) return;
            object item = Items[e.Index];
            Rectangle rect = e.Bounds;
            // Shrinking the rectangle by 2 px on each side leaves a margin, so the highlight shows
            // around the swatch.
            rect.Inflate(-2, -2);
            if (item is Color)
            {
                using (SolidBrush brush = new SolidBrush((Color)item))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
                e.Graphics.DrawRectangle(Pens.Gray, rect);
            }
            else
            {
                TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, rect, e.ForeColor, TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
        }
    }
}
