namespace LED
{
    partial class Page_Richview
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Page_Richview));
            this.attribute_Panel = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.txt_panel = new DevComponents.DotNetBar.PanelEx();
            this.expandableSplitter4 = new DevComponents.DotNetBar.ExpandableSplitter();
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
            this.richview_panel = new DevComponents.DotNetBar.PanelEx();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.expandableSplitter3 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.Font_panel = new DevComponents.DotNetBar.PanelEx();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.textBoxLineSpace = new System.Windows.Forms.NumericUpDown();
            this.buttonXRightAlign = new DevComponents.DotNetBar.ButtonX();
            this.buttonXCenterAlign = new DevComponents.DotNetBar.ButtonX();
            this.buttonXLeftAlign = new DevComponents.DotNetBar.ButtonX();
            this.buttonXBold = new DevComponents.DotNetBar.ButtonX();
            this.buttonXUnderline = new DevComponents.DotNetBar.ButtonX();
            this.buttonXItalic = new DevComponents.DotNetBar.ButtonX();
            this.colorPickerButtonTxtColor = new DevComponents.DotNetBar.ColorPickerButton();
            this.numericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
            this.comboBoxExFont = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.expandableSplitter2 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.imagelist_panel = new DevComponents.DotNetBar.PanelEx();
            this.list_panel = new DevComponents.DotNetBar.PanelEx();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.tools_panel = new DevComponents.DotNetBar.PanelEx();
            this.buttonXDown = new DevComponents.DotNetBar.ButtonX();
            this.buttonXUp = new DevComponents.DotNetBar.ButtonX();
            this.buttonXDel = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpen = new DevComponents.DotNetBar.ButtonX();
            this.buttonXAddGrid = new DevComponents.DotNetBar.ButtonX();
            this.buttonXAddImgTxt = new DevComponents.DotNetBar.ButtonX();
            this.buttonXAddTxt = new DevComponents.DotNetBar.ButtonX();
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
            this.attribute_Panel.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.txt_panel.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.Zonerim_panel.SuspendLayout();
            this.style_panel.SuspendLayout();
            this.richview_panel.SuspendLayout();
            this.Font_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLineSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
            this.imagelist_panel.SuspendLayout();
            this.list_panel.SuspendLayout();
            this.tools_panel.SuspendLayout();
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
            this.attribute_Panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.attribute_Panel.Controls.Add(this.panelEx1);
            this.attribute_Panel.Controls.Add(this.expandableSplitter1);
            this.attribute_Panel.Controls.Add(this.Pos_panel);
            this.attribute_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attribute_Panel.Location = new System.Drawing.Point(0, 0);
            this.attribute_Panel.Name = "attribute_Panel";
            this.attribute_Panel.Size = new System.Drawing.Size(1292, 234);
            this.attribute_Panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.attribute_Panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.attribute_Panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.attribute_Panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.attribute_Panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.attribute_Panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.attribute_Panel.Style.GradientAngle = 90;
            this.attribute_Panel.TabIndex = 1;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(134, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1158, 234);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 2;
            this.panelEx1.Text = "panelEx1";
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx3.Controls.Add(this.txt_panel);
            this.panelEx3.Controls.Add(this.expandableSplitter2);
            this.panelEx3.Controls.Add(this.imagelist_panel);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(1158, 234);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 1;
            this.panelEx3.Text = "panelEx3";
            // 
            // txt_panel
            // 
            this.txt_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.txt_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.txt_panel.Controls.Add(this.expandableSplitter4);
            this.txt_panel.Controls.Add(this.richview_panel);
            this.txt_panel.Controls.Add(this.panelEx2);
            this.txt_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_panel.Location = new System.Drawing.Point(401, 0);
            this.txt_panel.Name = "txt_panel";
            this.txt_panel.Size = new System.Drawing.Size(757, 234);
            this.txt_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.txt_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.txt_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.txt_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.txt_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.txt_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.txt_panel.Style.GradientAngle = 90;
            this.txt_panel.TabIndex = 2;
            // 
            // expandableSplitter4
            // 
            this.expandableSplitter4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter4.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter4.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter4.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandableSplitter4.ExpandableControl = this.panelEx2;
            this.expandableSplitter4.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter4.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter4.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter4.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter4.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter4.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter4.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter4.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.expandableSplitter4.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(200)))), ((int)(((byte)(103)))));
            this.expandableSplitter4.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(226)))), ((int)(((byte)(135)))));
            this.expandableSplitter4.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter4.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter4.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter4.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter4.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter4.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter4.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter4.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter4.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter4.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.expandableSplitter4.Location = new System.Drawing.Point(390, 0);
            this.expandableSplitter4.Name = "expandableSplitter4";
            this.expandableSplitter4.Size = new System.Drawing.Size(10, 234);
            this.expandableSplitter4.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter4.TabIndex = 20;
            this.expandableSplitter4.TabStop = false;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.Zonerim_panel);
            this.panelEx2.Controls.Add(this.style_panel);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx2.Location = new System.Drawing.Point(400, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(357, 234);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 11;
            // 
            // Zonerim_panel
            // 
            this.Zonerim_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.Zonerim_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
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
            this.Zonerim_panel.Location = new System.Drawing.Point(131, 0);
            this.Zonerim_panel.Name = "Zonerim_panel";
            this.Zonerim_panel.Size = new System.Drawing.Size(224, 234);
            this.Zonerim_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.Zonerim_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.Zonerim_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.Zonerim_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.Zonerim_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.Zonerim_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.Zonerim_panel.Style.GradientAngle = 90;
            this.Zonerim_panel.TabIndex = 11;
            // 
            // bmpComboBoxFullColor
            // 
            this.bmpComboBoxFullColor.DisableInternalDrawing = true;
            this.bmpComboBoxFullColor.DisplayMember = "Text";
            this.bmpComboBoxFullColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.bmpComboBoxFullColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bmpComboBoxFullColor.FormattingEnabled = true;
            this.bmpComboBoxFullColor.ItemHeight = 18;
            this.bmpComboBoxFullColor.Location = new System.Drawing.Point(98, 110);
            this.bmpComboBoxFullColor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.bmpComboBoxFullColor.Name = "bmpComboBoxFullColor";
            this.bmpComboBoxFullColor.Size = new System.Drawing.Size(121, 24);
            this.bmpComboBoxFullColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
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
            this.bmpComboBoxDoubleColor.Location = new System.Drawing.Point(98, 68);
            this.bmpComboBoxDoubleColor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.bmpComboBoxDoubleColor.Name = "bmpComboBoxDoubleColor";
            this.bmpComboBoxDoubleColor.Size = new System.Drawing.Size(121, 24);
            this.bmpComboBoxDoubleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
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
            this.bmpComboBoxSingleColor.Location = new System.Drawing.Point(98, 26);
            this.bmpComboBoxSingleColor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.bmpComboBoxSingleColor.Name = "bmpComboBoxSingleColor";
            this.bmpComboBoxSingleColor.Size = new System.Drawing.Size(121, 24);
            this.bmpComboBoxSingleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bmpComboBoxSingleColor.TabIndex = 5;
            // 
            // labelX12
            // 
            // 
            // 
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(1, 194);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(92, 15);
            this.labelX12.TabIndex = 4;
            this.labelX12.Text = "播放速度：";
            this.labelX12.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX11
            // 
            // 
            // 
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(1, 155);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(92, 15);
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
            this.comboBoxExBorderSpeed.Location = new System.Drawing.Point(98, 191);
            this.comboBoxExBorderSpeed.Name = "comboBoxExBorderSpeed";
            this.comboBoxExBorderSpeed.Size = new System.Drawing.Size(121, 21);
            this.comboBoxExBorderSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxExBorderSpeed.TabIndex = 2;
            // 
            // comboBoxExBorderPlayType
            // 
            this.comboBoxExBorderPlayType.DisplayMember = "Text";
            this.comboBoxExBorderPlayType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExBorderPlayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExBorderPlayType.FormattingEnabled = true;
            this.comboBoxExBorderPlayType.ItemHeight = 15;
            this.comboBoxExBorderPlayType.Location = new System.Drawing.Point(98, 152);
            this.comboBoxExBorderPlayType.Name = "comboBoxExBorderPlayType";
            this.comboBoxExBorderPlayType.Size = new System.Drawing.Size(121, 21);
            this.comboBoxExBorderPlayType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxExBorderPlayType.TabIndex = 2;
            // 
            // checkBoxXFullColor
            // 
            // 
            // 
            // 
            this.checkBoxXFullColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXFullColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXFullColor.Location = new System.Drawing.Point(3, 114);
            this.checkBoxXFullColor.Name = "checkBoxXFullColor";
            this.checkBoxXFullColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxXFullColor.Size = new System.Drawing.Size(92, 17);
            this.checkBoxXFullColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxXFullColor.TabIndex = 1;
            this.checkBoxXFullColor.Text = "七彩";
            // 
            // checkBoxXDoubleColor
            // 
            // 
            // 
            // 
            this.checkBoxXDoubleColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXDoubleColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXDoubleColor.Location = new System.Drawing.Point(3, 72);
            this.checkBoxXDoubleColor.Name = "checkBoxXDoubleColor";
            this.checkBoxXDoubleColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxXDoubleColor.Size = new System.Drawing.Size(92, 17);
            this.checkBoxXDoubleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxXDoubleColor.TabIndex = 1;
            this.checkBoxXDoubleColor.Text = "双色";
            // 
            // checkBoxXSingleColor
            // 
            // 
            // 
            // 
            this.checkBoxXSingleColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXSingleColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXSingleColor.Location = new System.Drawing.Point(3, 30);
            this.checkBoxXSingleColor.Name = "checkBoxXSingleColor";
            this.checkBoxXSingleColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxXSingleColor.Size = new System.Drawing.Size(92, 17);
            this.checkBoxXSingleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxXSingleColor.TabIndex = 1;
            this.checkBoxXSingleColor.Text = "单色";
            // 
            // chkBoxXEnabled
            // 
            // 
            // 
            // 
            this.chkBoxXEnabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxXEnabled.Location = new System.Drawing.Point(16, 0);
            this.chkBoxXEnabled.Name = "chkBoxXEnabled";
            this.chkBoxXEnabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkBoxXEnabled.Size = new System.Drawing.Size(77, 23);
            this.chkBoxXEnabled.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBoxXEnabled.TabIndex = 0;
            this.chkBoxXEnabled.Text = "分区边框";
            // 
            // style_panel
            // 
            this.style_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.style_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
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
            this.style_panel.Name = "style_panel";
            this.style_panel.Size = new System.Drawing.Size(131, 234);
            this.style_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.style_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.style_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.style_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.style_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.style_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.style_panel.Style.GradientAngle = 90;
            this.style_panel.TabIndex = 10;
            // 
            // textBoxXStayTime
            // 
            // 
            // 
            // 
            this.textBoxXStayTime.Border.Class = "TextBoxBorder";
            this.textBoxXStayTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXStayTime.Location = new System.Drawing.Point(7, 144);
            this.textBoxXStayTime.Name = "textBoxXStayTime";
            this.textBoxXStayTime.Size = new System.Drawing.Size(114, 21);
            this.textBoxXStayTime.TabIndex = 18;
            // 
            // comboBoxExClearType
            // 
            this.comboBoxExClearType.DisplayMember = "Text";
            this.comboBoxExClearType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExClearType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExClearType.FormattingEnabled = true;
            this.comboBoxExClearType.ItemHeight = 15;
            this.comboBoxExClearType.Location = new System.Drawing.Point(7, 199);
            this.comboBoxExClearType.Name = "comboBoxExClearType";
            this.comboBoxExClearType.Size = new System.Drawing.Size(114, 21);
            this.comboBoxExClearType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxExClearType.TabIndex = 15;
            // 
            // comboBoxExEffectSpeed
            // 
            this.comboBoxExEffectSpeed.DisplayMember = "Text";
            this.comboBoxExEffectSpeed.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExEffectSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExEffectSpeed.FormattingEnabled = true;
            this.comboBoxExEffectSpeed.ItemHeight = 15;
            this.comboBoxExEffectSpeed.Location = new System.Drawing.Point(7, 89);
            this.comboBoxExEffectSpeed.Name = "comboBoxExEffectSpeed";
            this.comboBoxExEffectSpeed.Size = new System.Drawing.Size(114, 21);
            this.comboBoxExEffectSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxExEffectSpeed.TabIndex = 16;
            // 
            // comboBoxExEffect
            // 
            this.comboBoxExEffect.DisplayMember = "Text";
            this.comboBoxExEffect.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExEffect.DropDownWidth = 230;
            this.comboBoxExEffect.FormattingEnabled = true;
            this.comboBoxExEffect.ItemHeight = 15;
            this.comboBoxExEffect.Location = new System.Drawing.Point(7, 34);
            this.comboBoxExEffect.Name = "comboBoxExEffect";
            this.comboBoxExEffect.Size = new System.Drawing.Size(114, 21);
            this.comboBoxExEffect.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxExEffect.TabIndex = 17;
            // 
            // labelX10
            // 
            // 
            // 
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(7, 181);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(118, 15);
            this.labelX10.TabIndex = 12;
            this.labelX10.Text = "清场方式";
            // 
            // labelX9
            // 
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(7, 127);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(118, 15);
            this.labelX9.TabIndex = 11;
            this.labelX9.Text = "停留时间";
            // 
            // labelX8
            // 
            // 
            // 
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(7, 70);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(118, 15);
            this.labelX8.TabIndex = 14;
            this.labelX8.Text = "运行速度";
            // 
            // labelX7
            // 
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(7, 9);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(118, 15);
            this.labelX7.TabIndex = 13;
            this.labelX7.Text = "显示特技";
            // 
            // richview_panel
            // 
            this.richview_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.richview_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.richview_panel.Controls.Add(this.richTextBox1);
            this.richview_panel.Controls.Add(this.expandableSplitter3);
            this.richview_panel.Controls.Add(this.Font_panel);
            this.richview_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richview_panel.Location = new System.Drawing.Point(0, 0);
            this.richview_panel.Name = "richview_panel";
            this.richview_panel.Size = new System.Drawing.Size(400, 234);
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
            this.richTextBox1.HideSelection = false;
            this.richTextBox1.Location = new System.Drawing.Point(0, 42);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(400, 192);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.Text = "";
            this.richTextBox1.ContentsResized += new System.Windows.Forms.ContentsResizedEventHandler(this.richTextBox1_ContentsResized);
            this.richTextBox1.SelectionChanged += new System.EventHandler(this.richTextBox1_SelectionChanged);
            this.richTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox1_KeyDown);
            // 
            // expandableSplitter3
            // 
            this.expandableSplitter3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter3.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter3.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter3.ExpandableControl = this.Font_panel;
            this.expandableSplitter3.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter3.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter3.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter3.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter3.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter3.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter3.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter3.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.expandableSplitter3.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(200)))), ((int)(((byte)(103)))));
            this.expandableSplitter3.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(226)))), ((int)(((byte)(135)))));
            this.expandableSplitter3.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter3.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter3.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter3.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter3.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter3.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter3.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter3.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter3.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter3.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.expandableSplitter3.Location = new System.Drawing.Point(0, 32);
            this.expandableSplitter3.Name = "expandableSplitter3";
            this.expandableSplitter3.Size = new System.Drawing.Size(400, 10);
            this.expandableSplitter3.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter3.TabIndex = 1;
            this.expandableSplitter3.TabStop = false;
            // 
            // Font_panel
            // 
            this.Font_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.Font_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.Font_panel.Controls.Add(this.labelX6);
            this.Font_panel.Controls.Add(this.textBoxLineSpace);
            this.Font_panel.Controls.Add(this.buttonXRightAlign);
            this.Font_panel.Controls.Add(this.buttonXCenterAlign);
            this.Font_panel.Controls.Add(this.buttonXLeftAlign);
            this.Font_panel.Controls.Add(this.buttonXBold);
            this.Font_panel.Controls.Add(this.buttonXUnderline);
            this.Font_panel.Controls.Add(this.buttonXItalic);
            this.Font_panel.Controls.Add(this.colorPickerButtonTxtColor);
            this.Font_panel.Controls.Add(this.numericUpDownFontSize);
            this.Font_panel.Controls.Add(this.comboBoxExFont);
            this.Font_panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Font_panel.Location = new System.Drawing.Point(0, 0);
            this.Font_panel.Name = "Font_panel";
            this.Font_panel.Size = new System.Drawing.Size(400, 32);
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
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(346, 4);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(75, 23);
            this.labelX6.TabIndex = 29;
            this.labelX6.Text = "labelX6";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelX6.Visible = false;
            // 
            // textBoxLineSpace
            // 
            this.textBoxLineSpace.Location = new System.Drawing.Point(426, 6);
            this.textBoxLineSpace.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxLineSpace.Name = "textBoxLineSpace";
            this.textBoxLineSpace.Size = new System.Drawing.Size(55, 21);
            this.textBoxLineSpace.TabIndex = 28;
            this.textBoxLineSpace.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxLineSpace.Visible = false;
            // 
            // buttonXRightAlign
            // 
            this.buttonXRightAlign.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRightAlign.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonXRightAlign.Image = ((System.Drawing.Image)(resources.GetObject("buttonXRightAlign.Image")));
            this.buttonXRightAlign.Location = new System.Drawing.Point(253, 6);
            this.buttonXRightAlign.Name = "buttonXRightAlign";
            this.buttonXRightAlign.Size = new System.Drawing.Size(21, 24);
            this.buttonXRightAlign.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonXRightAlign.TabIndex = 24;
            // 
            // buttonXCenterAlign
            // 
            this.buttonXCenterAlign.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXCenterAlign.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonXCenterAlign.Image = ((System.Drawing.Image)(resources.GetObject("buttonXCenterAlign.Image")));
            this.buttonXCenterAlign.Location = new System.Drawing.Point(231, 6);
            this.buttonXCenterAlign.Name = "buttonXCenterAlign";
            this.buttonXCenterAlign.Size = new System.Drawing.Size(21, 24);
            this.buttonXCenterAlign.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonXCenterAlign.TabIndex = 23;
            // 
            // buttonXLeftAlign
            // 
            this.buttonXLeftAlign.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXLeftAlign.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonXLeftAlign.Image = ((System.Drawing.Image)(resources.GetObject("buttonXLeftAlign.Image")));
            this.buttonXLeftAlign.Location = new System.Drawing.Point(209, 6);
            this.buttonXLeftAlign.Name = "buttonXLeftAlign";
            this.buttonXLeftAlign.Size = new System.Drawing.Size(21, 24);
            this.buttonXLeftAlign.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonXLeftAlign.TabIndex = 22;
            // 
            // buttonXBold
            // 
            this.buttonXBold.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXBold.AutoCheckOnClick = true;
            this.buttonXBold.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonXBold.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonXBold.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonXBold.Location = new System.Drawing.Point(275, 5);
            this.buttonXBold.Name = "buttonXBold";
            this.buttonXBold.Size = new System.Drawing.Size(21, 27);
            this.buttonXBold.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonXBold.TabIndex = 21;
            this.buttonXBold.Text = "B";
            // 
            // buttonXUnderline
            // 
            this.buttonXUnderline.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXUnderline.AutoCheckOnClick = true;
            this.buttonXUnderline.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonXUnderline.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonXUnderline.Location = new System.Drawing.Point(321, 5);
            this.buttonXUnderline.Name = "buttonXUnderline";
            this.buttonXUnderline.Size = new System.Drawing.Size(19, 27);
            this.buttonXUnderline.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonXUnderline.TabIndex = 20;
            this.buttonXUnderline.Text = "U";
            // 
            // buttonXItalic
            // 
            this.buttonXItalic.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXItalic.AutoCheckOnClick = true;
            this.buttonXItalic.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonXItalic.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonXItalic.Location = new System.Drawing.Point(297, 5);
            this.buttonXItalic.Name = "buttonXItalic";
            this.buttonXItalic.Size = new System.Drawing.Size(23, 27);
            this.buttonXItalic.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonXItalic.TabIndex = 19;
            this.buttonXItalic.Text = "I";
            // 
            // colorPickerButtonTxtColor
            // 
            this.colorPickerButtonTxtColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButtonTxtColor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButtonTxtColor.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonTxtColor.Image")));
            this.colorPickerButtonTxtColor.Location = new System.Drawing.Point(175, 8);
            this.colorPickerButtonTxtColor.Name = "colorPickerButtonTxtColor";
            this.colorPickerButtonTxtColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButtonTxtColor.Size = new System.Drawing.Size(32, 20);
            this.colorPickerButtonTxtColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.colorPickerButtonTxtColor.TabIndex = 3;
            // 
            // numericUpDownFontSize
            // 
            this.numericUpDownFontSize.Location = new System.Drawing.Point(109, 8);
            this.numericUpDownFontSize.Name = "numericUpDownFontSize";
            this.numericUpDownFontSize.Size = new System.Drawing.Size(62, 21);
            this.numericUpDownFontSize.TabIndex = 1;
            // 
            // comboBoxExFont
            // 
            this.comboBoxExFont.DisplayMember = "Text";
            this.comboBoxExFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExFont.DropDownWidth = 220;
            this.comboBoxExFont.FormattingEnabled = true;
            this.comboBoxExFont.ItemHeight = 15;
            this.comboBoxExFont.Location = new System.Drawing.Point(2, 8);
            this.comboBoxExFont.Name = "comboBoxExFont";
            this.comboBoxExFont.Size = new System.Drawing.Size(106, 21);
            this.comboBoxExFont.Sorted = true;
            this.comboBoxExFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxExFont.TabIndex = 0;
            // 
            // expandableSplitter2
            // 
            this.expandableSplitter2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter2.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter2.ExpandableControl = this.imagelist_panel;
            this.expandableSplitter2.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter2.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter2.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter2.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter2.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter2.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter2.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.expandableSplitter2.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(200)))), ((int)(((byte)(103)))));
            this.expandableSplitter2.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(226)))), ((int)(((byte)(135)))));
            this.expandableSplitter2.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter2.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter2.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter2.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter2.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter2.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter2.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter2.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.expandableSplitter2.Location = new System.Drawing.Point(388, 0);
            this.expandableSplitter2.Name = "expandableSplitter2";
            this.expandableSplitter2.Size = new System.Drawing.Size(13, 234);
            this.expandableSplitter2.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter2.TabIndex = 1;
            this.expandableSplitter2.TabStop = false;
            // 
            // imagelist_panel
            // 
            this.imagelist_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.imagelist_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.imagelist_panel.Controls.Add(this.list_panel);
            this.imagelist_panel.Controls.Add(this.tools_panel);
            this.imagelist_panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.imagelist_panel.Location = new System.Drawing.Point(0, 0);
            this.imagelist_panel.Name = "imagelist_panel";
            this.imagelist_panel.Size = new System.Drawing.Size(388, 234);
            this.imagelist_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.imagelist_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.imagelist_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.imagelist_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.imagelist_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.imagelist_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.imagelist_panel.Style.GradientAngle = 90;
            this.imagelist_panel.TabIndex = 0;
            // 
            // list_panel
            // 
            this.list_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.list_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.list_panel.Controls.Add(this.listBox1);
            this.list_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.list_panel.Location = new System.Drawing.Point(0, 53);
            this.list_panel.Name = "list_panel";
            this.list_panel.Size = new System.Drawing.Size(388, 181);
            this.list_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.list_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.list_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.list_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.list_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.list_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.list_panel.Style.GradientAngle = 90;
            this.list_panel.TabIndex = 1;
            this.list_panel.Text = "panelEx5";
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(388, 181);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
            // 
            // tools_panel
            // 
            this.tools_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.tools_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.tools_panel.Controls.Add(this.buttonXDown);
            this.tools_panel.Controls.Add(this.buttonXUp);
            this.tools_panel.Controls.Add(this.buttonXDel);
            this.tools_panel.Controls.Add(this.buttonXOpen);
            this.tools_panel.Controls.Add(this.buttonXAddGrid);
            this.tools_panel.Controls.Add(this.buttonXAddImgTxt);
            this.tools_panel.Controls.Add(this.buttonXAddTxt);
            this.tools_panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tools_panel.Location = new System.Drawing.Point(0, 0);
            this.tools_panel.Name = "tools_panel";
            this.tools_panel.Size = new System.Drawing.Size(388, 53);
            this.tools_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.tools_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.tools_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.tools_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tools_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.tools_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.tools_panel.Style.GradientAngle = 90;
            this.tools_panel.TabIndex = 0;
            // 
            // buttonXDown
            // 
            this.buttonXDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXDown.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonXDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonXDown.Image")));
            this.buttonXDown.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonXDown.Location = new System.Drawing.Point(330, 0);
            this.buttonXDown.Name = "buttonXDown";
            this.buttonXDown.Size = new System.Drawing.Size(55, 53);
            this.buttonXDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonXDown.TabIndex = 6;
            this.buttonXDown.Text = "下移";
            this.buttonXDown.Click += new System.EventHandler(this.buttonX7_Click);
            // 
            // buttonXUp
            // 
            this.buttonXUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonXUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonXUp.Image")));
            this.buttonXUp.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonXUp.Location = new System.Drawing.Point(275, 0);
            this.buttonXUp.Name = "buttonXUp";
            this.buttonXUp.Size = new System.Drawing.Size(55, 53);
            this.buttonXUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonXUp.TabIndex = 5;
            this.buttonXUp.Text = "上移";
            this.buttonXUp.Click += new System.EventHandler(this.buttonX6_Click);
            // 
            // buttonXDel
            // 
            this.buttonXDel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXDel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXDel.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonXDel.Image = ((System.Drawing.Image)(resources.GetObject("buttonXDel.Image")));
            this.buttonXDel.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonXDel.Location = new System.Drawing.Point(220, 0);
            this.buttonXDel.Name = "buttonXDel";
            this.buttonXDel.Size = new System.Drawing.Size(55, 53);
            this.buttonXDel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonXDel.TabIndex = 4;
            this.buttonXDel.Text = "删除";
            this.buttonXDel.Click += new System.EventHandler(this.buttonXDel_Click);
            // 
            // buttonXOpen
            // 
            this.buttonXOpen.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXOpen.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXOpen.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonXOpen.Image = ((System.Drawing.Image)(resources.GetObject("buttonXOpen.Image")));
            this.buttonXOpen.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonXOpen.Location = new System.Drawing.Point(165, 0);
            this.buttonXOpen.Name = "buttonXOpen";
            this.buttonXOpen.Size = new System.Drawing.Size(55, 53);
            this.buttonXOpen.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonXOpen.TabIndex = 3;
            this.buttonXOpen.Text = "打开";
            this.buttonXOpen.Click += new System.EventHandler(this.buttonX4_Click);
            // 
            // buttonXAddGrid
            // 
            this.buttonXAddGrid.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXAddGrid.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXAddGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonXAddGrid.Image = ((System.Drawing.Image)(resources.GetObject("buttonXAddGrid.Image")));
            this.buttonXAddGrid.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonXAddGrid.Location = new System.Drawing.Point(110, 0);
            this.buttonXAddGrid.Name = "buttonXAddGrid";
            this.buttonXAddGrid.Size = new System.Drawing.Size(55, 53);
            this.buttonXAddGrid.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonXAddGrid.TabIndex = 2;
            this.buttonXAddGrid.Text = "表格";
            this.buttonXAddGrid.Click += new System.EventHandler(this.buttonXAddGrid_Click);
            // 
            // buttonXAddImgTxt
            // 
            this.buttonXAddImgTxt.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXAddImgTxt.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXAddImgTxt.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonXAddImgTxt.Image = ((System.Drawing.Image)(resources.GetObject("buttonXAddImgTxt.Image")));
            this.buttonXAddImgTxt.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonXAddImgTxt.Location = new System.Drawing.Point(55, 0);
            this.buttonXAddImgTxt.Name = "buttonXAddImgTxt";
            this.buttonXAddImgTxt.Size = new System.Drawing.Size(55, 53);
            this.buttonXAddImgTxt.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonXAddImgTxt.TabIndex = 1;
            this.buttonXAddImgTxt.Text = "图文";
            this.buttonXAddImgTxt.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // buttonXAddTxt
            // 
            this.buttonXAddTxt.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXAddTxt.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXAddTxt.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonXAddTxt.Image = ((System.Drawing.Image)(resources.GetObject("buttonXAddTxt.Image")));
            this.buttonXAddTxt.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonXAddTxt.Location = new System.Drawing.Point(0, 0);
            this.buttonXAddTxt.Name = "buttonXAddTxt";
            this.buttonXAddTxt.Size = new System.Drawing.Size(55, 53);
            this.buttonXAddTxt.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonXAddTxt.TabIndex = 0;
            this.buttonXAddTxt.Text = "文本";
            this.buttonXAddTxt.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandableControl = this.Pos_panel;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(200)))), ((int)(((byte)(103)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(226)))), ((int)(((byte)(135)))));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(121, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(13, 234);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 1;
            this.expandableSplitter1.TabStop = false;
            // 
            // Pos_panel
            // 
            this.Pos_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.Pos_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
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
            this.Pos_panel.Name = "Pos_panel";
            this.Pos_panel.Size = new System.Drawing.Size(121, 234);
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
            // 
            // 
            // 
            this.text_zoneName.Border.Class = "TextBoxBorder";
            this.text_zoneName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.text_zoneName.Enabled = false;
            this.text_zoneName.Location = new System.Drawing.Point(22, 26);
            this.text_zoneName.Name = "text_zoneName";
            this.text_zoneName.Size = new System.Drawing.Size(70, 21);
            this.text_zoneName.TabIndex = 3;
            // 
            // labelX5
            // 
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(3, 2);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(75, 23);
            this.labelX5.TabIndex = 2;
            this.labelX5.Text = "名称：";
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.Location = new System.Drawing.Point(22, 175);
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownHeight.TabIndex = 1;
            // 
            // numericUpDownWidth
            // 
            this.numericUpDownWidth.Location = new System.Drawing.Point(22, 141);
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownWidth.TabIndex = 1;
            // 
            // numericUpDownY
            // 
            this.numericUpDownY.Location = new System.Drawing.Point(22, 100);
            this.numericUpDownY.Name = "numericUpDownY";
            this.numericUpDownY.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownY.TabIndex = 1;
            // 
            // numericUpDownX
            // 
            this.numericUpDownX.Location = new System.Drawing.Point(22, 62);
            this.numericUpDownX.Name = "numericUpDownX";
            this.numericUpDownX.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownX.TabIndex = 1;
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(1, 163);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(48, 15);
            this.labelX4.TabIndex = 0;
            this.labelX4.Text = "高：";
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(0, 127);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(48, 15);
            this.labelX3.TabIndex = 0;
            this.labelX3.Text = "宽：";
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(1, 89);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(33, 15);
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "Y：";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(3, 50);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(33, 15);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "X：";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // Page_Richview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.attribute_Panel);
            this.Name = "Page_Richview";
            this.Size = new System.Drawing.Size(1292, 234);
            this.attribute_Panel.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.txt_panel.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.Zonerim_panel.ResumeLayout(false);
            this.style_panel.ResumeLayout(false);
            this.richview_panel.ResumeLayout(false);
            this.Font_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLineSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
            this.imagelist_panel.ResumeLayout(false);
            this.list_panel.ResumeLayout(false);
            this.tools_panel.ResumeLayout(false);
            this.Pos_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx attribute_Panel;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.PanelEx txt_panel;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter2;
        private DevComponents.DotNetBar.PanelEx imagelist_panel;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.PanelEx Pos_panel;
        private System.Windows.Forms.NumericUpDown numericUpDownHeight;
        private System.Windows.Forms.NumericUpDown numericUpDownWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownY;
        private System.Windows.Forms.NumericUpDown numericUpDownX;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.PanelEx list_panel;
        private System.Windows.Forms.ListBox listBox1;
        private DevComponents.DotNetBar.PanelEx tools_panel;
        private DevComponents.DotNetBar.ButtonX buttonXDown;
        private DevComponents.DotNetBar.ButtonX buttonXUp;
        private DevComponents.DotNetBar.ButtonX buttonXDel;
        private DevComponents.DotNetBar.ButtonX buttonXOpen;
        private DevComponents.DotNetBar.ButtonX buttonXAddGrid;
        private DevComponents.DotNetBar.ButtonX buttonXAddImgTxt;
        private DevComponents.DotNetBar.ButtonX buttonXAddTxt;
        private DevComponents.DotNetBar.PanelEx richview_panel;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter3;
        private DevComponents.DotNetBar.PanelEx Font_panel;
        private DevComponents.DotNetBar.ButtonX buttonXRightAlign;
        private DevComponents.DotNetBar.ButtonX buttonXCenterAlign;
        private DevComponents.DotNetBar.ButtonX buttonXLeftAlign;
        private DevComponents.DotNetBar.ButtonX buttonXBold;
        private DevComponents.DotNetBar.ButtonX buttonXUnderline;
        private DevComponents.DotNetBar.ButtonX buttonXItalic;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonTxtColor;
        private System.Windows.Forms.NumericUpDown numericUpDownFontSize;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExFont;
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
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter4;
        private System.Windows.Forms.NumericUpDown textBoxLineSpace;
        private DevComponents.DotNetBar.Controls.TextBoxX text_zoneName;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
    }
}
