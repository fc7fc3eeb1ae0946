namespace LED
{
    partial class FormTimingBrightV6
    {
        #region Windows 窗体设计器生成的代码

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTimingBrightV6));
            this.checkBoxEnable2 = new System.Windows.Forms.CheckBox();
            this.dateTimePickerBrightBegin2 = new System.Windows.Forms.DateTimePicker();
            this.comboBoxExSeg2BrightnessLv = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxEnable3 = new System.Windows.Forms.CheckBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxEnable4 = new System.Windows.Forms.CheckBox();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.dateTimePickerBrightBegin4 = new System.Windows.Forms.DateTimePicker();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxExSeg3BrightnessLv = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dateTimePickerBrightBegin3 = new System.Windows.Forms.DateTimePicker();
            this.comboBoxExSeg4BrightnessLv = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.buttonXRead = new DevComponents.DotNetBar.ButtonX();
            this.buttonXConfigCard = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxEnable1 = new System.Windows.Forms.CheckBox();
            this.dateTimePickerBrightBegin1 = new System.Windows.Forms.DateTimePicker();
            this.comboBoxExSeg1BrightnessLv = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // checkBoxEnable2
            resources.ApplyResources(this.checkBoxEnable2, "checkBoxEnable2");
            this.checkBoxEnable2.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEnable2.Name = "checkBoxEnable2";
            this.checkBoxEnable2.UseVisualStyleBackColor = false;
            // dateTimePickerBrightBegin2
            resources.ApplyResources(this.dateTimePickerBrightBegin2, "dateTimePickerBrightBegin2");
            this.dateTimePickerBrightBegin2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerBrightBegin2.Name = "dateTimePickerBrightBegin2";
            this.dateTimePickerBrightBegin2.ShowUpDown = true;
            this.dateTimePickerBrightBegin2.Value = new System.DateTime(2013, 10, 22, 18, 0, 0, 0);
            // comboBoxExSeg2BrightnessLv  
            this.comboBoxExSeg2BrightnessLv.DisplayMember = "Text";
            this.comboBoxExSeg2BrightnessLv.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExSeg2BrightnessLv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExSeg2BrightnessLv.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxExSeg2BrightnessLv, "comboBoxExSeg2BrightnessLv");
            this.comboBoxExSeg2BrightnessLv.Name = "comboBoxExSeg2BrightnessLv";
            this.comboBoxExSeg2BrightnessLv.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // labelX25  
            this.labelX25.BackColor = System.Drawing.Color.Transparent;
            this.labelX25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX25, "labelX25");
            this.labelX25.Name = "labelX25";
            this.labelX25.TextAlignment = System.Drawing.StringAlignment.Far;
            // labelX24  
            this.labelX24.BackColor = System.Drawing.Color.Transparent;
            this.labelX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX24, "labelX24");
            this.labelX24.Name = "labelX24";
            this.labelX24.TextAlignment = System.Drawing.StringAlignment.Far;
            // groupPanel3  
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.buttonX1);
            this.groupPanel3.Controls.Add(this.groupBox1);
            this.groupPanel3.Controls.Add(this.buttonXRead);
            this.groupPanel3.Controls.Add(this.buttonXConfigCard);
            this.groupPanel3.Controls.Add(this.checkBoxEnable2);
            this.groupPanel3.Controls.Add(this.dateTimePickerBrightBegin2);
            this.groupPanel3.Controls.Add(this.checkBoxEnable1);
            this.groupPanel3.Controls.Add(this.comboBoxExSeg2BrightnessLv);
            this.groupPanel3.Controls.Add(this.dateTimePickerBrightBegin1);
            this.groupPanel3.Controls.Add(this.labelX25);
            this.groupPanel3.Controls.Add(this.comboBoxExSeg1BrightnessLv);
            this.groupPanel3.Controls.Add(this.labelX24);
            this.groupPanel3.Controls.Add(this.labelX23);
            this.groupPanel3.Controls.Add(this.labelX22);
            resources.ApplyResources(this.groupPanel3, "groupPanel3");
            this.groupPanel3.Name = "groupPanel3";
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
            // buttonX1  
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonX1, "buttonX1");
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // groupBox1  
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.checkBoxEnable3);
            this.groupBox1.Controls.Add(this.labelX1);
            this.groupBox1.Controls.Add(this.labelX3);
            this.groupBox1.Controls.Add(this.checkBoxEnable4);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.dateTimePickerBrightBegin4);
            this.groupBox1.Controls.Add(this.labelX4);
            this.groupBox1.Controls.Add(this.comboBoxExSeg3BrightnessLv);
            this.groupBox1.Controls.Add(this.dateTimePickerBrightBegin3);
            this.groupBox1.Controls.Add(this.comboBoxExSeg4BrightnessLv);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // checkBoxEnable3  
            resources.ApplyResources(this.checkBoxEnable3, "checkBoxEnable3");
            this.checkBoxEnable3.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEnable3.Name = "checkBoxEnable3";
            this.checkBoxEnable3.UseVisualStyleBackColor = false;
            // labelX1  
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // labelX3  
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // checkBoxEnable4  
            resources.ApplyResources(this.checkBoxEnable4, "checkBoxEnable4");
            this.checkBoxEnable4.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEnable4.Name = "checkBoxEnable4";
            this.checkBoxEnable4.UseVisualStyleBackColor = false;
            // labelX2  
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // dateTimePickerBrightBegin4  
            resources.ApplyResources(this.dateTimePickerBrightBegin4, "dateTimePickerBrightBegin4");
            this.dateTimePickerBrightBegin4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerBrightBegin4.Name = "dateTimePickerBrightBegin4";
            this.dateTimePickerBrightBegin4.ShowUpDown = true;
            this.dateTimePickerBrightBegin4.Value = new System.DateTime(2013, 10, 22, 18, 0, 0, 0);
            // labelX4  
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // comboBoxExSeg3BrightnessLv  
            this.comboBoxExSeg3BrightnessLv.DisplayMember = "Text";
            this.comboBoxExSeg3BrightnessLv.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExSeg3BrightnessLv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExSeg3BrightnessLv.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxExSeg3BrightnessLv, "comboBoxExSeg3BrightnessLv");
            this.comboBoxExSeg3BrightnessLv.Name = "comboBoxExSeg3BrightnessLv";
            this.comboBoxExSeg3BrightnessLv.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // dateTimePickerBrightBegin3  
            resources.ApplyResources(this.dateTimePickerBrightBegin3, "dateTimePickerBrightBegin3");
            this.dateTimePickerBrightBegin3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerBrightBegin3.Name = "dateTimePickerBrightBegin3";
            this.dateTimePickerBrightBegin3.ShowUpDown = true;
            this.dateTimePickerBrightBegin3.Value = new System.DateTime(2013, 10, 22, 18, 0, 0, 0);
            // comboBoxExSeg4BrightnessLv  
            this.comboBoxExSeg4BrightnessLv.DisplayMember = "Text";
            this.comboBoxExSeg4BrightnessLv.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExSeg4BrightnessLv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExSeg4BrightnessLv.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxExSeg4BrightnessLv, "comboBoxExSeg4BrightnessLv");
            this.comboBoxExSeg4BrightnessLv.Name = "comboBoxExSeg4BrightnessLv";
            this.comboBoxExSeg4BrightnessLv.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // buttonXRead  
            this.buttonXRead.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRead.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonXRead, "buttonXRead");
            this.buttonXRead.Name = "buttonXRead";
            this.buttonXRead.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // buttonXConfigCard  
            this.buttonXConfigCard.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXConfigCard.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonXConfigCard, "buttonXConfigCard");
            this.buttonXConfigCard.Name = "buttonXConfigCard";
            this.buttonXConfigCard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // checkBoxEnable1  
            resources.ApplyResources(this.checkBoxEnable1, "checkBoxEnable1");
            this.checkBoxEnable1.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEnable1.Name = "checkBoxEnable1";
            this.checkBoxEnable1.UseVisualStyleBackColor = false;
            // dateTimePickerBrightBegin1  
            resources.ApplyResources(this.dateTimePickerBrightBegin1, "dateTimePickerBrightBegin1");
            this.dateTimePickerBrightBegin1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerBrightBegin1.Name = "dateTimePickerBrightBegin1";
            this.dateTimePickerBrightBegin1.ShowUpDown = true;
            this.dateTimePickerBrightBegin1.Value = new System.DateTime(2013, 10, 22, 8, 0, 0, 0);
            // comboBoxExSeg1BrightnessLv  
            this.comboBoxExSeg1BrightnessLv.DisplayMember = "Text";
            this.comboBoxExSeg1BrightnessLv.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExSeg1BrightnessLv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExSeg1BrightnessLv.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxExSeg1BrightnessLv, "comboBoxExSeg1BrightnessLv");
            this.comboBoxExSeg1BrightnessLv.Name = "comboBoxExSeg1BrightnessLv";
            this.comboBoxExSeg1BrightnessLv.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // labelX23  
            this.labelX23.BackColor = System.Drawing.Color.Transparent;
            this.labelX23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX23, "labelX23");
            this.labelX23.Name = "labelX23";
            this.labelX23.TextAlignment = System.Drawing.StringAlignment.Far;
            // labelX22  
            this.labelX22.BackColor = System.Drawing.Color.Transparent;
            this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX22, "labelX22");
            this.labelX22.Name = "labelX22";
            this.labelX22.TextAlignment = System.Drawing.StringAlignment.Far;
            // FormTimingBrightV6  
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupPanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTimingBrightV6";
            this.ShowInTaskbar = false;
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DateTimePicker dateTimePickerBrightBegin2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExSeg2BrightnessLv;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private System.Windows.Forms.DateTimePicker dateTimePickerBrightBegin1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExSeg1BrightnessLv;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.ButtonX buttonXRead;
        private DevComponents.DotNetBar.ButtonX buttonXConfigCard;
        private System.Windows.Forms.CheckBox checkBoxEnable2;
        private System.Windows.Forms.CheckBox checkBoxEnable1;
        private System.Windows.Forms.CheckBox checkBoxEnable4;
        private System.Windows.Forms.DateTimePicker dateTimePickerBrightBegin4;
        private System.Windows.Forms.CheckBox checkBoxEnable3;
        private System.Windows.Forms.DateTimePicker dateTimePickerBrightBegin3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExSeg4BrightnessLv;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExSeg3BrightnessLv;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.ButtonX buttonX1;
    }
}
