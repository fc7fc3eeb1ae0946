/*
 * Handles the project side of the editor: fitting a zone into free space, running and stopping a
 * program preview, saving, packing, loading and rewiring a project, adding zones of each kind, and
 * switching the UI language. The tree view holds screens at its roots (LedScreen tags), programs
 * beneath them (LedProgram tags) and zones beneath those (Partition tags). Saving serializes the
 * project and every root node into a temp file, then PackProject writes that file followed by each
 * zone's own data in depth-first tree order. UnpackProject reads the same stream back in that same
 * order, so both traversals must stay identical. After loading, AfterDeserialize reconnects the
 * loaded objects to this form's controls and callbacks.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using LEDTypes;
using LEDEntity;
using LEDTools;
using System.Drawing.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

using Yeylol.UsbEject;


namespace LED
{
    public partial class Form1 : Form, ILanguage,LEDEntity.IReceiveObj
    {
        /// <summary>
        /// 最大化节目中的分区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonMaxSize_Click(object sender, EventArgs e)
        {
            
            // Only a zone node (level 2) is handled; with a screen or program selected the button
            // does nothing.
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Level == 2)
            {
                // The zone's parent node is its program, whose picture box is the canvas the zone
                // is fitted into.
                LedProgram program = (LedProgram)treeView1.SelectedNode.Parent.Tag;
                PictureBox programPic = program.DisplayCtrl;
                PictureBox curPartitionPic = ((Partition)treeView1.SelectedNode.Tag).DisplayCtrl;
                Partition curPatition = treeView1.SelectedNode.Tag as Partition;
                // Each list starts with the program's inner border edge: BorderHeight cells times
                // the pixel width of one cell at the current zoom. For example, BorderHeight 2 and
                // a cell width of 4 give a left limit of 8 and a right limit of programPic.Width -
                // 8. The same cell width is used for the vertical limits.
                List<int> leftPoints = new List<int>();
                leftPoints.Add(((Border)program.BorderObj).BorderHeight * Tools.ZoomNumToCellWidth(program.ZoomNum));
                List<int> rightPoints = new List<int>();
                rightPoints.Add(programPic.Width - ((Border)program.BorderObj).BorderHeight * Tools.ZoomNumToCellWidth(program.ZoomNum));
                List<int> topPoints = new List<int>();
                topPoints.Add(((Border)program.BorderObj).BorderHeight * Tools.ZoomNumToCellWidth(program.ZoomNum));
                List<int> bottomPoints = new List<int>();
                bottomPoints.Add(programPic.Height - ((Border)program.BorderObj).BorderHeight * Tools.ZoomNumToCellWidth(program.ZoomNum));
                // Every other control on the canvas that lies entirely to one side adds its near
                // edge as a limit on that side. Each test looks at one axis only, so a control
                // counts for the left limit whenever it ends left of the zone, whatever its
                // vertical position. The comparisons are strict, so a control that exactly touches
                // the zone adds no limit.
                for (int i = 0; i < programPic.Controls.Count; i++)
                {
                    if (programPic.Controls[i] != curPartitionPic)
                    {
                        if (programPic.Controls[i].Right < curPartitionPic.Left) //控件在目标控件的左侧
                        {
                            leftPoints.Add(programPic.Controls[i].Right);
                        }
                        if (programPic.Controls[i].Left > curPartitionPic.Right)//控件在目标控件的右侧
                        {
                            rightPoints.Add(programPic.Controls[i].Left);
                        }
                        if (programPic.Controls[i].Bottom < curPartitionPic.Top)//控件在目标控件的顶部
                        {
                            topPoints.Add(programPic.Controls[i].Bottom);
                        }
                        if (programPic.Controls[i].Top > curPartitionPic.Bottom)//控件在目标控件的底部
                        {
                            bottomPoints.Add(programPic.Controls[i].Top);
                        }
                    }
                }
                // After sorting, the nearest limit on the left or top is the largest value and the
                // nearest on the right or bottom is the smallest. Example: leftPoints {8, 40, 120}
                // for a zone at Left 150 gives a new Left of 120.
                leftPoints.Sort();
                rightPoints.Sort();
                topPoints.Sort();
                bottomPoints.Sort();
                // Left and Top are set before Width and Height because each size is measured from
                // the new edge.
                curPartitionPic.Left = leftPoints[leftPoints.Count - 1];
                curPartitionPic.Width = rightPoints[0] - curPartitionPic.Left;
                curPartitionPic.Top = topPoints[topPoints.Count - 1];
                curPartitionPic.Height = bottomPoints[0] - curPartitionPic.Top;
                // The zone is told its control changed while eventSwitch is disabled, and events
                // are recovered afterwards.
                eventSwitch.DisableEvent();
                curPatition.ClientChange(null, null);
                eventSwitch.RecoverEvent();
                // Re-running the selection handler refreshes the rest of the UI for the resized
                // zone.
                treeView1_AfterSelect(null, null);
            }
        }

        private void toolStripButtonPreview_Click(object sender, EventArgs e)
        {
            // Preview works from a program or one of its zones; with a screen selected, program
            // stays null and nothing happens.
            if (treeView1.SelectedNode != null)
            {
                LedProgram program = null;
                switch (treeView1.SelectedNode.Level)
                {
                    case 1:
                        program = (LedProgram)treeView1.SelectedNode.Tag;
                        break;
                    case 2:
                        program = (LedProgram)treeView1.SelectedNode.Parent.Tag;
                        break;
                }
                if (program != null)
                {
                    // InitPreviewMgr runs before CanPreview is read, and PreviewMgr is used from
                    // here on. If CanPreview is false, the UI is left unchanged.
                    program.InitPreviewMgr();
                    bool canPreview = program.PreviewMgr.CanPreview;
                    if (canPreview)
                    {
                        // Editing controls are disabled and the zone controls hidden before Start,
                        // and the preview and stop buttons are swapped so only stopping is
                        // possible.
                        InitPreview();
                        program.HideSubControls();
                        toolStripButtonPreview.Enabled = false;
                        toolStripButtonStopPreview.Enabled = true;
                        program.PreviewMgr.Start();
                    }
                }
            }
        }
        /// <summary>
        /// 预览时禁止界面其它控件
        /// </summary>
        private void InitPreview()
        {
            // Every control disabled here is re-enabled by UnInitPreview when preview stops.
            this.bar5.Enabled = false;
            this.bar1.Enabled = false;
            this.navigationPane1.Enabled = false;
            this.tabControl1.Enabled = false;
            this.panelExFrame.Enabled = false;
            this.negavator1.Enabled = false;
            toolStripButtonAlignLeft.Enabled = false;
            toolStripButtonAlignRight.Enabled = false;
            toolStripButtonAlignTop.Enabled = false;
            toolStripButtonAlignBottom.Enabled = false;
            toolStripButtonMaxWidth.Enabled = false;
            toolStripButtonMaxHeight.Enabled = false;
            toolStripButtonMaxSize.Enabled = false;
            toolStripButtonDel.Enabled = false;
            this.buttonItemZoomIn.Enabled = false;
            this.buttonItemZoomOut.Enabled = false;
        }
        /// <summary>
        /// 结束预览
        /// </summary>
        private void UnInitPreview()
        {
            this.bar5.Enabled = true;
            this.bar1.Enabled = true;
            this.navigationPane1.Enabled = true;
            this.tabControl1.Enabled = true;
            this.panelExFrame.Enabled = true;
            this.negavator1.Enabled = true;
            // The align, size, delete and zoom buttons are restored through EnableToolbar and
            // EnableZoomButton rather than being set to true one by one as the panels above are.
            EnableToolbar();
            EnableZoomButton();
        }

        /// <summary>
        /// Stops preview. It resolves the program the same way the preview button does and undoes
        /// that handler's steps in reverse order.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                LedProgram program = null;
                switch (treeView1.SelectedNode.Level)
                {
                    case 1:
                        program = (LedProgram)treeView1.SelectedNode.Tag;
                        break;
                    case 2:
                        program = (LedProgram)treeView1.SelectedNode.Parent.Tag;
                        break;
                }
                if (program != null)
                {
                    toolStripButtonStopPreview.Enabled = false;
                    // This uses the PreviewMgr prepared when preview was started.
                    program.PreviewMgr.Stop();
                    
                    program.ShowSubControls();
                    toolStripButtonPreview.Enabled = true;
                    UnInitPreview();
                }
            }
        }
        /// <summary>
        /// Returns the chosen path, or null when the dialog is cancelled. The default name is the
        /// current time with dots instead of colons, because Windows file names cannot contain
        /// colons.
        /// </summary>
        private string GetInputProjectName()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = ".proj";
            sfd.Filter = "Project Files(*.proj)|*.proj";
            sfd.InitialDirectory = Tools.GetProjectDir();
            sfd.FileName = DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss");
            if (DialogResult.OK == sfd.ShowDialog())
            {
                return sfd.FileName;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The project part is unpacked first. Afterwards packfile.Path names the extracted project
        /// file, which LoadProject reads to rebuild the tree. Each zone then reads its own data
        /// from the same pack stream, continuing where the project part ended.
        /// </summary>
        private void UnpackProject(string path)
        {
            {
                using (FileStream xmlFs = new FileStream(path, FileMode.Open))
                {
                    string filename = Tools.GenerateNewFileName();
                    string fullpath = Tools.GetTempFileFullPath(filename);
                    PackFileObj packfile = new PackFileObj(null);
                    packfile.UnPackFile(xmlFs);
                    using (FileStream xmlFs2 = new FileStream(packfile.Path, FileMode.Open))
                    {
                        // Loading has to finish before the loop below, because that loop walks the
                        // nodes LoadProject adds.
                        LoadProject(xmlFs2);
                    }
                    {
                        IPackFile reserver = null;
                        for (int i = 0; i < treeView1.Nodes.Count; i++)
                        {
                            for (int j = 0; j < treeView1.Nodes[i].Nodes.Count; j++)
                            {
                                for (int k = 0; k < treeView1.Nodes[i].Nodes[j].Nodes.Count; k++)
                                {
                                    // Zones are visited screen by screen, program by program, in
                                    // the same order PackProject wrote them; any change in order
                                    // or count makes later zones read another zone's data.
                                    reserver = (IPackFile)treeView1.Nodes[i].Nodes[j].Nodes[k].Tag;
                                    reserver.UnPackFile(xmlFs);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The project object reads its own header first through a formatter with ProjectBinder.
        /// After that, each record is one root node in the object[] form made by NodeToData.
        /// </summary>
        private void LoadProject(System.IO.FileStream fs)
        {
            BinaryFormatter fomatter = new BinaryFormatter();
            fomatter.Binder = new ProjectBinder();
            project.Deserialize(fs, fomatter);
            TreeNode node = null;
            // No node count is stored, so reading goes on until the stream ends, and the file must
            // hold nothing after the last node.
            while (fs.Position != fs.Length)
            {
                node = DataToNode((object[])fomatter.Deserialize(fs));
                treeView1.Nodes.Add(node);
            }
        }
        /// <summary>
        /// 节点存为 {Text, Tag, 子节点[]}：Mono 反序列化 TreeNode 时会丢失其子节点，故不直接存 TreeNode
        /// </summary>
        private static object[] NodeToData(TreeNode node)
        {
            // Works recursively. A screen with two programs becomes {text, screen, [{text,
            // program1, [zones]}, {text, program2, [zones]}]}. Tags go through BinaryFormatter
            // with the node, so they must be serializable. Image indexes are not stored;
            // AfterDeserialize sets them again.
            object[] children = new object[node.Nodes.Count];
            for (int i = 0; i < children.Length; i++)
            {
                children[i] = NodeToData(node.Nodes[i]);
            }
            return new object[] { node.Text, node.Tag, children };
        }

        private static TreeNode DataToNode(object[] data)
        {
            // Inverse of NodeToData. Children are re-added in stored order, which keeps the
            // depth-first order the pack data depends on.
            TreeNode node = new TreeNode((string)data[0]);
            node.Tag = data[1];
            foreach (object[] child in (object[])data[2])
            {
                node.Nodes.Add(DataToNode(child));
            }
            return node;
        }

        private string SaveProject()
        {
            // Writes the project and the tree to a temp file and returns that file's path for
            // PackProject to embed.
            string projectFileName = Tools.GenerateNewFileName();//生成工程xml文件
            string xmlPath = Tools.GetTempFileFullPath(projectFileName);
            using (System.IO.FileStream fs = new FileStream(xmlPath, FileMode.Create))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                project.Serialize(fs, formatter);
                {
                    LEDEntity.Partition part;
                    for (int i = 0; i < treeView1.Nodes.Count; i++)
                    {
                        for (int j = 0; j < treeView1.Nodes[i].Nodes.Count; j++)
                        {
                            for (int k = 0; k < treeView1.Nodes[i].Nodes[j].Nodes.Count; k++)
                            {
                                // Each zone refreshes its stored position and size parameters
                                // before its root node is serialized, so the saved values match
                                // the controls on screen.
                                part = treeView1.Nodes[i].Nodes[j].Nodes[k].Tag as LEDEntity.Partition;
                                part.UpdatePosAndSizeParam();
                            }
                        }
                        // One record per screen, written after all its zones have been refreshed.
                        formatter.Serialize(fs, NodeToData(treeView1.Nodes[i]));
                    }
                }
            }
            return xmlPath;
        }
        private void PackProject(string path)
        {
            // Pack layout: the temp project file first, then each zone's own pack data in tree
            // order. UnpackProject reads it back in exactly this order.
            using (System.IO.FileStream fs = new FileStream(path, FileMode.Create))
            {
                PackFileObj projectPath = new PackFileObj(SaveProject());
                projectPath.PackFile(fs);
                LEDEntity.IPackFile reserver = null;
                for (int i = 0; i < treeView1.Nodes.Count; i++)
                {
                    for (int j = 0; j < treeView1.Nodes[i].Nodes.Count; j++)
                    {
                        for (int k = 0; k < treeView1.Nodes[i].Nodes[j].Nodes.Count; k++)
                        {
                            reserver = (LEDEntity.IPackFile)treeView1.Nodes[i].Nodes[j].Nodes[k].Tag;
                            reserver.PackFile(fs);
                        }
                    }
                }
            }
        }

        private void 保存工程ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A recorded last save path is reused without asking; otherwise the user picks a file,
            // and cancelling writes nothing.
            bool hasLastSaveInfo = project.LoadLastSaveInfo();
            string projPath = null;
            if (hasLastSaveInfo)
            {
                projPath = project.LastSavePath;
            }
            else
            {
                projPath = GetInputProjectName();
            }
            if (projPath != null)
            {
                PackProject(projPath);
                project.SaveProjectPath(projPath);
                // The success text is looked up in the language XML under the message label node,
                // so it follows the current language.
                MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["SaveProjectSuccess"].InnerText, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.UpdateCaption();
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing needs confirmation, with No as the default button; choosing No cancels the
            // close.
            if (DialogResult.Yes == MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["QuitQuery"].InnerText, Tools.GetSoftName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                // A disabled preview button means a preview is running, so it is stopped first to
                // restore the zone controls before saving.
                if (!this.toolStripButtonPreview.Enabled)
                {
                    this.toolStripButton1_Click(null, null);
                }

                // On exit the project is always saved. It goes to the last save path if that file
                // still exists, or else to MyProject.proj in the project directory.
                bool hasLastSaveInfo = project.LoadLastSaveInfo();
                string projPath = null;
                if (hasLastSaveInfo)
                {
                    projPath = project.LastSavePath;
                    if (!File.Exists(projPath))
                    {
                        projPath = Tools.GetProjectDir() + @"\" + "MyProject.proj";
                    }
                }
                else
                {
                    projPath = Tools.GetProjectDir() + @"\" + "MyProject.proj";
                }
                if (projPath != null)
                {
                    PackProject(projPath);
                    project.SaveProjectPath(projPath);
                }
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }
        private Control[][] GetAllPartitionRtfCtrls()
        {
            // The four Get-All methods return 11-slot arrays that use the same slot layout: 0
            // page_SubTitle, 1 page_Richview, 2 date/time, 3 dial, 4 calendar, 5 static text, 6
            // movie, 7 count-up, 8 count-down, 9 humiture, 10 background item. Slots a page does
            // not provide stay null. Here only pages with rich text controls fill a slot.
            Control[][] result = new Control[11][];
            result[0] = page_SubTitle.GetRtfCtrls();
            result[1] = page_Richview.GetRtfCtrls();
            result[5] = page_staticTxt1.GetRtfCtrls();
            result[10] = page_backItem1.GetRtfCtrls();
            return result;
        }
        private Control[][] GetAllBorderCtrls()
        {
            // Border controls exist for slots 0 to 9; slot 10 stays null.
            Control[][] result = new Control[11][];
            result[0] = page_SubTitle.GetBorderCtrls();
            result[1] = page_Richview.GetBorderCtrls();
            result[2] = page_DateTime1.GetBorderCtrls();
            result[3] = page_Dial1.GetBorderCtrls();
            result[4] = page_Canlender1.GetBorderCtrls();
            result[5] = page_staticTxt1.GetBorderCtrls();
            result[6] = page_Movie1.GetBorderCtrls();
            result[7] = page_countTime1.GetBorderCtrls();
            result[8] = page_DownTime1.GetBorderCtrls();
            result[9] = page_Humiture1.GetBorderCtrls();
            return result;
        }
        private Control[][] GetAllEffectCtrls()
        {
            // Effect controls exist only for slots 0, 1 and 10.
            Control[][] result = new Control[11][];
            result[0] = page_SubTitle.GetEffectCtrls();
            result[1] = page_Richview.GetEffectCtrls();
            result[10] = page_backItem1.GetEffectCtrls();
            return result;
        }

        private Action[] GetAllRtfEffectChangedProcs()
        {
            // Uses the same slots as the rich text controls, so each page's line-mode handler sits
            // at the index of its controls.
            Action[] result = new Action[11];
            result[0] = page_SubTitle.ChangeRtfBoxLineMode;
            result[1] = page_Richview.ChangeRtfBoxLineMode;
            result[10] = page_backItem1.ChnangeRtfBoxLineMode;
            return result;
        }
        /// <summary>
        /// 反序列化完成后，为各个节点设置其他属性
        /// </summary>
        private void AfterDeserialize()
        {
            {
                LedScreen screen;
                LedProgram program;
                IPartitionAfterDeserialize partition;
                for (int i = 0; i < treeView1.Nodes.Count; i++)
                {
                    ///////////////////////////////大屏层/
                    screen = (LedScreen)treeView1.Nodes[i].Tag;
                    // Each screen is bound again to its tree node and its delete event is
                    // re-registered with the project.
                    project.AddScreenDeleteEvent(screen);
                    screen.Node = treeView1.Nodes[i];
                    screen.Node.ImageIndex = screen.TreeImgIndex;
                    screen.Node.SelectedImageIndex = screen.TreeImgIndex;
                    for (int j = 0; j < treeView1.Nodes[i].Nodes.Count; j++)
                    {
                        //////////////////////////////////节目层/
                        program = (LedProgram)treeView1.Nodes[i].Nodes[j].Tag;
                        // A program is registered with its screen before its own AfterDeserialize.
                        // That call gets the frame panel, the screen size and the program border
                        // controls.
                        screen.AddProgramRecoverNumProc(program);
                        // This runs before the zone loop, which hands each zone this program's
                        // DragLimitInfo.
                        program.AfterDeserialize(treeView1.Nodes[i].Nodes[j], panelExFrame, screen.uiParam.width, screen.uiParam.height, eventSwitch.eventFlag, GetProgramBorderCtrls());

                        treeView1.Nodes[i].Nodes[j].ImageIndex = program.TreeImgIndex;
                        treeView1.Nodes[i].Nodes[j].SelectedImageIndex = program.TreeImgIndex;
                        for (int k = 0; k < treeView1.Nodes[i].Nodes[j].Nodes.Count; k++)
                        {
                            /////////////////////////////分区层/
                            partition = treeView1.Nodes[i].Nodes[j].Nodes[k].Tag as IPartitionAfterDeserialize;
                            // Every zone gets the program's drag limits, the event flag, the
                            // position and size textbox callbacks, navigation updates, the
                            // slot-indexed page controls and the delete-key handler.
                            partition.AfterDeserialize(treeView1.Nodes[i].Nodes[j].Nodes[k], program.DragLimitInfo, eventSwitch.eventFlag, PartitionPosAndSizeToTextBoxDelegates(), UpdateNavigation, GetAllPartitionRtfCtrls(), GetAllBorderCtrls(), GetAllEffectCtrls(), GetAllRtfEffectChangedProcs(), DeleteKeyProc);
                            // Each zone over those before it in the tree, as when they were added (a new control goes beneath)
                            (treeView1.Nodes[i].Nodes[j].Nodes[k].Tag as Partition).DisplayCtrl.BringToFront();

                            // Image indexes are not kept by the serialized nodes, so they are set
                            // again from each object at all three levels.
                            treeView1.Nodes[i].Nodes[j].Nodes[k].ImageIndex = (treeView1.Nodes[i].Nodes[j].Nodes[k].Tag as Partition).TreeImgIndex;
                            treeView1.Nodes[i].Nodes[j].Nodes[k].SelectedImageIndex = (treeView1.Nodes[i].Nodes[j].Nodes[k].Tag as Partition).TreeImgIndex;
                        }
                    }
                    // ZoomNum is assigned to itself so its setter runs again once all programs and
                    // zones under the screen are rebuilt.
                    screen.ZoomNum = screen.ZoomNum;
                }
            }
        }

        private void buttonItemAddAnimation_Click(object sender, EventArgs e)
        {
            LedScreen screen = null;
            LedProgram program = null;
            TreeNode parentScr = null;
            // The three values are filled from the current selection; any null leaves the click
            // without effect.
            GetCurrentSelectedScreenAndProgram(ref screen, ref program, ref parentScr);
            if (screen != null && program != null && parentScr != null)
            {
                // The limit counts zones already in the program, so reaching the maximum blocks
                // the add. Example: maxPartitionCount 8 with 8 zones shows the message with 8
                // filled in and returns.
                if (program.GetPartitionCount() >= screen.LimitInfo.maxPartitionCount)
                {
                    string message = string.Format(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["MaxPartitionCount"].InnerText, screen.LimitInfo.maxPartitionCount);
                    MessageBox.Show(message, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                Zone_Animation part = new Zone_Animation(program.DragLimitInfo, eventSwitch.eventFlag, new LEDEntity.UpdatePartitionPosAndSizeToTextBoxDelegate(this.UpdateAnimationPosAndSizeToTextbox), page_Movie1.GetBorderCtrls());
                // AddPartition creates the tree node under the program node. The new zone is then
                // counted by the program, and selecting its node shows the animation page.
                TreeNode createTreeNode = screen.AddPartition(parentScr, part);
                program.AddAnimationCounting(part);
                part.OnDelKey = DeleteKeyProc;
                this.treeView1.SelectedNode = createTreeNode;
            }
        }

        private void buttonItemAddBkImage_Click(object sender, EventArgs e)
        {
            LedScreen screen = null;
            LedProgram program = null;
            TreeNode parentScr = null;
            GetCurrentSelectedScreenAndProgram(ref screen, ref program, ref parentScr);
            if (screen != null && program != null && parentScr != null)
            {
                // Backgrounds have no zone-count check; the screen and then the program each
                // decide whether one may be added.
                if (screen.CanAddBackground())
                {
                    Zone_Background part = new Zone_Background(null, eventSwitch.eventFlag, new UpdatePartitionPosAndSizeToTextBoxDelegate(this.UpdateBackgroundPosAndSizeToTextbox), new UpdateNavigationCtrlDelegate(UpdateNavigation));
                    // The zone is built with null drag limits and gets the program's DragLimitInfo
                    // only after the program accepts it. If it is refused here, nothing is added
                    // and no message is shown.
                    if (((Partition)part).CanAddToProgram(program))
                    {
                        ((Partition)part).DragLimit = program.DragLimitInfo;
                        TreeNode createTreeNode = screen.AddPartition(parentScr, part);
                        program.AddBackgroundCounting(part);
                        this.treeView1.SelectedNode = createTreeNode;
                        // The navigation handler, already passed to the constructor, is also
                        // subscribed to updateNavigationCtrl after the zone is added.
                        part.updateNavigationCtrl += new UpdateNavigationCtrlDelegate(UpdateNavigation);
                    }
                }
                else
                {
                    MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["CannotAddBackground"].InnerText, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void buttonItemAddLunar_Click(object sender, EventArgs e)
        {
            LedScreen screen = null;
            LedProgram program = null;
            TreeNode parentScr = null;
            GetCurrentSelectedScreenAndProgram(ref screen, ref program, ref parentScr);
            if (screen != null && program != null && parentScr != null)
            {
                if (program.GetPartitionCount() >= screen.LimitInfo.maxPartitionCount)
                {
                    string message = string.Format(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["MaxPartitionCount"].InnerText, screen.LimitInfo.maxPartitionCount);
                    MessageBox.Show(message, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                Zone_LunarCalendar part = new Zone_LunarCalendar(program.DragLimitInfo, eventSwitch.eventFlag, new LEDEntity.UpdatePartitionPosAndSizeToTextBoxDelegate(this.UpdateLunarPosAndSizeToTextbox), page_Canlender1.GetBorderCtrls());
                TreeNode createTreeNode = screen.AddPartition(parentScr, part);
                program.AddLunarCounting(part);
                ((Border)part.BorderObj).ColorMode = (createTreeNode.Parent.Parent.Tag as LedScreen).uiParam.colorType;
                part.OnDelKey = DeleteKeyProc;
                this.treeView1.SelectedNode = createTreeNode;
            }
        }

        private void buttonItemAddCountingUp_Click(object sender, EventArgs e)
        {
            LedScreen screen = null;
            LedProgram program = null;
            TreeNode parentScr = null;
            GetCurrentSelectedScreenAndProgram(ref screen, ref program, ref parentScr);
            if (screen != null && program != null && parentScr != null)
            {
                if (program.GetPartitionCount() >= screen.LimitInfo.maxPartitionCount)
                {
                    string message = string.Format(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["MaxPartitionCount"].InnerText, screen.LimitInfo.maxPartitionCount);
                    MessageBox.Show(message, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                Zone_CountingUp part = new Zone_CountingUp(program.DragLimitInfo, eventSwitch.eventFlag, new LEDEntity.UpdatePartitionPosAndSizeToTextBoxDelegate(this.UpdateCountingUpPosAndSizeToTextbox), page_countTime1.GetBorderCtrls());
                TreeNode createTreeNode = screen.AddPartition(parentScr, part);
                program.AddCountingUpCounting(part);
                // The display rectangle is updated after the zone joins the program and before it
                // is selected.
                part.UpdateDisplayRect();
                part.OnDelKey = DeleteKeyProc;
                this.treeView1.SelectedNode = createTreeNode;
                ((Border)part.BorderObj).ColorMode = part.CurrentColor;
            }
        }

        private void buttonItem4_Click(object sender, EventArgs e)
        {
            LedScreen screen = null;
            LedProgram program = null;
            TreeNode parentScr = null;
            GetCurrentSelectedScreenAndProgram(ref screen, ref program, ref parentScr);
            if (screen != null && program != null && parentScr != null)
            {
                if (program.GetPartitionCount() >= screen.LimitInfo.maxPartitionCount)
                {
                    string message = string.Format(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["MaxPartitionCount"].InnerText, screen.LimitInfo.maxPartitionCount);
                    MessageBox.Show(message, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                Zone_CountingDown part = new Zone_CountingDown(program.DragLimitInfo, eventSwitch.eventFlag, new LEDEntity.UpdatePartitionPosAndSizeToTextBoxDelegate(this.UpdateCountingDownPosAndSizeToTextbox), page_DownTime1.GetBorderCtrls());
                TreeNode createTreeNode = screen.AddPartition(parentScr, part);
                program.AddCountingDownCounting(part);
                part.UpdateDisplayRect();
                part.OnDelKey = DeleteKeyProc;
                this.treeView1.SelectedNode = createTreeNode;
                ((Border)part.BorderObj).ColorMode = part.CurrentColor;
            }
        }

        private void buttonItemAddStaticText_Click(object sender, EventArgs e)
        {
            LedScreen screen = null;
            LedProgram program = null;
            TreeNode parentScr = null;
            GetCurrentSelectedScreenAndProgram(ref screen, ref program, ref parentScr);
            if (screen != null && program != null && parentScr != null)
            {
                // Static text has no zone-count check.
                Zone_StaticText part = new Zone_StaticText(program.DragLimitInfo, eventSwitch.eventFlag, new LEDEntity.UpdatePartitionPosAndSizeToTextBoxDelegate(this.UpdateStaticTextPosAndSizeToTextbox), page_staticTxt1.GetBorderCtrls());

                // The navigation handler is subscribed before the zone is added to the tree.
                part.updateNavigationCtrl += new UpdateNavigationCtrlDelegate(UpdateNavigation);
                TreeNode createTreeNode = screen.AddPartition(parentScr, part);
                program.AddStaticTextCounting(part);
                ((Border)part.BorderObj).ColorMode = part.CurrentColor;
                part.OnDelKey = DeleteKeyProc;
                this.treeView1.SelectedNode = createTreeNode;
                // The default item is added to the static text page after the new node has been
                // selected.
                page_staticTxt1.AddDefaultItem();
            }
        }

        private void buttonItemAddHumiture_Click(object sender, EventArgs e)
        {
            LedScreen screen = null;
            LedProgram program = null;
            TreeNode parentScr = null;
            GetCurrentSelectedScreenAndProgram(ref screen, ref program, ref parentScr);
            if (screen != null && program != null && parentScr != null)
            {
                if (program.GetPartitionCount() >= screen.LimitInfo.maxPartitionCount)
                {
                    string message = string.Format(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["MaxPartitionCount"].InnerText, screen.LimitInfo.maxPartitionCount);
                    MessageBox.Show(message, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                Zone_Humiture part = new Zone_Humiture(program.DragLimitInfo, eventSwitch.eventFlag, new LEDEntity.UpdatePartitionPosAndSizeToTextBoxDelegate(this.UpdateHumiturePosAndSizeToTextbox), page_Humiture1.GetBorderCtrls());
                TreeNode createTreeNode = screen.AddPartition(parentScr, part);
                program.AddHumitureCounting(part);
                ((LEDEntity.Border)part.BorderObj).ColorMode = screen.CurrentColor;
                part.OnDelKey = DeleteKeyProc;
                this.treeView1.SelectedNode = createTreeNode;
            }
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // All language menu items share this handler; the language code comes from the Tag set
            // by InitLanguageMenuItemTag. The sender must be a ButtonItem whose parent is a
            // ButtonItem.
            LEDTypes.LanguageCode code = (LEDTypes.LanguageCode)((sender as ButtonItem).Tag);
            // The language manager switches first, the code is stored on the project, and then the
            // UI text is refreshed.
            project.LanguageMgr.ChangeToLanguage(code);
            project.LangCode = code;
            ChangeLanguage();
            ButtonItem item = sender as ButtonItem;
            ButtonItem parent = item.Parent as ButtonItem;
            // Every sibling is unchecked, including SubItems[0], and the clicked item is checked,
            // so exactly one is ticked.
            for (int i = 0; i < parent.SubItems.Count; i++)
            {
                (parent.SubItems[i] as ButtonItem).Checked = false;
            }
            item.Checked = true;
        }

        private void InitLanguageMenuItemTag()
        {
            // Entries 1 to 7 get language codes; SubItems[0] is given no Tag.
            ToolStripMenuItemLanguage.SubItems[1].Tag = LanguageCode.ENGLISH;
            ToolStripMenuItemLanguage.SubItems[2].Tag = LanguageCode.JAPANESE;
            ToolStripMenuItemLanguage.SubItems[3].Tag = LanguageCode.SIMPLIFIED_CHINESE;
            ToolStripMenuItemLanguage.SubItems[4].Tag = LanguageCode.THAI;
            ToolStripMenuItemLanguage.SubItems[5].Tag = LanguageCode.ARABIC;
            ToolStripMenuItemLanguage.SubItems[6].Tag = LanguageCode.KOREAN;
            ToolStripMenuItemLanguage.SubItems[7].Tag = LanguageCode.PERSIAN;
        }
    }
}
