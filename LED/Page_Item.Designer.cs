namespace LED
{
    partial class Page_Item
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.attribute_panel = new DevComponents.DotNetBar.PanelEx();
            this.groupPanelBorder = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.bmpComboBoxFullColor = new LEDEntity.BmpComboBox();
            this.bmpComboBoxDoubleColor = new LEDEntity.BmpComboBox();
            this.bmpComboBoxSingleColor = new LEDEntity.BmpComboBox();
            this.chkBoxXEnabled = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.comboBoxExBorderSpeed = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExBorderPlayType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxXFullColor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXDoubleColor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXSingleColor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxXPlayByTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXPlayByDate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxXPlayByWeek = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXSunday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXSaturday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXFriday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXThursday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXWednesday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXTuesday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXMonday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.dateTimePickerEndTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerBeginTime = new System.Windows.Forms.DateTimePicker();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.dateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerBeginDate = new System.Windows.Forms.DateTimePicker();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.comboBoxExPlayCount = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.checkBoxXPlayByCount = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXEndlessPLay = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.attribute_panel.SuspendLayout();
            this.groupPanelBorder.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // attribute_panel
            // 
            this.attribute_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.attribute_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.attribute_panel.Controls.Add(this.groupPanelBorder);
            this.attribute_panel.Controls.Add(this.groupPanel2);
            this.attribute_panel.Controls.Add(this.groupPanel1);
            this.attribute_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attribute_panel.Location = new System.Drawing.Point(0, 0);
            this.attribute_panel.Name = "attribute_panel";
            this.attribute_panel.Size = new System.Drawing.Size(1039, 234);
            this.attribute_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.attribute_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.attribute_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.attribute_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.attribute_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.attribute_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.attribute_panel.Style.GradientAngle = 90;
            this.attribute_panel.TabIndex = 0;
            // 
            // groupPanelBorder
            // 
            this.groupPanelBorder.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelBorder.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.groupPanelBorder.Controls.Add(this.bmpComboBoxFullColor);
            this.groupPanelBorder.Controls.Add(this.bmpComboBoxDoubleColor);
            this.groupPanelBorder.Controls.Add(this.bmpComboBoxSingleColor);
            this.groupPanelBorder.Controls.Add(this.chkBoxXEnabled);
            this.groupPanelBorder.Controls.Add(this.comboBoxExBorderSpeed);
            this.groupPanelBorder.Controls.Add(this.comboBoxExBorderPlayType);
            this.groupPanelBorder.Controls.Add(this.labelX6);
            this.groupPanelBorder.Controls.Add(this.labelX5);
            this.groupPanelBorder.Controls.Add(this.checkBoxXFullColor);
            this.groupPanelBorder.Controls.Add(this.checkBoxXDoubleColor);
            this.groupPanelBorder.Controls.Add(this.checkBoxXSingleColor);
            this.groupPanelBorder.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupPanelBorder.Location = new System.Drawing.Point(695, 0);
            this.groupPanelBorder.Name = "groupPanelBorder";
            this.groupPanelBorder.Size = new System.Drawing.Size(257, 234);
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
            this.groupPanelBorder.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelBorder.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelBorder.TabIndex = 4;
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
            this.bmpComboBoxFullColor.Location = new System.Drawing.Point(110, 104);
            this.bmpComboBoxFullColor.Name = "bmpComboBoxFullColor";
            this.bmpComboBoxFullColor.Size = new System.Drawing.Size(135, 21);
            this.bmpComboBoxFullColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bmpComboBoxFullColor.TabIndex = 20;
            // 
            // bmpComboBoxDoubleColor
            // 
            this.bmpComboBoxDoubleColor.DisableInternalDrawing = true;
            this.bmpComboBoxDoubleColor.DisplayMember = "Text";
            this.bmpComboBoxDoubleColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.bmpComboBoxDoubleColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bmpComboBoxDoubleColor.FormattingEnabled = true;
            this.bmpComboBoxDoubleColor.ItemHeight = 15;
            this.bmpComboBoxDoubleColor.Location = new System.Drawing.Point(110, 69);
            this.bmpComboBoxDoubleColor.Name = "bmpComboBoxDoubleColor";
            this.bmpComboBoxDoubleColor.Size = new System.Drawing.Size(135, 21);
            this.bmpComboBoxDoubleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bmpComboBoxDoubleColor.TabIndex = 19;
            // 
            // bmpComboBoxSingleColor
            // 
            this.bmpComboBoxSingleColor.DisableInternalDrawing = true;
            this.bmpComboBoxSingleColor.DisplayMember = "Text";
            this.bmpComboBoxSingleColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.bmpComboBoxSingleColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bmpComboBoxSingleColor.FormattingEnabled = true;
            this.bmpComboBoxSingleColor.ItemHeight = 15;
            this.bmpComboBoxSingleColor.Location = new System.Drawing.Point(110, 34);
            this.bmpComboBoxSingleColor.Name = "bmpComboBoxSingleColor";
            this.bmpComboBoxSingleColor.Size = new System.Drawing.Size(135, 21);
            this.bmpComboBoxSingleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bmpComboBoxSingleColor.TabIndex = 18;
            // 
            // chkBoxXEnabled
            // 
            this.chkBoxXEnabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxXEnabled.Location = new System.Drawing.Point(4, 3);
            this.chkBoxXEnabled.Name = "chkBoxXEnabled";
            this.chkBoxXEnabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkBoxXEnabled.Size = new System.Drawing.Size(96, 14);
            this.chkBoxXEnabled.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxXEnabled.TabIndex = 17;
            this.chkBoxXEnabled.Text = "主边框";
            // 
            // comboBoxExBorderSpeed
            // 
            this.comboBoxExBorderSpeed.DisplayMember = "Text";
            this.comboBoxExBorderSpeed.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExBorderSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExBorderSpeed.FormattingEnabled = true;
            this.comboBoxExBorderSpeed.ItemHeight = 15;
            this.comboBoxExBorderSpeed.Location = new System.Drawing.Point(109, 174);
            this.comboBoxExBorderSpeed.Name = "comboBoxExBorderSpeed";
            this.comboBoxExBorderSpeed.Size = new System.Drawing.Size(135, 21);
            this.comboBoxExBorderSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExBorderSpeed.TabIndex = 16;
            // 
            // comboBoxExBorderPlayType
            // 
            this.comboBoxExBorderPlayType.DisplayMember = "Text";
            this.comboBoxExBorderPlayType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExBorderPlayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExBorderPlayType.DropDownWidth = 240;
            this.comboBoxExBorderPlayType.FormattingEnabled = true;
            this.comboBoxExBorderPlayType.ItemHeight = 15;
            this.comboBoxExBorderPlayType.Location = new System.Drawing.Point(109, 139);
            this.comboBoxExBorderPlayType.Name = "comboBoxExBorderPlayType";
            this.comboBoxExBorderPlayType.Size = new System.Drawing.Size(135, 21);
            this.comboBoxExBorderPlayType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExBorderPlayType.TabIndex = 15;
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(4, 177);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(100, 15);
            this.labelX6.TabIndex = 14;
            this.labelX6.Text = "播放速度：";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(4, 142);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(100, 15);
            this.labelX5.TabIndex = 13;
            this.labelX5.Text = "播放方式：";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // checkBoxXFullColor
            // 
            this.checkBoxXFullColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXFullColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXFullColor.Location = new System.Drawing.Point(3, 107);
            this.checkBoxXFullColor.Name = "checkBoxXFullColor";
            this.checkBoxXFullColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxXFullColor.Size = new System.Drawing.Size(100, 15);
            this.checkBoxXFullColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXFullColor.TabIndex = 7;
            this.checkBoxXFullColor.Text = "七彩";
            // 
            // checkBoxXDoubleColor
            // 
            this.checkBoxXDoubleColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXDoubleColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXDoubleColor.Location = new System.Drawing.Point(3, 72);
            this.checkBoxXDoubleColor.Name = "checkBoxXDoubleColor";
            this.checkBoxXDoubleColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxXDoubleColor.Size = new System.Drawing.Size(100, 15);
            this.checkBoxXDoubleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXDoubleColor.TabIndex = 8;
            this.checkBoxXDoubleColor.Text = "双色";
            // 
            // checkBoxXSingleColor
            // 
            this.checkBoxXSingleColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXSingleColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXSingleColor.Location = new System.Drawing.Point(3, 37);
            this.checkBoxXSingleColor.Name = "checkBoxXSingleColor";
            this.checkBoxXSingleColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxXSingleColor.Size = new System.Drawing.Size(100, 15);
            this.checkBoxXSingleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXSingleColor.TabIndex = 9;
            this.checkBoxXSingleColor.Text = "单色";
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.groupPanel2.Controls.Add(this.checkBoxXPlayByTime);
            this.groupPanel2.Controls.Add(this.checkBoxXPlayByDate);
            this.groupPanel2.Controls.Add(this.panelEx3);
            this.groupPanel2.Controls.Add(this.panelEx2);
            this.groupPanel2.Controls.Add(this.panelEx1);
            this.groupPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupPanel2.Location = new System.Drawing.Point(122, 0);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(573, 234);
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
            this.groupPanel2.TabIndex = 1;
            this.groupPanel2.Text = "播放条件";
            // 
            // checkBoxXPlayByTime
            // 
            this.checkBoxXPlayByTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXPlayByTime.Location = new System.Drawing.Point(26, 86);
            this.checkBoxXPlayByTime.Name = "checkBoxXPlayByTime";
            this.checkBoxXPlayByTime.Size = new System.Drawing.Size(100, 13);
            this.checkBoxXPlayByTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXPlayByTime.TabIndex = 3;
            this.checkBoxXPlayByTime.Text = "按时间播放";
            // 
            // checkBoxXPlayByDate
            // 
            this.checkBoxXPlayByDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXPlayByDate.Location = new System.Drawing.Point(26, 14);
            this.checkBoxXPlayByDate.Name = "checkBoxXPlayByDate";
            this.checkBoxXPlayByDate.Size = new System.Drawing.Size(100, 13);
            this.checkBoxXPlayByDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXPlayByDate.TabIndex = 3;
            this.checkBoxXPlayByDate.Text = "按日期播放";
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.checkBoxXPlayByWeek);
            this.panelEx3.Controls.Add(this.checkBoxXSunday);
            this.panelEx3.Controls.Add(this.checkBoxXSaturday);
            this.panelEx3.Controls.Add(this.checkBoxXFriday);
            this.panelEx3.Controls.Add(this.checkBoxXThursday);
            this.panelEx3.Controls.Add(this.checkBoxXWednesday);
            this.panelEx3.Controls.Add(this.checkBoxXTuesday);
            this.panelEx3.Controls.Add(this.checkBoxXMonday);
            this.panelEx3.Location = new System.Drawing.Point(14, 144);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(550, 65);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 0;
            // 
            // checkBoxXPlayByWeek
            // 
            this.checkBoxXPlayByWeek.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXPlayByWeek.Location = new System.Drawing.Point(13, 7);
            this.checkBoxXPlayByWeek.Name = "checkBoxXPlayByWeek";
            this.checkBoxXPlayByWeek.Size = new System.Drawing.Size(100, 13);
            this.checkBoxXPlayByWeek.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXPlayByWeek.TabIndex = 3;
            this.checkBoxXPlayByWeek.Text = "按星期播放";
            // 
            // checkBoxXSunday
            // 
            this.checkBoxXSunday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXSunday.Location = new System.Drawing.Point(445, 30);
            this.checkBoxXSunday.Name = "checkBoxXSunday";
            this.checkBoxXSunday.Size = new System.Drawing.Size(68, 13);
            this.checkBoxXSunday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXSunday.TabIndex = 0;
            this.checkBoxXSunday.Text = "星期日";
            // 
            // checkBoxXSaturday
            // 
            this.checkBoxXSaturday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXSaturday.Location = new System.Drawing.Point(373, 30);
            this.checkBoxXSaturday.Name = "checkBoxXSaturday";
            this.checkBoxXSaturday.Size = new System.Drawing.Size(68, 13);
            this.checkBoxXSaturday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXSaturday.TabIndex = 0;
            this.checkBoxXSaturday.Text = "星期六";
            // 
            // checkBoxXFriday
            // 
            this.checkBoxXFriday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXFriday.Location = new System.Drawing.Point(301, 30);
            this.checkBoxXFriday.Name = "checkBoxXFriday";
            this.checkBoxXFriday.Size = new System.Drawing.Size(68, 13);
            this.checkBoxXFriday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXFriday.TabIndex = 0;
            this.checkBoxXFriday.Text = "星期五";
            // 
            // checkBoxXThursday
            // 
            this.checkBoxXThursday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXThursday.Location = new System.Drawing.Point(229, 30);
            this.checkBoxXThursday.Name = "checkBoxXThursday";
            this.checkBoxXThursday.Size = new System.Drawing.Size(68, 13);
            this.checkBoxXThursday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXThursday.TabIndex = 0;
            this.checkBoxXThursday.Text = "星期四";
            // 
            // checkBoxXWednesday
            // 
            this.checkBoxXWednesday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXWednesday.Location = new System.Drawing.Point(157, 30);
            this.checkBoxXWednesday.Name = "checkBoxXWednesday";
            this.checkBoxXWednesday.Size = new System.Drawing.Size(68, 13);
            this.checkBoxXWednesday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXWednesday.TabIndex = 0;
            this.checkBoxXWednesday.Text = "星期三";
            // 
            // checkBoxXTuesday
            // 
            this.checkBoxXTuesday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXTuesday.Location = new System.Drawing.Point(85, 30);
            this.checkBoxXTuesday.Name = "checkBoxXTuesday";
            this.checkBoxXTuesday.Size = new System.Drawing.Size(68, 13);
            this.checkBoxXTuesday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXTuesday.TabIndex = 0;
            this.checkBoxXTuesday.Text = "星期二";
            // 
            // checkBoxXMonday
            // 
            this.checkBoxXMonday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXMonday.Location = new System.Drawing.Point(13, 30);
            this.checkBoxXMonday.Name = "checkBoxXMonday";
            this.checkBoxXMonday.Size = new System.Drawing.Size(68, 13);
            this.checkBoxXMonday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXMonday.TabIndex = 0;
            this.checkBoxXMonday.Text = "星期一";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.dateTimePickerEndTime);
            this.panelEx2.Controls.Add(this.dateTimePickerBeginTime);
            this.panelEx2.Controls.Add(this.labelX4);
            this.panelEx2.Controls.Add(this.labelX3);
            this.panelEx2.Location = new System.Drawing.Point(14, 73);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(550, 65);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 0;
            // 
            // dateTimePickerEndTime
            // 
            this.dateTimePickerEndTime.CustomFormat = "HH:mm";
            this.dateTimePickerEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEndTime.Location = new System.Drawing.Point(342, 29);
            this.dateTimePickerEndTime.Name = "dateTimePickerEndTime";
            this.dateTimePickerEndTime.ShowUpDown = true;
            this.dateTimePickerEndTime.Size = new System.Drawing.Size(119, 21);
            this.dateTimePickerEndTime.TabIndex = 1;
            // 
            // dateTimePickerBeginTime
            // 
            this.dateTimePickerBeginTime.CustomFormat = "HH:mm";
            this.dateTimePickerBeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerBeginTime.Location = new System.Drawing.Point(85, 29);
            this.dateTimePickerBeginTime.Name = "dateTimePickerBeginTime";
            this.dateTimePickerBeginTime.ShowUpDown = true;
            this.dateTimePickerBeginTime.Size = new System.Drawing.Size(119, 21);
            this.dateTimePickerBeginTime.TabIndex = 1;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(269, 31);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(75, 16);
            this.labelX4.TabIndex = 0;
            this.labelX4.Text = "终止时间：";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(7, 32);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(75, 14);
            this.labelX3.TabIndex = 0;
            this.labelX3.Text = "起始时间：";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.dateTimePickerEndDate);
            this.panelEx1.Controls.Add(this.dateTimePickerBeginDate);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Location = new System.Drawing.Point(14, 2);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(550, 65);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // dateTimePickerEndDate
            // 
            this.dateTimePickerEndDate.Location = new System.Drawing.Point(342, 30);
            this.dateTimePickerEndDate.Name = "dateTimePickerEndDate";
            this.dateTimePickerEndDate.ShowUpDown = true;
            this.dateTimePickerEndDate.Size = new System.Drawing.Size(161, 21);
            this.dateTimePickerEndDate.TabIndex = 3;
            // 
            // dateTimePickerBeginDate
            // 
            this.dateTimePickerBeginDate.Location = new System.Drawing.Point(85, 30);
            this.dateTimePickerBeginDate.Name = "dateTimePickerBeginDate";
            this.dateTimePickerBeginDate.ShowUpDown = true;
            this.dateTimePickerBeginDate.Size = new System.Drawing.Size(161, 21);
            this.dateTimePickerBeginDate.TabIndex = 2;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(265, 29);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(75, 23);
            this.labelX2.TabIndex = 1;
            this.labelX2.Text = "终止日期：";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(7, 29);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "起始日期：";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.groupPanel1.Controls.Add(this.comboBoxExPlayCount);
            this.groupPanel1.Controls.Add(this.checkBoxXPlayByCount);
            this.groupPanel1.Controls.Add(this.checkBoxXEndlessPLay);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(122, 234);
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
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "播放方式";
            // 
            // comboBoxExPlayCount
            // 
            this.comboBoxExPlayCount.DisplayMember = "Text";
            this.comboBoxExPlayCount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExPlayCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExPlayCount.FormattingEnabled = true;
            this.comboBoxExPlayCount.ItemHeight = 15;
            this.comboBoxExPlayCount.Location = new System.Drawing.Point(11, 135);
            this.comboBoxExPlayCount.Name = "comboBoxExPlayCount";
            this.comboBoxExPlayCount.Size = new System.Drawing.Size(87, 21);
            this.comboBoxExPlayCount.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExPlayCount.TabIndex = 2;
            // 
            // checkBoxXPlayByCount
            // 
            this.checkBoxXPlayByCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXPlayByCount.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXPlayByCount.Location = new System.Drawing.Point(11, 87);
            this.checkBoxXPlayByCount.Name = "checkBoxXPlayByCount";
            this.checkBoxXPlayByCount.Size = new System.Drawing.Size(100, 42);
            this.checkBoxXPlayByCount.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXPlayByCount.TabIndex = 1;
            this.checkBoxXPlayByCount.Text = "按次数播放";
            // 
            // checkBoxXEndlessPLay
            // 
            this.checkBoxXEndlessPLay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXEndlessPLay.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXEndlessPLay.Checked = true;
            this.checkBoxXEndlessPLay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxXEndlessPLay.CheckValue = "Y";
            this.checkBoxXEndlessPLay.Location = new System.Drawing.Point(11, 39);
            this.checkBoxXEndlessPLay.Name = "checkBoxXEndlessPLay";
            this.checkBoxXEndlessPLay.Size = new System.Drawing.Size(100, 42);
            this.checkBoxXEndlessPLay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXEndlessPLay.TabIndex = 0;
            this.checkBoxXEndlessPLay.Text = "无限循环";
            // 
            // Page_Item
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.attribute_panel);
            this.Name = "Page_Item";
            this.Size = new System.Drawing.Size(1039, 234);
            this.attribute_panel.ResumeLayout(false);
            this.groupPanelBorder.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx attribute_panel;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXPlayByTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXPlayByDate;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExPlayCount;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXPlayByCount;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXEndlessPLay;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSunday;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSaturday;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXFriday;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXThursday;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXWednesday;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXTuesday;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXMonday;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXPlayByWeek;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelBorder;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxXEnabled;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExBorderSpeed;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExBorderPlayType;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXFullColor;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXDoubleColor;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSingleColor;
        private System.Windows.Forms.DateTimePicker dateTimePickerEndDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerBeginDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerEndTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerBeginTime;
    }
}
