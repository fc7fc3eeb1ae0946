namespace LED
{
    partial class Page_SubTitle
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Page_SubTitle));
            this.attribute_Panel = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.richview_panel = new DevComponents.DotNetBar.PanelEx();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.expandableSplitter2 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.Font_panel = new DevComponents.DotNetBar.PanelEx();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.textBoxLineSpace = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownFontSize = new MyNumericUpDown();
            this.buttonXRightAlign = new DevComponents.DotNetBar.ButtonX();
            this.buttonXCenterAlign = new DevComponents.DotNetBar.ButtonX();
            this.buttonXLeftAlign = new DevComponents.DotNetBar.ButtonX();
            this.buttonXBold = new DevComponents.DotNetBar.ButtonX();
            this.buttonXUnderline = new DevComponents.DotNetBar.ButtonX();
            this.buttonXItalic = new DevComponents.DotNetBar.ButtonX();
            this.colorPickerTextColor = new DevComponents.DotNetBar.ColorPickerButton();
            this.comboBoxExFont = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.expandableSplitter3 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.Zonerim_panel = new DevComponents.DotNetBar.PanelEx();
            this.bmpComboBoxFullColor = new LEDEntity.BmpComboBox();
            this.bmpComboBoxDoubleColor = new LEDEntity.BmpComboBox();
            this.bmpComboBoxSingleColor = new LEDEntity.BmpComboBox();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxExBorderSpeed = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExBorderPlayType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.checkBoxXFullColor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXDoubleColor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXSingleColor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBoxXEnabled = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.style_panel = new DevComponents.DotNetBar.PanelEx();
            this.textBoxXStayTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboBoxExClearType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExEffectSpeed = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExEffect = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.Pos_panel = new DevComponents.DotNetBar.PanelEx();
            this.text_zoneName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownY = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownX = new System.Windows.Forms.NumericUpDown();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.attribute_Panel.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.richview_panel.SuspendLayout();
            this.Font_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLineSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.Zonerim_panel.SuspendLayout();
            this.style_panel.SuspendLayout();
            this.Pos_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).BeginInit();
            this.SuspendLayout();
            // 
            // attribute_Panel
            // 
            this.attribute_Panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.attribute_Panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.attribute_Panel.Controls.Add(this.panelEx1);
            this.attribute_Panel.Controls.Add(this.expandableSplitter1);
            this.attribute_Panel.Controls.Add(this.Pos_panel);
            this.attribute_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attribute_Panel.Location = new System.Drawing.Point(0, 0);
            this.attribute_Panel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.attribute_Panel.Name = "attribute_Panel";
            this.attribute_Panel.Size = new System.Drawing.Size(1494, 278);
            this.attribute_Panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.attribute_Panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.attribute_Panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.attribute_Panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.attribute_Panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.attribute_Panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.attribute_Panel.Style.GradientAngle = 90;
            this.attribute_Panel.TabIndex = 0;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.expandableSplitter3);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(166, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1328, 278);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 2;
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.richview_panel);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(781, 278);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 16;
            // 
            // richview_panel
            // 
            this.richview_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.richview_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.richview_panel.Controls.Add(this.richTextBox1);
            this.richview_panel.Controls.Add(this.expandableSplitter2);
            this.richview_panel.Controls.Add(this.Font_panel);
            this.richview_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richview_panel.Location = new System.Drawing.Point(0, 0);
            this.richview_panel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.richview_panel.Name = "richview_panel";
            this.richview_panel.Size = new System.Drawing.Size(781, 278);
            this.richview_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.richview_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.richview_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.richview_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.richview_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.richview_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.richview_panel.Style.GradientAngle = 90;
            this.richview_panel.TabIndex = 12;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.Black;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Font = new System.Drawing.Font("Times New Roman", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.HideSelection = false;
            this.richTextBox1.Location = new System.Drawing.Point(0, 40);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(781, 238);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.Text = "";
            this.richTextBox1.ContentsResized += new System.Windows.Forms.ContentsResizedEventHandler(this.richTextBox1_ContentsResized);
            this.richTextBox1.SelectionChanged += new System.EventHandler(this.richTextBox1_SelectionChanged);
            this.richTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox1_KeyDown);
            // 
            // expandableSplitter2
            // 
            this.expandableSplitter2.BackColor2 = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter2.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter2.ExpandableControl = this.Font_panel;
            this.expandableSplitter2.ExpandFillColor = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter2.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.ExpandLineColor = System.Drawing.Color.FromArgb(31, 57, 120);
            this.expandableSplitter2.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.GripDarkColor = System.Drawing.Color.FromArgb(31, 57, 120);
            this.expandableSplitter2.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.GripLightColor = System.Drawing.Color.FromArgb(220, 232, 246);
            this.expandableSplitter2.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter2.HotBackColor = System.Drawing.Color.FromArgb(246, 200, 103);
            this.expandableSplitter2.HotBackColor2 = System.Drawing.Color.FromArgb(254, 226, 135);
            this.expandableSplitter2.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter2.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter2.HotExpandFillColor = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter2.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotExpandLineColor = System.Drawing.Color.FromArgb(31, 57, 120);
            this.expandableSplitter2.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.HotGripDarkColor = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter2.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotGripLightColor = System.Drawing.Color.FromArgb(220, 232, 246);
            this.expandableSplitter2.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter2.Location = new System.Drawing.Point(0, 34);
            this.expandableSplitter2.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.expandableSplitter2.Name = "expandableSplitter2";
            this.expandableSplitter2.Size = new System.Drawing.Size(781, 6);
            this.expandableSplitter2.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter2.TabIndex = 1;
            this.expandableSplitter2.TabStop = false;
            // 
            // Font_panel
            // 
            this.Font_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.Font_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.Font_panel.Controls.Add(this.labelX6);
            this.Font_panel.Controls.Add(this.textBoxLineSpace);
            this.Font_panel.Controls.Add(this.numericUpDownFontSize);
            this.Font_panel.Controls.Add(this.buttonXRightAlign);
            this.Font_panel.Controls.Add(this.buttonXCenterAlign);
            this.Font_panel.Controls.Add(this.buttonXLeftAlign);
            this.Font_panel.Controls.Add(this.buttonXBold);
            this.Font_panel.Controls.Add(this.buttonX1);
            this.Font_panel.Controls.Add(this.buttonXUnderline);
            this.Font_panel.Controls.Add(this.buttonXItalic);
            this.Font_panel.Controls.Add(this.colorPickerTextColor);
            this.Font_panel.Controls.Add(this.comboBoxExFont);
            this.Font_panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Font_panel.Location = new System.Drawing.Point(0, 0);
            this.Font_panel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.Font_panel.Name = "Font_panel";
            this.Font_panel.Size = new System.Drawing.Size(781, 34);
            this.Font_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.Font_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.Font_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.Font_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.Font_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.Font_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.Font_panel.Style.GradientAngle = 90;
            this.Font_panel.TabIndex = 0;
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(483, 5);
            this.labelX6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(87, 24);
            this.labelX6.TabIndex = 27;
            this.labelX6.Text = "labelX6";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelX6.Visible = false;
            // 
            // textBoxLineSpace
            // 
            this.textBoxLineSpace.Location = new System.Drawing.Point(577, 4);
            this.textBoxLineSpace.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxLineSpace.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxLineSpace.Name = "textBoxLineSpace";
            this.textBoxLineSpace.Size = new System.Drawing.Size(58, 21);
            this.textBoxLineSpace.TabIndex = 26;
            this.textBoxLineSpace.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxLineSpace.Visible = false;
            // 
            // numericUpDownFontSize
            // 
            this.numericUpDownFontSize.Location = new System.Drawing.Point(145, 6);
            this.numericUpDownFontSize.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.numericUpDownFontSize.Name = "numericUpDownFontSize";
            this.numericUpDownFontSize.Size = new System.Drawing.Size(49, 21);
            this.numericUpDownFontSize.TabIndex = 22;
            // 
            // buttonXRightAlign
            // 
            this.buttonXRightAlign.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRightAlign.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXRightAlign.Image = ((System.Drawing.Image)(resources.GetObject("buttonXRightAlign.Image")));
            this.buttonXRightAlign.Location = new System.Drawing.Point(313, 9);
            this.buttonXRightAlign.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.buttonXRightAlign.Name = "buttonXRightAlign";
            this.buttonXRightAlign.Size = new System.Drawing.Size(24, 21);
            this.buttonXRightAlign.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXRightAlign.TabIndex = 21;
            // 
            // buttonXCenterAlign
            // 
            this.buttonXCenterAlign.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXCenterAlign.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXCenterAlign.Image = ((System.Drawing.Image)(resources.GetObject("buttonXCenterAlign.Image")));
            this.buttonXCenterAlign.Location = new System.Drawing.Point(279, 9);
            this.buttonXCenterAlign.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.buttonXCenterAlign.Name = "buttonXCenterAlign";
            this.buttonXCenterAlign.Size = new System.Drawing.Size(24, 21);
            this.buttonXCenterAlign.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXCenterAlign.TabIndex = 20;
            // 
            // buttonXLeftAlign
            // 
            this.buttonXLeftAlign.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXLeftAlign.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXLeftAlign.Image = ((System.Drawing.Image)(resources.GetObject("buttonXLeftAlign.Image")));
            this.buttonXLeftAlign.Location = new System.Drawing.Point(245, 9);
            this.buttonXLeftAlign.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.buttonXLeftAlign.Name = "buttonXLeftAlign";
            this.buttonXLeftAlign.Size = new System.Drawing.Size(24, 21);
            this.buttonXLeftAlign.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXLeftAlign.TabIndex = 19;
            // 
            // buttonXBold
            // 
            this.buttonXBold.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXBold.AutoCheckOnClick = true;
            this.buttonXBold.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonXBold.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXBold.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonXBold.Location = new System.Drawing.Point(364, 8);
            this.buttonXBold.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.buttonXBold.Name = "buttonXBold";
            this.buttonXBold.Size = new System.Drawing.Size(24, 24);
            this.buttonXBold.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXBold.TabIndex = 18;
            this.buttonXBold.Text = "B";
            // 
            // buttonXUnderline
            // 
            this.buttonXUnderline.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXUnderline.AutoCheckOnClick = true;
            this.buttonXUnderline.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXUnderline.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonXUnderline.Location = new System.Drawing.Point(428, 8);
            this.buttonXUnderline.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.buttonXUnderline.Name = "buttonXUnderline";
            this.buttonXUnderline.Size = new System.Drawing.Size(22, 24);
            this.buttonXUnderline.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXUnderline.TabIndex = 16;
            this.buttonXUnderline.Text = "U";
            // 
            // buttonXItalic
            // 
            this.buttonXItalic.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXItalic.AutoCheckOnClick = true;
            this.buttonXItalic.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXItalic.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonXItalic.Location = new System.Drawing.Point(395, 8);
            this.buttonXItalic.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.buttonXItalic.Name = "buttonXItalic";
            this.buttonXItalic.Size = new System.Drawing.Size(26, 24);
            this.buttonXItalic.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXItalic.TabIndex = 15;
            this.buttonXItalic.Text = "I";
            // 
            // colorPickerTextColor
            // 
            this.colorPickerTextColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerTextColor.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.colorPickerTextColor.DisplayMoreColors = false;
            this.colorPickerTextColor.DisplayThemeColors = false;
            this.colorPickerTextColor.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerTextColor.Image")));
            this.colorPickerTextColor.Location = new System.Drawing.Point(201, 6);
            this.colorPickerTextColor.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.colorPickerTextColor.Name = "colorPickerTextColor";
            this.colorPickerTextColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerTextColor.Size = new System.Drawing.Size(40, 26);
            this.colorPickerTextColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerTextColor.TabIndex = 3;
            // 
            // comboBoxExFont
            // 
            this.comboBoxExFont.DisplayMember = "Text";
            this.comboBoxExFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExFont.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxExFont.FormattingEnabled = true;
            this.comboBoxExFont.ItemHeight = 15;
            this.comboBoxExFont.Location = new System.Drawing.Point(2, 6);
            this.comboBoxExFont.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.comboBoxExFont.Name = "comboBoxExFont";
            this.comboBoxExFont.Size = new System.Drawing.Size(139, 21);
            this.comboBoxExFont.Sorted = true;
            this.comboBoxExFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExFont.TabIndex = 0;
            // 
            // expandableSplitter3
            // 
            this.expandableSplitter3.BackColor2 = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter3.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter3.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter3.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandableSplitter3.ExpandableControl = this.panelEx2;
            this.expandableSplitter3.ExpandFillColor = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter3.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter3.ExpandLineColor = System.Drawing.Color.FromArgb(31, 57, 120);
            this.expandableSplitter3.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter3.GripDarkColor = System.Drawing.Color.FromArgb(31, 57, 120);
            this.expandableSplitter3.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter3.GripLightColor = System.Drawing.Color.FromArgb(220, 232, 246);
            this.expandableSplitter3.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter3.HotBackColor = System.Drawing.Color.FromArgb(246, 200, 103);
            this.expandableSplitter3.HotBackColor2 = System.Drawing.Color.FromArgb(254, 226, 135);
            this.expandableSplitter3.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter3.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter3.HotExpandFillColor = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter3.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter3.HotExpandLineColor = System.Drawing.Color.FromArgb(31, 57, 120);
            this.expandableSplitter3.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter3.HotGripDarkColor = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter3.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter3.HotGripLightColor = System.Drawing.Color.FromArgb(220, 232, 246);
            this.expandableSplitter3.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter3.Location = new System.Drawing.Point(781, 0);
            this.expandableSplitter3.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.expandableSplitter3.Name = "expandableSplitter3";
            this.expandableSplitter3.Size = new System.Drawing.Size(5, 278);
            this.expandableSplitter3.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter3.TabIndex = 15;
            this.expandableSplitter3.TabStop = false;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.Zonerim_panel);
            this.panelEx2.Controls.Add(this.style_panel);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx2.Location = new System.Drawing.Point(786, 0);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(542, 278);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 14;
            // 
            // Zonerim_panel
            // 
            this.Zonerim_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.Zonerim_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.Zonerim_panel.Controls.Add(this.bmpComboBoxFullColor);
            this.Zonerim_panel.Controls.Add(this.bmpComboBoxDoubleColor);
            this.Zonerim_panel.Controls.Add(this.bmpComboBoxSingleColor);
            this.Zonerim_panel.Controls.Add(this.labelX12);
            this.Zonerim_panel.Controls.Add(this.labelX11);
            this.Zonerim_panel.Controls.Add(this.comboBoxExBorderSpeed);
            this.Zonerim_panel.Controls.Add(this.comboBoxExBorderPlayType);
            this.Zonerim_panel.Controls.Add(this.checkBoxXFullColor);
            this.Zonerim_panel.Controls.Add(this.checkBoxXDoubleColor);
            this.Zonerim_panel.Controls.Add(this.checkBoxXSingleColor);
            this.Zonerim_panel.Controls.Add(this.chkBoxXEnabled);
            this.Zonerim_panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.Zonerim_panel.Location = new System.Drawing.Point(206, 0);
            this.Zonerim_panel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.Zonerim_panel.Name = "Zonerim_panel";
            this.Zonerim_panel.Size = new System.Drawing.Size(334, 278);
            this.Zonerim_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.Zonerim_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.Zonerim_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.Zonerim_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.Zonerim_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.Zonerim_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.Zonerim_panel.Style.GradientAngle = 90;
            this.Zonerim_panel.TabIndex = 14;
            // 
            // bmpComboBoxFullColor
            // 
            this.bmpComboBoxFullColor.DisableInternalDrawing = true;
            this.bmpComboBoxFullColor.DisplayMember = "Text";
            this.bmpComboBoxFullColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.bmpComboBoxFullColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bmpComboBoxFullColor.FormattingEnabled = true;
            this.bmpComboBoxFullColor.ItemHeight = 18;
            this.bmpComboBoxFullColor.Location = new System.Drawing.Point(136, 131);
            this.bmpComboBoxFullColor.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.bmpComboBoxFullColor.Name = "bmpComboBoxFullColor";
            this.bmpComboBoxFullColor.Size = new System.Drawing.Size(189, 24);
            this.bmpComboBoxFullColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bmpComboBoxFullColor.TabIndex = 7;
            // 
            // bmpComboBoxDoubleColor
            // 
            this.bmpComboBoxDoubleColor.DisableInternalDrawing = true;
            this.bmpComboBoxDoubleColor.DisplayMember = "Text";
            this.bmpComboBoxDoubleColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.bmpComboBoxDoubleColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bmpComboBoxDoubleColor.FormattingEnabled = true;
            this.bmpComboBoxDoubleColor.ItemHeight = 18;
            this.bmpComboBoxDoubleColor.Location = new System.Drawing.Point(136, 84);
            this.bmpComboBoxDoubleColor.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.bmpComboBoxDoubleColor.Name = "bmpComboBoxDoubleColor";
            this.bmpComboBoxDoubleColor.Size = new System.Drawing.Size(189, 24);
            this.bmpComboBoxDoubleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bmpComboBoxDoubleColor.TabIndex = 6;
            // 
            // bmpComboBoxSingleColor
            // 
            this.bmpComboBoxSingleColor.DisableInternalDrawing = true;
            this.bmpComboBoxSingleColor.DisplayMember = "Text";
            this.bmpComboBoxSingleColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.bmpComboBoxSingleColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bmpComboBoxSingleColor.FormattingEnabled = true;
            this.bmpComboBoxSingleColor.ItemHeight = 18;
            this.bmpComboBoxSingleColor.Location = new System.Drawing.Point(136, 36);
            this.bmpComboBoxSingleColor.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.bmpComboBoxSingleColor.Name = "bmpComboBoxSingleColor";
            this.bmpComboBoxSingleColor.Size = new System.Drawing.Size(189, 24);
            this.bmpComboBoxSingleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bmpComboBoxSingleColor.TabIndex = 5;
            // 
            // labelX12
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(5, 225);
            this.labelX12.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(125, 20);
            this.labelX12.TabIndex = 4;
            this.labelX12.Text = "播放速度：";
            this.labelX12.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX11
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(5, 181);
            this.labelX11.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(125, 20);
            this.labelX11.TabIndex = 3;
            this.labelX11.Text = "播放方式：";
            this.labelX11.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxExBorderSpeed
            // 
            this.comboBoxExBorderSpeed.DisplayMember = "Text";
            this.comboBoxExBorderSpeed.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExBorderSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExBorderSpeed.FormattingEnabled = true;
            this.comboBoxExBorderSpeed.ItemHeight = 15;
            this.comboBoxExBorderSpeed.Location = new System.Drawing.Point(136, 222);
            this.comboBoxExBorderSpeed.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.comboBoxExBorderSpeed.Name = "comboBoxExBorderSpeed";
            this.comboBoxExBorderSpeed.Size = new System.Drawing.Size(189, 21);
            this.comboBoxExBorderSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExBorderSpeed.TabIndex = 2;
            // 
            // comboBoxExBorderPlayType
            // 
            this.comboBoxExBorderPlayType.DisplayMember = "Text";
            this.comboBoxExBorderPlayType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExBorderPlayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExBorderPlayType.FormattingEnabled = true;
            this.comboBoxExBorderPlayType.ItemHeight = 15;
            this.comboBoxExBorderPlayType.Location = new System.Drawing.Point(136, 179);
            this.comboBoxExBorderPlayType.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.comboBoxExBorderPlayType.Name = "comboBoxExBorderPlayType";
            this.comboBoxExBorderPlayType.Size = new System.Drawing.Size(189, 21);
            this.comboBoxExBorderPlayType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExBorderPlayType.TabIndex = 2;
            // 
            // checkBoxXFullColor
            // 
            this.checkBoxXFullColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXFullColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXFullColor.Location = new System.Drawing.Point(5, 138);
            this.checkBoxXFullColor.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.checkBoxXFullColor.Name = "checkBoxXFullColor";
            this.checkBoxXFullColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxXFullColor.Size = new System.Drawing.Size(125, 19);
            this.checkBoxXFullColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXFullColor.TabIndex = 1;
            this.checkBoxXFullColor.Text = "七彩";
            // 
            // checkBoxXDoubleColor
            // 
            this.checkBoxXDoubleColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXDoubleColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXDoubleColor.Location = new System.Drawing.Point(5, 90);
            this.checkBoxXDoubleColor.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.checkBoxXDoubleColor.Name = "checkBoxXDoubleColor";
            this.checkBoxXDoubleColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxXDoubleColor.Size = new System.Drawing.Size(125, 19);
            this.checkBoxXDoubleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXDoubleColor.TabIndex = 1;
            this.checkBoxXDoubleColor.Text = "双色";
            // 
            // checkBoxXSingleColor
            // 
            this.checkBoxXSingleColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXSingleColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXSingleColor.Checked = true;
            this.checkBoxXSingleColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxXSingleColor.CheckValue = "Y";
            this.checkBoxXSingleColor.Location = new System.Drawing.Point(5, 42);
            this.checkBoxXSingleColor.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.checkBoxXSingleColor.Name = "checkBoxXSingleColor";
            this.checkBoxXSingleColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxXSingleColor.Size = new System.Drawing.Size(125, 19);
            this.checkBoxXSingleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXSingleColor.TabIndex = 1;
            this.checkBoxXSingleColor.Text = "单色";
            // 
            // chkBoxXEnabled
            // 
            this.chkBoxXEnabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxXEnabled.Location = new System.Drawing.Point(7, 5);
            this.chkBoxXEnabled.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.chkBoxXEnabled.Name = "chkBoxXEnabled";
            this.chkBoxXEnabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkBoxXEnabled.Size = new System.Drawing.Size(121, 24);
            this.chkBoxXEnabled.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxXEnabled.TabIndex = 0;
            this.chkBoxXEnabled.Text = "分区边框";
            // 
            // style_panel
            // 
            this.style_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.style_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.style_panel.Controls.Add(this.textBoxXStayTime);
            this.style_panel.Controls.Add(this.comboBoxExClearType);
            this.style_panel.Controls.Add(this.comboBoxExEffectSpeed);
            this.style_panel.Controls.Add(this.comboBoxExEffect);
            this.style_panel.Controls.Add(this.labelX10);
            this.style_panel.Controls.Add(this.labelX9);
            this.style_panel.Controls.Add(this.labelX8);
            this.style_panel.Controls.Add(this.labelX7);
            this.style_panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.style_panel.Location = new System.Drawing.Point(0, 0);
            this.style_panel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.style_panel.Name = "style_panel";
            this.style_panel.Size = new System.Drawing.Size(206, 278);
            this.style_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.style_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.style_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.style_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.style_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.style_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.style_panel.Style.GradientAngle = 90;
            this.style_panel.TabIndex = 13;
            // 
            // textBoxXStayTime
            // 
            this.textBoxXStayTime.Border.Class = "TextBoxBorder";
            this.textBoxXStayTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXStayTime.Location = new System.Drawing.Point(5, 161);
            this.textBoxXStayTime.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.textBoxXStayTime.Name = "textBoxXStayTime";
            this.textBoxXStayTime.Size = new System.Drawing.Size(197, 21);
            this.textBoxXStayTime.TabIndex = 18;
            // 
            // comboBoxExClearType
            // 
            this.comboBoxExClearType.DisplayMember = "Text";
            this.comboBoxExClearType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExClearType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExClearType.FormattingEnabled = true;
            this.comboBoxExClearType.ItemHeight = 15;
            this.comboBoxExClearType.Location = new System.Drawing.Point(5, 224);
            this.comboBoxExClearType.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.comboBoxExClearType.Name = "comboBoxExClearType";
            this.comboBoxExClearType.Size = new System.Drawing.Size(196, 21);
            this.comboBoxExClearType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExClearType.TabIndex = 15;
            // 
            // comboBoxExEffectSpeed
            // 
            this.comboBoxExEffectSpeed.DisplayMember = "Text";
            this.comboBoxExEffectSpeed.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExEffectSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExEffectSpeed.FormattingEnabled = true;
            this.comboBoxExEffectSpeed.ItemHeight = 15;
            this.comboBoxExEffectSpeed.Location = new System.Drawing.Point(5, 99);
            this.comboBoxExEffectSpeed.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.comboBoxExEffectSpeed.Name = "comboBoxExEffectSpeed";
            this.comboBoxExEffectSpeed.Size = new System.Drawing.Size(196, 21);
            this.comboBoxExEffectSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExEffectSpeed.TabIndex = 16;
            // 
            // comboBoxExEffect
            // 
            this.comboBoxExEffect.DisplayMember = "Text";
            this.comboBoxExEffect.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExEffect.DropDownWidth = 220;
            this.comboBoxExEffect.FormattingEnabled = true;
            this.comboBoxExEffect.ItemHeight = 15;
            this.comboBoxExEffect.Location = new System.Drawing.Point(5, 36);
            this.comboBoxExEffect.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.comboBoxExEffect.Name = "comboBoxExEffect";
            this.comboBoxExEffect.Size = new System.Drawing.Size(196, 21);
            this.comboBoxExEffect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExEffect.TabIndex = 17;
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(5, 196);
            this.labelX10.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(183, 19);
            this.labelX10.TabIndex = 12;
            this.labelX10.Text = "清场方式";
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(5, 134);
            this.labelX9.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(183, 19);
            this.labelX9.TabIndex = 11;
            this.labelX9.Text = "停留时间";
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(5, 71);
            this.labelX8.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(183, 19);
            this.labelX8.TabIndex = 14;
            this.labelX8.Text = "运行速度";
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(5, 9);
            this.labelX7.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(183, 19);
            this.labelX7.TabIndex = 13;
            this.labelX7.Text = "显示特技";
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandableControl = this.Pos_panel;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(31, 57, 120);
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(31, 57, 120);
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(220, 232, 246);
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(246, 200, 103);
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(254, 226, 135);
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(31, 57, 120);
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(220, 232, 246);
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(160, 0);
            this.expandableSplitter1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(6, 278);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 1;
            this.expandableSplitter1.TabStop = false;
            // 
            // Pos_panel
            // 
            this.Pos_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.Pos_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.Pos_panel.Controls.Add(this.text_zoneName);
            this.Pos_panel.Controls.Add(this.labelX5);
            this.Pos_panel.Controls.Add(this.numericUpDownHeight);
            this.Pos_panel.Controls.Add(this.numericUpDownWidth);
            this.Pos_panel.Controls.Add(this.numericUpDownY);
            this.Pos_panel.Controls.Add(this.numericUpDownX);
            this.Pos_panel.Controls.Add(this.labelX4);
            this.Pos_panel.Controls.Add(this.labelX3);
            this.Pos_panel.Controls.Add(this.labelX2);
            this.Pos_panel.Controls.Add(this.labelX1);
            this.Pos_panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.Pos_panel.Location = new System.Drawing.Point(0, 0);
            this.Pos_panel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.Pos_panel.Name = "Pos_panel";
            this.Pos_panel.Size = new System.Drawing.Size(160, 278);
            this.Pos_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.Pos_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.Pos_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.Pos_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.Pos_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.Pos_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.Pos_panel.Style.GradientAngle = 90;
            this.Pos_panel.TabIndex = 0;
            // 
            // text_zoneName
            // 
            this.text_zoneName.Border.Class = "TextBoxBorder";
            this.text_zoneName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.text_zoneName.Enabled = false;
            this.text_zoneName.Location = new System.Drawing.Point(28, 34);
            this.text_zoneName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_zoneName.Name = "text_zoneName";
            this.text_zoneName.Size = new System.Drawing.Size(82, 21);
            this.text_zoneName.TabIndex = 3;
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(3, 6);
            this.labelX5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(87, 29);
            this.labelX5.TabIndex = 2;
            this.labelX5.Text = "名称：";
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.Location = new System.Drawing.Point(28, 226);
            this.numericUpDownHeight.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new System.Drawing.Size(81, 21);
            this.numericUpDownHeight.TabIndex = 1;
            // 
            // numericUpDownWidth
            // 
            this.numericUpDownWidth.Location = new System.Drawing.Point(28, 175);
            this.numericUpDownWidth.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new System.Drawing.Size(81, 21);
            this.numericUpDownWidth.TabIndex = 1;
            // 
            // numericUpDownY
            // 
            this.numericUpDownY.Location = new System.Drawing.Point(28, 126);
            this.numericUpDownY.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.numericUpDownY.Name = "numericUpDownY";
            this.numericUpDownY.Size = new System.Drawing.Size(81, 21);
            this.numericUpDownY.TabIndex = 1;
            // 
            // numericUpDownX
            // 
            this.numericUpDownX.Location = new System.Drawing.Point(28, 82);
            this.numericUpDownX.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.numericUpDownX.Name = "numericUpDownX";
            this.numericUpDownX.Size = new System.Drawing.Size(81, 21);
            this.numericUpDownX.TabIndex = 1;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(3, 208);
            this.labelX4.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(59, 19);
            this.labelX4.TabIndex = 0;
            this.labelX4.Text = "高：";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(3, 161);
            this.labelX3.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(59, 19);
            this.labelX3.TabIndex = 0;
            this.labelX3.Text = "宽：";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(0, 106);
            this.labelX2.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(37, 19);
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "Y：";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(3, 62);
            this.labelX1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(37, 19);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "X：";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.AutoCheckOnClick = true;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonX1.Location = new System.Drawing.Point(457, 8);
            this.buttonX1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(30, 24);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 16;
            this.buttonX1.Text = "@";
            // 
            // Page_SubTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.attribute_Panel);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.Name = "Page_SubTitle";
            this.Size = new System.Drawing.Size(1494, 278);
            this.attribute_Panel.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.richview_panel.ResumeLayout(false);
            this.Font_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLineSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.Zonerim_panel.ResumeLayout(false);
            this.style_panel.ResumeLayout(false);
            this.Pos_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx attribute_Panel;
        private DevComponents.DotNetBar.PanelEx Pos_panel;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private System.Windows.Forms.NumericUpDown numericUpDownHeight;
        private System.Windows.Forms.NumericUpDown numericUpDownWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownY;
        private System.Windows.Forms.NumericUpDown numericUpDownX;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter3;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.PanelEx Zonerim_panel;
        private LEDEntity.BmpComboBox bmpComboBoxFullColor;
        private LEDEntity.BmpComboBox bmpComboBoxDoubleColor;
        private LEDEntity.BmpComboBox bmpComboBoxSingleColor;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExBorderSpeed;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExBorderPlayType;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXFullColor;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXDoubleColor;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSingleColor;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxXEnabled;
        private DevComponents.DotNetBar.PanelEx style_panel;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXStayTime;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExClearType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExEffectSpeed;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExEffect;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.PanelEx richview_panel;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter2;
        private DevComponents.DotNetBar.PanelEx Font_panel;
        private DevComponents.DotNetBar.ButtonX buttonXRightAlign;
        private DevComponents.DotNetBar.ButtonX buttonXCenterAlign;
        private DevComponents.DotNetBar.ButtonX buttonXLeftAlign;
        private DevComponents.DotNetBar.ButtonX buttonXBold;
        private DevComponents.DotNetBar.ButtonX buttonXUnderline;
        private DevComponents.DotNetBar.ButtonX buttonXItalic;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerTextColor;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExFont;
        private MyNumericUpDown numericUpDownFontSize;
        private System.Windows.Forms.NumericUpDown textBoxLineSpace;
        private DevComponents.DotNetBar.Controls.TextBoxX text_zoneName;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.ButtonX buttonX1;
    }
}
