namespace LED
{
    partial class Frm_MoreCardConfig
    {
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法：左侧显示屏树和增删按钮，右侧基本设置、扫描设置、高级设置三页，底部配置和回读按钮。
        /// 扫描页签的顺序与构造函数中按位置设置的 Tag 一致(16、8、6、5、4、3、2扫描、静态)，
        /// 每个扫描页面板的第一个控件是它的列表框。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tree_panelEx = new DevComponents.DotNetBar.PanelEx();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.buttonXAddScreen = new DevComponents.DotNetBar.ButtonX();
            this.buttonXDelScreen = new DevComponents.DotNetBar.ButtonX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.panelEx7 = new DevComponents.DotNetBar.PanelEx();
            this.buttonXConfigCard = new DevComponents.DotNetBar.ButtonX();
            this.buttonXReadInfoBack = new DevComponents.DotNetBar.ButtonX();
            this.labelX30 = new DevComponents.DotNetBar.LabelX();
            this.superTabItemBasic = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanel7 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textBoxXScreenName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboBoxExCardList = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExScreenColor = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.textBoxXExtensionNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxXCommunication = new NoDropDownCboBox();
            this.groupPanel8 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.comboBoxExModule = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.numericUpDownWidth = new NumericUpDnEx();
            this.numericUpDownHeight = new NumericUpDnEx();
            this.numericUpDownModuleCellWidth = new NumericUpDnEx();
            this.numericUpDownModuleCellHeight = new NumericUpDnEx();
            this.richTextBoxEx1 = new DevComponents.DotNetBar.Controls.RichTextBoxEx();
            this.superTabItemScan = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanel9 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.comboBoxExDataPolar = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExOe = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExRgbOrder = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExMirror = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExScanFrequency = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExDisappearTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.panelEx8 = new DevComponents.DotNetBar.PanelEx();
            this.superTabControlScan = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem16Scan = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel15 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem8Scan = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel7 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem6Scan = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel8 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem5Scan = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel9 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem4Scan = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel10 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem3Scan = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel11 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem2Scan = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel12 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItemStaticScan = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItemAdvance = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel16 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx9 = new DevComponents.DotNetBar.PanelEx();
            this.superTabItem5 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel13 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem6 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel14 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // 左侧：显示屏树，底部添加/删除显示屏
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Name = "treeView1";
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            Place(this.panelEx3, this.buttonXAddScreen, "buttonXAddScreen", "添加显示屏", 8, 8, 160);
            Place(this.panelEx3, this.buttonXDelScreen, "buttonXDelScreen", "删除显示屏", 8, 38, 160);
            this.buttonXAddScreen.Click += new System.EventHandler(this.buttonX3_Click);
            this.buttonXDelScreen.Click += new System.EventHandler(this.buttonXDelScreen_Click);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(180, 70);
            this.tree_panelEx.Controls.Add(this.treeView1);
            this.tree_panelEx.Controls.Add(this.panelEx3);
            this.tree_panelEx.Dock = System.Windows.Forms.DockStyle.Left;
            this.tree_panelEx.Name = "tree_panelEx";
            this.tree_panelEx.Size = new System.Drawing.Size(180, 540);
            // 
            // 基本设置页
            // 
            Place(this.groupPanel7, this.labelX1 = new DevComponents.DotNetBar.LabelX(), "labelX1", "显示屏名称", 10, 22, 90);
            Place(this.groupPanel7, this.textBoxXScreenName, "textBoxXScreenName", "", 105, 20, 170);
            Place(this.groupPanel7, this.labelX4 = new DevComponents.DotNetBar.LabelX(), "labelX4", "控制卡型号", 10, 52, 90);
            Place(this.groupPanel7, this.comboBoxExCardList, "comboBoxExCardList", "", 105, 50, 170);
            Place(this.groupPanel7, this.labelX9 = new DevComponents.DotNetBar.LabelX(), "labelX9", "显示屏颜色", 10, 82, 90);
            Place(this.groupPanel7, this.comboBoxExScreenColor, "comboBoxExScreenColor", "", 105, 80, 170);
            Place(this.groupPanel7, this.labelX29 = new DevComponents.DotNetBar.LabelX(), "labelX29", "分机号", 10, 112, 90);
            Place(this.groupPanel7, this.textBoxXExtensionNum, "textBoxXExtensionNum", "", 105, 110, 170);
            Place(this.groupPanel7, this.labelX39 = new DevComponents.DotNetBar.LabelX(), "labelX39", "通讯方式", 10, 142, 90);
            Place(this.groupPanel7, this.textBoxXCommunication, "textBoxXCommunication", "", 105, 140, 170);
            this.comboBoxExCardList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExScreenColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textBoxXCommunication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 通讯方式框不下拉，点击时弹出通讯选择窗口(commuSelectTip，构造函数中创建)
            this.textBoxXCommunication.MouseDown += (sender, e) => this.commuSelectTip.Show(this.textBoxXCommunication, 0, this.textBoxXCommunication.Height);
            this.groupPanel7.Location = new System.Drawing.Point(6, 6);
            this.groupPanel7.Name = "groupPanel7";
            this.groupPanel7.Size = new System.Drawing.Size(290, 180);
            this.groupPanel7.Text = "显示屏";
            Place(this.groupPanel8, this.labelX11 = new DevComponents.DotNetBar.LabelX(), "labelX11", "模组", 10, 22, 90);
            Place(this.groupPanel8, this.comboBoxExModule, "comboBoxExModule", "", 105, 20, 170);
            Place(this.groupPanel8, this.labelX5 = new DevComponents.DotNetBar.LabelX(), "labelX5", "宽度", 10, 52, 90);
            Place(this.groupPanel8, this.numericUpDownWidth, "numericUpDownWidth", "", 105, 50, 120);
            Place(this.groupPanel8, this.labelX36 = new DevComponents.DotNetBar.LabelX(), "labelX36", "点", 230, 52, 45);
            Place(this.groupPanel8, this.labelX6 = new DevComponents.DotNetBar.LabelX(), "labelX6", "高度", 10, 82, 90);
            Place(this.groupPanel8, this.numericUpDownHeight, "numericUpDownHeight", "", 105, 80, 120);
            Place(this.groupPanel8, this.labelX37 = new DevComponents.DotNetBar.LabelX(), "labelX37", "点", 230, 82, 45);
            Place(this.groupPanel8, this.labelX33 = new DevComponents.DotNetBar.LabelX(), "labelX33", "横向模组数", 10, 112, 90);
            Place(this.groupPanel8, this.numericUpDownModuleCellWidth, "numericUpDownModuleCellWidth", "", 105, 110, 120);
            Place(this.groupPanel8, this.labelX34 = new DevComponents.DotNetBar.LabelX(), "labelX34", "个", 230, 112, 45);
            Place(this.groupPanel8, this.labelX32 = new DevComponents.DotNetBar.LabelX(), "labelX32", "纵向模组数", 10, 142, 90);
            Place(this.groupPanel8, this.numericUpDownModuleCellHeight, "numericUpDownModuleCellHeight", "", 105, 140, 120);
            Place(this.groupPanel8, this.labelX35 = new DevComponents.DotNetBar.LabelX(), "labelX35", "个", 230, 142, 45);
            this.comboBoxExModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupPanel8.Location = new System.Drawing.Point(6, 192);
            this.groupPanel8.Name = "groupPanel8";
            this.groupPanel8.Size = new System.Drawing.Size(290, 180);
            this.groupPanel8.Text = "尺寸";
            this.richTextBoxEx1.Location = new System.Drawing.Point(304, 12);
            this.richTextBoxEx1.Name = "richTextBoxEx1";
            this.richTextBoxEx1.ReadOnly = true;
            this.richTextBoxEx1.Size = new System.Drawing.Size(320, 360);
            this.panelEx1.Controls.Add(this.groupPanel7);
            this.panelEx1.Controls.Add(this.groupPanel8);
            this.panelEx1.Controls.Add(this.richTextBoxEx1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Name = "panelEx1";
            AddTab(this.superTabControl1, this.superTabControlPanel1, this.superTabItemBasic, "superTabItemBasic", "基本设置", this.panelEx1);
            // 
            // 扫描设置页：右侧为数据极性等选项，左侧为扫描方式页签
            // 
            Place(this.groupPanel9, this.labelX12 = new DevComponents.DotNetBar.LabelX(), "labelX12", "数据极性", 10, 22, 80);
            Place(this.groupPanel9, this.comboBoxExDataPolar, "comboBoxExDataPolar", "", 95, 20, 140);
            Place(this.groupPanel9, this.labelX13 = new DevComponents.DotNetBar.LabelX(), "labelX13", "OE极性", 10, 52, 80);
            Place(this.groupPanel9, this.comboBoxExOe, "comboBoxExOe", "", 95, 50, 140);
            Place(this.groupPanel9, this.labelX14 = new DevComponents.DotNetBar.LabelX(), "labelX14", "颜色顺序", 10, 82, 80);
            Place(this.groupPanel9, this.comboBoxExRgbOrder, "comboBoxExRgbOrder", "", 95, 80, 140);
            Place(this.groupPanel9, this.labelX15 = new DevComponents.DotNetBar.LabelX(), "labelX15", "镜像", 10, 112, 80);
            Place(this.groupPanel9, this.comboBoxExMirror, "comboBoxExMirror", "", 95, 110, 140);
            Place(this.groupPanel9, this.labelX16 = new DevComponents.DotNetBar.LabelX(), "labelX16", "扫描频率", 10, 142, 80);
            Place(this.groupPanel9, this.comboBoxExScanFrequency, "comboBoxExScanFrequency", "", 95, 140, 140);
            Place(this.groupPanel9, this.labelX17 = new DevComponents.DotNetBar.LabelX(), "labelX17", "消隐时间", 10, 172, 80);
            Place(this.groupPanel9, this.comboBoxExDisappearTime, "comboBoxExDisappearTime", "", 95, 170, 140);
            this.comboBoxExDataPolar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExOe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExRgbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExMirror.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExScanFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExDisappearTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupPanel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupPanel9.Name = "groupPanel9";
            this.groupPanel9.Size = new System.Drawing.Size(250, 380);
            this.groupPanel9.Text = "扫描参数";
            AddScanTab(this.superTabControlPanel5, this.superTabItem16Scan, "superTabItem16Scan", "16扫", this.listBox16Scan = new TipListBox(), "listBox16Scan");
            AddScanTab(this.superTabControlPanel15, this.superTabItem8Scan, "superTabItem8Scan", "8扫", this.listBox8Scan = new TipListBox(), "listBox8Scan");
            AddScanTab(this.superTabControlPanel7, this.superTabItem6Scan, "superTabItem6Scan", "6扫", this.listBox6Scan = new TipListBox(), "listBox6Scan");
            AddScanTab(this.superTabControlPanel8, this.superTabItem5Scan, "superTabItem5Scan", "5扫", this.listBox5Scan = new TipListBox(), "listBox5Scan");
            AddScanTab(this.superTabControlPanel9, this.superTabItem4Scan, "superTabItem4Scan", "4扫", this.listBox4Scan = new TipListBox(), "listBox4Scan");
            AddScanTab(this.superTabControlPanel10, this.superTabItem3Scan, "superTabItem3Scan", "3扫", this.listBox3Scan = new TipListBox(), "listBox3Scan");
            AddScanTab(this.superTabControlPanel11, this.superTabItem2Scan, "superTabItem2Scan", "2扫", this.listBox2Scan = new TipListBox(), "listBox2Scan");
            AddScanTab(this.superTabControlPanel12, this.superTabItemStaticScan, "superTabItemStaticScan", "静态", this.listBoxStaticScan = new TipListBox(), "listBoxStaticScan");
            this.superTabControlScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlScan.Name = "superTabControlScan";
            this.panelEx8.Controls.Add(this.superTabControlScan);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx8.Name = "panelEx8";
            this.panelEx4.Controls.Add(this.panelEx8);
            this.panelEx4.Controls.Add(this.groupPanel9);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Name = "panelEx4";
            AddTab(this.superTabControl1, this.superTabControlPanel2, this.superTabItemScan, "superTabItemScan", "扫描设置", this.panelEx4);
            // 
            // 高级设置页
            // 
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx9.Name = "panelEx9";
            AddTab(this.superTabControl1, this.superTabControlPanel16, this.superTabItemAdvance, "superTabItemAdvance", "高级设置", this.panelEx9);
            // 没有语言文字的页签和面板不加入页签控件
            this.superTabItem5.Name = "superTabItem5";
            this.superTabControlPanel13.Name = "superTabControlPanel13";
            this.superTabControlPanel13.TabItem = this.superTabItem5;
            this.superTabItem6.Name = "superTabItem6";
            this.superTabControlPanel14.Name = "superTabControlPanel14";
            this.superTabControlPanel14.TabItem = this.superTabItem6;
            this.listBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox2.Name = "listBox2";
            this.superTabControlPanel6.Controls.Add(this.listBox2);
            this.superTabControlPanel6.Name = "superTabControlPanel6";
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Name = "superTabControl1";
            // 
            // 底部：配置控制卡、回读参数；U盘通讯时显示提示
            // 
            Place(this.panelEx7, this.buttonXConfigCard, "buttonXConfigCard", "配置", 300, 8, 100);
            Place(this.panelEx7, this.buttonXReadInfoBack, "buttonXReadInfoBack", "回读", 410, 8, 100);
            Place(this.panelEx7, this.labelX30 = new DevComponents.DotNetBar.LabelX(), "labelX30", "U盘方式请将数据保存到U盘", 10, 10, 280);
            this.buttonXConfigCard.Click += new System.EventHandler(this.buttonXConfigCard_Click);
            this.buttonXReadInfoBack.Click += new System.EventHandler(this.buttonXReadInfoBack_Click);
            this.labelX30.Visible = false;
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(640, 40);
            this.panelEx2.Controls.Add(this.superTabControl1);
            this.panelEx2.Controls.Add(this.panelEx7);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Name = "panelEx2";
            // 
            // Frm_MoreCardConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 540);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.tree_panelEx);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_MoreCardConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "显示屏配置";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 把控件放到父容器的指定位置
        /// </summary>
        private static void Place(System.Windows.Forms.Control parent, System.Windows.Forms.Control ctrl, string name, string text, int x, int y, int width)
        {
            ctrl.Name = name;
            ctrl.Text = text;
            ctrl.Location = new System.Drawing.Point(x, y);
            ctrl.Size = new System.Drawing.Size(width, ctrl is System.Windows.Forms.ButtonBase ? 26 : 23);
            parent.Controls.Add(ctrl);
        }

        /// <summary>
        /// 页签面板铺满页签控件，content 铺满面板
        /// </summary>
        private static void AddTab(DevComponents.DotNetBar.SuperTabControl tabs, DevComponents.DotNetBar.SuperTabControlPanel panel,
                                   DevComponents.DotNetBar.SuperTabItem item, string name, string text, System.Windows.Forms.Control content)
        {
            item.Name = name;
            item.Text = text;
            panel.Controls.Add(content);
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            tabs.Controls.Add(panel);
            tabs.Tabs.Add(item);
            panel.TabItem = item;
        }

        /// <summary>
        /// 扫描方式页签：列表框是面板的唯一控件，SubControlsEventHandler 以 Parent.Parent 识别它
        /// </summary>
        private void AddScanTab(DevComponents.DotNetBar.SuperTabControlPanel panel, DevComponents.DotNetBar.SuperTabItem item,
                                string name, string text, TipListBox list, string listName)
        {
            list.Dock = System.Windows.Forms.DockStyle.Fill;
            list.Name = listName;
            AddTab(this.superTabControlScan, panel, item, name, text, list);
        }

        #endregion
    }
}
