namespace LED
{
    partial class page_Dial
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(page_Dial));
            this.attribute_panel = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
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
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textBoxXJetLagValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxExJetLagType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.numericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
            this.comboBoxExFont = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxXShowWeek = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXShowDate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.textBoxXString = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.colorPickerButtonHourPointColor = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorPickerButtonPoint369Color = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorPickerButtonMinutePointColor = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorPickerButtonSecondColor = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorPickerButtonMinuteColor = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorPickerButtonHourColor = new DevComponents.DotNetBar.ColorPickerButton();
            this.comboBoxExHourPointSize = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem33 = new DevComponents.Editors.ComboItem();
            this.comboItem34 = new DevComponents.Editors.ComboItem();
            this.comboItem35 = new DevComponents.Editors.ComboItem();
            this.comboItem36 = new DevComponents.Editors.ComboItem();
            this.comboItem38 = new DevComponents.Editors.ComboItem();
            this.comboBoxExHourPointType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExPoint369Size = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem29 = new DevComponents.Editors.ComboItem();
            this.comboItem30 = new DevComponents.Editors.ComboItem();
            this.comboItem31 = new DevComponents.Editors.ComboItem();
            this.comboItem32 = new DevComponents.Editors.ComboItem();
            this.comboItem37 = new DevComponents.Editors.ComboItem();
            this.comboBoxExPoint369Type = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExMinutePointSize = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem25 = new DevComponents.Editors.ComboItem();
            this.comboItem26 = new DevComponents.Editors.ComboItem();
            this.comboItem27 = new DevComponents.Editors.ComboItem();
            this.comboItem28 = new DevComponents.Editors.ComboItem();
            this.comboBoxExMinutePointType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExSecondWidth = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.comboItem10 = new DevComponents.Editors.ComboItem();
            this.comboItem11 = new DevComponents.Editors.ComboItem();
            this.comboItem12 = new DevComponents.Editors.ComboItem();
            this.comboItem13 = new DevComponents.Editors.ComboItem();
            this.comboItem14 = new DevComponents.Editors.ComboItem();
            this.comboItem15 = new DevComponents.Editors.ComboItem();
            this.comboItem16 = new DevComponents.Editors.ComboItem();
            this.comboBoxExMinuteWidth = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem17 = new DevComponents.Editors.ComboItem();
            this.comboItem18 = new DevComponents.Editors.ComboItem();
            this.comboItem19 = new DevComponents.Editors.ComboItem();
            this.comboItem20 = new DevComponents.Editors.ComboItem();
            this.comboItem21 = new DevComponents.Editors.ComboItem();
            this.comboItem22 = new DevComponents.Editors.ComboItem();
            this.comboItem23 = new DevComponents.Editors.ComboItem();
            this.comboItem24 = new DevComponents.Editors.ComboItem();
            this.comboBoxExHourWidth = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.Pos_panel = new DevComponents.DotNetBar.PanelEx();
            this.text_zoneName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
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
            this.panelEx2.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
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
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.groupPanel3);
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(155, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(945, 234);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 15;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.bmpComboBoxFullColor);
            this.panelEx2.Controls.Add(this.bmpComboBoxDoubleColor);
            this.panelEx2.Controls.Add(this.bmpComboBoxSingleColor);
            this.panelEx2.Controls.Add(this.labelX12);
            this.panelEx2.Controls.Add(this.labelX11);
            this.panelEx2.Controls.Add(this.comboBoxExBorderSpeed);
            this.panelEx2.Controls.Add(this.comboBoxExBorderPlayType);
            this.panelEx2.Controls.Add(this.checkBoxXFullColor);
            this.panelEx2.Controls.Add(this.checkBoxXDoubleColor);
            this.panelEx2.Controls.Add(this.checkBoxXSingleColor);
            this.panelEx2.Controls.Add(this.chkBoxXEnabled);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx2.Location = new System.Drawing.Point(601, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(226, 234);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 17;
            // 
            // bmpComboBoxFullColor
            // 
            this.bmpComboBoxFullColor.DisableInternalDrawing = true;
            this.bmpComboBoxFullColor.DisplayMember = "Text";
            this.bmpComboBoxFullColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.bmpComboBoxFullColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bmpComboBoxFullColor.FormattingEnabled = true;
            this.bmpComboBoxFullColor.ItemHeight = 15;
            this.bmpComboBoxFullColor.Location = new System.Drawing.Point(108, 108);
            this.bmpComboBoxFullColor.Name = "bmpComboBoxFullColor";
            this.bmpComboBoxFullColor.Size = new System.Drawing.Size(107, 21);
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
            this.bmpComboBoxDoubleColor.ItemHeight = 15;
            this.bmpComboBoxDoubleColor.Location = new System.Drawing.Point(108, 66);
            this.bmpComboBoxDoubleColor.Name = "bmpComboBoxDoubleColor";
            this.bmpComboBoxDoubleColor.Size = new System.Drawing.Size(107, 21);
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
            this.bmpComboBoxSingleColor.ItemHeight = 15;
            this.bmpComboBoxSingleColor.Location = new System.Drawing.Point(108, 24);
            this.bmpComboBoxSingleColor.Name = "bmpComboBoxSingleColor";
            this.bmpComboBoxSingleColor.Size = new System.Drawing.Size(107, 21);
            this.bmpComboBoxSingleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bmpComboBoxSingleColor.TabIndex = 5;
            // 
            // labelX12
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(3, 193);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(103, 19);
            this.labelX12.TabIndex = 4;
            this.labelX12.Text = "播放速度：";
            this.labelX12.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX11
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(3, 151);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(103, 19);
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
            this.comboBoxExBorderSpeed.Location = new System.Drawing.Point(108, 192);
            this.comboBoxExBorderSpeed.Name = "comboBoxExBorderSpeed";
            this.comboBoxExBorderSpeed.Size = new System.Drawing.Size(107, 21);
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
            this.comboBoxExBorderPlayType.Location = new System.Drawing.Point(108, 150);
            this.comboBoxExBorderPlayType.Name = "comboBoxExBorderPlayType";
            this.comboBoxExBorderPlayType.Size = new System.Drawing.Size(107, 21);
            this.comboBoxExBorderPlayType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExBorderPlayType.TabIndex = 2;
            // 
            // checkBoxXFullColor
            // 
            this.checkBoxXFullColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXFullColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXFullColor.Location = new System.Drawing.Point(3, 110);
            this.checkBoxXFullColor.Name = "checkBoxXFullColor";
            this.checkBoxXFullColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxXFullColor.Size = new System.Drawing.Size(103, 16);
            this.checkBoxXFullColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXFullColor.TabIndex = 1;
            this.checkBoxXFullColor.Text = "七彩";
            // 
            // checkBoxXDoubleColor
            // 
            this.checkBoxXDoubleColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXDoubleColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXDoubleColor.Location = new System.Drawing.Point(3, 68);
            this.checkBoxXDoubleColor.Name = "checkBoxXDoubleColor";
            this.checkBoxXDoubleColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxXDoubleColor.Size = new System.Drawing.Size(103, 16);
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
            this.checkBoxXSingleColor.Location = new System.Drawing.Point(3, 26);
            this.checkBoxXSingleColor.Name = "checkBoxXSingleColor";
            this.checkBoxXSingleColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxXSingleColor.Size = new System.Drawing.Size(103, 16);
            this.checkBoxXSingleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXSingleColor.TabIndex = 1;
            this.checkBoxXSingleColor.Text = "单色";
            // 
            // chkBoxXEnabled
            // 
            this.chkBoxXEnabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxXEnabled.Location = new System.Drawing.Point(1, 3);
            this.chkBoxXEnabled.Name = "chkBoxXEnabled";
            this.chkBoxXEnabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkBoxXEnabled.Size = new System.Drawing.Size(105, 18);
            this.chkBoxXEnabled.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxXEnabled.TabIndex = 0;
            this.chkBoxXEnabled.Text = "分区边框";
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.textBoxXJetLagValue);
            this.groupPanel3.Controls.Add(this.labelX17);
            this.groupPanel3.Controls.Add(this.labelX14);
            this.groupPanel3.Controls.Add(this.comboBoxExJetLagType);
            this.groupPanel3.Controls.Add(this.numericUpDownFontSize);
            this.groupPanel3.Controls.Add(this.comboBoxExFont);
            this.groupPanel3.Controls.Add(this.labelX15);
            this.groupPanel3.Controls.Add(this.checkBoxXShowWeek);
            this.groupPanel3.Controls.Add(this.checkBoxXShowDate);
            this.groupPanel3.Controls.Add(this.textBoxXString);
            this.groupPanel3.Controls.Add(this.labelX13);
            this.groupPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupPanel3.Location = new System.Drawing.Point(318, 0);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(283, 234);
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 16;
            // 
            // textBoxXJetLagValue
            // 
            // 
            // 
            // 
            this.textBoxXJetLagValue.Border.Class = "TextBoxBorder";
            this.textBoxXJetLagValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXJetLagValue.Location = new System.Drawing.Point(139, 68);
            this.textBoxXJetLagValue.Name = "textBoxXJetLagValue";
            this.textBoxXJetLagValue.Size = new System.Drawing.Size(55, 21);
            this.textBoxXJetLagValue.TabIndex = 11;
            this.textBoxXJetLagValue.Text = "0";
            // 
            // labelX17
            // 
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.Location = new System.Drawing.Point(17, 49);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(143, 15);
            this.labelX17.TabIndex = 10;
            this.labelX17.Text = "时差:";
            // 
            // labelX14
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Location = new System.Drawing.Point(194, 67);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(45, 22);
            this.labelX14.TabIndex = 8;
            this.labelX14.Text = "(时)";
            // 
            // comboBoxExJetLagType
            // 
            this.comboBoxExJetLagType.DisplayMember = "Text";
            this.comboBoxExJetLagType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExJetLagType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExJetLagType.FormattingEnabled = true;
            this.comboBoxExJetLagType.ItemHeight = 15;
            this.comboBoxExJetLagType.Location = new System.Drawing.Point(17, 68);
            this.comboBoxExJetLagType.Name = "comboBoxExJetLagType";
            this.comboBoxExJetLagType.Size = new System.Drawing.Size(118, 21);
            this.comboBoxExJetLagType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExJetLagType.TabIndex = 7;
            // 
            // numericUpDownFontSize
            // 
            this.numericUpDownFontSize.Location = new System.Drawing.Point(153, 125);
            this.numericUpDownFontSize.Name = "numericUpDownFontSize";
            this.numericUpDownFontSize.Size = new System.Drawing.Size(55, 21);
            this.numericUpDownFontSize.TabIndex = 6;
            // 
            // comboBoxExFont
            // 
            this.comboBoxExFont.DisplayMember = "Text";
            this.comboBoxExFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExFont.FormattingEnabled = true;
            this.comboBoxExFont.ItemHeight = 15;
            this.comboBoxExFont.Location = new System.Drawing.Point(17, 125);
            this.comboBoxExFont.Name = "comboBoxExFont";
            this.comboBoxExFont.Size = new System.Drawing.Size(118, 21);
            this.comboBoxExFont.Sorted = true;
            this.comboBoxExFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExFont.TabIndex = 5;
            // 
            // labelX15
            // 
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.Location = new System.Drawing.Point(17, 104);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(143, 20);
            this.labelX15.TabIndex = 3;
            this.labelX15.Text = "字体:";
            // 
            // checkBoxXShowWeek
            // 
            this.checkBoxXShowWeek.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXShowWeek.Location = new System.Drawing.Point(156, 8);
            this.checkBoxXShowWeek.Name = "checkBoxXShowWeek";
            this.checkBoxXShowWeek.Size = new System.Drawing.Size(137, 23);
            this.checkBoxXShowWeek.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXShowWeek.TabIndex = 2;
            this.checkBoxXShowWeek.Text = "显示星期";
            // 
            // checkBoxXShowDate
            // 
            this.checkBoxXShowDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXShowDate.Location = new System.Drawing.Point(17, 10);
            this.checkBoxXShowDate.Name = "checkBoxXShowDate";
            this.checkBoxXShowDate.Size = new System.Drawing.Size(133, 23);
            this.checkBoxXShowDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXShowDate.TabIndex = 2;
            this.checkBoxXShowDate.Text = "显示日期";
            // 
            // textBoxXString
            // 
            // 
            // 
            // 
            this.textBoxXString.Border.Class = "TextBoxBorder";
            this.textBoxXString.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXString.Location = new System.Drawing.Point(17, 181);
            this.textBoxXString.Name = "textBoxXString";
            this.textBoxXString.Size = new System.Drawing.Size(176, 21);
            this.textBoxXString.TabIndex = 1;
            // 
            // labelX13
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Location = new System.Drawing.Point(17, 161);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(143, 18);
            this.labelX13.TabIndex = 0;
            this.labelX13.Text = "文字：";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.colorPickerButtonHourPointColor);
            this.groupPanel1.Controls.Add(this.colorPickerButtonPoint369Color);
            this.groupPanel1.Controls.Add(this.colorPickerButtonMinutePointColor);
            this.groupPanel1.Controls.Add(this.colorPickerButtonSecondColor);
            this.groupPanel1.Controls.Add(this.colorPickerButtonMinuteColor);
            this.groupPanel1.Controls.Add(this.colorPickerButtonHourColor);
            this.groupPanel1.Controls.Add(this.comboBoxExHourPointSize);
            this.groupPanel1.Controls.Add(this.comboBoxExHourPointType);
            this.groupPanel1.Controls.Add(this.comboBoxExPoint369Size);
            this.groupPanel1.Controls.Add(this.comboBoxExPoint369Type);
            this.groupPanel1.Controls.Add(this.comboBoxExMinutePointSize);
            this.groupPanel1.Controls.Add(this.comboBoxExMinutePointType);
            this.groupPanel1.Controls.Add(this.comboBoxExSecondWidth);
            this.groupPanel1.Controls.Add(this.comboBoxExMinuteWidth);
            this.groupPanel1.Controls.Add(this.comboBoxExHourWidth);
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.labelX10);
            this.groupPanel1.Controls.Add(this.labelX9);
            this.groupPanel1.Controls.Add(this.labelX8);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(318, 234);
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
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 15;
            // 
            // colorPickerButtonHourPointColor
            // 
            this.colorPickerButtonHourPointColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButtonHourPointColor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButtonHourPointColor.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonHourPointColor.Image")));
            this.colorPickerButtonHourPointColor.Location = new System.Drawing.Point(255, 177);
            this.colorPickerButtonHourPointColor.Name = "colorPickerButtonHourPointColor";
            this.colorPickerButtonHourPointColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButtonHourPointColor.Size = new System.Drawing.Size(34, 26);
            this.colorPickerButtonHourPointColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerButtonHourPointColor.TabIndex = 5;
            // 
            // colorPickerButtonPoint369Color
            // 
            this.colorPickerButtonPoint369Color.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButtonPoint369Color.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButtonPoint369Color.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonPoint369Color.Image")));
            this.colorPickerButtonPoint369Color.Location = new System.Drawing.Point(255, 143);
            this.colorPickerButtonPoint369Color.Name = "colorPickerButtonPoint369Color";
            this.colorPickerButtonPoint369Color.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButtonPoint369Color.Size = new System.Drawing.Size(34, 26);
            this.colorPickerButtonPoint369Color.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerButtonPoint369Color.TabIndex = 5;
            // 
            // colorPickerButtonMinutePointColor
            // 
            this.colorPickerButtonMinutePointColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButtonMinutePointColor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButtonMinutePointColor.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonMinutePointColor.Image")));
            this.colorPickerButtonMinutePointColor.Location = new System.Drawing.Point(255, 109);
            this.colorPickerButtonMinutePointColor.Name = "colorPickerButtonMinutePointColor";
            this.colorPickerButtonMinutePointColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButtonMinutePointColor.Size = new System.Drawing.Size(34, 26);
            this.colorPickerButtonMinutePointColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerButtonMinutePointColor.TabIndex = 5;
            // 
            // colorPickerButtonSecondColor
            // 
            this.colorPickerButtonSecondColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButtonSecondColor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButtonSecondColor.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonSecondColor.Image")));
            this.colorPickerButtonSecondColor.Location = new System.Drawing.Point(255, 75);
            this.colorPickerButtonSecondColor.Name = "colorPickerButtonSecondColor";
            this.colorPickerButtonSecondColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButtonSecondColor.Size = new System.Drawing.Size(34, 26);
            this.colorPickerButtonSecondColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerButtonSecondColor.TabIndex = 5;
            // 
            // colorPickerButtonMinuteColor
            // 
            this.colorPickerButtonMinuteColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButtonMinuteColor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButtonMinuteColor.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonMinuteColor.Image")));
            this.colorPickerButtonMinuteColor.Location = new System.Drawing.Point(255, 41);
            this.colorPickerButtonMinuteColor.Name = "colorPickerButtonMinuteColor";
            this.colorPickerButtonMinuteColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButtonMinuteColor.Size = new System.Drawing.Size(34, 26);
            this.colorPickerButtonMinuteColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerButtonMinuteColor.TabIndex = 5;
            // 
            // colorPickerButtonHourColor
            // 
            this.colorPickerButtonHourColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButtonHourColor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButtonHourColor.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonHourColor.Image")));
            this.colorPickerButtonHourColor.Location = new System.Drawing.Point(255, 7);
            this.colorPickerButtonHourColor.Name = "colorPickerButtonHourColor";
            this.colorPickerButtonHourColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButtonHourColor.Size = new System.Drawing.Size(34, 26);
            this.colorPickerButtonHourColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerButtonHourColor.TabIndex = 5;
            // 
            // comboBoxExHourPointSize
            // 
            this.comboBoxExHourPointSize.DisplayMember = "Text";
            this.comboBoxExHourPointSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExHourPointSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExHourPointSize.FormattingEnabled = true;
            this.comboBoxExHourPointSize.ItemHeight = 15;
            this.comboBoxExHourPointSize.Items.AddRange(new object[] {
            this.comboItem33,
            this.comboItem34,
            this.comboItem35,
            this.comboItem36,
            this.comboItem38});
            this.comboBoxExHourPointSize.Location = new System.Drawing.Point(197, 180);
            this.comboBoxExHourPointSize.Name = "comboBoxExHourPointSize";
            this.comboBoxExHourPointSize.Size = new System.Drawing.Size(53, 21);
            this.comboBoxExHourPointSize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExHourPointSize.TabIndex = 1;
            // 
            // comboItem33
            // 
            this.comboItem33.Text = "0";
            // 
            // comboItem34
            // 
            this.comboItem34.Text = "1";
            // 
            // comboItem35
            // 
            this.comboItem35.Text = "2";
            // 
            // comboItem36
            // 
            this.comboItem36.Text = "3";
            // 
            // comboItem38
            // 
            this.comboItem38.Text = "4";
            // 
            // comboBoxExHourPointType
            // 
            this.comboBoxExHourPointType.DisplayMember = "Text";
            this.comboBoxExHourPointType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExHourPointType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExHourPointType.FormattingEnabled = true;
            this.comboBoxExHourPointType.ItemHeight = 15;
            this.comboBoxExHourPointType.Location = new System.Drawing.Point(88, 180);
            this.comboBoxExHourPointType.Name = "comboBoxExHourPointType";
            this.comboBoxExHourPointType.Size = new System.Drawing.Size(103, 21);
            this.comboBoxExHourPointType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExHourPointType.TabIndex = 1;
            // 
            // comboBoxExPoint369Size
            // 
            this.comboBoxExPoint369Size.DisplayMember = "Text";
            this.comboBoxExPoint369Size.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExPoint369Size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExPoint369Size.FormattingEnabled = true;
            this.comboBoxExPoint369Size.ItemHeight = 15;
            this.comboBoxExPoint369Size.Items.AddRange(new object[] {
            this.comboItem29,
            this.comboItem30,
            this.comboItem31,
            this.comboItem32,
            this.comboItem37});
            this.comboBoxExPoint369Size.Location = new System.Drawing.Point(197, 146);
            this.comboBoxExPoint369Size.Name = "comboBoxExPoint369Size";
            this.comboBoxExPoint369Size.Size = new System.Drawing.Size(53, 21);
            this.comboBoxExPoint369Size.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExPoint369Size.TabIndex = 1;
            // 
            // comboItem29
            // 
            this.comboItem29.Text = "0";
            // 
            // comboItem30
            // 
            this.comboItem30.Text = "1";
            // 
            // comboItem31
            // 
            this.comboItem31.Text = "2";
            // 
            // comboItem32
            // 
            this.comboItem32.Text = "3";
            // 
            // comboItem37
            // 
            this.comboItem37.Text = "4";
            // 
            // comboBoxExPoint369Type
            // 
            this.comboBoxExPoint369Type.DisplayMember = "Text";
            this.comboBoxExPoint369Type.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExPoint369Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExPoint369Type.FormattingEnabled = true;
            this.comboBoxExPoint369Type.ItemHeight = 15;
            this.comboBoxExPoint369Type.Location = new System.Drawing.Point(88, 146);
            this.comboBoxExPoint369Type.Name = "comboBoxExPoint369Type";
            this.comboBoxExPoint369Type.Size = new System.Drawing.Size(103, 21);
            this.comboBoxExPoint369Type.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExPoint369Type.TabIndex = 1;
            // 
            // comboBoxExMinutePointSize
            // 
            this.comboBoxExMinutePointSize.DisplayMember = "Text";
            this.comboBoxExMinutePointSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExMinutePointSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExMinutePointSize.FormattingEnabled = true;
            this.comboBoxExMinutePointSize.ItemHeight = 15;
            this.comboBoxExMinutePointSize.Items.AddRange(new object[] {
            this.comboItem25,
            this.comboItem26,
            this.comboItem27,
            this.comboItem28});
            this.comboBoxExMinutePointSize.Location = new System.Drawing.Point(197, 112);
            this.comboBoxExMinutePointSize.Name = "comboBoxExMinutePointSize";
            this.comboBoxExMinutePointSize.Size = new System.Drawing.Size(53, 21);
            this.comboBoxExMinutePointSize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExMinutePointSize.TabIndex = 1;
            // 
            // comboItem25
            // 
            this.comboItem25.Text = "0";
            // 
            // comboItem26
            // 
            this.comboItem26.Text = "1";
            // 
            // comboItem27
            // 
            this.comboItem27.Text = "2";
            // 
            // comboItem28
            // 
            this.comboItem28.Text = "3";
            // 
            // comboBoxExMinutePointType
            // 
            this.comboBoxExMinutePointType.DisplayMember = "Text";
            this.comboBoxExMinutePointType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExMinutePointType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExMinutePointType.FormattingEnabled = true;
            this.comboBoxExMinutePointType.ItemHeight = 15;
            this.comboBoxExMinutePointType.Location = new System.Drawing.Point(88, 112);
            this.comboBoxExMinutePointType.Name = "comboBoxExMinutePointType";
            this.comboBoxExMinutePointType.Size = new System.Drawing.Size(103, 21);
            this.comboBoxExMinutePointType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExMinutePointType.TabIndex = 1;
            // 
            // comboBoxExSecondWidth
            // 
            this.comboBoxExSecondWidth.DisplayMember = "Text";
            this.comboBoxExSecondWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExSecondWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExSecondWidth.FormattingEnabled = true;
            this.comboBoxExSecondWidth.ItemHeight = 15;
            this.comboBoxExSecondWidth.Items.AddRange(new object[] {
            this.comboItem9,
            this.comboItem10,
            this.comboItem11,
            this.comboItem12,
            this.comboItem13,
            this.comboItem14,
            this.comboItem15,
            this.comboItem16});
            this.comboBoxExSecondWidth.Location = new System.Drawing.Point(88, 78);
            this.comboBoxExSecondWidth.Name = "comboBoxExSecondWidth";
            this.comboBoxExSecondWidth.Size = new System.Drawing.Size(162, 21);
            this.comboBoxExSecondWidth.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExSecondWidth.TabIndex = 1;
            // 
            // comboItem9
            // 
            this.comboItem9.Text = "1";
            // 
            // comboItem10
            // 
            this.comboItem10.Text = "2";
            // 
            // comboItem11
            // 
            this.comboItem11.Text = "3";
            // 
            // comboItem12
            // 
            this.comboItem12.Text = "4";
            // 
            // comboItem13
            // 
            this.comboItem13.Text = "5";
            // 
            // comboItem14
            // 
            this.comboItem14.Text = "6";
            // 
            // comboItem15
            // 
            this.comboItem15.Text = "7";
            // 
            // comboItem16
            // 
            this.comboItem16.Text = "8";
            // 
            // comboBoxExMinuteWidth
            // 
            this.comboBoxExMinuteWidth.DisplayMember = "Text";
            this.comboBoxExMinuteWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExMinuteWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExMinuteWidth.FormattingEnabled = true;
            this.comboBoxExMinuteWidth.ItemHeight = 15;
            this.comboBoxExMinuteWidth.Items.AddRange(new object[] {
            this.comboItem17,
            this.comboItem18,
            this.comboItem19,
            this.comboItem20,
            this.comboItem21,
            this.comboItem22,
            this.comboItem23,
            this.comboItem24});
            this.comboBoxExMinuteWidth.Location = new System.Drawing.Point(88, 44);
            this.comboBoxExMinuteWidth.Name = "comboBoxExMinuteWidth";
            this.comboBoxExMinuteWidth.Size = new System.Drawing.Size(162, 21);
            this.comboBoxExMinuteWidth.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExMinuteWidth.TabIndex = 1;
            // 
            // comboItem17
            // 
            this.comboItem17.Text = "1";
            // 
            // comboItem18
            // 
            this.comboItem18.Text = "2";
            // 
            // comboItem19
            // 
            this.comboItem19.Text = "3";
            // 
            // comboItem20
            // 
            this.comboItem20.Text = "4";
            // 
            // comboItem21
            // 
            this.comboItem21.Text = "5";
            // 
            // comboItem22
            // 
            this.comboItem22.Text = "6";
            // 
            // comboItem23
            // 
            this.comboItem23.Text = "7";
            // 
            // comboItem24
            // 
            this.comboItem24.Text = "8";
            // 
            // comboBoxExHourWidth
            // 
            this.comboBoxExHourWidth.DisplayMember = "Text";
            this.comboBoxExHourWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExHourWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExHourWidth.FormattingEnabled = true;
            this.comboBoxExHourWidth.ItemHeight = 15;
            this.comboBoxExHourWidth.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4,
            this.comboItem5,
            this.comboItem6,
            this.comboItem7,
            this.comboItem8});
            this.comboBoxExHourWidth.Location = new System.Drawing.Point(88, 10);
            this.comboBoxExHourWidth.Name = "comboBoxExHourWidth";
            this.comboBoxExHourWidth.Size = new System.Drawing.Size(162, 21);
            this.comboBoxExHourWidth.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExHourWidth.TabIndex = 1;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "1";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "2";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "3";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "4";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "5";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "6";
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "7";
            // 
            // comboItem8
            // 
            this.comboItem8.Text = "8";
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(3, 77);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(83, 23);
            this.labelX7.TabIndex = 0;
            this.labelX7.Text = "秒针宽度：";
            this.labelX7.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(3, 43);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(83, 23);
            this.labelX6.TabIndex = 0;
            this.labelX6.Text = "分针宽度：";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(3, 179);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(83, 23);
            this.labelX10.TabIndex = 0;
            this.labelX10.Text = "整点属性：";
            this.labelX10.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(3, 145);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(83, 23);
            this.labelX9.TabIndex = 0;
            this.labelX9.Text = "刻标属性：";
            this.labelX9.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(3, 111);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(83, 23);
            this.labelX8.TabIndex = 0;
            this.labelX8.Text = "分标属性：";
            this.labelX8.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(3, 9);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(83, 23);
            this.labelX5.TabIndex = 0;
            this.labelX5.Text = "时针宽度：";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Far;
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
            this.expandableSplitter1.Location = new System.Drawing.Point(149, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(6, 234);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 5;
            this.expandableSplitter1.TabStop = false;
            // 
            // Pos_panel
            // 
            this.Pos_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.Pos_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.Pos_panel.Controls.Add(this.text_zoneName);
            this.Pos_panel.Controls.Add(this.labelX16);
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
            this.Pos_panel.Size = new System.Drawing.Size(149, 234);
            this.Pos_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.Pos_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.Pos_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.Pos_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.Pos_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.Pos_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.Pos_panel.Style.GradientAngle = 90;
            this.Pos_panel.TabIndex = 4;
            // 
            // text_zoneName
            // 
            // 
            // 
            // 
            this.text_zoneName.Border.Class = "TextBoxBorder";
            this.text_zoneName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.text_zoneName.Enabled = false;
            this.text_zoneName.Location = new System.Drawing.Point(20, 26);
            this.text_zoneName.Name = "text_zoneName";
            this.text_zoneName.Size = new System.Drawing.Size(70, 21);
            this.text_zoneName.TabIndex = 3;
            // 
            // labelX16
            // 
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Location = new System.Drawing.Point(4, 3);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(75, 23);
            this.labelX16.TabIndex = 2;
            this.labelX16.Text = "名称：";
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.Location = new System.Drawing.Point(20, 183);
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownHeight.TabIndex = 1;
            // 
            // numericUpDownWidth
            // 
            this.numericUpDownWidth.Location = new System.Drawing.Point(20, 144);
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownWidth.TabIndex = 1;
            // 
            // numericUpDownY
            // 
            this.numericUpDownY.Location = new System.Drawing.Point(20, 105);
            this.numericUpDownY.Name = "numericUpDownY";
            this.numericUpDownY.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownY.TabIndex = 1;
            // 
            // numericUpDownX
            // 
            this.numericUpDownX.Location = new System.Drawing.Point(20, 66);
            this.numericUpDownX.Name = "numericUpDownX";
            this.numericUpDownX.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownX.TabIndex = 1;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(4, 170);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(48, 16);
            this.labelX4.TabIndex = 0;
            this.labelX4.Text = "高：";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(4, 126);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(48, 16);
            this.labelX3.TabIndex = 0;
            this.labelX3.Text = "宽：";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(0, 88);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(35, 16);
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "Y：";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(4, 50);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(31, 16);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "X：";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // page_Dial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.attribute_panel);
            this.Name = "page_Dial";
            this.Size = new System.Drawing.Size(1100, 234);
            this.attribute_panel.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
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
        private DevComponents.DotNetBar.PanelEx panelEx2;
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
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExJetLagType;
        private System.Windows.Forms.NumericUpDown numericUpDownFontSize;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExFont;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXShowWeek;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXShowDate;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXString;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonHourPointColor;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonPoint369Color;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonMinutePointColor;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonSecondColor;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonMinuteColor;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonHourColor;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExHourPointSize;
        private DevComponents.Editors.ComboItem comboItem33;
        private DevComponents.Editors.ComboItem comboItem34;
        private DevComponents.Editors.ComboItem comboItem35;
        private DevComponents.Editors.ComboItem comboItem36;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExHourPointType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExPoint369Size;
        private DevComponents.Editors.ComboItem comboItem29;
        private DevComponents.Editors.ComboItem comboItem30;
        private DevComponents.Editors.ComboItem comboItem31;
        private DevComponents.Editors.ComboItem comboItem32;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExPoint369Type;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExMinutePointSize;
        private DevComponents.Editors.ComboItem comboItem25;
        private DevComponents.Editors.ComboItem comboItem26;
        private DevComponents.Editors.ComboItem comboItem27;
        private DevComponents.Editors.ComboItem comboItem28;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExMinutePointType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExSecondWidth;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.Editors.ComboItem comboItem13;
        private DevComponents.Editors.ComboItem comboItem14;
        private DevComponents.Editors.ComboItem comboItem15;
        private DevComponents.Editors.ComboItem comboItem16;
        private DevComponents.Editors.ComboItem comboItem37;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExMinuteWidth;
        private DevComponents.Editors.ComboItem comboItem17;
        private DevComponents.Editors.ComboItem comboItem18;
        private DevComponents.Editors.ComboItem comboItem19;
        private DevComponents.Editors.ComboItem comboItem20;
        private DevComponents.Editors.ComboItem comboItem21;
        private DevComponents.Editors.ComboItem comboItem22;
        private DevComponents.Editors.ComboItem comboItem23;
        private DevComponents.Editors.ComboItem comboItem24;
        private DevComponents.Editors.ComboItem comboItem38;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExHourWidth;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXJetLagValue;
        private DevComponents.DotNetBar.Controls.TextBoxX text_zoneName;
        private DevComponents.DotNetBar.LabelX labelX16;
    }
}
