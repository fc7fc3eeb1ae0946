/*
 * Makes a picture box that the base drag logic can move, with a transparent background and a cyan
 * border drawn on each repaint. On a left mouse up, it lifts the cursor confinement set during the
 * drag, reports a finished drag through the size-change callback given to the constructor, and
 * takes focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LEDEntity;

namespace LED
{
    /// <summary>
    /// 图片拖动控件。
    /// 不同与基类控件，基类控件当鼠标在内部时，始终是拖动的指针。
    /// 而派生类，当鼠标在靠近控件外沿即认为是拖动。
    /// </summary>
    internal class PicSelector : DraggablePictureBox
    {
        public PicSelector(DragInfo parentInfo, LEDEntity.IsSelectedDelegate isSelectProc, PaintEventHandler partitionPaint, MouseEventHandler clickProc, EventHandler clientSizeChange)
            : base(parentInfo, isSelectProc, partitionPaint, clickProc, clientSizeChange)
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            // The border is added to every repaint of this control.
            Paint += ShowDashLineBorder;
        }

        /// <summary>
        /// The four bound checks are joined with a non-short-circuit OR, so a point that passes any
        /// one of them counts as a drag.
        /// </summary>
        protected override EnumMousePointPosition MousePointPosition(Size size, MouseEventArgs e)
        {
            //控件 左、上、 右、下 沿外5以内都认为是拖动
            if (e.X >= -5 | e.X <= size.Width | e.Y >= -5 | e.Y <= size.Height)
                return EnumMousePointPosition.MouseDrag;
            else
                return EnumMousePointPosition.MouseSizeNone;
        }

        protected override void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // mouse up 后，清除 鼠标移动范围的约束。
            if (e.Button == MouseButtons.Left)
            {
                var array = Screen.AllScreens;
                // Setting the clip to an empty rectangle releases the confinement applied
                // during the drag.
                Cursor.Clip = Rectangle.Empty;

                // Only a finished drag fires the callback. It gets a null sender and null
                // arguments, so its handler must not depend on them.
                if (_mousePointPosition == EnumMousePointPosition.MouseDrag && clientSizeChangedWhenMouseUp != null)
                {
                    clientSizeChangedWhenMouseUp(null, null);
                }

                Focus();
            }
        }

        private void ShowDashLineBorder(object sender, PaintEventArgs e)
        {
            var pen = new Pen(Color.Cyan, 2);
            var pb = (PictureBox) sender;
            // The rectangle spans the control's full Width and Height, so its right and bottom
            // lines fall on the outer edge.
            e.Graphics.DrawRectangle(pen, 0, 0, pb.Width, pb.Height);
        }
    }
}
