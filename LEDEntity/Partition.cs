/*
 * Keeps a program zone's position and size in screen pixels, mirrors them onto a picture box
 * scaled by the zoom factor, and paints that box from a cached bitmap that subclasses build. The
 * picture box is read back into the model through UpdatePosAndSizeParam and the X, Y, Width and
 * Height setters, which call overridable change hooks. The model is pushed back onto the box
 * through Zoom. A border, if present, shrinks the drawable area and adds to the zone count and the
 * size check. Dispose detaches the picture box and removes the tree node, moving tree selection to
 * a neighbour first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LEDTools;
using LEDTypes;
using VELREVEL.Common;
using VELREVEL.LedPlayData;
using VELREVEL.Preview;

namespace LEDEntity
{
    /// <summary>
    /// 分区基类：节目中的一个区域，位置和大小以显示屏像素计，显示控件按缩放放大
    /// </summary>
    [Serializable]
    public abstract class Partition : IPartition, IIntersectsWith, IZoomObserver, IPackFile, IChangeName, Interface_GenerateZoneData, IUIParamToControls, IGetColorType, ILanguage, ISelect, ICounting, IDisposable, IBmpNavigation
    {
        #region IBmpNavigation：分区（有帧的分区自己实现）没有可导航的帧，只是为了实现接口定义
        /// <summary>
        /// Always reports no navigable frames; the other members return null or -1, ignore writes
        /// and do nothing.
        /// </summary>
        bool IBmpNavigation.Navigationable { get { return false; } }
        System.Collections.Generic.List<Bitmap> IBmpNavigation.BmpList { get { return null; } }
        int IBmpNavigation.BmpFrameIndex { get { return -1; } set { } }
        void IBmpNavigation.ShowPrevFrame() { }
        void IBmpNavigation.ShowNextFrame() { }
        void IBmpNavigation.ShowFirstFrame() { }
        void IBmpNavigation.ShowLastFrame() { }
        #endregion
        /// <summary>
        /// Position and size in screen pixels, saved with the project; X, Y, Width and Height read
        /// and write this struct.
        /// </summary>
        public S_PosAndSize posAndSize;
        private int number;
        private bool selected;
        /// <summary>
        /// These fields are not serialized, so after deserialization they hold null until
        /// reassigned; node in particular is read by CurrentColor and DisplayCtrlClicked.
        /// </summary>
        [NonSerialized]
        protected TreeNode node;
        [NonSerialized]
        protected Bitmap bmpShow;
        [NonSerialized]
        protected UpdatePartitionPosAndSizeToTextBoxDelegate posAndSizeToTextBox;
        [NonSerialized]
        public RecoverPartitionNumDelegate recoverNumProc;

        #region 抽象成员
        public abstract PictureBox DisplayCtrl { get; }
        public abstract PaintEventHandler paintHandler { get; }
        public abstract Layer ShowLayer { get; }
        public abstract int TreeImgIndex { get; }
        protected abstract ILedPartitionPlayData GetPlayData(CardVersion cv);
        protected abstract IPreview GetPreviewInterface();
        #endregion

        public TreeNode Node
        {
            get { return node; }
            set { node = value; }
        }

        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        /// <summary>
        /// Write-only and virtual; the base version only stores the value, the same as Number's
        /// setter.
        /// </summary>
        public virtual int Num
        {
            set { number = value; }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        public int X
        {
            get { return posAndSize.x; }
            // Each setter stores the value first and then calls its change hook, so an override
            // sees the new value.
            set { posAndSize.x = value; XChanged(); }
        }

        public int Y
        {
            get { return posAndSize.y; }
            set { posAndSize.y = value; YChanged(); }
        }

        public int Width
        {
            get { return posAndSize.width; }
            set { posAndSize.width = value; WidthChanged(); }
        }

        public int Height
        {
            get { return posAndSize.height; }
            set { posAndSize.height = value; HeightChanged(); }
        }

        public virtual Border BorderObj
        {
            get { return null; }
        }

        public int BorderHeight
        {
            // 0 when there is no border object.
            get { return BorderObj == null ? 0 : BorderObj.BorderHeight; }
        }

        public Rectangle BorderRect
        {
            get { return new Rectangle(X, Y, Width, Height); }
        }

        public Rectangle RectWithoutBorder
        {
            // Shrinks by BorderHeight on every side: a 64x32 zone at (0,0) with BorderHeight 2
            // gives (2,2,60,28).
            get { return new Rectangle(X + BorderHeight, Y + BorderHeight, Width - BorderHeight * 2, Height - BorderHeight * 2); }
        }

        public Rectangle Rect
        {
            get { return BorderRect; }
        }

        /// <summary>
        /// 除去边框的显示尺寸
        /// </summary>
        public Size DisplaySize
        {
            get { return RectWithoutBorder.Size; }
        }

        public virtual Size DefaultSize
        {
            get { return new Size(64, 32); }
        }

        /// <summary>
        /// 显示缩放数，取自拖动范围信息
        /// </summary>
        public int ZoomNum
        {
            get
            {
                DraggablePictureBox box = DisplayCtrl as DraggablePictureBox;
                // Falls back to 1 when the display control is not a DraggablePictureBox or has no
                // drag limit.
                return box == null || box.DragLimit == null ? 1 : box.DragLimit.ZoomNum;
            }
        }

        public DragInfo DragLimit
        {
            get { return (DisplayCtrl as DraggablePictureBox).DragLimit; }
            set { (DisplayCtrl as DraggablePictureBox).DragLimit = value; }
        }

        /// <summary>
        /// 当前颜色取自分区所在的显示屏
        /// </summary>
        public LEDTypes.ColorType CurrentColor
        {
            // Walks two levels up the tree from this zone's node; the node found there must carry
            // the LedScreen in its Tag.
            get { return ((LedScreen)node.Parent.Parent.Tag).CurrentColor; }
        }

        public KeyEventHandler OnDelKey
        {
            set { (DisplayCtrl as DraggablePictureBox).OnDelKey = value; }
        }

        public virtual bool RealPartition
        {
            get { return true; }
        }

        public virtual bool HaveBackground
        {
            get { return false; }
        }

        /// <summary>
        /// 分区占用的区域数：分区本身及其边框
        /// </summary>
        public virtual int Count()
        {
            // Example: a real partition whose border object counts 1 gives 2; a zone that is not a
            // real partition and has no border gives 0.
            return (RealPartition ? 1 : 0) + (BorderObj == null ? 0 : BorderObj.Count());
        }

        public virtual bool CanAddToProgram(LedProgram program)
        {
            return true;
        }

        public virtual void AddToProgramCounting(LedProgram program)
        {
            program.AddPartitionCounting(this);
        }

        public virtual void SetProgramPlayCountHelperField(ref int playCountHelper)
        {
        }

        public virtual bool SizeValid()
        {
            // Strict inequality: with BorderHeight 2, a width of 4 fails because RectWithoutBorder
            // would be 0 wide, and 5 passes.
            return Width > BorderHeight * 2 && Height > BorderHeight * 2;
        }

        public virtual void ChangeLanguage()
        {
        }

        public virtual void UpdateUIParamToControls()
        {
        }

        public virtual void ChangeName(VELREVEL.Common.Func<string, string> getNameFunc)
        {
        }

        /// <summary>
        /// 名称加序号，例如 "Background-2"
        /// </summary>
        protected string GenerateName(string name, int num)
        {
            return name + "-" + num.ToString();
        }

        /// <summary>
        /// 预览帧：每张位图一帧，都带同一组特技设置
        /// </summary>
        protected static void AddPreviewFrames(System.Collections.Generic.List<Frame> list, System.Collections.Generic.IEnumerable<Bitmap> bmps, FrameAttr attr)
        {
            foreach (Bitmap bmp in bmps)
            {
                // Each frame holds the given bitmap object itself, not a copy.
                list.Add(new Frame { bmp = bmp, attr = attr });
            }
        }

        #region 位置与大小
        protected virtual void XChanged()
        {
        }

        protected virtual void YChanged()
        {
        }

        protected virtual void WidthChanged()
        {
        }

        protected virtual void HeightChanged()
        {
        }

        /// <summary>
        /// 由显示控件的位置大小换算出实际的位置大小
        /// </summary>
        public void UpdatePosAndSizeParam()
        {
            // Each assignment goes through its property setter, so the X, Y, Width and Height
            // hooks fire in that order, each seeing only the values updated before it.
            X = Tools.GetActualSize(DisplayCtrl.Left, ZoomNum);
            Y = Tools.GetActualSize(DisplayCtrl.Top, ZoomNum);
            Width = Tools.GetActualSize(DisplayCtrl.Width, ZoomNum);
            Height = Tools.GetActualSize(DisplayCtrl.Height, ZoomNum);
        }

        /// <summary>
        /// 显示控件的位置大小被直接改动后调用：重新取得位置大小并重画
        /// </summary>
        public virtual void ClientChange(object sender, EventArgs e)
        {
            UpdatePosAndSizeParam();
            Redraw();
        }

        public void UpdatePosAndSizeToTextBox()
        {
            UpdatePosAndSizeParam();
            // The text-box callback is optional; without it only the model values are refreshed.
            if (posAndSizeToTextBox != null)
            {
                posAndSizeToTextBox(X, Y, Width, Height);
            }
        }

        /// <summary>
        /// 按当前缩放重新放置显示控件
        /// </summary>
        public void Zoom()
        {
            // Multiplies screen pixels by the cell width for the current zoom: with a cell width
            // of 4, X = 10 puts the control's Left at 40.
            int cell = Tools.ZoomNumToCellWidth(ZoomNum);
            DisplayCtrl.Left = X * cell;
            DisplayCtrl.Top = Y * cell;
            DisplayCtrl.Width = Width * cell;
            DisplayCtrl.Height = Height * cell;
        }
        #endregion

        #region 显示
        protected virtual void GenerateShowBmp()
        {
        }

        public bool IsSelected()
        {
            return selected;
        }

        public void Redraw()
        {
            // Invalidates the whole control, so the next PicturePaint gets a clip covering the
            // client area and rebuilds bmpShow.
            DisplayCtrl.Invalidate();
        }

        protected void PicturePaint(object sender, PaintEventArgs e)
        {
            // A part uncovered by another zone is painted from the last picture, so a counter or clock shows one value at a time
            if (bmpShow == null || e.ClipRectangle.Contains(DisplayCtrl.ClientRectangle))
            {
                GenerateShowBmp();
            }
            if (bmpShow != null)
            {
                // Under Mono a 24-bit bitmap painted on screen draws nothing: a 32-bit copy is painted
                using (Bitmap shown = bmpShow.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb ? new Bitmap(bmpShow) : null)
                {
                    // The picture is stretched to the control size, which is the zone size times
                    // the zoom cell width.
                    e.Graphics.DrawImage(shown ?? bmpShow, 0, 0, DisplayCtrl.Width, DisplayCtrl.Height);
                }
            }
            // The dashed outline is drawn last, over the picture, and reflects the selected state.
            BmpTools.ShowDashLineBorder(e.Graphics, DisplayCtrl.Size, selected);
        }

        protected void DisplayCtrlClicked(object sender, MouseEventArgs e)
        {
            // Only acts when the node is attached to a tree view; a click on the zone then selects
            // its tree node.
            if (node != null && node.TreeView != null)
            {
                node.TreeView.SelectedNode = node;
            }
        }
        #endregion

        public bool IntersectsWith(IIntersectsWith iIntersect)
        {
            // Zones on different layers never collide; Rectangle.IntersectsWith treats rectangles
            // that only share an edge, such as (0,0,64,32) and (64,0,64,32), as not intersecting.
            return ShowLayer == iIntersect.ShowLayer && Rect.IntersectsWith(iIntersect.Rect);
        }

        #region Interface_GenerateZoneData
        public virtual int zoneBorder()
        {
            // 1 only when a border exists and is enabled; a disabled border counts as none.
            return BorderObj != null && BorderObj.Enabled ? 1 : 0;
        }

        public virtual object getParam()
        {
            return null;
        }

        /// <summary>
        /// 把分区边框画入节目背景图
        /// </summary>
        public virtual void DrawToItemBmp(Graphics g)
        {
            // Only a PartitionBorder is drawn; any other Border type or no border leaves the
            // graphics untouched.
            PartitionBorder border = BorderObj as PartitionBorder;
            if (border != null)
            {
                border.DrawToItemBmp(g);
            }
        }
        #endregion

        ILedPartitionPlayData IPartition.GetPlayData(CardVersion cv)
        {
            // The explicit interface members forward to the protected abstract ones, so outside
            // code reaches them only through IPartition.
            return GetPlayData(cv);
        }

        IPreview IPartition.GetPreviewInterface()
        {
            return GetPreviewInterface();
        }

        #region IPackFile 成员：分区不带外部文件时不写任何内容
        public virtual void PackFile(Stream destStream)
        {
        }

        public virtual void UnPackFile(Stream sourceStream)
        {
        }
        #endregion

        /// <summary>
        /// 删除分区：移走显示控件和树节点
        /// </summary>
        public virtual void Dispose()
        {
            if (DisplayCtrl != null)
            {
                // The control is taken out of its container before it is disposed.
                DisplayCtrl.Parent = null;
                DisplayCtrl.Dispose();
            }
            if (node != null)
            {
                // Goes through RemoveNode so the tree's selection moves before the node
                // disappears.
                RemoveNode(node);
            }
        }

        /// <summary>
        /// 移除树节点；移除的是选中节点时，像 Windows 的树控件那样先选中相邻节点或父节点（Mono 只把选中置空）
        /// </summary>
        internal static void RemoveNode(TreeNode node)
        {
            if (node.TreeView != null && node.TreeView.SelectedNode == node)
            {
                // The next sibling is preferred, then the previous one, then the parent; the check
                // must come before Remove, after which the node no longer belongs to a tree view.
                node.TreeView.SelectedNode = node.NextNode ?? node.PrevNode ?? node.Parent;
            }
            node.Remove();
        }
    }
}
