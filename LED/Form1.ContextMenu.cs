/*
 * Part of the main form that relabels menus, toolbars and context menus from the loaded language
 * XML, runs the project file commands, opens the device dialogs, and handles copy, cut and paste,
 * zoom and vertical scrolling. Every handler works on treeView1, where level 0 nodes carry a
 * LedScreen, level 1 nodes a LedProgram and level 2 nodes a Partition in their Tag. Copy and cut
 * fill the shared clipbord object with a clone plus the source screen's card name, color and size.
 * Paste checks those against the target before adding the clone. Each dialog has ChangeLanguage
 * called before ShowDialog, so it opens already in the current language.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevComponents.AdvTree;
using DevComponents.Editors;
using LEDEntity;
using LEDTools;
using LEDTypes;
namespace LED
{
    public partial class Form1
    {
        /// <summary>
        /// Copies the captions of the main menu items onto the context menu items, so it shows
        /// whatever language the main menu holds at call time; calling it before the main menu is
        /// relabeled leaves the context menus in the previous language.
        /// </summary>
        private void ChangeContextMenuLanguage()
        {
            // Edit commands of the first context menu; the same four source captions are reused
            // for the second context menu below.
            删除ToolStripMenuItem.Text = ToolStripMenuItemDel.Text;
            复制ToolStripMenuItem.Text = ToolStripMenuItemCopy.Text;
            剪切ToolStripMenuItem.Text = ToolStripMenuItemCut.Text;
            粘贴ToolStripMenuItem.Text = ToolStripMenuItemPaste.Text;

            // Add-object entries of the context menu, each taking the caption of the matching Add
            // item in the main menu.
            toolStripMenuItem5.Text = ToolStripMenuItemAddSubtitle.Text;//字幕
            toolStripMenuItem9.Text = ToolStripMenuItemAddImgTxt.Text;//图文
            toolStripMenuItem11.Text = ToolStripMenuItemAddDatetime.Text;//日期时间
            toolStripMenuItem12.Text = ToolStripMenuItemAddDial.Text;//表盘
            toolStripMenuItem13.Text = ToolStripMenuItemAddLunar.Text;//农历
            toolStripMenuItem16.Text = ToolStripMenuItemAddStaticTxt.Text;//静态文本
            toolStripMenuItem10.Text = ToolStripMenuItemAddAnimation.Text;//动画
            toolStripMenuItem14.Text = ToolStripMenuItemAddCountingUp.Text;//正计时
            toolStripMenuItem15.Text = ToolStripMenuItemAddCountingDown.Text;//倒计时
            toolStripMenuItem17.Text = ToolStripMenuItemAddHumiture.Text;//温湿度
            配置ToolStripMenuItem.Text = ToolStripMenuItemConfig.Text;

            // Second context menu: an add-program entry plus the edit commands, with both Delete
            // entries sharing ToolStripMenuItemDel's caption.
            添加节目ToolStripMenuItem.Text = ToolStripMenuItemAddProgram.Text;
            删除ToolStripMenuItem1.Text = ToolStripMenuItemDel.Text;
            复制ToolStripMenuItem1.Text = ToolStripMenuItemCopy.Text;
            剪切ToolStripMenuItem1.Text = ToolStripMenuItemCut.Text;
            粘贴ToolStripMenuItem1.Text = ToolStripMenuItemPaste.Text;
        }

        /// <summary>
        /// Maps the children of the Form1RtfMenu element onto contextMenuStripCopy items by
        /// position, so child i labels item i.
        /// </summary>
        private void ChangeRtfMenuLanguage()
        {
            // The descendant axis finds the first element with the Form1Str name anywhere in the
            // language document, and the string indexer then takes its first child element named
            // Form1RtfMenu.
            XmlNodeList nodesText = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)["Form1RtfMenu"].ChildNodes;
            // The loop is bounded by the XML count, not the menu count: more children than items
            // makes Items[i] throw, and fewer leaves the trailing items unchanged.
            for (int i = 0; i < nodesText.Count; i++)
            {
                contextMenuStripCopy.Items[i].Text = nodesText[i].InnerText;
            }
        }
        /// <summary>
        /// Each top menu section in the XML has the same layout: the first child holds the
        /// top-level caption and the second child's children hold the sub-item captions, in the
        /// order of SubItems.
        /// </summary>
        private void ChangeMenuLanguage()
        {
            XmlNodeList nodesText = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)["Form1Menu"]["File"].ChildNodes;
            ToolStripMenuItemFile.Text = nodesText[0].InnerText;
            // Sub-items are matched by position only, so the XML entries must follow the SubItems
            // order of the menu.
            for (int i = 0; i < nodesText[1].ChildNodes.Count; i++)
            {
                ToolStripMenuItemFile.SubItems[i].Text = nodesText[1].ChildNodes[i].InnerText;
            }

            nodesText = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)["Form1Menu"]["Edit"].ChildNodes;
            ToolStripMenuItemEdit.Text = nodesText[0].InnerText;
            for (int i = 0; i < nodesText[1].ChildNodes.Count; i++)
            {
                ToolStripMenuItemEdit.SubItems[i].Text = nodesText[1].ChildNodes[i].InnerText;
            }

            nodesText = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)["Form1Menu"]["AddObjs"].ChildNodes;
            ToolStripMenuItemAddObjs.Text = nodesText[0].InnerText;
            for (int i = 0; i < nodesText[1].ChildNodes.Count; i++)
            {
                ToolStripMenuItemAddObjs.SubItems[i].Text = nodesText[1].ChildNodes[i].InnerText;
            }

            // Config is read for its caption alone; no sub-items are relabeled for it.
            nodesText = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)["Form1Menu"]["Config"].ChildNodes;
            ToolStripMenuItemConfig.Text = nodesText[0].InnerText;

            nodesText = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)["Form1Menu"]["AdVanced"].ChildNodes;
            ToolStripMenuItemAdvance.Text = nodesText[0].InnerText;
            for (int i = 0; i < nodesText[1].ChildNodes.Count; i++)
            {
                ToolStripMenuItemAdvance.SubItems[i].Text = nodesText[1].ChildNodes[i].InnerText;
            }

            nodesText = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)["Form1Menu"]["Language"].ChildNodes;
            ToolStripMenuItemLanguage.Text = nodesText[0].InnerText;
            for (int i = 0; i < nodesText[1].ChildNodes.Count; i++)
            {
                ToolStripMenuItemLanguage.SubItems[i].Text = nodesText[1].ChildNodes[i].InnerText;
            }

            nodesText = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)["Form1Menu"]["Help"].ChildNodes;
            ToolStripMenuItemHelp.Text = nodesText[0].InnerText;
            for (int i = 0; i < nodesText[1].ChildNodes.Count; i++)
            {
                ToolStripMenuItemHelp.SubItems[i].Text = nodesText[1].ChildNodes[i].InnerText;
            }
        }
        /// <summary>
        /// Relabels the toolbar bar1 by position from the Form1ToolBar children, with the same
        /// count rule as the context menu loop.
        /// </summary>
        private void ChangeToolBarLanguage()
        {
            XmlNodeList nodesText = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)["Form1ToolBar"].ChildNodes;
            for (int i = 0; i < nodesText.Count; i++)
            {
                bar1.Items[i].Text = nodesText[i].InnerText;
            }
        }
        /// <summary>
        /// The alignment bar gets tooltips rather than texts, and any tooltip control that already
        /// exists gets a font matching the language.
        /// </summary>
        private void ChangeAlignToolBarLanguage()
        {
            XmlNodeList nodesText = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)["Form1AlignBar"].ChildNodes;
            for (int i = 0; i < nodesText.Count; i++)
            {
                bar2.Items[i].Tooltip = nodesText[i].InnerText;
                // ToolTipControl can be null, which the check guards; a non-null one keeps its
                // font size and takes the face chosen by GetControlFontByLanguage.
                if (bar2.Items[i].ToolTipControl != null)
                {
                    bar2.Items[i].ToolTipControl.Font =
                        Tools.GetControlFontByLanguage(bar2.Items[i].ToolTipControl.Font.Size);
                }
            }
        }

        /// <summary>
        /// Checks every program of every screen before sending. A program with overlapping
        /// partitions, or any partition failing SizeValid, stops the scan at the first hit and no
        /// send dialog opens.
        /// </summary>
        private void ToolStripMenuItemSend_Click_1(object sender, EventArgs e)
        {
            bool isSizeValid = true;
            bool isParitionOverlapped = false;
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                for (int j = 0; j < treeView1.Nodes[i].Nodes.Count; j++)
                {
                    // Level 1 Tags are cast to LedProgram; this break leaves the program loop, and
                    // the check after it leaves the screen loop.
                    if ((treeView1.Nodes[i].Nodes[j].Tag as LedProgram).IsPartitionOverlapped())
                    {
                        isParitionOverlapped = true;
                        break;
                    }

                    // c.看节目是否存在空间溢出
                    for (int k = 0; k < treeView1.Nodes[i].Nodes[j].Nodes.Count; k++)
                    {
                        // A size failure shows a message naming the screen, program and partition,
                        // in that order, as format arguments to the localized SizeValid text.
                        if (!(treeView1.Nodes[i].Nodes[j].Nodes[k].Tag as Partition).SizeValid())
                        {
                            isSizeValid = false;
                            string msgFormat =
                                string.Format(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["SizeValid"].InnerText,
                                treeView1.Nodes[i].Text, treeView1.Nodes[i].Nodes[j].Text, treeView1.Nodes[i].Nodes[j].Nodes[k].Text);
                            MessageBox.Show(msgFormat, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Leaves the partition loop; the checks that follow then leave the
                            // program loop and the screen loop in turn.
                            break;
                        }
                    }
                    if (!isSizeValid)
                    {
                        break;
                    }
                }
                if (!isSizeValid || isParitionOverlapped)
                {
                    break;
                }
            }
            // Only reached when every program passed both checks; the send dialog gets the whole
            // node collection.
            if (isSizeValid && !isParitionOverlapped)
            {
                Frm_send frm = new Frm_send(this.treeView1.Nodes);
                frm.ChangeLanguage();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// 保存当前工程
        /// </summary>
        private void SaveCurrentProject()
        {
            // LoadLastSaveInfo reports whether an earlier save path exists. If it does, that path
            // is reused with no dialog; if not, the user is asked for a name.
            bool isExist = project.LoadLastSaveInfo();
            string input = null;
            if (isExist)
            {
                //保存就直接保存，不用弹出保存对话框
                input = project.LastSavePath;
            }
            else
            {
                input = GetInputProjectName();
            }


            // A null name from GetInputProjectName skips both packing and recording the path.
            if (input != null)
            {
                PackProject(input);
                // Recording the path makes later saves go straight to the same file.
                project.SaveProjectPath(input);//保存路径
            }
        }

        /// <summary>
        /// Yes saves the current project first, No discards it, and Cancel leaves everything as it
        /// is.
        /// </summary>
        private void ToolStripMenuItemNewProj_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["NewProjectQuery"].InnerText,
                Tools.GetSoftName(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (DialogResult.Yes == result)
            {
                SaveCurrentProject();
            }

            if (result != DialogResult.Cancel)
            {
                // With screens present, every screen but the first is disposed, and then every
                // program under the first screen. The first screen is kept and given one new
                // program. Both loops run from the end, so indices stay valid if Dispose takes the
                // node out of its collection.
                if (treeView1.Nodes.Count > 0)
                {
                    //删除每个显示图层的子图层
                    for (int i = treeView1.Nodes.Count - 1; i >= 1; i--)
                    {
                        (treeView1.Nodes[i].Tag as LedScreen).Dispose();   
                    }
                    //遍历删除每个节目中的控件
                    for (int i = treeView1.Nodes[0].Nodes.Count - 1; i >= 0; i--)
                    {
                        (treeView1.Nodes[0].Nodes[i].Tag as IDisposable).Dispose();                        
                    }
                    // The add-program handler is called with no sender, right after the first
                    // screen is made the selected node.
                    this.treeView1.SelectedNode = treeView1.Nodes[0];
                    buttonItemAddProgram_Click(null, null);                  
                    // Clearing the last save path makes the next Save ask for a file name instead
                    // of overwriting the previous project.
                    project.EmptyLastSavePath();                  
                }
                else
                {
                    // With an empty tree, the default project is loaded instead of rebuilt.
                    project.EmptyLastSavePath();
                    AddDefaultProject();
                }
                UpdateCaption();
                treeView1.ExpandAll();
                // Setting SelectedNode to the node already selected raises no AfterSelect, so
                // selecting the first screen and then the last one makes the final assignment a
                // real change whenever there are at least two screens.
                if (treeView1.Nodes.Count > 0)
                {
                    treeView1.SelectedNode = treeView1.Nodes[0];
                    treeView1.SelectedNode = treeView1.Nodes[treeView1.Nodes.Count-1];
                }
            }
        }
        /// <summary>
        /// LoadDefaultProject yields a path or null, and null ends the application. Otherwise the
        /// project is unpacked and rebuilt, and the UI is then switched to the project's language
        /// code.
        /// </summary>
        private void AddDefaultProject()
        {
            var lastProjectPath = project.LoadDefaultProject();
            if (lastProjectPath != null)
            {
                UnpackProject(lastProjectPath);
                AfterDeserialize();
                
                project.LanguageMgr.ChangeToLanguage(project.LangCode);
                ChangeLanguage();
            }
            else
            {
                Application.Exit();
            }
        }
        /// <summary>
        /// Asks the same save question as New Project, with the same Yes, No and Cancel meaning,
        /// then lets the user pick a .proj file from the project directory.
        /// </summary>
        private void ToolStripMenuItemOpenProj_Click(object sender, EventArgs e)
        {
           
            DialogResult result = MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["NewProjectQuery"].InnerText,
                Tools.GetSoftName(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (DialogResult.Yes == result)
            {
                SaveCurrentProject();
            }

            if (result != DialogResult.Cancel)
            {
                OpenFileDialog fileDig = new OpenFileDialog();
                fileDig.DefaultExt = ".proj";	//设置文件扩展名 
                fileDig.Filter = "Project Files(*.proj)|*.proj";//设置文件类型 
                fileDig.InitialDirectory = Tools.GetProjectDir();
                if (DialogResult.OK == fileDig.ShowDialog())
                {
                    // Every screen is disposed here, including the first, before the chosen file
                    // is loaded.
                    for (int i = treeView1.Nodes.Count - 1; i >= 0; i--)
                    {
                        (treeView1.Nodes[i].Tag as LedScreen).Dispose();
                    }

                    project.OpenProject(fileDig.FileName);

                    
                    UnpackProject(fileDig.FileName);
                    // Events are held off while the tree is rebuilt, the panel moved and the
                    // language applied, and RecoverEvent turns them back on afterwards.
                    if (!eventSwitch.Disabled)
                    {
                        eventSwitch.DisableEvent();
                    }
                    AfterDeserialize();
                    ResetProgramPanelPos();
                    project.LanguageMgr.ChangeToLanguage(project.LangCode);
                    ChangeLanguage();
                    eventSwitch.RecoverEvent();
                    treeView1.ExpandAll();
                    // Same select-first-then-last step as New Project, so the selection events run
                    // for the last screen.
                    if (treeView1.Nodes.Count > 0)
                    {
                        treeView1.SelectedNode = treeView1.Nodes[0];
                        treeView1.SelectedNode = treeView1.Nodes[treeView1.Nodes.Count - 1];
                    }
                }
            }
        }
        /// <summary>
        /// Always asks for a name. The chosen path is not passed to SaveProjectPath, so a later
        /// Save still uses the earlier recorded path.
        /// </summary>
        private void ToolStripMenuItemSaveAs_Click(object sender, EventArgs e)
        {
            var saveFileName = GetInputProjectName();
            if (saveFileName != null)
            {
                        PackProject(saveFileName);
            }
        }
        /// <summary>
        /// Exits at once, without the save question that New and Open ask.
        /// </summary>
        private void ToolStripMenuItemQuit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// 删除显示单元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemDel_Click(object sender, EventArgs e)
        {
            // Forwards to the toolbar delete handler with null arguments, so both entry points
            // share one delete path.
            buttonItemDelete_Click(null, null);
        }

        /// <summary>
        /// The alignment menu entries forward to the matching toolbar button handlers with null
        /// arguments.
        /// </summary>
        private void ToolStripMenuItemAlignLeft_Click(object sender, EventArgs e)
        {
            toolStripButtonAlignLeft_Click(null, null);
        }

      

        

        private void ToolStripMenuItemAlignRight_Click(object sender, EventArgs e)
        {
            toolStripButtonAlignRight_Click(null, null);
        }

        private void ToolStripMenuItemAlignTop_Click(object sender, EventArgs e)
        {
            toolStripButtonAlignTop_Click(null, null);
        }

        private void ToolStripMenuItemAlignBottom_Click(object sender, EventArgs e)
        {
            toolStripButtonAlignBottom_Click(null, null);
        }

        /// <summary>
        /// The light-on, light-off and time-adjust entries share Frm_AdvanceFunction, chosen by the
        /// Mode value, and each receives every screen node.
        /// </summary>
        private void ToolStripMenuItemLignOnScrn_Click(object sender, EventArgs e)
        {
            Frm_AdvanceFunction frm = new Frm_AdvanceFunction(Frm_AdvanceFunction.Mode.LightOn, treeView1.Nodes);
            frm.ChangeLanguage();
            frm.ShowDialog();
        }

        private void ToolStripMenuItemLightOffScrn_Click(object sender, EventArgs e)
        {
            Frm_AdvanceFunction frm = new Frm_AdvanceFunction(Frm_AdvanceFunction.Mode.LightOff,treeView1.Nodes);
            frm.ChangeLanguage();
            frm.ShowDialog();
        }

       
        /// <summary>
        /// The brightness dialog also receives the whole node collection rather than one screen.
        /// </summary>
        private void ToolStripMenuItemLigntSwitch_Click(object sender, EventArgs e)
        {
            FrmBrightnessCtrl frm = new FrmBrightnessCtrl(treeView1.Nodes);
            frm.ChangeLanguage();
            frm.ShowDialog();
        }

        private void ToolStripMenuItemTimeAdjust_Click(object sender, EventArgs e)
        {
            Frm_AdvanceFunction frm = new Frm_AdvanceFunction(Frm_AdvanceFunction.Mode.AdjustTime, treeView1.Nodes);
            frm.ChangeLanguage();
            frm.ShowDialog();
        }
        /// <summary>
        /// Walks up from the selected node by its level to the level 0 screen: a program goes up
        /// one parent and a partition two. It returns null when nothing is selected or the level is
        /// above 2.
        /// </summary>
        private LedScreen GetSelectedScreen()
        {
            LedScreen screen= null;
            if (treeView1.SelectedNode != null)
            {
                switch (treeView1.SelectedNode.Level)
                {
                    case 0://当前选中显示单元的根节点 

                        screen = treeView1.SelectedNode.Tag as LedScreen;
                        break;
                    case 1:
                        screen =
                            treeView1.SelectedNode.Parent.Tag as LedScreen;
                        break;
                    case 2:
                        screen =
                            treeView1.SelectedNode.Parent.Parent.Tag as LedScreen;
                        break;

                }
            }
            return screen;
        }
        /// <summary>
        /// MAC configuration is offered only when the screen's wlpName appears in
        /// Consts.NetworkCards; any other card gets an information message and no dialog.
        /// </summary>
        private void ToolStripMenuItemMacCfg_Click(object sender, EventArgs e)
        {

            var screen = GetSelectedScreen();
            if (screen != null)
            {
                var wlpName = screen.LimitInfo.wlpName;
                if (!Consts.NetworkCards.Contains(wlpName))
                {
                    MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["MacCfgNotSupported"].InnerText, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Frm_MacConfig frm = new Frm_MacConfig(screen);
                frm.ChangeLanguage();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Keeps the three copies of each edit command in step: the main menu and both context
        /// menus. With nothing selected, all are disabled. A selected screen disables cut and copy
        /// and allows paste only for a clipboard program, since level 2 content needs a program.
        /// Any deeper node enables cut and copy, and allows paste whenever the clipboard holds
        /// something.
        /// </summary>
        private void EnableCopyPasteCutMenu()
        {
            if (this.treeView1.SelectedNode != null)//当前选中显示单元的根节点 
            {
                if (treeView1.SelectedNode.Level == 0)
                {
                    ToolStripMenuItemCut.Enabled = false;
                    剪切ToolStripMenuItem.Enabled = false;
                    剪切ToolStripMenuItem1.Enabled = false;
                    ToolStripMenuItemCopy.Enabled = false;
                    复制ToolStripMenuItem.Enabled = false;
                    复制ToolStripMenuItem1.Enabled = false;
                    if (clipbord.obj != null)
                    {
                        if (clipbord.clipNodeLevel == 2)
                        {
                            ToolStripMenuItemPaste.Enabled = false;
                            粘贴ToolStripMenuItem.Enabled = false;
                            粘贴ToolStripMenuItem1.Enabled = false;
                        }
                        else
                        {
                            ToolStripMenuItemPaste.Enabled = true;
                            粘贴ToolStripMenuItem.Enabled = true;
                            粘贴ToolStripMenuItem1.Enabled = true;
                        }
                    }
                    else
                    {
                        ToolStripMenuItemPaste.Enabled = false;
                        粘贴ToolStripMenuItem.Enabled = false;
                        粘贴ToolStripMenuItem1.Enabled = false;
                    }
                }
                else
                {
                    ToolStripMenuItemCut.Enabled = true;
                    剪切ToolStripMenuItem.Enabled = true;
                    剪切ToolStripMenuItem1.Enabled = true;
                    ToolStripMenuItemCopy.Enabled = true;
                    复制ToolStripMenuItem.Enabled = true;
                    复制ToolStripMenuItem1.Enabled = true;
                    if (clipbord.obj != null)
                    {
                        ToolStripMenuItemPaste.Enabled = true;
                        粘贴ToolStripMenuItem.Enabled = true;
                        粘贴ToolStripMenuItem1.Enabled = true;
                    }
                    else
                    {
                        ToolStripMenuItemPaste.Enabled = false;
                        粘贴ToolStripMenuItem.Enabled = false;
                        粘贴ToolStripMenuItem1.Enabled = false;
                    }
                }
            }
            else
            {
                ToolStripMenuItemCut.Enabled = false;
                剪切ToolStripMenuItem.Enabled = false;
                剪切ToolStripMenuItem1.Enabled = false;
                ToolStripMenuItemCopy.Enabled = false;
                复制ToolStripMenuItem.Enabled = false;
                复制ToolStripMenuItem1.Enabled = false;
                ToolStripMenuItemPaste.Enabled = false;
                粘贴ToolStripMenuItem.Enabled = false;
                粘贴ToolStripMenuItem1.Enabled = false;
            }
        }
        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            // The clipboard keeps the source level and a clone made through the Tag's ICloneable,
            // not the node's own object. Level 0 is not handled because copy is disabled for
            // screens.
            clipbord.clipNodeLevel = treeView1.SelectedNode.Level;
            clipbord.obj = (treeView1.SelectedNode.Tag as ICloneable).Clone();

            LedScreen form12 = null;
            switch (treeView1.SelectedNode.Level)
            {
                case 1://显示单元下的节目
                    form12 = treeView1.SelectedNode.Parent.Tag as LedScreen;
                    break;
                case 2://节目下的分区
                    form12 = treeView1.SelectedNode.Parent.Parent.Tag as LedScreen;
                    break;
            }
            // The source screen's card name, color type and size are stored so paste can refuse
            // targets that differ.
            clipbord.wlpCardName = form12.LimitInfo.wlpName;
            clipbord.screenColor = form12.uiParam.colorType;
            clipbord.screenWidth = form12.uiParam.width;
            clipbord.screenHeight = form12.uiParam.height;

            EnableCopyPasteCutMenu();
        }
        /// <summary>
        /// 剪切
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemCut_Click(object sender, EventArgs e)
        {
            // Cut fills the clipboard exactly as copy does, then disposes the selected object and
            // reruns the selection handler to refresh the view.
            clipbord.clipNodeLevel = treeView1.SelectedNode.Level;
            clipbord.obj = (treeView1.SelectedNode.Tag as ICloneable).Clone();

            LedScreen screen = null;
            switch (treeView1.SelectedNode.Level)
            {
                case 1://节目
                    screen = treeView1.SelectedNode.Parent.Tag as LedScreen;
                    break;
                case 2:
                    screen = treeView1.SelectedNode.Parent.Parent.Tag as LedScreen;
                    break;
            }
            clipbord.wlpCardName = screen.LimitInfo.wlpName;
            clipbord.screenColor = screen.uiParam.colorType;
            clipbord.screenWidth = screen.uiParam.width;
            clipbord.screenHeight = screen.uiParam.height;
            (treeView1.SelectedNode.Tag as IDisposable).Dispose();
            treeView1_AfterSelect(null, null);
        }
        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemPaste_Click(object sender, EventArgs e)
        {
            // Level 1 content is a program: the target screen is found from whichever level is
            // selected and must match the card name, color and size. Level 2 content is a
            // partition: the target comes from GetCurrentSelectedScreenAndProgram, and only color
            // and size are compared.
            LedScreen screen =null;
            LedProgram prog=null;
            TreeNode tn = null;
            bool hasUpdated = false;
            switch (clipbord.clipNodeLevel)
            {
                case 1://黏贴节目到form10上面
                    if (treeView1.SelectedNode.Level == 0)
                    {
                        screen = treeView1.SelectedNode.Tag as LedScreen;
                    }
                    else if (1 == treeView1.SelectedNode.Level)
                    {
                        screen = treeView1.SelectedNode.Parent.Tag as LedScreen;
                    }
                    else if (2 == treeView1.SelectedNode.Level)//黏贴分区到form10上面则将分区所在节目父节点设置选中
                    {
                        screen = treeView1.SelectedNode.Parent.Parent.Tag as LedScreen;
                    }
                    if (screen.LimitInfo.wlpName != clipbord.wlpCardName)
                    {
                        MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["PasteProgramErrorForDiffCardName"].InnerText, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (screen.uiParam.colorType != clipbord.screenColor)
                    {
                        MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["PasteProgramErrorForDiffColor"].InnerText, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (screen.uiParam.width != clipbord.screenWidth || screen.uiParam.height != clipbord.screenHeight)
                    {
                        MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["PasteProgramErrorForDiffSize"].InnerText, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The clipboard object itself is handed to the screen, followed by a check of
                    // the default play type across the screen's programs.
                    screen.AddExistedProgram(clipbord.obj as LedProgram);
                    screen.MultiProgramDefaultPlayTypeCheck();
                    hasUpdated = true;
                    break;
                case 2://黏贴分区到form10上面
                    

                    GetCurrentSelectedScreenAndProgram(ref screen, ref prog, ref tn);
                    
                    if (screen.uiParam.colorType != clipbord.screenColor)
                    {
                        MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["PasteProgramErrorForDiffColor"].InnerText, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (screen.uiParam.width != clipbord.screenWidth || screen.uiParam.height != clipbord.screenHeight)
                    {
                        MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["PasteProgramErrorForDiffSize"].InnerText, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    var partition = clipbord.obj as Partition;
                    // Partition limit checks: a program already at the maximum shows the maximum.
                    // Otherwise, if the current count plus partition.Count() exceeds it, the paste
                    // fails; for example, a maximum of 8 with 6 present and Count() giving 3 makes
                    // 9, which is rejected.
                    if (prog.GetPartitionCount() >= screen.LimitInfo.maxPartitionCount)
                    {
                        var maxMsg = string.Format(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["MaxPartitionCount"].InnerText, screen.LimitInfo.maxPartitionCount);
                        MessageBox.Show(maxMsg, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (partition.Count() + prog.GetPartitionCount() > screen.LimitInfo.maxPartitionCount)
                    {
                        MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["PastePartitionFailed"].InnerText, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (partition.CanAddToProgram(prog))
                    {
                        // The partition is attached to the program, takes the program's drag
                        // limits and the current language, and its node is added under the program
                        // node tn.
                        partition.AddToProgramCounting(prog);
                        partition.DragLimit = prog.DragLimitInfo;
                        partition.ChangeLanguage();
                        tn.Nodes.Add(partition.Node);
                        hasUpdated = true;
                    }
                    break;
            }
            if (hasUpdated)
            {
                // The pasted object now belongs to the tree, so the clipboard is refilled with a
                // fresh clone and a second paste adds a separate object, not the same instance
                // again.
                clipbord.obj = (clipbord.obj as ICloneable).Clone();
                treeView1.ExpandAll();
            }
        }
        /// <summary>
        /// 显示框树模型事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_KeyUp(object sender, KeyEventArgs e)
        {
            // Key releases on programs and partitions go to DeleteKeyProc with the key arguments;
            // screens at level 0 are never passed on.
            if (treeView1.SelectedNode != null)
            {
                //如果不是0级节点（0级节点不允许删除）
                if (treeView1.SelectedNode.Level != 0)
                {
                    DeleteKeyProc(null, e);
                }
            }
        }

        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {
            // The version check dialog gets every screen node and the project's card manager.
            Frm_CheckCardVersion frm = new Frm_CheckCardVersion(treeView1.Nodes,project.CardMgr);
            frm.ChangeLanguage();
            frm.ShowDialog();
        }
        /// <summary>
        /// The timing power dialog opens only for a selected screen and only after the password
        /// dialog returns OK.
        /// </summary>
        private void ToolStripMenuItemTimingPower_Click(object sender, EventArgs e)
        {
            var screen = GetSelectedScreen();
            if (screen != null)
            {
                Frm_PasswordInput frm = new Frm_PasswordInput();
                frm.ChangeLanguage();
                if (DialogResult.OK == frm.ShowDialog())
                {
                    Frm_TimingPower frmPower =
                        new Frm_TimingPower(screen);
                    frmPower.ChangeLanguage();
                    frmPower.ShowDialog();
                }
            }
            
        }

        /// <summary>
        /// The timing brightness dialog uses the same password gate as timing power.
        /// </summary>
        private void ToolStripMenuItemBrightnessCtrl_Click(object sender, EventArgs e)
        {
            var screen = GetSelectedScreen();
            if (screen != null)
            {
                Frm_PasswordInput frm = new Frm_PasswordInput();
                frm.ChangeLanguage();
                if (DialogResult.OK == frm.ShowDialog())
                {
                    Frm_TimingBrightnessCtrl frmBrightness =
                        new Frm_TimingBrightnessCtrl(screen);
                    frmBrightness.ChangeLanguage();
                    frmBrightness.ShowDialog();
                }
            }
        }
        

      

        /// <summary>
        /// AutoFrameSize and ResetProgramPanelPos run with the new zoom level passed as an argument
        /// before ZoomNum is stored. EnableZoomButton then reads the stored value.
        /// </summary>
        private void buttonItemZoomIn_Click(object sender, EventArgs e)
        {
            var screen = GetSelectedScreen();
            if (screen != null)
            {
                AutoFrameSize(screen, screen.ZoomNum + 1);
                ResetProgramPanelPos();
                screen.ZoomNum=screen.ZoomNum+1;
                EnableZoomButton();
            }
        }
        /// <summary>
        /// The zoom range is 1 to 5, and it is held only by enabling these buttons, since the click
        /// handlers add or subtract 1 without a bound check. For example, at 5 zoom in is disabled,
        /// and at 4 both buttons are enabled.
        /// </summary>
        private void EnableZoomButton()
        {
            var screen = GetSelectedScreen();
            if (screen != null)
            {
                if (screen.ZoomNum == 1)
                {
                    buttonItemZoomOut.Enabled = false;
                }
                else
                {
                    buttonItemZoomOut.Enabled = true;
                } 
                if (screen.ZoomNum == 5)
                {
                    buttonItemZoomIn.Enabled = false;
                }
                else
                {
                    buttonItemZoomIn.Enabled = true;
                }
            }
        }
        private void buttonItemZoomOut_Click(object sender, EventArgs e)
        {
            var screen = GetSelectedScreen();
            if (screen != null)
            {
                AutoFrameSize(screen, screen.ZoomNum - 1);
                ResetProgramPanelPos();
                screen.ZoomNum = screen.ZoomNum - 1;
                EnableZoomButton();
            } 
            
        }

        /// <summary>
        /// Moves the program panel vertically in screen cells: the scroll value counts cells and is
        /// converted to pixels with the cell width of the current zoom.
        /// </summary>
        private void vScrollBarAdv1_Scroll(object sender, ScrollEventArgs e)
        {
            LedScreen screen = null;
            LedProgram program = null;
            TreeNode node = null;
            GetCurrentSelectedScreenAndProgram(ref screen, ref program, ref node);
            if (screen != null && program != null)
            {
                // The lowest reachable cell is (screen height in pixels at this zoom minus frame
                // height) divided by cell width, with integer truncation. For example, height 64
                // and cell width 4 give 256 px; with a 200 px frame, (256 − 200) / 4 = 14.
                int lowestPos = (screen.uiParam.height*Tools.ZoomNumToCellWidth(screen.ZoomNum) - panelExFrame.Height)/
                                Tools.ZoomNumToCellWidth(screen.ZoomNum);//programpanel能滑到的最下面
                int newvalue = vScrollBarAdv1.Value;
                // A value past the limit is clamped, and the bar is pushed to Maximum. Continuing
                // the example, a value of 20 becomes 14, so Top = −14 × 4 = −56.
                if (newvalue > lowestPos)
                {
                     newvalue = lowestPos;
                    vScrollBarAdv1.Value = vScrollBarAdv1.Maximum;
                }
                program.DisplayCtrl.Top = -newvalue * Tools.ZoomNumToCellWidth(screen.ZoomNum);
                // After the move, the program and each partition under its tree node are redrawn.
                program.Redraw();
                foreach (TreeNode tn in node.Nodes)
                {
                    (tn.Tag as Partition).Redraw();
                }   
            }
            
        }
    }
}
