/*
 * Lets a picture box be moved and resized with the left mouse button inside its parent control,
 * snapping each change to the current cell width. While no button is held, MouseMove classifies
 * the pointer as over an edge band, a corner or the interior, and shows a matching cursor.
 * MouseDown reads that zone and clips the screen cursor to a rectangle that keeps the box inside
 * the parent's border and above a minimum size. MouseMove then applies the snapped offset to
 * position and size and raises UpdatePosAndSize. MouseUp releases the clip and, after a resize
 * only, calls the handler passed to the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LEDTools;

namespace LEDEntity
{
    /// <summary>
    /// Handlers are wired only by the parameterized constructor, and the mouse code reads
    /// DragLimit, so a DragInfo must be set before the user presses a button on the box.
    /// </summary>
    public class DraggablePictureBox : PictureBox
    {
        /// <summary>
        /// Width in pixels of the strip along each edge that counts as a resize handle, not a drag
        /// area.
        /// </summary>
        protected const int Band = 5;
        //定义了鼠标位置
        protected enum EnumMousePointPosition
        {
            MouseSizeNone,
            MouseSizeRight,
            MouseSizeLeft,
            MouseSizeBottom,
            MouseSizeTop,
            MouseSizeTopLeft,
            MouseSizeTopRight,
            MouseSizeBottomLeft,
            MouseSizeBottomRight,
            MouseDrag
        }
        //鼠标点击的位置
        protected EnumMousePointPosition _mousePointPosition;
        /// <summary>
        /// Mouse position in this control's coordinates at the last button press; offsets for drag,
        /// top and left resizes are measured from it.
        /// </summary>
        private Point _ptOrgin;//控件的原点
        /// <summary>
        /// Last point already applied for bottom and right resizes, so each move adds only the new
        /// increment.
        /// </summary>
        private Point _ptNow;
        private Control _parent;//控件的parent控件
        private DragInfo parentCtrlInfo;
        /// <summary>
        /// Raised on every left-button move after the position or size has changed, not only at
        /// mouse up.
        /// </summary>
        public event System.Action UpdatePosAndSize;
        private IsSelectedDelegate IsSelecteProc;
        private PaintEventHandler paintProcs;
        private PaintEventHandler paintProcsBk;
        /// <summary>
        /// Removing before adding means assigning the same handler repeatedly leaves it subscribed
        /// once.
        /// </summary>
        public KeyEventHandler OnDelKey
        {
            set
            {
                this.KeyDown -= value;
                this.KeyDown += value;
            }
        }
        /// <summary>
        /// Setting this also makes the DragInfo's control the Parent, which places the box inside
        /// it.
        /// </summary>
        public DragInfo DragLimit
        {
            get { return parentCtrlInfo; }
            set
            {
                parentCtrlInfo = value;
                this._parent = parentCtrlInfo.Ctrl;
                this.Parent = parentCtrlInfo.Ctrl;
            }
        }

        /// <summary>
        /// A null parentInfo skips parenting here; DragLimit must then be assigned before any mouse
        /// press.
        /// </summary>
        public DraggablePictureBox(DragInfo parentInfo, IsSelectedDelegate isSelectProc, 
                                        PaintEventHandler partitionPaint, MouseEventHandler clickProc, EventHandler clientSizeChange)
        {
            if (parentInfo != null)
            {
                parentCtrlInfo = parentInfo;
                _parent = parentCtrlInfo.Ctrl;
                this.Parent = parentCtrlInfo.Ctrl;
            }
            this.BackColor = Color.Black;
            IsSelecteProc = isSelectProc;
            this.MouseDown += new MouseEventHandler(pictureBox1_MouseDown);
            this.MouseLeave += new EventHandler(pictureBox1_MouseLeave);
            this.MouseMove += new MouseEventHandler(pictureBox1_MouseMove);
            this.MouseUp += new MouseEventHandler(pictureBox1_MouseUp);
            // clientSizeChange is not attached to ClientSizeChanged; it is called from MouseUp
            // only after a resize, while size changes during the drag just trigger a redraw.
            clientSizeChangedWhenMouseUp += clientSizeChange;
            this.ClientSizeChanged += RedrawForClientSizeChange;
            this.MouseDown += clickProc;
            paintProcs += partitionPaint;
            this.Paint += paintProcs;
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDownProc);
        }
        /// <summary>
        /// Registers no mouse, paint or key handlers, so a box built this way is neither draggable
        /// nor resizable.
        /// </summary>
        public DraggablePictureBox()
            : base()
        {}
        /// <summary>
        /// 防止键盘上下方向键操作拖动picturebox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreviewKeyDownProc(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking Up and Down as input keys lets them reach KeyDown instead of being consumed
            // as focus navigation; every other key keeps its default handling.
            switch(e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    e.IsInputKey = true;
                    break;
                default: 
                    return;
            }
        }
        /// <summary>
        /// 刷新显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RedrawForClientSizeChange(object sender, EventArgs e)
        {
            // Update paints at once after Invalidate, so the box redraws while the mouse is still
            // resizing it.
            this.Invalidate();
            this.Update();
        }
        /// <summary>
        /// 鼠标左键down，获取光标当前位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Both points are reset on every press, including other buttons, so a later MouseMove
            // never uses an offset left over from an earlier gesture.
            _ptOrgin.X = e.X;
            _ptOrgin.Y = e.Y;
            _ptNow.X = e.X;
            _ptNow.Y = e.Y;

            //只处理左键的down事件
            if (e.Button != MouseButtons.Left)
                return;
            Rectangle rect;
            // Border thickness in pixels, which is the BorderHeight in cells times the cell width
            // for the current ZoomNum.
            int gap = parentCtrlInfo.BorderHeight * Tools.ZoomNumToCellWidth(this.DragLimit.ZoomNum);//边框厚度
            // mul8 and mul4 both equal 16 cells in pixels and act as the minimum width and height
            // left when resizing.
            int mul8 = 16 * Tools.ZoomNumToCellWidth(this.DragLimit.ZoomNum);
            int mul4 = 16 * Tools.ZoomNumToCellWidth(this.DragLimit.ZoomNum);
            switch (_mousePointPosition)
            {
                case EnumMousePointPosition.MouseDrag:
                    // Screen position of the parent's top-left corner. Adding the grab offset
                    // e.Location and the gap keeps the box's left and top at least gap inside the
                    // parent, and the width and height subtract the box size and both gaps.
                    Point ptLoc3 = _parent.Parent.PointToScreen(_parent.Location);
                    rect = new Rectangle(ptLoc3.X + e.Location.X + gap, _parent.Parent.PointToScreen(_parent.Location).Y + e.Location.Y + gap, _parent.Width - Width - gap * 2 + 1, _parent.Height - Height - gap * 2 + 1);
                    Cursor.Clip = rect;
                    break;
                case EnumMousePointPosition.MouseSizeBottom:
                    Point ptLoc5 = _parent.PointToScreen(Location);
                    rect = new Rectangle(ptLoc5.X, _parent.PointToScreen(Location).Y + mul4 - (Height - e.Y), Width + 1, _parent.Height - Top - mul4 - gap + 1);
                    Cursor.Clip = rect;
                    break;
                case EnumMousePointPosition.MouseSizeBottomRight:
                    Point ptLoc6 = _parent.PointToScreen(Location);
                    // Example: Width 100, grab at e.X 98, mul8 32. The clip starts 30 pixels right
                    // of the box's screen left, so the right edge cannot come closer than 32
                    // pixels to the left edge, and it stops gap pixels short of the parent's
                    // width.
                    rect = new Rectangle(ptLoc6.X + mul8 - (Width - e.X), _parent.PointToScreen(Location).Y + mul4 - (Height - e.Y), _parent.Width - Left - mul8 - gap + 1, _parent.Height - Top - mul4 - gap + 1);
                    Cursor.Clip = rect;
                    break;
                case EnumMousePointPosition.MouseSizeRight:
                    Point ptLoc7 = _parent.PointToScreen(Location);
                    rect = new Rectangle(ptLoc7.X + mul8 - (Width - e.X), _parent.PointToScreen(Location).Y, _parent.Width - Left - gap - mul8 + 1, Height);
                    Cursor.Clip = rect;
                    break;
                case EnumMousePointPosition.MouseSizeTop:
                    Point ptLoc8 = _parent.PointToScreen(Location);
                    // The top edge may move from gap below the parent's top down to mul4 above the
                    // current Bottom.
                    rect = new Rectangle(ptLoc8.X, _parent.Parent.PointToScreen(_parent.Location).Y + e.Location.Y + gap, Width + 1, Bottom - mul4 - gap + 1);
                    Cursor.Clip = rect;
                    break;
                case EnumMousePointPosition.MouseSizeLeft:
                    Point ptLoc9 = _parent.Parent.PointToScreen(_parent.Location);
                    rect = new Rectangle(ptLoc9.X + e.Location.X + gap, _parent.PointToScreen(Location).Y, Right - mul8 - gap + 1, Height);
                    Cursor.Clip = rect;
                    break;
                case EnumMousePointPosition.MouseSizeBottomLeft:
                    Point ptLoc10 = _parent.Parent.PointToScreen(_parent.Location);
                    rect = new Rectangle(ptLoc10.X + e.Location.X + gap, _parent.PointToScreen(Location).Y + mul4 - (Height - e.Y), Right - mul8 - gap + 1, _parent.Height - Top - gap - mul4 + 1);
                    Cursor.Clip = rect;
                    break;
                case EnumMousePointPosition.MouseSizeTopRight:
                    Point ptLoc11 = _parent.PointToScreen(Location);
                    rect = new Rectangle(ptLoc11.X + mul8 - (Width - e.X), _parent.Parent.PointToScreen(_parent.Location).Y + e.Location.Y + gap, _parent.Width - Left - gap - mul8 + 1, Bottom - mul4 - gap + 1);
                    Cursor.Clip = rect;
                    break;
                case EnumMousePointPosition.MouseSizeTopLeft:
                    Point ptLoc2 = _parent.Parent.PointToScreen(_parent.Location);
                    rect = new Rectangle(ptLoc2.X + e.Location.X + gap, _parent.Parent.PointToScreen(_parent.Location).Y + e.Location.Y + gap, Right - mul8 - gap + 1, Bottom - mul4 - gap + 1);
                    Cursor.Clip = rect;
                    break;
                default:
                    return;
            }
            return; 
        }
        /// <summary>
        /// 鼠标mouseleave事件注册功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            // Resetting the zone to none means a press after the pointer left starts no drag or
            // resize until a button-free MouseMove classifies it again.
            _mousePointPosition = EnumMousePointPosition.MouseSizeNone;
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// 鼠标的位置对应的类型
        /// </summary>
        /// <param name="size"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        protected virtual EnumMousePointPosition MousePointPosition(Size size, System.Windows.Forms.MouseEventArgs e)
        {
            // Left strip is tested first, then right, then top and bottom, so a point within Band
            // of two edges becomes a corner. Example: size 100×60, point (3,58): X < 5 and Y > 55
            // gives MouseSizeBottomLeft, while (50,30) gives MouseDrag.
            if ((e.X >= -Band) || (e.X <= size.Width) || (e.Y >= -Band) || (e.Y <= size.Height))
            {
                if (e.X < Band)//左边了
                {
                    if (e.Y < Band)
                    {
                        return EnumMousePointPosition.MouseSizeTopLeft;
                    }
                    else if (e.Y > (-Band + size.Height))
                    {
                        return EnumMousePointPosition.MouseSizeBottomLeft;
                    }
                    else
                    {
                        return EnumMousePointPosition.MouseSizeLeft;
                    }
                }
                else if (e.X > (-Band + size.Width))//右边了
                {
                    if (e.Y < Band)
                    {
                        return EnumMousePointPosition.MouseSizeTopRight;
                    }
                    else if (e.Y > (-Band + size.Height))
                    {
                        return EnumMousePointPosition.MouseSizeBottomRight;
                    }
                    else
                    {
                        return EnumMousePointPosition.MouseSizeRight;
                    }
                }
                else if (e.Y < Band)
                {
                    return EnumMousePointPosition.MouseSizeTop;
                }
                else if (e.Y > (-Band + size.Height))
                {
                    return EnumMousePointPosition.MouseSizeBottom;
                }
                else
                {
                    return EnumMousePointPosition.MouseDrag;
                }
            }
            else
            {
                return EnumMousePointPosition.MouseSizeNone;
            }
        }
        /// <summary>
        /// 对应光标位置的各种情况，进行相应的move操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            Control pictureBox = this;

            if (e.Button == MouseButtons.Left)//鼠标左键处于按下状态下
            {
                // With a ZoomNum other than 1, the offset from the press point is cut toward zero
                // to a whole number of cells, so edges move in cell steps.
                Point pointnew = e.Location;
                int nZoom;
                if (this.DragLimit.ZoomNum != 1)
                {
                    nZoom = Tools.ZoomNumToCellWidth(this.DragLimit.ZoomNum);
                    // Example: cell width 4, _ptOrgin.X 10, e.X 17: offset 7 becomes 4, so
                    // pointnew.X is 14; going left to e.X 3 gives 10 - 4 = 6.
                    if (e.X > _ptOrgin.X)
                        pointnew.X = _ptOrgin.X + (e.X - _ptOrgin.X) / nZoom * nZoom;
                    else
                        pointnew.X = _ptOrgin.X - (_ptOrgin.X - e.X) / nZoom * nZoom;
                    if (e.Y > _ptOrgin.Y)
                        pointnew.Y = _ptOrgin.Y + (e.Y - _ptOrgin.Y) / nZoom * nZoom;
                    else
                        pointnew.Y = _ptOrgin.Y - (_ptOrgin.Y - e.Y) / nZoom * nZoom;
                }

                switch (_mousePointPosition)
                {
                    // Moving the box carries the grab point along, so the mouse offset from
                    // _ptOrgin is the movement since the last event and _ptOrgin never needs
                    // updating.
                    case EnumMousePointPosition.MouseDrag:
                        //拖动事件
                        pictureBox.Left = pictureBox.Left + pointnew.X - _ptOrgin.X;
                        pictureBox.Top = pictureBox.Top + pointnew.Y - _ptOrgin.Y;
                        break;
                    case EnumMousePointPosition.MouseSizeBottom: 
                        //拖动调整picturebox的大小
                        pictureBox.Height = pictureBox.Height + pointnew.Y - _ptNow.Y;
                        _ptNow.X = pointnew.X;
                        _ptNow.Y = pointnew.Y;
                        break;
                    case EnumMousePointPosition.MouseSizeBottomRight:
                        pictureBox.Width = pictureBox.Width + pointnew.X - _ptNow.X;
                        pictureBox.Height = pictureBox.Height + pointnew.Y - _ptNow.Y;
                        _ptNow.X = pointnew.X;
                        _ptNow.Y = pointnew.Y;
                        break;
                    case EnumMousePointPosition.MouseSizeRight: 
                        pictureBox.Width = pictureBox.Width + pointnew.X - _ptNow.X;
                        _ptNow.X = pointnew.X;
                        _ptNow.Y = pointnew.Y;
                        break;
                    case EnumMousePointPosition.MouseSizeTop:
                        // Moving the top edge shifts the box with the pointer, so, as in a drag,
                        // the offset from _ptOrgin is the increment and the bottom edge stays
                        // fixed.
                        pictureBox.Top = pictureBox.Top + (pointnew.Y - _ptOrgin.Y);
                        pictureBox.Height = pictureBox.Height - (pointnew.Y - _ptOrgin.Y);
                        break;
                    case EnumMousePointPosition.MouseSizeLeft:
                        pictureBox.Left = pictureBox.Left + pointnew.X - _ptOrgin.X;
                        pictureBox.Width = pictureBox.Width - (pointnew.X - _ptOrgin.X);
                        break;
                    case EnumMousePointPosition.MouseSizeBottomLeft:
                        pictureBox.Left = pictureBox.Left + pointnew.X - _ptOrgin.X;
                        pictureBox.Width = pictureBox.Width - (pointnew.X - _ptOrgin.X);
                        pictureBox.Height = pictureBox.Height + pointnew.Y - _ptNow.Y;
                        _ptNow.X = pointnew.X;
                        _ptNow.Y = pointnew.Y;
                        break;
                    // The top edge uses the origin-based offset because the box moves vertically,
                    // while width uses _ptNow because the left edge stays put.
                    case EnumMousePointPosition.MouseSizeTopRight:
                        pictureBox.Top = pictureBox.Top + (pointnew.Y - _ptOrgin.Y);
                        pictureBox.Width = pictureBox.Width + (pointnew.X - _ptNow.X);
                        pictureBox.Height = pictureBox.Height - (pointnew.Y - _ptOrgin.Y);
                        _ptNow.X = pointnew.X;
                        _ptNow.Y = pointnew.Y;
                        break;
                    case EnumMousePointPosition.MouseSizeTopLeft:
                        pictureBox.Left = pictureBox.Left + pointnew.X - _ptOrgin.X;
                        pictureBox.Top = pictureBox.Top + (pointnew.Y - _ptOrgin.Y);
                        pictureBox.Width = pictureBox.Width - (pointnew.X - _ptOrgin.X);
                        pictureBox.Height = pictureBox.Height - (pointnew.Y - _ptOrgin.Y);
                        break;
                }

                // The handler takes no arguments, so subscribers read the new Location and Size
                // from the box.
                if (UpdatePosAndSize != null)
                {
                    UpdatePosAndSize();
                }
            }
            else//鼠标处于左键up状态下
            {
                //确定光标位置，给光标设定ture时候应该处于的cursor类型
                _mousePointPosition = MousePointPosition(pictureBox.Size, e);
                switch (_mousePointPosition)
                {
                    case EnumMousePointPosition.MouseSizeNone:
                        this.Cursor = Cursors.Arrow;
                        break;
                    case EnumMousePointPosition.MouseDrag:
                        this.Cursor = Cursors.SizeAll;
                        break;
                    case EnumMousePointPosition.MouseSizeBottom:
                    case EnumMousePointPosition.MouseSizeTop:
                        this.Cursor = Cursors.SizeNS;
                        break;
                    case EnumMousePointPosition.MouseSizeLeft:
                    case EnumMousePointPosition.MouseSizeRight:
                        this.Cursor = Cursors.SizeWE;
                        break;
                    // Bottom-left and top-right share the diagonal cursor, as do bottom-right and
                    // top-left.
                    case EnumMousePointPosition.MouseSizeBottomLeft:
                        this.Cursor = Cursors.SizeNESW;
                        break;
                    case EnumMousePointPosition.MouseSizeBottomRight:
                    case EnumMousePointPosition.MouseSizeTopLeft:
                        this.Cursor = Cursors.SizeNWSE;
                        break;
                    case EnumMousePointPosition.MouseSizeTopRight:
                        this.Cursor = Cursors.SizeNESW;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 鼠标操作up后释放clip属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Other buttons never set the clip in MouseDown, so they have nothing to release here.
            if (e.Button != MouseButtons.Left)
                return;

            Screen[] myScreens = Screen.AllScreens;
            Rectangle rect = Rectangle.Empty;
            // Clearing the clip ends the restriction set on mouse down.
            Cursor.Clip = rect;
            // A drag changes no size, and UpdatePosAndSize has already reported each move, so
            // nothing more is raised here.
            if (_mousePointPosition == EnumMousePointPosition.MouseDrag)
            {
            }
            else//不是drag，也就是进行了size操作，因此可以调整relatedata
            {
                if (this.clientSizeChangedWhenMouseUp != null)
                {
                    // Called with null sender and args, so handlers must not depend on either.
                    clientSizeChangedWhenMouseUp(null, null);
                }
            }
            // Focus lets the box receive the KeyDown handlers set through OnDelKey after the user
            // has worked with it.
            this.Focus();
            this.Invalidate();
        }
        protected EventHandler clientSizeChangedWhenMouseUp;
    }
}
