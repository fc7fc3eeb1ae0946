/*
 * Base for bordered partitions whose content a subclass draws in PaintContent, for example
 * "Lunar-2" style counters that the control card renders from its font library. It builds the
 * display control and a PartitionBorder tied to it. It composes the editor image as content inside
 * a border strip of BorderHeight pixels, filters it by screen colour, and draws only the part the
 * card does not show into the program background. Subclasses supply the name key, control slot and
 * property page. AfterDeserialize rebinds the unsaved controls and then calls
 * RestoreAfterDeserialize, which subclasses may override, for example with RedrawAndTakeNumber.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml;
using LEDTools;
using LEDTypes;
using VELREVEL.Preview;

namespace LEDEntity
{
    /// <summary>
    /// 带分区边框、由控制卡按字库显示的分区（农历、正计时、倒计时、温湿度）的公共部分：
    /// 显示控件、边框、预览、画入节目背景、反序列化和复制
    /// </summary>
    [Serializable]
    public abstract class Zone_Bordered : Partition, IGetPropertyPageIndex, IPartitionAfterDeserialize, ICloneable
    {
        /// <summary>
        /// 预览时按显示屏颜色过滤的阈值，与 FilterLevel 的缺省值相同
        /// </summary>
        private const int FilterThreshold = 100;

        /// <summary>
        /// Serialized with the partition and bound to displayCtrl.
        /// </summary>
        protected PartitionBorder borderObj;
        [NonSerialized]
        protected DraggablePictureBox displayCtrl;
        [NonSerialized]
        protected EventEnabledFlag eventFlag;

        protected Zone_Bordered(DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate posAndSizeProc, Control[] borderCtrls)
        {
            // CreateDisplayCtrl must come before the border, because PartitionBorder takes
            // displayCtrl.
            eventFlag = flag;
            posAndSizeToTextBox = posAndSizeProc;
            CreateDisplayCtrl(dragLimitInfo);
            borderObj = new PartitionBorder(displayCtrl, flag, borderCtrls);
        }

        #region 各类分区提供
        /// <summary>
        /// 画出分区内容（不含边框），画布大小为 DisplaySize；paintNumbers 为 false 时只画控制卡不显示的部分
        /// </summary>
        protected abstract void PaintContent(Graphics g, bool paintNumbers);

        /// <summary>
        /// 语言文件 LedObj 下分区名称的节点名
        /// </summary>
        protected abstract string NameKey { get; }

        /// <summary>
        /// 反序列化时各控件数组中本类分区的序号
        /// </summary>
        protected abstract int CtrlsIndex { get; }

        public abstract int GetPropertyPageIndex();
        #endregion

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

        public override int Num
        {
            set
            {
                base.Num = value;
                // 节点名称以编号结尾，编号改变后重新生成
                ChangeLanguage();
            }
        }

        /// <summary>
        /// 节点名称，例如 "农历-2"
        /// </summary>
        public override void ChangeLanguage()
        {
            if (node != null)
            {
                XmlNode zoneNames = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.LedObj);
                // For example, NameKey text "Lunar" and number 2 give "Lunar-2".
                node.Text = zoneNames[NameKey].InnerText + "-" + Number.ToString();
            }
        }

        /// <summary>
        /// 显示标记：0 显示，1 不显示
        /// </summary>
        protected static int EnableFlag(bool show)
        {
            // The flag is inverted: true gives 0 and false gives 1.
            return show ? 0 : 1;
        }

        private void CreateDisplayCtrl(DragInfo dragLimitInfo)
        {
            displayCtrl = new DraggablePictureBox(dragLimitInfo, IsSelected, PicturePaint, DisplayCtrlClicked, ClientChange);
            displayCtrl.UpdatePosAndSize += UpdatePosAndSizeToTextBox;
        }

        /// <summary>
        /// 显示区域大小改变后重新取得位置大小并重画
        /// </summary>
        public override void ClientChange(object sender, EventArgs e)
        {
            UpdatePosAndSizeParam();
            // Matches the border's zoom before redrawing.
            borderObj.ZoomNum = ZoomNum;
            Redraw();
        }

        /// <summary>
        /// 分区内容图，大小为 DisplaySize
        /// </summary>
        protected Bitmap ContentBmp(bool paintNumbers)
        {
            // Returns a new bitmap that the caller disposes, as GenerateShowBmp and DrawToItemBmp
            // do.
            Bitmap bmp = new Bitmap(DisplaySize.Width, DisplaySize.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                PaintContent(g, paintNumbers);
            }
            return bmp;
        }

        /// <summary>
        /// 显示图：分区大小，内容画在边框内，再画边框，按显示屏颜色过滤
        /// </summary>
        protected override void GenerateShowBmp()
        {
            // Full partition size. The content is offset by the border height h.
            Bitmap bmp = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
            int h = BorderHeight;
            using (Graphics g = Graphics.FromImage(bmp))
            {
                using (Bitmap content = ContentBmp(true))
                {
                    g.DrawImage(content, h, h);
                }
                if (h > 0)
                {
                    // For Width 100, Height 40 and h 2, the strips are top (0,0,100,2), right
                    // (98,2,2,38), bottom (0,38,98,2) and left (0,2,2,36), drawn rotated 0, 90,
                    // 180 and 270 degrees.
                    Tools.ShowSingleBorder(g, new Rectangle(0, 0, Width, h), 0, borderObj.Bmp);
                    Tools.ShowSingleBorder(g, new Rectangle(Width - h, h, h, Height - h), 90, borderObj.Bmp);
                    Tools.ShowSingleBorder(g, new Rectangle(0, Height - h, Width - h, h), 180, borderObj.Bmp);
                    Tools.ShowSingleBorder(g, new Rectangle(0, h, h, Height - h * 2), 270, borderObj.Bmp);
                }
            }
            // Uses the same threshold for all three channels.
            BmpTools.ColorFilter((VELREVEL.Common.ColorType)CurrentColor, bmp, FilterThreshold, FilterThreshold, FilterThreshold);
            bmpShow = bmp;
        }

        /// <summary>
        /// 控制卡不显示的部分（文字、分隔符）和边框画入节目背景图
        /// </summary>
        public override void DrawToItemBmp(Graphics g)
        {
            // Paints with paintNumbers false at the inner position, then runs the base drawing.
            using (Bitmap bmp = ContentBmp(false))
            {
                g.DrawImage(bmp, RectWithoutBorder.Location);
            }
            base.DrawToItemBmp(g);
        }

        /// <summary>
        /// 节目预览时每帧重画分区内容
        /// </summary>
        protected override IPreview GetPreviewInterface()
        {
            TimingFreshPreviewer previewer = new TimingFreshPreviewer();
            // 每帧重画，不带特技，画在后景上
            previewer.PvType = VELREVEL.Common.PreviewType.Background;
            previewer.Rect = RectWithoutBorder;
            // Each refresh paints the full content, numbers included.
            previewer.PaintProc = g => PaintContent(g, true);
            return previewer;
        }

        public void AfterDeserialize(TreeNode treeNode, DragInfo dragLimitInfo, EventEnabledFlag flag,
            UpdatePartitionPosAndSizeToTextBoxDelegate[] posAndSizeProcs,
            UpdateNavigationCtrlDelegate updateNavigation,
            Control[][] rtfCtrls,
            Control[][] borderCtrls,
            Control[][] effectCtrls,
            Action[] rtfEffectChangedProcs,
            KeyEventHandler deleteKeyProc)
        {
            // 控件、委托不随工程保存，这里重新建立
            node = treeNode;
            // The order matters: the border gets its controls before it is tied to the new display
            // control and zoomed, and Zoom runs before the subclass restore.
            Selected = false;
            eventFlag = flag;
            posAndSizeToTextBox = posAndSizeProcs[CtrlsIndex];
            CreateDisplayCtrl(dragLimitInfo);
            borderObj.AfterDeserialize(flag, borderCtrls[CtrlsIndex]);
            borderObj.PartitionCtrl = displayCtrl;
            borderObj.ZoomNum = ZoomNum;
            Zoom();
            // The program is the node's parent's Tag.
            RestoreAfterDeserialize((LedProgram)node.Parent.Tag);
            OnDelKey = deleteKeyProc;
        }

        /// <summary>
        /// 反序列化的最后一步：编号随节目保存，缺省只重新挂上收回编号的处理
        /// </summary>
        protected virtual void RestoreAfterDeserialize(LedProgram program)
        {
            // Only reattaches number recovery; the number itself is saved.
            recoverNumProc = program.RecoverPartitionNum;
        }

        /// <summary>
        /// 按大小重画，并占用原编号（日期时间、表盘、动画分区的反序列化最后一步）
        /// </summary>
        protected void RedrawAndTakeNumber(LedProgram program)
        {
            // ClientChange does not use its arguments, so nulls are fine.
            ClientChange(null, null);
            program.DeserializePartitionCounting(this);
        }

        /// <summary>
        /// 新建的副本取得本分区的边框设置、树节点、大小和位置
        /// </summary>
        protected void CopyFrameTo(Zone_Bordered clone)
        {
            // Copies the border settings, node, size and position; numbering and drag limits are
            // not handled here.
            clone.borderObj.UIPm = borderObj.UIPm;
            clone.node = new TreeNode();
            clone.node.ImageIndex = clone.node.SelectedImageIndex = TreeImgIndex;
            clone.node.Tag = clone;
            clone.displayCtrl.Size = displayCtrl.Size;
            clone.posAndSize = posAndSize;
        }

        /// <summary>
        /// 复制分区：设置一并复制，显示控件、边框和树节点另建；粘贴时再给编号和拖动范围
        /// </summary>
        public virtual object Clone()
        {
            // A shallow copy: reference fields stay shared with the original unless a subclass
            // replaces them. The display control, border and node below are new.
            Zone_Bordered clone = (Zone_Bordered)MemberwiseClone();
            clone.Selected = false;
            clone.bmpShow = null;
            clone.CreateDisplayCtrl(null);
            clone.displayCtrl.Bounds = displayCtrl.Bounds;
            // Uses the same border controls, settings and colour mode as the original.
            clone.borderObj = new PartitionBorder(clone.displayCtrl, eventFlag, borderObj.Ctrls);
            clone.borderObj.UIPm = borderObj.UIPm;
            clone.borderObj.ColorMode = borderObj.ColorMode;
            clone.node = new TreeNode();
            clone.node.ImageIndex = TreeImgIndex;
            clone.node.SelectedImageIndex = TreeImgIndex;
            clone.node.Tag = clone;
            return clone;
        }
    }
}
