namespace LED
{
    partial class Frm_TimingBrightnessCtrl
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dateTimePickerBrightBegin2 = new System.Windows.Forms.DateTimePicker();
            this.comboBoxExSeg2BrightnessLv = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dateTimePickerBrightBegin1 = new System.Windows.Forms.DateTimePicker();
            this.comboBoxExSeg1BrightnessLv = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxXTimingBrightness = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonXReadInfoBack = new DevComponents.DotNetBar.ButtonX();
            this.buttonXConfigCard = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel4.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel4
            // 
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.dateTimePickerBrightBegin2);
            this.groupPanel4.Controls.Add(this.comboBoxExSeg2BrightnessLv);
            this.groupPanel4.Controls.Add(this.labelX25);
            this.groupPanel4.Controls.Add(this.labelX24);
            this.groupPanel4.Location = new System.Drawing.Point(7, 153);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(517, 95);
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
            this.groupPanel4.TabIndex = 3;
            this.groupPanel4.Text = "时段二";
            // 
            // dateTimePickerBrightBegin2
            // 
            this.dateTimePickerBrightBegin2.CustomFormat = "HH:mm";
            this.dateTimePickerBrightBegin2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerBrightBegin2.Location = new System.Drawing.Point(145, 23);
            this.dateTimePickerBrightBegin2.Name = "dateTimePickerBrightBegin2";
            this.dateTimePickerBrightBegin2.ShowUpDown = true;
            this.dateTimePickerBrightBegin2.Size = new System.Drawing.Size(85, 21);
            this.dateTimePickerBrightBegin2.TabIndex = 3;
            this.dateTimePickerBrightBegin2.Value = new System.DateTime(2013, 10, 22, 18, 0, 0, 0);
            this.dateTimePickerBrightBegin2.ValueChanged += new System.EventHandler(this.TimingBrightnessValidCheck);
            // 
            // comboBoxExSeg2BrightnessLv
            // 
            this.comboBoxExSeg2BrightnessLv.DisplayMember = "Text";
            this.comboBoxExSeg2BrightnessLv.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExSeg2BrightnessLv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExSeg2BrightnessLv.FormattingEnabled = true;
            this.comboBoxExSeg2BrightnessLv.ItemHeight = 15;
            this.comboBoxExSeg2BrightnessLv.Location = new System.Drawing.Point(349, 23);
            this.comboBoxExSeg2BrightnessLv.Name = "comboBoxExSeg2BrightnessLv";
            this.comboBoxExSeg2BrightnessLv.Size = new System.Drawing.Size(108, 21);
            this.comboBoxExSeg2BrightnessLv.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExSeg2BrightnessLv.TabIndex = 2;
            // 
            // labelX25
            // 
            this.labelX25.BackColor = System.Drawing.Color.Transparent;
            this.labelX25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX25.Location = new System.Drawing.Point(251, 25);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(94, 16);
            this.labelX25.TabIndex = 0;
            this.labelX25.Text = "亮度等级：";
            this.labelX25.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX24
            // 
            this.labelX24.BackColor = System.Drawing.Color.Transparent;
            this.labelX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX24.Location = new System.Drawing.Point(36, 25);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(106, 16);
            this.labelX24.TabIndex = 0;
            this.labelX24.Text = "起始时间：";
            this.labelX24.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.dateTimePickerBrightBegin1);
            this.groupPanel3.Controls.Add(this.comboBoxExSeg1BrightnessLv);
            this.groupPanel3.Controls.Add(this.labelX23);
            this.groupPanel3.Controls.Add(this.labelX22);
            this.groupPanel3.Location = new System.Drawing.Point(7, 39);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(517, 95);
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
            this.groupPanel3.Text = "时段一";
            // 
            // dateTimePickerBrightBegin1
            // 
            this.dateTimePickerBrightBegin1.CustomFormat = "HH:mm";
            this.dateTimePickerBrightBegin1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerBrightBegin1.Location = new System.Drawing.Point(145, 24);
            this.dateTimePickerBrightBegin1.Name = "dateTimePickerBrightBegin1";
            this.dateTimePickerBrightBegin1.ShowUpDown = true;
            this.dateTimePickerBrightBegin1.Size = new System.Drawing.Size(85, 21);
            this.dateTimePickerBrightBegin1.TabIndex = 3;
            this.dateTimePickerBrightBegin1.Value = new System.DateTime(2013, 10, 22, 8, 0, 0, 0);
            this.dateTimePickerBrightBegin1.ValueChanged += new System.EventHandler(this.TimingBrightnessValidCheck);
            // 
            // comboBoxExSeg1BrightnessLv
            // 
            this.comboBoxExSeg1BrightnessLv.DisplayMember = "Text";
            this.comboBoxExSeg1BrightnessLv.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExSeg1BrightnessLv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExSeg1BrightnessLv.FormattingEnabled = true;
            this.comboBoxExSeg1BrightnessLv.ItemHeight = 15;
            this.comboBoxExSeg1BrightnessLv.Location = new System.Drawing.Point(349, 24);
            this.comboBoxExSeg1BrightnessLv.Name = "comboBoxExSeg1BrightnessLv";
            this.comboBoxExSeg1BrightnessLv.Size = new System.Drawing.Size(108, 21);
            this.comboBoxExSeg1BrightnessLv.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExSeg1BrightnessLv.TabIndex = 2;
            // 
            // labelX23
            // 
            this.labelX23.BackColor = System.Drawing.Color.Transparent;
            this.labelX23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX23.Location = new System.Drawing.Point(251, 26);
            this.labelX23.Name = "labelX23";
            this.labelX23.Size = new System.Drawing.Size(94, 16);
            this.labelX23.TabIndex = 0;
            this.labelX23.Text = "亮度等级：";
            this.labelX23.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX22
            // 
            this.labelX22.BackColor = System.Drawing.Color.Transparent;
            this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX22.Location = new System.Drawing.Point(36, 26);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(106, 16);
            this.labelX22.TabIndex = 0;
            this.labelX22.Text = "起始时间：";
            this.labelX22.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // checkBoxXTimingBrightness
            // 
            this.checkBoxXTimingBrightness.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXTimingBrightness.Location = new System.Drawing.Point(223, 8);
            this.checkBoxXTimingBrightness.Name = "checkBoxXTimingBrightness";
            this.checkBoxXTimingBrightness.Size = new System.Drawing.Size(156, 17);
            this.checkBoxXTimingBrightness.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXTimingBrightness.TabIndex = 2;
            this.checkBoxXTimingBrightness.Text = "定时亮度调节";
            this.checkBoxXTimingBrightness.CheckedChanged += new System.EventHandler(this.TimingBrightnessValidCheck);
            // 
            // buttonXReadInfoBack
            // 
            this.buttonXReadInfoBack.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXReadInfoBack.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXReadInfoBack.Location = new System.Drawing.Point(303, 270);
            this.buttonXReadInfoBack.Name = "buttonXReadInfoBack";
            this.buttonXReadInfoBack.Size = new System.Drawing.Size(110, 23);
            this.buttonXReadInfoBack.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXReadInfoBack.TabIndex = 8;
            this.buttonXReadInfoBack.Text = "回读";
            this.buttonXReadInfoBack.Click += new System.EventHandler(this.buttonXReadInfoBack_Click);
            // 
            // buttonXConfigCard
            // 
            this.buttonXConfigCard.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXConfigCard.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXConfigCard.Location = new System.Drawing.Point(128, 270);
            this.buttonXConfigCard.Name = "buttonXConfigCard";
            this.buttonXConfigCard.Size = new System.Drawing.Size(110, 23);
            this.buttonXConfigCard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXConfigCard.TabIndex = 7;
            this.buttonXConfigCard.Text = "配置";
            this.buttonXConfigCard.Click += new System.EventHandler(this.buttonXConfigCard_Click);
            // 
            // Frm_TimingBrightnessCtrl
            // 
            this.ClientSize = new System.Drawing.Size(530, 315);
            this.Controls.Add(this.buttonXReadInfoBack);
            this.Controls.Add(this.buttonXConfigCard);
            this.Controls.Add(this.groupPanel4);
            this.Controls.Add(this.groupPanel3);
            this.Controls.Add(this.checkBoxXTimingBrightness);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_TimingBrightnessCtrl";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Frm_TimingBrightnessCtrl";
            this.Load += new System.EventHandler(this.Frm_TimingBrightnessCtrl_Load);
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private System.Windows.Forms.DateTimePicker dateTimePickerBrightBegin2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExSeg2BrightnessLv;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private System.Windows.Forms.DateTimePicker dateTimePickerBrightBegin1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExSeg1BrightnessLv;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXTimingBrightness;
        private DevComponents.DotNetBar.ButtonX buttonXReadInfoBack;
        private DevComponents.DotNetBar.ButtonX buttonXConfigCard;
    }
}
