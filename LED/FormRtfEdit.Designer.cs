namespace LED
{
    partial class FormRtfEdit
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

        #region Windows Form Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRtfEdit));
            this.richview_panel = new DevComponents.DotNetBar.PanelEx();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.Font_panel = new DevComponents.DotNetBar.PanelEx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonLeft = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCenter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBold = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonItalic = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUnderline = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonVFont = new System.Windows.Forms.ToolStripButton();
            this.numericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.myNumericUpDownLineSpace = new MyNumericUpDown();
            this.comboBoxExFont = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.myNumericUpDownWordSpace = new MyNumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.colorButtonText = new LED.UI.Ctrls.ColorButton();
            this.colorButtonTextBg = new LED.UI.Ctrls.ColorButton();
            this.colorButtonBg = new LED.UI.Ctrls.ColorButton();
            this.richview_panel.SuspendLayout();
            this.Font_panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myNumericUpDownLineSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myNumericUpDownWordSpace)).BeginInit();
            this.SuspendLayout();
            // 
            // richview_panel
            // 
            this.richview_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.richview_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.richview_panel.Controls.Add(this.richTextBox1);
            this.richview_panel.Controls.Add(this.Font_panel);
            resources.ApplyResources(this.richview_panel, "richview_panel");
            this.richview_panel.Name = "richview_panel";
            this.richview_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.richview_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.richview_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.richview_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.richview_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.richview_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.richview_panel.Style.GradientAngle = 90;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.ForeColor = System.Drawing.Color.Red;
            this.richTextBox1.HideSelection = false;
            this.richTextBox1.Name = "richTextBox1";
            // 
            // Font_panel
            // 
            this.Font_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.Font_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.Font_panel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.Font_panel, "Font_panel");
            this.Font_panel.Name = "Font_panel";
            this.Font_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.Font_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.Font_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.Font_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.Font_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.Font_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.Font_panel.Style.GradientAngle = 90;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.toolStrip2, 12, 0);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownFontSize, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.myNumericUpDownLineSpace, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxExFont, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 10, 0);
            this.tableLayoutPanel1.Controls.Add(this.myNumericUpDownWordSpace, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.colorButtonText, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.colorButtonTextBg, 9, 0);
            this.tableLayoutPanel1.Controls.Add(this.colorButtonBg, 11, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // toolStrip2
            // 
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonLeft,
            this.toolStripButtonCenter,
            this.toolStripButtonRight,
            this.toolStripButtonBold,
            this.toolStripButtonItalic,
            this.toolStripButtonUnderline,
            this.toolStripButtonVFont});
            this.toolStrip2.Name = "toolStrip2";
            // 
            // toolStripButtonLeft
            // 
            this.toolStripButtonLeft.CheckOnClick = true;
            this.toolStripButtonLeft.Image = global::LED.Properties.Resources.alignLeft;
            resources.ApplyResources(this.toolStripButtonLeft, "toolStripButtonLeft");
            this.toolStripButtonLeft.Name = "toolStripButtonLeft";
            // 
            // toolStripButtonCenter
            // 
            this.toolStripButtonCenter.CheckOnClick = true;
            this.toolStripButtonCenter.Image = global::LED.Properties.Resources.alignCenter;
            resources.ApplyResources(this.toolStripButtonCenter, "toolStripButtonCenter");
            this.toolStripButtonCenter.Name = "toolStripButtonCenter";
            // 
            // toolStripButtonRight
            // 
            this.toolStripButtonRight.CheckOnClick = true;
            this.toolStripButtonRight.Image = global::LED.Properties.Resources.alignRight;
            resources.ApplyResources(this.toolStripButtonRight, "toolStripButtonRight");
            this.toolStripButtonRight.Name = "toolStripButtonRight";
            // 
            // toolStripButtonBold
            // 
            this.toolStripButtonBold.CheckOnClick = true;
            this.toolStripButtonBold.Image = global::LED.Properties.Resources.bold;
            resources.ApplyResources(this.toolStripButtonBold, "toolStripButtonBold");
            this.toolStripButtonBold.Name = "toolStripButtonBold";
            // 
            // toolStripButtonItalic
            // 
            this.toolStripButtonItalic.CheckOnClick = true;
            this.toolStripButtonItalic.Image = global::LED.Properties.Resources.italic;
            resources.ApplyResources(this.toolStripButtonItalic, "toolStripButtonItalic");
            this.toolStripButtonItalic.Name = "toolStripButtonItalic";
            // 
            // toolStripButtonUnderline
            // 
            this.toolStripButtonUnderline.CheckOnClick = true;
            this.toolStripButtonUnderline.Image = global::LED.Properties.Resources.underline;
            resources.ApplyResources(this.toolStripButtonUnderline, "toolStripButtonUnderline");
            this.toolStripButtonUnderline.Name = "toolStripButtonUnderline";
            // 
            // toolStripButtonVFont
            // 
            this.toolStripButtonVFont.CheckOnClick = true;
            this.toolStripButtonVFont.Image = global::LED.Properties.Resources.rotate16;
            resources.ApplyResources(this.toolStripButtonVFont, "toolStripButtonVFont");
            this.toolStripButtonVFont.Name = "toolStripButtonVFont";
            // 
            // numericUpDownFontSize
            // 
            this.numericUpDownFontSize.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDownFontSize, "numericUpDownFontSize");
            this.numericUpDownFontSize.Name = "numericUpDownFontSize";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // myNumericUpDownLineSpace
            // 
            resources.ApplyResources(this.myNumericUpDownLineSpace, "myNumericUpDownLineSpace");
            this.myNumericUpDownLineSpace.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.myNumericUpDownLineSpace.Name = "myNumericUpDownLineSpace";
            this.myNumericUpDownLineSpace.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comboBoxExFont
            // 
            this.comboBoxExFont.DisplayMember = "Text";
            this.comboBoxExFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExFont.DropDownWidth = 220;
            this.comboBoxExFont.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxExFont, "comboBoxExFont");
            this.comboBoxExFont.Name = "comboBoxExFont";
            this.comboBoxExFont.Sorted = true;
            this.comboBoxExFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // myNumericUpDownWordSpace
            // 
            this.myNumericUpDownWordSpace.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.myNumericUpDownWordSpace, "myNumericUpDownWordSpace");
            this.myNumericUpDownWordSpace.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.myNumericUpDownWordSpace.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.myNumericUpDownWordSpace.Name = "myNumericUpDownWordSpace";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // colorButtonText
            // 
            this.colorButtonText.Automatic = " ";
            this.colorButtonText.Color = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.colorButtonText, "colorButtonText");
            this.colorButtonText.MoreColors = "More Colors...";
            this.colorButtonText.Name = "colorButtonText";
            this.colorButtonText.UseVisualStyleBackColor = true;
            // 
            // colorButtonTextBg
            // 
            this.colorButtonTextBg.Automatic = " ";
            this.colorButtonTextBg.Color = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.colorButtonTextBg, "colorButtonTextBg");
            this.colorButtonTextBg.MoreColors = "More Colors...";
            this.colorButtonTextBg.Name = "colorButtonTextBg";
            this.colorButtonTextBg.UseVisualStyleBackColor = true;
            // 
            // colorButtonBg
            // 
            this.colorButtonBg.Automatic = " ";
            this.colorButtonBg.Color = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.colorButtonBg, "colorButtonBg");
            this.colorButtonBg.MoreColors = "More Colors...";
            this.colorButtonBg.Name = "colorButtonBg";
            this.colorButtonBg.UseVisualStyleBackColor = true;
            // 
            // FormRtfEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richview_panel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRtfEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.richview_panel.ResumeLayout(false);
            this.Font_panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myNumericUpDownLineSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myNumericUpDownWordSpace)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx richview_panel;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private DevComponents.DotNetBar.PanelEx Font_panel;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButtonLeft;
        private System.Windows.Forms.ToolStripButton toolStripButtonCenter;
        private System.Windows.Forms.ToolStripButton toolStripButtonRight;
        private System.Windows.Forms.ToolStripButton toolStripButtonBold;
        private System.Windows.Forms.ToolStripButton toolStripButtonItalic;
        private System.Windows.Forms.ToolStripButton toolStripButtonUnderline;
        private System.Windows.Forms.ToolStripButton toolStripButtonVFont;
        private System.Windows.Forms.NumericUpDown numericUpDownFontSize;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExFont;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MyNumericUpDown myNumericUpDownLineSpace;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private MyNumericUpDown myNumericUpDownWordSpace;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private LED.UI.Ctrls.ColorButton colorButtonText;
        private LED.UI.Ctrls.ColorButton colorButtonTextBg;
        private LED.UI.Ctrls.ColorButton colorButtonBg;
    }
}
