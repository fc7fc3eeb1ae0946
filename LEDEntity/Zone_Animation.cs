/*
 * Shows a GIF in a bordered zone: LoadFile keeps the raw frames, and each output is built from
 * them on demand by scaling every frame to the inner zone size and filtering it to the screen's
 * colour with the RGB thresholds. GenerateFrames rebuilds the V5 play data, a single V6 frame
 * holding all bitmaps, one preview frame per bitmap and the S_Animation parameters together, and
 * runs every time getParam, GetPlayData or GetPreviewInterface is called. The frame lists and
 * previewer are not saved, so LinkFrameLists creates and wires them at construction and again
 * after deserialization.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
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
    public class Zone_Animation : Zone_Bordered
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
        /// <summary>
        /// Starts empty so GenerateShowBmp and GenerateFrames work before any file is loaded; saved
        /// with the project.
        /// </summary>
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

        public Zone_Animation(DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate posAndSizeProc, Control[] borderCtrls)
            : base(dragLimitInfo, flag, posAndSizeProc, borderCtrls)
        {
            uiParam.path = "";
            // Each colour threshold starts at 100.
            uiParam.rThreshold = uiParam.gThreshold = uiParam.bThreshold = 100;
            LinkFrameLists();
        }

        public override int TreeImgIndex
        {
            get { return 8; }
        }

        public override int GetPropertyPageIndex()
        {
            return (int)PropertyPageIndex.Animation;
        }

        protected override string NameKey
        {
            get { return "AnimationStr"; }
        }

        /// <summary>
        /// 第6项属于动画分区
        /// </summary>
        protected override int CtrlsIndex
        {
            get { return 6; }
        }

        public override void AddToProgramCounting(LedProgram program)
        {
            program.AddAnimationCounting(this);
        }

        /// <summary>
        /// 载入GIF文件：取出各帧，记录路径和总帧数
        /// </summary>
        public void LoadFile(string path)
        {
            using (Image gif = Image.FromFile(path))
            {
                // Frames are taken before the path and frame count change, so if the file cannot
                // be read the previous GIF stays in place.
                gifBmps = new AnimateImage(gif).Bmps;
            }
            uiParam.path = path;
            uiParam.totalFrameCount = gifBmps.Length;
            // Redraw invalidates the whole control, so PicturePaint rebuilds the first-frame
            // picture from the new frames.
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
            // null when there are no frames or the border leaves no positive inner area;
            // PicturePaint then paints only the outline.
            bmpShow = gifBmps.Length > 0 && DisplaySize.Width > 0 && DisplaySize.Height > 0 ? GetDisplayBmp(gifBmps[0]) : null;
        }

        /// <summary>
        /// 动画各帧由控制卡播放，显示图和预览另按帧生成，这里不画
        /// </summary>
        protected override void PaintContent(Graphics g, bool paintNumbers)
        {
        }

        /// <summary>
        /// 节目背景上只画边框
        /// </summary>
        public override void DrawToItemBmp(Graphics g)
        {
            borderObj.DrawToItemBmp(g);
        }

        /// <summary>
        /// 用当前设置生成播放帧：V5逐帧，V6为一组立即显示的帧，预览每帧一个
        /// </summary>
        private void GenerateFrames()
        {
            // New display bitmaps are made on every call, each from the raw frame at the same
            // index.
            Bitmap[] bmps = new Bitmap[gifBmps.Length];
            for (int i = 0; i < bmps.Length; i++)
            {
                bmps[i] = GetDisplayBmp(gifBmps[i]);
            }
            // The speed is the selected index plus one, capped at 255 to fit a byte: index 0 gives
            // 1, index 300 gives 255.
            int speed = Math.Min(uiParam.playSpeedIndex + 1, 255);

            // All outputs use the inner rectangle, so the animation sits inside the border.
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

            // One V6 frame carries every bitmap with the immediate-show effect, rather than one
            // frame per bitmap.
            FrameV6 fr = new FrameV6();
            fr.effect = (byte)VELREVEL.Common.Effect.ImmediatelyShow;
            fr.speed = (byte)speed;
            fr.exitType = 1;
            fr.exitSpeed = 1;
            fr.playTimes = 1;
            fr.reserved = new byte[FrameV6.LenOfReserved];
            fr.bmps = bmps;
            fr.CalcStayTime2(true, speed, 0);
            // The lists are emptied and refilled in place; the V6 data and previewer were given
            // these same list objects in LinkFrameLists and are not given them again here.
            frameList.Clear();
            frameList.Add(fr);

            previewFrameList.Clear();
            AddPreviewFrames(previewFrameList, bmps, new FrameAttr { effect = fr.effect, speed = fr.speed, exitType = fr.exitType });
            previewer.Rect = rect;

            param.flag = 4;
            param.x = rect.X;
            param.y = rect.Y;
            param.width = rect.Width;
            param.height = rect.Height;
            // The per-frame data size depends on the screen colour, the x position, the inner size
            // and the screen's IsDCardOrECard result, found two tree levels up from the node.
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
                // Card versions other than V5 and V6 get null without generating frames.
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
            // Fresh lists and a fresh previewer are created here because these fields are not
            // serialized and are null after deserialization.
            frameList = new List<FrameV6>();
            previewFrameList = new List<Frame>();
            previewer = new MultiActPreviewer(true);
            previewer.PvType = PreviewType.Foreground;
            // The previewer only uses the immediate-show effect, matching the effect set on every
            // generated frame.
            previewer.Effects = new int[] { (int)VELREVEL.Common.Effect.ImmediatelyShow };
            previewer.SetFrameList(previewFrameList);
            playData.SetFrameList(frameList);
        }

        /// <summary>
        /// 复制：新的显示控件和树节点，GIF各帧共用
        /// </summary>
        public override object Clone()
        {
            // The clone gets no drag limit and reuses this zone's border controls and text-box
            // callback.
            Zone_Animation clone = new Zone_Animation(null, eventFlag, posAndSizeToTextBox, borderObj.Ctrls);
            clone.uiParam = uiParam;
            // The raw frame array is shared; LoadFile on either zone assigns a new array, so it
            // does not affect the other zone.
            clone.gifBmps = gifBmps;
            CopyFrameTo(clone);
            return clone;
        }

        /// <summary>
        /// 反序列化后重新连接不随工程保存的帧列表，按大小重画，并占用原编号
        /// </summary>
        protected override void RestoreAfterDeserialize(LedProgram program)
        {
            // The lists are recreated before redrawing and taking the number.
            LinkFrameLists();
            RedrawAndTakeNumber(program);
        }
    }
}
