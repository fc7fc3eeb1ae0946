/*
 * Button that paints its current colour as an inset swatch. Each click builds a fresh drop-down
 * menu of the colours given to SetColors, optionally followed by a MoreColors entry. Picking a
 * swatch sets Color directly, while the extra entry opens a colour dialog seeded with the current
 * colour. Setting Color to a new value repaints the button and raises Changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LED.UI.Ctrls
{
    /// <summary>
    /// 颜色按钮：按钮上画当前颜色，点击弹出可选颜色（及“更多颜色”对话框），颜色改变时触发 Changed
    /// </summary>
    public class ColorButton : Button
    {
        private Color color = Color.Transparent;
        private Color[] colors = new Color[0];
        private bool moreColorsEnabled = true;

        public event EventHandler Changed;

        public string Automatic { get; set; }

        public string MoreColors { get; set; }

        public Color Color
        {
            get { return color; }
            set
            {
                // An unchanged value neither repaints nor raises Changed. Setting a new value from
                // code raises it just as a user pick does.
                if (color == value) return;
                color = value;
                Invalidate();
                if (Changed != null) Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 设置弹出的可选颜色；moreColors 为 false 时不提供颜色对话框
        /// </summary>
        public void SetColors(Color[] colors, bool moreColors)
        {
            this.colors = colors;
            this.moreColorsEnabled = moreColors;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (Color c in colors)
            {
                // Each swatch item carries its colour in Tag, which is how the click handler tells
                // swatches from the MoreColors entry.
                ToolStripItem item = menu.Items.Add(c.Name);
                item.BackColor = c;
                item.Tag = c;
            }
            if (moreColorsEnabled)
            {
                menu.Items.Add(MoreColors);
            }
            menu.ItemClicked += MenuItemClicked;
            // The menu opens just below the button's bottom edge.
            menu.Show(this, 0, Height);
        }

        private void MenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Tag is Color)
            {
                Color = (Color)e.ClickedItem.Tag;
                return;
            }
            // Only the untagged MoreColors entry reaches this point. Cancelling the dialog keeps
            // the current colour.
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = color;
                if (DialogResult.OK == dlg.ShowDialog(this))
                {
                    Color = dlg.Color;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Rectangle rect = ClientRectangle;
            // Leaves a 5-pixel margin on each side. A 40x25 button gives a 30x15 swatch at (5,5)
            // with a gray border.
            rect.Inflate(-5, -5);
            using (SolidBrush brush = new SolidBrush(color))
            {
                pevent.Graphics.FillRectangle(brush, rect);
            }
            pevent.Graphics.DrawRectangle(Pens.Gray, rect);
        }
    }
}
