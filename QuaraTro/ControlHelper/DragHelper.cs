/*
 * Moves a control with the mouse. EnableDrag hooks the press, release and move events. A press
 * records the grab point and turns dragging on, each move shifts the control by the mouse's offset
 * from that point, and a release turns dragging off. All state is static, so every control enabled
 * here shares a single drag at a time.
 */
using System;
using System.Windows.Forms;

namespace QuaraTro.ControlHelper
{
    /// <summary>
    /// Drag state is static and shared; the control that receives the mouse press is the one that
    /// is moved.
    /// </summary>
    class DragHelper
    {
        /// <summary>
        /// Grab point in the pressed control's own coordinates. Mouse positions are relative to the
        /// control, so this point stays under the cursor as the control moves.
        /// </summary>
        private static int xPos, yPos;
        private static bool dragFlag = false;
        private static Control ctrl;

        public static void EnableDrag(Control ctrl)
        {
            DragHelper.ctrl = ctrl;
            ctrl.MouseDown += new MouseEventHandler(ctrl_MouseDown);
            ctrl.MouseUp += new MouseEventHandler(ctrl_MouseUp);
            ctrl.MouseMove += new MouseEventHandler(ctrl_MouseMove);
        }

        static void ctrl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (dragFlag == true)
            {
                int xChange = e.X - xPos;
                int yChange = e.Y - yPos;
                int ctrlX = ctrl.Left + xChange;
                int ctrlY = ctrl.Top + yChange;
                int ctrlR = ctrlX + ctrl.Width;
                int ctrlB = ctrlY + ctrl.Height;

                // Each axis is checked on its own. With Left 10, Width 50, parent Width 100, grab
                // x 5 and mouse x 20, the change is 15, the new left is 25 and the right edge is
                // 75, so the control moves. A step past either parent edge skips only that axis.
                // Parent must not be null here.
                bool checkX = ctrlR <= (ctrl.Parent.Width) && ctrlX >= 0;
                bool checkY = ctrlB <= (ctrl.Parent.Height) && ctrlY >= 0;//返回真假
                if (checkX == true)
                {
                    ctrl.Left += Convert.ToInt16(e.X - xPos);
                }
                if (checkY == true)
                {
                    ctrl.Top += Convert.ToInt16(e.Y - yPos);
                }
            }
        }

        static void ctrl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            dragFlag = false;
        }

        static void ctrl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ctrl = (Control)sender;
            dragFlag = true;
            xPos = e.X;
            yPos = e.Y;
        }
    }
}
