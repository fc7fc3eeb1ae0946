/*
 * Shows an image in a draggable partition control through a child ClickablePictureBox that covers
 * part of it. Mouse down, move and up on the child are shifted into this control's coordinates and
 * passed to the pictureBox1_ drag handlers called here, so dragging still works over the image. A
 * click on the child calls the click handler given to the constructor. ImgSize sizes the child and
 * moves it so it starts where this control meets its parent's parent's origin.
 */
namespace LED
{
    using LEDEntity;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class PartitionDisplayCtrl : DraggablePictureBox
    {
        private ClickablePictureBox imgCtrl;
        private MouseEventHandler imgCtrlClickProc;

        public PartitionDisplayCtrl(DragInfo parentInfo, LEDEntity.IsSelectedDelegate isSelectProc, PaintEventHandler partitionPaint, MouseEventHandler clickProc, EventHandler clientSizeChange) : base(parentInfo, isSelectProc, partitionPaint, clickProc, clientSizeChange)
        {
            base.DoubleBuffered = true;
            this.imgCtrlClickProc = clickProc;
            this.imgCtrl = new ClickablePictureBox(new EventHandler(this.OnImgClick));
            this.imgCtrl.MouseDown += new MouseEventHandler(this.imgCtrl_MouseDown);
            this.imgCtrl.MouseLeave += new EventHandler(this.pictureBox1_MouseLeave);
            this.imgCtrl.MouseMove += new MouseEventHandler(this.imgCtrl_MouseMove);
            this.imgCtrl.MouseUp += new MouseEventHandler(this.imgCtrl_MouseUp);
            // Setting Parent places the child inside this control, so its Left and Top are offsets
            // from this control's corner.
            this.imgCtrl.Parent = this;
        }

        private void imgCtrl_MouseDown(object sender, MouseEventArgs e)
        {
            // Adding the child's offset turns child coordinates into this control's, e.g. a press
            // at (5, 5) on a child at Left 20 becomes (25, 5).
            this.pictureBox1_MouseDown(sender, new MouseEventArgs(e.Button, e.Clicks, e.X + this.imgCtrl.Left, e.Y + this.imgCtrl.Top, e.Delta));
        }

        private void imgCtrl_MouseMove(object sender, MouseEventArgs e)
        {
            this.pictureBox1_MouseMove(sender, new MouseEventArgs(e.Button, e.Clicks, e.X + this.imgCtrl.Left, e.Y + this.imgCtrl.Top, e.Delta));
        }

        private void imgCtrl_MouseUp(object sender, MouseEventArgs e)
        {
            this.pictureBox1_MouseUp(sender, new MouseEventArgs(e.Button, e.Clicks, e.X + this.imgCtrl.Left, e.Y + this.imgCtrl.Top, e.Delta));
        }

        private void OnImgClick(object sender, EventArgs e)
        {
            if (this.imgCtrlClickProc != null)
            {
                // The handler gets null for both sender and arguments, so it must not read either.
                this.imgCtrlClickProc(null, null);
            }
        }

        public System.Drawing.Size ImgSize
        {
            set
            {
                this.imgCtrl.Width = value.Width;
                this.imgCtrl.Height = value.Height;
                Point point = new Point();
                // Needs a non-null Parent. Example: Left -30 and parent Left 10 give -20, so the
                // child is placed 20 pixels in.
                point.X = base.Left + base.Parent.Left;
                point.Y = base.Top + base.Parent.Top;
                if (point.X < 0)
                {
                    this.imgCtrl.Left = Math.Abs(point.X);
                }
                else
                {
                    this.imgCtrl.Left = 0;
                }
                if (point.Y < 0)
                {
                    this.imgCtrl.Top = Math.Abs(point.Y);
                }
                else
                {
                    this.imgCtrl.Top = 0;
                }
            }
        }

        public System.Drawing.Image Img
        {
            set
            {
                this.imgCtrl.Image = value;
            }
        }
    }
}
