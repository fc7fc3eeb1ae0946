/*
 * Edits a set of LED screens shown in treeView1, where each node's Tag is an S_Tag whose state is
 * Orgin, Modified or New. Pending settings live in newScreenList and modifyScreenList as
 * S_ScreenConfig entries keyed by tree node, and removed existing screens are queued in
 * deleteScreenList. Selecting a node runs UIParamToControls, which finds that node's UIParam and
 * fills the controls; the first selection of an Orgin node promotes it to Modified.
 * RetrieveUIParam reads the controls back into a UIParam. The buttons add or delete screens, send
 * a configuration to a card, or read one back, and ReadCardInfoProc decodes the read-back bytes
 * into the matching screen and shows it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LEDTypes;
using LEDEntity;
using LEDTools;
using DevComponents.DotNetBar;


namespace LED
{
    public partial class Frm_MoreCardConfig : Form, ILanguage
    {
        #region UI To Param
        /// <summary>
        /// UI控件参数复制到param，积成一个command所有子参数
        /// 如果UI界面参数修改，当前树节点第一次选中，
        /// 保存之前，如果子界面选中，均保存，如果是 New，CreateScreen 当前界面节点参数,
        /// 如果是Load，保存到modify列表,如果是modify，则更新到参数到modify列表
        /// </summary>
        /// <param name="uiParam"></param>
        /// <param name="screenNodeText"></param>
        private void RetrieveUIParam(ref LedScreen.UIParam uiParam, string screenNodeText)
        {
            // The name box text becomes the address, but when it equals the tree node's text it is
            // stored as null, so UIParamToControls falls back to showing the node text.
            uiParam.address = this.textBoxXScreenName.Text;
            if (uiParam.address == screenNodeText)
            {
                uiParam.address = null;
            }
            // These are combo box positions rather than values, so they only stay meaningful while
            // the combos hold the same item lists in the same order.
            uiParam.cardNameIndex = comboBoxExCardList.SelectedIndex;
            uiParam.colorCboIndex = comboBoxExScreenColor.SelectedIndex;

            // 计算控制点数
            if (comboBoxExModule.SelectedIndex > 0)
            {
                // Module index 0 means no module is chosen. Otherwise the spinner values are
                // passed to GetActualWidth and GetActualHeight together with the module's own
                // width and height, and their results are stored.
                S_ModuleCboItem moduleItem = (S_ModuleCboItem)this.comboBoxExModule.SelectedItem;
                uiParam.width = GetActualWidth((int)numericUpDownWidth.Value, moduleItem.width);
                uiParam.height = GetActualHeight((int)numericUpDownHeight.Value, moduleItem.height);
            }
            else
            {
                // With no module the spinner values are stored as they are.
                uiParam.width = (int)numericUpDownWidth.Value;
                uiParam.height = (int)numericUpDownHeight.Value;
            }

            // A colour item can carry one or several colour types. With exactly one, it is used
            // directly. With several, the selected card's fullColor flag picks ctFullColor or
            // ctGray.
            S_ColorComboItem colorItem = (S_ColorComboItem)comboBoxExScreenColor.SelectedItem;
            if (colorItem.colorType.Length == 1)
            {
                uiParam.colorType = colorItem.colorType[0];
            }
            else
            {
                if (((S_LimitCard)comboBoxExCardList.SelectedItem).fullColor == true)
                {
                    uiParam.colorType = ColorType.ctFullColor;
                }
                else
                {
                    uiParam.colorType = ColorType.ctGray;
                }
            }

            uiParam.moduleIndex =  comboBoxExModule.SelectedIndex;
            // The stored scan is the selected tab's Base value, read from the language XML under
            // ScanPage/Scan/<tab tag>/Base, times 16, plus the selected list item's scan offset.
            // For example, base 2 and offset 5 give 37, which ReadCardInfoProc maps back to the 32
            // range.
            int offsetIndex = ((S_ScanListItem)(superTabControlScan.SelectedPanel.Controls[0] as ListBox).SelectedItem).scan;
            int baseScan = Convert.ToInt32(Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ScreenConfigForm)[ "ScanPage"][ "Scan"][ (string)this.superTabControlScan.SelectedTab.Tag][ "Base"].InnerText);
            uiParam.scan = baseScan * 16 + offsetIndex;
            uiParam.snake = ((S_ScanListItem)(superTabControlScan.SelectedPanel.Controls[0] as ListBox).SelectedItem).snake;
            uiParam.scanTag = this.superTabControlScan.SelectedTab.Tag as string;
            // The description joins the tab text with the item text minus its first four
            // characters, so every scan item text must be at least four characters long or
            // Substring throws.
            uiParam.scanDescribe = this.superTabControlScan.SelectedTab.Text + ((S_ScanListItem)(superTabControlScan.SelectedPanel.Controls[0] as ListBox).SelectedItem).text.Substring(4);
            // scanTag and scanListBoxIndex are kept so that SetScanTabIndex can later reselect the
            // same tab and row.
            uiParam.scanListBoxIndex = (superTabControlScan.SelectedPanel.Controls[0] as ListBox).SelectedIndex; ;

            // The remaining settings are stored as the raw SelectedIndex of each combo.
            uiParam.dataPola = comboBoxExDataPolar.SelectedIndex;
            uiParam.oe = comboBoxExOe.SelectedIndex;
            uiParam.rgbOrder = comboBoxExRgbOrder.SelectedIndex;
            uiParam.mirror = comboBoxExMirror.SelectedIndex;

            uiParam.scanFrequency = comboBoxExScanFrequency.SelectedIndex;
            uiParam.dissapearTime = comboBoxExDisappearTime.SelectedIndex;
        }
        #endregion

        #region Init Controls
        /// <summary>
        /// Rebuilds the card combo from the cards that CardMgr offers for the selected colour
        /// item's types. It keeps the previously chosen card by matching the old combo text against
        /// agentName, and falls back to index 0 when nothing matches.
        /// </summary>
        private void InitCardListComboBox()// 根据屏颜色，来获得当前可用控制器类表
        {
            // The text is read before Items.Clear, because clearing the items loses the current
            // selection.
            string name = comboBoxExCardList.Text;
            S_ColorComboItem clrItem = (S_ColorComboItem)comboBoxExScreenColor.SelectedItem;
            List<S_LimitCard> cardList = project.CardMgr.GetCardList(clrItem.colorType);
            int selectedIndex = 0;
            for (int k = 0; k < cardList.Count; k++)
            {
                if (cardList[k].agentName == name)
                {
                    selectedIndex = k;
                    break;
                }
            }

            this.comboBoxExCardList.Items.Clear();
            foreach (S_LimitCard limitCard in cardList)
            {
                this.comboBoxExCardList.Items.Add(limitCard);
            }
            comboBoxExCardList.SelectedIndex = selectedIndex;
        }
       
        #endregion

        /// <summary>
        /// 根据屏节点初始化树
        /// </summary>
        /// <param name="screenNodes"></param>
        private void InitTree(TreeNodeCollection screenNodes)
        {
            // Each source node gets a copy in treeView1 whose S_Tag points back to it through
            // form1Node, with state Orgin. The LedScreen itself stays in the source node's Tag. A
            // null collection leaves the tree empty.
            treeView1.Nodes.Clear();
            if (screenNodes != null)
            {
                for (int k = 0; k < screenNodes.Count; k++)
                {
                    TreeNode newScreen = treeView1.Nodes.Add(screenNodes[k].Text);
                    S_Tag tag = new S_Tag();
                    tag.form1Node = screenNodes[k];
                    tag.state = ScreenState.Orgin;
                    newScreen.Tag = tag;
                    newScreen.ImageIndex = 0;
                }
            }
        }

        /// <summary>
        /// 选中某个Screen，将界面参数显示
        /// </summary>
        private void UIParamToControls()
        {
            if (this.treeView1.SelectedNode != null)
            {
                // Control events stay off while values are set by code, so that change handlers
                // don't run halfway through. RecoverEvent at the end must stay paired with this
                // call.
                eventSwitch.DisableEvent();

                S_Tag tag = (S_Tag)(this.treeView1.SelectedNode.Tag);
                LedScreen screen = null;
                LedScreen.UIParam uiParam = new LedScreen.UIParam();

                // A New screen exists only in the tag. For the other states the LedScreen is the
                // Tag of the linked source node.
                if (tag.state == ScreenState.New)
                {
                    screen = tag.newScreen;
                }
                else
                {
                    screen = (LedScreen)tag.form1Node.Tag;
                }

                switch (tag.state)
                {
                    case ScreenState.New:
                        {
                            // New and Modified nodes must already have an entry in their list,
                            // because GetScreenNewUIParam throws when none is found.
                            uiParam = GetScreenNewUIParam(this.treeView1.SelectedNode, newScreenList);
                        }
                        break;
                    case ScreenState.Modified:
                        {
                            uiParam = GetScreenNewUIParam(this.treeView1.SelectedNode, modifyScreenList);
                        }
                        break;
                    case ScreenState.Orgin:
                        {
                            // The first selection of an Orgin node copies its uiParam into
                            // modifyScreenList and marks the node Modified. Later selections then
                            // read the list entry instead of the screen.
                            uiParam = ((LedScreen)tag.form1Node.Tag).uiParam;

                            S_ScreenConfig cfg;
                            cfg.configFormNode = this.treeView1.SelectedNode;
                            cfg.newUIparam = uiParam;
                            modifyScreenList.Add(cfg);

                            tag.state = ScreenState.Modified;
                            // S_Tag is a struct, so the changed state only takes effect once it is
                            // assigned back to the node's Tag.
                            this.treeView1.SelectedNode.Tag = tag;
                        }
                        break;
                }

                // The communication box is first filled from the stored param. It is refreshed
                // again below, once commuSelectForm.UIPm has been reloaded.
                UpdateCommunicationTextBox(uiParam.communication, uiParam.comPort);

                if (uiParam.address == null)
                {
                    this.textBoxXScreenName.Text = this.treeView1.SelectedNode.Text;
                }
                else
                {
                    this.textBoxXScreenName.Text = uiParam.address;
                }

                // The colour index has to be set before InitCardListComboBox, because that method
                // builds the card list from the selected colour. Only after that can the card
                // index be restored.
                this.comboBoxExScreenColor.SelectedIndex = uiParam.colorCboIndex;
                InitCardListComboBox();
                this.comboBoxExCardList.SelectedIndex = uiParam.cardNameIndex;
                LoadCardInfos();
                // 通讯选择窗口列出这块屏的控制卡支持的通讯方式
                commuSelectForm.Communications = GetCardCommunications(screen.LimitInfo);

                // Sets up the module combo for the current language before its index is restored
                // further down.
                ChangeModuleCboLanguage();

                // Maximum is set before Value, because NumericUpDown rejects a Value above its
                // Maximum. Here the maximum becomes the stored size itself.
                numericUpDownWidth.Maximum = uiParam.width;
                numericUpDownHeight.Maximum = uiParam.height;
                numericUpDownWidth.Value = uiParam.width;
                numericUpDownHeight.Value = uiParam.height;

                ChangeCommunicationCboLanguage();

                LedScreen screenUseless = null;
                // commuSelectForm gets the same pending param for this node. The screen returned
                // through the ref argument is not used here.
                commuSelectForm.UIPm = GetScreenAndNewUIParam(ref screenUseless);

                CommunicationChanged(commuSelectForm.UIPm.communication);
                UpdateCommunicationTextBox(commuSelectForm.UIPm.communication, commuSelectForm.UIPm.comPort);

                this.textBoxXExtensionNum.Text = uiParam.extensionNum.ToString();

                // ModuleChanged is called by hand because events are disabled. Polarity, OE and
                // the scan selection are restored from the param only when no module is chosen
                // (index 0).
                this.comboBoxExModule.SelectedIndex = uiParam.moduleIndex;
                ModuleChanged();

                if (uiParam.moduleIndex == 0)
                {
                    this.comboBoxExDataPolar.SelectedIndex = uiParam.dataPola;
                    this.comboBoxExOe.SelectedIndex = uiParam.oe;

                    SetScanTabIndex(uiParam.scanTag, uiParam.scanListBoxIndex);
                }
                this.comboBoxExRgbOrder.SelectedIndex = uiParam.rgbOrder;
                this.comboBoxExMirror.SelectedIndex = uiParam.mirror;
                this.comboBoxExDisappearTime.SelectedIndex = uiParam.dissapearTime;
                this.comboBoxExScanFrequency.SelectedIndex = uiParam.scanFrequency;

                // The width and height handlers are called directly for the same reason: events
                // are off, so they would not fire on their own.
                ScreenWidthChanged();
                ScreenHeightChange();

                eventSwitch.RecoverEvent();
            }
        }

        /// <summary>
        /// Selects the first tab whose Tag equals the stored tag, then selects the row in that
        /// tab's ListBox, which is the panel's first control. An unknown tag leaves the current
        /// selection unchanged.
        /// </summary>
        private void SetScanTabIndex(string tag, int index)
        {
            for (int k = 0; k < this.superTabControlScan.Tabs.Count; k++)
            {
                if (this.superTabControlScan.Tabs[k].Tag as string == tag)
                {
                    this.superTabControlScan.SelectedTabIndex = k;
                    (this.superTabControlScan.SelectedPanel.Controls[0] as ListBox).SelectedIndex = index;
                    break;
                }
            }
        }

        #region Screen Updata
        /// <summary>
        /// Linear search by node reference. It throws when the node has no entry, so every New or
        /// Modified node must keep exactly the entry that was added when it got that state.
        /// </summary>
        private LedScreen.UIParam GetScreenNewUIParam(TreeNode node, List<S_ScreenConfig> list)
        {
            for (int k = 0; k < list.Count; k++)
            {
                if (list[k].configFormNode == node)
                {
                    return list[k].newUIparam;
                }
            }
            throw new Exception("未找到NewScreenUIParam");
        }

        #endregion

        /// <summary>
        /// Returns the position of the first colour item whose type array contains clrType, or -1
        /// if none does.
        /// </summary>
        private int ColorTypeToIndex(ColorType clrType)
        {
            S_ColorComboItem clrItem;
            for (int k = 0; k < comboBoxExScreenColor.Items.Count; k++)
            {
                clrItem = (S_ColorComboItem)comboBoxExScreenColor.Items[k];
                if (clrItem.colorType.Contains(clrType))
                {
                    return k;
                }
            }

            return -1;
        }


        #region Click Event
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only refreshes the controls from the node's param; the arguments are not used, which
            // is why ReadCardInfoProc calls this with nulls.
            UIParamToControls();
        }
        private void buttonX3_Click(object sender, EventArgs e)
        {
            // AddScreen returns a node whose Tag holds the new LedScreen. That Tag is then
            // replaced by an S_Tag that keeps the screen in newScreen with state New.
            TreeNode newNode = MainTools.AddScreen(project,
                (S_LimitCard)comboBoxExCardList.SelectedItem, treeView1);


            // 添加到newScreenlist
            S_Tag stag;
            stag.form1Node = null;
            stag.newScreen = (LedScreen)newNode.Tag;
            stag.state = ScreenState.New;
            newNode.Tag = stag;

            S_ScreenConfig cfg;
            cfg.configFormNode = newNode;
            // The new screen starts from the communication settings currently in commuSelectForm.
            // The address is cleared so the node text is shown, and the screen's own extension
            // number is kept.
            cfg.newUIparam = commuSelectForm.UIPm;
            cfg.newUIparam.address = null;
            cfg.newUIparam.extensionNum = stag.newScreen.uiParam.extensionNum;
            newScreenList.Add(cfg);
        }


        /// <summary>
        /// Removes the first modify entry for the node, and does nothing if the node has none.
        /// </summary>
        private void ModifiedScreenListDeleteItem(TreeNode node)
        {
            S_ScreenConfig item;
            for (int k = 0; k < modifyScreenList.Count; k++)
            {
                item = modifyScreenList[k];
                if (item.configFormNode == node)
                {
                    modifyScreenList.RemoveAt(k);
                    break;
                }
            }
        }

        /// <summary>
        /// Disposes the LedScreen held in the node's tag and removes its entry from newScreenList.
        /// </summary>
        private void NewScreenListDeleteItem(TreeNode node)
        {
            S_ScreenConfig item;
            for (int k = 0; k < newScreenList.Count; k++)
            {
                item = newScreenList[k];
                if (item.configFormNode == node)
                {
                    ((S_Tag)item.configFormNode.Tag).newScreen.Dispose();
                    newScreenList.RemoveAt(k);
                    break;
                }
            }
        }

        private void buttonXDelScreen_Click(object sender, EventArgs e)
        {
            // 节点状态变化，
            // 如果为NEW, New界面删，
            // 如果Orgin或Modify,Delete界面添加，Modify界面删除
            if (this.treeView1.SelectedNode != null)
            {
                // The last remaining screen cannot be deleted; a localized message is shown
                // instead.
                if (this.treeView1.Nodes.Count == 1)
                {
                    MessageBox.Show(Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.MessageLabel)[ "AtLeastOneScreenLeft"].InnerText, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                S_Tag tag = (S_Tag)this.treeView1.SelectedNode.Tag;
                // A New screen only loses its list entry and is disposed. An existing screen has
                // its source node queued in deleteScreenList, loses any modify entry, has its
                // LedScreen disposed, and its tree node is removed.
                if (tag.state == ScreenState.New)
                {
                    NewScreenListDeleteItem(this.treeView1.SelectedNode);
                }
                else
                {
                    deleteScreenList.Add(tag.form1Node);

                    if (tag.state == ScreenState.Modified)
                    {
                        ModifiedScreenListDeleteItem(this.treeView1.SelectedNode);
                    }
                    ((LedScreen)tag.form1Node.Tag).Dispose();
                    this.treeView1.SelectedNode.Remove();
                }
            }
        }

        private void checkBoxXSingleMachine_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Returns the LedScreen behind the selected node, or null when no node is selected.
        /// Modified and Orgin screens are both reached through form1Node.
        /// </summary>
        private LedScreen GetScreenObj()
        {
            LedScreen screen =null;
            if (this.treeView1.SelectedNode != null)
            {
                S_Tag tag = (S_Tag)this.treeView1.SelectedNode.Tag;
                switch (tag.state)
                {
                    case ScreenState.Modified:
                        screen = (LedScreen)tag.form1Node.Tag;
                        break;
                    case ScreenState.New:
                        screen = tag.newScreen;
                        break;
                    case ScreenState.Orgin:
                        screen = (LedScreen)tag.form1Node.Tag;
                        break;
                }
            }
            return screen;
        }

        /// <summary>
        /// Hands back the pending param (the list entry for New or Modified, the screen's own param
        /// for Orgin) and returns the screen through the ref argument. A node must be selected,
        /// because SelectedNode is dereferenced without a check.
        /// </summary>
        private LedScreen.UIParam GetScreenAndNewUIParam(ref LedScreen screen)
        {
            S_Tag tag = (S_Tag)this.treeView1.SelectedNode.Tag;
            LedScreen.UIParam uiParam = new LedScreen.UIParam();
            switch (tag.state)
            {
                case ScreenState.Modified:
                    screen = (LedScreen)tag.form1Node.Tag;
                    uiParam = GetScreenNewUIParam(this.treeView1.SelectedNode, modifyScreenList);
                    break;
                case ScreenState.New:
                    screen = tag.newScreen;
                    uiParam = GetScreenNewUIParam(this.treeView1.SelectedNode, newScreenList);
                    break;
                case ScreenState.Orgin:
                    screen = (LedScreen)tag.form1Node.Tag;
                    uiParam = screen.uiParam;
                    break;
            }
            return uiParam;
        }
        #region 单机发送,回读参数
        private void buttonXConfigCard_Click(object sender, EventArgs e)
        {
            if (this.treeView1.SelectedNode != null)
            {
                S_Tag tag = (S_Tag)this.treeView1.SelectedNode.Tag;
                LedScreen screen=null;

                LedScreen.UIParam uiParam = GetScreenAndNewUIParam(ref screen);
                // The screen's param is swapped for the pending one so that screen.Param is built
                // from it. The original is put back at the end, whatever the card replied.
                LedScreen.UIParam uiParamOrg = screen.uiParam;

                screen.uiParam = uiParam;

                NewCommunication newCommunication = new NewCommunication();
                newCommunication.Type = uiParam.communication;
                newCommunication.comNum = uiParam.comPort;
                // The serial speed is fixed at 9600 here.
                newCommunication.boundRate = 9600;
                newCommunication.Parent = this;

                MainTools.SetCommunicationIpInfo(newCommunication, uiParam);

                // Both card buttons stay disabled during the exchange, so neither can be started
                // again while DoEvents below keeps processing clicks.
                buttonXConfigCard.Enabled = false;
                this.buttonXReadInfoBack.Enabled = false;
                // In ModeModify the read is addressed to the screen's extension number; in any
                // other mode it uses 0xFF.
                if (mode == ConfigMode.ModeModify)
                {
                    (newCommunication).readCardConfig(screen.uiParam.extensionNum);
                }
                else
                {
                    (newCommunication).readCardConfig(0xFF);
                }

                // Waits for the queued exchange by pumping window messages until the
                // NewCommunication queue is Empty.
                while (!newCommunication.Empty)
                {
                    System.Windows.Forms.Application.DoEvents();
                }

                // Continues only when State is 0x1001. The card number found at offset 32 of the
                // reply must then equal the selected card's No, otherwise CardTypeError is shown.
                if (newCommunication.State == 0x1001)
                {
                    string cardNo = Tools.GetCardNo(newCommunication.ReceivedData,32);
                    if (cardNo == (((S_LimitCard)comboBoxExCardList.SelectedItem).No))
                    {
                        // Timing power and timing brightness are switched off in the param before
                        // it is sent.
                        screen.uiParam.DisableTimingPower();
                        screen.uiParam.DisableTimingBrightnessCtrl();
                        if (mode == ConfigMode.ModeModify)
                        {
                            (newCommunication).onLineConfig((screen.Param));
                        }
                        else
                        {
                            (newCommunication).iniConfig((screen.Param));
                        }

                        while (!newCommunication.Empty)
                        {
                            System.Windows.Forms.Application.DoEvents();
                        }

                        // After the second exchange also ends with State 0x1001, the new IP is
                        // recorded as the current one and the param is passed to
                        // ReceiveNewUIParam.
                        if (newCommunication.State == 0x1001)
                        {
                            uiParam.currentIP = uiParam.newIP;
                            ReceiveNewUIParam(uiParam);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.MessageLabel)[ "CardTypeError"].InnerText, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                // The screen's original param is restored, so the pending edits stay only in their
                // list entry.
                screen.uiParam = uiParamOrg;
                buttonXConfigCard.Enabled = true;
                this.buttonXReadInfoBack.Enabled = true;
            }
        }
        /// <summary>
        /// 回读：按界面上的通讯设置读出控制卡的配置，由 ReadCardInfoProc 填回对应的显示屏
        /// </summary>
        private void buttonXReadInfoBack_Click(object sender, EventArgs e)
        {
            // Same setup as sending, but the decoding is done by ReadCardInfoProc, which is
            // installed as the callback for the read data.
            if (this.treeView1.SelectedNode != null)
            {
                LedScreen screen = null;
                LedScreen.UIParam uiParam = GetScreenAndNewUIParam(ref screen);
                NewCommunication newCommunication = new NewCommunication();
                newCommunication.ReadCardInfoProc = ReadCardInfoProc;
                newCommunication.Type = uiParam.communication;
                newCommunication.comNum = uiParam.comPort;
                newCommunication.boundRate = 9600;
                newCommunication.Parent = this;
                MainTools.SetCommunicationIpInfo(newCommunication, uiParam);
                buttonXConfigCard.Enabled = false;
                this.buttonXReadInfoBack.Enabled = false;
                // The read target follows the same rule as when sending: the extension number in
                // ModeModify, otherwise 0xFF.
                newCommunication.readCardConfig(mode == ConfigMode.ModeModify ? screen.uiParam.extensionNum : 0xFF);
                while (!newCommunication.Empty)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                buttonXConfigCard.Enabled = true;
                this.buttonXReadInfoBack.Enabled = true;
            }
        }

        /// <summary>
        /// Decodes a read-back block. Byte 1 is the extension number; 2-3 and 4-5 are width and
        /// height, low byte first; then come colour, OE, scan, snake, polarity, mirror, RGB order,
        /// disappear time and frequency (bytes 6-14), timing power, segment times and brightness
        /// (bytes 15-30), the card number at offset 32, and network data in bytes 40-65. Any
        /// exception is shown as a message.
        /// </summary>
        private void ReadCardInfoProc(byte[] info)
        {
            try
            {
                if (info == null)
                {
                    MessageBox.Show(Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.MessageLabel)[ "Failed"].InnerText, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    int num = info[1];

                    S_Tag tag = new S_Tag();
                    LedScreen.UIParam uiParam = new LedScreen.UIParam();
                    bool has = false;
                    // Looks for the node whose pending param has this extension number. Each match
                    // sets the selection, so the last matching node ends up selected.
                    for (int k = 0; k < treeView1.Nodes.Count; k++)
                    {
                        tag = (S_Tag)treeView1.Nodes[k].Tag;
                        switch (tag.state)
                        {
                            case ScreenState.New:
                                uiParam = GetScreenNewUIParam(treeView1.Nodes[k], newScreenList);
                                break;
                            case ScreenState.Modified:
                                uiParam = GetScreenNewUIParam(treeView1.Nodes[k], modifyScreenList);
                                break;
                            case ScreenState.Orgin:
                                uiParam = ((LedScreen)tag.form1Node.Tag).uiParam;
                                break;
                        }
                        if (uiParam.extensionNum == num)
                        {
                            has = true;
                            this.treeView1.SelectedNode = this.treeView1.Nodes[k];
                        }
                    }
                    if (!has)
                    {
                        MessageBox.Show(string.Format(Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.MessageLabel)[ "CannotFindScreen"].InnerText,num), Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (this.treeView1.SelectedNode != null)
                    {
                        // The tag is read again from the selected node, which is now the matched
                        // screen.
                        tag = (S_Tag)this.treeView1.SelectedNode.Tag;
                        switch (tag.state)
                        {
                            case ScreenState.New:
                                uiParam = GetScreenNewUIParam(this.treeView1.SelectedNode, newScreenList);
                                break;
                            case ScreenState.Modified:
                                uiParam = GetScreenNewUIParam(this.treeView1.SelectedNode, modifyScreenList);
                                break;
                            case ScreenState.Orgin:
                                uiParam = ((LedScreen)tag.form1Node.Tag).uiParam;
                                break;
                        }
                        uiParam.extensionNum = info[1];
                        // Low byte first: for example, bytes 0x40 and 0x01 give 64 + 256 = 320.
                        uiParam.width = info[2] + (info[3] << 8);
                        uiParam.height = info[4] + (info[5] << 8);
                        uiParam.colorType = (ColorType)info[6];
                        uiParam.colorCboIndex = ColorTypeToIndex(uiParam.colorType);
                        uiParam.oe = info[7];

                        int offsetBase = 0;
                        ListBox lb;

                        // The scan byte picks its tab by range: 128 and up, 96, 80, 64, 48, 32,
                        // 16, and below 16. Its offset within that range is then looked up in the
                        // tab's list. For example, 37 falls in the 32 tab and matches the item
                        // with scan 5, if that item's snake also equals byte 9.
                        if (info[8] >= 128)
                        {
                            uiParam.scanTag = superTabItem8Scan.Tag as string;
                            lb = this.listBox8Scan;
                            offsetBase = 128;
                        }
                        else if (info[8] >= 96)
                        {
                            uiParam.scanTag = superTabItem6Scan.Tag as string;
                            lb = this.listBox6Scan;
                            offsetBase = 96;
                        }
                        else if (info[8] >= 80)
                        {
                            uiParam.scanTag = superTabItem5Scan.Tag as string;
                            lb = this.listBox5Scan;
                            offsetBase = 80;
                        }
                        else if (info[8] >= 64)
                        {
                            uiParam.scanTag = superTabItem4Scan.Tag as string;
                            lb = this.listBox4Scan;
                            offsetBase = 64;
                        }
                        else if (info[8] >= 48)
                        {
                            uiParam.scanTag = superTabItem3Scan.Tag as string;
                            lb = this.listBox3Scan;
                            offsetBase = 48;
                        }
                        else if (info[8] >= 32)
                        {
                            uiParam.scanTag = superTabItem2Scan.Tag as string;
                            lb = this.listBox2Scan;
                            offsetBase = 32;
                        }
                        else if (info[8] >= 16)
                        {
                            uiParam.scanTag = superTabItemStaticScan.Tag as string;
                            lb = this.listBoxStaticScan;
                            offsetBase = 16;
                        }
                        else
                        {
                            uiParam.scanTag = superTabItem16Scan.Tag as string;
                            lb = this.listBox16Scan;
                            offsetBase = 0;
                        }

                        // If no row matches both scan and snake, the earlier scan, snake and row
                        // index are kept.
                        for (int k = 0; k < lb.Items.Count; k++)
                        {
                            S_ScanListItem item = (S_ScanListItem)lb.Items[k];
                            if (item.scan + offsetBase == info[8] && item.snake == info[9])
                            {
                                uiParam.scanListBoxIndex = k;
                                uiParam.scan = info[8];
                                uiParam.snake = info[9];
                                break;
                            }
                        }
                        uiParam.dataPola = (byte)info[10];
                        uiParam.mirror = (int)info[11];

                        uiParam.rgbOrder = info[12];
                        // An RGB order byte above 7 falls back to 0.
                        if (uiParam.rgbOrder > 7)
                        {
                            uiParam.rgbOrder = 0;
                        }

                        uiParam.dissapearTime = info[13];
                        uiParam.scanFrequency = info[14];

                        // The module index is worked out from the decoded scan, OE, polarity and
                        // colour, not read from the card.
                        uiParam.moduleIndex = MatchModule(uiParam.scanTag, uiParam.scanListBoxIndex, uiParam.oe, uiParam.dataPola, uiParam.colorType);

                        uiParam.timingPower = info[15];
                        // Hours and minutes are placed on today's date. Bytes outside the valid
                        // hour or minute range make DateTime throw, which ends in the catch below.
                        uiParam.seg1OnTime = new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day, (int)info[16], (int)info[17], 0);
                        uiParam.seg1OffTime = new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day, (int)info[18], (int)info[19], 0);
                        uiParam.seg2OnTime = new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day, (int)info[20], (int)info[21], 0);
                        uiParam.seg2OffTime = new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day, (int)info[22], (int)info[23], 0);
                        if (1 == info[24])
                        {
                            uiParam.timingBrightness = true;
                        }
                        else
                        {
                            uiParam.timingBrightness = false;
                        }

                        uiParam.bright1_begin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)info[25], (int)info[26], 0);
                        // The stored index is the byte minus one, so a byte of 3 gives index 2.
                        uiParam.bright1_gradIndex = info[27] - 1;

                        uiParam.bright2_begin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)info[28], (int)info[29], 0);
                        uiParam.bright2_gradIndex = info[30] - 1;

                        
                        // The card number is matched only against cards for the decoded colour. If
                        // none matches, cardNameIndex keeps its earlier value.
                        string cardNo = Tools.GetCardNo(info,32);
                        List<S_LimitCard> allCardList = project.CardMgr.GetCardList(new ColorType[] { uiParam.colorType });
                        for (int k = 0; k < allCardList.Count; k++)
                        {
                            if (cardNo == allCardList[k].No)
                            {
                                uiParam.cardNameIndex = k;
                                break;
                            }
                        }

                        // Network fields are decoded only from blocks of at least 66 bytes. IP,
                        // subnet mask and gateway are dotted quads from bytes 40-43, 46-49 and
                        // 50-53. The port is low byte first, so 0x50 and 0x13 give 80 + 4864 =
                        // 4944.
                        if (info.Length >= 66)
                        {
                            uiParam.currentIP = ((uint)info[40]).ToString() + "." + ((uint)info[41]).ToString() + "." +
                                ((uint)info[42]).ToString() + "." + ((uint)info[43]).ToString();

                            int comPort = ((int)info[44]) + ((int)(info[45] << 8));
                            uiParam.currentPort = comPort.ToString();

                            uiParam.newSubnetMask = ((uint)info[46]).ToString() + "." + ((uint)info[47]).ToString() + "." +
                                ((uint)info[48]).ToString() + "." + ((uint)(info[49])).ToString();

                            uiParam.newGateway = ((uint)info[50]).ToString() + "." + ((uint)info[51]).ToString() + "." +
                                ((uint)info[52]).ToString() + "." + ((uint)info[53]).ToString();

                            // The MAC is written into the param's existing six-byte array.
                            uiParam.mac[0] = info[60];
                            uiParam.mac[1] = info[61];
                            uiParam.mac[2] = info[62];
                            uiParam.mac[3] = info[63];
                            uiParam.mac[4] = info[64];
                            uiParam.mac[5] = info[65];
                        }

                        LedScreen screen = null;
                        // Modified and New nodes get their list entry updated, while an Orgin node
                        // gets a new modify entry and is promoted. In each case the screen's
                        // LimitInfo becomes the matched card.
                        switch (tag.state)
                        {
                            case ScreenState.Modified:
                                UpdateScreenList(treeView1.SelectedNode, uiParam, modifyScreenList);
                                screen = (LedScreen)tag.form1Node.Tag;
                                screen.LimitInfo = allCardList[uiParam.cardNameIndex];
                                break;
                            case ScreenState.New:
                                UpdateScreenList(treeView1.SelectedNode, uiParam, newScreenList);
                                screen = tag.newScreen;
                                screen.LimitInfo = allCardList[uiParam.cardNameIndex];
                                break;
                            case ScreenState.Orgin:
                                screen = (LedScreen)tag.form1Node.Tag;
                                screen.LimitInfo = allCardList[uiParam.cardNameIndex];

                                S_ScreenConfig cfg;
                                cfg.configFormNode = this.treeView1.SelectedNode;
                                cfg.newUIparam = uiParam;
                                modifyScreenList.Add(cfg);

                                tag.state = ScreenState.Modified;
                                this.treeView1.SelectedNode.Tag = tag;
                                break;
                        }
                        // When the extension number changed, the project releases the old number
                        // and marks the new one used. The screen takes the new number and the node
                        // text is refreshed from screen.Text.
                        if (uiParam.extensionNum != screen.uiParam.extensionNum)
                        {
                            project.RecoverItemNum(screen.uiParam.extensionNum);
                            project.MakeNumUsed(uiParam.extensionNum);
                            screen.uiParam.extensionNum = uiParam.extensionNum;
                            this.treeView1.SelectedNode.Text = screen.Text;
                        }

                        MessageBox.Show(Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.MessageLabel)[ "ReadInfoSuccess"].InnerText, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Shows the decoded values by running the selection handler again.
                        treeView1_AfterSelect(null, null);
                    }
                }
            }
            catch (Exception ex)
            {

                // Any failure while decoding, including a block too short for the indexes read
                // above, ends up here as a message box.
                MessageBox.Show(ex.Message);
            }
        }
       

        #endregion
        #endregion
    }
}
