/*
 * Adds partitions and programs to the editor's tree of screens, programs and partitions, and keeps
 * the property pages and preview in step with the tree selection. The tree has three levels: 0 is
 * a screen, 1 is a program and 2 is a partition. Handlers find the owning screen and program by
 * walking up from the selected node through Parent. Each add handler checks the screen's partition
 * limit, builds the partition, registers it with the screen and program, hooks its Delete key and
 * selects its new node, which raises AfterSelect. On AfterSelect, the form switches the property
 * tab, passes the node's Tag to that page and to the form, and uses lastSelectNode to deselect the
 * old partition and swap the visible program display.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Threading;
using LEDTypes;
using LEDTools;
using System.IO;
using LEDEntity;

namespace LED
{
    public partial class Form1 : Form, LEDEntity.ILanguage, IReceiveObj
    {      
        /// <summary>
        /// Does nothing when the selection is empty or a screen, because the three refs then stay
        /// null and fail the check below.
        /// </summary>
        private void Btn_AddSubtitle_Click(object sender, EventArgs e)//添加字幕分区
        {
            LedScreen CurrentSelectedScreenObj = null;
            LedProgram CurrentProgramObj = null;
            TreeNode CurrentSelectedProgramNode = null;
            GetCurrentSelectedScreenAndProgram(ref CurrentSelectedScreenObj, ref CurrentProgramObj,ref CurrentSelectedProgramNode);
            if (CurrentSelectedScreenObj != null && CurrentProgramObj != null && CurrentSelectedProgramNode != null)
            {
                #region 判断分区数是否超限
                // The check uses >=, so with maxPartitionCount 8 and 8 partitions already in the
                // program a ninth is refused; {0} in the MaxPartitionCount text from the language
                // XML is filled with the limit.
                if (CurrentProgramObj.GetPartitionCount() >= CurrentSelectedScreenObj.LimitInfo.maxPartitionCount)
                {
                    string message = string.Format(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["MaxPartitionCount"].InnerText, CurrentSelectedScreenObj.LimitInfo.maxPartitionCount);
                    MessageBox.Show(message, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                #endregion
                // The subtitle is built with the program's DragLimitInfo, the shared event flag,
                // the position/size text box updater, the navigation updater and the subtitle
                // page's rich-text, border and effect control groups.
                Zone_SubTitle subTitle = new Zone_SubTitle(CurrentProgramObj.DragLimitInfo, this.eventSwitch.eventFlag, new UpdatePartitionPosAndSizeToTextBoxDelegate(this.UpdateSubtitlePosAndSizeToTextBox), new UpdateNavigationCtrlDelegate (UpdateNavigation),page_SubTitle.GetRtfCtrls(), page_SubTitle.GetBorderCtrls(), page_SubTitle.GetEffectCtrls());
                // The effect list comes from the screen's limit info, so the screen type decides
                // which effects the subtitle offers.
                subTitle.EffectObj.Effects = CurrentSelectedScreenObj.LimitInfo.effects;
                // AddPartition returns the new tree node, and the node's Text becomes the
                // subtitle's initial text below.
                TreeNode subTitleNode = CurrentSelectedScreenObj.AddPartition(CurrentSelectedProgramNode, subTitle);

                CurrentProgramObj.AddSubtitleCounting(subTitle);

                // Copies the partition's DisplaySize into its rich-text object.
                subTitle.RtfObj.DisplaySize = subTitle.DisplaySize;
                (subTitle.BorderObj as Border).ColorMode = CurrentSelectedScreenObj.uiParam.colorType;

                subTitle.OnDelKey = new KeyEventHandler(DeleteKeyProc);//设置字幕的Delete的响应函数
                subTitle.SetInitText(subTitleNode.Text);
                subTitle.EffectObj.SetEffectCode(255);
                // Setting SelectedNode raises AfterSelect, which switches to this partition's
                // property page and shows its program.
                treeView1.SelectedNode = subTitleNode;

                subTitle.ClientChange(null,null);
            }
        }
        
        /// <summary>
        /// Returns the eleven position/size updaters in a fixed order: subtitle, image-text, date,
        /// dial, lunar, static text, animation, count-up, count-down, humiture and background. Any
        /// caller that indexes this array depends on that order.
        /// </summary>
        private UpdatePartitionPosAndSizeToTextBoxDelegate [] PartitionPosAndSizeToTextBoxDelegates()
        {
            UpdatePartitionPosAndSizeToTextBoxDelegate[] PartitionPosAndSizeToTextBoxDelegates = new UpdatePartitionPosAndSizeToTextBoxDelegate[]{
                        UpdateSubtitlePosAndSizeToTextBox, //字幕
                        UpdateImgTxtPosAndSizeToTextBox, //图文
                        UpdateDateTimePosAndSizeToTextbox, //日期
                        UpdateDialPosAndSizeToTextbox,//指针钟
                        UpdateLunarPosAndSizeToTextbox,//农历
                        UpdateStaticTextPosAndSizeToTextbox,//静态文本
                        UpdateAnimationPosAndSizeToTextbox,//动画
                        UpdateCountingUpPosAndSizeToTextbox,//正计时
                        UpdateCountingDownPosAndSizeToTextbox,//倒计时
                       UpdateHumiturePosAndSizeToTextbox,//温湿度
                       UpdateBackgroundPosAndSizeToTextbox//背景
                    };
            return PartitionPosAndSizeToTextBoxDelegates;
        }
        /// <summary>
        /// Fills the refs only when a program (level 1) or a partition (level 2) is selected. For a
        /// level 1 node the parent is the screen; for a level 2 node the parent is the program and
        /// the grandparent is the screen. With no selection or a screen selected, the refs are left
        /// as the caller set them. Tags are cast with as, so a Tag of another type yields null,
        /// which the callers' null checks reject.
        /// </summary>
        private void GetCurrentSelectedScreenAndProgram(ref LedScreen screenObj,ref LedProgram programObj,ref TreeNode programNode)
        {
            if (treeView1.SelectedNode == null) return;
            switch (treeView1.SelectedNode.Level)
            {
                case 1:////选择节点是节目                     
                    screenObj = treeView1.SelectedNode.Parent.Tag as LedScreen;
                    programNode = treeView1.SelectedNode;
                    programObj = programNode.Tag as LedProgram;
                    break;
                case 2:////选中节点是分区
                    screenObj = treeView1.SelectedNode.Parent.Parent.Tag as LedScreen;
                    programNode = treeView1.SelectedNode.Parent;
                    programObj = programNode.Tag as LedProgram;
                    break;
                default:////选中节点是屏
                    return;
            }//switch
        }
        private void SetPartitionPosAndSizeMaxValue()
        {
            page_SubTitle.SetMaxValue();
        }
        /// <summary>
        /// The title is the software name. The save path is appended only when a file exists at
        /// LastSavePath, so an unsaved project, or one whose file was removed, shows the name
        /// alone.
        /// </summary>
        void UpdateCaption()
        {
            this.Text = Tools.GetSoftName();
            if (File.Exists(this.project.LastSavePath))
            {
                this.Text += string.Format("    [{0}]", this.project.LastSavePath);
            }
        }//设置标题栏         
        /// <summary>
        /// Refreshes the toolbar and the copy/paste menus on every selection, but runs the
        /// property-page logic only while the shared event flag is set.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            EnableToolbar();
            EnableCopyPasteCutMenu();
            if (treeView1.SelectedNode != null && eventSwitch.eventFlag.flag)
            {
                object selectedProperty = treeView1.SelectedNode.Tag;
                IGetPropertyPageIndex getPropertyPageIndex = selectedProperty as IGetPropertyPageIndex;
                // The events are switched off while the tab index is set and restored afterwards,
                // so handlers gated on the shared flag ignore this tab change.
                this.eventSwitch.DisableEvent();
                // The selected Tag must implement IGetPropertyPageIndex, and the first control on
                // the chosen tab panel must implement IReceiveObj; otherwise these calls throw
                // NullReferenceException.
                tabControl1.SelectedTabIndex = getPropertyPageIndex.GetPropertyPageIndex();
                this.eventSwitch.RecoverEvent();
                
                IReceiveObj receiveObj = tabControl1.SelectedPanel.Controls[0] as IReceiveObj;
                receiveObj.ReceiveObj(selectedProperty);

                // NodeSelectChange must run before lastSelectNode is updated below, because it
                // reads the previous node to deselect its partition.
                NodeSelectChange();//在切换分区时,设置上一个分区未被选中
                //刷新界面上的信息
                ReceiveObj(selectedProperty);
            }//if SelectedNode
            // Recorded whether or not the event flag was set.
            this.lastSelectNode = treeView1.SelectedNode;

            // Chooses the context menu by tree level: screen, program or partition.
            switch (this.treeView1.SelectedNode.Level)
            {
                case 0:////选择节点是屏
                    this.treeView1.ContextMenuStrip = this.contextMenuStripScreen;
                    break;
                case 1:////选择节点是节目
                    this.treeView1.ContextMenuStrip = this.contextMenuStripProgram;
                    break;
                case 2:////选中节点是分区
                    this.treeView1.ContextMenuStrip = this.contextMenuStripPartition;
                    break;
                default:
                    break;
            }
        }//处理TreeView中UI的响应逻辑---

        /// <summary>
        /// Compares the previous selection with the current one, unhighlights the old partition,
        /// highlights the new one, and shows only the program that owns the current selection.
        /// </summary>
        void NodeSelectChange()
        {
            Partition partition = null;
            Partition lastSelectPartition = null;
            /*离开当前选择的节目时，必须取消掉当前节目关联的分区的Select状态*/
            LedProgram lastSelectedProgram = null;
            LedProgram selectedProgram = null;
            LedScreen lastSelectedScreen = null;
            LedScreen selectedScreen = null;
            if (this.lastSelectNode != null)
            {
                switch (this.lastSelectNode.Level)
                {
                    case 0:////选择节点是屏
                        // A level 0 node has no Parent, so lastSelectedScreen is left null here.
                        if (this.lastSelectNode.Parent != null)
                            lastSelectedScreen = this.lastSelectNode.Tag as LedScreen;
                        break;
                    case 1:////选择节点是节目
                        lastSelectedProgram = this.lastSelectNode.Tag as LedProgram;
                        break;
                    case 2:////选中节点是分区
                        lastSelectPartition = this.lastSelectNode.Tag as Partition;
                        // Clears the old partition's highlight and redraws it before the new
                        // selection is highlighted.
                        lastSelectPartition.Selected = false;
                        lastSelectPartition.Redraw();
                        lastSelectedProgram = this.lastSelectNode.Parent.Tag as LedProgram;
                        break;
                    default:
                        break;
                }
            }
            #region 隐藏上一个节目,显示当前节目
            switch (this.treeView1.SelectedNode.Level)
            {
                case 0:////选择节点是屏
                    selectedScreen = this.treeView1.SelectedNode.Tag as LedScreen;
                    break;
                case 1:////选择节点是节目
                    selectedProgram = this.treeView1.SelectedNode.Tag as LedProgram;
                    break;
                case 2:////选中节点是分区
                    partition = this.treeView1.SelectedNode.Tag as Partition;
                    // Marks the new partition as selected, brings its control to the front and
                    // redraws it, then treats its parent as the selected program.
                    partition.Selected = true;
                    partition.DisplayCtrl.BringToFront();
                    partition.Redraw();
                    selectedProgram = this.treeView1.SelectedNode.Parent.Tag as LedProgram;
                    break;
                default:
                    break;
            }//switch
            // Hides every display in the frame when the screen or the program changed. Moving
            // between two partitions of one program leaves both program refs equal and both screen
            // refs null, so nothing is hidden.
            if (selectedScreen != lastSelectedScreen || selectedProgram != lastSelectedProgram)
            {
                for (int i = 0; i < this.panelExFrame.Controls.Count; i++)
                {
                    this.panelExFrame.Controls[i].Visible = false;
                }//for
            }
            // A selected program, or a partition's program, is shown. When a screen is selected,
            // its first program is shown; a screen with no programs leaves the frame with
            // everything hidden.
            if (selectedProgram != null)
            {
                selectedProgram.DisplayCtrl.Visible = true;
                selectedProgram.DisplayCtrl.BringToFront();
            }
            else
            {
                if (treeView1.SelectedNode.Nodes.Count > 0)
                {
                    //显示第一个节目
                    LedProgram prog = treeView1.SelectedNode.Nodes[0].Tag as LedProgram;
                    prog.DisplayCtrl.Visible = true;
                    prog.DisplayCtrl.BringToFront();
                }
                
            }

            #endregion

        }//NodeSelectChange
         
        /// <summary>
        /// Adds an image-text partition, using the same limit check and registration steps as the
        /// subtitle handler.
        /// </summary>
        private void buttonItem5_Click(object sender, EventArgs e)//添加图文分区
        {
            LedScreen CurrentSelectedScreenObj = null;
            LedProgram CurrentProgramObj = null;
            TreeNode CurrentSelectedProgramNode = null;
            GetCurrentSelectedScreenAndProgram(ref CurrentSelectedScreenObj, ref CurrentProgramObj,ref CurrentSelectedProgramNode);
            if (CurrentSelectedScreenObj != null && CurrentProgramObj != null && CurrentSelectedProgramNode != null)
            {
                #region 判断分区数是否超限
                if (CurrentProgramObj.GetPartitionCount() >= CurrentSelectedScreenObj.LimitInfo.maxPartitionCount)
                {
                    string message = string.Format(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["MaxPartitionCount"].InnerText, CurrentSelectedScreenObj.LimitInfo.maxPartitionCount);
                    MessageBox.Show(message, Tools.GetSoftName());
                    return;
                }
                #endregion
                Zone_Richview img_Text = new Zone_Richview(CurrentProgramObj.DragLimitInfo, eventSwitch.eventFlag, 
                    new UpdatePartitionPosAndSizeToTextBoxDelegate(this.UpdateImgTxtPosAndSizeToTextBox), 
                    page_Richview.GetBorderCtrls());//注意构造函数有事件处理过,在这里不能再次绑定
                // Only the navigation updater is attached here; the constructor already binds the
                // other handlers.
                img_Text.updateNavigationCtrl += new UpdateNavigationCtrlDelegate(UpdateNavigation);

                // The page receives the new object before the node is added and selected, so
                // AfterSelect finds it already set.
                page_Richview.ImgTxtObj = img_Text;
                TreeNode imgTxtNode = CurrentSelectedScreenObj.AddPartition(CurrentSelectedProgramNode, img_Text);
                CurrentProgramObj.AddImageTextCounting(img_Text);
                (img_Text.BorderObj as Border).ColorMode = (img_Text as Partition).CurrentColor;
                img_Text.OnDelKey = new KeyEventHandler(DeleteKeyProc);
                treeView1.SelectedNode = imgTxtNode;
                // The default item is added after selection, once the page has received the
                // partition through AfterSelect.
                page_Richview.AddDefaultItem();//加入默认项
            }
        }
        private void ToolStripMenuItemSend_Click(object sender, EventArgs e)
        {
            // Opens the send dialog modally for whichever node is selected, whatever its level.
            Frm_send frmSend = new Frm_send(this.treeView1.SelectedNode);
            frmSend.ShowDialog();
        }
        private void ToolStripMenuItemAddSubtitle_Click(object sender, EventArgs e)
        {
            // Reuses the toolbar handler; its sender and args are unused, so nulls are passed.
            this.Btn_AddSubtitle_Click(null, null);
        }
        private void bindingNavigatorMoveFirstItem_Click(object sender, EventArgs e)
        {
            // The navigation buttons cast the selected Tag directly, so a Tag that does not
            // implement IBmpNavigation throws InvalidCastException.
            IBmpNavigation bmpNavObj = (IBmpNavigation)treeView1.SelectedNode.Tag;
            bmpNavObj.ShowFirstFrame();
        }

        private void bindingNavigatorMovePreviousItem_Click_1(object sender, EventArgs e)
        {
            IBmpNavigation bmpNavObj = (IBmpNavigation)treeView1.SelectedNode.Tag;
            bmpNavObj.ShowPrevFrame();
        }

        private void bindingNavigatorMoveNextItem_Click_1(object sender, EventArgs e)
        {
            IBmpNavigation bmpNavObj = (IBmpNavigation)treeView1.SelectedNode.Tag;
            bmpNavObj.ShowNextFrame();
        }

        private void bindingNavigatorMoveLastItem_Click_1(object sender, EventArgs e)
        {
            IBmpNavigation bmpNavObj = (IBmpNavigation)treeView1.SelectedNode.Tag;
            bmpNavObj.ShowLastFrame();
        }

        /// <summary>
        /// Adds a date/time partition with the shared limit check. The page is given the object
        /// before the node is added, and the node is then selected.
        /// </summary>
        private void buttonItem6_Click(object sender, EventArgs e)//添加日期分区
        {
            LedScreen CurrentSelectedScreenObj = null;
            LedProgram CurrentProgramObj = null;
            TreeNode CurrentSelectedProgramNode = null;
            GetCurrentSelectedScreenAndProgram(ref CurrentSelectedScreenObj, ref CurrentProgramObj,ref CurrentSelectedProgramNode);
            if (CurrentSelectedScreenObj != null && CurrentProgramObj != null && CurrentSelectedProgramNode != null)
            {
                #region 判断分区数是否超限
                if (CurrentProgramObj.GetPartitionCount() >= CurrentSelectedScreenObj.LimitInfo.maxPartitionCount)
                {
                    string message = string.Format(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["MaxPartitionCount"].InnerText, CurrentSelectedScreenObj.LimitInfo.maxPartitionCount);
                    MessageBox.Show(message, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                #endregion
                Zone_DateTime dateTime = new Zone_DateTime(CurrentProgramObj.DragLimitInfo, this.eventSwitch.eventFlag, 
                    new UpdatePartitionPosAndSizeToTextBoxDelegate(this.UpdateDateTimePosAndSizeToTextbox), page_DateTime1.GetBorderCtrls());
                page_DateTime1.DateObj = dateTime;
                TreeNode date_TimeNode= CurrentSelectedScreenObj.AddPartition(CurrentSelectedProgramNode, dateTime);
                CurrentProgramObj.AddDatetimeCounting(dateTime);
                dateTime.OnDelKey = new KeyEventHandler(DeleteKeyProc);
                treeView1.SelectedNode = date_TimeNode;
            }

        }

        /// <summary>
        /// Adds a dial clock partition; its border colour mode is taken from the screen's
        /// CurrentColor.
        /// </summary>
        private void buttonItem7_Click(object sender, EventArgs e)//添加指针钟
        {
            LedScreen CurrentSelectedScreenObj = null;
            LedProgram CurrentProgramObj = null;
            TreeNode CurrentSelectedProgramNode = null;
            GetCurrentSelectedScreenAndProgram(ref CurrentSelectedScreenObj, ref CurrentProgramObj, ref CurrentSelectedProgramNode);
            if (CurrentSelectedScreenObj != null && CurrentProgramObj != null && CurrentSelectedProgramNode != null)
            {
                #region 判断分区数是否超限
                if (CurrentProgramObj.GetPartitionCount() >= CurrentSelectedScreenObj.LimitInfo.maxPartitionCount)
                {
                    string message = string.Format(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["MaxPartitionCount"].InnerText, CurrentSelectedScreenObj.LimitInfo.maxPartitionCount);
                    MessageBox.Show(message, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                #endregion
                Zone_Dial dial = new Zone_Dial(CurrentProgramObj.DragLimitInfo, this.eventSwitch.eventFlag,
                    new UpdatePartitionPosAndSizeToTextBoxDelegate(this.UpdateDialPosAndSizeToTextbox), page_Dial1.GetBorderCtrls());
                (dial.BorderObj as Border).ColorMode = CurrentSelectedScreenObj.CurrentColor;
                page_Dial1.DialObj = dial;
                TreeNode dialNode= CurrentSelectedScreenObj.AddPartition(CurrentSelectedProgramNode, dial);
                CurrentProgramObj.AddDialCounting(dial);
                dial.OnDelKey = new KeyEventHandler(DeleteKeyProc);
                treeView1.SelectedNode = dialNode;
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            Frm_Splash form_splash = new Frm_Splash();
            // Initialisation runs on a separate thread. That thread is set to STA, which WinForms
            // and COM-based UI objects require, and this must be done before Start.
            ThreadStart ts = new ThreadStart(new MainFormBackgroundInitor(this,form_splash).InitInBackground);
            Thread t = new Thread(ts);
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // ShowDialog blocks this handler until the splash closes, and only then is the main
            // window maximised.
            form_splash.ShowDialog();
            this.WindowState = FormWindowState.Maximized;
        }
        TreeNodeCollection GetScreenNodes()
        {
            // Returns null rather than an empty collection when there are no screens, so callers
            // must check for null.
            return this.treeView1.Nodes.Count == 0 ? null : this.treeView1.Nodes;
        }
        /// <summary>
        /// Walks from the selected node up to its level 0 screen and returns that node's position
        /// among the root nodes. It returns -1 when nothing is selected or the level is above 2,
        /// since screenNode then stays null and matches no root.
        /// </summary>
        int GetCurrentSelectedScreenIndex()
        {
            if (this.treeView1.SelectedNode == null) return -1;
            TreeNode screenNode = null;
            switch (this.treeView1.SelectedNode.Level)
            {
                case 0:
                    screenNode = this.treeView1.SelectedNode;
                    break;
                case 1:
                    screenNode = this.treeView1.SelectedNode.Parent;
                    break;
                case 2:
                    screenNode = this.treeView1.SelectedNode.Parent.Parent;
                    break;
            }//switch
            for (int i = 0; i < this.treeView1.Nodes.Count; i++)
            {
                if (this.treeView1.Nodes[i] == screenNode)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 加节目
        /// </summary>
        private void buttonItemAddProgram_Click(object sender, EventArgs e)
        {
            // Finds the screen from any selected level and adds the program under that screen's
            // node and display frame, passing the shared event flag and the program border
            // controls. The new program node is then selected.
            if (treeView1.SelectedNode != null)
            {
                LedScreen screen = null;

                switch (treeView1.SelectedNode.Level)
                {
                    case 0:
                        screen = treeView1.SelectedNode.Tag as LedScreen;
                        break;
                    case 1:
                        screen = treeView1.SelectedNode.Parent.Tag as LedScreen;
                        break;
                    case 2:
                        screen = treeView1.SelectedNode.Parent.Parent.Tag as LedScreen;
                        break;
                }
                TreeNode programNode = AddProgram(screen, screen.Node, this.panelExFrame, this.eventSwitch.eventFlag, GetProgramBorderCtrls());
                treeView1.SelectedNode = programNode;
            }
        }

        /// <summary>
        /// WLP-5UA0类型卡不支持动态时钟
        /// </summary>
        private void EnableUA0Button(LedScreen screen)
        {
            //WLP-5UA0类型卡不支持动态分区
            if (
                (screen != null)
               && (screen.LimitInfo.wlpName == "WLP-5UA0")
               )
            {                
                // This only disables the five time-based add buttons for screens named WLP-5UA0;
                // it never re-enables them for other screens.
                buttonItemAddTime.Enabled = false;
                buttonItemAddLunar.Enabled = false;
                buttonItemAddDial.Enabled = false;
                buttonItemAddCountingUp.Enabled = false;
                buttonItemAddCountingDown.Enabled = false;
            }
        }
    }
}
