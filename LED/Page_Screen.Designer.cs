namespace LED
{
    partial class Page_Screen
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

        private void InitializeComponent()
        {
            this.attribute_panel = new DevComponents.DotNetBar.PanelEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelXCommunication = new DevComponents.DotNetBar.LabelX();
            this.labelXCardSizeAndColor = new DevComponents.DotNetBar.LabelX();
            this.labelXCardName = new DevComponents.DotNetBar.LabelX();
            this.labelXScan = new DevComponents.DotNetBar.LabelX();
            this.labelXPort = new DevComponents.DotNetBar.LabelX();
            this.labelXIp = new DevComponents.DotNetBar.LabelX();
            this.labelXExtentionNum = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelXPortLabel = new DevComponents.DotNetBar.LabelX();
            this.labelXIpLabel = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.attribute_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // attribute_panel
            // 
            this.attribute_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.attribute_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.attribute_panel.Controls.Add(this.labelX3);
            this.attribute_panel.Controls.Add(this.labelX2);
            this.attribute_panel.Controls.Add(this.labelXCommunication);
            this.attribute_panel.Controls.Add(this.labelXCardSizeAndColor);
            this.attribute_panel.Controls.Add(this.labelXCardName);
            this.attribute_panel.Controls.Add(this.labelXScan);
            this.attribute_panel.Controls.Add(this.labelXPort);
            this.attribute_panel.Controls.Add(this.labelXIp);
            this.attribute_panel.Controls.Add(this.labelXExtentionNum);
            this.attribute_panel.Controls.Add(this.labelX13);
            this.attribute_panel.Controls.Add(this.labelXPortLabel);
            this.attribute_panel.Controls.Add(this.labelXIpLabel);
            this.attribute_panel.Controls.Add(this.labelX7);
            this.attribute_panel.Controls.Add(this.labelX1);
            this.attribute_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attribute_panel.Location = new System.Drawing.Point(0, 0);
            this.attribute_panel.Name = "attribute_panel";
            this.attribute_panel.Size = new System.Drawing.Size(1155, 236);
            this.attribute_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.attribute_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.attribute_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.attribute_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.attribute_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.attribute_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.attribute_panel.Style.GradientAngle = 90;
            this.attribute_panel.TabIndex = 0;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(8, 120);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(92, 14);
            this.labelX3.TabIndex = 2;
            this.labelX3.Text = "通信类型：";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(8, 79);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(92, 14);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "显示屏规格：";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelXCommunication
            // 
            this.labelXCommunication.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCommunication.Location = new System.Drawing.Point(108, 120);
            this.labelXCommunication.Name = "labelXCommunication";
            this.labelXCommunication.Size = new System.Drawing.Size(195, 14);
            this.labelXCommunication.TabIndex = 1;
            this.labelXCommunication.Text = "网络通信 ";
            // 
            // labelXCardSizeAndColor
            // 
            this.labelXCardSizeAndColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCardSizeAndColor.Location = new System.Drawing.Point(108, 79);
            this.labelXCardSizeAndColor.Name = "labelXCardSizeAndColor";
            this.labelXCardSizeAndColor.Size = new System.Drawing.Size(195, 14);
            this.labelXCardSizeAndColor.TabIndex = 1;
            this.labelXCardSizeAndColor.Text = "1024*128，单色显示屏";
            // 
            // labelXCardName
            // 
            this.labelXCardName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCardName.Location = new System.Drawing.Point(108, 38);
            this.labelXCardName.Name = "labelXCardName";
            this.labelXCardName.Size = new System.Drawing.Size(195, 14);
            this.labelXCardName.TabIndex = 1;
            this.labelXCardName.Text = "WLP-5UB";
            // 
            // labelXScan
            // 
            this.labelXScan.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXScan.Location = new System.Drawing.Point(108, 153);
            this.labelXScan.Name = "labelXScan";
            this.labelXScan.Size = new System.Drawing.Size(308, 30);
            this.labelXScan.TabIndex = 1;
            this.labelXScan.Text = "1/16扫描";
            this.labelXScan.WordWrap = true;
            // 
            // labelXPort
            // 
            this.labelXPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXPort.Location = new System.Drawing.Point(518, 79);
            this.labelXPort.Name = "labelXPort";
            this.labelXPort.Size = new System.Drawing.Size(195, 14);
            this.labelXPort.TabIndex = 1;
            this.labelXPort.Text = "1008";
            // 
            // labelXIp
            // 
            this.labelXIp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXIp.Location = new System.Drawing.Point(518, 38);
            this.labelXIp.Name = "labelXIp";
            this.labelXIp.Size = new System.Drawing.Size(195, 14);
            this.labelXIp.TabIndex = 1;
            this.labelXIp.Text = "192.168.0.201";
            // 
            // labelXExtentionNum
            // 
            this.labelXExtentionNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXExtentionNum.Location = new System.Drawing.Point(108, 197);
            this.labelXExtentionNum.Name = "labelXExtentionNum";
            this.labelXExtentionNum.Size = new System.Drawing.Size(92, 14);
            this.labelXExtentionNum.TabIndex = 1;
            this.labelXExtentionNum.Text = "1";
            // 
            // labelX13
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Location = new System.Drawing.Point(8, 197);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(92, 14);
            this.labelX13.TabIndex = 1;
            this.labelX13.Text = "分机号：";
            this.labelX13.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelXPortLabel
            // 
            this.labelXPortLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXPortLabel.Location = new System.Drawing.Point(379, 79);
            this.labelXPortLabel.Name = "labelXPortLabel";
            this.labelXPortLabel.Size = new System.Drawing.Size(126, 14);
            this.labelXPortLabel.TabIndex = 1;
            this.labelXPortLabel.Text = "端口号：";
            this.labelXPortLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelXIpLabel
            // 
            this.labelXIpLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXIpLabel.Location = new System.Drawing.Point(384, 38);
            this.labelXIpLabel.Name = "labelXIpLabel";
            this.labelXIpLabel.Size = new System.Drawing.Size(126, 14);
            this.labelXIpLabel.TabIndex = 1;
            this.labelXIpLabel.Text = "IP地址：";
            this.labelXIpLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(8, 161);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(92, 14);
            this.labelX7.TabIndex = 1;
            this.labelX7.Text = "扫描方式：";
            this.labelX7.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(8, 38);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(92, 14);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "控制卡名称：";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // Page_Screen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.attribute_panel);
            this.Name = "Page_Screen";
            this.Size = new System.Drawing.Size(1155, 236);
            this.attribute_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx attribute_panel;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelXCommunication;
        private DevComponents.DotNetBar.LabelX labelXCardSizeAndColor;
        private DevComponents.DotNetBar.LabelX labelXCardName;
        private DevComponents.DotNetBar.LabelX labelXScan;
        private DevComponents.DotNetBar.LabelX labelXPort;
        private DevComponents.DotNetBar.LabelX labelXIp;
        private DevComponents.DotNetBar.LabelX labelXExtentionNum;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelXPortLabel;
        private DevComponents.DotNetBar.LabelX labelXIpLabel;
        private DevComponents.DotNetBar.LabelX labelX7;
    }
}
