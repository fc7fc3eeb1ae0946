namespace LED
{
    partial class Form1
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法：创建菜单栏、工具栏、显示屏树、预览区和属性页。
        /// 菜单和工具栏的子项顺序与语言文件中 Form1Menu、Form1ToolBar、Form1AlignBar 的子节点顺序一致，
        /// 属性页的顺序与各对象 GetPropertyPageIndex 返回的序号一致。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.main_panelEx = new DevComponents.DotNetBar.PanelEx();
            this.Center_panelEx = new DevComponents.DotNetBar.PanelEx();
            this.preview_panelEx = new DevComponents.DotNetBar.PanelEx();
            this.picture_panelEx = new DevComponents.DotNetBar.PanelEx();
            this.panelExFrame = new DevComponents.DotNetBar.PanelEx();
            this.hScrollBarAdv1 = new DevComponents.DotNetBar.HScrollBarAdv();
            this.vScrollBarAdv1 = new DevComponents.DotNetBar.VScrollBarAdv();
            this.preview_tools_panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.negavator1 = new Negavator();
            this.attribute_panelEx = new DevComponents.DotNetBar.PanelEx();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.navigationPane1 = new DevComponents.DotNetBar.NavigationPane();
            this.navigationPanePanel1 = new DevComponents.DotNetBar.NavigationPanePanel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.Tools_panelEx = new DevComponents.DotNetBar.PanelEx();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.bar5 = new DevComponents.DotNetBar.Bar();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager();
            this.contextMenuStripProgram = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripScreen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripPartition = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripCopy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // 菜单栏 bar5：文件、编辑、添加、设置、高级、语言、帮助
            // 
            this.ToolStripMenuItemFile = NewButtonItem("ToolStripMenuItemFile", "文件", null);
            this.ToolStripMenuItemNewProj = NewButtonItem("ToolStripMenuItemNewProj", "新建工程", this.ToolStripMenuItemNewProj_Click);
            this.ToolStripMenuItemOpenProj = NewButtonItem("ToolStripMenuItemOpenProj", "打开工程", this.ToolStripMenuItemOpenProj_Click);
            this.ToolStripMenuItemSaveProj = NewButtonItem("ToolStripMenuItemSaveProj", "保存工程", this.保存工程ToolStripMenuItem_Click);
            this.ToolStripMenuItemSaveAs = NewButtonItem("ToolStripMenuItemSaveAs", "另存为", this.ToolStripMenuItemSaveAs_Click);
            this.ToolStripMenuItemQuit = NewButtonItem("ToolStripMenuItemQuit", "退出", this.ToolStripMenuItemQuit_Click);
            this.ToolStripMenuItemFile.SubItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemNewProj, this.ToolStripMenuItemOpenProj, this.ToolStripMenuItemSaveProj,
            this.ToolStripMenuItemSaveAs, this.ToolStripMenuItemQuit});

            this.ToolStripMenuItemEdit = NewButtonItem("ToolStripMenuItemEdit", "编辑", null);
            this.ToolStripMenuItemCut = NewButtonItem("ToolStripMenuItemCut", "剪切", this.ToolStripMenuItemCut_Click);
            this.ToolStripMenuItemCopy = NewButtonItem("ToolStripMenuItemCopy", "复制", this.ToolStripMenuItemCopy_Click);
            this.ToolStripMenuItemPaste = NewButtonItem("ToolStripMenuItemPaste", "粘贴", this.ToolStripMenuItemPaste_Click);
            this.ToolStripMenuItemDel = NewButtonItem("ToolStripMenuItemDel", "删除", this.ToolStripMenuItemDel_Click);
            this.ToolStripMenuItemAlignLeft = NewButtonItem("ToolStripMenuItemAlignLeft", "左对齐", this.ToolStripMenuItemAlignLeft_Click);
            this.ToolStripMenuItemAlignRight = NewButtonItem("ToolStripMenuItemAlignRight", "右对齐", this.ToolStripMenuItemAlignRight_Click);
            this.ToolStripMenuItemAlignTop = NewButtonItem("ToolStripMenuItemAlignTop", "上对齐", this.ToolStripMenuItemAlignTop_Click);
            this.ToolStripMenuItemAlignBottom = NewButtonItem("ToolStripMenuItemAlignBottom", "下对齐", this.ToolStripMenuItemAlignBottom_Click);
            this.ToolStripMenuItemEdit.SubItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemCut, this.ToolStripMenuItemCopy, this.ToolStripMenuItemPaste, this.ToolStripMenuItemDel,
            this.ToolStripMenuItemAlignLeft, this.ToolStripMenuItemAlignRight, this.ToolStripMenuItemAlignTop, this.ToolStripMenuItemAlignBottom});

            this.ToolStripMenuItemAddObjs = NewButtonItem("ToolStripMenuItemAddObjs", "添加", null);
            this.ToolStripMenuItemAddProgram = NewButtonItem("ToolStripMenuItemAddProgram", "添加节目", this.添加节目ToolStripMenuItem_Click);
            this.ToolStripMenuItemAddBackground = NewButtonItem("ToolStripMenuItemAddBackground", "添加背景", this.添加背景ToolStripMenuItem_Click);
            this.ToolStripMenuItemAddSubtitle = NewButtonItem("ToolStripMenuItemAddSubtitle", "添加字幕", this.ToolStripMenuItemAddSubtitle_Click);
            this.ToolStripMenuItemAddImgTxt = NewButtonItem("ToolStripMenuItemAddImgTxt", "添加图文", this.添加图文ToolStripMenuItem_Click);
            this.ToolStripMenuItemAddAnimation = NewButtonItem("ToolStripMenuItemAddAnimation", "添加动画", this.AddAnimationToolStripMenuItem_Click);
            this.ToolStripMenuItemAddDatetime = NewButtonItem("ToolStripMenuItemAddDatetime", "添加日期时间", this.添加时间ToolStripMenuItem_Click);
            this.ToolStripMenuItemAddDial = NewButtonItem("ToolStripMenuItemAddDial", "添加表盘", this.添加表盘ToolStripMenuItem_Click);
            this.ToolStripMenuItemAddLunar = NewButtonItem("ToolStripMenuItemAddLunar", "添加农历", this.添加农历ToolStripMenuItem_Click);
            this.ToolStripMenuItemAddCountingUp = NewButtonItem("ToolStripMenuItemAddCountingUp", "添加正计时", this.添加正计时ToolStripMenuItem_Click);
            this.ToolStripMenuItemAddCountingDown = NewButtonItem("ToolStripMenuItemAddCountingDown", "添加倒计时", this.添加倒计时ToolStripMenuItem_Click);
            this.ToolStripMenuItemAddStaticTxt = NewButtonItem("ToolStripMenuItemAddStaticTxt", "添加静态文本", this.添加静态文本ToolStripMenuItem_Click);
            this.ToolStripMenuItemAddHumiture = NewButtonItem("ToolStripMenuItemAddHumiture", "添加温湿度", this.添加温湿度ToolStripMenuItem_Click);
            this.ToolStripMenuItemAddObjs.SubItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAddProgram, this.ToolStripMenuItemAddBackground, this.ToolStripMenuItemAddSubtitle,
            this.ToolStripMenuItemAddImgTxt, this.ToolStripMenuItemAddAnimation, this.ToolStripMenuItemAddDatetime,
            this.ToolStripMenuItemAddDial, this.ToolStripMenuItemAddLunar, this.ToolStripMenuItemAddCountingUp,
            this.ToolStripMenuItemAddCountingDown, this.ToolStripMenuItemAddStaticTxt, this.ToolStripMenuItemAddHumiture});

            // 设置菜单没有子项，点击即进入(输入密码后)显示屏配置
            this.ToolStripMenuItemConfig = NewButtonItem("ToolStripMenuItemConfig", "设置", this.多屏设置ToolStripMenuItem_Click);

            this.ToolStripMenuItemAdvance = NewButtonItem("ToolStripMenuItemAdvance", "高级", null);
            this.ToolStripMenuItemSend = NewButtonItem("ToolStripMenuItemSend", "发送", this.ToolStripMenuItemSend_Click_1);
            this.UToolStripMenuItemSaveToUFlash = NewButtonItem("UToolStripMenuItemSaveToUFlash", "保存到U盘", this.保存数据到UToolStripMenuItem_Click);
            this.ToolStripMenuItemLignOnScrn = NewButtonItem("ToolStripMenuItemLignOnScrn", "开屏", this.ToolStripMenuItemLignOnScrn_Click);
            this.ToolStripMenuItemLightOffScrn = NewButtonItem("ToolStripMenuItemLightOffScrn", "关屏", this.ToolStripMenuItemLightOffScrn_Click);
            this.ToolStripMenuItemLigntSwitch = NewButtonItem("ToolStripMenuItemLigntSwitch", "亮度调节", this.ToolStripMenuItemLigntSwitch_Click);
            this.ToolStripMenuItemTimeAdjust = NewButtonItem("ToolStripMenuItemTimeAdjust", "校时", this.ToolStripMenuItemTimeAdjust_Click);
            this.ToolStripMenuItemMacCfg = NewButtonItem("ToolStripMenuItemMacCfg", "MAC地址设置", this.ToolStripMenuItemMacCfg_Click);
            this.ToolStripMenuItemTimingPower = NewButtonItem("ToolStripMenuItemTimingPower", "定时开关屏", this.ToolStripMenuItemTimingPower_Click);
            this.ToolStripMenuItemBrightnessCtrl = NewButtonItem("ToolStripMenuItemBrightnessCtrl", "定时亮度", this.ToolStripMenuItemBrightnessCtrl_Click);
            this.ToolStripMenuItemExceptionRecovery = NewButtonItem("ToolStripMenuItemExceptionRecovery", "异常恢复", this.ToolStripMenuItemExceptionRecovery_Click);
            this.ToolStripMenuItemHardwareUpgring = NewButtonItem("ToolStripMenuItemHardwareUpgring", "固件升级", this.固件升级ToolStripMenuItem_Click);
            this.toolStripMenuItem18 = NewButtonItem("toolStripMenuItem18", "读取控制卡版本", this.toolStripMenuItem18_Click);
            this.ToolStripMenuItemAdvance.SubItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemSend, this.UToolStripMenuItemSaveToUFlash, this.ToolStripMenuItemLignOnScrn,
            this.ToolStripMenuItemLightOffScrn, this.ToolStripMenuItemLigntSwitch, this.ToolStripMenuItemTimeAdjust,
            this.ToolStripMenuItemMacCfg, this.ToolStripMenuItemTimingPower, this.ToolStripMenuItemBrightnessCtrl,
            this.ToolStripMenuItemExceptionRecovery, this.ToolStripMenuItemHardwareUpgring, this.toolStripMenuItem18});

            // 语言子项 1..7 的 Tag 由 InitLanguageMenuItemTag 按位置设置，都由 englishToolStripMenuItem_Click 处理
            this.ToolStripMenuItemLanguage = NewButtonItem("ToolStripMenuItemLanguage", "语言", null);
            this.ToolStripMenuItemAuto = NewButtonItem("ToolStripMenuItemAuto", "自动", this.ToolStripMenuItemAuto_Click);
            this.ToolStripMenuItemEnglish = NewButtonItem("ToolStripMenuItemEnglish", "English", this.englishToolStripMenuItem_Click);
            this.ToolStripMenuItemTraditionalChinese = NewButtonItem("ToolStripMenuItemTraditionalChinese", "繁體中文", this.englishToolStripMenuItem_Click);
            this.ToolStripMenuItemSimplifiedChinese = NewButtonItem("ToolStripMenuItemSimplifiedChinese", "简体中文", this.englishToolStripMenuItem_Click);
            this.ToolStripMenuItemRussian = NewButtonItem("ToolStripMenuItemRussian", "Русский", this.englishToolStripMenuItem_Click);
            this.ToolStripMenuItemGerman = NewButtonItem("ToolStripMenuItemGerman", "Deutsch", this.englishToolStripMenuItem_Click);
            this.ToolStripMenuItemKorean = NewButtonItem("ToolStripMenuItemKorean", "한국어", this.englishToolStripMenuItem_Click);
            this.ToolStripMenuItemSpain = NewButtonItem("ToolStripMenuItemSpain", "Español", this.englishToolStripMenuItem_Click);
            this.ToolStripMenuItemLanguage.SubItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAuto, this.ToolStripMenuItemEnglish, this.ToolStripMenuItemTraditionalChinese,
            this.ToolStripMenuItemSimplifiedChinese, this.ToolStripMenuItemRussian, this.ToolStripMenuItemGerman,
            this.ToolStripMenuItemKorean, this.ToolStripMenuItemSpain});

            this.ToolStripMenuItemHelp = NewButtonItem("ToolStripMenuItemHelp", "帮助", null);
            this.ToolStripMenuItemUserGuide = NewButtonItem("ToolStripMenuItemUserGuide", "用户手册", this.ToolStripMenuItemUserGuide_Click);
            this.ToolStripMenuItemTips = NewButtonItem("ToolStripMenuItemTips", "提示", null);
            this.ToolStripMenuItem1About = NewButtonItem("ToolStripMenuItem1About", "关于", this.关于ToolStripMenuItem1_Click);
            this.ToolStripMenuItemHelp.SubItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemUserGuide, this.ToolStripMenuItemTips, this.ToolStripMenuItem1About});

            this.bar5.Name = "bar5";
            this.bar5.Items.Add(this.ToolStripMenuItemFile);
            this.bar5.Items.Add(this.ToolStripMenuItemEdit);
            this.bar5.Items.Add(this.ToolStripMenuItemAddObjs);
            this.bar5.Items.Add(this.ToolStripMenuItemConfig);
            this.bar5.Items.Add(this.ToolStripMenuItemAdvance);
            this.bar5.Items.Add(this.ToolStripMenuItemLanguage);
            this.bar5.Items.Add(this.ToolStripMenuItemHelp);
            // 
            // 工具栏 bar1：添加节目和各种分区、屏参设置、删除、保存到U盘、发送
            // 
            this.buttonItemAddProgram = NewButtonItem("buttonItemAddProgram", "节目", this.buttonItemAddProgram_Click);
            this.buttonItemAddBkImage = NewButtonItem("buttonItemAddBkImage", "背景", this.buttonItemAddBkImage_Click);
            this.buttonItemAddSubtitle = NewButtonItem("buttonItemAddSubtitle", "字幕", this.Btn_AddSubtitle_Click);
            this.buttonItemAddImgText = NewButtonItem("buttonItemAddImgText", "图文", this.buttonItem5_Click);
            this.buttonItemAddTime = NewButtonItem("buttonItemAddTime", "时间", this.buttonItem6_Click);
            this.buttonItemAddDial = NewButtonItem("buttonItemAddDial", "表盘", this.buttonItem7_Click);
            this.buttonItemAddLunar = NewButtonItem("buttonItemAddLunar", "农历", this.buttonItemAddLunar_Click);
            this.buttonItemAddStaticText = NewButtonItem("buttonItemAddStaticText", "静态文本", this.buttonItemAddStaticText_Click);
            this.buttonItemAddAnimation = NewButtonItem("buttonItemAddAnimation", "动画", this.buttonItemAddAnimation_Click);
            this.buttonItemAddCountingUp = NewButtonItem("buttonItemAddCountingUp", "正计时", this.buttonItemAddCountingUp_Click);
            this.buttonItemAddCountingDown = NewButtonItem("buttonItemAddCountingDown", "倒计时", this.buttonItem4_Click);
            this.buttonItemAddHumiture = NewButtonItem("buttonItemAddHumiture", "温湿度", this.buttonItemAddHumiture_Click);
            this.buttonItemScreenConfig = NewButtonItem("buttonItemScreenConfig", "屏参设置", this.多屏设置ToolStripMenuItem_Click);
            this.buttonItemDelete = NewButtonItem("buttonItemDelete", "删除", this.buttonItemDelete_Click);
            this.buttonItemSaveToUflash = NewButtonItem("buttonItemSaveToUflash", "保存到U盘", this.保存数据到UToolStripMenuItem_Click);
            this.buttonItemSend = NewButtonItem("buttonItemSend", "发送", this.ToolStripMenuItemSend_Click_1);
            this.bar1.Name = "bar1";
            this.bar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bar1.Items.Add(this.buttonItemAddProgram);
            this.bar1.Items.Add(this.buttonItemAddBkImage);
            this.bar1.Items.Add(this.buttonItemAddSubtitle);
            this.bar1.Items.Add(this.buttonItemAddImgText);
            this.bar1.Items.Add(this.buttonItemAddTime);
            this.bar1.Items.Add(this.buttonItemAddDial);
            this.bar1.Items.Add(this.buttonItemAddLunar);
            this.bar1.Items.Add(this.buttonItemAddStaticText);
            this.bar1.Items.Add(this.buttonItemAddAnimation);
            this.bar1.Items.Add(this.buttonItemAddCountingUp);
            this.bar1.Items.Add(this.buttonItemAddCountingDown);
            this.bar1.Items.Add(this.buttonItemAddHumiture);
            this.bar1.Items.Add(this.buttonItemScreenConfig);
            this.bar1.Items.Add(this.buttonItemDelete);
            this.bar1.Items.Add(this.buttonItemSaveToUflash);
            this.bar1.Items.Add(this.buttonItemSend);
            this.Tools_panelEx.Controls.Add(this.bar1);
            this.Tools_panelEx.Dock = System.Windows.Forms.DockStyle.Top;
            this.Tools_panelEx.Name = "Tools_panelEx";
            this.Tools_panelEx.Size = new System.Drawing.Size(1280, 27);
            // 
            // 对齐工具栏 bar2：对齐、尺寸、删除、预览、停止预览、放大、缩小
            // 
            this.toolStripButtonAlignLeft = NewButtonItem("toolStripButtonAlignLeft", "左对齐", this.toolStripButtonAlignLeft_Click);
            this.toolStripButtonAlignRight = NewButtonItem("toolStripButtonAlignRight", "右对齐", this.toolStripButtonAlignRight_Click);
            this.toolStripButtonAlignTop = NewButtonItem("toolStripButtonAlignTop", "上对齐", this.toolStripButtonAlignTop_Click);
            this.toolStripButtonAlignBottom = NewButtonItem("toolStripButtonAlignBottom", "下对齐", this.toolStripButtonAlignBottom_Click);
            this.toolStripButtonMaxWidth = NewButtonItem("toolStripButtonMaxWidth", "最大宽度", this.toolStripButtonMaxWidth_Click);
            this.toolStripButtonMaxHeight = NewButtonItem("toolStripButtonMaxHeight", "最大高度", this.toolStripButtonMaxHeight_Click);
            this.toolStripButtonMaxSize = NewButtonItem("toolStripButtonMaxSize", "最大化", this.toolStripButtonMaxSize_Click);
            this.toolStripButtonDel = NewButtonItem("toolStripButtonDel", "删除", this.buttonItemDelete_Click);
            this.toolStripButtonPreview = NewButtonItem("toolStripButtonPreview", "预览", this.toolStripButtonPreview_Click);
            this.toolStripButtonStopPreview = NewButtonItem("toolStripButtonStopPreview", "停止预览", this.toolStripButton1_Click);
            this.toolStripButtonStopPreview.Enabled = false;
            this.buttonItemZoomIn = NewButtonItem("buttonItemZoomIn", "放大", this.buttonItemZoomIn_Click);
            this.buttonItemZoomOut = NewButtonItem("buttonItemZoomOut", "缩小", this.buttonItemZoomOut_Click);
            this.bar2.Name = "bar2";
            this.bar2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bar2.Items.Add(this.toolStripButtonAlignLeft);
            this.bar2.Items.Add(this.toolStripButtonAlignRight);
            this.bar2.Items.Add(this.toolStripButtonAlignTop);
            this.bar2.Items.Add(this.toolStripButtonAlignBottom);
            this.bar2.Items.Add(this.toolStripButtonMaxWidth);
            this.bar2.Items.Add(this.toolStripButtonMaxHeight);
            this.bar2.Items.Add(this.toolStripButtonMaxSize);
            this.bar2.Items.Add(this.toolStripButtonDel);
            this.bar2.Items.Add(this.toolStripButtonPreview);
            this.bar2.Items.Add(this.toolStripButtonStopPreview);
            this.bar2.Items.Add(this.buttonItemZoomIn);
            this.bar2.Items.Add(this.buttonItemZoomOut);
            this.negavator1.Dock = System.Windows.Forms.DockStyle.Right;
            this.negavator1.Name = "negavator1";
            this.negavator1.MoveFirstClick += new System.EventHandler(this.bindingNavigatorMoveFirstItem_Click);
            this.negavator1.MovePreviousClick += new System.EventHandler(this.bindingNavigatorMovePreviousItem_Click_1);
            this.negavator1.MoveNextClick += new System.EventHandler(this.bindingNavigatorMoveNextItem_Click_1);
            this.negavator1.MoveLastClick += new System.EventHandler(this.bindingNavigatorMoveLastItem_Click_1);
            this.preview_tools_panelEx1.Controls.Add(this.bar2);
            this.preview_tools_panelEx1.Controls.Add(this.negavator1);
            this.preview_tools_panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.preview_tools_panelEx1.Name = "preview_tools_panelEx1";
            this.preview_tools_panelEx1.Size = new System.Drawing.Size(1070, 27);
            // 
            // 预览区：节目面板 panelExFrame 由 AutoFrameSize 居中定位，滚动条移动节目
            // 
            this.panelExFrame.BackColor = System.Drawing.Color.Black;
            this.panelExFrame.Location = new System.Drawing.Point(25, 25);
            this.panelExFrame.Name = "panelExFrame";
            this.panelExFrame.Size = new System.Drawing.Size(512, 256);
            this.hScrollBarAdv1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBarAdv1.Name = "hScrollBarAdv1";
            this.hScrollBarAdv1.Visible = false;
            this.hScrollBarAdv1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarAdv1_Scroll);
            this.vScrollBarAdv1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBarAdv1.Name = "vScrollBarAdv1";
            this.vScrollBarAdv1.Visible = false;
            this.vScrollBarAdv1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarAdv1_Scroll);
            this.picture_panelEx.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.picture_panelEx.Controls.Add(this.panelExFrame);
            this.picture_panelEx.Controls.Add(this.hScrollBarAdv1);
            this.picture_panelEx.Controls.Add(this.vScrollBarAdv1);
            this.picture_panelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picture_panelEx.Name = "picture_panelEx";
            this.preview_panelEx.Controls.Add(this.picture_panelEx);
            this.preview_panelEx.Controls.Add(this.preview_tools_panelEx1);
            this.preview_panelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preview_panelEx.Name = "preview_panelEx";
            // 
            // 属性页：每页一个 TabControlPanel，页面是面板的第一个控件(AfterSelect 从 Controls[0] 取 IReceiveObj)
            // 顺序：0显示屏 1节目 2背景 3字幕 4图文 5日期时间 6表盘 7农历 8静态文本 9动画 10正计时 11倒计时 12温湿度
            // 
            this.page_Screen1 = new Page_Screen();
            this.page_Item1 = new Page_Item();
            this.page_backItem1 = new page_backItem();
            this.page_SubTitle = new Page_SubTitle();
            this.page_Richview = new Page_Richview();
            this.page_DateTime1 = new Page_DateTime();
            this.page_Dial1 = new page_Dial();
            this.page_Canlender1 = new page_Canlender();
            this.page_staticTxt1 = new page_staticTxt();
            this.page_Movie1 = new Page_Movie();
            this.page_countTime1 = new page_countTime();
            this.page_DownTime1 = new page_DownTime();
            this.page_Humiture1 = new page_Humiture();
            this.tabItem1 = NewPropertyPage(this.page_Screen1, "page_Screen1", 1, out this.tabControlPanel1, "显示屏");
            this.tabItem2 = NewPropertyPage(this.page_Item1, "page_Item1", 2, out this.tabControlPanel2, "节目");
            this.tabItem11 = NewPropertyPage(this.page_backItem1, "page_backItem1", 11, out this.tabControlPanel11, "背景");
            this.tabItem3 = NewPropertyPage(this.page_SubTitle, "page_SubTitle", 3, out this.tabControlPanel3, "字幕");
            this.tabItem4 = NewPropertyPage(this.page_Richview, "page_Richview", 4, out this.tabControlPanel4, "图文");
            this.tabItem6 = NewPropertyPage(this.page_DateTime1, "page_DateTime1", 6, out this.tabControlPanel6, "日期时间");
            this.tabItem7 = NewPropertyPage(this.page_Dial1, "page_Dial1", 7, out this.tabControlPanel7, "表盘");
            this.tabItem5 = NewPropertyPage(this.page_Canlender1, "page_Canlender1", 5, out this.tabControlPanel5, "农历");
            this.tabItem10 = NewPropertyPage(this.page_staticTxt1, "page_staticTxt1", 10, out this.tabControlPanel10, "静态文本");
            this.tabItem12 = NewPropertyPage(this.page_Movie1, "page_Movie1", 12, out this.tabControlPanel12, "动画");
            this.tabItem8 = NewPropertyPage(this.page_countTime1, "page_countTime1", 8, out this.tabControlPanel8, "正计时");
            this.tabItem13 = NewPropertyPage(this.page_DownTime1, "page_DownTime1", 13, out this.tabControlPanel13, "倒计时");
            this.tabItem9 = NewPropertyPage(this.page_Humiture1, "page_Humiture1", 9, out this.tabControlPanel9, "温湿度");
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.TabsVisible = false;
            this.attribute_panelEx.Controls.Add(this.tabControl1);
            this.attribute_panelEx.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.attribute_panelEx.Name = "attribute_panelEx";
            this.attribute_panelEx.Size = new System.Drawing.Size(1070, 262);
            this.Center_panelEx.Controls.Add(this.preview_panelEx);
            this.Center_panelEx.Controls.Add(this.attribute_panelEx);
            this.Center_panelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Center_panelEx.Name = "Center_panelEx";
            // 
            // 左侧显示屏树
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "显示屏列表";
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Name = "treeView1";
            this.treeView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeView1_KeyUp);
            this.navigationPanePanel1.Controls.Add(this.treeView1);
            this.navigationPanePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanePanel1.Name = "navigationPanePanel1";
            this.navigationPane1.Controls.Add(this.navigationPanePanel1);
            this.navigationPane1.Dock = System.Windows.Forms.DockStyle.Left;
            this.navigationPane1.Name = "navigationPane1";
            this.navigationPane1.Size = new System.Drawing.Size(200, 700);
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandableSplitter1.ExpandableControl = this.navigationPane1;
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.main_panelEx.Controls.Add(this.Center_panelEx);
            this.main_panelEx.Controls.Add(this.expandableSplitter1);
            this.main_panelEx.Controls.Add(this.navigationPane1);
            this.main_panelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.main_panelEx.Name = "main_panelEx";
            // 
            // 右键菜单：节目、显示屏、分区、文本框
            // 
            this.删除ToolStripMenuItem = NewMenuItem("删除ToolStripMenuItem", "删除", this.ToolStripMenuItemDel_Click);
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.复制ToolStripMenuItem = NewMenuItem("复制ToolStripMenuItem", "复制", this.ToolStripMenuItemCopy_Click);
            this.剪切ToolStripMenuItem = NewMenuItem("剪切ToolStripMenuItem", "剪切", this.ToolStripMenuItemCut_Click);
            this.粘贴ToolStripMenuItem = NewMenuItem("粘贴ToolStripMenuItem", "粘贴", this.ToolStripMenuItemPaste_Click);
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = NewMenuItem("toolStripMenuItem5", "字幕", this.ToolStripMenuItemAddSubtitle_Click);
            this.toolStripMenuItem9 = NewMenuItem("toolStripMenuItem9", "图文", this.添加图文ToolStripMenuItem_Click);
            this.toolStripMenuItem10 = NewMenuItem("toolStripMenuItem10", "动画", this.AddAnimationToolStripMenuItem_Click);
            this.toolStripMenuItem11 = NewMenuItem("toolStripMenuItem11", "日期时间", this.添加时间ToolStripMenuItem_Click);
            this.toolStripMenuItem12 = NewMenuItem("toolStripMenuItem12", "表盘", this.添加表盘ToolStripMenuItem_Click);
            this.toolStripMenuItem13 = NewMenuItem("toolStripMenuItem13", "农历", this.添加农历ToolStripMenuItem_Click);
            this.toolStripMenuItem14 = NewMenuItem("toolStripMenuItem14", "正计时", this.添加正计时ToolStripMenuItem_Click);
            this.toolStripMenuItem15 = NewMenuItem("toolStripMenuItem15", "倒计时", this.添加倒计时ToolStripMenuItem_Click);
            this.toolStripMenuItem16 = NewMenuItem("toolStripMenuItem16", "静态文本", this.添加静态文本ToolStripMenuItem_Click);
            this.toolStripMenuItem17 = NewMenuItem("toolStripMenuItem17", "温湿度", this.添加温湿度ToolStripMenuItem_Click);
            this.contextMenuStripProgram.Name = "contextMenuStripProgram";
            this.contextMenuStripProgram.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem, this.toolStripSeparator5, this.复制ToolStripMenuItem, this.剪切ToolStripMenuItem,
            this.粘贴ToolStripMenuItem, this.toolStripSeparator6, this.toolStripMenuItem5, this.toolStripMenuItem9,
            this.toolStripMenuItem10, this.toolStripMenuItem11, this.toolStripMenuItem12, this.toolStripMenuItem13,
            this.toolStripMenuItem14, this.toolStripMenuItem15, this.toolStripMenuItem16, this.toolStripMenuItem17});

            this.配置ToolStripMenuItem = NewMenuItem("配置ToolStripMenuItem", "设置", this.多屏设置ToolStripMenuItem_Click);
            this.添加节目ToolStripMenuItem = NewMenuItem("添加节目ToolStripMenuItem", "添加节目", this.添加节目ToolStripMenuItem_Click);
            this.contextMenuStripScreen.Name = "contextMenuStripScreen";
            this.contextMenuStripScreen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.配置ToolStripMenuItem, this.添加节目ToolStripMenuItem});

            this.删除ToolStripMenuItem1 = NewMenuItem("删除ToolStripMenuItem1", "删除", this.ToolStripMenuItemDel_Click);
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.复制ToolStripMenuItem1 = NewMenuItem("复制ToolStripMenuItem1", "复制", this.ToolStripMenuItemCopy_Click);
            this.剪切ToolStripMenuItem1 = NewMenuItem("剪切ToolStripMenuItem1", "剪切", this.ToolStripMenuItemCut_Click);
            this.粘贴ToolStripMenuItem1 = NewMenuItem("粘贴ToolStripMenuItem1", "粘贴", this.ToolStripMenuItemPaste_Click);
            this.contextMenuStripPartition.Name = "contextMenuStripPartition";
            this.contextMenuStripPartition.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem1, this.toolStripSeparator7, this.复制ToolStripMenuItem1, this.剪切ToolStripMenuItem1,
            this.粘贴ToolStripMenuItem1});

            // 顺序与语言文件 Form1RtfMenu 的子节点一致
            this.复制ToolStripMenuItem2 = NewMenuItem("复制ToolStripMenuItem2", "复制", this.复制ToolStripMenuItem2_Click);
            this.剪切ToolStripMenuItem2 = NewMenuItem("剪切ToolStripMenuItem2", "剪切", this.剪切ToolStripMenuItem2_Click);
            this.粘贴ToolStripMenuItem2 = NewMenuItem("粘贴ToolStripMenuItem2", "粘贴", this.粘贴ToolStripMenuItem2_Click);
            this.全选ToolStripMenuItem = NewMenuItem("全选ToolStripMenuItem", "全选", this.全选ToolStripMenuItem_Click);
            this.从右到左ToolStripMenuItem = NewMenuItem("从右到左ToolStripMenuItem", "从右到左", this.从右到左ToolStripMenuItem_Click);
            this.contextMenuStripCopy.Name = "contextMenuStripCopy";
            this.contextMenuStripCopy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.复制ToolStripMenuItem2, this.剪切ToolStripMenuItem2, this.粘贴ToolStripMenuItem2, this.全选ToolStripMenuItem,
            this.从右到左ToolStripMenuItem});
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.main_panelEx);
            this.Controls.Add(this.Tools_panelEx);
            this.Controls.Add(this.bar5);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LED";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 创建菜单或工具栏按钮项，click 为 null 时只作为子菜单的父项
        /// </summary>
        private static DevComponents.DotNetBar.ButtonItem NewButtonItem(string name, string text, System.EventHandler click)
        {
            DevComponents.DotNetBar.ButtonItem item = new DevComponents.DotNetBar.ButtonItem();
            item.Name = name;
            item.Text = text;
            if (click != null)
            {
                item.Click += click;
            }
            return item;
        }

        /// <summary>
        /// 创建右键菜单项
        /// </summary>
        private static System.Windows.Forms.ToolStripMenuItem NewMenuItem(string name, string text, System.EventHandler click)
        {
            System.Windows.Forms.ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem();
            item.Name = name;
            item.Text = text;
            item.Click += click;
            return item;
        }

        /// <summary>
        /// 把属性页放进一个新的 TabControlPanel，并按调用顺序加到 tabControl1 的下一个页签
        /// </summary>
        private DevComponents.DotNetBar.TabItem NewPropertyPage(System.Windows.Forms.UserControl page, string name, int number,
                                                                out DevComponents.DotNetBar.TabControlPanel panel, string text)
        {
            DevComponents.DotNetBar.TabItem item = new DevComponents.DotNetBar.TabItem(this.components);
            panel = new DevComponents.DotNetBar.TabControlPanel();
            page.Dock = System.Windows.Forms.DockStyle.Fill;
            page.Name = name;
            panel.Controls.Add(page);
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Name = "tabControlPanel" + number;
            item.Name = "tabItem" + number;
            item.Text = text;
            this.tabControl1.Controls.Add(panel);
            this.tabControl1.Tabs.Add(item);
            panel.TabItem = item;
            return item;
        }

        #endregion
    }
}
