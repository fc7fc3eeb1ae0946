namespace LED
{
	partial class Page_DateTime
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Page_DateTime));
			this.attribute_panel = new DevComponents.DotNetBar.PanelEx();
			this.content_panel = new DevComponents.DotNetBar.PanelEx();
			this.content_panel1 = new DevComponents.DotNetBar.PanelEx();
			this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
			this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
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
			this.labelX8 = new DevComponents.DotNetBar.LabelX();
			this.textBoxXJetLagValue = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX5 = new DevComponents.DotNetBar.LabelX();
			this.comboBoxExJetLagType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.checkBoxXAlignRight = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkBoxXAlignCenter = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkBoxXAlignLeft = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.labelX7 = new DevComponents.DotNetBar.LabelX();
			this.comboBoxExDoubleLineStyle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.checkBoxXTrebleLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkBoxXDoubleLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkBoxXSingleLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.labelX6 = new DevComponents.DotNetBar.LabelX();
			this.numericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
			this.comboBoxExFont = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.colorPickerButtonWeek = new DevComponents.DotNetBar.ColorPickerButton();
			this.colorPickerButtonTime = new DevComponents.DotNetBar.ColorPickerButton();
			this.colorPickerButtonDate = new DevComponents.DotNetBar.ColorPickerButton();
			this.comboBoxExWeek = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboItem1 = new DevComponents.Editors.ComboItem();
			this.comboBoxExTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboBoxExDate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.checkBoxXWeek = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkBoxXTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkBoxXDate = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
			this.Pos_panel = new DevComponents.DotNetBar.PanelEx();
			this.text_zoneName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX9 = new DevComponents.DotNetBar.LabelX();
			this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownY = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownX = new System.Windows.Forms.NumericUpDown();
			this.labelX4 = new DevComponents.DotNetBar.LabelX();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.attribute_panel.SuspendLayout();
			this.content_panel.SuspendLayout();
			this.content_panel1.SuspendLayout();
			this.panelEx3.SuspendLayout();
			this.groupPanel5.SuspendLayout();
			this.groupPanel1.SuspendLayout();
			this.groupPanel4.SuspendLayout();
			this.groupPanel3.SuspendLayout();
			this.groupPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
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
			this.attribute_panel.Controls.Add(this.content_panel);
			this.attribute_panel.Controls.Add(this.expandableSplitter1);
			this.attribute_panel.Controls.Add(this.Pos_panel);
			this.attribute_panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.attribute_panel.Location = new System.Drawing.Point(0, 0);
			this.attribute_panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.attribute_panel.Name = "attribute_panel";
			this.attribute_panel.Size = new System.Drawing.Size(1456, 292);
			this.attribute_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.attribute_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.attribute_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.attribute_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.attribute_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.attribute_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.attribute_panel.Style.GradientAngle = 90;
			this.attribute_panel.TabIndex = 0;
			// 
			// content_panel
			// 
			this.content_panel.CanvasColor = System.Drawing.SystemColors.Control;
			this.content_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.content_panel.Controls.Add(this.content_panel1);
			this.content_panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.content_panel.Location = new System.Drawing.Point(141, 0);
			this.content_panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.content_panel.Name = "content_panel";
			this.content_panel.Size = new System.Drawing.Size(1315, 292);
			this.content_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.content_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.content_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.content_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.content_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.content_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.content_panel.Style.GradientAngle = 90;
			this.content_panel.TabIndex = 4;
			// 
			// content_panel1
			// 
			this.content_panel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.content_panel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.content_panel1.Controls.Add(this.panelEx3);
			this.content_panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.content_panel1.Location = new System.Drawing.Point(0, 0);
			this.content_panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.content_panel1.Name = "content_panel1";
			this.content_panel1.Size = new System.Drawing.Size(1315, 292);
			this.content_panel1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.content_panel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.content_panel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.content_panel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.content_panel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.content_panel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.content_panel1.Style.GradientAngle = 90;
			this.content_panel1.TabIndex = 12;
			// 
			// panelEx3
			// 
			this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelEx3.Controls.Add(this.groupPanel5);
			this.panelEx3.Controls.Add(this.groupPanel1);
			this.panelEx3.Controls.Add(this.groupPanel4);
			this.panelEx3.Controls.Add(this.groupPanel3);
			this.panelEx3.Controls.Add(this.groupPanel2);
			this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx3.Location = new System.Drawing.Point(0, 0);
			this.panelEx3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panelEx3.Name = "panelEx3";
			this.panelEx3.Size = new System.Drawing.Size(1315, 292);
			this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx3.Style.GradientAngle = 90;
			this.panelEx3.TabIndex = 2;
			// 
			// groupPanel5
			// 
			this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel5.Controls.Add(this.bmpComboBoxFullColor);
			this.groupPanel5.Controls.Add(this.bmpComboBoxDoubleColor);
			this.groupPanel5.Controls.Add(this.bmpComboBoxSingleColor);
			this.groupPanel5.Controls.Add(this.labelX12);
			this.groupPanel5.Controls.Add(this.labelX11);
			this.groupPanel5.Controls.Add(this.comboBoxExBorderSpeed);
			this.groupPanel5.Controls.Add(this.comboBoxExBorderPlayType);
			this.groupPanel5.Controls.Add(this.checkBoxXFullColor);
			this.groupPanel5.Controls.Add(this.checkBoxXDoubleColor);
			this.groupPanel5.Controls.Add(this.checkBoxXSingleColor);
			this.groupPanel5.Controls.Add(this.chkBoxXEnabled);
			this.groupPanel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupPanel5.Location = new System.Drawing.Point(870, 0);
			this.groupPanel5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupPanel5.Name = "groupPanel5";
			this.groupPanel5.Size = new System.Drawing.Size(285, 292);
			this.groupPanel5.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.groupPanel5.Style.BackColorGradientAngle = 90;
			this.groupPanel5.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel5.Style.BorderBottomWidth = 1;
			this.groupPanel5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel5.Style.BorderLeftWidth = 1;
			this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel5.Style.BorderRightWidth = 1;
			this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel5.Style.BorderTopWidth = 1;
			this.groupPanel5.Style.CornerDiameter = 4;
			this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanel5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel5.TabIndex = 13;
			this.groupPanel5.Text = "边框";
			// 
			// bmpComboBoxFullColor
			// 
			this.bmpComboBoxFullColor.DisableInternalDrawing = true;
			this.bmpComboBoxFullColor.DisplayMember = "Text";
			this.bmpComboBoxFullColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.bmpComboBoxFullColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.bmpComboBoxFullColor.FormattingEnabled = true;
			this.bmpComboBoxFullColor.ItemHeight = 15;
			this.bmpComboBoxFullColor.Location = new System.Drawing.Point(108, 115);
			this.bmpComboBoxFullColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.bmpComboBoxFullColor.Name = "bmpComboBoxFullColor";
			this.bmpComboBoxFullColor.Size = new System.Drawing.Size(154, 21);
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
			this.bmpComboBoxDoubleColor.Location = new System.Drawing.Point(108, 71);
			this.bmpComboBoxDoubleColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.bmpComboBoxDoubleColor.Name = "bmpComboBoxDoubleColor";
			this.bmpComboBoxDoubleColor.Size = new System.Drawing.Size(154, 21);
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
			this.bmpComboBoxSingleColor.Location = new System.Drawing.Point(108, 28);
			this.bmpComboBoxSingleColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.bmpComboBoxSingleColor.Name = "bmpComboBoxSingleColor";
			this.bmpComboBoxSingleColor.Size = new System.Drawing.Size(154, 21);
			this.bmpComboBoxSingleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.bmpComboBoxSingleColor.TabIndex = 16;
			// 
			// labelX12
			// 
			this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX12.Location = new System.Drawing.Point(7, 204);
			this.labelX12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelX12.Name = "labelX12";
			this.labelX12.Size = new System.Drawing.Size(96, 24);
			this.labelX12.TabIndex = 13;
			this.labelX12.Text = "播放速度：";
			this.labelX12.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// labelX11
			// 
			this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX11.Location = new System.Drawing.Point(7, 160);
			this.labelX11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelX11.Name = "labelX11";
			this.labelX11.Size = new System.Drawing.Size(96, 24);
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
			this.comboBoxExBorderSpeed.Location = new System.Drawing.Point(108, 202);
			this.comboBoxExBorderSpeed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.comboBoxExBorderSpeed.Name = "comboBoxExBorderSpeed";
			this.comboBoxExBorderSpeed.Size = new System.Drawing.Size(154, 21);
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
			this.comboBoxExBorderPlayType.Location = new System.Drawing.Point(108, 159);
			this.comboBoxExBorderPlayType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.comboBoxExBorderPlayType.Name = "comboBoxExBorderPlayType";
			this.comboBoxExBorderPlayType.Size = new System.Drawing.Size(154, 21);
			this.comboBoxExBorderPlayType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExBorderPlayType.TabIndex = 10;
			// 
			// checkBoxXFullColor
			// 
			this.checkBoxXFullColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXFullColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXFullColor.Location = new System.Drawing.Point(7, 119);
			this.checkBoxXFullColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxXFullColor.Name = "checkBoxXFullColor";
			this.checkBoxXFullColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.checkBoxXFullColor.Size = new System.Drawing.Size(96, 19);
			this.checkBoxXFullColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXFullColor.TabIndex = 7;
			this.checkBoxXFullColor.Text = "七彩";
			// 
			// checkBoxXDoubleColor
			// 
			this.checkBoxXDoubleColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXDoubleColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXDoubleColor.Location = new System.Drawing.Point(7, 75);
			this.checkBoxXDoubleColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxXDoubleColor.Name = "checkBoxXDoubleColor";
			this.checkBoxXDoubleColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.checkBoxXDoubleColor.Size = new System.Drawing.Size(96, 19);
			this.checkBoxXDoubleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXDoubleColor.TabIndex = 8;
			this.checkBoxXDoubleColor.Text = "双色";
			// 
			// checkBoxXSingleColor
			// 
			this.checkBoxXSingleColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXSingleColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXSingleColor.Checked = true;
			this.checkBoxXSingleColor.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxXSingleColor.CheckValue = "Y";
			this.checkBoxXSingleColor.Location = new System.Drawing.Point(7, 31);
			this.checkBoxXSingleColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxXSingleColor.Name = "checkBoxXSingleColor";
			this.checkBoxXSingleColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.checkBoxXSingleColor.Size = new System.Drawing.Size(96, 19);
			this.checkBoxXSingleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXSingleColor.TabIndex = 9;
			this.checkBoxXSingleColor.Text = "单色";
			// 
			// chkBoxXEnabled
			// 
			this.chkBoxXEnabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkBoxXEnabled.Location = new System.Drawing.Point(19, -6);
			this.chkBoxXEnabled.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.chkBoxXEnabled.Name = "chkBoxXEnabled";
			this.chkBoxXEnabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chkBoxXEnabled.Size = new System.Drawing.Size(86, 29);
			this.chkBoxXEnabled.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkBoxXEnabled.TabIndex = 6;
			this.chkBoxXEnabled.Text = "分区边框";
			// 
			// groupPanel1
			// 
			this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel1.Controls.Add(this.labelX8);
			this.groupPanel1.Controls.Add(this.textBoxXJetLagValue);
			this.groupPanel1.Controls.Add(this.labelX5);
			this.groupPanel1.Controls.Add(this.comboBoxExJetLagType);
			this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupPanel1.Location = new System.Drawing.Point(688, 0);
			this.groupPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new System.Drawing.Size(182, 292);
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
			this.groupPanel1.TabIndex = 6;
			this.groupPanel1.Text = "时差";
			// 
			// labelX8
			// 
			this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX8.Location = new System.Drawing.Point(12, 40);
			this.labelX8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelX8.Name = "labelX8";
			this.labelX8.Size = new System.Drawing.Size(161, 28);
			this.labelX8.TabIndex = 3;
			this.labelX8.Text = "类型:";
			// 
			// textBoxXJetLagValue
			// 
			this.textBoxXJetLagValue.Border.Class = "TextBoxBorder";
			this.textBoxXJetLagValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxXJetLagValue.Location = new System.Drawing.Point(12, 167);
			this.textBoxXJetLagValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxXJetLagValue.Name = "textBoxXJetLagValue";
			this.textBoxXJetLagValue.Size = new System.Drawing.Size(139, 21);
			this.textBoxXJetLagValue.TabIndex = 2;
			this.textBoxXJetLagValue.Text = "0";
			// 
			// labelX5
			// 
			this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX5.Location = new System.Drawing.Point(12, 141);
			this.labelX5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelX5.Name = "labelX5";
			this.labelX5.Size = new System.Drawing.Size(117, 22);
			this.labelX5.TabIndex = 1;
			this.labelX5.Text = "时：";
			// 
			// comboBoxExJetLagType
			// 
			this.comboBoxExJetLagType.DisplayMember = "Text";
			this.comboBoxExJetLagType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxExJetLagType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExJetLagType.DropDownWidth = 119;
			this.comboBoxExJetLagType.FormattingEnabled = true;
			this.comboBoxExJetLagType.ItemHeight = 15;
			this.comboBoxExJetLagType.Location = new System.Drawing.Point(12, 76);
			this.comboBoxExJetLagType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.comboBoxExJetLagType.Name = "comboBoxExJetLagType";
			this.comboBoxExJetLagType.Size = new System.Drawing.Size(138, 21);
			this.comboBoxExJetLagType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExJetLagType.TabIndex = 0;
			// 
			// groupPanel4
			// 
			this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel4.Controls.Add(this.checkBoxXAlignRight);
			this.groupPanel4.Controls.Add(this.checkBoxXAlignCenter);
			this.groupPanel4.Controls.Add(this.checkBoxXAlignLeft);
			this.groupPanel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupPanel4.Location = new System.Drawing.Point(513, 0);
			this.groupPanel4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupPanel4.Name = "groupPanel4";
			this.groupPanel4.Size = new System.Drawing.Size(175, 292);
			this.groupPanel4.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.groupPanel4.Style.BackColorGradientAngle = 90;
			this.groupPanel4.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel4.Style.BorderBottomWidth = 1;
			this.groupPanel4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel4.Style.BorderLeftWidth = 1;
			this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel4.Style.BorderRightWidth = 1;
			this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel4.Style.BorderTopWidth = 1;
			this.groupPanel4.Style.CornerDiameter = 4;
			this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanel4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel4.TabIndex = 5;
			this.groupPanel4.Text = "对齐方式";
			// 
			// checkBoxXAlignRight
			// 
			this.checkBoxXAlignRight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXAlignRight.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXAlignRight.Location = new System.Drawing.Point(21, 178);
			this.checkBoxXAlignRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxXAlignRight.Name = "checkBoxXAlignRight";
			this.checkBoxXAlignRight.Size = new System.Drawing.Size(142, 29);
			this.checkBoxXAlignRight.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXAlignRight.TabIndex = 2;
			this.checkBoxXAlignRight.Text = "居右";
			// 
			// checkBoxXAlignCenter
			// 
			this.checkBoxXAlignCenter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXAlignCenter.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXAlignCenter.Checked = true;
			this.checkBoxXAlignCenter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxXAlignCenter.CheckValue = "Y";
			this.checkBoxXAlignCenter.Location = new System.Drawing.Point(21, 113);
			this.checkBoxXAlignCenter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxXAlignCenter.Name = "checkBoxXAlignCenter";
			this.checkBoxXAlignCenter.Size = new System.Drawing.Size(142, 29);
			this.checkBoxXAlignCenter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXAlignCenter.TabIndex = 1;
			this.checkBoxXAlignCenter.Text = "居中";
			// 
			// checkBoxXAlignLeft
			// 
			this.checkBoxXAlignLeft.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXAlignLeft.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXAlignLeft.Location = new System.Drawing.Point(21, 48);
			this.checkBoxXAlignLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxXAlignLeft.Name = "checkBoxXAlignLeft";
			this.checkBoxXAlignLeft.Size = new System.Drawing.Size(142, 29);
			this.checkBoxXAlignLeft.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXAlignLeft.TabIndex = 0;
			this.checkBoxXAlignLeft.Text = "居左";
			// 
			// groupPanel3
			// 
			this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel3.Controls.Add(this.labelX7);
			this.groupPanel3.Controls.Add(this.comboBoxExDoubleLineStyle);
			this.groupPanel3.Controls.Add(this.checkBoxXTrebleLine);
			this.groupPanel3.Controls.Add(this.checkBoxXDoubleLine);
			this.groupPanel3.Controls.Add(this.checkBoxXSingleLine);
			this.groupPanel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupPanel3.Location = new System.Drawing.Point(310, 0);
			this.groupPanel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupPanel3.Name = "groupPanel3";
			this.groupPanel3.Size = new System.Drawing.Size(203, 292);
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
			this.groupPanel3.TabIndex = 4;
			this.groupPanel3.Text = "排列方式";
			// 
			// labelX7
			// 
			this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX7.Location = new System.Drawing.Point(33, 161);
			this.labelX7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelX7.Name = "labelX7";
			this.labelX7.Size = new System.Drawing.Size(97, 32);
			this.labelX7.TabIndex = 4;
			this.labelX7.Text = "双行样式:";
			this.labelX7.WordWrap = true;
			// 
			// comboBoxExDoubleLineStyle
			// 
			this.comboBoxExDoubleLineStyle.DisplayMember = "Text";
			this.comboBoxExDoubleLineStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxExDoubleLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExDoubleLineStyle.FormattingEnabled = true;
			this.comboBoxExDoubleLineStyle.ItemHeight = 15;
			this.comboBoxExDoubleLineStyle.Location = new System.Drawing.Point(33, 196);
			this.comboBoxExDoubleLineStyle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.comboBoxExDoubleLineStyle.Name = "comboBoxExDoubleLineStyle";
			this.comboBoxExDoubleLineStyle.Size = new System.Drawing.Size(115, 21);
			this.comboBoxExDoubleLineStyle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExDoubleLineStyle.TabIndex = 3;
			// 
			// checkBoxXTrebleLine
			// 
			this.checkBoxXTrebleLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXTrebleLine.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXTrebleLine.Location = new System.Drawing.Point(33, 122);
			this.checkBoxXTrebleLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxXTrebleLine.Name = "checkBoxXTrebleLine";
			this.checkBoxXTrebleLine.Size = new System.Drawing.Size(127, 29);
			this.checkBoxXTrebleLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXTrebleLine.TabIndex = 2;
			this.checkBoxXTrebleLine.Text = "三行排列";
			// 
			// checkBoxXDoubleLine
			// 
			this.checkBoxXDoubleLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXDoubleLine.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXDoubleLine.Location = new System.Drawing.Point(33, 65);
			this.checkBoxXDoubleLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxXDoubleLine.Name = "checkBoxXDoubleLine";
			this.checkBoxXDoubleLine.Size = new System.Drawing.Size(127, 29);
			this.checkBoxXDoubleLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXDoubleLine.TabIndex = 1;
			this.checkBoxXDoubleLine.Text = "双行排列";
			// 
			// checkBoxXSingleLine
			// 
			this.checkBoxXSingleLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXSingleLine.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXSingleLine.Checked = true;
			this.checkBoxXSingleLine.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxXSingleLine.CheckValue = "Y";
			this.checkBoxXSingleLine.Location = new System.Drawing.Point(33, 8);
			this.checkBoxXSingleLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxXSingleLine.Name = "checkBoxXSingleLine";
			this.checkBoxXSingleLine.Size = new System.Drawing.Size(127, 29);
			this.checkBoxXSingleLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXSingleLine.TabIndex = 0;
			this.checkBoxXSingleLine.Text = "单行排列";
			// 
			// groupPanel2
			// 
			this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel2.Controls.Add(this.labelX6);
			this.groupPanel2.Controls.Add(this.numericUpDownFontSize);
			this.groupPanel2.Controls.Add(this.comboBoxExFont);
			this.groupPanel2.Controls.Add(this.colorPickerButtonWeek);
			this.groupPanel2.Controls.Add(this.colorPickerButtonTime);
			this.groupPanel2.Controls.Add(this.colorPickerButtonDate);
			this.groupPanel2.Controls.Add(this.comboBoxExWeek);
			this.groupPanel2.Controls.Add(this.comboBoxExTime);
			this.groupPanel2.Controls.Add(this.comboBoxExDate);
			this.groupPanel2.Controls.Add(this.checkBoxXWeek);
			this.groupPanel2.Controls.Add(this.checkBoxXTime);
			this.groupPanel2.Controls.Add(this.checkBoxXDate);
			this.groupPanel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupPanel2.Location = new System.Drawing.Point(0, 0);
			this.groupPanel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupPanel2.Name = "groupPanel2";
			this.groupPanel2.Size = new System.Drawing.Size(310, 292);
			this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.groupPanel2.Style.BackColorGradientAngle = 90;
			this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderBottomWidth = 1;
			this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderLeftWidth = 1;
			this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderRightWidth = 1;
			this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderTopWidth = 1;
			this.groupPanel2.Style.CornerDiameter = 4;
			this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel2.TabIndex = 2;
			this.groupPanel2.Text = "格式";
			// 
			// labelX6
			// 
			this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX6.Location = new System.Drawing.Point(9, 182);
			this.labelX6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelX6.Name = "labelX6";
			this.labelX6.Size = new System.Drawing.Size(83, 22);
			this.labelX6.TabIndex = 18;
			this.labelX6.Text = "字体:";
			this.labelX6.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// numericUpDownFontSize
			// 
			this.numericUpDownFontSize.Location = new System.Drawing.Point(253, 183);
			this.numericUpDownFontSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.numericUpDownFontSize.Name = "numericUpDownFontSize";
			this.numericUpDownFontSize.Size = new System.Drawing.Size(41, 21);
			this.numericUpDownFontSize.TabIndex = 17;
			// 
			// comboBoxExFont
			// 
			this.comboBoxExFont.DisplayMember = "Text";
			this.comboBoxExFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxExFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExFont.FormattingEnabled = true;
			this.comboBoxExFont.ItemHeight = 15;
			this.comboBoxExFont.Location = new System.Drawing.Point(99, 183);
			this.comboBoxExFont.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.comboBoxExFont.Name = "comboBoxExFont";
			this.comboBoxExFont.Size = new System.Drawing.Size(146, 21);
			this.comboBoxExFont.Sorted = true;
			this.comboBoxExFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExFont.TabIndex = 16;
			// 
			// colorPickerButtonWeek
			// 
			this.colorPickerButtonWeek.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.colorPickerButtonWeek.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.colorPickerButtonWeek.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonWeek.Image")));
			this.colorPickerButtonWeek.Location = new System.Drawing.Point(253, 122);
			this.colorPickerButtonWeek.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.colorPickerButtonWeek.Name = "colorPickerButtonWeek";
			this.colorPickerButtonWeek.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
			this.colorPickerButtonWeek.Size = new System.Drawing.Size(42, 28);
			this.colorPickerButtonWeek.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.colorPickerButtonWeek.TabIndex = 15;
			// 
			// colorPickerButtonTime
			// 
			this.colorPickerButtonTime.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.colorPickerButtonTime.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.colorPickerButtonTime.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonTime.Image")));
			this.colorPickerButtonTime.Location = new System.Drawing.Point(253, 65);
			this.colorPickerButtonTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.colorPickerButtonTime.Name = "colorPickerButtonTime";
			this.colorPickerButtonTime.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
			this.colorPickerButtonTime.Size = new System.Drawing.Size(42, 28);
			this.colorPickerButtonTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.colorPickerButtonTime.TabIndex = 14;
			// 
			// colorPickerButtonDate
			// 
			this.colorPickerButtonDate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.colorPickerButtonDate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.colorPickerButtonDate.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonDate.Image")));
			this.colorPickerButtonDate.Location = new System.Drawing.Point(253, 8);
			this.colorPickerButtonDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.colorPickerButtonDate.Name = "colorPickerButtonDate";
			this.colorPickerButtonDate.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
			this.colorPickerButtonDate.Size = new System.Drawing.Size(42, 28);
			this.colorPickerButtonDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.colorPickerButtonDate.TabIndex = 13;
			// 
			// comboBoxExWeek
			// 
			this.comboBoxExWeek.DisplayMember = "Text";
			this.comboBoxExWeek.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxExWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExWeek.FormattingEnabled = true;
			this.comboBoxExWeek.ItemHeight = 15;
			this.comboBoxExWeek.Items.AddRange(new object[] {
									this.comboItem1});
			this.comboBoxExWeek.Location = new System.Drawing.Point(99, 126);
			this.comboBoxExWeek.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.comboBoxExWeek.Name = "comboBoxExWeek";
			this.comboBoxExWeek.Size = new System.Drawing.Size(146, 21);
			this.comboBoxExWeek.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExWeek.TabIndex = 12;
			// 
			// comboItem1
			// 
			this.comboItem1.Text = "星期一";
			// 
			// comboBoxExTime
			// 
			this.comboBoxExTime.DisplayMember = "Text";
			this.comboBoxExTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxExTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExTime.FormattingEnabled = true;
			this.comboBoxExTime.ItemHeight = 15;
			this.comboBoxExTime.Location = new System.Drawing.Point(99, 69);
			this.comboBoxExTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.comboBoxExTime.Name = "comboBoxExTime";
			this.comboBoxExTime.Size = new System.Drawing.Size(146, 21);
			this.comboBoxExTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExTime.TabIndex = 11;
			// 
			// comboBoxExDate
			// 
			this.comboBoxExDate.DisplayMember = "Text";
			this.comboBoxExDate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxExDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExDate.FormattingEnabled = true;
			this.comboBoxExDate.ItemHeight = 15;
			this.comboBoxExDate.Location = new System.Drawing.Point(99, 12);
			this.comboBoxExDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.comboBoxExDate.Name = "comboBoxExDate";
			this.comboBoxExDate.Size = new System.Drawing.Size(146, 21);
			this.comboBoxExDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExDate.TabIndex = 10;
			// 
			// checkBoxXWeek
			// 
			this.checkBoxXWeek.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXWeek.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
			this.checkBoxXWeek.Location = new System.Drawing.Point(6, 122);
			this.checkBoxXWeek.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxXWeek.Name = "checkBoxXWeek";
			this.checkBoxXWeek.Size = new System.Drawing.Size(83, 29);
			this.checkBoxXWeek.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXWeek.TabIndex = 7;
			this.checkBoxXWeek.Text = "星期";
			// 
			// checkBoxXTime
			// 
			this.checkBoxXTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXTime.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
			this.checkBoxXTime.Location = new System.Drawing.Point(6, 65);
			this.checkBoxXTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxXTime.Name = "checkBoxXTime";
			this.checkBoxXTime.Size = new System.Drawing.Size(83, 29);
			this.checkBoxXTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXTime.TabIndex = 8;
			this.checkBoxXTime.Text = "时间";
			// 
			// checkBoxXDate
			// 
			this.checkBoxXDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXDate.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
			this.checkBoxXDate.Location = new System.Drawing.Point(6, 8);
			this.checkBoxXDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxXDate.Name = "checkBoxXDate";
			this.checkBoxXDate.Size = new System.Drawing.Size(83, 29);
			this.checkBoxXDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXDate.TabIndex = 9;
			this.checkBoxXDate.Text = "日期";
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
			this.expandableSplitter1.Location = new System.Drawing.Point(134, 0);
			this.expandableSplitter1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.expandableSplitter1.Name = "expandableSplitter1";
			this.expandableSplitter1.Size = new System.Drawing.Size(7, 292);
			this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
			this.expandableSplitter1.TabIndex = 3;
			this.expandableSplitter1.TabStop = false;
			// 
			// Pos_panel
			// 
			this.Pos_panel.CanvasColor = System.Drawing.SystemColors.Control;
			this.Pos_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.Pos_panel.Controls.Add(this.text_zoneName);
			this.Pos_panel.Controls.Add(this.labelX9);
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
			this.Pos_panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Pos_panel.Name = "Pos_panel";
			this.Pos_panel.Size = new System.Drawing.Size(134, 292);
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
			this.text_zoneName.Border.Class = "TextBoxBorder";
			this.text_zoneName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.text_zoneName.Enabled = false;
			this.text_zoneName.Location = new System.Drawing.Point(14, 29);
			this.text_zoneName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.text_zoneName.Name = "text_zoneName";
			this.text_zoneName.Size = new System.Drawing.Size(82, 21);
			this.text_zoneName.TabIndex = 3;
			// 
			// labelX9
			// 
			this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX9.Location = new System.Drawing.Point(3, 4);
			this.labelX9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelX9.Name = "labelX9";
			this.labelX9.Size = new System.Drawing.Size(87, 29);
			this.labelX9.TabIndex = 2;
			this.labelX9.Text = "名称：";
			// 
			// numericUpDownHeight
			// 
			this.numericUpDownHeight.Location = new System.Drawing.Point(14, 212);
			this.numericUpDownHeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.numericUpDownHeight.Name = "numericUpDownHeight";
			this.numericUpDownHeight.Size = new System.Drawing.Size(81, 21);
			this.numericUpDownHeight.TabIndex = 1;
			// 
			// numericUpDownWidth
			// 
			this.numericUpDownWidth.Location = new System.Drawing.Point(14, 169);
			this.numericUpDownWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.numericUpDownWidth.Name = "numericUpDownWidth";
			this.numericUpDownWidth.Size = new System.Drawing.Size(81, 21);
			this.numericUpDownWidth.TabIndex = 1;
			// 
			// numericUpDownY
			// 
			this.numericUpDownY.Location = new System.Drawing.Point(14, 122);
			this.numericUpDownY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.numericUpDownY.Name = "numericUpDownY";
			this.numericUpDownY.Size = new System.Drawing.Size(81, 21);
			this.numericUpDownY.TabIndex = 1;
			// 
			// numericUpDownX
			// 
			this.numericUpDownX.Location = new System.Drawing.Point(14, 80);
			this.numericUpDownX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.numericUpDownX.Name = "numericUpDownX";
			this.numericUpDownX.Size = new System.Drawing.Size(81, 21);
			this.numericUpDownX.TabIndex = 1;
			// 
			// labelX4
			// 
			this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX4.Location = new System.Drawing.Point(3, 196);
			this.labelX4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelX4.Name = "labelX4";
			this.labelX4.Size = new System.Drawing.Size(61, 18);
			this.labelX4.TabIndex = 0;
			this.labelX4.Text = "高：";
			// 
			// labelX3
			// 
			this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX3.Location = new System.Drawing.Point(3, 151);
			this.labelX3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelX3.Name = "labelX3";
			this.labelX3.Size = new System.Drawing.Size(61, 18);
			this.labelX3.TabIndex = 0;
			this.labelX3.Text = "宽：";
			// 
			// labelX2
			// 
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Location = new System.Drawing.Point(3, 106);
			this.labelX2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(37, 18);
			this.labelX2.TabIndex = 0;
			this.labelX2.Text = "Y：";
			// 
			// labelX1
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(3, 62);
			this.labelX1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(37, 18);
			this.labelX1.TabIndex = 0;
			this.labelX1.Text = "X：";
			// 
			// Page_DateTime
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.attribute_panel);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "Page_DateTime";
			this.Size = new System.Drawing.Size(1456, 292);
			this.attribute_panel.ResumeLayout(false);
			this.content_panel.ResumeLayout(false);
			this.content_panel1.ResumeLayout(false);
			this.panelEx3.ResumeLayout(false);
			this.groupPanel5.ResumeLayout(false);
			this.groupPanel1.ResumeLayout(false);
			this.groupPanel4.ResumeLayout(false);
			this.groupPanel3.ResumeLayout(false);
			this.groupPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
			this.Pos_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
			this.ResumeLayout(false);
		}
		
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
		private DevComponents.DotNetBar.PanelEx content_panel;
		private DevComponents.DotNetBar.PanelEx content_panel1;
		private DevComponents.DotNetBar.PanelEx panelEx3;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
		private DevComponents.DotNetBar.LabelX labelX8;
		private DevComponents.DotNetBar.Controls.TextBoxX textBoxXJetLagValue;
		private DevComponents.DotNetBar.LabelX labelX5;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExJetLagType;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXAlignRight;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXAlignCenter;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXAlignLeft;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
		private DevComponents.DotNetBar.LabelX labelX7;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExDoubleLineStyle;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXTrebleLine;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXDoubleLine;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSingleLine;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
		private DevComponents.DotNetBar.LabelX labelX6;
		private System.Windows.Forms.NumericUpDown numericUpDownFontSize;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExFont;
		private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonWeek;
		private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonTime;
		private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonDate;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExWeek;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExTime;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExDate;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXWeek;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXTime;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXDate;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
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
		private DevComponents.Editors.ComboItem comboItem1;
		private DevComponents.DotNetBar.Controls.TextBoxX text_zoneName;
		private DevComponents.DotNetBar.LabelX labelX9;
	}
}
