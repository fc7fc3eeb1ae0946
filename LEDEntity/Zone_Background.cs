/*
 * Keeps an ordered list of text, image and GIF items for a partition drawn on the bottom layer,
 * and turns them into bitmaps for the editor, the control card and the preview. The editor shows
 * the item at selectedIndex; for a text item, bmpFrameIndex picks the page, and the navigation
 * methods move it. GenerateFrames rebuilds the V6 and V5 frame lists and the param struct from the
 * current items, so getParam, GetPlayData and GetPreviewInterface each regenerate before they
 * return. The frame lists, animations and display control are not serialized, so the constructor,
 * Clone and AfterDeserialize each recreate them. GIF animations are reloaded from the item's file
 * path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using LEDTools;
using LEDTypes;
using VELREVEL.Common;
using VELREVEL.LedPlayData;
using VELREVEL.LedPlayData.V6;
using VELREVEL.Preview;

namespace LEDEntity
{
    /// <summary>
    /// 背景分区：按顺序播放的文本、图片、GIF动画项，画在节目的最底层
    /// </summary>
    [Serializable]
    public class Zone_Background : Partition, IGetPropertyPageIndex, IBmpNavigation, IPartitionAfterDeserialize, ICloneable
    {
        /// <summary>
        /// The item type decides how GetItemBmps, GenerateShowBmp, Clone, PackFile and
        /// AfterDeserialize treat an item.
        /// </summary>
        public enum BackgroundItemType
        {
            Rtf,
            Image,
            Gif
        }

        /// <summary>
        /// 背景项：图片和GIF按 rect 截取显示区域大小的部分，并按RGB阈值过滤
        /// </summary>
        [Serializable]
        public struct S_BackgroundItem
        {
            public BackgroundItemType itemType;
            public RtfText rtfText;
            public Effect effectObj;
            public Bitmap image;
            /// <summary>
            /// Used to reload a GIF after deserialization or cloning. For text items it is
            /// refreshed from rtfText.Path.
            /// </summary>
            public string path;
            /// <summary>
            /// Source crop rectangle in source pixels. If its width or height is zero or less,
            /// GetItemBmp draws the whole source at the origin instead.
            /// </summary>
            public Rectangle rect;
            /// <summary>
            /// The three thresholds go to BmpTools.ColorFilter together with the partition's
            /// current colour type.
            /// </summary>
            public int rThreshold;
            public int gThreshold;
            public int bThreshold;
            /// <summary>
            /// Used as the effect speed index for the whole GIF item; it is written to the frame as
            /// the index plus one.
            /// </summary>
            public int gifPlaySpeedIndex;
            public Bitmap[] gifItems;               //GIF各帧
            /// <summary>
            /// Only the value 1 makes AfterDeserialize rebuild the item as a TiledGif; any other
            /// value loads it as a plain animation.
            /// </summary>
            public int tiledFlag;                   //1 平铺GIF
            public Color tiledColor;
            [NonSerialized]
            public AnimateImage animation;
            [NonSerialized]
            public TiledGif tiledGif;
        }

        /// <summary>
        /// Holds structs, so changing an element means reading it into a local, changing it and
        /// writing it back by index, as ClientChange, UnPackFile and AfterDeserialize do.
        /// </summary>
        private List<S_BackgroundItem> items = new List<S_BackgroundItem>();
        /// <summary>
        /// -1 means no selection. GenerateShowBmp and BmpList treat any out-of-range value as no
        /// selection.
        /// </summary>
        private int selectedIndex = -1;
        /// <summary>
        /// Page index into the selected text item's BmpList. GenerateShowBmp shows nothing when it
        /// lies outside that list.
        /// </summary>
        private int bmpFrameIndex;
        /// <summary>
        /// Filled by GenerateFrames for getParam and the preview.
        /// </summary>
        private S_BackRichview param;
        /// <summary>
        /// Its frame list is the same object as frameList, attached by LinkFrameLists.
        /// </summary>
        private BackgroundPlayDataV6 playData = new BackgroundPlayDataV6();
        private BackgroundPlayDataV5 playDataV5 = new BackgroundPlayDataV5();
        /// <summary>
        /// Not serialized, so LinkFrameLists must recreate it after deserialization before
        /// GenerateFrames runs.
        /// </summary>
        [NonSerialized]
        private List<FrameV6> frameList;
        [NonSerialized]
        private List<FrameV5> frameListV5;
        [NonSerialized]
        private DraggablePictureBox displayCtrl;
        [NonSerialized]
        private EventEnabledFlag eventFlag;
        [NonSerialized]
        public UpdateNavigationCtrlDelegate updateNavigationCtrl;
        /// <summary>
        /// 显示尺寸改变后由属性页刷新图片截取框
        /// </summary>
        [NonSerialized]
        public System.Action updatePicSelectorProc;

        /// <summary>
        /// LinkFrameLists must run here so that playData and playDataV5 hold the lists that
        /// GenerateFrames clears and fills.
        /// </summary>
        public Zone_Background(DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate posAndSizeProc, UpdateNavigationCtrlDelegate updateNavigation)
        {
            displayCtrl = new DraggablePictureBox(dragLimitInfo, IsSelected, PicturePaint, DisplayCtrlClicked, ClientChange);
            displayCtrl.UpdatePosAndSize += UpdatePosAndSizeToTextBox;
            posAndSizeToTextBox = posAndSizeProc;
            updateNavigationCtrl = updateNavigation;
            eventFlag = flag;
            LinkFrameLists();
        }

        #region 属性
        public List<S_BackgroundItem> Items
        {
            get { return items; }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { selectedIndex = value; }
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
            get { return Layer.Bg; }
        }

        public override int TreeImgIndex
        {
            get { return 11; }
        }

        /// <summary>
        /// The node name ends with the number, so changing the number renames the node.
        /// </summary>
        public override int Num
        {
            set
            {
                base.Num = value;
                ChangeLanguage();
            }
        }
        #endregion

        public int GetPropertyPageIndex()
        {
            return (int)PropertyPageIndex.Bg;
        }

        /// <summary>
        /// 每个节目只能有一个背景
        /// </summary>
        public override bool CanAddToProgram(LedProgram program)
        {
            // Shows a message and returns false when the program already contains this partition.
            bool b = !program.PartitionExist(this);
            if (!b)
            {
                MessageBox.Show(Tools.GetMsgFunc("BackgroundExist"), Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return b;
        }

        public override void AddToProgramCounting(LedProgram program)
        {
            program.AddBackgroundCounting(this);
        }

        public override void ChangeLanguage()
        {
            if (node != null)
            {
                XmlNode zoneNames = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.LedObj);
                // The node text is the localized BackgroundStr text, a dash and the number; for
                // example, number 3 gives "<name>-3".
                node.Text = zoneNames["BackgroundStr"].InnerText + "-" + Number.ToString();
            }
        }

        public override void UpdateUIParamToControls()
        {
            UpdatePosAndSizeToTextBox();
        }

        #region 项
        /// <summary>
        /// Appends the item without changing the selection.
        /// </summary>
        public void AddItem(S_BackgroundItem item)
        {
            items.Add(item);
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for a bad index. selectedIndex is left as it is.
        /// </summary>
        public void RemoveItem(int index)
        {
            items.RemoveAt(index);
        }

        /// <summary>
        /// Swaps two entries; on [A,B,C], (0,2) gives [C,B,A]. Equal indices change nothing.
        /// </summary>
        public void Chang2ItemsPos(int index1, int index2)
        {
            S_BackgroundItem temp = items[index1];
            items[index1] = items[index2];
            items[index2] = temp;
        }

        /// <summary>
        /// 载入GIF动画，帧改变时重画分区
        /// </summary>
        public AnimateImage GenerateAnimation(string path)
        {
            // Image.FromFile throws if the file is missing or is not an image. The handler redraws
            // the partition on each frame change.
            AnimateImage gif = new AnimateImage(Image.FromFile(path));
            gif.OnFrameChanged += GifFrameChanged;
            return gif;
        }

        public void AddTiledGifFrameChangeEvent(TiledGif tiledGif)
        {
            tiledGif.FrameChange += GifFrameChanged;
        }

        private void GifFrameChanged(object sender, EventArgs e)
        {
            Redraw();
        }
        #endregion

        #region 显示
        /// <summary>
        /// 显示区域大小改变后：平铺GIF按新尺寸重新平铺，文本按新尺寸分页，刷新截取框
        /// </summary>
        public override void ClientChange(object sender, EventArgs e)
        {
            // Runs first so that DisplaySize already holds the new size for the steps below.
            UpdatePosAndSizeParam();
            for (int i = 0; i < items.Count; i++)
            {
                S_BackgroundItem item = items[i];
                // Tiled GIFs are re-tiled only for a non-empty size. Their new frames replace
                // gifItems, and the struct is written back because item is a copy.
                if (item.tiledGif != null && DisplaySize.Width > 0 && DisplaySize.Height > 0)
                {
                    item.tiledGif.Resize(DisplaySize);
                    item.gifItems = item.tiledGif.Bmps;
                    items[i] = item;
                }
                else if (item.rtfText != null)
                {
                    item.rtfText.DisplaySize = DisplaySize;
                }
            }
            // Runs after the items are updated so that the crop selector sees the new size.
            if (updatePicSelectorProc != null)
            {
                updatePicSelectorProc();
            }
            Redraw();
        }

        /// <summary>
        /// 从源图截取 rect 部分放到显示区域大小的黑底位图上，并按当前颜色和阈值过滤
        /// </summary>
        private Bitmap GetItemBmp(S_BackgroundItem item, Bitmap source)
        {
            // The result always has the display size, and the caller owns the new bitmap. Any area
            // not covered by the source stays black.
            Bitmap bmp = new Bitmap(DisplaySize.Width, DisplaySize.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                if (item.rect.Width > 0 && item.rect.Height > 0)
                {
                    // Copies the rect region at 1:1 into the top-left corner without scaling; for
                    // example, rect (10,20,64,32) fills the top-left 64×32 pixels.
                    g.DrawImage(source, new Rectangle(0, 0, item.rect.Width, item.rect.Height), item.rect, GraphicsUnit.Pixel);
                }
                else
                {
                    // Without a crop, the whole source is drawn at its own size and clipped to the
                    // display size.
                    g.DrawImage(source, 0, 0, source.Width, source.Height);
                }
            }
            BmpTools.ColorFilter((VELREVEL.Common.ColorType)CurrentColor, bmp, item.rThreshold, item.gThreshold, item.bThreshold);
            return bmp;
        }

        /// <summary>
        /// 一项的全部画面：文本各页，图片一张，GIF各帧
        /// </summary>
        private List<Bitmap> GetItemBmps(S_BackgroundItem item)
        {
            List<Bitmap> bmps = new List<Bitmap>();
            switch (item.itemType)
            {
                case BackgroundItemType.Rtf:
                    // Adds the text item's existing page bitmaps, not copies.
                    bmps.AddRange(item.rtfText.BmpList);
                    break;
                case BackgroundItemType.Image:
                    bmps.Add(GetItemBmp(item, item.image));
                    break;
                case BackgroundItemType.Gif:
                    // A GIF item with no frames yields an empty list.
                    foreach (Bitmap gifBmp in item.gifItems ?? new Bitmap[0])
                    {
                        bmps.Add(GetItemBmp(item, gifBmp));
                    }
                    break;
            }
            return bmps;
        }

        /// <summary>
        /// 显示选中项：文本显示当前页，GIF显示当前帧
        /// </summary>
        protected override void GenerateShowBmp()
        {
            // Cleared first so that an invalid selection or an empty display size shows nothing.
            bmpShow = null;
            if (selectedIndex < 0 || selectedIndex >= items.Count || DisplaySize.Width <= 0 || DisplaySize.Height <= 0)
            {
                return;
            }
            S_BackgroundItem item = items[selectedIndex];
            switch (item.itemType)
            {
                case BackgroundItemType.Rtf:
                    List<Bitmap> bmps = item.rtfText.BmpList;
                    if (bmpFrameIndex >= 0 && bmpFrameIndex < bmps.Count)
                    {
                        bmpShow = bmps[bmpFrameIndex];
                    }
                    break;
                case BackgroundItemType.Image:
                    // Builds a new cropped and filtered bitmap on every call.
                    bmpShow = GetItemBmp(item, item.image);
                    break;
                case BackgroundItemType.Gif:
                    if (item.animation != null)
                    {
                        // For a plain animation, shows the frame the animation is currently on.
                        bmpShow = GetItemBmp(item, item.animation.Bmps[item.animation.CurrentFrame]);
                    }
                    else if (item.tiledGif != null && item.tiledGif.Bmps != null)
                    {
                        // CurrentFrame is clamped at zero, so -1 shows frame 0.
                        bmpShow = GetItemBmp(item, item.tiledGif.Bmps[Math.Max(0, item.tiledGif.CurrentFrame)]);
                    }
                    break;
            }
        }
        #endregion

        #region IBmpNavigation 成员
        public List<Bitmap> BmpList
        {
            get
            {
                // Only text items have pages, so navigation is available only for them.
                if (selectedIndex < 0 || selectedIndex >= items.Count || items[selectedIndex].itemType != BackgroundItemType.Rtf)
                {
                    return null;
                }
                return items[selectedIndex].rtfText.BmpList;
            }
        }

        public bool Navigationable
        {
            // Navigation is offered only when there is more than one page.
            get { return BmpList != null && BmpList.Count > 1; }
        }

        public int BmpFrameIndex
        {
            get { return bmpFrameIndex; }
            set { bmpFrameIndex = value; }
        }

        public void UpdateNavigationCtrl()
        {
            if (updateNavigationCtrl != null)
            {
                updateNavigationCtrl(this);
            }
        }

        private void ShowFrame(int index)
        {
            List<Bitmap> bmps = BmpList;
            // Out-of-range requests are ignored. For example, with 3 pages and index 2,
            // ShowNextFrame asks for 3 and nothing changes.
            if (bmps != null && index >= 0 && index < bmps.Count)
            {
                bmpFrameIndex = index;
                Redraw();
                UpdateNavigationCtrl();
            }
        }

        public void ShowPrevFrame()
        {
            ShowFrame(bmpFrameIndex - 1);
        }

        public void ShowNextFrame()
        {
            ShowFrame(bmpFrameIndex + 1);
        }

        public void ShowFirstFrame()
        {
            ShowFrame(0);
        }

        public void ShowLastFrame()
        {
            List<Bitmap> bmps = BmpList;
            // A null list maps to -1, which ShowFrame ignores.
            ShowFrame(bmps == null ? -1 : bmps.Count - 1);
        }
        #endregion

        #region 播放数据
        /// <summary>
        /// 用各项当前的设置生成帧：V6、V5每项一帧，旧协议及预览每张图一帧
        /// </summary>
        private void GenerateFrames()
        {
            // The partition position without the border goes into both play-data objects.
            Rectangle rect = RectWithoutBorder;
            playData.SetX(rect.X);
            playData.SetY(rect.Y);
            playData.SetWidth(rect.Width);
            playData.SetHeight(rect.Height);
            playDataV5.X = rect.X;
            playDataV5.Y = rect.Y;
            playDataV5.Width = rect.Width;
            playDataV5.Height = rect.Height;

            // Clearing, not replacing, keeps the lists linked to playData and playDataV5.
            frameList.Clear();
            frameListV5.Clear();
            param.frameList = new List<ActAttribute>();
            // Each item gives one FrameV6 and one FrameV5, and one preview act per bitmap. A
            // 3-page text item plus a 5-frame GIF gives 2 frames in each list and 8 acts.
            foreach (S_BackgroundItem item in items)
            {
                // GIF按帧立即显示，速度取GIF播放速度；文本和图片用各自的特效
                EffectUIParam ui = new EffectUIParam();
                bool isGif = item.itemType == BackgroundItemType.Gif;
                if (isGif)
                {
                    ui.effectCode = (int)VELREVEL.Common.Effect.ImmediatelyShow;
                    ui.effectSpeedIndex = item.gifPlaySpeedIndex;
                    ui.clearTypeIndex = 1;
                }
                else
                {
                    // effectObj must be set for text and image items.
                    ui = item.effectObj.UIpm;
                }
                List<Bitmap> bmps = GetItemBmps(item);

                FrameV6 fr = new FrameV6();
                FrameV5 fr5 = new FrameV5();
                fr5.effect = fr.effect = (byte)ui.effectCode;
                // The speed index is stored plus one, so index 0 is sent as 1. The byte casts keep
                // only the low 8 bits.
                fr5.speed = fr.speed = (byte)(ui.effectSpeedIndex + 1);
                fr5.stayTime = fr.stayTime = (byte)ui.stayTime;
                fr5.exitType = fr.exitType = (byte)ui.clearTypeIndex;
                // The exit speed and play count are fixed, and only on V6 frames.
                fr.exitSpeed = 1;
                fr.playTimes = 1;
                fr.reserved = new byte[FrameV6.LenOfReserved];
                // Both frames share the same bitmap list.
                fr5.bmps = fr.bmps = bmps;
                // Gets the already incremented speed and the raw stay time.
                fr.CalcStayTime2(isGif, fr.speed, ui.stayTime);
                frameList.Add(fr);
                frameListV5.Add(fr5);

                foreach (Bitmap bmp in bmps)
                {
                    ActAttribute act = new ActAttribute();
                    act.bmp = bmp;
                    // All bitmaps of one item share that item's effect settings.
                    act.attribute = ui;
                    param.frameList.Add(act);
                }
            }

            param.flag = 12;
            param.x = rect.X;
            param.y = rect.Y;
            param.width = rect.Width;
            param.height = rect.Height;
            // The screen is taken from the node's grandparent's Tag. The node must therefore sit
            // under a program under a screen.
            param.dataSizePerFrame = Tools.GetFrameDataSize((VELREVEL.Common.ColorType)CurrentColor, param.x, rect.Width, rect.Height, ((LedScreen)node.Parent.Parent.Tag).IsDCardOrECard());
            // Counts bitmaps, not items.
            param.frameCount = param.frameList.Count;
        }

        public override object getParam()
        {
            GenerateFrames();
            return param;
        }

        protected override ILedPartitionPlayData GetPlayData(CardVersion cv)
        {
            // Only V5 and V6 have play data; any other version gets null.
            switch (cv)
            {
                case CardVersion.V5:
                    GenerateFrames();
                    return playDataV5;
                case CardVersion.V6:
                    GenerateFrames();
                    return playData;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 预览：各项依次播放发给控制卡的各帧，按本项的特技、速度和停留时间
        /// </summary>
        protected override IPreview GetPreviewInterface()
        {
            GenerateFrames();
            MultiActPreviewer previewer = new MultiActPreviewer(true);
            previewer.PvType = PreviewType.Background;
            // Each act also carries its own item's effect settings. SetActs gets the effects that
            // the screen allows.
            previewer.Effects = new int[] { (int)VELREVEL.Common.Effect.ImmediatelyShow };
            previewer.Rect = RectWithoutBorder;
            previewer.SetActs(param.frameList, ((LedScreen)node.Parent.Parent.Tag).LimitInfo.effects);
            return previewer;
        }

        private void LinkFrameLists()
        {
            // Creates new lists and hands them to the play data. Assigning another list to
            // frameList elsewhere would detach it from the play data.
            frameList = new List<FrameV6>();
            frameListV5 = new List<FrameV5>();
            playData.SetFrameList(frameList);
            playDataV5.SetFrameList(frameListV5);
        }
        #endregion

        #region ICloneable 成员
        /// <summary>
        /// 复制：文本和图片各自复制一份，GIF按文件重新载入
        /// </summary>
        public object Clone()
        {
            // The drag limits are null here. Each item below starts as a struct copy whose
            // reference fields are then replaced.
            Zone_Background clone = new Zone_Background(null, eventFlag, posAndSizeToTextBox, updateNavigationCtrl);
            foreach (S_BackgroundItem source in items)
            {
                S_BackgroundItem item = source;
                if (item.effectObj != null)
                {
                    // The new Effect uses the same controls, settings and RTF-change delegate as
                    // the source.
                    item.effectObj = new Effect(source.effectObj.Ctrls) { UIpm = source.effectObj.UIpm, Effects = source.effectObj.Effects };
                    item.effectObj.changeRtfPropertyDelegate = source.effectObj.changeRtfPropertyDelegate;
                }
                switch (item.itemType)
                {
                    case BackgroundItemType.Rtf:
                        item.rtfText = source.rtfText.Clone();
                        item.path = item.rtfText.Path;
                        break;
                    case BackgroundItemType.Image:
                        item.image = new Bitmap(source.image);
                        break;
                    case BackgroundItemType.Gif:
                        if (source.tiledGif != null)
                        {
                            // The cloned tiled GIF's frame changes redraw the clone, not the
                            // original.
                            item.tiledGif = source.tiledGif.Clone() as TiledGif;
                            clone.AddTiledGifFrameChangeEvent(item.tiledGif);
                            item.gifItems = item.tiledGif.Bmps;
                        }
                        else if (source.animation != null)
                        {
                            // Reloaded from the path, which throws if the file no longer exists. A
                            // GIF item with neither a tiled GIF nor an animation keeps the same
                            // gifItems array as the source.
                            item.animation = clone.GenerateAnimation(source.path);
                            item.gifItems = item.animation.Bmps;
                        }
                        break;
                }
                clone.items.Add(item);
            }
            // bmpFrameIndex is not copied, so the clone starts at page 0.
            clone.selectedIndex = selectedIndex;
            clone.node = new TreeNode();
            clone.node.ImageIndex = TreeImgIndex;
            clone.node.SelectedImageIndex = TreeImgIndex;
            clone.node.Tag = clone;
            clone.displayCtrl.Width = displayCtrl.Width;
            clone.displayCtrl.Height = displayCtrl.Height;
            clone.posAndSize = posAndSize;
            return clone;
        }
        #endregion

        #region IPackFile 成员：文本项的RTF文件依次打进工程文件
        /// <summary>
        /// Writes the text items' files in list order. UnPackFile reads them back in that same
        /// order.
        /// </summary>
        public override void PackFile(Stream destStream)
        {
            foreach (S_BackgroundItem item in items)
            {
                if (item.itemType == BackgroundItemType.Rtf)
                {
                    item.rtfText.PackFile(destStream);
                }
            }
        }

        public override void UnPackFile(Stream sourceStream)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].itemType == BackgroundItemType.Rtf)
                {
                    S_BackgroundItem item = items[i];
                    item.rtfText.UnPackFile(sourceStream);
                    // The path follows the unpacked file, and the struct is written back by index.
                    item.path = item.rtfText.Path;
                    items[i] = item;
                }
            }
        }
        #endregion

        #region IPartitionAfterDeserialize 成员
        public void AfterDeserialize(TreeNode treeNode, DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate[] posAndSizeProcs, UpdateNavigationCtrlDelegate updateNavigation, Control[][] rtfCtrls, Control[][] borderCtrls, Control[][] effectCtrls, System.Action[] rtfEffectChangedProcs, KeyEventHandler deleteKeyProc)
        {
            // Controls and delegates are not saved with the project. Slot 10 of each array belongs
            // to this partition.
            node = treeNode;
            Selected = false;
            eventFlag = flag;
            updateNavigationCtrl = updateNavigation;
            displayCtrl = new DraggablePictureBox(dragLimitInfo, IsSelected, PicturePaint, DisplayCtrlClicked, ClientChange);
            displayCtrl.UpdatePosAndSize += UpdatePosAndSizeToTextBox;
            // 第10项属于背景分区；特效控件前4个给文本，后4个给图片
            posAndSizeToTextBox = posAndSizeProcs[10];
            // A null entry gives eight null controls.
            Control[] ctrls = effectCtrls[10] ?? new Control[8];
            Control[] textEffectCtrls = { ctrls[0], ctrls[1], ctrls[2], ctrls[3] };
            Control[] imageEffectCtrls = { ctrls[4], ctrls[5], ctrls[6], ctrls[7] };
            // Must come before any frame generation.
            LinkFrameLists();
            // Runs before the items so that a TiledGif below is built for the zoomed DisplaySize.
            Zoom();

            for (int i = 0; i < items.Count; i++)
            {
                S_BackgroundItem item = items[i];
                switch (item.itemType)
                {
                    case BackgroundItemType.Rtf:
                        item.rtfText.AfterDeserialize(rtfCtrls[10]);
                        // Keeps the saved settings and effect list but binds them to the current
                        // text effect controls. A saved effectObj must not be null.
                        item.effectObj = new Effect(textEffectCtrls) { UIpm = item.effectObj.UIpm, Effects = item.effectObj.Effects };
                        item.effectObj.changeRtfPropertyDelegate += rtfEffectChangedProcs[10];
                        break;
                    case BackgroundItemType.Image:
                        item.effectObj = new Effect(imageEffectCtrls) { UIpm = item.effectObj.UIpm, Effects = item.effectObj.Effects };
                        break;
                    case BackgroundItemType.Gif:
                        // 动画不保存，按文件重新载入
                        if (File.Exists(item.path))
                        {
                            if (item.tiledFlag == 1)
                            {
                                item.tiledGif = new TiledGif(item.path, DisplaySize, item.tiledColor, false, CurrentColor);
                                AddTiledGifFrameChangeEvent(item.tiledGif);
                                item.gifItems = item.tiledGif.Bmps;
                            }
                            else
                            {
                                item.animation = GenerateAnimation(item.path);
                                item.gifItems = item.animation.Bmps;
                            }
                        }
                        break;
                }
                items[i] = item;
            }

            ((LedProgram)node.Parent.Tag).DeserializePartitionCounting(this);
            OnDelKey = deleteKeyProc;
        }
        #endregion
    }
}
