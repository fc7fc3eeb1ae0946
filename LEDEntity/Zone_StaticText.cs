/*
 * Implements a program zone that shows static text or one image, built on Zone_Richview's item
 * list. It is not a real partition, offers no bitmap navigation, and reports a fixed tree icon,
 * property page and layer. Clone builds a new instance and copies each item, the border settings
 * and a fresh tree node. AfterDeserialize must run after loading: it rebuilds the display control
 * and event switch, rebinds item and border controls, sizes the control from the stored cell
 * position, and registers the zone with its parent program's counts. DrawToItemBmp renders the
 * first item, then the base drawing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using LEDTypes;
using DevComponents.DotNetBar.Controls;
using System.Xml;
using LEDTools;

namespace LEDEntity
{
    [Serializable]
    public class Zone_StaticText : Zone_Richview, IGetPropertyPageIndex, Interface_GenerateZoneData, IBmpNavigation, ILanguage, IPartitionAfterDeserialize, ICloneable
    {
        /// <summary>
        /// Backing value for Num; setting Num stores it and calls ChangeLanguage, which puts it
        /// into the tree node's text.
        /// </summary>
        int num;
        public override int Num
        {
            set
            {
                num = value;
                ChangeLanguage();
            }
        }
        public override bool RealPartition
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// The count comes entirely from the border object.
        /// </summary>
        public override int Count()
        {
            return borderObj.Count();
        }

        public override bool HaveBackground
        {
            get
            {
                return true;
            }
        }

        public override LEDTypes.Layer ShowLayer
        {
            get
            {
                return LEDTypes.Layer.静态文本图层;
            }
        }

        #region IBmpNavigation 成员

        public bool Navigationable
        {
            get
            {
                return false;
            }
        }

        public List<Bitmap> BmpList
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Always reports -1, and assignments are ignored, because this zone has no bitmap frames.
        /// </summary>
        public int BmpFrameIndex
        {
            get
            {
                return -1;
            }
            set
            {

            }
        }

        #endregion




        public override int TreeImgIndex
        {
            get { return 7; }
        }

        /// <summary>
        /// Left empty, so this zone adds nothing to the program's play-count helper.
        /// </summary>
        public override void SetProgramPlayCountHelperField(ref int playCountHelper)
        {
        }

        public override bool CanAddToProgram(LedProgram program)
        {
            return program.CanReceiveStaticText(this);
        }

        #region ICloneable 成员

        public object Clone()
        {
            // The clone gets no drag limit info but shares the event flag, position callback and
            // border controls of this zone.
            Zone_StaticText zoneStaticText = new Zone_StaticText(null, eventSwitch.eventFlag, posAndSizeToTextBox, borderObj.Ctrls);

            Zone_Richview.ImgTxtItem item = new ImgTxtItem();
            RtfText rtfText = null;

            for (int i = 0; i < items.Count; i++)
            {
                switch (this.items[i].itemType)
                {
                    case ImgTxtItemType.Text:
                        rtfText = this.items[i].obj as RtfText;

                        item.itemType = ImgTxtItemType.Text;
                        // Each effect gets a new Effect bound to the same controls, then takes
                        // over this item's UI parameters.
                        item.effectObj = new Effect(this.items[i].effectObj.Ctrls);
                        item.effectObj.UIpm = this.items[i].effectObj.UIpm;
                        // Text is copied through RtfText.Clone, and the item's path comes from the
                        // copy.
                        item.obj = rtfText.Clone();
                        item.path = (item.obj as RtfText).Path;

                        zoneStaticText.items.Add(item);
                        break;
                    case ImgTxtItemType.Bmp:
                        item.itemType = ImgTxtItemType.Bmp;
                        // The bitmap is loaded from the path returned by Tools.CopyToTempDir, not
                        // from the source item's path.
                        item.path = Tools.CopyToTempDir(this.items[i].path);
                        item.obj = new Bitmap(item.path);
                        item.effectObj = new Effect(this.items[i].effectObj.Ctrls);
                        item.effectObj.UIpm = this.items[i].effectObj.UIpm;
                        zoneStaticText.items.Add(item);
                        break;
                }
            }
            


            zoneStaticText.borderObj.UIPm = this.borderObj.UIPm;
            zoneStaticText.SelectedIndex = this.SelectedIndex;            
            zoneStaticText.updateNavigationCtrl = this.updateNavigationCtrl;
            // The node's Tag points back to the clone, and both image indexes use this zone's tree
            // icon. Its text is left to ChangeLanguage, which runs when Num is set.
            zoneStaticText.node = new TreeNode();
            zoneStaticText.node.ImageIndex = this.TreeImgIndex;
            zoneStaticText.node.SelectedImageIndex = this.TreeImgIndex;
            zoneStaticText.node.Tag = zoneStaticText;

            zoneStaticText.displayCtrl.Width = this.displayCtrl.Width;
            zoneStaticText.displayCtrl.Height = this.displayCtrl.Height;

            zoneStaticText.posAndSize = posAndSize;

            return zoneStaticText;
        }

        #endregion
        public override void AddToProgramCounting(LedProgram program)
        {
            program.AddStaticTextCounting(this);
        }

        public override void ChangeLanguage()
        {
            if (node != null)
            {
                XmlNode zoneNames = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.LedObj);
                // Builds the node text as the localized StaticTextStr label, a hyphen and num;
                // with num 3 this gives "<label>-3". The language XML must contain that element
                // under the LedObj node.
                node.Text = zoneNames["StaticTextStr"].InnerText + "-" + num.ToString();
            }
        }

        #region Interface_GenerateZoneData 成员

        public int zoneBorder()
        {
            // Reports 1 when the border is enabled, otherwise 0.
            return borderObj.Enabled ? 1 : 0;
        }

        public object getParam()
        {
            // Returns null, since this zone has no parameter structure of its own.
            return null;
        }

        public void DrawToItemBmp(System.Drawing.Graphics g)
        {
            // Only the first item is drawn; with an empty list only the base drawing runs.
            if (items.Count > 0)
            {
                switch (items[0].itemType)
                {
                    case ImgTxtItemType.Grid:
                        break;
                    case ImgTxtItemType.Bmp:
                        // Both offsets add BorderHeight so the image starts inside the border; the
                        // bitmap is first fitted to DisplaySize.
                        g.DrawImage(BmpTools.AutoAdjustBmp(items[0].obj as Bitmap, DisplaySize), posAndSize.x + borderObj.BorderHeight, posAndSize.y + borderObj.BorderHeight);
                        break;
                    case ImgTxtItemType.Text:
                        // Text is drawn from the first bitmap rendered by RtfText, centered in
                        // DisplaySize, and only when that bitmap is not null.
                        if ((items[0].obj as RtfText).BmpList[0] != null)
                        {
                            g.DrawImage(BmpTools.ShowCenterBmp((items[0].obj as RtfText).BmpList[0], DisplaySize), posAndSize.x + borderObj.BorderHeight, posAndSize.y + borderObj.BorderHeight);
                        }
                        break;
                }
            }

            base.DrawToItemBmp(g);
        }

        #endregion

        public Zone_StaticText(DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate posAndSizeProc, Control[] borderCtrls)
            : base(dragLimitInfo, flag, posAndSizeProc, borderCtrls)
        {
            this.posAndSizeToTextBox = posAndSizeProc;
            // -1 leaves no item selected at creation.
            SelectedIndex = -1;
        }
        #region IGetPropertyPageIndex 成员

        public int GetPropertyPageIndex()
        {
            // This zone type always opens property page 8.
            return 8;
        }

        #endregion


        #region IPartitionAfterDeserialize 成员

        public void AfterDeserialize(TreeNode treeNode,
            DragInfo dragLimitInfo,
            EventEnabledFlag flag,
            UpdatePartitionPosAndSizeToTextBoxDelegate[] posAndSizeProcs,
            UpdateNavigationCtrlDelegate updateNavigation,
            Control[][] rtfCtrls,
            Control[][] borderCtrls,
            Control[][] effectCtrls,
            Action[] rtfEffectChangedProcs,
            KeyEventHandler deleteKeyProc)
        {
            node = treeNode;
            Selected = false;
            updateNavigationCtrl = updateNavigation;
            displayCtrl = new DraggablePictureBox(dragLimitInfo, IsSelected, PicturePaint, DisplayCtrlClicked, ClientChange);
            // Slot 5 of each control and callback array belongs to this zone type; the same index
            // is used for the rich-text and border controls below.
            posAndSizeToTextBox = posAndSizeProcs[5];
            eventSwitch = new EventSwitch();
            eventSwitch.eventFlag = flag;
            displayCtrl.UpdatePosAndSize += new System.Action(UpdatePosAndSizeToTextBox);
            // Events stay off while items and the border are rebound, and are turned back on after
            // that, so the rebinding does not fire change handlers.
            eventSwitch.DisableEvent();
            

            for (int i = 0; i < items.Count; i++)
            {
                switch(items[i].itemType)
                {
                    case ImgTxtItemType.Text:
                        (items[i].obj as RtfText).AfterDeserialize(rtfCtrls[5]);
                        break;
                    case ImgTxtItemType.Bmp:
                        break;
                }
                
            }

            borderObj.AfterDeserialize(flag, borderCtrls[5]);
            borderObj.PartitionCtrl = displayCtrl;
            

            eventSwitch.RecoverEvent();
            // Stored positions are in cells and are multiplied by the zoom's cell width; e.g. x =
            // 4 with cell width 3 gives Left = 12. All four values use ZoomNumToCellWidth.
            DisplayCtrl.Left = posAndSize.x * Tools.ZoomNumToCellWidth(ZoomNum);
            DisplayCtrl.Top = posAndSize.y * Tools.ZoomNumToCellWidth(ZoomNum);
            DisplayCtrl.Width = posAndSize.width * Tools.ZoomNumToCellWidth(ZoomNum);
            DisplayCtrl.Height = posAndSize.height * Tools.ZoomNumToCellWidth(ZoomNum);
            // Called with null arguments once the control has its final size, to apply the size
            // change.
            ClientChange(null, null);

            multiActParticipant = new MultiActParticipant();
            // The tree node must already sit under the program's node, whose Tag holds the
            // LedProgram that records this zone in its static-text count.
            LedProgram program = node.Parent.Tag as LedProgram;
            program.DeserializeStaticTxtCounting(this);
            OnDelKey = deleteKeyProc;
        }

        #endregion
    }
}
