/*
 * Animates one rectangular border on a preview canvas from its own worker thread. Start launches a
 * loop that runs while the previewing flag stays set. Each pass picks a direction from
 * attribute.playTypeIndex, or at random from Effects when that index is 0, and draws one frame
 * with ClockwisePlay or CounterClockwisePlay. A frame tiles the display rectangle's edges with
 * four strips filled from attribute.bmp, draws each strip split at a per-side offset so its
 * pattern rotates along the edge, then signals the Barrier and waits so participants advance in
 * step. The setters must supply the barrier, canvas Graphics, preview type, flag, rectangle and,
 * for random mode, the effect list before Start.
 */
using System;
using System.Threading;
using System.Drawing;
using LEDTools;

namespace LEDEntity
{
    //边框元素的播放线程类
    public class BorderParticipant : IPreviewParticipant
    {
        /// <summary>
        /// Each drawn frame ends in SignalAndWait on this barrier, and ThreadProc removes this
        /// participant from it when the loop ends.
        /// </summary>
        private Barrier barrier;
        private Bitmap bkgroundBmp;
        private Bitmap foregroundBmp;
        /// <summary>
        /// Canvas Graphics objects; each frame draws into the one chosen by previewType and holds a
        /// lock on it while drawing.
        /// </summary>
        private Graphics bkgroundG;
        private Graphics foregroundG;
        /// <summary>
        /// FOREGROUND selects foregroundG; any other value selects bkgroundG.
        /// </summary>
        private PreviewType previewType;
        /// <summary>
        /// Its flag is read at the top of every loop pass, so clearing it from another thread stops
        /// the animation after the current frame finishes.
        /// </summary>
        private RefBool previewing;
        /// <summary>
        /// Outer rectangle on the canvas; the four strips are cut from its edges on every frame.
        /// </summary>
        private Rectangle displayRect;
        /// <summary>
        /// Scroll positions of the four strips in pixels along each strip. Each starts at 0, grows
        /// by one per frame and returns to 0 once it reaches its strip's length, so each side loops
        /// with a period equal to its own length. They persist across frames and are shared by both
        /// directions.
        /// </summary>
        private int topOffset;
        private int rightOffset;
        private int bottomOffset;
        private int leftOffset;
        /// <summary>
        /// Candidate play modes for random selection when attribute.playTypeIndex is 0; an empty
        /// array makes random.Next(0, 0) return 0 and the index lookup throw.
        /// </summary>
        private int[] effect;
        private Random random = new Random();

        /// <summary>
        /// Supplies bmp, whose Height is used as the border width and which FillStrip uses as the
        /// brush source, playTypeIndex for the direction and playSpeedIndex for the pause per
        /// frame.
        /// </summary>
        public Border.UIParam attribute;    //边框属性的结构体

        #region 属性
        /// <summary>
        /// Write-only setters used to configure the participant before Start; nothing validates the
        /// values, and the fields are read again on every frame, so later changes apply from the
        /// next frame.
        /// </summary>
        public int[] Effects
        {
            set{effect = value;}
        }
        public Barrier MyBarrier
        {
            set { barrier = value; }
        }
        public Bitmap BackgroundBmp
        {
            set { bkgroundBmp = value; }
        }
        public Bitmap ForegroundBmp
        {
            set { foregroundBmp = value; }
        }
        public Graphics BackgroundG
        {
            set { bkgroundG = value; }
        }
        public Graphics ForegroundG
        {
            set { foregroundG = value; }
        }
        public PreviewType PvType
        {
            set { previewType = value; }
        }
        public RefBool Previewing
        {
            set { previewing = value; }
        }
        public Rectangle DisplayRect
        {
            set { displayRect = value; }
        }
        #endregion

        #region 重写接口方法
        //启动线程运行
        public void Start()
        {
            // Each call starts another foreground thread running ThreadProc over the same fields;
            // a foreground thread keeps the process alive until previewing.flag is cleared.
            Thread thread = new Thread(new ThreadStart(() => ThreadProc()));
            thread.Name = "t1";
            thread.Start();
        }
        //线程定义
        private void ThreadProc()
        {
            int playMode;
            while (previewing.flag)
            {
                // Re-read every pass, so a changed playTypeIndex applies from the next frame.
                playMode = attribute.playTypeIndex;
                lock (random)
                {
                    // 0 means random: an index in [0, effect.Length) is drawn every frame, so with
                    // effect {1, 2} the direction can change from one frame to the next.
                    if (playMode == 0)
                    {
                        playMode = effect[random.Next(0, effect.Length)];//随机选择播放方式，由于并行库的线程安全不包括随机函数，所以需要额外排斥
                    }
                }
                if (playMode > 2)               //由于元素属性页面提供顺时针一种播放方式，所以需要将大于2的值转换为1
                {
                    playMode = 1;
                }
                // Only 1 and 2 draw; a value of 0 from the effect list or any negative value
                // matches no case, so the loop repeats without drawing, pausing or reaching the
                // barrier.
                switch (playMode)               //同时会给定播放动画的方式
                {
                    case 1:                     //顺时针
                        ClockwisePlay();
                        break;
                    case 2:                     //逆时针
                        CounterClockwisePlay();
                        break;
                }
            }
            // Runs once the flag is cleared; dropping this participant keeps the other
            // participants' SignalAndWait calls from waiting on a thread that no longer signals.
            barrier.RemoveParticipant();
        }
        /// <summary>
        /// Nothing to prepare here: the strips are rebuilt from attribute.bmp on every frame.
        /// </summary>
        public void PreparePreviewData() { }
        #endregion

        /// <summary>
        /// 按顺时针方向绘制一帧边框
        /// </summary>
        private void ClockwiseAndCounterClockwiseInTurn()
        {
            // Same frame as ClockwisePlay, except that FillStrip runs while holding the lock on
            // attribute.bmp and no pause follows the barrier.
            Graphics pvBuffer = null;
            if (previewType == PreviewType.FOREGROUND)       //预览区域是前景图
            {
                pvBuffer = foregroundG;                  //选择前景幕布为显示对象
            }
            else                                            //预览区域是背景图
            {
                pvBuffer = bkgroundG;                    //选择背景幕布为显示对象
            }
            int borderWidth = 0;
            lock (attribute.bmp)
            {
                borderWidth = attribute.bmp.Height;                              //边框是竖起的，所以高度即为宽度
            }
            //通过播放图片的宽和高计算出每个边框各自的矩形
            Rectangle top = new Rectangle(displayRect.Left, displayRect.Top, displayRect.Width, borderWidth);
            // The strips tile the rectangle without overlap: top takes the full width, right runs
            // from below top to the bottom edge, bottom stops short of the right strip, left fills
            // between top and bottom. For a 100x60 rectangle and width 4: top 100x4 at (0,0),
            // right 4x56 at (96,4), bottom 96x4 at (0,56), left 4x52 at (0,4).
            Rectangle right = new Rectangle(displayRect.Right - borderWidth, displayRect.Top + borderWidth, borderWidth, displayRect.Height - borderWidth);
            Rectangle bottom = new Rectangle(displayRect.Left, displayRect.Bottom - borderWidth, displayRect.Width - borderWidth, borderWidth);
            Rectangle left = new Rectangle(displayRect.Left, displayRect.Top + borderWidth, borderWidth, displayRect.Height - borderWidth * 2);

            // New strip bitmaps are made every frame and disposed at its end; Bitmap throws
            // ArgumentException for a zero or negative size, which the left strip gets when the
            // rectangle height is at most twice the border width.
            Bitmap topBmp = new Bitmap(top.Width, top.Height);
            Bitmap rightBmp = new Bitmap(right.Width, right.Height);
            Bitmap bottomBmp = new Bitmap(bottom.Width, bottom.Height);
            Bitmap leftBmp = new Bitmap(left.Width, left.Height);

            //4个边框的矩形各自使用图片整体背景画刷填充，方向不同，绘出的边框方向也不同
            lock (attribute.bmp)
            {
                FillStrip(topBmp, 0);
                FillStrip(rightBmp, 90);
                FillStrip(bottomBmp, 180);
                FillStrip(leftBmp, 270);
            }
            // Checked before drawing against this frame's strip lengths, so offsets stay within
            // [0, length) even if the rectangle or border width has shrunk since the last frame.
            if (topOffset >= top.Width)         //每个边框使用的偏移复位
            {
                topOffset = 0;
            }
            if (rightOffset >= right.Height)
            {
                rightOffset = 0;
            }
            if (bottomOffset >= bottom.Width)
            {
                bottomOffset = 0;
            }
            if (leftOffset >= left.Height)
            {
                leftOffset = 0;
            }
            lock (pvBuffer)
            {
                //边框绘制的时候，每个边框只绘出一部分，还剩余一部分等待下次绘制，这样可以形成动态的循环播放
                if (topOffset != 0)
                {
                    // With top.Width 100 and topOffset 30, source columns 30..99 fill the left 70
                    // pixels and columns 0..29 fill the last 30, so the pattern is rotated by the
                    // offset with no gap.
                    pvBuffer.DrawImage(topBmp,      //先绘制入幕布
                        new Rectangle(top.Left, top.Top, top.Width - topOffset, top.Height),   //要绘制的矩形，截掉一块是因为一次要绘制两次
                        new Rectangle(topOffset, 0, topBmp.Width - topOffset, topBmp.Height),//被绘制图像的矩形
                        GraphicsUnit.Pixel);//由于是截取一块，需要使用偏移
                    pvBuffer.DrawImage(topBmp,      //绘制未绘制的剩余部分入幕布
                        new Rectangle(top.Right - topOffset, top.Top, topOffset, top.Height),
                        new Rectangle(0, 0, topOffset, topBmp.Height),
                        GraphicsUnit.Pixel);
                }
                else                            //没有偏移，正常绘制
                {
                    pvBuffer.DrawImage(topBmp, top.Left, top.Top);
                }

                if (rightOffset != 0)           //右侧边框的绘制与上侧一样
                {
                    pvBuffer.DrawImage(rightBmp,
                        new Rectangle(right.Left, right.Top, right.Width, right.Height - rightOffset),
                        new Rectangle(0, rightOffset, rightBmp.Width, rightBmp.Height - rightOffset),
                        GraphicsUnit.Pixel);
                    pvBuffer.DrawImage(rightBmp,
                        new Rectangle(right.Left, right.Bottom - rightOffset, right.Width, rightOffset),
                        new Rectangle(0, 0, rightBmp.Width, rightOffset),
                        GraphicsUnit.Pixel);
                }
                else
                {
                    pvBuffer.DrawImage(rightBmp, right.Left, right.Top);
                }

                if (bottomOffset != 0)          //下侧边框的绘制与上侧一样，在增加向左偏移的时候，要减去偏移再绘图
                {
                    pvBuffer.DrawImage(bottomBmp,
                        new Rectangle(bottom.Left + bottomOffset, bottom.Top, bottom.Width - bottomOffset, bottom.Height),
                        new Rectangle(0, 0, bottomBmp.Width - bottomOffset, bottom.Height),
                        GraphicsUnit.Pixel);
                    pvBuffer.DrawImage(bottomBmp,
                        new Rectangle(bottom.Left, bottom.Top, bottomOffset, bottom.Height),
                        new Rectangle(bottom.Width - bottomOffset, 0, bottomOffset, bottomBmp.Height),
                        GraphicsUnit.Pixel);
                }
                else
                {
                    pvBuffer.DrawImage(bottomBmp, bottom.Left, bottom.Top);
                }

                if (leftOffset != 0)            //左侧边框的绘制与上侧一样，在增加向左偏移的时候，要减去偏移再绘图
                {
                    pvBuffer.DrawImage(leftBmp,
                        new Rectangle(left.Left, left.Top + leftOffset, left.Width, left.Height - leftOffset),
                        new Rectangle(0, 0, leftBmp.Width, leftBmp.Height - leftOffset),
                        GraphicsUnit.Pixel);
                    pvBuffer.DrawImage(leftBmp,
                        new Rectangle(left.Left, left.Top, left.Width, leftOffset),
                        new Rectangle(0, left.Height - leftOffset, leftBmp.Width, leftOffset),
                        GraphicsUnit.Pixel);
                }
                else
                {
                    pvBuffer.DrawImage(leftBmp, left.Left, left.Top);
                }
            }
            // Incremented after drawing, so the first frame is drawn unshifted; the next frame's
            // wrap check brings each offset back into range.
            topOffset++;                        //使用偏移加一，用以产生动画
            rightOffset++;
            bottomOffset++;
            leftOffset++;
            topBmp.Dispose();
            rightBmp.Dispose();
            bottomBmp.Dispose();
            leftBmp.Dispose();
            // Blocks until every barrier participant has finished its frame.
            barrier.SignalAndWait();
        }

        /// <summary>
        /// Paints the whole strip with the brush BmpTools builds from attribute.bmp for the given
        /// angle; callers pass 0, 90, 180 and 270 for top, right, bottom and left. The Graphics and
        /// brush are disposed here; the strip bitmap stays with the caller.
        /// </summary>
        private void FillStrip(Bitmap strip, int angle)
        {
            using (Graphics g = Graphics.FromImage(strip))
            using (Brush brush = BmpTools.GetBorderTextureBrush(attribute.bmp, angle))
            {
                g.FillRectangle(brush, new Rectangle(0, 0, strip.Width, strip.Height));
            }
        }

        private void ClockwisePlay()            //顺时针运行
        {
            // Draws one frame with the same layout, wrap rule and split drawing as
            // ClockwiseAndCounterClockwiseInTurn; the top pattern moves one pixel left per frame,
            // the right one up, the bottom one right and the left one down.
            Graphics pvBuffer = null;
            if (previewType == PreviewType.FOREGROUND)
            {
                pvBuffer = foregroundG;
            }
            else
            {
                pvBuffer = bkgroundG;
            }
            int borderWidth = 0;            //这部分大致与上面的ClockwiseAndCounterClockwiseInTurn函数类似
            lock (attribute.bmp)
            {
                borderWidth = attribute.bmp.Height;
            }
            Rectangle top = new Rectangle(displayRect.Left, displayRect.Top, displayRect.Width, borderWidth);
            Rectangle right = new Rectangle(displayRect.Right - borderWidth, displayRect.Top + borderWidth, borderWidth, displayRect.Height - borderWidth);
            Rectangle bottom = new Rectangle(displayRect.Left, displayRect.Bottom - borderWidth, displayRect.Width - borderWidth, borderWidth);
            Rectangle left = new Rectangle(displayRect.Left, displayRect.Top + borderWidth, borderWidth, displayRect.Height - borderWidth * 2);

            Bitmap topBmp = new Bitmap(top.Width, top.Height);
            Bitmap rightBmp = new Bitmap(right.Width, right.Height);
            Bitmap bottomBmp = new Bitmap(bottom.Width, bottom.Height);
            Bitmap leftBmp = new Bitmap(left.Width, left.Height);

            FillStrip(topBmp, 0);
            FillStrip(rightBmp, 90);
            FillStrip(bottomBmp, 180);
            FillStrip(leftBmp, 270);

            //4个边框那偏移复位
            if (topOffset >= top.Width)
            {
                topOffset = 0;
            }
            if (rightOffset >= right.Height)
            {
                rightOffset = 0;
            }
            if (bottomOffset >= bottom.Width)
            {
                bottomOffset = 0;
            }
            if (leftOffset >= left.Height)
            {
                leftOffset = 0;
            }
            // Holding the canvas lock across all eight DrawImage calls keeps one frame's strips
            // from interleaving with other drawing that locks the same Graphics.
            lock (pvBuffer)           //下面的绘图过程与ClockwiseAndCounterClockwiseInTurn函数相同
            {
                if (topOffset != 0)
                {
                    pvBuffer.DrawImage(topBmp,
                        new Rectangle(top.Left, top.Top, top.Width - topOffset, top.Height),
                        new Rectangle(topOffset, 0, topBmp.Width - topOffset, topBmp.Height),
                        GraphicsUnit.Pixel);
                    pvBuffer.DrawImage(topBmp,
                        new Rectangle(top.Right - topOffset, top.Top, topOffset, top.Height),
                        new Rectangle(0, 0, topOffset, topBmp.Height),
                        GraphicsUnit.Pixel);
                }
                else
                {
                    pvBuffer.DrawImage(topBmp, top.Left, top.Top);
                }

                if (rightOffset != 0)
                {
                    // Source rows from the offset downward fill the top of the strip and the first
                    // rightOffset rows wrap to its bottom, moving the pattern up.
                    pvBuffer.DrawImage(rightBmp,
                        new Rectangle(right.Left, right.Top, right.Width, right.Height - rightOffset),
                        new Rectangle(0, rightOffset, rightBmp.Width, rightBmp.Height - rightOffset),
                        GraphicsUnit.Pixel);
                    pvBuffer.DrawImage(rightBmp,
                        new Rectangle(right.Left, right.Bottom - rightOffset, right.Width, rightOffset),
                        new Rectangle(0, 0, rightBmp.Width, rightOffset),
                        GraphicsUnit.Pixel);
                }
                else
                {
                    pvBuffer.DrawImage(rightBmp, right.Left, right.Top);
                }

                if (bottomOffset != 0)
                {
                    // For bottom.Width 96 and bottomOffset 10, source columns 0..85 are drawn
                    // starting 10 pixels in and columns 86..95 fill the first 10 pixels, shifting
                    // the pattern right.
                    pvBuffer.DrawImage(bottomBmp,
                        new Rectangle(bottom.Left + bottomOffset, bottom.Top, bottom.Width - bottomOffset, bottom.Height),
                        new Rectangle(0, 0, bottomBmp.Width - bottomOffset, bottom.Height),
                        GraphicsUnit.Pixel);
                    pvBuffer.DrawImage(bottomBmp,
                        new Rectangle(bottom.Left, bottom.Top, bottomOffset, bottom.Height),
                        new Rectangle(bottom.Width - bottomOffset, 0, bottomOffset, bottomBmp.Height),
                        GraphicsUnit.Pixel);
                }
                else
                {
                    pvBuffer.DrawImage(bottomBmp, bottom.Left, bottom.Top);
                }

                if (leftOffset != 0)
                {
                    // Source rows are pushed down by the offset and the last leftOffset rows wrap
                    // to the top of the strip.
                    pvBuffer.DrawImage(leftBmp,
                        new Rectangle(left.Left, left.Top + leftOffset, left.Width, left.Height - leftOffset),
                        new Rectangle(0, 0, leftBmp.Width, leftBmp.Height - leftOffset),
                        GraphicsUnit.Pixel);
                    pvBuffer.DrawImage(leftBmp,
                        new Rectangle(left.Left, left.Top, left.Width, leftOffset),
                        new Rectangle(0, left.Height - leftOffset, leftBmp.Width, leftOffset),
                        GraphicsUnit.Pixel);
                }
                else
                {
                    pvBuffer.DrawImage(leftBmp, left.Left, left.Top);
                }
            }
            topBmp.Dispose();
            rightBmp.Dispose();
            bottomBmp.Dispose();
            leftBmp.Dispose();
            topOffset++;
            rightOffset++;
            bottomOffset++;
            leftOffset++;
            // The pause below is taken only after the barrier releases this thread.
            barrier.SignalAndWait();
            // The delay is playSpeedIndex * 2 milliseconds, so index 10 pauses 20 ms per frame;
            // index 0 gives Thread.Sleep(0), which only yields the rest of the time slice.
            Thread.Sleep(attribute.playSpeedIndex * 2);     //速度屏障让线程暂停，才能实现预览同止，否则所有的线程会抢着运行
        }

        private void CounterClockwisePlay()     //逆时针运行，原理与ClockwisePlay函数完全相同，只是方向相反而已
        {
            // Mirror of ClockwisePlay with the same strips, offsets and barrier step, but every
            // split is reversed, so the top pattern moves right, the right one down, the bottom
            // one left and the left one up.
            Graphics pvBuffer = null;
            if (previewType == PreviewType.FOREGROUND)
            {
                pvBuffer = foregroundG;
            }
            else
            {
                pvBuffer = bkgroundG;
            }
            int borderWidth = 0;
            lock (attribute.bmp)
            {
                borderWidth = attribute.bmp.Height;
            }
            Rectangle top = new Rectangle(displayRect.Left, displayRect.Top, displayRect.Width, borderWidth);
            Rectangle right = new Rectangle(displayRect.Right - borderWidth, displayRect.Top + borderWidth, borderWidth, displayRect.Height - borderWidth);
            Rectangle bottom = new Rectangle(displayRect.Left, displayRect.Bottom - borderWidth, displayRect.Width - borderWidth, borderWidth);
            Rectangle left = new Rectangle(displayRect.Left, displayRect.Top + borderWidth, borderWidth, displayRect.Height - borderWidth * 2);

            Bitmap topBmp = new Bitmap(top.Width, top.Height);
            Bitmap rightBmp = new Bitmap(right.Width, right.Height);
            Bitmap bottomBmp = new Bitmap(bottom.Width, bottom.Height);
            Bitmap leftBmp = new Bitmap(left.Width, left.Height);

            FillStrip(topBmp, 0);
            FillStrip(rightBmp, 90);
            FillStrip(bottomBmp, 180);
            FillStrip(leftBmp, 270);

            // The offsets are shared with ClockwisePlay, so a switch of direction in random mode
            // continues from the current positions instead of restarting at 0.
            if (topOffset >= top.Width)
            {
                topOffset = 0;
            }
            if (rightOffset >= right.Height)
            {
                rightOffset = 0;
            }
            if (bottomOffset >= bottom.Width)
            {
                bottomOffset = 0;
            }
            if (leftOffset >= left.Height)
            {
                leftOffset = 0;
            }
            lock (pvBuffer)
            {
                if (topOffset != 0)
                {
                    // With top.Width 100 and topOffset 30, columns 0..69 start 30 pixels in and
                    // columns 70..99 wrap to the left edge.
                    pvBuffer.DrawImage(topBmp,
                        new Rectangle(top.Left + topOffset, top.Top, top.Width - topOffset, top.Height),
                        new Rectangle(0, 0, topBmp.Width - topOffset, topBmp.Height),
                        GraphicsUnit.Pixel);
                    pvBuffer.DrawImage(topBmp,
                        new Rectangle(top.Left, top.Top, topOffset, top.Height),
                        new Rectangle(top.Width - topOffset, 0, topOffset, topBmp.Height),
                        GraphicsUnit.Pixel);
                }
                else
                {
                    pvBuffer.DrawImage(topBmp, top.Left, top.Top);
                }

                if (rightOffset != 0)
                {
                    // Source rows 0 onward are pushed down by the offset and the last rightOffset
                    // rows wrap to the top.
                    pvBuffer.DrawImage(rightBmp,
                        new Rectangle(right.Left, right.Top + rightOffset, right.Width, right.Height - rightOffset),
                        new Rectangle(0, 0, rightBmp.Width, rightBmp.Height - rightOffset),
                        GraphicsUnit.Pixel);
                    pvBuffer.DrawImage(rightBmp,
                        new Rectangle(right.Left, right.Top, right.Width, rightOffset),
                        new Rectangle(0, rightBmp.Height - rightOffset, rightBmp.Width, rightOffset),
                        GraphicsUnit.Pixel);
                }
                else
                {
                    pvBuffer.DrawImage(rightBmp, right.Left, right.Top);
                }

                if (bottomOffset != 0)
                {
                    // Source columns from the offset onward fill the left part and the first
                    // bottomOffset columns wrap to the right end, moving the pattern left.
                    pvBuffer.DrawImage(bottomBmp,
                        new Rectangle(bottom.Left, bottom.Top, bottom.Width - bottomOffset, bottom.Height),
                        new Rectangle(bottomOffset, 0, bottomBmp.Width - bottomOffset, bottom.Height),
                        GraphicsUnit.Pixel);
                    pvBuffer.DrawImage(bottomBmp,
                        new Rectangle(bottom.Right - bottomOffset, bottom.Top, bottomOffset, bottom.Height),
                        new Rectangle(0, 0, bottomOffset, bottomBmp.Height),
                        GraphicsUnit.Pixel);
                }
                else
                {
                    pvBuffer.DrawImage(bottomBmp, bottom.Left, bottom.Top);
                }

                if (leftOffset != 0)
                {
                    // Source rows from the offset downward fill the top and the first leftOffset
                    // rows wrap to the bottom, moving the pattern up.
                    pvBuffer.DrawImage(leftBmp,
                        new Rectangle(left.Left, left.Top, left.Width, left.Height - leftOffset),
                        new Rectangle(0, leftOffset, leftBmp.Width, leftBmp.Height - leftOffset),
                        GraphicsUnit.Pixel);
                    pvBuffer.DrawImage(leftBmp,
                        new Rectangle(left.Left, left.Bottom - leftOffset, left.Width, leftOffset),
                        new Rectangle(0, 0, leftBmp.Width, leftOffset),
                        GraphicsUnit.Pixel);
                }
                else
                {
                    pvBuffer.DrawImage(leftBmp, left.Left, left.Top);
                }
            }
            topOffset++;
            rightOffset++;
            bottomOffset++;
            leftOffset++;
            topBmp.Dispose();
            rightBmp.Dispose();
            bottomBmp.Dispose();
            leftBmp.Dispose();
            barrier.SignalAndWait();
            // Same step and pause as ClockwisePlay, so both directions run at the speed set by
            // playSpeedIndex.
            Thread.Sleep(attribute.playSpeedIndex * 2);
        }
    }
}
