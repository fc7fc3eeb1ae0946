/*
 * Defines a background partition for the LED program editor. It keeps the background settings in
 * BgEffectArgs, a draggable picture box for the design surface, separate play-data objects for V5
 * and V6 cards, and a full-window previewer. GenerateAnimation asks BgEffectGenerator for bitmaps
 * and refills three frame lists, which the play-data objects and the previewer read after being
 * bound with SetFrameList. Those bindings are made in the constructor, or after binary
 * deserialization by OnDeserialized and then AfterDeserialize. The X, Y, Width and Height
 * overrides push the borderless rectangle into both play-data objects and the previewer.
 */
using System;
using System.Collections.Generic;
using LEDTypes;
using LEDTools;
using System.Windows.Forms;
using System.Configuration;
using System.IO;
using VELREVEL.Common;
using VELREVEL.CmdV5;
using VELREVEL.CmdV6;
using VELREVEL.LedPlayData;
using VELREVEL.LedPlayData.V6;
using VELREVEL.Preview;
using QuaraTro.Serialization;
using QuaraTro.Imaging;
using AnimationEffect;

namespace LEDEntity
{
    /// <summary>
    /// Pairs one effect value with the bitmap sequence shown under it.
    /// </summary>
    public class FullPreviewData
    {
        public VELREVEL.Common.Effect Effect { get; set; }
        public IEnumerable<System.Drawing.Bitmap> Bitmaps { get; set; }
    }


    [Serializable()]
    public class ZoneBg : Partition, IGetPropertyPageIndex, IAnimationable, IPartitionAfterDeserialize, ICloneable
    {
        #region varables

        /// <summary>
        /// Serialized background settings handed to BgEffectGenerator; they start as Fill with a
        /// single red colour and are rebuilt the same way if they come back null after
        /// deserialization.
        /// </summary>
        BgEffectArgs bgArgs = new BgEffectArgs();
        /// <summary>
        /// Field initializers do not run when the binary formatter recreates the object, so
        /// AfterDeserialize creates this list and the V5 one again and binds them.
        /// </summary>
        [NonSerialized()]
        List<FrameV6> frameList = new List<FrameV6>();
        [NonSerialized()]
        List<FrameV5> frameListV5 = new List<FrameV5>();
        [NonSerialized()]
        MultiActPreviewer multiActParticipant = new MultiActPreviewer(true);   //存放参与生成动画的效果。
        [NonSerialized()]
        List<Frame> previewFrameList = new List<Frame>();
        /// <summary>
        /// Snapshot of the movie's properties taken by SaveSwfBg, because the movie itself is not
        /// serialized; Relocate puts it back on the looked-up movie.
        /// </summary>
        QuaraTro.PropertyList swfBgProperties;

        /// <summary>
        /// Key that Relocate passes to its lookup function; SetSwfData and SaveSwfBg keep it in
        /// step with the movie's data name.
        /// </summary>
        string effectName = "FullStarts";

        /// <summary>
        /// File names read from the TransparentFgFiles app setting; a Flash background whose file
        /// name is in this list gets effect byte 249 instead of ImmediatelyShow.
        /// </summary>
        string[] forceTransparentFgFiles;

        LEDTypes.S_BackRichview param;
        [NonSerialized()]
        DraggablePictureBox displayCtrl;
        [NonSerialized()]
        public UpdateNavigationCtrlDelegate updateNavigationCtrl;
        #endregion


        #region Properties

        /// <summary>
        /// Bundles the enabled flag with both card versions' play data and the previewer, so a
        /// listener gets all of them in one argument.
        /// </summary>
        public PlayDataWrapperEnabledChangeArgs GetPlayDataWrapper(bool enabled)
        {
            return new PlayDataWrapperEnabledChangeArgs()
            {
                Enabled = enabled,
                PlayDataV6 = GetPlayData(CardVersion.V6),
                PlayDataV5 = GetPlayData(CardVersion.V5),
                Previewer = GetPreviewInterface(),
            };
        }

        BackgroundPlayDataV6 playData = new BackgroundPlayDataV6();
        BackgroundPlayDataV5 playDataV5 = new BackgroundPlayDataV5();

        [NonSerialized()]
        private SwfMovie movie;           //背景动画

        [NonSerialized()]
        AxHost.State st;

        public AxHost.State ST
        {
            get { return st; }
            set { st = value; }
        }
        /// <summary>
        /// Needs movie to be set already; Clone assigns Movie before calling this.
        /// </summary>
        public void SetSwfData(EffectData e)
        {
            movie.MovieData = e;
            effectName = e.Name;
        }

        int speed;

        public int Speed
        {
            get { return speed; }
            set { speed = value; }
        }




        /// <summary>
        /// Call before serializing, since movie is dropped and only the name and properties are
        /// stored for Relocate to restore.
        /// </summary>
        public void SaveSwfBg()
        {
            effectName = movie.MovieData.Name;
            swfBgProperties = movie.BgProperties;
        }  



        /// <summary>
        /// The setting splits on '|', so "a.swf|b.swf" gives two names; a missing or empty setting
        /// gives an empty array, so the Contains check in GenerateAnimation finds nothing instead
        /// of failing on null.
        /// </summary>
        private void LoadForceTransparentFgFiles()
        {
            string str = ConfigurationManager.AppSettings["TransparentFgFiles"];

            if (string.IsNullOrEmpty(str))
            {
                forceTransparentFgFiles = new string[0];
            }
            else
            {
                forceTransparentFgFiles = str.Split('|');
            }
        }

        /// <summary>
        /// Runs after the formatter fills the serialized fields and rebuilds the unserialized
        /// previewer with the same full-window, immediate-show setup the constructor uses. The
        /// config list is reloaded, so the current setting replaces the stored one.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized()]
        void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            LoadForceTransparentFgFiles();

            if (null == bgArgs)
            {
                bgArgs = new BgEffectArgs()
                {
                    Colors = new System.Drawing.Color[] { System.Drawing.Color.Red }
                };
            }

            //参与预览的对象。
            multiActParticipant = new MultiActPreviewer(true)
            {
                Rect = this.BorderRect,
            };  

            //底层对象的1个集合。
            previewFrameList = new List<Frame>();

            //初始化初始数据。
            multiActParticipant.PvType = PreviewType.FullWindow;
            multiActParticipant.Effects = new int[] { (int)VELREVEL.Common.Effect.ImmediatelyShow };
            multiActParticipant.SetFrameList(previewFrameList);
     
            if (BgType.Tga == this.BgArgs.BgType)
            {
                if (!string.IsNullOrEmpty(BgArgs.GifPath))
                {
                    var gifName = Path.GetFileName(BgArgs.GifPath);
                    // Rebases a stored GIF path onto the program folder: any stored directory is
                    // dropped and x.gif becomes StartupPath\gif\bg\x.gif. If that file is absent,
                    // the background falls back to Fill.
                    BgArgs.GifPath = Path.Combine(Application.StartupPath + "\\gif\\bg\\", gifName);
                    if (!File.Exists(BgArgs.GifPath))
                    {
                        BgArgs.BgType = BgType.Fill;
                    }
                }


            }
        }
        #endregion


        /// <summary>
        /// Clone passes a null dragLimitInfo here. The frame lists are bound to the play data and
        /// previewer once, so later code must clear them in place rather than replace them.
        /// </summary>
        public ZoneBg(
            DragInfo dragLimitInfo,
            UpdatePartitionPosAndSizeToTextBoxDelegate posAndSizeProc,
            UpdateNavigationCtrlDelegate updateNavigation)
        {
            bgArgs.BgType = BgType.Fill;
            bgArgs.Colors = new System.Drawing.Color[] { System.Drawing.Color.Red };
                       
            // A drag or resize of the control ends in DisplayCtrlDragSizeChange, which queues this
            // partition for background reparsing.
            displayCtrl = new DraggablePictureBox(dragLimitInfo, IsSelected, PicturePaint, DisplayCtrlClicked, (s, e) => DisplayCtrlDragSizeChange());
            posAndSizeToTextBox = posAndSizeProc;
            displayCtrl.UpdatePosAndSize += UpdatePosAndSizeToTextBox;
            param.frameList = new List<LEDTypes.ActAttribute>();
            updateNavigationCtrl = updateNavigation;

            //建立 帧列表 与 playData 之间的联系。
            playData.SetFrameList(frameList);
            playDataV5.SetFrameList(frameListV5);

            //建立 帧列表 与 多参与画面的预览对象 之间的联系。
            multiActParticipant.SetFrameList(previewFrameList);

            //层预览时，所有分区都处于全窗口方式预览。
            multiActParticipant.PvType = PreviewType.FullWindow;
            multiActParticipant.Effects = new int[] { (int)VELREVEL.Common.Effect.ImmediatelyShow };

            LoadForceTransparentFgFiles();

            Speed = 1;
        }

        /// <summary>
        /// The design-surface image shows only the tree node's text in the caption font, left empty
        /// while no node is attached.
        /// </summary>
        protected override void GenerateShowBmp()
        {
            bmpShow = ImageHelper.NewBmp(Width, Height);

            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmpShow))
            {
                string text = node == null ? "" : node.Text;
                g.DrawString(text, System.Drawing.SystemFonts.CaptionFont, System.Drawing.SystemBrushes.ControlLight, new System.Drawing.RectangleF(new System.Drawing.PointF(), new System.Drawing.SizeF(bmpShow.Width, bmpShow.Height)));
            }
        }

        public override PaintEventHandler paintHandler
        {
            get { return null; }
        }

        public override PictureBox DisplayCtrl
        {
            get { return displayCtrl; }
        }

        public override Layer ShowLayer
        {
            get { return Layer.Bg; }
        }

        public override int TreeImgIndex
        {
            get { return 11; }
        }

        public override bool HaveBackground
        {
            get { return false; }
        }

        public override int zoneBorder()
        {
            return 0;
        }

        /// <summary>
        /// The setter assigns the same movie to both this field and bgArgs.Movie, so the generator
        /// and this class share one instance.
        /// </summary>
        public SwfMovie Movie
        {
            get { return movie; }
            private set
            {
                bgArgs.Movie = movie = value;
            }
        }

        public BgEffectArgs BgArgs
        {
            get { return bgArgs; }
        }

        /// <summary>
        /// Copies the current position and size into param. Per-frame data size depends on colour
        /// type, x, display size and whether the screen is a D or E card. The screen is read from
        /// the Tag of the node two levels up, so node must be attached to a screen's tree.
        /// </summary>
        private void UIParamToParam()
        {
            param.flag = 12;
            param.x = X;
            param.y = Y;
            param.width = Width;
            param.height = Height;
            param.dataSizePerFrame = Tools.GetFrameDataSize((VELREVEL.Common.ColorType)CurrentColor, param.x, DisplaySize.Width, DisplaySize.Height, ((LedScreen)node.Parent.Parent.Tag).IsDCardOrECard());
        }

        public override object getParam()
        {
            UIParamToParam();
            return param;
        }

        /// <summary>
        /// Refuses to add the background when the program already has it, and tells the user why
        /// before returning false.
        /// </summary>
        public override bool CanAddToProgram(LedProgram program)
        {
            bool b = !program.PartitionExist(this);
            if (!b)
            {
                MessageBox.Show(Tools.GetMsgFunc("BackgroundExist"),
                    Tools.GetSoftName(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }

            return b;
        }

        public override bool SizeValid()
        {
            return true;
        }

        public override void ChangeLanguage()
        {
        }

        public override void UpdateUIParamToControls()
        {
            UpdatePosAndSizeToTextBox();
        }

        public int GetPropertyPageIndex()
        {
            return (int)PropertyPageIndex.Bg;
        }

        /// <summary>
        /// If the generator returns null, the existing frames stay as they are. Otherwise the lists
        /// are cleared in place, keeping their bindings to the play data and the previewer.
        /// </summary>
        public void GenerateAnimation()
        {
            IEnumerable<System.Drawing.Bitmap> bs = BgEffectGenerator.GetBitmaps(bgArgs);
            if (null != bs)
            {
                frameList.Clear();
                frameListV5.Clear();

                ICollection<string> forceTransparentFiles = forceTransparentFgFiles;

                var forceTransparent = false;
                if (this.BgArgs.BgType == BgType.Flash)
                {
                    if (forceTransparentFiles.Contains(Path.GetFileName(this.BgArgs.FlashPath)))
                    {
                        forceTransparent = true;
                    }
                }
                // Only Flash backgrounds can be forced transparent; every other type uses
                // ImmediatelyShow.
                var effectN = forceTransparent ? (byte)249 : (byte)VELREVEL.Common.Effect.ImmediatelyShow;
                var stayTime = (byte)0;
                var exitType = (byte)1;
                FrameV6 fr;
                FrameV5 fr5;
                // Both frame structs take all generated bitmaps as one frame. With 3 bitmaps,
                // frameList and frameListV5 end with one entry each, while previewFrameList gets
                // 3.
                fr5.effect = fr.effect = effectN;
                fr5.speed = fr.speed = (byte)speed;
                fr5.stayTime = fr.stayTime = stayTime;
                fr5.exitType = fr.exitType = exitType;
                fr5.reserved = 0;
                fr.playTimes = 1;
                fr.exitSpeed = 1;
                fr.stayTime2 = null;
                fr.reserved = new byte[2];
                fr.bmps = fr5.bmps = bs;
                fr.CalcStayTime2(true, speed, stayTime);
                previewFrameList.Clear();

                // Frame is a value reused across the loop; each Add stores a copy, so every
                // preview entry keeps its own bitmap and the shared attributes.
                Frame f = default(Frame);
                foreach (var item in bs)
                {
                    f.bmp = item;
                    f.attr.effect = fr5.effect;
                    f.attr.exitType = fr5.exitType;
                    f.attr.reserved = 0;
                    f.attr.speed = (byte)fr5.speed;
                    f.attr.stayTime = (byte)fr5.stayTime;
                    previewFrameList.Add(f);
                }

                frameList.Add(fr);
                frameListV5.Add(fr5);
            }
        }

        /// <summary>
        /// Second stage of restoring after deserialization, after OnDeserialized. It recreates the
        /// control and scales cells to pixels. With X=4 and a cell width of 3 for the current zoom,
        /// Left becomes 12. The frame lists stay empty until GenerateAnimation runs.
        /// </summary>
        public void AfterDeserialize(TreeNode treeNode, DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate[] posAndSizeProcs, UpdateNavigationCtrlDelegate updateNavigation, Control[][] rtfCtrls, Control[][] borderCtrls, Control[][] effectCtrls, System.Action[] rtfEffectChangedProcs, KeyEventHandler deleteKeyProc)
        {
            frameList = new List<FrameV6>();
            frameListV5 = new List<FrameV5>();
            node = treeNode;
            updateNavigationCtrl = updateNavigation;
            param.frameList = new List<ActAttribute>();
            displayCtrl = new DraggablePictureBox(dragLimitInfo, IsSelected, PicturePaint, DisplayCtrlClicked, (s, e) => DisplayCtrlDragSizeChange());
            displayCtrl.Left = X * Tools.ZoomNumToCellWidth(ZoomNum);
            displayCtrl.Top = Y * Tools.ZoomNumToCellWidth(ZoomNum);
            displayCtrl.Width = Width * Tools.ZoomNumToCellWidth(ZoomNum);
            displayCtrl.Height = Height * Tools.ZoomNumToCellWidth(ZoomNum);
            displayCtrl.UpdatePosAndSize += UpdatePosAndSizeToTextBox;
            posAndSizeToTextBox = posAndSizeProcs[10];


            //建立 帧列表 与 playData 之间的联系。
            playData.SetFrameList(frameList);
            playDataV5.SetFrameList(frameListV5);
        }

        void DisplayCtrlDragSizeChange()
        {
            PartitionBackgroundWorker.AddParseListItem(this);
        }

        /// <summary>
        /// If the lookup returns null, the current movie is kept. Saved properties are applied only
        /// when a movie was found and a snapshot exists.
        /// </summary>
        public void Relocate(VELREVEL.Common.Func<string, SwfMovie> getMovieFunc)
        {
            var swfMovie = getMovieFunc(effectName);
            if (null != swfMovie)
            {
                this.Movie = swfMovie;
                if (null != swfBgProperties)
                {
                    movie.BgProperties = swfBgProperties;
                }
            }
        }
        /// <summary>
        /// Builds the copy through the constructor so its frame lists are bound, then copies the
        /// settings. The copy's frames start empty. The colour array is cloned, so editing one
        /// background's colours leaves the other's unchanged.
        /// </summary>
        public System.Object Clone()
        {
            ZoneBg clone = new ZoneBg(null, posAndSizeToTextBox, updateNavigationCtrl);
            // Must come before SetSwfData, which writes into the clone's movie.
            clone.Movie = new SwfMovie();

            clone.SetSwfData(movie.MovieData);

            clone.effectName = effectName;
            clone.st = st;
            clone.speed = speed;
            clone.swfBgProperties = swfBgProperties;
            clone.movie.BgProperties = movie.BgProperties;
            clone.bgArgs.BgType = bgArgs.BgType;
            clone.bgArgs.Colors = null == bgArgs.Colors ? null : (System.Drawing.Color[])bgArgs.Colors.Clone();
            clone.bgArgs.GifPath = bgArgs.GifPath;
            clone.bgArgs.FlashPath = bgArgs.FlashPath;

            //以下2项在反序列化后都丢失，在src 编程正在使用背景时，复制该背景，会丢失这2项。
            clone.updateNavigationCtrl = updateNavigationCtrl;
            clone.node = new TreeNode()
            {
                ImageIndex = this.TreeImgIndex,
                SelectedImageIndex = this.TreeImgIndex,
                Tag = clone
            };
            //---------------------------------

            clone.displayCtrl.Width = this.displayCtrl.Width;
            clone.displayCtrl.Height = this.displayCtrl.Height;

            clone.X = X;
            clone.Y = Y;
            clone.Width = Width;
            clone.Height = Height;
            clone.posAndSize = posAndSize;
            return clone;
        }
        #region previewable
        protected override IPreview GetPreviewInterface()
        {
            return multiActParticipant;
        }
        #endregion

        /// <summary>
        /// Keeps the previewer's rectangle and the generator's target size equal to the borderless
        /// area, so regenerated bitmaps match the preview.
        /// </summary>
        void RefreshRefRect()
        {
            multiActParticipant.Rect = RectWithoutBorder;
            bgArgs.DisplaySize = RectWithoutBorder.Size;
        }

        /// <summary>
        /// Play data is updated before the base handler runs, so anything the base triggers already
        /// sees the new position.
        /// </summary>
        protected override void XChanged()
        {
            playData.SetX(RectWithoutBorder.X);
            playDataV5.X = RectWithoutBorder.X;
            RefreshRefRect();
            base.XChanged();
        }

        protected override void YChanged()
        {
            playData.SetY(RectWithoutBorder.Y);
            playDataV5.Y = RectWithoutBorder.Y;
            RefreshRefRect();
            base.YChanged();
        }

        protected override void WidthChanged()
        {
            playData.SetWidth(RectWithoutBorder.Width);
            playDataV5.Width = RectWithoutBorder.Width;
            RefreshRefRect();
            base.WidthChanged();
        }

        protected override void HeightChanged()
        {
            playData.SetHeight(RectWithoutBorder.Height);
            playDataV5.Height = RectWithoutBorder.Height;
            RefreshRefRect();
            base.HeightChanged();
        }

        /// <summary>
        /// Card versions other than V5 and V6 get null.
        /// </summary>
        protected override ILedPartitionPlayData GetPlayData(CardVersion cv)
        {
            switch (cv)
            {
                case CardVersion.V5:
                    return playDataV5;
                case CardVersion.V6:
                    return playData;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds the name from the "Background" text supplied by the caller plus this partition's
        /// number.
        /// </summary>
        public override void ChangeName(VELREVEL.Common.Func<string, string> getNameFunc)
        {
            if (null != node)                //编辑工程文件时，在ParseNode方法内改变分区位置和大小时，节点为空。
            {
                node.Text = GenerateName(getNameFunc("Background"), Number);
            }   
        }
    }
}
