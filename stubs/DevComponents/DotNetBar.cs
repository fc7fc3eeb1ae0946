// Stand-in for the DevComponents DotNetBar control library (not available from any package registry):
// namespace DevComponents.DotNetBar, written from the callers. Each control derives from the nearest
// Windows Forms control; members that only carry a look are plain properties.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// The controls here are their nearest Windows Forms classes, and ElementStyle, ItemStyle,
    /// ColorEx and ShapeDescriptor only hold values. Nothing in this namespace reads those values
    /// to paint, whereas DotNetBar draws its controls from these styles, colour-scheme parts and
    /// shapes.
    /// </summary>
    public enum eCornerType { Square, Rounded }
    public enum eDotNetBarStyle { Office2000, Office2003, VS2005, Office2007, StyleManagerControlled }
    public enum eColorSchemePart
    {
        None, BarBackground, ItemBackground, ItemPressedBackground, ItemPressedBackground2, ItemPressedBorder,
        ItemCheckedBackground, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText
    }
    public enum eStyleBorderType { None, Solid }
    public enum eBorderType { None, SingleLine }
    [Flags]
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }
    public enum eButtonColor { Flat, Orange, OrangeWithBackground, BlueWithBackground, Office2007WithBackground }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eSplitterStyle { Office2007 }
    public enum eImagePosition { Left, Top }
    public enum eTabLayoutType { FixedWithNavigationBox }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eCheckBoxPosition { Left, Right }

    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }
    }

    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
    }

    public class ShapeDescriptor
    {
    }

    public class RoundRectangleShapeDescriptor : ShapeDescriptor
    {
        public RoundRectangleShapeDescriptor(int cornerSize)
        {
            CornerSize = cornerSize;
        }

        public int CornerSize { get; set; }
    }

    public class PanelEx : Panel
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
        public ItemStyle StyleMouseDown { get; } = new ItemStyle();
        public ItemStyle StyleMouseOver { get; } = new ItemStyle();
    }

    public class LabelX : Label
    {
        private StringAlignment textAlignment;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool WordWrap { get; set; }

        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter
                    : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }
    }

    public class ButtonX : Button
    {
        private eImagePosition imagePosition;
        private bool isChecked;

        public ButtonX()
        {
            UseVisualStyleBackColor = true;
        }

        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public ShapeDescriptor Shape { get; set; }
        public Size ImageFixedSize { get; set; }
        public bool AutoCheckOnClick { get; set; }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                Invalidate();
            }
        }

        public eImagePosition ImagePosition
        {
            get { return imagePosition; }
            set
            {
                imagePosition = value;
                TextImageRelation = value == eImagePosition.Top ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (AutoCheckOnClick)
            {
                Checked = !isChecked;
            }
            base.OnClick(e);
        }

        /// <summary>
        /// Checked is shown only as a 2-pixel highlight frame: a 75x23 button gets a rectangle at
        /// (1,1) sized 72x20. ColorTable, Style and Shape have no effect on it here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (isChecked)
            {
                using (Pen pen = new Pen(SystemColors.Highlight, 2))
                {
                    pevent.Graphics.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
                }
            }
        }
    }

    public class ColorItem
    {
        public ColorItem(string name, string text, Color color)
        {
            Name = name;
            Text = text;
            Color = color;
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public Color Color { get; set; }
    }

    public class ColorPickerButton : ButtonX
    {
        private Color selectedColor = Color.Black;

        public event EventHandler SelectedColorChanged;

        public ColorItem[][] CustomStandardColors { get; set; }
        public bool DisplayMoreColors { get; set; } = true;
        public bool DisplayStandardColors { get; set; } = true;
        public bool DisplayThemeColors { get; set; } = true;
        public Rectangle SelectedColorImageRectangle { get; set; }

        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                // Mono's RichTextBox gives typed text's black as WindowText or an unnamed black: it is
                // kept as Color.Black, which the pages compare against.
                if (value.ToArgb() == Color.Black.ToArgb())
                {
                    value = Color.Black;
                }
                if (selectedColor == value)
                {
                    return;
                }
                selectedColor = value;
                Invalidate();
                SelectedColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// DotNetBar drops down a colour palette. Here a click instead gives a plain menu of
        /// CustomStandardColors when DisplayMoreColors is off, and a ColorDialog otherwise.
        /// DisplayStandardColors and DisplayThemeColors are ignored.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (CustomStandardColors != null && !DisplayMoreColors)
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                foreach (ColorItem[] row in CustomStandardColors)
                {
                    foreach (ColorItem item in row)
                    {
                        Bitmap swatch = new Bitmap(16, 16);
                        using (Graphics g = Graphics.FromImage(swatch))
                        {
                            g.Clear(item.Color);
                        }
                        Color c = item.Color;
                        menu.Items.Add(string.IsNullOrEmpty(item.Text) ? c.Name : item.Text, swatch, (s, a) => SelectedColor = c);
                    }
                }
                menu.Show(this, 0, Height);
                return;
            }
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = selectedColor;
                dialog.FullOpen = DisplayMoreColors;
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    SelectedColor = dialog.Color;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Rectangle r = SelectedColorImageRectangle;
            if (r.Width <= 0 || r.Height <= 0)
            {
                r = new Rectangle(4, Height - 8, Width - 8, 4);
            }
            using (SolidBrush brush = new SolidBrush(selectedColor))
            {
                pevent.Graphics.FillRectangle(brush, r);
            }
        }
    }

    public class ExpandableSplitter : Splitter
    {
        private Point downAt;

        public eSplitterStyle Style { get; set; }
        public Control ExpandableControl { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            downAt = e.Location;
            base.OnMouseDown(e);
        }

        /// <summary>
        /// A press and release at the same point toggles ExpandableControl's visibility. Unlike
        /// DotNetBar's splitter, there is no expand button and no Expanded property to read or set.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Location == downAt && ExpandableControl != null)
            {
                ExpandableControl.Visible = !ExpandableControl.Visible;
            }
        }
    }
}
