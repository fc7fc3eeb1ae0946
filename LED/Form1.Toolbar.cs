/*
 * Keeps the main form's toolbar and menus in step with the tree selection, fits the program panel
 * into the edit area, adds programs to a screen, and deletes, aligns or stretches the selected
 * item. Tree levels carry meaning: a level 0 node's Tag is a LedScreen, level 1 holds a LedProgram
 * under it, and level 2 holds a Partition under that program. EnableToolbar reads the selected
 * level, sets which commands are enabled, and then calls EnableZoomButton, AutoFrameSize and
 * EnableUA0Button with the screen found by walking up to the root node. AutoFrameSize sizes
 * panelExFrame and the two scroll bars, whose values count cells rather than pixels. The align and
 * max-size handlers move the partition's display control against the edges of its siblings, then
 * call treeView1_AfterSelect so the toolbar reflects the new state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Security.Cryptography;
using LEDEntity;
using LEDTools;
using LEDTypes;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PopupControl.PowerControl;
using System.Drawing.Drawing2D;

namespace LED
{
    public partial class Form1 : Form , ILanguage, IReceiveObj
    {
        #region 功能函数

        /// <summary>
        /// Enables or disables every add, edit and device command according to the depth of the
        /// selected node; the screen is found from the node itself, its parent or its grandparent
        /// depending on the level. With nothing selected, the whole bar1 is disabled and the method
        /// returns before any later step runs.
        /// </summary>
        private void EnableToolbar()
        {
            if (this.treeView1.SelectedNode == null)
            {
                this.bar1.Enabled = false;
                return;
            }
            LEDEntity.LedScreen screen = null;
            switch (this.treeView1.SelectedNode.Level)
            {
                // Screen node: only screen configuration stays usable; adding content, deleting,
                // aligning, resizing and preview all need a program or partition to act on.
                case 0:
                    screen = this.treeView1.SelectedNode.Tag as LedScreen;

                    buttonItemAddBkImage.Enabled = false;
                    buttonItemAddImgText.Enabled = false;
                    buttonItemAddSubtitle.Enabled = false;
                    buttonItemAddImgText.Enabled = false;
                    buttonItemAddTime.Enabled = false;
                    buttonItemAddDial.Enabled = false;
                    buttonItemAddLunar.Enabled = false;
                    buttonItemAddStaticText.Enabled = false;
                    buttonItemAddAnimation.Enabled = false;
                    buttonItemAddCountingUp.Enabled = false;
                    buttonItemAddCountingDown.Enabled = false;
                    buttonItemAddHumiture.Enabled = false;
                    buttonItemDelete.Enabled = false;
                    buttonItemScreenConfig.Enabled = true;

                    ToolStripMenuItemAddBackground.Enabled = false;
                    ToolStripMenuItemAddSubtitle.Enabled = false;
                    ToolStripMenuItemAddImgTxt.Enabled = false;
                    ToolStripMenuItemAddAnimation.Enabled = false;
                    ToolStripMenuItemAddDatetime.Enabled = false;
                    ToolStripMenuItemAddDial.Enabled = false;
                    ToolStripMenuItemAddLunar.Enabled = false;
                    ToolStripMenuItemAddCountingUp.Enabled = false;
                    ToolStripMenuItemAddCountingDown.Enabled = false;
                    ToolStripMenuItemAddStaticTxt.Enabled = false;
                    ToolStripMenuItemAddHumiture.Enabled = false;

                    toolStripButtonAlignLeft.Enabled = false;
                    toolStripButtonAlignRight.Enabled = false;
                    toolStripButtonAlignTop.Enabled = false;
                    toolStripButtonAlignBottom.Enabled = false;

                    toolStripButtonMaxWidth.Enabled = false;
                    toolStripButtonMaxHeight.Enabled = false;
                    toolStripButtonMaxSize.Enabled = false;

                    toolStripButtonDel.Enabled = false;

                    ToolStripMenuItemAlignLeft.Enabled = false;
                    ToolStripMenuItemAlignRight.Enabled = false;
                    ToolStripMenuItemAlignTop.Enabled = false;
                    ToolStripMenuItemAlignBottom.Enabled = false;

                    toolStripButtonPreview.Enabled = false;
                    break;

                // Program node: adding content, delete and preview are on, but align and max-size
                // stay off because their handlers only act on a level 2 partition.
                case 1:
                    screen = this.treeView1.SelectedNode.Parent.Tag as LedScreen;

                    buttonItemAddBkImage.Enabled = true;
                    buttonItemAddImgText.Enabled = true;
                    buttonItemAddSubtitle.Enabled = true;
                    buttonItemAddImgText.Enabled = true;
                    buttonItemAddTime.Enabled = true;
                    buttonItemAddDial.Enabled = true;
                    buttonItemAddLunar.Enabled = true;
                    buttonItemAddStaticText.Enabled = true;
                    buttonItemAddAnimation.Enabled = true;
                    buttonItemAddCountingUp.Enabled = true;
                    buttonItemAddCountingDown.Enabled = true;
                    buttonItemAddHumiture.Enabled = true;
                    buttonItemDelete.Enabled = true;
                    buttonItemScreenConfig.Enabled = true;

                    ToolStripMenuItemAddBackground.Enabled = true;
                    ToolStripMenuItemAddSubtitle.Enabled = true;
                    ToolStripMenuItemAddImgTxt.Enabled = true;
                    ToolStripMenuItemAddAnimation.Enabled = true;
                    ToolStripMenuItemAddDatetime.Enabled = true;
                    ToolStripMenuItemAddDial.Enabled = true;
                    ToolStripMenuItemAddLunar.Enabled = true;
                    ToolStripMenuItemAddCountingUp.Enabled = true;
                    ToolStripMenuItemAddCountingDown.Enabled = true;
                    ToolStripMenuItemAddStaticTxt.Enabled = true;
                    ToolStripMenuItemAddHumiture.Enabled = true;

                    toolStripButtonAlignLeft.Enabled = false;
                    toolStripButtonAlignRight.Enabled = false;
                    toolStripButtonAlignTop.Enabled = false;
                    toolStripButtonAlignBottom.Enabled = false;

                    toolStripButtonMaxWidth.Enabled = false;
                    toolStripButtonMaxHeight.Enabled = false;
                    toolStripButtonMaxSize.Enabled = false;

                    toolStripButtonDel.Enabled = true;

                    ToolStripMenuItemAlignLeft.Enabled = false;
                    ToolStripMenuItemAlignRight.Enabled = false;
                    ToolStripMenuItemAlignTop.Enabled = false;
                    ToolStripMenuItemAlignBottom.Enabled = false;

                    toolStripButtonPreview.Enabled = true;
                    break;

                // Partition node: all editing commands are on, including align and max-size, whose
                // handlers check for Level == 2 themselves.
                case 2:
                    screen = this.treeView1.SelectedNode.Parent.Parent.Tag as LedScreen;
                    buttonItemAddBkImage.Enabled = true;
                    buttonItemAddImgText.Enabled = true;
                    buttonItemAddSubtitle.Enabled = true;
                    buttonItemAddImgText.Enabled = true;
                    buttonItemAddTime.Enabled = true;
                    buttonItemAddDial.Enabled = true;
                    buttonItemAddLunar.Enabled = true;
                    buttonItemAddStaticText.Enabled = true;
                    buttonItemAddAnimation.Enabled = true;
                    buttonItemAddCountingUp.Enabled = true;
                    buttonItemAddCountingDown.Enabled = true;
                    buttonItemAddHumiture.Enabled = true;
                    buttonItemDelete.Enabled = true;
                    buttonItemScreenConfig.Enabled = true;

                    ToolStripMenuItemAddBackground.Enabled = true;
                    ToolStripMenuItemAddSubtitle.Enabled = true;
                    ToolStripMenuItemAddImgTxt.Enabled = true;
                    ToolStripMenuItemAddAnimation.Enabled = true;
                    ToolStripMenuItemAddDatetime.Enabled = true;
                    ToolStripMenuItemAddDial.Enabled = true;
                    ToolStripMenuItemAddLunar.Enabled = true;
                    ToolStripMenuItemAddCountingUp.Enabled = true;
                    ToolStripMenuItemAddCountingDown.Enabled = true;
                    ToolStripMenuItemAddStaticTxt.Enabled = true;
                    ToolStripMenuItemAddHumiture.Enabled = true;

                    toolStripButtonAlignLeft.Enabled = true;
                    toolStripButtonAlignRight.Enabled = true;
                    toolStripButtonAlignTop.Enabled = true;
                    toolStripButtonAlignBottom.Enabled = true;

                    toolStripButtonMaxWidth.Enabled = true;
                    toolStripButtonMaxHeight.Enabled = true;
                    toolStripButtonMaxSize.Enabled = true;

                    toolStripButtonDel.Enabled = true;

                    ToolStripMenuItemAlignLeft.Enabled = true;
                    ToolStripMenuItemAlignRight.Enabled = true;
                    ToolStripMenuItemAlignTop.Enabled = true;
                    ToolStripMenuItemAlignBottom.Enabled = true;

                    toolStripButtonPreview.Enabled = true;
                    break;
            }
            // The bar is re-enabled here because the no-selection path above turns it off.
            this.bar1.Enabled = true;

            // 设置放大倍数按钮可用性
            EnableZoomButton();
            
            // 设置节目面板的合理大小
            AutoFrameSize(screen, screen.ZoomNum);

            // With USB communication, saving to U flash is offered while sending and the device
            // control commands are disabled; any other communication type reverses each of these
            // flags.
            if (screen.uiParam.communication == CommunicationType.USB)
            {
                buttonItemSaveToUflash.Enabled = true;
                buttonItemSend.Enabled = false;
                UToolStripMenuItemSaveToUFlash.Enabled = true;
                ToolStripMenuItemSend.Enabled = false;

                ToolStripMenuItemLignOnScrn.Enabled = false;
                ToolStripMenuItemLightOffScrn.Enabled = false;
                ToolStripMenuItemLigntSwitch.Enabled = false;
                ToolStripMenuItemTimeAdjust.Enabled = false;
                ToolStripMenuItemMacCfg.Enabled = false;
                ToolStripMenuItemExceptionRecovery.Enabled = false;
                ToolStripMenuItemHardwareUpgring.Enabled = false;
                ToolStripMenuItemTimingPower.Enabled = false;
                ToolStripMenuItemBrightnessCtrl.Enabled = false;
            }
            else
            {
                buttonItemSaveToUflash.Enabled = false;
                buttonItemSend.Enabled = true;
                UToolStripMenuItemSaveToUFlash.Enabled = false;
                ToolStripMenuItemSend.Enabled = true;

                ToolStripMenuItemLignOnScrn.Enabled = true;
                ToolStripMenuItemLightOffScrn.Enabled = true;
                ToolStripMenuItemLigntSwitch.Enabled = true;
                ToolStripMenuItemTimeAdjust.Enabled = true;
                ToolStripMenuItemMacCfg.Enabled = true;
                ToolStripMenuItemExceptionRecovery.Enabled = true;
                ToolStripMenuItemHardwareUpgring.Enabled = true;
                ToolStripMenuItemTimingPower.Enabled = true;
                ToolStripMenuItemBrightnessCtrl.Enabled = true;
            }

            EnableUA0Button(screen);
        }

        /// <summary>
        /// 设置节目面板的大小，使之不超过显示板和程序编辑区域
        /// </summary>
        /// <param name="screen">LED屏幕对象</param>
        /// <param name="zoomValue">放大倍数</param>
        private void AutoFrameSize(LedScreen screen, int zoomValue)
        {
            // Program size in pixels is screen size times cell width; for a 128×32 screen with
            // cell width 4 the program is 512×128 pixels.
            int iMultiNumCell = Tools.ZoomNumToCellWidth(zoomValue);
            int wProgramSize = screen.uiParam.width * iMultiNumCell;
            int hProgramSize = screen.uiParam.height * iMultiNumCell;

            int wMaxForSet;
            int hMaxForSet;

            Size size = picture_panelEx.ClientSize;
            // Leaves a 50 pixel margin and rounds down to a whole number of cells so the frame
            // never shows part of a cell; a client width of 400 with cell width 4 gives (350/4)*4
            // = 348.
            wMaxForSet = ((size.Width - 50) / iMultiNumCell) * iMultiNumCell;
            hMaxForSet = ((this.picture_panelEx.ClientSize.Height - 50) / iMultiNumCell) * iMultiNumCell;

            // The frame takes the smaller of the available space and the full program, so a small
            // program is shown whole and a large one is cropped; with the numbers above the width
            // is min(348, 512) = 348.
            panelExFrame.Width = Math.Min(wMaxForSet, wProgramSize);
            panelExFrame.Height = Math.Min(hMaxForSet, hProgramSize);

            // 滚动条的偏移量应设为整数，即偏移额为放大倍数的整数倍
            panelExFrame.Left = (this.picture_panelEx.Width - this.panelExFrame.Width) / 2;
            // The frame is centred in picture_panelEx using its outer Width and Height, not the
            // ClientSize used for the limits above.
            panelExFrame.Top = (this.picture_panelEx.Height - this.panelExFrame.Height) / 2;

            // A horizontal scroll bar is only needed when the program is wider than the frame. Its
            // Maximum is the number of hidden cells plus LargeChange: (512 - 348) / 4 = 41 hidden
            // cells, so Maximum is 46.
            if (panelExFrame.Width != wProgramSize)
            {
                hScrollBarAdv1.Visible = true;
                hScrollBarAdv1.Minimum = 0;
                hScrollBarAdv1.SmallChange = 1;
                hScrollBarAdv1.LargeChange = 5;
                hScrollBarAdv1.Maximum = (wProgramSize - panelExFrame.Width) / iMultiNumCell + hScrollBarAdv1.LargeChange;
            }
            else
                hScrollBarAdv1.Visible = false;

            // Same rule vertically: the bar appears only when rows are hidden, and its range
            // counts hidden cells plus LargeChange.
            if (panelExFrame.Height != hProgramSize)
            {
                vScrollBarAdv1.Visible = true;
                vScrollBarAdv1.Minimum = 0;
                vScrollBarAdv1.SmallChange = 1;
                vScrollBarAdv1.LargeChange = 5;
                vScrollBarAdv1.Maximum = (hProgramSize - panelExFrame.Height) / iMultiNumCell + vScrollBarAdv1.LargeChange;
            }
            else
                vScrollBarAdv1.Visible = false;
        }

        /// <summary>
        /// Puts every child of panelExFrame back at the origin and zeroes both scroll bars, so the
        /// displayed offset and the bar positions agree again.
        /// </summary>
        private void ResetProgramPanelPos()
        {
            foreach (Control ctrl in panelExFrame.Controls)
            {
                ctrl.Left = 0;
                ctrl.Top = 0;
            }
            hScrollBarAdv1.Value = 0;
            vScrollBarAdv1.Value = 0;
        }

        /// <summary>
        /// When the edit area changes size, the frame and scroll ranges are recomputed first and
        /// the position is reset afterwards, since an old offset could lie beyond the new range.
        /// Nothing happens when GetSelectedScreen returns null.
        /// </summary>
        private void picture_panelEx_ClientSizeChanged(object sender, EventArgs e)
        {
            LedScreen screen = GetSelectedScreen();
            if (screen != null)
            {
                AutoFrameSize(screen, screen.ZoomNum);
                ResetProgramPanelPos();
            }
        }

        /// <summary>
        /// 添加一个节目
        /// </summary>
        /// <param name="screenObj">屏幕对象</param>
        /// <param name="screenNode">屏幕节点(不能为null)</param>
        /// <param name="displayPanel">节目显示panel</param>
        /// <param name="eventFlag">节目控制事件标志</param>
        /// <param name="borderControls">边框控件数组</param>
        /// <returns>节目节点</returns>
        private TreeNode AddProgram(LedScreen screenObj, TreeNode screenNode, Control displayPanel,
                                    EventEnabledFlag eventFlag, Control[] borderControls)
        {
            // The number comes from the screen and is used both for the node text and for
            // program.Number; MakeNumUsed is called only after the program has been built with it.
            int num = screenObj.GetNextItemNum();
            string text = LedProgram.GenerateProgramText(num);
            TreeNode nodeProg = screenNode.Nodes.Add(text);
            // The program's pixel size is the screen's size in cells times the cell width for the
            // screen's current zoom, matching the product AutoFrameSize uses for the frame.
            LedProgram program = new LedProgram(nodeProg, displayPanel, 
                                                   screenObj.uiParam.width*Tools.ZoomNumToCellWidth(screenObj.ZoomNum),
                                                   screenObj.uiParam.height * Tools.ZoomNumToCellWidth(screenObj.ZoomNum),
                                                   eventFlag, borderControls)
                                                   ;
            // The Delete key pressed on the program is routed to DeleteKeyProc, which asks for
            // confirmation like the delete button.
            program.OnDelKey = new KeyEventHandler(DeleteKeyProc);
            program.BorderObj.ColorMode = screenObj.uiParam.colorType;
            program.Number = num;
            screenObj.MakeNumUsed(num);
            // The screen registers the new program through AddProgramRecoverNumProc right after
            // its number has been marked used.
            screenObj.AddProgramRecoverNumProc(program);

            program.DragInfoZoomNum = screenObj.ZoomNum;

            // Tag must hold the LedProgram: the align and resize handlers cast a partition node's
            // Parent.Tag to LedProgram, and the delete handler disposes whatever Tag holds.
            nodeProg.Tag = program;
            screenObj.MultiProgramDefaultPlayTypeCheck();
            // Image index 1 is used for program nodes in both the normal and the selected state.
            nodeProg.ImageIndex = 1;
            nodeProg.SelectedImageIndex = 1;
            return nodeProg;
        }

        /// <summary>
        /// Only the Delete key is handled; the click handler is called with null sender and
        /// arguments, which it never reads.
        /// </summary>
        private void DeleteKeyProc(object sender, KeyEventArgs e)
        {
            if
                (e.KeyCode == Keys.Delete)
            {
                buttonItemDelete_Click(null, null);
            }
        }

        private void buttonItemDelete_Click(object sender, EventArgs e)
        {
            // The question text is read from the DeleteQuery element under the MessageLabel node
            // of the language XML; any answer other than Yes leaves everything unchanged.
            DialogResult ret = MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["DeleteQuery"].InnerText,
                                               Tools.GetSoftName(),
                                               MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ret != DialogResult.Yes)
            {
                return;
            }
            // For a partition (level 2) its recoverNumProc is called with the partition itself
            // before disposal; the selected node's Tag must implement IDisposable or the cast
            // below throws InvalidCastException.
            bool bPartition = (treeView1.SelectedNode.Level == 2);
            object obj = treeView1.SelectedNode.Tag;
            if (bPartition)
            {
                Partition pt = (Partition)obj;
                pt.recoverNumProc(pt);
            }
            ((IDisposable)obj).Dispose();

            // Refreshes the toolbar and view for whatever is selected after the disposal.
            treeView1_AfterSelect(null, null);
        }

        /// <summary>
        /// Moves the partition left until it touches the nearest right edge of any sibling lying
        /// wholly to its left, or the border inset (BorderHeight times cell width) when none does.
        /// Siblings are compared on horizontal position only. Example: inset 4, sibling Right
        /// values 60 and 120, ctrl.Left 150: the sorted list [4, 60, 120] gives Left = 120.
        /// </summary>
        private void toolStripButtonAlignLeft_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Level == 2)
            {
                LedProgram prog = (LedProgram)treeView1.SelectedNode.Parent.Tag;
                PictureBox panelProgram = prog.DisplayCtrl;
                Control ctrl = ((Partition)treeView1.SelectedNode.Tag).DisplayCtrl;
                List<int> list = new List<int>();
                list.Add(prog.BorderObj.BorderHeight * Tools.ZoomNumToCellWidth(prog.ZoomNum));
                for (int j = 0; j < panelProgram.Controls.Count; j++)
                {
                    if (panelProgram.Controls[j] != ctrl && panelProgram.Controls[j].Right < ctrl.Left)
                    {
                        list.Add(panelProgram.Controls[j].Right);
                    }
                }
                list.Sort();
                // After sorting, the last entry is the largest edge that is still left of the
                // partition, which is the closest stop.
                ctrl.Left = list[list.Count - 1];
                treeView1_AfterSelect(null, null);
            }
        }

        /// <summary>
        /// Moves the partition right until its right edge meets the nearest left edge of a sibling
        /// wholly to its right, or the panel width minus the border inset. The smallest candidate
        /// is taken and the control's width subtracted; with panel width 256, inset 4 and no
        /// siblings, Left becomes 252 - Width.
        /// </summary>
        private void toolStripButtonAlignRight_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Level == 2)
            {
                LedProgram prog = (LedProgram)treeView1.SelectedNode.Parent.Tag;
                PictureBox panelProgram = prog.DisplayCtrl;
                Control ctrl = ((Partition)treeView1.SelectedNode.Tag).DisplayCtrl;
                List<int> list = new List<int>();
                list.Add(panelProgram.Width - prog.BorderObj.BorderHeight * Tools.ZoomNumToCellWidth(prog.ZoomNum));
                for (int j = 0; j < panelProgram.Controls.Count; j++)
                {
                    if (panelProgram.Controls[j] != ctrl && panelProgram.Controls[j].Left > ctrl.Right)
                    {
                        list.Add(panelProgram.Controls[j].Left);
                    }
                }
                list.Sort();
                ctrl.Left = list[0] - ctrl.Width;
                treeView1_AfterSelect(null, null);
            }
        }

        /// <summary>
        /// Vertical counterpart of align left: the top edge moves up to the lowest Bottom among
        /// siblings wholly above, or to the border inset.
        /// </summary>
        private void toolStripButtonAlignTop_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Level == 2)
            {
                LedProgram prog = (LedProgram)treeView1.SelectedNode.Parent.Tag;
                PictureBox panelProgram = prog.DisplayCtrl;
                Control ctrl = ((Partition)treeView1.SelectedNode.Tag).DisplayCtrl;
                List<int> list = new List<int>();
                list.Add(prog.BorderObj.BorderHeight * Tools.ZoomNumToCellWidth(prog.ZoomNum));
                for (int j = 0; j < panelProgram.Controls.Count; j++)
                {
                    if (panelProgram.Controls[j] != ctrl && panelProgram.Controls[j].Bottom < ctrl.Top)
                    {
                        list.Add(panelProgram.Controls[j].Bottom);
                    }
                }
                list.Sort();
                ctrl.Top = list[list.Count - 1];
                treeView1_AfterSelect(null, null);
            }
        }

        /// <summary>
        /// Vertical counterpart of align right: the bottom edge moves down to the highest Top among
        /// siblings wholly below, or to the panel height minus the inset, so Top = stop - Height.
        /// </summary>
        private void toolStripButtonAlignBottom_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Level == 2)
            {
                LedProgram prog = (LedProgram)treeView1.SelectedNode.Parent.Tag;
                PictureBox panelProgram = prog.DisplayCtrl;
                Control ctrl = ((Partition)treeView1.SelectedNode.Tag).DisplayCtrl;
                List<int> list = new List<int>();
                list.Add(panelProgram.Height - prog.BorderObj.BorderHeight * Tools.ZoomNumToCellWidth(prog.ZoomNum));
                for (int j = 0; j < panelProgram.Controls.Count; j++)
                {
                    if (panelProgram.Controls[j] != ctrl && panelProgram.Controls[j].Top > ctrl.Bottom)
                    {
                        list.Add(panelProgram.Controls[j].Top);
                    }
                }
                list.Sort();
                ctrl.Top = list[0] - ctrl.Height;
                treeView1_AfterSelect(null, null);
            }
        }

        /// <summary>
        /// Stretches the partition horizontally to fill the gap between its nearest left and right
        /// stops, found with the same rules as align left and align right. Left is set before Width
        /// because the width is measured from the new Left: stops at 4 and 200 give Left 4 and
        /// Width 196.
        /// </summary>
        private void toolStripButtonMaxWidth_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Level == 2)
            {
                LedProgram prog = (LedProgram)treeView1.SelectedNode.Parent.Tag;
                PictureBox panelProgram = prog.DisplayCtrl;
                Control ctrl = ((Partition)treeView1.SelectedNode.Tag).DisplayCtrl;
                Partition partition = treeView1.SelectedNode.Tag as Partition;
                List<int> list = new List<int>();
                list.Add(prog.BorderObj.BorderHeight * Tools.ZoomNumToCellWidth(prog.ZoomNum));
                List<int> list2 = new List<int>();
                list2.Add(panelProgram.Width - prog.BorderObj.BorderHeight * Tools.ZoomNumToCellWidth(prog.ZoomNum));
                for (int j = 0; j < panelProgram.Controls.Count; j++)
                {
                    if (panelProgram.Controls[j] != ctrl && panelProgram.Controls[j].Right < ctrl.Left)
                    {
                        list.Add(panelProgram.Controls[j].Right);
                    }
                    if (panelProgram.Controls[j] != ctrl && panelProgram.Controls[j].Left > ctrl.Right)
                    {
                        list2.Add(panelProgram.Controls[j].Left);
                    }
                }
                list.Sort();
                list2.Sort();
                ctrl.Left = list[list.Count - 1];
                ctrl.Width = list2[0] - ctrl.Left;
                // ClientChange is called after both values are set so the partition sees its final
                // size.
                partition.ClientChange(null, null);
                treeView1_AfterSelect(null, null);
            }
        }

        /// <summary>
        /// Height counterpart of max width: the top moves to the nearest stop above and the height
        /// reaches to the nearest stop below, then the partition is told of its new size and the
        /// view refreshed.
        /// </summary>
        private void toolStripButtonMaxHeight_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Level == 2)
            {
                LedProgram prog = (LedProgram)treeView1.SelectedNode.Parent.Tag;
                PictureBox pPanelProgram = prog.DisplayCtrl;
                Control ctrl = ((Partition)treeView1.SelectedNode.Tag).DisplayCtrl;
                Partition partition = treeView1.SelectedNode.Tag as Partition;
                List<int> list = new List<int>();
                list.Add(prog.BorderObj.BorderHeight * Tools.ZoomNumToCellWidth(prog.ZoomNum));
                List<int> list2 = new List<int>();
                list2.Add(pPanelProgram.Height - prog.BorderObj.BorderHeight * Tools.ZoomNumToCellWidth(prog.ZoomNum));
                for (int k = 0; k < pPanelProgram.Controls.Count; k++)
                {
                    if (pPanelProgram.Controls[k] != ctrl && pPanelProgram.Controls[k].Bottom < ctrl.Top)
                    {
                        list.Add(pPanelProgram.Controls[k].Bottom);
                    }
                    if (pPanelProgram.Controls[k] != ctrl && pPanelProgram.Controls[k].Top > ctrl.Bottom)
                    {
                        list2.Add(pPanelProgram.Controls[k].Top);
                    }
                }
                list.Sort();
                list2.Sort();
                ctrl.Top = list[list.Count - 1];
                ctrl.Height = list2[0] - ctrl.Top;
                partition.ClientChange(null, null);
                treeView1_AfterSelect(null, null);
            }
        }
        #endregion
    }
}
