namespace LED
{
    partial class Page_Movie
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
            this.attribute_panel = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanelBorder = new DevComponents.DotNetBar.Controls.GroupPanel();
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
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sliderBlue = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderGreen = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderRed = new DevComponents.DotNetBar.Controls.Slider();
            this.comboBoxExPlaySpeed = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.textBoxXTotalFrameCount = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.buttonXOpenFile = new DevComponents.DotNetBar.ButtonX();
            this.textBoxXPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.Pos_panel = new DevComponents.DotNetBar.PanelEx();
            this.text_zoneName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownY = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownX = new System.Windows.Forms.NumericUpDown();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.attribute_panel.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.groupPanelBorder.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.Pos_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).BeginInit();
            this.SuspendLayout();
            // 
            // attribute_panel
            // 
            this.attribute_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.attribute_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.attribute_panel.Controls.Add(this.panelEx1);
            this.attribute_panel.Controls.Add(this.expandableSplitter1);
            this.attribute_panel.Controls.Add(this.Pos_panel);
            this.attribute_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attribute_panel.Location = new System.Drawing.Point(0, 0);
            this.attribute_panel.Name = "attribute_panel";
            this.attribute_panel.Size = new System.Drawing.Size(1100, 234);
            this.attribute_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.attribute_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.attribute_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.attribute_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.attribute_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.attribute_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.attribute_panel.Style.GradientAngle = 90;
            this.attribute_panel.TabIndex = 0;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.groupPanelBorder);
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(149, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(951, 234);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 12;
            // 
            // groupPanelBorder
            // 
            this.groupPanelBorder.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelBorder.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelBorder.Controls.Add(this.bmpComboBoxFullColor);
            this.groupPanelBorder.Controls.Add(this.bmpComboBoxDoubleColor);
            this.groupPanelBorder.Controls.Add(this.bmpComboBoxSingleColor);
            this.groupPanelBorder.Controls.Add(this.labelX12);
            this.groupPanelBorder.Controls.Add(this.labelX11);
            this.groupPanelBorder.Controls.Add(this.comboBoxExBorderSpeed);
            this.groupPanelBorder.Controls.Add(this.comboBoxExBorderPlayType);
            this.groupPanelBorder.Controls.Add(this.checkBoxXFullColor);
            this.groupPanelBorder.Controls.Add(this.checkBoxXDoubleColor);
            this.groupPanelBorder.Controls.Add(this.checkBoxXSingleColor);
            this.groupPanelBorder.Controls.Add(this.chkBoxXEnabled);
            this.groupPanelBorder.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupPanelBorder.Location = new System.Drawing.Point(521, 0);
            this.groupPanelBorder.Name = "groupPanelBorder";
            this.groupPanelBorder.Size = new System.Drawing.Size(273, 234);
            // 
            // 
            // 
            this.groupPanelBorder.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelBorder.Style.BackColorGradientAngle = 90;
            this.groupPanelBorder.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelBorder.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelBorder.Style.BorderBottomWidth = 1;
            this.groupPanelBorder.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelBorder.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelBorder.Style.BorderLeftWidth = 1;
            this.groupPanelBorder.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelBorder.Style.BorderRightWidth = 1;
            this.groupPanelBorder.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelBorder.Style.BorderTopWidth = 1;
            this.groupPanelBorder.Style.CornerDiameter = 4;
            this.groupPanelBorder.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelBorder.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelBorder.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelBorder.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelBorder.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelBorder.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelBorder.TabIndex = 24;
            this.groupPanelBorder.Text = "边框";
            // 
            // bmpComboBoxFullColor
            // 
            this.bmpComboBoxFullColor.DisableInternalDrawing = true;
            this.bmpComboBoxFullColor.DisplayMember = "Text";
            this.bmpComboBoxFullColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.bmpComboBoxFullColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bmpComboBoxFullColor.FormattingEnabled = true;
            this.bmpComboBoxFullColor.ItemHeight = 15;
            this.bmpComboBoxFullColor.Location = new System.Drawing.Point(123, 110);
            this.bmpComboBoxFullColor.Name = "bmpComboBoxFullColor";
            this.bmpComboBoxFullColor.Size = new System.Drawing.Size(121, 21);
            this.bmpComboBoxFullColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bmpComboBoxFullColor.TabIndex = 14;
            // 
            // bmpComboBoxDoubleColor
            // 
            this.bmpComboBoxDoubleColor.DisableInternalDrawing = true;
            this.bmpComboBoxDoubleColor.DisplayMember = "Text";
            this.bmpComboBoxDoubleColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.bmpComboBoxDoubleColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bmpComboBoxDoubleColor.FormattingEnabled = true;
            this.bmpComboBoxDoubleColor.ItemHeight = 15;
            this.bmpComboBoxDoubleColor.Location = new System.Drawing.Point(123, 72);
            this.bmpComboBoxDoubleColor.Name = "bmpComboBoxDoubleColor";
            this.bmpComboBoxDoubleColor.Size = new System.Drawing.Size(121, 21);
            this.bmpComboBoxDoubleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bmpComboBoxDoubleColor.TabIndex = 15;
            // 
            // bmpComboBoxSingleColor
            // 
            this.bmpComboBoxSingleColor.DisableInternalDrawing = true;
            this.bmpComboBoxSingleColor.DisplayMember = "Text";
            this.bmpComboBoxSingleColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.bmpComboBoxSingleColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bmpComboBoxSingleColor.FormattingEnabled = true;
            this.bmpComboBoxSingleColor.ItemHeight = 15;
            this.bmpComboBoxSingleColor.Location = new System.Drawing.Point(123, 34);
            this.bmpComboBoxSingleColor.Name = "bmpComboBoxSingleColor";
            this.bmpComboBoxSingleColor.Size = new System.Drawing.Size(121, 21);
            this.bmpComboBoxSingleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bmpComboBoxSingleColor.TabIndex = 16;
            // 
            // labelX12
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(6, 189);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(101, 15);
            this.labelX12.TabIndex = 13;
            this.labelX12.Text = "播放速度：";
            this.labelX12.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX11
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(6, 151);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(101, 15);
            this.labelX11.TabIndex = 12;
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
            this.comboBoxExBorderSpeed.Location = new System.Drawing.Point(123, 186);
            this.comboBoxExBorderSpeed.Name = "comboBoxExBorderSpeed";
            this.comboBoxExBorderSpeed.Size = new System.Drawing.Size(121, 21);
            this.comboBoxExBorderSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExBorderSpeed.TabIndex = 11;
            // 
            // comboBoxExBorderPlayType
            // 
            this.comboBoxExBorderPlayType.DisplayMember = "Text";
            this.comboBoxExBorderPlayType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExBorderPlayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExBorderPlayType.FormattingEnabled = true;
            this.comboBoxExBorderPlayType.ItemHeight = 15;
            this.comboBoxExBorderPlayType.Location = new System.Drawing.Point(123, 148);
            this.comboBoxExBorderPlayType.Name = "comboBoxExBorderPlayType";
            this.comboBoxExBorderPlayType.Size = new System.Drawing.Size(121, 21);
            this.comboBoxExBorderPlayType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExBorderPlayType.TabIndex = 10;
            // 
            // checkBoxXFullColor
            // 
            this.checkBoxXFullColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXFullColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXFullColor.Location = new System.Drawing.Point(6, 111);
            this.checkBoxXFullColor.Name = "checkBoxXFullColor";
            this.checkBoxXFullColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxXFullColor.Size = new System.Drawing.Size(101, 18);
            this.checkBoxXFullColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXFullColor.TabIndex = 7;
            this.checkBoxXFullColor.Text = "七彩";
            // 
            // checkBoxXDoubleColor
            // 
            this.checkBoxXDoubleColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXDoubleColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXDoubleColor.Location = new System.Drawing.Point(6, 73);
            this.checkBoxXDoubleColor.Name = "checkBoxXDoubleColor";
            this.checkBoxXDoubleColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxXDoubleColor.Size = new System.Drawing.Size(101, 18);
            this.checkBoxXDoubleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXDoubleColor.TabIndex = 8;
            this.checkBoxXDoubleColor.Text = "双色";
            // 
            // checkBoxXSingleColor
            // 
            this.checkBoxXSingleColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXSingleColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXSingleColor.Location = new System.Drawing.Point(6, 35);
            this.checkBoxXSingleColor.Name = "checkBoxXSingleColor";
            this.checkBoxXSingleColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxXSingleColor.Size = new System.Drawing.Size(101, 18);
            this.checkBoxXSingleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXSingleColor.TabIndex = 9;
            this.checkBoxXSingleColor.Text = "单色";
            // 
            // chkBoxXEnabled
            // 
            this.chkBoxXEnabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxXEnabled.Location = new System.Drawing.Point(21, 5);
            this.chkBoxXEnabled.Name = "chkBoxXEnabled";
            this.chkBoxXEnabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkBoxXEnabled.Size = new System.Drawing.Size(86, 19);
            this.chkBoxXEnabled.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxXEnabled.TabIndex = 6;
            this.chkBoxXEnabled.Text = "分区边框";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.sliderBlue);
            this.groupPanel1.Controls.Add(this.sliderGreen);
            this.groupPanel1.Controls.Add(this.sliderRed);
            this.groupPanel1.Controls.Add(this.comboBoxExPlaySpeed);
            this.groupPanel1.Controls.Add(this.textBoxXTotalFrameCount);
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.buttonXOpenFile);
            this.groupPanel1.Controls.Add(this.textBoxXPath);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(521, 234);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 23;
            this.groupPanel1.Text = "属性";
            // 
            // sliderBlue
            // 
            this.sliderBlue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderBlue.Location = new System.Drawing.Point(210, 174);
            this.sliderBlue.Maximum = 255;
            this.sliderBlue.Name = "sliderBlue";
            this.sliderBlue.Size = new System.Drawing.Size(150, 23);
            this.sliderBlue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sliderBlue.TabIndex = 29;
            this.sliderBlue.Text = "蓝：";
            this.sliderBlue.Value = 0;
            // 
            // sliderGreen
            // 
            this.sliderGreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderGreen.Location = new System.Drawing.Point(210, 134);
            this.sliderGreen.Maximum = 255;
            this.sliderGreen.Name = "sliderGreen";
            this.sliderGreen.Size = new System.Drawing.Size(150, 23);
            this.sliderGreen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sliderGreen.TabIndex = 30;
            this.sliderGreen.Text = "绿：";
            this.sliderGreen.Value = 0;
            // 
            // sliderRed
            // 
            this.sliderRed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderRed.Location = new System.Drawing.Point(210, 94);
            this.sliderRed.Maximum = 255;
            this.sliderRed.Name = "sliderRed";
            this.sliderRed.Size = new System.Drawing.Size(150, 23);
            this.sliderRed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sliderRed.TabIndex = 31;
            this.sliderRed.Text = "红：";
            this.sliderRed.Value = 0;
            // 
            // comboBoxExPlaySpeed
            // 
            this.comboBoxExPlaySpeed.DisplayMember = "Text";
            this.comboBoxExPlaySpeed.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExPlaySpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExPlaySpeed.FormattingEnabled = true;
            this.comboBoxExPlaySpeed.ItemHeight = 15;
            this.comboBoxExPlaySpeed.Location = new System.Drawing.Point(35, 95);
            this.comboBoxExPlaySpeed.Name = "comboBoxExPlaySpeed";
            this.comboBoxExPlaySpeed.Size = new System.Drawing.Size(121, 21);
            this.comboBoxExPlaySpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExPlaySpeed.TabIndex = 28;
            // 
            // textBoxXTotalFrameCount
            // 
            // 
            // 
            // 
            this.textBoxXTotalFrameCount.Border.Class = "TextBoxBorder";
            this.textBoxXTotalFrameCount.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXTotalFrameCount.Location = new System.Drawing.Point(35, 173);
            this.textBoxXTotalFrameCount.Name = "textBoxXTotalFrameCount";
            this.textBoxXTotalFrameCount.ReadOnly = true;
            this.textBoxXTotalFrameCount.Size = new System.Drawing.Size(121, 21);
            this.textBoxXTotalFrameCount.TabIndex = 27;
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(35, 151);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(145, 14);
            this.labelX7.TabIndex = 25;
            this.labelX7.Text = "动画总帧数：";
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(35, 76);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(145, 14);
            this.labelX6.TabIndex = 26;
            this.labelX6.Text = "播放速度：";
            // 
            // buttonXOpenFile
            // 
            this.buttonXOpenFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXOpenFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXOpenFile.Location = new System.Drawing.Point(355, 25);
            this.buttonXOpenFile.Name = "buttonXOpenFile";
            this.buttonXOpenFile.Size = new System.Drawing.Size(75, 23);
            this.buttonXOpenFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXOpenFile.TabIndex = 24;
            this.buttonXOpenFile.Text = "打开文件";
            // 
            // textBoxXPath
            // 
            // 
            // 
            // 
            this.textBoxXPath.Border.Class = "TextBoxBorder";
            this.textBoxXPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXPath.Location = new System.Drawing.Point(35, 26);
            this.textBoxXPath.Name = "textBoxXPath";
            this.textBoxXPath.ReadOnly = true;
            this.textBoxXPath.Size = new System.Drawing.Size(311, 21);
            this.textBoxXPath.TabIndex = 23;
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(35, 10);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(145, 14);
            this.labelX5.TabIndex = 22;
            this.labelX5.Text = "播放文件路径：";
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
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(200)))), ((int)(((byte)(103)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(226)))), ((int)(((byte)(135)))));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(143, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(6, 234);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 3;
            this.expandableSplitter1.TabStop = false;
            // 
            // Pos_panel
            // 
            this.Pos_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.Pos_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.Pos_panel.Controls.Add(this.text_zoneName);
            this.Pos_panel.Controls.Add(this.labelX8);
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
            this.Pos_panel.Size = new System.Drawing.Size(143, 234);
            this.Pos_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.Pos_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.Pos_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.Pos_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.Pos_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.Pos_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.Pos_panel.Style.GradientAngle = 90;
            this.Pos_panel.TabIndex = 2;
            // 
            // text_zoneName
            // 
            // 
            // 
            // 
            this.text_zoneName.Border.Class = "TextBoxBorder";
            this.text_zoneName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.text_zoneName.Enabled = false;
            this.text_zoneName.Location = new System.Drawing.Point(24, 18);
            this.text_zoneName.Name = "text_zoneName";
            this.text_zoneName.Size = new System.Drawing.Size(70, 21);
            this.text_zoneName.TabIndex = 3;
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(5, 0);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(75, 23);
            this.labelX8.TabIndex = 2;
            this.labelX8.Text = "名称：";
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.Location = new System.Drawing.Point(24, 184);
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownHeight.TabIndex = 1;
            // 
            // numericUpDownWidth
            // 
            this.numericUpDownWidth.Location = new System.Drawing.Point(24, 143);
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownWidth.TabIndex = 1;
            // 
            // numericUpDownY
            // 
            this.numericUpDownY.Location = new System.Drawing.Point(24, 106);
            this.numericUpDownY.Name = "numericUpDownY";
            this.numericUpDownY.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownY.TabIndex = 1;
            // 
            // numericUpDownX
            // 
            this.numericUpDownX.Location = new System.Drawing.Point(24, 63);
            this.numericUpDownX.Name = "numericUpDownX";
            this.numericUpDownX.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownX.TabIndex = 1;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(5, 168);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(46, 15);
            this.labelX4.TabIndex = 0;
            this.labelX4.Text = "高：";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(5, 128);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(46, 15);
            this.labelX3.TabIndex = 0;
            this.labelX3.Text = "宽：";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(5, 85);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(32, 15);
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "Y：";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(5, 45);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(32, 15);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "X：";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // Page_Movie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.attribute_panel);
            this.Name = "Page_Movie";
            this.Size = new System.Drawing.Size(1100, 234);
            this.attribute_panel.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.groupPanelBorder.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.Pos_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx attribute_panel;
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
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelBorder;
      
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
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.Slider sliderBlue;
        private DevComponents.DotNetBar.Controls.Slider sliderGreen;
        private DevComponents.DotNetBar.Controls.Slider sliderRed;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExPlaySpeed;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXTotalFrameCount;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.ButtonX buttonXOpenFile;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXPath;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX text_zoneName;
        private DevComponents.DotNetBar.LabelX labelX8;
    }
}
