/*
 * Represents a subtitle zone whose text is played with one effect. The constructor adds one text
 * item, and every member here works on index 0 of the inherited items list through RtfObj and
 * EffectObj. Parse turns the text into page bitmaps for the current effect code. GenerateFrames
 * then builds one V5 frame and one V6 frame from those bitmaps and places them in the rectangle
 * inside the border. Editor controls, frame lists and delegates are not serialized, so
 * AfterDeserialize must run before the zone is shown or asked for play data.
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
using VELREVEL.LedPlayData.V6;
using VELREVEL.Preview;

namespace LEDEntity
{
    /// <summary>
    /// 字幕分区：只有一段文本的图文分区，文本按一个特技播放（默认连续左移）
    /// </summary>
    [Serializable]
    public class Zone_SubTitle : Zone_Richview, IGetPropertyPageIndex, IPartitionAfterDeserialize, ICloneable
    {
        /// <summary>
        /// Editor controls supplied by the caller. Index 0 is cast to RichTextBox in
        /// UpdateRtfBoxRightMargin, so that slot must hold one.
        /// </summary>
        [NonSerialized]
        private Control[] rtfCtrls;
        /// <summary>
        /// Neither frame list is serialized, so both come back null after deserialization until
        /// LinkFrameLists creates them again.
        /// </summary>
        [NonSerialized]
        private List<FrameV6> frameList;
        [NonSerialized]
        private List<FrameV5> frameListV5;
        /// <summary>
        /// Play data for V6 and V5 cards. GenerateFrames refreshes both together, whichever version
        /// is requested.
        /// </summary>
        private ImageTextPlayDataV6 subTitlePlayData = new ImageTextPlayDataV6();
        private ImageTextPlayDataV5 subTitlePlayDataV5 = new ImageTextPlayDataV5();

        public Zone_SubTitle(DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate posAndSizeProc,
            UpdateNavigationCtrlDelegate updateNavigation, Control[] rtfCtrls, Control[] borderCtrls, Control[] effectCtrls)
            : base(dragLimitInfo, flag, posAndSizeProc, borderCtrls)
        {
            this.rtfCtrls = rtfCtrls;
            updateNavigationCtrl = updateNavigation;
            // The text item gets its own Effect and RtfText built on the shared effect and editor
            // controls. Its path comes from the new RtfText.
            ImgTxtItem item = new ImgTxtItem();
            item.itemType = ImgTxtItemType.Text;
            item.effectObj = new Effect(effectCtrls);
            item.obj = new RtfText(rtfCtrls);
            item.path = ((RtfText)item.obj).Path;
            items.Add(item);
            SelectedIndex = 0;
            // Binds the play data objects to fresh lists, so GetPlayData can work right after
            // construction.
            LinkFrameLists();
        }

        /// <summary>
        /// 字幕的文本
        /// </summary>
        public RtfText RtfObj
        {
            // The cast throws if items[0] ever holds something other than an RtfText.
            get { return (RtfText)items[0].obj; }
        }

        /// <summary>
        /// 字幕文本的特技
        /// </summary>
        public Effect EffectObj
        {
            get { return items[0].effectObj; }
        }

        public override int TreeImgIndex
        {
            get { return 2; }
        }

        public new int GetPropertyPageIndex()
        {
            return (int)PropertyPageIndex.Subtitle;
        }

        public override void AddToProgramCounting(LedProgram program)
        {
            program.AddSubtitleCounting(this);
        }

        public override void ChangeLanguage()
        {
            // The tree node is null until the zone is placed in the tree. The caption is the
            // localized subtitle word, a dash and Number; for example, Number 3 gives a caption
            // ending in -3.
            if (node != null)
            {
                XmlNode zoneNames = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.LedObj);
                node.Text = zoneNames["SubtitleStr"].InnerText + "-" + Number.ToString();
            }
        }

        #region 文本
        /// <summary>
        /// 新字幕的初始文字（红色）
        /// </summary>
        public void SetInitText(string text)
        {
            RtfObj.SetInitText(text);
        }

        /// <summary>
        /// 文本的显示尺寸取分区除去边框的尺寸
        /// </summary>
        public void UpdateRtfDisplaySize()
        {
            RtfObj.DisplaySize = DisplaySize;
        }

        /// <summary>
        /// 多行特技时编辑框按显示宽度换行
        /// </summary>
        public void UpdateRtfBoxRightMargin()
        {
            // Single-line effects leave the edit box as it is. For the others, the box wraps at
            // the zone's border-free width, the same width the text is displayed in.
            if (!RtfText.IsSingleLine(EffectObj.UIpm.effectCode))
            {
                ((RichTextBox)rtfCtrls[0]).RightMargin = DisplaySize.Width;
            }
        }

        /// <summary>
        /// 按当前特技把文本生成各页位图
        /// </summary>
        public void Parse()
        {
            RtfObj.UpdateBmpList(EffectObj.UIpm.effectCode);
        }

        /// <summary>
        /// 特技或显示尺寸改变后重新生成各页位图
        /// </summary>
        public void ReParse()
        {
            // The size must be updated first, because Parse lays the pages out for
            // RtfObj.DisplaySize and would otherwise use the previous size.
            UpdateRtfDisplaySize();
            Parse();
        }
        #endregion

        #region 播放数据与预览
        private void LinkFrameLists()
        {
            // GenerateFrames clears and refills these same list objects instead of replacing them,
            // so the lists handed to SetFrameList here are the ones it updates.
            frameList = new List<FrameV6>();
            frameListV5 = new List<FrameV5>();
            subTitlePlayData.SetFrameList(frameList);
            subTitlePlayDataV5.SetFrameList(frameListV5);
        }

        /// <summary>
        /// 用文本的各页位图和特技设置生成播放帧：V5、V6各一帧
        /// </summary>
        private void GenerateFrames()
        {
            EffectUIParam pm = EffectObj.UIpm;
            List<Bitmap> bmps = RtfObj.BmpList;
            FrameV6 fr;
            FrameV5 fr5;
            // ItemFrames builds one frame per card version from the effect parameters and page
            // bitmaps. Each list is then emptied, so it ends up holding only that frame.
            ItemFrames(pm, bmps, out fr, out fr5);
            frameList.Clear();
            frameList.Add(fr);
            frameListV5.Clear();
            frameListV5.Add(fr5);

            // Both play data objects get the zone number and the rectangle inside the border. The
            // V6 object is set through methods and the V5 object through properties.
            Rectangle rect = RectWithoutBorder;
            subTitlePlayData.SetNo(Number);
            subTitlePlayData.SetX(rect.X);
            subTitlePlayData.SetY(rect.Y);
            subTitlePlayData.SetWidth(rect.Width);
            subTitlePlayData.SetHeight(rect.Height);
            subTitlePlayDataV5.Number = Number;
            subTitlePlayDataV5.X = rect.X;
            subTitlePlayDataV5.Y = rect.Y;
            subTitlePlayDataV5.Width = rect.Width;
            subTitlePlayDataV5.Height = rect.Height;
        }

        protected override ILedPartitionPlayData GetPlayData(CardVersion cv)
        {
            // Frames are rebuilt on every call, so the current text and effect are used. Card
            // versions other than V5 and V6 get null.
            switch (cv)
            {
                case CardVersion.V5:
                    GenerateFrames();
                    return subTitlePlayDataV5;
                case CardVersion.V6:
                    GenerateFrames();
                    return subTitlePlayData;
                default:
                    return null;
            }
        }
        #endregion

        /// <summary>
        /// 复制一份：文本复制到临时目录，特技设置和边框照搬，节点和显示控件是新的
        /// </summary>
        public object Clone()
        {
            // The copy shares the control arrays and delegates of this zone and gets no drag limit
            // info. Its freshly built text item is then replaced by a clone of this text.
            Zone_SubTitle clone = new Zone_SubTitle(null, eventSwitch.eventFlag, posAndSizeToTextBox, updateNavigationCtrl, rtfCtrls, borderObj.Ctrls, EffectObj.Ctrls);
            ImgTxtItem item = clone.items[0];
            item.obj = RtfObj.Clone();
            item.path = ((RtfText)item.obj).Path;
            // Effect settings are assigned onto the clone's own Effect object, which keeps the
            // controls it received at construction.
            item.effectObj.UIpm = EffectObj.UIpm;
            item.effectObj.Effects = EffectObj.Effects;
            clone.items[0] = item;
            CopyFrameTo(clone);
            clone.borderObj.ColorMode = borderObj.ColorMode;
            return clone;
        }

        #region IPartitionAfterDeserialize 成员
        /// <summary>
        /// 重建未序列化的控件、委托和事件；各数组的第0格属于字幕分区
        /// </summary>
        public new void AfterDeserialize(TreeNode treeNode, DragInfo dragLimitInfo, EventEnabledFlag flag,
            UpdatePartitionPosAndSizeToTextBoxDelegate[] posAndSizeProcs, UpdateNavigationCtrlDelegate updateNavigation,
            Control[][] rtfCtrls, Control[][] borderCtrls, Control[][] effectCtrls, System.Action[] rtfEffectChangedProcs, KeyEventHandler deleteKeyProc)
        {
            // Steps run in dependency order. The display control exists before the border is
            // attached to it, the frame lists are relinked before any play data is built, and Zoom
            // runs before ClientChange.
            node = treeNode;
            Selected = false;
            updateNavigationCtrl = updateNavigation;
            displayCtrl = new DraggablePictureBox(dragLimitInfo, IsSelected, PicturePaint, DisplayCtrlClicked, ClientChange);
            displayCtrl.UpdatePosAndSize += UpdatePosAndSizeToTextBox;
            posAndSizeToTextBox = posAndSizeProcs[0];
            eventSwitch = new EventSwitch();
            eventSwitch.eventFlag = flag;
            this.rtfCtrls = rtfCtrls[0];
            // Effect, text and border each rebuild from slot 0 of their arrays. The effect also
            // takes slot 0 of the change callbacks.
            EffectObj.AfterDeserialize(effectCtrls[0], rtfEffectChangedProcs[0]);
            RtfObj.AfterDeserialize(rtfCtrls[0]);
            borderObj.AfterDeserialize(flag, borderCtrls[0]);
            borderObj.PartitionCtrl = displayCtrl;
            LinkFrameLists();
            Zoom();
            // ClientChange is called with null sender and event args.
            ClientChange(null, null);
            // The following counting step needs treeNode to have a parent whose Tag is a
            // LedProgram; otherwise the access or the cast throws.
            multiActParticipant = new MultiActParticipant();
            ((LedProgram)node.Parent.Tag).DeserializePartitionCounting(this);
            OnDelKey = deleteKeyProc;
        }
        #endregion
    }
}
