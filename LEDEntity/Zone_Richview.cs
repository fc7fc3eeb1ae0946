/*
 * Holds an ordered list of text and picture items for one zone, each with its own effect settings.
 * It drives the editor preview, page navigation, copying, project packing and card data for that
 * list. Text items are RtfText objects that keep their own page bitmaps and current page; a
 * picture item is a Bitmap with a single frame. SelectedIndex picks the item shown and navigated
 * in the editor, while getParam and GetPlayData walk every item in list order. NonSerialized
 * fields are rebuilt in AfterDeserialize, and PackFile and UnPackFile must visit items in the same
 * order so the appended files line up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using LEDTools;
using LEDTypes;
using VELREVEL.Common;
using VELREVEL.LedPlayData;
using VELREVEL.Preview;

namespace LEDEntity
{
    /// <summary>
    /// 图文分区：按顺序播放的文本、图片项，每项带自己的特效
    /// </summary>
    [Serializable]
    public class Zone_Richview : Partition, IBmpNavigation, IGetPropertyPageIndex, IPartitionAfterDeserialize, ICloneable
    {
        /// <summary>
        /// 图文项
        /// </summary>
        [Serializable]
        public struct ImgTxtItem
        {
            /// <summary>
            /// ToString and the packing code read this field; most other code instead tests obj for
            /// RtfText or Bitmap.
            /// </summary>
            public ImgTxtItemType itemType;
            /// <summary>
            /// Its UIpm supplies the effect code, speed, stay time and exit type for every frame
            /// this item sends.
            /// </summary>
            public Effect effectObj;
            public object obj;
            /// <summary>
            /// For a picture, the file whose name the item list shows. For a text, the RTF path,
            /// refreshed after cloning or unpacking. For a grid file, the file packed with the
            /// project.
            /// </summary>
            public string path;

            /// <summary>
            /// 项目列表中显示的文字：图片为文件名，文本、表格为属性页上的种类名
            /// </summary>
            public override string ToString()
            {
                if (itemType == ImgTxtItemType.Bmp)
                {
                    return System.IO.Path.GetFileName(path);
                }
                // Looks up the caption under the language file's ImageTextPage node: Grid items
                // use its Grid entry and every other type its Text entry.
                XmlNode names = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)["ImageTextPage"];
                return names[itemType == ImgTxtItemType.Grid ? "Grid" : "Text"].InnerText;
            }
        }

        /// <summary>
        /// Play order; SelectedIndex, RemoveItem and Chang2ItemsPos all refer to indexes in this
        /// list.
        /// </summary>
        protected List<ImgTxtItem> items = new List<ImgTxtItem>();
        protected PartitionBorder borderObj;
        /// <summary>
        /// -1 means nothing is selected. BmpList and SelectedRtf read any index outside items as no
        /// selection and return null instead of indexing the list.
        /// </summary>
        private int selectedIndex = -1;
        /// <summary>
        /// Current page for picture items, which have no RtfText to keep one; all picture items
        /// share this one field.
        /// </summary>
        private int bmpFrameIndex;
        /// <summary>
        /// Controls, event switches and delegates are left out of the project file;
        /// AfterDeserialize creates them again.
        /// </summary>
        [NonSerialized]
        protected DraggablePictureBox displayCtrl;
        [NonSerialized]
        protected EventSwitch eventSwitch;
        [NonSerialized]
        protected MultiActParticipant multiActParticipant = new MultiActParticipant();
        [NonSerialized]
        public UpdateNavigationCtrlDelegate updateNavigationCtrl;
        /// <summary>
        /// Reused on every V6 request, so each GetPlayData call overwrites the frames and position
        /// set by the previous call.
        /// </summary>
        private ImageTextPlayDataV6 playData = new ImageTextPlayDataV6();
        private ImageTextPlayDataV5 playDataV5 = new ImageTextPlayDataV5();

        public Zone_Richview(DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate posAndSizeProc, Control[] borderCtrls)
        {
            // The picture box calls back into this zone for selection state, painting, clicks and
            // resizing (ClientChange).
            displayCtrl = new DraggablePictureBox(dragLimitInfo, IsSelected, PicturePaint, DisplayCtrlClicked, ClientChange);
            displayCtrl.UpdatePosAndSize += UpdatePosAndSizeToTextBox;
            posAndSizeToTextBox = posAndSizeProc;
            eventSwitch = new EventSwitch();
            eventSwitch.eventFlag = flag;
            borderObj = new PartitionBorder(displayCtrl, flag, borderCtrls);
        }

        public List<ImgTxtItem> Items
        {
            get { return items; }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            // No range check; out-of-range values read as no selection.
            set { selectedIndex = value; }
        }

        public override Border BorderObj
        {
            get { return borderObj; }
        }

        public override PictureBox DisplayCtrl
        {
            get { return displayCtrl; }
        }

        public override PaintEventHandler paintHandler
        {
            get { return PicturePaint; }
        }

        public override Layer ShowLayer
        {
            get { return Layer.Foreground; }
        }

        public override int TreeImgIndex
        {
            get { return 3; }
        }

        public override int Num
        {
            set
            {
                base.Num = value;
                // 节点文本以编号结尾，编号改变时重新生成
                ChangeLanguage();
            }
        }

        public int GetPropertyPageIndex()
        {
            return 4;
        }

        public override void ChangeLanguage()
        {
            if (node != null)
            {
                XmlNode zoneNames = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.LedObj);
                // The caption from the language file is followed by a dash and the zone number,
                // e.g. caption-3 for zone 3.
                node.Text = zoneNames["ImageTextStr"].InnerText + "-" + Number.ToString();
            }
        }

        public void AddItem(ImgTxtItem item)
        {
            items.Add(item);
        }

        public void RemoveItem(int index)
        {
            // Throws ArgumentOutOfRangeException for an index outside the list; SelectedIndex is
            // left as it is.
            items.RemoveAt(index);
        }

        /// <summary>
        /// 交换两项的位置（上移、下移）
        /// </summary>
        public void Chang2ItemsPos(int index1, int index2)
        {
            // Items are structs, so the swap goes through the indexer. Swapping an index with
            // itself leaves the list unchanged.
            ImgTxtItem item = items[index1];
            items[index1] = items[index2];
            items[index2] = item;
        }

        public void UpdateNavigationCtrl()
        {
            if (updateNavigationCtrl != null)
            {
                updateNavigationCtrl(this);
            }
        }

        /// <summary>
        /// 显示区域大小改变后重新生成各文本项的位图
        /// </summary>
        public override void ClientChange(object sender, EventArgs e)
        {
            // Refreshes the stored position and size and passes the zoom to the border before the
            // pages are rebuilt.
            UpdatePosAndSizeParam();
            borderObj.ZoomNum = ZoomNum;
            foreach (ImgTxtItem item in items)
            {
                RtfText rtf = item.obj as RtfText;
                if (rtf != null)
                {
                    rtf.DisplaySize = DisplaySize;
                    // Each text item's pages are regenerated at the new size, using that item's
                    // own effect code.
                    rtf.UpdateBmpList(item.effectObj.UIpm.effectCode);
                }
            }
            Redraw();
        }

        /// <summary>
        /// 显示时画出当前选中项的当前帧
        /// </summary>
        protected override void GenerateShowBmp()
        {
            // A page out of range, or no selection, leaves bmpShow null, so nothing is shown.
            List<Bitmap> bmps = BmpList;
            int index = BmpFrameIndex;
            bmpShow = bmps != null && index >= 0 && index < bmps.Count ? bmps[index] : null;
        }

        #region IBmpNavigation 成员
        public List<Bitmap> BmpList
        {
            get
            {
                if (selectedIndex < 0 || selectedIndex >= items.Count)
                {
                    return null;
                }
                ImgTxtItem item = items[selectedIndex];
                RtfText rtf = item.obj as RtfText;
                // A picture item gets a fresh one-element list on every call, so its page count is
                // always 1.
                return rtf != null ? rtf.BmpList : new List<Bitmap> { item.obj as Bitmap };
            }
        }

        public bool Navigationable
        {
            // True only for a text item with two or more pages; picture items never navigate.
            get { return BmpList != null && BmpList.Count > 1; }
        }

        /// <summary>
        /// 文本项各自记住当前页
        /// </summary>
        public int BmpFrameIndex
        {
            get
            {
                RtfText rtf = SelectedRtf;
                // Each text item remembers its own page, so reselecting it returns to that page.
                return rtf != null ? rtf.FrameIndex : bmpFrameIndex;
            }
            set
            {
                RtfText rtf = SelectedRtf;
                if (rtf != null)
                {
                    rtf.FrameIndex = value;
                }
                else
                {
                    bmpFrameIndex = value;
                }
            }
        }

        private RtfText SelectedRtf
        {
            get { return selectedIndex >= 0 && selectedIndex < items.Count ? items[selectedIndex].obj as RtfText : null; }
        }

        private void ShowFrame(int index)
        {
            List<Bitmap> bmps = BmpList;
            // Out-of-range requests are ignored: ShowPrevFrame on page 0 asks for -1 and nothing
            // changes. On success the page is set, the zone is redrawn and the navigation control
            // is updated.
            if (bmps != null && index >= 0 && index < bmps.Count)
            {
                BmpFrameIndex = index;
                Redraw();
                if (updateNavigationCtrl != null)
                {
                    updateNavigationCtrl(this);
                }
            }
        }

        public void ShowPrevFrame()
        {
            ShowFrame(BmpFrameIndex - 1);
        }

        public void ShowNextFrame()
        {
            ShowFrame(BmpFrameIndex + 1);
        }

        public void ShowFirstFrame()
        {
            ShowFrame(0);
        }

        public void ShowLastFrame()
        {
            List<Bitmap> bmps = BmpList;
            // With no selection, -1 is passed, so ShowFrame does nothing.
            ShowFrame(bmps == null ? -1 : bmps.Count - 1);
        }
        #endregion

        /// <summary>
        /// 复制：文本项的RTF文件和图片各自复制一份，特技设置和边框照搬，节点和显示控件是新的
        /// </summary>
        public object Clone()
        {
            // The copy has no drag limits and shares the event flag, the position callback and the
            // border controls with this zone.
            Zone_Richview clone = new Zone_Richview(null, eventSwitch.eventFlag, posAndSizeToTextBox, borderObj.Ctrls);
            foreach (ImgTxtItem source in items)
            {
                ImgTxtItem item = source;
                // A new Effect on the same controls; UIpm and Effects are assigned from the
                // source, and the RTF-change callback is shared.
                item.effectObj = new Effect(source.effectObj.Ctrls) { UIpm = source.effectObj.UIpm, Effects = source.effectObj.Effects };
                item.effectObj.changeRtfPropertyDelegate = source.effectObj.changeRtfPropertyDelegate;
                if (source.obj is RtfText)
                {
                    // The text is copied, and the item's path is taken from the copied RtfText.
                    item.obj = ((RtfText)source.obj).Clone();
                    item.path = ((RtfText)item.obj).Path;
                }
                else if (source.obj is Bitmap)
                {
                    // Pictures get a separate Bitmap; any other obj stays shared with the source
                    // item.
                    item.obj = new Bitmap((Bitmap)source.obj);
                }
                clone.items.Add(item);
            }
            clone.selectedIndex = selectedIndex;
            clone.updateNavigationCtrl = updateNavigationCtrl;
            CopyFrameTo(clone);
            return clone;
        }

        /// <summary>
        /// 新建的副本取得本分区的边框设置、树节点、大小和位置
        /// </summary>
        protected void CopyFrameTo(Zone_Richview clone)
        {
            clone.borderObj.UIPm = borderObj.UIPm;
            // A new node whose Tag points back at the copy; its text is not set here.
            clone.node = new TreeNode();
            clone.node.ImageIndex = clone.node.SelectedImageIndex = TreeImgIndex;
            clone.node.Tag = clone;
            clone.displayCtrl.Size = displayCtrl.Size;
            clone.posAndSize = posAndSize;
        }

        /// <summary>
        /// Whether the project file holds this zone's grid state files: false for a zone from a
        /// project saved before they were packed (the field is not in it).
        /// </summary>
        [System.Runtime.Serialization.OptionalField]
        private bool gridFilesPacked = true;

        #region IPackFile 成员：文本项的RTF文件、表格项的表格文件依次打进工程文件
        /// <summary>
        /// Writes, in list order, each text item's RTF file and each GridFile item's file; picture
        /// items add nothing. UnPackFile reads these back in the same order.
        /// </summary>
        public override void PackFile(System.IO.Stream destStream)
        {
            foreach (ImgTxtItem item in items)
            {
                RtfText rtf = item.obj as RtfText;
                if (rtf != null)
                {
                    rtf.PackFile(destStream);
                }
                else if (item.itemType == ImgTxtItemType.GridFile)
                {
                    // A grid from an older project has no file left: packed empty, it opens as a new grid.
                    if (System.IO.File.Exists(item.path))
                    {
                        new PackFileObj(item.path).PackFile(destStream);
                    }
                    else
                    {
                        // Writes sizeof(long) zero bytes in place of the file, so the stream still
                        // holds one record for each GridFile item.
                        destStream.Write(new byte[sizeof(long)], 0, sizeof(long));
                    }
                }
            }
        }

        public override void UnPackFile(System.IO.Stream sourceStream)
        {
            // Must walk items in the same order PackFile wrote them, taking each record in turn.
            for (int i = 0; i < items.Count; i++)
            {
                RtfText rtf = items[i].obj as RtfText;
                if (rtf != null)
                {
                    rtf.UnPackFile(sourceStream);
                    // List items are structs, so a copy is changed and written back.
                    ImgTxtItem item = items[i];
                    item.path = rtf.Path;
                    items[i] = item;
                }
                else if (items[i].itemType == ImgTxtItemType.GridFile && gridFilesPacked)
                {
                    PackFileObj file = new PackFileObj(null);
                    file.UnPackFile(sourceStream);
                    ImgTxtItem item = items[i];
                    item.path = file.Path;
                    items[i] = item;
                }
            }
            // Set after one unpack, so the next save, which writes grid records, reads back with
            // them.
            gridFilesPacked = true;
        }
        #endregion

        #region IPartitionAfterDeserialize 成员
        /// <summary>
        /// 重建未序列化的控件、委托和事件；各数组的第1格属于图文分区
        /// </summary>
        public void AfterDeserialize(TreeNode treeNode, DragInfo dragLimitInfo, EventEnabledFlag flag,
            UpdatePartitionPosAndSizeToTextBoxDelegate[] posAndSizeProcs, UpdateNavigationCtrlDelegate updateNavigation,
            Control[][] rtfCtrls, Control[][] borderCtrls, Control[][] effectCtrls, System.Action[] rtfEffectChangedProcs, KeyEventHandler deleteKeyProc)
        {
            // treeNode must already sit under a program node whose Tag is a LedProgram, because
            // the counting call near the end dereferences it.
            node = treeNode;
            Selected = false;
            updateNavigationCtrl = updateNavigation;
            // Recreated with the new drag limits, since the control is not stored in the project
            // file.
            displayCtrl = new DraggablePictureBox(dragLimitInfo, IsSelected, PicturePaint, DisplayCtrlClicked, ClientChange);
            posAndSizeToTextBox = posAndSizeProcs[1];
            eventSwitch = new EventSwitch();
            eventSwitch.eventFlag = flag;
            displayCtrl.UpdatePosAndSize += UpdatePosAndSizeToTextBox;
            // Events stay off while the effects, texts and border get their controls back. They
            // are turned on again once the border is bound to the new picture box.
            eventSwitch.DisableEvent();
            foreach (ImgTxtItem item in items)
            {
                RtfText rtf = item.obj as RtfText;
                // Only text items receive the RTF effect-change callback; other items get null.
                item.effectObj.AfterDeserialize(effectCtrls[1], rtf != null ? rtfEffectChangedProcs[1] : null);
                if (rtf != null)
                {
                    rtf.AfterDeserialize(rtfCtrls[1]);
                }
            }
            borderObj.AfterDeserialize(flag, borderCtrls[1]);
            borderObj.PartitionCtrl = displayCtrl;
            eventSwitch.RecoverEvent();
            // The stored position is in cells, and multiplying by the cell width for the current
            // zoom gives pixels. Example: x = 10 with a cell width of 3 places the control at 30.
            DisplayCtrl.Left = posAndSize.x * Tools.ZoomNumToCellWidth(ZoomNum);
            DisplayCtrl.Top = posAndSize.y * Tools.ZoomNumToCellWidth(ZoomNum);
            DisplayCtrl.Width = posAndSize.width * Tools.ZoomNumToCellWidth(ZoomNum);
            DisplayCtrl.Height = posAndSize.height * Tools.ZoomNumToCellWidth(ZoomNum);
            // Rebuilds every text item's pages at the restored size, as after a resize.
            ClientChange(null, null);
            multiActParticipant = new MultiActParticipant();
            (node.Parent.Tag as LedProgram).DeserializePartitionCounting(this);
            OnDelKey = deleteKeyProc;
        }
        #endregion

        /// <summary>
        /// 图文协议参数：各项依次成帧，文本每页一帧、图片一帧，各帧带本项的特技设置
        /// </summary>
        public override object getParam()
        {
            Rectangle rect = RectWithoutBorder;
            S_ImgTxt param = new S_ImgTxt();
            param.flag = 2;
            param.num = Number;
            param.x = rect.X;
            param.y = rect.Y;
            param.width = rect.Width;
            param.height = rect.Height;
            // The per-frame byte size depends on colour type, x, width, height, and whether the
            // screen node two levels above this one is a D or E card; the node must sit under a
            // screen.
            param.dataSizePerFrame = Tools.GetFrameDataSize((VELREVEL.Common.ColorType)CurrentColor, rect.X, rect.Width, rect.Height, ((LedScreen)node.Parent.Parent.Tag).IsDCardOrECard());
            param.frameList = new List<ActAttribute>();
            // Example: a three-page text followed by one picture gives four frames. The first
            // three carry the text's effect settings, the last carries the picture's, and
            // frameCount becomes 4.
            foreach (ImgTxtItem item in items)
            {
                foreach (Bitmap bmp in SentBmps(item))
                {
                    ActAttribute act = new ActAttribute();
                    // bmp and bmpOrgin start as the same bitmap.
                    act.bmp = act.bmpOrgin = bmp;
                    act.attribute = item.effectObj.UIpm;
                    param.frameList.Add(act);
                }
            }
            param.frameCount = param.frameList.Count;
            return param;
        }

        /// <summary>
        /// 一项发给控制卡的位图：文本的各页，图片如显示时拉伸成显示区域大小（同静态文本的图片）
        /// </summary>
        private List<Bitmap> SentBmps(ImgTxtItem item)
        {
            RtfText rtf = item.obj as RtfText;
            // A text sends its page list as it stands; a picture is adjusted to the display size
            // by BmpTools.AutoAdjustBmp.
            return rtf != null ? rtf.BmpList : new List<Bitmap> { BmpTools.AutoAdjustBmp((Bitmap)item.obj, DisplaySize) };
        }

        /// <summary>
        /// 一项的播放帧：V5、V6各一帧，带这一项的各页位图和特技设置
        /// </summary>
        protected static void ItemFrames(EffectUIParam pm, List<Bitmap> bmps, out VELREVEL.LedPlayData.V6.FrameV6 fr, out FrameV5 fr5)
        {
            // Speed is the 0-based index plus one, capped at 255, so index 0 sends 1. Stay time is
            // clamped into 0..255: 300 becomes 255 and -5 becomes 0.
            byte speed = (byte)Math.Min(pm.effectSpeedIndex + 1, 255);
            byte stayTime = (byte)Math.Min(Math.Max(pm.stayTime, 0), 255);
            fr = new VELREVEL.LedPlayData.V6.FrameV6();
            fr5 = new FrameV5();
            // The byte cast keeps only the low 8 bits of the effect code.
            fr5.effect = fr.effect = (byte)pm.effectCode;
            fr5.speed = fr.speed = speed;
            fr5.stayTime = fr.stayTime = stayTime;
            // Negative exit indexes become 0.
            fr5.exitType = fr.exitType = (byte)Math.Max(pm.clearTypeIndex, 0);
            // V6-only fields: exit speed and play count are fixed at 1, and the reserved block is
            // zero-filled at its defined length.
            fr.exitSpeed = 1;
            fr.playTimes = 1;
            fr.reserved = new byte[VELREVEL.LedPlayData.V6.FrameV6.LenOfReserved];
            // Both frames share one bitmap list.
            fr5.bmps = fr.bmps = bmps;
            // Runs after speed and stay time are set, using the same clamped values.
            fr.CalcStayTime2(false, speed, stayTime);
        }

        /// <summary>
        /// V6 播放数据：各项依次一帧，文本为各页、图片拉伸
        /// </summary>
        protected override ILedPartitionPlayData GetPlayData(CardVersion cv)
        {
            switch (cv)
            {
                case CardVersion.V5:
                    return playDataV5;
                case CardVersion.V6:
                    // Unlike getParam, each item becomes one frame holding all its pages; the V5
                    // frame built alongside is dropped.
                    List<VELREVEL.LedPlayData.V6.FrameV6> frames = new List<VELREVEL.LedPlayData.V6.FrameV6>();
                    foreach (ImgTxtItem item in items)
                    {
                        VELREVEL.LedPlayData.V6.FrameV6 fr;
                        FrameV5 fr5;
                        ItemFrames(item.effectObj.UIpm, SentBmps(item), out fr, out fr5);
                        frames.Add(fr);
                    }
                    Rectangle rect = RectWithoutBorder;
                    // Overwrites the fields of the shared playData; every call returns the same
                    // object.
                    playData.SetFrameList(frames);
                    playData.SetNo(Number);
                    playData.SetX(rect.X);
                    playData.SetY(rect.Y);
                    playData.SetWidth(rect.Width);
                    playData.SetHeight(rect.Height);
                    return playData;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 预览：各项依次播放发给控制卡的各帧，按本项的特技、速度和停留时间；静态文本只有画在节目背景里的第一帧，没有项时无可播放
        /// </summary>
        protected override IPreview GetPreviewInterface()
        {
            // No items means nothing to preview.
            if (items.Count == 0)
            {
                return null;
            }
            // Reuses the card frame list, so the preview plays the same frames that getParam
            // builds for the card.
            List<ActAttribute> acts = ((S_ImgTxt)getParam()).frameList;
            MultiActPreviewer previewer = new MultiActPreviewer(true);
            previewer.PvType = PreviewType.Foreground;
            // Only the first item's effect code is passed as the effect list; each act still
            // carries its own item's settings.
            previewer.Effects = new int[] { items[0].effectObj.UIpm.effectCode };
            previewer.Rect = RectWithoutBorder;
            // Outside a real partition only the first frame is played, and Math.Min covers items
            // that produced no frames. The screen's allowed effects are passed along with the
            // acts.
            previewer.SetActs(RealPartition ? acts : acts.GetRange(0, Math.Min(1, acts.Count)), ((LedScreen)node.Parent.Parent.Tag).LimitInfo.effects);
            return previewer;
        }
    }
}
