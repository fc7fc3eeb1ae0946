namespace LED
{
    partial class Frm_TimingPower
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

        private void InitializeComponent()
        {
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dateTimePickerPowerOff2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerPowerOn2 = new System.Windows.Forms.DateTimePicker();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxX1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dateTimePickerPowerOff1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerPowerOn1 = new System.Windows.Forms.DateTimePicker();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.buttonXReadInfoBack = new DevComponents.DotNetBar.ButtonX();
            this.buttonXConfigCard = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.checkBoxX2);
            this.groupPanel2.Controls.Add(this.dateTimePickerPowerOff2);
            this.groupPanel2.Controls.Add(this.dateTimePickerPowerOn2);
            this.groupPanel2.Controls.Add(this.labelX21);
            this.groupPanel2.Controls.Add(this.labelX20);
            this.groupPanel2.Location = new System.Drawing.Point(10, 154);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(517, 95);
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
            this.groupPanel2.TabIndex = 3;
            // 
            // checkBoxX2
            // 
            this.checkBoxX2.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX2.Location = new System.Drawing.Point(209, 3);
            this.checkBoxX2.Name = "checkBoxX2";
            this.checkBoxX2.Size = new System.Drawing.Size(100, 23);
            this.checkBoxX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX2.TabIndex = 3;
            this.checkBoxX2.Text = "时段二";
            this.checkBoxX2.CheckedChanged += new System.EventHandler(this.TimingPowerValidCheck);
            // 
            // dateTimePickerPowerOff2
            // 
            this.dateTimePickerPowerOff2.CustomFormat = "HH:mm";
            this.dateTimePickerPowerOff2.Enabled = false;
            this.dateTimePickerPowerOff2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerPowerOff2.Location = new System.Drawing.Point(349, 45);
            this.dateTimePickerPowerOff2.Name = "dateTimePickerPowerOff2";
            this.dateTimePickerPowerOff2.ShowUpDown = true;
            this.dateTimePickerPowerOff2.Size = new System.Drawing.Size(79, 21);
            this.dateTimePickerPowerOff2.TabIndex = 2;
            this.dateTimePickerPowerOff2.Value = new System.DateTime(2013, 10, 22, 18, 0, 0, 0);
            this.dateTimePickerPowerOff2.ValueChanged += new System.EventHandler(this.TimingPowerValidCheck);
            // 
            // dateTimePickerPowerOn2
            // 
            this.dateTimePickerPowerOn2.CustomFormat = "HH:mm";
            this.dateTimePickerPowerOn2.Enabled = false;
            this.dateTimePickerPowerOn2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerPowerOn2.Location = new System.Drawing.Point(145, 45);
            this.dateTimePickerPowerOn2.Name = "dateTimePickerPowerOn2";
            this.dateTimePickerPowerOn2.ShowUpDown = true;
            this.dateTimePickerPowerOn2.Size = new System.Drawing.Size(79, 21);
            this.dateTimePickerPowerOn2.TabIndex = 1;
            this.dateTimePickerPowerOn2.Value = new System.DateTime(2013, 10, 22, 8, 0, 0, 0);
            this.dateTimePickerPowerOn2.ValueChanged += new System.EventHandler(this.TimingPowerValidCheck);
            // 
            // labelX21
            // 
            this.labelX21.BackColor = System.Drawing.Color.Transparent;
            this.labelX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX21.Location = new System.Drawing.Point(248, 47);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(98, 16);
            this.labelX21.TabIndex = 0;
            this.labelX21.Text = "关屏时间：";
            this.labelX21.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX20
            // 
            this.labelX20.BackColor = System.Drawing.Color.Transparent;
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.Location = new System.Drawing.Point(38, 47);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(105, 16);
            this.labelX20.TabIndex = 0;
            this.labelX20.Text = "开屏时间：";
            this.labelX20.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.checkBoxX1);
            this.groupPanel1.Controls.Add(this.dateTimePickerPowerOff1);
            this.groupPanel1.Controls.Add(this.dateTimePickerPowerOn1);
            this.groupPanel1.Controls.Add(this.labelX19);
            this.groupPanel1.Controls.Add(this.labelX18);
            this.groupPanel1.Location = new System.Drawing.Point(10, 40);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(517, 95);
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
            this.groupPanel1.TabIndex = 4;
            // 
            // checkBoxX1
            // 
            this.checkBoxX1.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX1.Location = new System.Drawing.Point(209, -3);
            this.checkBoxX1.Name = "checkBoxX1";
            this.checkBoxX1.Size = new System.Drawing.Size(100, 23);
            this.checkBoxX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX1.TabIndex = 3;
            this.checkBoxX1.Text = "时段一";
            this.checkBoxX1.CheckedChanged += new System.EventHandler(this.TimingPowerValidCheck);
            // 
            // dateTimePickerPowerOff1
            // 
            this.dateTimePickerPowerOff1.CustomFormat = "HH:mm";
            this.dateTimePickerPowerOff1.Enabled = false;
            this.dateTimePickerPowerOff1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerPowerOff1.Location = new System.Drawing.Point(349, 46);
            this.dateTimePickerPowerOff1.Name = "dateTimePickerPowerOff1";
            this.dateTimePickerPowerOff1.ShowUpDown = true;
            this.dateTimePickerPowerOff1.Size = new System.Drawing.Size(79, 21);
            this.dateTimePickerPowerOff1.TabIndex = 2;
            this.dateTimePickerPowerOff1.Value = new System.DateTime(2013, 10, 22, 18, 0, 0, 0);
            this.dateTimePickerPowerOff1.ValueChanged += new System.EventHandler(this.TimingPowerValidCheck);
            // 
            // dateTimePickerPowerOn1
            // 
            this.dateTimePickerPowerOn1.CustomFormat = "HH:mm";
            this.dateTimePickerPowerOn1.Enabled = false;
            this.dateTimePickerPowerOn1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerPowerOn1.Location = new System.Drawing.Point(145, 46);
            this.dateTimePickerPowerOn1.Name = "dateTimePickerPowerOn1";
            this.dateTimePickerPowerOn1.ShowUpDown = true;
            this.dateTimePickerPowerOn1.Size = new System.Drawing.Size(79, 21);
            this.dateTimePickerPowerOn1.TabIndex = 1;
            this.dateTimePickerPowerOn1.Value = new System.DateTime(2013, 10, 22, 8, 0, 0, 0);
            this.dateTimePickerPowerOn1.ValueChanged += new System.EventHandler(this.TimingPowerValidCheck);
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.Location = new System.Drawing.Point(248, 48);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(98, 16);
            this.labelX19.TabIndex = 0;
            this.labelX19.Text = "关屏时间:";
            this.labelX19.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX18.Location = new System.Drawing.Point(38, 48);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(105, 16);
            this.labelX18.TabIndex = 0;
            this.labelX18.Text = "开屏时间：";
            this.labelX18.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // buttonXReadInfoBack
            // 
            this.buttonXReadInfoBack.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXReadInfoBack.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXReadInfoBack.Location = new System.Drawing.Point(296, 266);
            this.buttonXReadInfoBack.Name = "buttonXReadInfoBack";
            this.buttonXReadInfoBack.Size = new System.Drawing.Size(121, 23);
            this.buttonXReadInfoBack.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXReadInfoBack.TabIndex = 6;
            this.buttonXReadInfoBack.Text = "回读";
            this.buttonXReadInfoBack.Click += new System.EventHandler(this.buttonXReadInfoBack_Click);
            // 
            // buttonXConfigCard
            // 
            this.buttonXConfigCard.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXConfigCard.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXConfigCard.Location = new System.Drawing.Point(121, 266);
            this.buttonXConfigCard.Name = "buttonXConfigCard";
            this.buttonXConfigCard.Size = new System.Drawing.Size(121, 23);
            this.buttonXConfigCard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXConfigCard.TabIndex = 5;
            this.buttonXConfigCard.Text = "配置";
            this.buttonXConfigCard.Click += new System.EventHandler(this.buttonXConfigCard_Click);
            // 
            // Frm_TimingPower
            // 
            this.ClientSize = new System.Drawing.Size(534, 314);
            this.Controls.Add(this.buttonXReadInfoBack);
            this.Controls.Add(this.buttonXConfigCard);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.groupPanel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_TimingPower";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Frm_TimingPower";
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.DateTimePicker dateTimePickerPowerOff2;
        private System.Windows.Forms.DateTimePicker dateTimePickerPowerOn2;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.DateTimePicker dateTimePickerPowerOff1;
        private System.Windows.Forms.DateTimePicker dateTimePickerPowerOn1;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.ButtonX buttonXReadInfoBack;
        private DevComponents.DotNetBar.ButtonX buttonXConfigCard;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
    }
}
