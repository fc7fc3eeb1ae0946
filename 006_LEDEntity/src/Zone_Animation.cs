using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using LEDTools;
using LEDTypes;
using VELREVEL.Common;
using VELREVEL.LedPlayData;
using VELREVEL.LedPlayData.V5;
using VELREVEL.LedPlayData.V6;
using VELREVEL.Preview;

namespace LEDEntity
{
    /// <summary>
    /// 动画分区：播放一个GIF文件的各帧，帧按分区大小缩放并按阈值过滤到显示屏的颜色
    /// </summary>
    [Serializable]
    public class Zone_Animation : Partition, IGetPropertyPageIndex, IPartitionAfterDeserialize, ICloneable
    {
        [Serializable]
        public struct UIParam
        {
            public string path;             //GIF文件路径
            public int playSpeedIndex;      //播放速度
            public int rThreshold;          //红色阈值
            public int gThreshold;          //绿色阈值
            public int bThreshold;          //蓝色阈值
            public int totalFrameCount;     //总帧数
        }

        public UIParam uiParam;
        private PartitionBorder borderObj;
        private Bitmap[] gifBmps = new Bitmap[0];       //GIF原始各帧
        private S_Animation param;
        private AnimationPlayDataV5 playDataV5 = new AnimationPlayDataV5();
        private ImageTextPlayDataV6 playData = new ImageTextPlayDataV6();
        [NonSerialized]
        private List<FrameV6> frameList = new List<FrameV6>();
        [NonSerialized]
        private List<Frame> previewFrameList = new List<Frame>();
        [NonSerialized]
        private MultiActPreviewer previewer = new MultiActPreviewer(true);
        [NonSerialized]
        private DraggablePictureBox displayCtrl;
        [NonSerialized]
        private EventEnabledFlag eventFlag;

        public Zone_Animation(DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate posAndSizeProc, Control[] borderCtrls)
        {
            displayCtrl = new DraggablePictureBox(dragLimitInfo, IsSelected, PicturePaint, DisplayCtrlClicked, ClientChange);
            displayCtrl.UpdatePosAndSize += UpdatePosAndSizeToTextBox;
            posAndSizeToTextBox = posAndSizeProc;
            borderObj = new PartitionBorder(displayCtrl, flag, borderCtrls);
            eventFlag = flag;
            uiParam.path = "";
            uiParam.rThreshold = uiParam.gThreshold = uiParam.bThreshold = 100;
            LinkFrameLists();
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
            get { return 8; }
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
            return (int)PropertyPageIndex.Animation;
        }

        public override void AddToProgramCounting(LedProgram program)
        {
            program.AddAnimationCounting(this);
        }

        public override void ChangeLanguage()
        {
            if (node != null)
            {
                XmlNode zoneNames = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.LedObj);
                node.Text = zoneNames["AnimationStr"].InnerText + "-" + Number.ToString();
            }
        }

        /// <summary>
        /// 载入GIF文件：取出各帧，记录路径和总帧数
        /// </summary>
        public void LoadFile(string path)
        {
            using (Image gif = Image.FromFile(path))
            {
                gifBmps = new AnimateImage(gif).Bmps;
            }
            uiParam.path = path;
            uiParam.totalFrameCount = gifBmps.Length;
            Redraw();
        }

        /// <summary>
        /// 分区大小改变后重新换算位置大小并重画
        /// </summary>
        public override void ClientChange(object sender, EventArgs e)
        {
            UpdatePosAndSizeParam();
            borderObj.ZoomNum = ZoomNum;
            Redraw();
        }

        /// <summary>
        /// 按分区显示尺寸缩放一帧，并按当前颜色和阈值过滤
        /// </summary>
        private Bitmap GetDisplayBmp(Bitmap gifBmp)
        {
            Bitmap bmp = BmpTools.AutoAdjustBmp(gifBmp, DisplaySize);
            BmpTools.ColorFilter((VELREVEL.Common.ColorType)CurrentColor, bmp, uiParam.rThreshold, uiParam.gThreshold, uiParam.bThreshold);
            return bmp;
        }

        /// <summary>
        /// 显示第一帧
        /// </summary>
        protected override void GenerateShowBmp()
        {
            bmpShow = gifBmps.Length > 0 && DisplaySize.Width > 0 && DisplaySize.Height > 0 ? GetDisplayBmp(gifBmps[0]) : null;
        }

        /// <summary>
        /// 用当前设置生成播放帧：V5逐帧，V6为一组立即显示的帧，预览每帧一个
        /// </summary>
        private void GenerateFrames()
        {
            Bitmap[] bmps = new Bitmap[gifBmps.Length];
            for (int i = 0; i < bmps.Length; i++)
            {
                bmps[i] = GetDisplayBmp(gifBmps[i]);
            }
            int speed = Math.Min(uiParam.playSpeedIndex + 1, 255);

            Rectangle rect = RectWithoutBorder;
            playDataV5.X = rect.X;
            playDataV5.Y = rect.Y;
            playDataV5.Width = rect.Width;
            playDataV5.Height = rect.Height;
            playDataV5.Speed = speed;
            playDataV5.SetFrameList(bmps);
            playData.SetX(rect.X);
            playData.SetY(rect.Y);
            playData.SetWidth(rect.Width);
            playData.SetHeight(rect.Height);

            FrameV6 fr = new FrameV6();
            fr.effect = (byte)VELREVEL.Common.Effect.ImmediatelyShow;
            fr.speed = (byte)speed;
            fr.exitType = 1;
            fr.exitSpeed = 1;
            fr.playTimes = 1;
            fr.reserved = new byte[FrameV6.LenOfReserved];
            fr.bmps = bmps;
            fr.CalcStayTime2(true, speed, 0);
            frameList.Clear();
            frameList.Add(fr);

            previewFrameList.Clear();
            foreach (Bitmap bmp in bmps)
            {
                Frame f = default(Frame);
                f.bmp = bmp;
                f.attr.effect = fr.effect;
                f.attr.speed = fr.speed;
                f.attr.exitType = fr.exitType;
                previewFrameList.Add(f);
            }
            previewer.Rect = rect;

            param.flag = 4;
            param.x = rect.X;
            param.y = rect.Y;
            param.width = rect.Width;
            param.height = rect.Height;
            param.dataLengthPerFrame = Tools.GetFrameDataSize((VELREVEL.Common.ColorType)CurrentColor, param.x, rect.Width, rect.Height, ((LedScreen)node.Parent.Parent.Tag).IsDCardOrECard());
            param.frameCount = bmps.Length;
            param.Speed = speed;
            param.bmps = bmps;
        }

        public override object getParam()
        {
            GenerateFrames();
            return param;
        }

        protected override ILedPartitionPlayData GetPlayData(CardVersion cv)
        {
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

        protected override IPreview GetPreviewInterface()
        {
            GenerateFrames();
            return previewer;
        }

        private void LinkFrameLists()
        {
            frameList = new List<FrameV6>();
            previewFrameList = new List<Frame>();
            previewer = new MultiActPreviewer(true);
            previewer.PvType = PreviewType.Foreground;
            previewer.Effects = new int[] { (int)VELREVEL.Common.Effect.ImmediatelyShow };
            previewer.SetFrameList(previewFrameList);
            playData.SetFrameList(frameList);
        }

        /// <summary>
        /// 复制：新的显示控件和树节点，GIF各帧共用
        /// </summary>
        public object Clone()
        {
            Zone_Animation clone = new Zone_Animation(null, eventFlag, posAndSizeToTextBox, borderObj.Ctrls);
            clone.uiParam = uiParam;
            clone.gifBmps = gifBmps;
            clone.borderObj.UIPm = borderObj.UIPm;
            clone.node = new TreeNode();
            clone.node.ImageIndex = TreeImgIndex;
            clone.node.SelectedImageIndex = TreeImgIndex;
            clone.node.Tag = clone;
            clone.displayCtrl.Width = displayCtrl.Width;
            clone.displayCtrl.Height = displayCtrl.Height;
            clone.posAndSize = posAndSize;
            return clone;
        }

        public void AfterDeserialize(TreeNode treeNode, DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate[] posAndSizeProcs, UpdateNavigationCtrlDelegate updateNavigation, Control[][] rtfCtrls, Control[][] borderCtrls, Control[][] effectCtrls, System.Action[] rtfEffectChangedProcs, KeyEventHandler deleteKeyProc)
        {
            node = treeNode;
            Selected = false;
            eventFlag = flag;
            displayCtrl = new DraggablePictureBox(dragLimitInfo, IsSelected, PicturePaint, DisplayCtrlClicked, ClientChange);
            displayCtrl.UpdatePosAndSize += UpdatePosAndSizeToTextBox;
            // 第6项属于动画分区
            posAndSizeToTextBox = posAndSizeProcs[6];
            borderObj.AfterDeserialize(flag, borderCtrls[6]);
            borderObj.PartitionCtrl = displayCtrl;
            LinkFrameLists();
            Zoom();
            ClientChange(null, null);
            ((LedProgram)node.Parent.Tag).DeserializePartitionCounting(this);
            OnDelKey = deleteKeyProc;
        }
    }
}
