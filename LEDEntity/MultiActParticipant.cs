/*
 * Plays a list of LED program items as an animated preview inside one rectangle of a shared
 * canvas, on a thread that Start creates. ThreadProc takes the items in order and maps each item's
 * effect code to a drawing routine. Each routine draws its transition frame by frame while holding
 * a lock on the chosen Graphics, and calls barrier.SignalAndWait after every frame so this area
 * keeps pace with the other participants. The routine then holds the picture through Wait, which
 * keeps signalling the barrier, and may blank the area afterwards. The canvases, bitmaps, barrier,
 * flag and display rectangle must all be set before Start.
 */
using LEDTools;
using LEDTypes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Drawing.Drawing2D;


namespace LEDEntity
{
    #region 多节目预览处理类
    /// <summary>
    /// 多节目预览处理类
    /// </summary>
    public class MultiActParticipant : IPreviewParticipant
    {
        #region 字段
        //参与者的同步屏障
        private Barrier barrier;
        //背景位图
        private Bitmap bkgroundBmp;
        //前景位图
        private Bitmap foregroundBmp;
        //背景画布
        private Graphics bkgroundG;
        //前景画布
        private Graphics foregroundG;
        //预览模式
        private PreviewType previewType;
        //正在预览的标识
        private RefBool previewing;
        //显示区域
        private Rectangle displayRect;
        //预览节目集合
        private List<ActAttribute> acts = new List<ActAttribute>();
        //自动计算步长
        private int autoStep = 1;
        //自动计算睡眠的间歇时间
        private int autoSleep;
        //计时器计数
        private int timerTickCount;
        //待预览的特技集合
        private int[] effects;
        //随机对象
        private Random random = new Random();
        #endregion
        #region 属性
        /// <summary>
        /// 待预览的特技集合
        /// </summary>
        public int[] Effects
        {
            // ThreadProc reads this array only when an item's effect code is 0, and draws a code
            // from it at random. A null array throws NullReferenceException at that point, and an
            // empty one makes random.Next(0, -1) throw ArgumentOutOfRangeException.
            set { effects = value; }
        }
        /// <summary>
        /// 获取或设置参与者的同步屏障
        /// </summary>
        public Barrier MyBarrier
        {
            // SignalAndWait is called on this barrier after every frame of every effect, on every
            // pass of Wait's tick loop and in ThreadProc's idle branch, so it must be set before
            // Start. ThreadProc calls RemoveParticipant on it once, when previewing ends.
            set { barrier = value; }
        }
        /// <summary>
        /// 获取或设置背景位图
        /// </summary>
        public Bitmap BackgroundBmp
        {
            // The sliding routines (MoveUp/Down/Left/Right and StretchLeft/Right/Up/Down) clone
            // this bitmap when PvType is not Foreground, and never draw into it. They read the
            // clone's pixels at displayRect's own coordinates, the same coordinates they use to
            // draw on the canvas.
            set { bkgroundBmp = value; }
        }

        /// <summary>
        /// 获取或设置前景位图
        /// </summary>
        public Bitmap ForegroundBmp
        {
            // Counterpart of BackgroundBmp. The same routines clone it when PvType is Foreground.
            set { foregroundBmp = value; }
        }
        /// <summary>
        /// 获取或设置背景画布
        /// </summary>
        public Graphics BackgroundG
        {
            // Canvas used when PvType is not Foreground. Every draw this class makes on it happens
            // inside lock on this Graphics object, so other code that paints or reads it can take
            // the same lock to keep its work from interleaving with a frame.
            set { bkgroundG = value; }
        }
        /// <summary>
        /// 获取或设置前景画布
        /// </summary>
        public Graphics ForegroundG
        {
            // Canvas used when PvType is Foreground. It is locked for each draw in the same way as
            // BackgroundG.
            set { foregroundG = value; }
        }
        /// <summary>
        /// 获取或设置预览模式
        /// </summary>
        public PreviewType PvType
        {
            // Each effect routine reads this once at its start to choose a canvas pair: Foreground
            // selects ForegroundG and ForegroundBmp, and any other value selects the background
            // pair. A change made while an effect is running takes effect only from the next item.
            set { previewType = value; }
        }
        /// <summary>
        /// 获取或设置正在预览的标识
        /// </summary>
        public RefBool Previewing
        {
            // ThreadProc and every drawing loop test previewing.flag before each frame. Once it
            // reads false, the current transition leaves its loop, Wait returns early, and
            // ThreadProc ends its pass and leaves the barrier.
            set { previewing = value; }
        }
        /// <summary>
        /// 设置显示矩形
        /// </summary>
        public Rectangle DisplayRect
        {
            // This is the part of the canvas this participant owns, in canvas pixels. act.bmp is
            // always drawn with its origin at this rectangle's top-left corner, while the cloned
            // background is read at the rectangle's canvas coordinates. AutoStepAndSleep also
            // derives the step size from this rectangle's size.
            set { displayRect = value; }
        }
        /// <summary>
        /// 获取显示尺寸
        /// </summary>
        public Size DisplaySize
        {
            get
            {
                // Only the size of displayRect is exposed here; its location is not.
                return displayRect.Size;
            }
        }



        #endregion

        #region 方法
        #region 接口实现
        /// <summary>
        /// 启动
        /// </summary>
        public void Start()
        {
            // Each call starts a new thread that runs ThreadProc. A Thread is a foreground thread
            // unless IsBackground is set, so this one keeps the process alive until
            // previewing.flag turns false and the current item finishes.
            Thread t1 = new Thread(() => ThreadProc());
            t1.Name = "t1";
            t1.Start();
        }
        /// <summary>
        /// 准备预览数据
        /// </summary>
        public void PreparePreviewData()
        {

        }
        #endregion
        #region 管理节目
        /// <summary>
        /// 添加节目
        /// </summary>
        /// <param name="act"></param>
        public void AddAct(ActAttribute act)
        {
            // Items play in the order they were added. ThreadProc re-reads acts.Count at every
            // index, so items appended while it is mid-pass are reached in that same pass.
            acts.Add(act);
        }
        /// <summary>
        /// 添加一系列节目
        /// </summary>
        /// <param name="acts"></param>
        public void AddRange(IEnumerable<ActAttribute> acts)
        {
            // Items are appended in the order the sequence yields them. Duplicates are kept and
            // each one plays again.
            this.acts.AddRange(acts);
        }
        /// <summary>
        /// 清空节目
        /// </summary>
        public void Clear()
        {
            // With the list empty, ThreadProc drops into its idle branch and signals the barrier
            // roughly every 10 ms until items arrive or previewing ends.
            acts.Clear();
        }
        //根据显示区域和方向自动计算步长和睡眠时间
        private void AutoStepAndSleep(Direction direction)
        {
            // Sets the autoStep and autoSleep fields. The Move* routines and
            // StretchLeft/Right/Up/Down add these to their step and to their per-frame sleep. Only
            // the four straight directions change them; any other direction leaves the values from
            // the previous call in place.
            switch (direction)
            {
                case Direction.Left:
                case Direction.Right:
                    // Widths below 500 move one pixel per frame and add 1 ms of sleep. From 500
                    // upward, Width / 100 is at least 5, so Math.Min caps it and the step is
                    // always 2 with no extra sleep. For example, an 800-pixel area gives 800 / 100
                    // = 8, which becomes 2.
                    if (displayRect.Width < 500)
                    {
                        autoStep = 1;
                        autoSleep = 1;
                    }
                    else
                    {
                        autoStep = displayRect.Width / 100;
                        autoStep = Math.Min(2, autoStep);
                        autoSleep = 0;
                    }
                    break;
                case Direction.Up:
                case Direction.Down:
                    // The vertical threshold is 100, not 500. Heights below 100 give step 1 and
                    // sleep 1. Heights from 100 to 199 give Height / 100 = 1, so the step stays 1
                    // but the extra sleep drops to 0. Heights of 200 and above give step 2.
                    if (displayRect.Height < 100)
                    {
                        autoStep = 1;
                        autoSleep = 1;
                    }
                    else
                    {
                        autoStep = displayRect.Height / 100;
                        autoStep = Math.Min(2, autoStep);
                        autoSleep = 0;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
        //线程主体
        private void ThreadProc()
        {
            // Plays the whole list again on each pass until previewing.flag is false. Each effect
            // routine returns only after its transition, its stay time and any blanking, so items
            // never overlap on this thread.
            int code;
            int i;
            while (previewing.flag)
            {
                //如果节目集合为空，那么阻塞在同步屏障上，并且每隔10毫秒轮询一次看是否需要开始预览了
                if (acts.Count == 0)
                {
                    // Signalling while idle means the barrier is not left waiting for this
                    // participant, so the other areas can keep animating while this one has
                    // nothing to show.
                    barrier.SignalAndWait();
                    Thread.Sleep(10);
                    continue;
                }
                //按顺序播放节目集合里的节目
                for (i = 0; i < acts.Count; i++)
                {
                    // Items without a bitmap are skipped; the step is still taken at the barrier,
                    // as for an empty list, so the other areas and this loop do not wait or spin.
                    if (acts[i].bmp == null)
                    {
                        barrier.SignalAndWait();
                        Thread.Sleep(10);
                        continue;
                    }
                    // effectCode selects the routine in the switch below. A value of 0 means a
                    // code is drawn from effects instead.
                    code = acts[i].attribute.effectCode;
                    //如果特技代码等于 0，那么从给定的特技列表里随机选一个
                    lock (random)
                    {
                        // Random is not thread-safe, so the draw happens under a lock on the
                        // Random object itself. The lock is taken for every item, even when no
                        // draw is needed.
                        if (code == 0)
                        {
                            // The drawn entry goes through the same switch as a stored code. An
                            // entry the switch does not list ends up in its default branch, which
                            // draws nothing.
                            code = effects[random.Next(0, effects.Length - 1)];
                        }
                    }
                    // Writes the final code, after any random choice, followed by a comma, to the
                    // trace listeners.
                    Trace.WriteLine(code + ",");
                    // Several codes share a routine: 18 to 20 all run the downward louvre, 25 to
                    // 27 the diamond, 30 to 33 the rightward Stretch, and 43 together with 252 to
                    // 255 run StretchUp.
                    switch (code)
                    {
                        case 1:
                            MoveUp(acts[i]);
                            break;
                        case 2:
                            MoveDown(acts[i]);
                            break;
                        case 3:
                            MoveLeft(acts[i]);
                            break;
                        case 4:
                            MoveRight(acts[i]);
                            break;
                        case 5:
                            // Codes 5 to 8 reveal the image from one edge with a single growing
                            // strip. Codes 13 to 16 further down use two strips from a corner.
                            Slidingscreen(acts[i], Direction.Up);
                            break;
                        case 6:
                            Slidingscreen(acts[i], Direction.Down);
                            break;
                        case 7:
                            Slidingscreen(acts[i], Direction.Left);
                            break;
                        case 8:
                            Slidingscreen(acts[i], Direction.Right);
                            break;
                        case 9:
                            ImmediatelyShow(acts[i]);
                            break;
                        case 10:
                            SideToCenter(acts[i], SideToCenterDirection.Horizontal);
                            break;
                        case 11:
                            SideToCenter(acts[i], SideToCenterDirection.Vertical);
                            break;
                        case 12:
                            SideToCenter(acts[i], SideToCenterDirection.Both);
                            break;
                        case 13:
                            Slidingscreen(acts[i], Direction.BottomRight);
                            break;
                        case 14:
                            Slidingscreen(acts[i], Direction.TopRight);
                            break;
                        case 15:
                            Slidingscreen(acts[i], Direction.TopLeft);
                            break;
                        case 16:
                            Slidingscreen(acts[i], Direction.BottomLeft);
                            break;
                        case 17:
                            // Only code 17 runs the upward louvre; 18 falls through to the
                            // downward one.
                            Louvrewindow(acts[i], Direction.Up);
                            break;
                        case 18:
                        case 19:
                        case 20:
                            Louvrewindow(acts[i], Direction.Down);
                            break;
                        case 21:
                            // Codes 21 to 24 use the same corner names as 13 to 16, but reveal the
                            // image behind a 45-degree cut instead of two strips.
                            Slidingscreen45(acts[i], Direction.BottomRight);
                            break;
                        case 22:
                            Slidingscreen45(acts[i], Direction.TopRight);
                            break;
                        case 23:
                            Slidingscreen45(acts[i], Direction.TopLeft);
                            break;
                        case 24:
                            Slidingscreen45(acts[i], Direction.BottomLeft);
                            break;
                        case 25:
                        case 26:
                        case 27:
                            Diamond(acts[i]);
                            break;
                        case 28:
                            StretchLeft(acts[i]);
                            break;
                        case 29:
                            StretchRight(acts[i]);
                            break;
                        case 30:
                        case 31:
                        case 32:
                        case 33:
                            Stretch(acts[i], Direction.Right);
                            break;
                        case 34:
                            StretchDown(acts[i]);
                            break;
                        case 35:
                            Stretch(acts[i], Direction.Down);
                            break;
                        case 36:
                            OpenScroll(acts[i]);
                            break;
                        case 37:
                            CloseScroll(acts[i]);
                            break;
                        case 38:
                            LaserLeft(acts[i]);
                            break;
                        case 39:
                            LaserRight(acts[i]);
                            break;
                        case 40:
                            LaserUp(acts[i]);
                            break;
                        case 41:
                            LaserDown(acts[i]);
                            break;
                        case 42:
                            Snowing(acts[i]);
                            break;
                        case 43:
                            StretchUp(acts[i]);
                            break;
                        case 44:
                            Flicker(acts[i]);
                            break;
                        case 252:
                        case 253:
                        case 254:
                        case 255:
                            StretchUp(acts[i]);
                            break;
                        default:
                            // Nothing is drawn, but the step is still taken at the barrier, so items
                            // of such codes alone do not hold up the other areas or spin.
                            barrier.SignalAndWait();
                            // The 10 ms pause stops a list made entirely of unknown codes from
                            // spinning this thread between barrier phases.
                            Thread.Sleep(10);
                            break;
                    }
                }
            }
            //预览结束，退出一次同步屏障
            barrier.RemoveParticipant();
        }
        //计时器计数，用于等待节目播放时间
        private void ThreadTimerProc(object state)
        {
            // Runs on a thread-pool thread on every tick of the timer that Wait creates. Wait
            // resets this count to 0 before starting the timer and compares it with miliSeconds /
            // period.
            timerTickCount++;
        }
        #region 画图
        private void StretchLeft(ActAttribute act)
        {
            //取出画布
            Graphics g = null;
            Bitmap backgrounds = null;
            // PreviewType.Foreground selects the foreground canvas and bitmap; any other value
            // selects the background pair. Every routine below makes this same choice.
            if (previewType == PreviewType.Foreground)
            {
                backgrounds = foregroundBmp;
                g = foregroundG;
            }
            else
            {
                backgrounds = bkgroundBmp;
                g = bkgroundG;
            }
            // Bitmap.Clone makes a separate copy, so each frame reads the background pixels as
            // they were when the effect started, whatever is drawn into backgrounds afterwards.
            // This copy is what slides out of the area.
            Bitmap bmp = (Bitmap)backgrounds.Clone();
            //步长
            int step = 1;
            //根据节目区域计算实际步长和休眠毫秒数
            AutoStepAndSleep(Direction.Left);
            // sbmp is act.bmp stretched to twice its width. The loop runs until step reaches
            // sbmp.Width, so the effect takes about 2 × act.bmp.Width / autoStep frames. For a
            // 300-pixel image and step 2, step runs 1, 3, …, 599, which is 300 frames.
            Bitmap sbmp = new Bitmap(act.bmp.Width * 2, act.bmp.Height);
            using (Graphics sg = Graphics.FromImage(sbmp))
            {
                sg.DrawImage(act.bmp, new Rectangle(0, 0, sbmp.Width, sbmp.Height), new Rectangle(0, 0, act.bmp.Width, act.bmp.Height), GraphicsUnit.Pixel);
            }
            // dbmp is an off-canvas frame the size of the area. The shifted background is composed
            // here and then copied to g in one DrawImage, so the lock on g is held only for the
            // copy.
            using (Bitmap dbmp = new Bitmap(displayRect.Width, displayRect.Height))
            {
                using (Graphics dg = Graphics.FromImage(dbmp))
                {
                    //画图
                    while (previewing.flag && step < sbmp.Width)
                    {
                        // Second phase, once the stretched image has crossed the whole area. Take
                        // act.bmp as wide as the area, W = 200, and step = 300. sbmp is drawn at
                        // Left + 100 with width 100, starting from its column 200. act.bmp's
                        // columns 0 to 99 are drawn unstretched at Left. The normal image thus
                        // takes over from the left as step nears 2W.
                        if (step >= displayRect.Width)
                        {
                            lock (g)
                            {
                                g.DrawImage(sbmp, new Rectangle(displayRect.Left + step - displayRect.Width, displayRect.Top,
                                    sbmp.Width - step, sbmp.Height), new Rectangle((step - displayRect.Width) * 2, 0, sbmp.Width - step,
                                    sbmp.Height), GraphicsUnit.Pixel);
                                g.DrawImage(act.bmp, new Rectangle(displayRect.Left, displayRect.Top, step - displayRect.Width,
                                    displayRect.Height), new Rectangle(0, 0, step - displayRect.Width, displayRect.Height),
                                    GraphicsUnit.Pixel);
                            }
                        }
                        else
                        {
                            //在小 bitmap 对象上组装背景和前景
                            dg.Clear(Color.Black);
                            // First phase. The snapshot is read from canvas x Left + step and
                            // copied into dbmp shifted left. The strip it uncovers on the right
                            // stays black from Clear, and sbmp's first step columns are then drawn
                            // into it. With W = 200 and step = 50, background columns 50 to 199
                            // move to 0 to 149, and sbmp columns 0 to 49 land at Right - 50.
                            dg.DrawImage(bmp, new Rectangle(0, 0, displayRect.Width - step, displayRect.Height),
                                new Rectangle(displayRect.Left + step, displayRect.Top,
                                displayRect.Width - step, displayRect.Height), GraphicsUnit.Pixel);
                            //锁住画布
                            lock (g)
                            {
                                //在主画布上画小 bitmap
                                g.DrawImage(dbmp, displayRect.Left, displayRect.Top);
                                //动态画节目片断
                                g.DrawImage(sbmp, new Rectangle(displayRect.Right - step, displayRect.Top, step, displayRect.Height), new Rectangle(0, 0, step, displayRect.Height), GraphicsUnit.Pixel);
                            }
                        }
                        //屏障等待并且卡住线程
                        barrier.SignalAndWait();
                        //画图步长累加
                        step += autoStep;
                        // Each frame sleeps autoSleep (0 or 1) plus effectSpeedIndex milliseconds,
                        // so a higher speed index gives a slower effect. The barrier wait above
                        // adds whatever time the slowest other participant needs.
                        Thread.Sleep(autoSleep + act.attribute.effectSpeedIndex);
                    }
                }

                //销毁探测图
                bmp.Dispose();
                dbmp.Dispose();
                // Holds the final frame for stayTime seconds, counted in 300 ms timer ticks.
                // stayTime 2 gives 2000 / 300 = 6 ticks, about 1.8 s, and Wait keeps signalling
                // the barrier throughout.
                Wait(act.attribute.stayTime * 1000, 300);
                //切出模式为“立即消失”，那么应当擦出当前画的静态节目
                if (act.attribute.clearTypeIndex == 0)
                {
                    // clearTypeIndex 0 blanks the whole area to black. Any other value leaves the
                    // last frame on the canvas for the next item to draw over.
                    lock (g)
                        g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
                }
            }
        }
        private void StretchRight(ActAttribute act)
        {
            //取出画布
            Graphics g = null;
            Bitmap backgrounds = null;
            if (previewType == PreviewType.Foreground)
            {
                backgrounds = foregroundBmp;
                g = foregroundG;
            }
            else
            {
                backgrounds = bkgroundBmp;
                g = bkgroundG;
            }
            // The snapshot is taken as in StretchLeft, but here the old background slides to the
            // right.
            Bitmap bmp = (Bitmap)backgrounds.Clone();
            //步长
            int step = 1;
            //根据节目区域计算实际步长和休眠毫秒数
            AutoStepAndSleep(Direction.Right);
            // The same double-width sbmp is used, but it is read from its right end: sbmp.Width -
            // step is the first source column.
            Bitmap sbmp = new Bitmap(act.bmp.Width * 2, act.bmp.Height);
            using (Graphics sg = Graphics.FromImage(sbmp))
            {
                sg.DrawImage(act.bmp, new Rectangle(0, 0, sbmp.Width, sbmp.Height), new Rectangle(0, 0, act.bmp.Width, act.bmp.Height), GraphicsUnit.Pixel);
            }
            using (Bitmap dbmp = new Bitmap(displayRect.Width, displayRect.Height))
            {
                using (Graphics dg = Graphics.FromImage(dbmp))
                {
                    //画图
                    while (previewing.flag && step < sbmp.Width)
                    {
                        // Second phase with W = 200, act.bmp 200 wide and step = 300. sbmp columns
                        // 100 to 199 are drawn at Left with width 100. act.bmp columns 200 - 300 +
                        // 200 = 100 to 199 are drawn at Left + 100. The unstretched image
                        // therefore replaces the stretched one from the right edge inward.
                        if (step >= displayRect.Width)
                        {
                            lock (g)
                            {
                                g.DrawImage(sbmp, new Rectangle(displayRect.Left, displayRect.Top,
                                    sbmp.Width - step, sbmp.Height), new Rectangle(sbmp.Width - step, 0, sbmp.Width - step,
                                    sbmp.Height), GraphicsUnit.Pixel);
                                g.DrawImage(act.bmp, new Rectangle(displayRect.Left + sbmp.Width - step, displayRect.Top,
                                    step - displayRect.Width, displayRect.Height), new Rectangle(
                                    act.bmp.Width - step + displayRect.Width, 0, step - displayRect.Width,
                                    displayRect.Height), GraphicsUnit.Pixel);
                            }
                        }
                        else
                        {
                            //在小 bitmap 对象上组装背景和前景
                            dg.Clear(Color.Black);
                            // The background is shifted right: canvas columns Left to Right - step
                            // are copied into dbmp at x = step. This leaves the left step columns
                            // black, and sbmp's rightmost step columns are drawn there next.
                            dg.DrawImage(bmp, new Rectangle(step, 0, displayRect.Width - step, displayRect.Height),
                                new Rectangle(displayRect.Left, displayRect.Top,
                                displayRect.Width - step, displayRect.Height), GraphicsUnit.Pixel);
                            //锁住画布
                            lock (g)
                            {
                                //在主画布上画小 bitmap
                                g.DrawImage(dbmp, displayRect.Left, displayRect.Top);
                                //动态画节目片断
                                g.DrawImage(sbmp, new Rectangle(displayRect.Left, displayRect.Top, step, displayRect.Height), new Rectangle(sbmp.Width - step, 0, step, displayRect.Height), GraphicsUnit.Pixel);
                            }
                        }
                        //屏障等待并且卡住线程
                        barrier.SignalAndWait();
                        //画图步长累加
                        step += autoStep;
                        // Frame timing is the same as in StretchLeft: autoSleep plus
                        // effectSpeedIndex milliseconds.
                        Thread.Sleep(autoSleep + act.attribute.effectSpeedIndex);
                    }
                }

                //销毁探测图
                bmp.Dispose();
                dbmp.Dispose();
                // Stay time and optional blanking work as in StretchLeft, and run while dbmp is
                // still in scope.
                Wait(act.attribute.stayTime * 1000, 300);
                //切出模式为“立即消失”，那么应当擦出当前画的静态节目
                if (act.attribute.clearTypeIndex == 0)
                {
                    lock (g)
                        g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
                }
            }
        }
        private void StretchUp(ActAttribute act)
        {
            //取出画布
            Graphics g = null;
            Bitmap backgrounds = null;
            if (previewType == PreviewType.Foreground)
            {
                backgrounds = foregroundBmp;
                g = foregroundG;
            }
            else
            {
                backgrounds = bkgroundBmp;
                g = bkgroundG;
            }
            Bitmap bmp = (Bitmap)backgrounds.Clone();
            //步长
            int step = 1;
            //根据节目区域计算实际步长和休眠毫秒数
            AutoStepAndSleep(Direction.Up);
            // Vertical counterpart of StretchLeft. sbmp is act.bmp stretched to twice its height;
            // it enters from the bottom while the background snapshot moves up.
            Bitmap sbmp = new Bitmap(act.bmp.Width, act.bmp.Height * 2);
            using (Graphics sg = Graphics.FromImage(sbmp))
            {
                sg.DrawImage(act.bmp, new Rectangle(0, 0, sbmp.Width, sbmp.Height), new Rectangle(0, 0, act.bmp.Width, act.bmp.Height), GraphicsUnit.Pixel);
            }
            using (Bitmap dbmp = new Bitmap(displayRect.Width, displayRect.Height))
            {
                using (Graphics dg = Graphics.FromImage(dbmp))
                {
                    //画图
                    while (previewing.flag && step < sbmp.Height)
                    {
                        // Second phase with H = 64, act.bmp 64 tall and step = 96. sbmp rows 64 to
                        // 95 are drawn at Top + 32, and act.bmp rows 0 to 31 are drawn at Top.
                        if (step >= displayRect.Height)
                        {
                            lock (g)
                            {
                                g.DrawImage(sbmp, new Rectangle(displayRect.Left, displayRect.Top + step - displayRect.Height,
                                    sbmp.Width, sbmp.Height - step), new Rectangle(0, (step - displayRect.Height) * 2,
                                    sbmp.Width, sbmp.Height - step), GraphicsUnit.Pixel);
                                g.DrawImage(act.bmp, new Rectangle(displayRect.Left, displayRect.Top,
                                    displayRect.Width, step - displayRect.Height), new Rectangle(
                                    0, 0, displayRect.Width, step - displayRect.Height),
                                    GraphicsUnit.Pixel);
                            }
                        }
                        else
                        {
                            //在小 bitmap 对象上组装背景和前景
                            dg.Clear(Color.Black);
                            // Background rows Top + step to Bottom move to the top of dbmp. The
                            // step rows left black at the bottom then receive sbmp's first step
                            // rows.
                            dg.DrawImage(bmp, new Rectangle(0, 0, displayRect.Width, displayRect.Height - step),
                                new Rectangle(displayRect.Left, displayRect.Top + step,
                                displayRect.Width, displayRect.Height - step), GraphicsUnit.Pixel);
                            //锁住画布
                            lock (g)
                            {
                                //在主画布上画小 bitmap
                                g.DrawImage(dbmp, displayRect.Left, displayRect.Top);
                                //动态画节目片断
                                g.DrawImage(sbmp, new Rectangle(displayRect.Left, displayRect.Bottom - step, displayRect.Width, step), new Rectangle(0, 0, sbmp.Width, step), GraphicsUnit.Pixel);
                            }
                        }
                        //屏障等待并且卡住线程
                        barrier.SignalAndWait();
                        //画图步长累加
                        step += autoStep;
                        // The sleep uses the autoSleep value set by
                        // AutoStepAndSleep(Direction.Up), which depends on the height.
                        Thread.Sleep(autoSleep + act.attribute.effectSpeedIndex);
                    }
                }
                //销毁探测图
                bmp.Dispose();
                // dbmp is not disposed explicitly here; the enclosing using block releases it
                // after the stay and the blanking.
                Wait(act.attribute.stayTime * 1000, 300);
                //切出模式为“立即消失”，那么应当擦出当前画的静态节目
                if (act.attribute.clearTypeIndex == 0)
                {
                    lock (g)
                        g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
                }
            }
        }
        private void StretchDown(ActAttribute act)
        {
            //取出画布
            Graphics g = null;
            Bitmap backgrounds = null;
            if (previewType == PreviewType.Foreground)
            {
                backgrounds = foregroundBmp;
                g = foregroundG;
            }
            else
            {
                backgrounds = bkgroundBmp;
                g = bkgroundG;
            }
            Bitmap bmp = (Bitmap)backgrounds.Clone();
            //步长
            int step = 1;
            //根据节目区域计算实际步长和休眠毫秒数
            AutoStepAndSleep(Direction.Down);
            // The same double-height sbmp is used, but read from its bottom, so the image enters
            // from the top while the background moves down.
            Bitmap sbmp = new Bitmap(act.bmp.Width, act.bmp.Height * 2);
            using (Graphics sg = Graphics.FromImage(sbmp))
            {
                sg.DrawImage(act.bmp, new Rectangle(0, 0, sbmp.Width, sbmp.Height), new Rectangle(0, 0, act.bmp.Width, act.bmp.Height), GraphicsUnit.Pixel);
            }
            using (Bitmap dbmp = new Bitmap(displayRect.Width, displayRect.Height))
            {
                using (Graphics dg = Graphics.FromImage(dbmp))
                {
                    //画图
                    while (previewing.flag && step < sbmp.Height)
                    {
                        // Second phase with H = 64, act.bmp 64 tall and step = 96. Rows 32 to 63
                        // of sbmp are drawn at Top. act.bmp rows 32 to 63 are drawn at Top + 32,
                        // so the plain image takes over from the bottom.
                        if (step >= displayRect.Height)
                        {
                            lock (g)
                            {
                                g.DrawImage(sbmp, new Rectangle(displayRect.Left, displayRect.Top,
                                    sbmp.Width, sbmp.Height - step), new Rectangle(0, sbmp.Height - step,
                                    sbmp.Width, sbmp.Height - step), GraphicsUnit.Pixel);
                                g.DrawImage(act.bmp, new Rectangle(displayRect.Left, displayRect.Top + sbmp.Height - step,
                                    displayRect.Width, step - displayRect.Height), new Rectangle(
                                    0, sbmp.Height - step, displayRect.Width, step - displayRect.Height),
                                    GraphicsUnit.Pixel);
                            }
                        }
                        else
                        {
                            //在小 bitmap 对象上组装背景和前景
                            dg.Clear(Color.Black);
                            // Background rows Top to Bottom - step are copied into dbmp at y =
                            // step. sbmp's last step rows then fill the black band at the top.
                            dg.DrawImage(bmp, new Rectangle(0, step, displayRect.Width, displayRect.Height - step),
                                new Rectangle(displayRect.Left, displayRect.Top,
                                displayRect.Width, displayRect.Height - step), GraphicsUnit.Pixel);
                            //锁住画布
                            lock (g)
                            {
                                //在主画布上画小 bitmap
                                g.DrawImage(dbmp, displayRect.Left, displayRect.Top);
                                //动态画节目片断
                                g.DrawImage(sbmp, new Rectangle(displayRect.Left, displayRect.Top, displayRect.Width, step), new Rectangle(0, sbmp.Height - step, sbmp.Width, step), GraphicsUnit.Pixel);
                            }
                        }
                        //屏障等待并且卡住线程
                        barrier.SignalAndWait();
                        //画图步长累加
                        step += autoStep;
                        // The sleep here uses the height-based autoSleep from
                        // AutoStepAndSleep(Direction.Down).
                        Thread.Sleep(autoSleep + act.attribute.effectSpeedIndex);
                    }
                }
                //销毁探测图
                bmp.Dispose();
                // dbmp is released by its using block after the stay time and any blanking.
                Wait(act.attribute.stayTime * 1000, 300);
                //切出模式为“立即消失”，那么应当擦出当前画的静态节目
                if (act.attribute.clearTypeIndex == 0)
                {
                    lock (g)
                        g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
                }
            }
        }
        private void Snowing(ActAttribute act)
        {
            //取出画布
            Graphics g;
            // Nothing is cloned here. The snowing frames are drawn directly over whatever the area
            // shows.
            if (previewType == PreviewType.Foreground)
            {
                g = foregroundG;
            }
            else
            {
                g = bkgroundG;
            }
            //步长
            int step = 1;
            // This local autoStep shadows the field, so the effect always moves one row per frame
            // and ignores AutoStepAndSleep.
            int autoStep = 1;
            // GetSnowingBmp builds the source strip from act.bmp. The loop runs until step reaches
            // that strip's height, so the transition takes sbmp.Height - 1 frames whatever the
            // area size.
            Bitmap sbmp = LEDTools.BmpTools.GetSnowingBmp(act.bmp);
            while (previewing.flag && step < sbmp.Height)
            {
                // Once step passes the area height, the upper part shows sbmp from row sbmp.Height
                // - step. act.bmp is drawn below it at Top + sbmp.Height - step, starting from the
                // same source row.
                if (step >= displayRect.Height)
                {
                    lock (g)
                    {
                        g.DrawImage(sbmp, new Rectangle(displayRect.Left, displayRect.Top,
                                    sbmp.Width, sbmp.Height - step), new Rectangle(0, sbmp.Height - step,
                                    sbmp.Width, sbmp.Height - step), GraphicsUnit.Pixel);
                        g.DrawImage(act.bmp, new Rectangle(displayRect.Left, displayRect.Top + sbmp.Height - step,
                                    displayRect.Width, step - displayRect.Height), new Rectangle(
                                    0, sbmp.Height - step, sbmp.Width, step - displayRect.Height), GraphicsUnit.Pixel);

                    }
                }
                else
                {
                    lock (g)
                    {
                        // First phase: the bottom step rows of sbmp are drawn at the top of the
                        // area, so the strip appears to slide down into the area one row per
                        // frame.
                        g.DrawImage(sbmp, new Rectangle(displayRect.Left, displayRect.Top,
                                    sbmp.Width, step), new Rectangle(0, sbmp.Height - step,
                                    sbmp.Width, step), GraphicsUnit.Pixel);
                    }
                }
                //屏障等待并且卡住线程
                barrier.SignalAndWait();
                //画图步长累加
                step += autoStep;
                // The sleep is a fixed 10 ms; effectSpeedIndex has no effect on this transition's
                // speed.
                Thread.Sleep(10);
            }
            // After the strip has passed through, the area holds its picture for stayTime seconds
            // in 300 ms ticks.
            Wait(act.attribute.stayTime * 1000, 300);
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                lock (g)
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
            }
        }
        private void MoveLeft(ActAttribute act)
        {
            //取出画布
            Graphics g = null;
            Bitmap backgrounds = null;
            if (previewType == PreviewType.Foreground)
            {
                backgrounds = foregroundBmp;
                g = foregroundG;
            }
            else
            {
                backgrounds = bkgroundBmp;
                g = bkgroundG;
            }
            // The clone fixes the background pixels as they are when the effect starts. Each frame
            // shifts them left by step inside kimg and draws act.bmp's first step columns at the
            // right edge. With W = 300 and step = 120, canvas columns Left + 120 to Left + 299 go
            // to kimg 0 to 179, and act.bmp columns 0 to 119 go to 180 to 299.
            Bitmap bmp = (Bitmap)backgrounds.Clone();
            //步长
            int step = 1;
            //在两个图的基础上组装出一个图，然后分析出特技需要的参数，再根据显示区域决定绘图步长，再移动
            using (Bitmap kimg = new Bitmap(displayRect.Width, displayRect.Height))
            using (Graphics kg = Graphics.FromImage(kimg))
            {
                //根据节目区域计算实际步长和休眠毫秒数
                AutoStepAndSleep(Direction.Left);
                //画图
                while (previewing.flag && step < displayRect.Width)
                {
                    //在小 bitmap 对象上组装背景和前景
                    kg.Clear(Color.Black);
                    //绘制背景图
                    kg.DrawImage(bmp, new Rectangle(0, 0, displayRect.Width - step, displayRect.Height),
                        new Rectangle(displayRect.Left + step, displayRect.Top, displayRect.Width - step, displayRect.Height), GraphicsUnit.Pixel);
                    //绘出前景图
                    kg.DrawImage(act.bmp, new Rectangle(displayRect.Width - step, 0, step, displayRect.Height), new Rectangle(0, 0, step, displayRect.Height), GraphicsUnit.Pixel);

                    //锁住画布
                    lock (g)
                    {
                        //在主画布上画小 bitmap
                        g.DrawImage(kimg, displayRect.Left, displayRect.Top);
                    }
                    //屏障等待并且卡住线程
                    barrier.SignalAndWait();
                    //画图步长累加
                    step += autoStep;
                    // The whole frame is composed in kimg and copied to g once, so the lock on g
                    // covers only the single copy.
                    Thread.Sleep(autoSleep + act.attribute.effectSpeedIndex);
                }
                // The stay time starts as soon as step reaches the width. kimg still holds the
                // last frame at that point.
                Wait(act.attribute.stayTime * 1000, 300);
                //切出模式为“立即消失”，那么应当擦出当前画的静态节目
                if (act.attribute.clearTypeIndex == 0)
                {
                    // Blanking reuses kimg: it is cleared to black and copied over the area, with
                    // the same result as FillRectangle in the other routines.
                    kg.Clear(Color.Black);
                    lock (g)
                        g.DrawImage(kimg, displayRect.Left, displayRect.Top);
                }
            }
            //销毁探测图
            bmp.Dispose();
        }
        private void MoveRight(ActAttribute act)
        {
            Graphics g = null;
            Bitmap backgrounds = null;
            if (previewType == PreviewType.Foreground)
            {
                backgrounds = foregroundBmp;
                g = foregroundG;
            }
            else
            {
                backgrounds = bkgroundBmp;
                g = bkgroundG;
            }
            // The snapshot is copied into kimg shifted right by step, and act.bmp's last step
            // columns, from x = W - step, fill the left strip. With W = 300 and step = 120,
            // act.bmp columns 180 to 299 appear at kimg 0 to 119.
            Bitmap bmp = (Bitmap)backgrounds.Clone();
            //步长
            int step = 1;
            //根据节目区域计算实际步长和休眠毫秒数
            AutoStepAndSleep(Direction.Right);
            // kimg and kg stay in scope until the end of the method, so the blanking after Wait
            // can clear and copy kimg again.
            Bitmap kimg = new Bitmap(displayRect.Width, displayRect.Height);
            Graphics kg = Graphics.FromImage(kimg);
            //画图
            while (previewing.flag && step < displayRect.Width)
            {
                //在小 bitmap 对象上组装背景和前景
                kg.Clear(Color.Black);
                //绘制背景图
                kg.DrawImage(bmp, new Rectangle(step, 0, displayRect.Width - step, displayRect.Height),
                    new Rectangle(displayRect.Left, displayRect.Top, displayRect.Width - step, displayRect.Height),
                    GraphicsUnit.Pixel);
                //绘出前景图
                kg.DrawImage(act.bmp, new Rectangle(0, 0, step, displayRect.Height),
                    new Rectangle(displayRect.Width - step, 0, step, displayRect.Height), GraphicsUnit.Pixel);
                //锁住画布
                lock (g)
                {
                    //在主画布上画小 bitmap
                    g.DrawImage(kimg, displayRect.Left, displayRect.Top);
                }
                //屏障等待并且卡住线程
                barrier.SignalAndWait();
                //画图步长累加
                step += autoStep;
                // The sleep uses the width-based autoSleep from AutoStepAndSleep(Direction.Right).
                Thread.Sleep(autoSleep + act.attribute.effectSpeedIndex);
            }
            Wait(act.attribute.stayTime * 1000, 300);
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                // Blanking clears kimg to black and copies it over the area.
                kg.Clear(Color.Black);
                lock (g)
                    g.DrawImage(kimg, displayRect.Left, displayRect.Top);
            }
            //销毁探测图
            bmp.Dispose();
        }
        private void MoveDown(ActAttribute act)
        {
            //取出画布
            Graphics g = null;
            Bitmap backgrounds = null;
            if (previewType == PreviewType.Foreground)
            {
                backgrounds = foregroundBmp;
                g = foregroundG;
            }
            else
            {
                backgrounds = bkgroundBmp;
                g = bkgroundG;
            }
            // Vertical version of MoveRight. Snapshot rows Top to Bottom - step move down to y =
            // step in kimg, and act.bmp's last step rows fill the top. With H = 64 and step = 16,
            // act.bmp rows 48 to 63 appear at rows 0 to 15.
            Bitmap bmp = (Bitmap)backgrounds.Clone();
            //根据节目区域计算实际步长和休眠毫秒数
            AutoStepAndSleep(Direction.Down);
            //步长
            int step = 1;
            //在两个图的基础上组装出一个图，然后分析出特技需要的参数，再根据显示区域决定绘图步长，再移动
            //定义一个与节目区域大小相同的图，一个图形绘出对象
            Bitmap kimg = new Bitmap(displayRect.Width, displayRect.Height);
            // kg draws only into kimg; g receives the finished frame in one DrawImage under its
            // lock.
            Graphics kg = Graphics.FromImage(kimg);
            //画图
            while (previewing.flag && step < displayRect.Height)
            {
                //在小 bitmap 对象上组装背景和前景
                kg.Clear(Color.Black);
                //绘制背景图
                kg.DrawImage(bmp, new Rectangle(0, step, displayRect.Width, displayRect.Height - step),
                    new Rectangle(displayRect.Left, displayRect.Top,
                    displayRect.Width, displayRect.Height - step), GraphicsUnit.Pixel);

                //绘出前景图
                kg.DrawImage(act.bmp, new Rectangle(0, 0, displayRect.Width, step),
                    new Rectangle(0, displayRect.Height - step, displayRect.Width, step), GraphicsUnit.Pixel);
                //锁住画布
                lock (g)
                {
                    //在主画布上画小 bitmap
                    g.DrawImage(kimg, displayRect.Left, displayRect.Top);
                }
                //屏障等待并且卡住线程
                barrier.SignalAndWait();
                //画图步长累加
                step += autoStep;
                // The sleep uses the height-based autoSleep; areas under 100 pixels tall move one
                // row per frame.
                Thread.Sleep(autoSleep + act.attribute.effectSpeedIndex);
            }
            // After the loop, kimg still holds the last composed frame, which stays on the canvas
            // through Wait.
            Wait(act.attribute.stayTime * 1000, 300);
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                kg.Clear(Color.Black);
                lock (g)
                    g.DrawImage(kimg, displayRect.Left, displayRect.Top);
            }
            //销毁探测图
            bmp.Dispose();
        }
        private void MoveUp(ActAttribute act)
        {
            Graphics g = null;
            Bitmap backgrounds = null;
            if (previewType == PreviewType.Foreground)
            {
                backgrounds = foregroundBmp;
                g = foregroundG;
            }
            else
            {
                backgrounds = bkgroundBmp;
                g = bkgroundG;
            }
            // Snapshot rows move up by step, and act.bmp is drawn whole at y = H - step. kimg is
            // only H tall, so only act.bmp's top step rows are visible: with H = 64 and step = 16,
            // rows 0 to 15 appear at 48 to 63.
            Bitmap bmp = (Bitmap)backgrounds.Clone();
            //步长
            int step = 1;
            //根据节目区域计算实际步长和休眠毫秒数
            AutoStepAndSleep(Direction.Up);
            //定义一个与节目区域大小相同的图，一个图形绘出对象
            Bitmap kimg = new Bitmap(displayRect.Width, displayRect.Height);
            // kimg has the area's size, and it is this size that crops act.bmp in each frame.
            Graphics kg = Graphics.FromImage(kimg);
            //画图
            while (previewing.flag && step < displayRect.Height)
            {
                //在小 bitmap 对象上组装背景和前景
                kg.Clear(Color.Black);
                //绘制背景图
                kg.DrawImage(bmp, new Rectangle(0, 0, displayRect.Width, displayRect.Height - step),
                    new Rectangle(displayRect.Left, displayRect.Top + step,
                    displayRect.Width, displayRect.Height - step), GraphicsUnit.Pixel);
                //绘出前景图
                kg.DrawImage(act.bmp, 0, displayRect.Height - step);
                //锁住画布
                lock (g)
                {
                    //在主画布上画小 bitmap
                    g.DrawImage(kimg, displayRect.Left, displayRect.Top);
                }
                //屏障等待并且卡住线程
                barrier.SignalAndWait();
                //画图步长累加
                step += autoStep;
                // Frame delay is autoSleep plus effectSpeedIndex milliseconds, as in the other
                // Move routines.
                Thread.Sleep(autoSleep + act.attribute.effectSpeedIndex);
            }
            Wait(act.attribute.stayTime * 1000, 300);
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                // Blanking clears kimg and copies it over the area.
                kg.Clear(Color.Black);
                lock (g)
                    g.DrawImage(kimg, displayRect.Left, displayRect.Top);
            }
            //销毁探测图
            bmp.Dispose();
        }
        private void Slidingscreen(ActAttribute act, Direction direction)
        {
            Graphics g;
            if (previewType == PreviewType.Foreground)
            {
                g = foregroundG;
            }
            else
            {
                g = bkgroundG;
            }
            //步长
            int step = 1;
            // This local autoStep of 2 shadows the field, so every direction moves two pixels per
            // frame regardless of the area size, with a fixed 10 ms sleep.
            int autoStep = 2;
            // srcRect holds the canvas rectangles and dstRect the matching act.bmp rectangles,
            // because DrawImage below takes the destination first. No background is composed:
            // act.bmp is painted straight over whatever the area shows, growing from one side.
            Rectangle[] srcRect = null;
            Rectangle[] dstRect = null;
            bool bflag = true;
            while (previewing.flag && bflag != false)
            {
                switch (direction)
                {
                    case Direction.Up:
                        // Up reveals act.bmp from the bottom edge upward, with its bottom step
                        // rows at the bottom of the area. step is advanced before the test, so
                        // with Height 100 frames are drawn for step 1, 3, …, 99, which is 50
                        // frames.
                        srcRect = new Rectangle[] { new Rectangle(displayRect.Left, displayRect.Top + displayRect.Height - step, displayRect.Width, step) };
                        dstRect = new Rectangle[] { new Rectangle(0, act.bmp.Height - step, act.bmp.Width, step) };
                        step += autoStep;
                        bflag = step < displayRect.Height;
                        break;
                    case Direction.Down:
                        // Down reveals act.bmp from the top edge, showing its top step rows.
                        srcRect = new Rectangle[] { new Rectangle(displayRect.Left, displayRect.Top, displayRect.Width, step) };
                        dstRect = new Rectangle[] { new Rectangle(0, 0, act.bmp.Width, step) };
                        step += autoStep;
                        bflag = step < displayRect.Height;
                        break;
                    case Direction.Left:
                        // Left reveals act.bmp from the right edge, showing its rightmost step
                        // columns; Right, below, reveals it from the left edge.
                        srcRect = new Rectangle[] { new Rectangle(displayRect.Right - step, displayRect.Top, step, displayRect.Height) };
                        dstRect = new Rectangle[] { new Rectangle(act.bmp.Width - step, 0, step, act.bmp.Height) };
                        step += autoStep;
                        bflag = step < displayRect.Width;
                        break;
                    case Direction.Right:
                        srcRect = new Rectangle[] { new Rectangle(displayRect.Left, displayRect.Top, step, displayRect.Height) };
                        dstRect = new Rectangle[] { new Rectangle(0, 0, step, act.bmp.Height) };
                        step += autoStep;
                        bflag = step < displayRect.Width;
                        break;
                    case Direction.BottomRight:
                        // The corner variants draw two rectangles per frame, a vertical strip and
                        // a horizontal band from the named sides, so the revealed part is
                        // L-shaped. BottomRight grows from the left and top edges toward the
                        // bottom-right corner.
                        srcRect = new Rectangle[] { new Rectangle(displayRect.Left, displayRect.Top, step, displayRect.Height),
                    new Rectangle(displayRect.Left, displayRect.Top, displayRect.Width, step)};
                        dstRect = new Rectangle[] { new Rectangle(0, 0, step, act.bmp.Height), new Rectangle(0, 0,
                    act.bmp.Width, step)};
                        step += autoStep;
                        // Corner variants stop when step reaches the smaller of width and height.
                        // For a 128 × 32 area, step runs 1, 3, …, 31, which is 16 frames.
                        bflag = step < displayRect.Width && step < displayRect.Height;
                        break;
                    case Direction.TopRight:
                        // TopRight pairs the left strip with a band at the bottom, growing toward
                        // the top-right corner.
                        srcRect = new Rectangle[] { new Rectangle(displayRect.Left, displayRect.Top, step, displayRect.Height),
                    new Rectangle(displayRect.Left, displayRect.Bottom - step, displayRect.Width, step)};
                        dstRect = new Rectangle[] { new Rectangle(0, 0, step, act.bmp.Height), new Rectangle(0, act.bmp.Height - step,
                    act.bmp.Width, step)};
                        step += autoStep;
                        bflag = step < displayRect.Width && step < displayRect.Height;
                        break;
                    case Direction.TopLeft:
                        // TopLeft pairs the right strip with the bottom band.
                        srcRect = new Rectangle[] { new Rectangle(displayRect.Right - step, displayRect.Top, step, displayRect.Height),
                    new Rectangle(displayRect.Left, displayRect.Bottom - step, displayRect.Width, step)};
                        dstRect = new Rectangle[] { new Rectangle(act.bmp.Width - step, 0, step, act.bmp.Height), new Rectangle(0, act.bmp.Height - step,
                    act.bmp.Width, step)};
                        step += autoStep;
                        bflag = step < displayRect.Width && step < displayRect.Height;
                        break;
                    case Direction.BottomLeft:
                        // BottomLeft pairs the right strip with the top band.
                        srcRect = new Rectangle[] { new Rectangle(displayRect.Right - step, displayRect.Top, step, displayRect.Height),
                    new Rectangle(displayRect.Left, displayRect.Top, displayRect.Width, step)};
                        dstRect = new Rectangle[] { new Rectangle(act.bmp.Width - step, 0, step, act.bmp.Height), new Rectangle(0, 0,
                    act.bmp.Width, step)};
                        step += autoStep;
                        bflag = step < displayRect.Width && step < displayRect.Height;
                        break;
                }
                lock (g)
                {
                    // One DrawImage is made per rectangle pair, all under a single lock, so a
                    // frame's strips reach the canvas together.
                    for (int i = 0; i < srcRect.Length; i++)
                    {
                        g.DrawImage(act.bmp, srcRect[i], dstRect[i], GraphicsUnit.Pixel);
                    }
                }
                barrier.SignalAndWait();
                Thread.Sleep(10);
            }
            // The area holds the revealed image through Wait, which keeps signalling the barrier.
            Wait(act.attribute.stayTime * 1000, 300);
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                lock (g)
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
            }
        }
        private void Flicker(ActAttribute act)
        {
            Graphics g;
            if (previewType == PreviewType.Foreground)
            {
                g = foregroundG;
            }
            else
            {
                g = bkgroundG;
            }

            // Runs three on/off cycles, then shows the image for good. Each cycle draws act.bmp,
            // signals, waits, blanks, waits and signals again, so every cycle counts as two
            // barrier phases plus Wait's own signals.
            for (int i = 0; i < 3; i++)
            {

                lock (g)
                    g.DrawImage(act.bmp, displayRect.Left, displayRect.Top);
                barrier.SignalAndWait();
                // Each half-cycle lasts effectSpeedIndex × 50 + 200 ms, counted in 50 ms ticks.
                // Index 0 gives 200 / 50 = 4 ticks; index 4 gives 400 / 50 = 8 ticks.
                Wait(act.attribute.effectSpeedIndex * 50 + 200, 50);
                lock (g)
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
                // The blank half-cycle lasts exactly as long as the visible one.
                Wait(act.attribute.effectSpeedIndex * 50 + 200, 50);
                barrier.SignalAndWait();
            }
            lock (g)
                g.DrawImage(act.bmp, displayRect.Left, displayRect.Top);
            // The final draw is signalled as its own phase before the stay time starts.
            barrier.SignalAndWait();
            Wait(act.attribute.stayTime * 1000, 300);
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                lock (g)
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
                // Blanking here is followed by a barrier signal, so the cleared area counts as a
                // frame.
                barrier.SignalAndWait();
            }
        }
        private void Wait(int miliSeconds, int period = 300)
        {

            // The timer is created stopped (dueTime -1), so its callback cannot fire before
            // timerTickCount is reset. Change(0, period) then starts it with a first tick straight
            // away.
            using (System.Threading.Timer t = new Timer(ThreadTimerProc, null, -1, period))
            {
                timerTickCount = 0;
                t.Change(0, period);
                // The tick target is the integer quotient miliSeconds / period: 3000 / 300 gives
                // 10 ticks. A duration shorter than one period gives 0, so the loop body never
                // runs and nothing is signalled.
                while (previewing.flag && timerTickCount < miliSeconds / period)
                {
                    // Signalling on every pass keeps the barrier moving while this area holds its
                    // picture, so the other participants keep animating during the stay.
                    barrier.SignalAndWait();
                    Thread.Sleep(1);
                }
                // Stops the timer before the using block disposes it.
                t.Change(-1, period);
            }
        }
        private void ImmediatelyShow(ActAttribute act)
        {
            Graphics g;
            if (previewType == PreviewType.Foreground)
            {
                g = foregroundG;
            }
            else
            {
                g = bkgroundG;
            }
            // Locks g and then act.bmp, in that order, while copying the whole image once at the
            // area's top-left corner.
            lock (g)
                lock (act.bmp)
                    g.DrawImage(act.bmp, displayRect.Left, displayRect.Top);
            // A single barrier signal marks the one-frame transition.
            barrier.SignalAndWait();
            // The image is shown for 300 + effectSpeedIndex × 20 + stayTime × 1000 ms, counted in
            // 300 ms ticks. Speed 5 and stay 2 give 2400 / 300 = 8 ticks.
            Wait(300 + act.attribute.effectSpeedIndex * 20 + act.attribute.stayTime * 1000, 300);
            if (act.attribute.clearTypeIndex == 0)
            {
                lock (g)
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
                // As in Flicker, the blanked area is signalled as a frame of its own.
                barrier.SignalAndWait();
            }
        }
        private void SideToCenter(ActAttribute act, SideToCenterDirection direction)
        {
            //取出画布
            Graphics g;
            if (previewType == PreviewType.Foreground)
            {
                g = foregroundG;
            }
            else
            {
                g = bkgroundG;
            }
            // stepInit is the inset of a black rectangle painted over a freshly drawn act.bmp. It
            // starts at 10 pixels and grows by step = 2 each frame, so the visible part is a set
            // of border strips growing inward from the chosen sides.
            int step = 2;
            Rectangle rect = displayRect;
            bool f = true;
            //抠图时的初始依据
            int stepInit = 10;
            Size bmpSize;
            Point bmpLocation;
            //有原始图，就以原始图的尺寸为依据，否则就要以预览区域的尺寸为依据了
            if (act.bmpOrgin != null)
            {
                // When an original image exists, the geometry follows its size, centred in the
                // area. A 100 × 40 original in a 128 × 64 area sits at Left + 14, Top + 12.
                bmpSize = act.bmpOrgin.Size;
                bmpLocation = new Point(displayRect.Left + (displayRect.Width - bmpSize.Width) / 2, displayRect.Top + (displayRect.Height - act.bmpOrgin.Height) / 2);
            }
            else
            {
                // Without an original image, the black rectangle is inset from the whole area.
                bmpSize = displayRect.Size;
                bmpLocation = displayRect.Location;
            }
            while (previewing.flag)
            {
                if (!f)
                {
                    break;
                }
                lock (g)
                {
                    // The full image is redrawn every frame, so each smaller black rectangle
                    // uncovers more of it.
                    g.DrawImage(act.bmp, displayRect.Left, displayRect.Top);
                }
                switch (direction)
                {
                    case SideToCenterDirection.Horizontal:
                        // Horizontal keeps the full height and insets only the left and right, so
                        // the loop ends through the width test.
                        rect = new Rectangle(new Point(bmpLocation.X + stepInit, bmpLocation.Y), new Size(bmpSize.Width - stepInit * 2, bmpSize.Height));
                        break;
                    case SideToCenterDirection.Vertical:
                        rect = new Rectangle(new Point(bmpLocation.X, bmpLocation.Y + stepInit),
                            new Size(bmpSize.Width, bmpSize.Height - stepInit * 2));
                        break;
                    case SideToCenterDirection.Both:
                        // Both insets all four sides, so the loop ends when the smaller dimension
                        // is used up.
                        rect = new Rectangle(new Point(bmpLocation.X + stepInit, bmpLocation.Y + stepInit),
                            new Size(bmpSize.Width - stepInit * 2, bmpSize.Height - stepInit * 2));
                        break;
                    default:
                        break;
                }
                //抠图结束
                f = rect.Width > 0 && rect.Height > 0;
                if (f)
                {
                    lock (g)
                        g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), rect);
                }
                // The frame is signalled even when no black rectangle was drawn, so the final full
                // image also counts as a phase.
                barrier.SignalAndWait();
                stepInit += step;
                Thread.Sleep(10);
            }
            Wait(act.attribute.stayTime * 1000, 300);
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                lock (g)
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
            }
        }
        private void CloseScroll(ActAttribute act)
        {
            //取出画布
            Graphics g;
            if (previewType == PreviewType.Foreground)
            {
                g = foregroundG;
            }
            else
            {
                g = bkgroundG;
            }
            int step = 1;
            Rectangle rect = displayRect;
            // rect starts one pixel inside each side of the area and narrows by one pixel per side
            // per frame. It marks the part of act.bmp not yet shown; the shown part grows inward
            // from both edges toward the centre.
            rect.Inflate(-1, 0);
            bool f = true;
            GraphicsPath gp = null;
            Point[] polygonPoints = null;
            Region r = null;
            while (previewing.flag && f != false)
            {
                lock (g)
                {
                    // While rect has not reached the centre column, the clip excludes its polygon
                    // so DrawImage paints act.bmp only outside it. Red one-pixel lines are drawn
                    // at both of its edges before the image is drawn.
                    if (rect.X != displayRect.X + displayRect.Width / 2)
                    {
                        polygonPoints = new Point[] { 
                            rect.Location,new Point(rect.Left,rect.Bottom),new Point(rect.Right,rect.Bottom),new 
                                Point(rect.Right,rect.Top)
                        };
                        gp = new GraphicsPath();
                        gp.AddPolygon(polygonPoints);
                        r = new Region(gp);
                        // Calling ResetClip before ExcludeClip stops exclusions from piling up
                        // across frames, since the clip lives on the shared Graphics.
                        g.ResetClip();
                        g.ExcludeClip(r);
                        g.DrawLine(new Pen(new SolidBrush(Color.Red)), new Point(rect.Left - 1, rect.Top), new Point(rect.Left - 1, rect.Bottom - 1));
                        g.DrawLine(new Pen(new SolidBrush(Color.Red)), new Point(rect.Right, rect.Top), new Point(rect.Right, rect.Bottom - 1));
                    }
                    else
                    {
                        // At the centre column the clip is reset and the whole image is drawn.
                        // rect.X moves by one from Left + 1, so it meets the centre exactly
                        // whenever the area is at least 2 pixels wide, unless previewing stops
                        // first.
                        g.ResetClip();

                    }
                    g.DrawImage(act.bmp, displayRect.Left, displayRect.Top);
                }
                rect.X += step;
                rect.Width -= step * 2;
                // For a width of 200 the centre is Left + 100. rect.X runs from Left + 1 to Left +
                // 100, giving 100 frames.
                f = rect.X <= displayRect.X + displayRect.Width / 2;
                barrier.SignalAndWait();
                Thread.Sleep(10);
            }
            // The stay time starts after the frame in which the whole image was drawn unclipped.
            Wait(act.attribute.stayTime * 1000, 300);
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                lock (g)
                {

                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
                }
            }
        }
        private void OpenScroll(ActAttribute act)
        {
            //取出画布
            Graphics g;
            if (previewType == PreviewType.Foreground)
            {
                g = foregroundG;
            }
            else
            {
                g = bkgroundG;
            }
            int step = 1;
            Rectangle rect = displayRect;
            // rect begins as the single centre column and widens by one pixel per side per frame.
            // Each frame copies the matching columns of act.bmp, read at x = rect.X - Left, onto
            // the canvas.
            rect.X = displayRect.Left + displayRect.Width / 2;
            rect.Width = 1;
            bool f = true;
            while (previewing.flag && f != false)
            {
                lock (g)
                {
                    g.DrawImage(act.bmp, rect, new Rectangle(rect.X - displayRect.Left, 0, rect.Width, rect.Height), GraphicsUnit.Pixel);
                    //画出红色竖线
                    if (rect.Width < displayRect.Width - 2)
                    {
                        // The red edge lines are drawn only while rect is narrower than the area
                        // minus 2, so the last frames show the image without them.
                        g.DrawLine(new Pen(new SolidBrush(Color.Red)), rect.Location, new Point(rect.Left, rect.Bottom - 1));
                        g.DrawLine(new Pen(new SolidBrush(Color.Red)), new Point(rect.Right, rect.Top), new Point(rect.Right, rect.Bottom - 1));
                    }
                }
                rect.X -= step;
                rect.Width += step * 2;
                // For a width of 200, rect.X runs from Left + 100 down to Left, giving 101 frames.
                f = rect.X >= displayRect.X;
                barrier.SignalAndWait();
                Thread.Sleep(10);
            }
            // The image stays for stayTime seconds before the optional blanking.
            Wait(act.attribute.stayTime * 1000, 300);
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                lock (g)
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
            }
        }
        private unsafe void LaserDown(ActAttribute act)
        {
            //取出画布
            Graphics g;
            if (previewType == PreviewType.Foreground)
            {
                g = foregroundG;
            }
            else
            {
                g = bkgroundG;
            }
            int step = 1;
            //在显示区画图
            int curHight = 1;
            // LockBits is taken on a clone, so act.bmp stays unlocked for the DrawImage calls
            // below. Pixels are read as 24-bit RGB: 3 bytes per pixel in blue, green, red order,
            // with row r starting at r × Stride.
            Bitmap bmp = act.bmp.Clone() as Bitmap;
            System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            byte* ptr = (byte*)bmpData.Scan0;
            int address = 0;
            // curHight counts revealed rows, from 1 up to act.bmp.Height, one per frame with a 10
            // ms sleep.
            while (previewing.flag && curHight <= act.bmp.Height)
            {
                lock (g)
                {
                    // The bottom curHight rows of the image go to the bottom of the area, and
                    // everything above them is filled black.
                    g.DrawImage(act.bmp, new Rectangle(displayRect.Left, displayRect.Bottom - curHight, displayRect.Width, curHight), new Rectangle(0, displayRect.Height - curHight, displayRect.Width, curHight), GraphicsUnit.Pixel);
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), new Rectangle(displayRect.Left, displayRect.Top, displayRect.Width, displayRect.Height - curHight));
                    for (int i = 0; i < displayRect.Width; i++)
                    {
                        // Each column's beam colour comes from the topmost revealed row, H -
                        // curHight. With H = 64 and curHight = 10 that is row 54, and the beam
                        // runs from the area's top down to Bottom - 10.
                        address = (displayRect.Height - curHight) * bmpData.Stride + i * 3;
                        // Pure black pixels cast no beam, leaving the black fill in that column.
                        if (ptr[address] == 0 && ptr[address + 1] == 0 && ptr[address + 2] == 0)
                        {
                            continue;
                        }
                        // Builds an opaque colour: 0xff000000 sets alpha to 255, and the red,
                        // green and blue bytes go to bits 16, 8 and 0.
                        Color color = Color.FromArgb(unchecked((int)0xff000000) + (ptr[address + 2] << 16) + (ptr[address + 1] << 8) + ptr[address]);
                        using (Pen pen = new Pen(color)) g.DrawLine(pen, new Point(displayRect.Left + i, displayRect.Top), new Point(displayRect.Left + i, displayRect.Bottom - curHight));
                    }
                }
                barrier.SignalAndWait();
                Thread.Sleep(10);
                curHight += step;
            }
            // The clone is unlocked and disposed after the last frame, before the stay time
            // begins.
            bmp.UnlockBits(bmpData);
            bmp.Dispose();
            Wait(act.attribute.stayTime * 1000, 300);
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                lock (g)
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
            }
        }
        private unsafe void LaserUp(ActAttribute act)
        {
            //取出画布
            Graphics g;
            if (previewType == PreviewType.Foreground)
            {
                g = foregroundG;
            }
            else
            {
                g = bkgroundG;
            }
            int step = 1;
            //在显示区画图
            int curHight = 1;
            Bitmap bmp = act.bmp.Clone() as Bitmap;
            System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            byte* ptr = (byte*)bmpData.Scan0;
            int address = 0;
            while (previewing.flag && curHight <= act.bmp.Height)
            {
                lock (g)
                {
                    // Mirror of LaserDown. The top curHight rows are shown and the rest blacked
                    // out; each column's beam colour comes from row curHight - 1, the lowest
                    // revealed row, and runs from Top + curHight to Bottom - 1.
                    g.DrawImage(act.bmp, new Rectangle(displayRect.Left, displayRect.Top, displayRect.Width, curHight), new Rectangle(0, 0, displayRect.Width, curHight), GraphicsUnit.Pixel);
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), new Rectangle(displayRect.Left, displayRect.Top + curHight, displayRect.Width, displayRect.Height - curHight));
                    for (int i = 0; i < displayRect.Width; i++)
                    {
                        address = (curHight - 1) * bmpData.Stride + i * 3;
                        if (ptr[address] == 0 && ptr[address + 1] == 0 && ptr[address + 2] == 0)
                        {
                            continue;
                        }
                        Color color = Color.FromArgb(unchecked((int)0xff000000) + (ptr[address + 2] << 16) + (ptr[address + 1] << 8) + ptr[address]);
                        using (Pen pen = new Pen(color)) g.DrawLine(pen, new Point(displayRect.Left + i, displayRect.Top + curHight), new Point(displayRect.Left + i, displayRect.Bottom - 1));
                    }
                }
                barrier.SignalAndWait();
                Thread.Sleep(10);
                curHight += step;
            }
            bmp.UnlockBits(bmpData);
            bmp.Dispose();
            // The stay time and optional blanking follow the last frame, as in LaserDown.
            Wait(act.attribute.stayTime * 1000, 300);
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                lock (g)
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
            }
        }
        private unsafe void LaserRight(ActAttribute act)
        {
            //取出画布
            Graphics g;
            if (previewType == PreviewType.Foreground)
            {
                g = foregroundG;
            }
            else
            {
                g = bkgroundG;
            }
            int step = 1;
            //在显示区画图
            int curHight = 1;
            Bitmap bmp = act.bmp.Clone() as Bitmap;
            System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            byte* ptr = (byte*)bmpData.Scan0;
            int address = 0;
            // Here curHight counts columns, up to act.bmp.Width. The image's right curHight
            // columns are shown at the area's right edge.
            while (previewing.flag && curHight <= act.bmp.Width)
            {
                lock (g)
                {
                    g.DrawImage(act.bmp, new Rectangle(displayRect.Right - curHight, displayRect.Top, curHight,
                        displayRect.Height), new Rectangle(act.bmp.Width - curHight, 0, curHight, displayRect.Height),
                        GraphicsUnit.Pixel);
                    // The black band's width is act.bmp.Width - curHight, measured from Left, so
                    // it meets the revealed part when act.bmp is as wide as the area.
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), new Rectangle(displayRect.Left, displayRect.Top, act.bmp.Width - curHight, displayRect.Height));
                    // On the last column nothing remains to the left of the image, and the index
                    // Width - curHight - 1 would be -1, so no beams are drawn.
                    if (curHight != act.bmp.Width)
                    {
                        for (int i = 0; i < displayRect.Height; i++)
                        {
                            // Row i's beam colour comes from the column just left of the revealed
                            // part. With width 128 and curHight 28 that is column 99, and the beam
                            // runs from Left to Right - 28.
                            address = i * bmpData.Stride + (act.bmp.Width - curHight - 1) * 3;
                            if (ptr[address] == 0 && ptr[address + 1] == 0 && ptr[address + 2] == 0)
                            {
                                continue;
                            }
                            Color color = Color.FromArgb(unchecked((int)0xff000000) + (ptr[address + 2] << 16) + (ptr[address + 1] << 8) + ptr[address]);
                            using (Pen pen = new Pen(color)) g.DrawLine(pen, new Point(displayRect.Left, displayRect.Top + i), new Point(displayRect.Right - curHight, displayRect.Top + i));
                        }
                    }
                }
                barrier.SignalAndWait();
                Thread.Sleep(10);
                curHight += step;
            }
            bmp.UnlockBits(bmpData);
            bmp.Dispose();
            Wait(act.attribute.stayTime * 1000, 300);
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                lock (g)
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
            }
        }
        private unsafe void LaserLeft(ActAttribute act)
        {
            Graphics g;
            if (previewType == PreviewType.Foreground)
            {
                g = foregroundG;
            }
            else
            {
                g = bkgroundG;
            }
            int step = 1;
            //在显示区画图
            int curHight = 1;
            Bitmap bmp = act.bmp.Clone() as Bitmap;
            System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            byte* ptr = (byte*)bmpData.Scan0;
            int address = 0;
            while (previewing.flag && curHight <= act.bmp.Width)
            {
                lock (g)
                {
                    // The left curHight columns are revealed. Row i's beam colour is taken from
                    // column curHight - 1, the last revealed column, and drawn from Left +
                    // curHight to Right - 1.
                    g.DrawImage(act.bmp, new Rectangle(displayRect.Left, displayRect.Top, curHight,
                        displayRect.Height), new Rectangle(0, 0, curHight, displayRect.Height),
                        GraphicsUnit.Pixel);
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), new Rectangle(displayRect.Left + curHight, displayRect.Top, displayRect.Width - curHight, displayRect.Height));
                    // Beams stop on the final column, when the image covers the whole area.
                    if (curHight != act.bmp.Width)
                    {
                        for (int i = 0; i < displayRect.Height; i++)
                        {
                            address = i * bmpData.Stride + (curHight - 1) * 3;
                            if (ptr[address] == 0 && ptr[address + 1] == 0 && ptr[address + 2] == 0)
                            {
                                continue;
                            }
                            Color color = Color.FromArgb(unchecked((int)0xff000000) + (ptr[address + 2] << 16) + (ptr[address + 1] << 8) + ptr[address]);
                            using (Pen pen = new Pen(color)) g.DrawLine(pen, new Point(displayRect.Left + curHight, displayRect.Top + i), new Point(displayRect.Right - 1, displayRect.Top + i));
                        }
                    }
                }
                barrier.SignalAndWait();
                Thread.Sleep(10);
                curHight += step;
            }
            bmp.UnlockBits(bmpData);
            bmp.Dispose();
            Wait(act.attribute.stayTime * 1000, 300);
            
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                lock (g)
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
            }
        }
        private void Stretch(ActAttribute act, Direction direction)
        {
            //取出画布
            Graphics g;
            if (previewType == PreviewType.Foreground)
            {
                g = foregroundG;
            }
            else
            {
                g = bkgroundG;
            }
            int step = 1;
            Bitmap bmp = null;
            bool flag = true;
            bool flag1 = false;
            bool flag2 = false;
            //伸展过程中所用变量
            int k = 0;
            // kx = 2.1 is the starting stretch factor. bmp is act.bmp scaled by it along the
            // direction; for example, a 200-pixel width becomes (int)(200 × 2.1) = 420.
            float kx = 2.1f;
            switch (direction)
            {
                case Direction.Left:
                    k = displayRect.Right;
                    bmp = new Bitmap((int)(act.bmp.Width * kx), act.bmp.Height);
                    break;
                case Direction.Right:
                    k = displayRect.Left;
                    bmp = new Bitmap((int)(act.bmp.Width * kx), act.bmp.Height);
                    break;
                case Direction.Up:
                    k = displayRect.Bottom;
                    bmp = new Bitmap(act.bmp.Width, (int)(act.bmp.Height * kx));
                    break;
                case Direction.Down:
                    k = displayRect.Top;
                    bmp = new Bitmap(act.bmp.Width, (int)(act.bmp.Height * kx));
                    break;
                default:
                    break;
            }
            using (Graphics tbc = Graphics.FromImage(bmp))
            {
                // This scaled copy is drawn once and then only read while it slides in.
                tbc.DrawImage(act.bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            }
            // Runs in two phases. While flag1 is false, the stretched bmp slides in one pixel per
            // frame. When k reaches the far edge, flag1 turns true and the inner loop shrinks the
            // stretch back toward a factor of 1.
            while (previewing.flag && flag != false)
            {
                if (flag1)
                {
                    #region 恒定节奏出来
                    Bitmap bit = null;
                    float klen = 0.01f;
                    int bmpw = 0;
                    int bmph = 0;
                    while (previewing.flag && flag != false)
                    {
                        // kx falls by 0.01 per frame, starting at 2.09. Once it drops below 1,
                        // about 110 frames later, act.bmp's own size is used and flag2 is set.
                        kx -= klen;
                        // flag2 was set on the previous frame. The plain act.bmp is drawn once and
                        // flag is cleared, which ends both loops after this frame's switch.
                        if (flag2)
                        {
                            lock (g)
                            {
                                g.DrawImage(act.bmp, displayRect.Left, displayRect.Top);
                            }
                            barrier.SignalAndWait();
                            Thread.Sleep(10);
                            flag = false;
                        }
                        switch (direction)
                        {
                            case Direction.Left:
                                if (kx < 1)
                                {
                                    bmpw = act.bmp.Width;
                                    flag2 = true;
                                }
                                else
                                {
                                    bmpw = (int)(act.bmp.Width * kx);
                                }
                                // A new bitmap is created at the current scale each frame and
                                // disposed once it has been drawn.
                                bit = new Bitmap(bmpw, act.bmp.Height);
                                using (Graphics bc = Graphics.FromImage(bit))
                                {
                                    bc.DrawImage(act.bmp, new Rectangle(0, 0, bit.Width, bit.Height));
                                }

                                lock (g)
                                {
                                    //最后一次是取出完全的图像
                                    g.DrawImage(bit, displayRect, new Rectangle(0, 0, displayRect.Width, displayRect.Height), GraphicsUnit.Pixel);
                                }
                                bit.Dispose();
                                barrier.SignalAndWait();
                                Thread.Sleep(10);
                                break;
                            case Direction.Right:
                                if (kx < 1)
                                {
                                    bmpw = act.bmp.Width;
                                    flag2 = true;
                                }
                                else
                                {
                                    bmpw = (int)(act.bmp.Width * kx);
                                }
                                // For Right, the canvas shows the rightmost W columns of the
                                // current scaled image, so the image settles toward its right
                                // side. With act.bmp 200 wide and kx 1.5, bit is 300 wide and
                                // columns 100 to 299 are shown.
                                bit = new Bitmap(bmpw, act.bmp.Height);
                                using (Graphics bc = Graphics.FromImage(bit))
                                {
                                    bc.DrawImage(act.bmp, new Rectangle(0, 0, bit.Width, bit.Height));
                                }
                                lock (g)
                                {
                                    //最后一次是取出完全的图像
                                    g.DrawImage(bit, displayRect, new Rectangle(bit.Width - displayRect.Width, 0, displayRect.Width, displayRect.Height), GraphicsUnit.Pixel);
                                }
                                bit.Dispose();
                                barrier.SignalAndWait();
                                Thread.Sleep(10);
                                break;
                            case Direction.Up:
                                if (kx < 1)
                                {
                                    bmph = act.bmp.Height;
                                    flag2 = true;
                                }
                                else
                                {
                                    bmph = (int)(act.bmp.Height * kx);
                                }
                                // For Up, the top H rows of the scaled image are shown.
                                bit = new Bitmap(act.bmp.Width, bmph);
                                using (Graphics bc = Graphics.FromImage(bit))
                                {
                                    bc.DrawImage(act.bmp, new Rectangle(0, 0, bit.Width, bit.Height));
                                }
                                lock (g)
                                {
                                    //最后一次是取出完全的图像
                                    g.DrawImage(bit, displayRect, new Rectangle(0, 0, displayRect.Width, displayRect.Height), GraphicsUnit.Pixel);
                                }
                                bit.Dispose();
                                barrier.SignalAndWait();
                                Thread.Sleep(10);
                                break;
                            case Direction.Down:
                                if (kx < 1)
                                {
                                    bmph = act.bmp.Height;
                                    flag2 = true;
                                }
                                else
                                {
                                    bmph = (int)(act.bmp.Height * kx);
                                }
                                // For Down, the bottom H rows of the scaled image are shown,
                                // mirroring the Right case vertically.
                                bit = new Bitmap(act.bmp.Width, bmph);
                                using (Graphics bc = Graphics.FromImage(bit))
                                {
                                    bc.DrawImage(act.bmp, new Rectangle(0, 0, bit.Width, bit.Height));
                                }
                                lock (g)
                                {
                                    //最后一次是取出完全的图像
                                    g.DrawImage(bit, displayRect, new Rectangle(0, bit.Height - displayRect.Height, displayRect.Width, displayRect.Height), GraphicsUnit.Pixel);
                                }
                                bit.Dispose();
                                barrier.SignalAndWait();
                                Thread.Sleep(10);
                                break;
                            default:
                                break;
                        }
                    }
                    #endregion
                }
                else
                {
                    lock (g)
                    {
                        switch (direction)
                        {
                            case Direction.Left:
                                g.DrawImage(bmp, new Rectangle(k, displayRect.Top,
                                    displayRect.Right - k, displayRect.Height),
                                    new Rectangle(0, 0, displayRect.Right - k, displayRect.Height), GraphicsUnit.Pixel);
                                k -= step;
                                flag1 = k == displayRect.Left;
                                break;
                            case Direction.Right:
                                // Right: the span from Left to k shows the rightmost k - Left
                                // columns of the stretched bmp, so the image enters from the left,
                                // right end first. k grows by one each frame until it equals
                                // displayRect.Right.
                                g.DrawImage(bmp, new Rectangle(displayRect.Left, displayRect.Top,
                                    k - displayRect.Left, displayRect.Height),
                                    new Rectangle(bmp.Width - (k - displayRect.Left), 0, k - displayRect.Left, displayRect.Height), GraphicsUnit.Pixel);
                                k += step;
                                // The equality test works because k moves by exactly one from
                                // Left.
                                flag1 = k == displayRect.Right;
                                break;
                            case Direction.Up:
                                g.DrawImage(bmp, new Rectangle(displayRect.Left, k, displayRect.Width,
                                    displayRect.Bottom - k),
                                    new Rectangle(0, 0, displayRect.Width, displayRect.Bottom - k), GraphicsUnit.Pixel);
                                k -= step;
                                flag1 = k == displayRect.Top;
                                break;
                            case Direction.Down:
                                // Down: the span from Top to k shows the bottom k - Top rows of
                                // bmp. k grows by one until it equals Bottom.
                                g.DrawImage(bmp, new Rectangle(displayRect.Left, displayRect.Top, displayRect.Width, k - displayRect.Top),
                                    new Rectangle(0, bmp.Height - (k - displayRect.Top), displayRect.Width, k - displayRect.Top), GraphicsUnit.Pixel);
                                k += step;
                                flag1 = k == displayRect.Bottom;
                                break;
                            default:
                                break;
                        }

                    }
                }
                // This signal also runs once more after the inner loop ends, adding one phase
                // before the stay time.
                barrier.SignalAndWait();
                Thread.Sleep(10);
            }
            Wait(act.attribute.stayTime * 1000, 300);
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                lock (g)
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
            }
        }
        private void Diamond(ActAttribute act)
        {
            //取出画布
            Graphics g;
            if (previewType == PreviewType.Foreground)
            {
                g = foregroundG;
            }
            else
            {
                g = bkgroundG;
            }
            // The diamond's vertices sit at the midpoints of the area's edges. Each frame the clip
            // excludes the diamond, so act.bmp appears only in the four corners, and the diamond
            // shrinks by one pixel at each vertex per frame.
            Point[] polygonPoints = new Point[] 
                { 
                    new Point(displayRect.Left + displayRect.Width/2,displayRect.Top),new 
                        Point(displayRect.Right,displayRect.Top + displayRect.Height/2),
                        new Point(displayRect.Left + displayRect.Width/2,displayRect.Bottom),
                        new Point(displayRect.Left,displayRect.Top + displayRect.Height/2)
                };
            int step = 1;
            GraphicsPath gp = null;
            Region r = null;
            // The loop stops when the diamond collapses in either direction. For a 200 × 100 area,
            // the top and bottom vertices meet after 50 frames, before the left and right ones
            // would after 100.
            while (previewing.flag && polygonPoints[0].Y < polygonPoints[2].Y && polygonPoints[3].X < polygonPoints[1].X)
            {
                lock (g)
                {
                    gp = new GraphicsPath();
                    gp.AddPolygon(polygonPoints);
                    r = new Region(gp);
                    // The clip is reset before each new exclusion, so only the current diamond is
                    // cut out.
                    g.ResetClip();
                    g.ExcludeClip(r);
                    g.DrawImage(act.bmp, displayRect.Left, displayRect.Top);
                }
                barrier.SignalAndWait();
                polygonPoints[0].Y += step;
                polygonPoints[2].Y -= step;
                polygonPoints[1].X -= step;
                polygonPoints[3].X += step;
                Thread.Sleep(10);
            }
            lock (g)
            {
                // After the loop, whether it ended by collapse or because previewing turned false,
                // the clip is reset and the full image drawn, so the shared Graphics is not left
                // clipped.
                g.ResetClip();
                g.DrawImage(act.bmp, displayRect.Left, displayRect.Top);
            }
            Wait(act.attribute.stayTime * 1000, 300);
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                lock (g)
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
            }
        }
        private void Louvrewindow(ActAttribute act, Direction direction)
        {
            //取出画布
            Graphics g;
            if (previewType == PreviewType.Foreground)
            {
                g = foregroundG;
            }
            else
            {
                g = bkgroundG;
            }
            Rectangle[] desRect = null;
            Rectangle[] srcRect = null;
            bool bIsContinue = true;
            //百叶窗叶子高度
            int louvre = 30;
            //移动步长
            int step = 1;
            int tempMove = step;
            Size bmpSize;
            Point bmpLocation;
            //有原始图，就以原始图的尺寸为依据，否则就要以预览区域的尺寸为依据了
            Bitmap srcBit = null;
            // With an original image, slats are cut from it and placed centred by its size;
            // otherwise they come from act.bmp over the whole area.
            if (act.bmpOrgin != null)
            {
                srcBit = act.bmpOrgin;
                bmpSize = act.bmpOrgin.Size;
                bmpLocation = new Point(displayRect.Left + (displayRect.Width - bmpSize.Width) / 2, displayRect.Top + (displayRect.Height - act.bmpOrgin.Height) / 2);
            }
            else
            {
                srcBit = act.bmp;
                bmpSize = displayRect.Size;
                bmpLocation = displayRect.Location;
            }
            // The slat count is the height divided by 30, rounded up, and heightRes is the height
            // of a shorter last slat. A height of 100 gives (100 + 29) / 30 = 4 slats, the last
            // one 100 % 30 = 10 rows tall.
            int louvreCouunt = (bmpSize.Height + louvre - 1) / louvre;
            //不足一个叶子的剩余高度
            int heightRes = bmpSize.Height % louvre;
            while (previewing.flag && bIsContinue != false)
            {
                switch (direction)
                {
                    case Direction.Up:
                        desRect = new Rectangle[louvreCouunt];
                        srcRect = new Rectangle[louvreCouunt];
                        for (int i = 0; i < louvreCouunt; i++)
                        {
                            // The shorter last slat is shown only while tempMove fits inside it.
                            // Beyond heightRes it gets Rectangle.Empty, which the drawing loop
                            // skips.
                            if (i == louvreCouunt - 1 && heightRes != 0)
                            {
                                if (tempMove > heightRes)
                                {
                                    desRect[i] = Rectangle.Empty;
                                    srcRect[i] = Rectangle.Empty;
                                }
                                else
                                {
                                    // Up: the short last slat grows from the bottom of the image,
                                    // showing its last tempMove rows.
                                    desRect[i] = new Rectangle(bmpLocation.X, bmpLocation.Y + bmpSize.Height - tempMove, bmpSize.Width, tempMove);
                                    srcRect[i] = new Rectangle(0, srcBit.Height - tempMove, srcBit.Width, tempMove);
                                }
                            }
                            else
                            {
                                // Up: each full slat shows tempMove rows ending at its lower edge,
                                // (i + 1) × 30, so every slat opens upward. Slat 1 at tempMove 5
                                // shows rows 55 to 59.
                                desRect[i] = new Rectangle(bmpLocation.X, bmpLocation.Y + (i + 1) * louvre - tempMove, bmpSize.Width, tempMove);
                                srcRect[i] = new Rectangle(0, (i + 1) * louvre - tempMove, srcBit.Width, tempMove);
                            }
                        }
                        tempMove += step;
                        // tempMove runs from 1 to 30, one row per frame, so the transition takes
                        // 30 frames whatever the height.
                        bIsContinue = tempMove <= louvre;
                        break;
                    case Direction.Down:
                        desRect = new Rectangle[louvreCouunt];
                        srcRect = new Rectangle[louvreCouunt];
                        for (int i = 0; i < louvreCouunt; i++)
                        {
                            if (i == louvreCouunt - 1 && heightRes != 0)
                            {
                                if (tempMove > heightRes)
                                {
                                    desRect[i] = Rectangle.Empty;
                                    srcRect[i] = Rectangle.Empty;
                                }
                                else
                                {
                                    // Down: the short last slat opens from its top edge, like the
                                    // others, while tempMove fits in it.
                                    desRect[i] = new Rectangle(bmpLocation.X, bmpLocation.Y + i * louvre, bmpSize.Width, tempMove);
                                    srcRect[i] = new Rectangle(0, i * louvre, srcBit.Width, tempMove);
                                }
                            }
                            else
                            {
                                // Down: each slat shows tempMove rows starting at its upper edge,
                                // i × 30, so every slat opens downward.
                                desRect[i] = new Rectangle(bmpLocation.X, bmpLocation.Y + i * louvre, bmpSize.Width, tempMove);
                                srcRect[i] = new Rectangle(0, i * louvre, srcBit.Width, tempMove);
                            }
                        }
                        tempMove += step;
                        bIsContinue = tempMove <= louvre;
                        break;
                    default:
                        break;
                }
                lock (g)
                {
                    for (int i = 0; i < desRect.Length; i++)
                    {
                        // Only the last slat can be Empty, so it is the only one checked.
                        if (i == desRect.Length - 1)
                        {
                            if (desRect[i] != Rectangle.Empty)
                            {
                                g.DrawImage(srcBit, desRect[i], srcRect[i], GraphicsUnit.Pixel);
                            }
                        }
                        else
                        {
                            g.DrawImage(srcBit, desRect[i], srcRect[i], GraphicsUnit.Pixel);
                        }

                    }
                }
                barrier.SignalAndWait();
                Thread.Sleep(10);
            }
            Wait(act.attribute.stayTime * 1000, 300);
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                lock (g)
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
            }
        }
        private void Slidingscreen45(ActAttribute act, Direction direction)
        {
            //取出画布
            Graphics g;
            if (previewType == PreviewType.Foreground)
            {
                g = foregroundG;
            }
            else
            {
                g = bkgroundG;
            }
            // p is the moving end of a 45-degree cut. It starts one eighth of the way along an
            // edge, moves along that edge in steps of 5, then turns along the next edge; b becomes
            // false once it has reached the far corner.
            Point p = new Point();
            switch (direction)
            {
                case Direction.BottomRight:
                    // BottomRight starts on the top edge at Left + W / 8 (Left + 20 when W = 160),
                    // runs right to Right, then down the right edge to Bottom.
                    p = new Point(displayRect.Left + displayRect.Width / 8, displayRect.Top);
                    break;
                case Direction.TopRight:
                    // TopRight starts on the left edge, H / 8 above Bottom, runs up to Top, then
                    // right along the top edge.
                    p = new Point(displayRect.Left, displayRect.Bottom - displayRect.Height / 8);
                    break;
                case Direction.TopLeft:
                    // TopLeft starts on the bottom edge, W / 8 left of Right, runs left to Left,
                    // then up the left edge.
                    p = new Point(displayRect.Right - displayRect.Width / 8, displayRect.Bottom);
                    break;
                case Direction.BottomLeft:
                    // BottomLeft starts on the top edge, W / 8 left of Right, runs left to Left,
                    // then down the left edge.
                    p = new Point(displayRect.Right - displayRect.Width / 8, displayRect.Top);
                    break;
            }
            int step = 5;
            GraphicsPath gp = null;
            Point[] polygonPoints = null;
            Region r = null;
            bool b = true;
            while (previewing.flag && b != false)
            {
                switch (direction)
                {
                    #region BottomRight
                    case Direction.BottomRight:
                        if (p.X != displayRect.Right)
                        {
                            // While p.X - Left is less than the height, the cut from p meets the
                            // left edge at Top + (p.X - Left), giving a five-point polygon. Once
                            // it is longer, the cut ends on the bottom edge and the polygon has
                            // four points.
                            if (p.X - displayRect.Left < displayRect.Height)
                            {
                                polygonPoints = new Point[] {
                            p,new Point(displayRect.Right,displayRect.Top),new Point(displayRect.Right,displayRect.Bottom),
                            new Point(displayRect.Left,displayRect.Bottom),new Point(displayRect.Left,displayRect.Top + (p.X - displayRect.Left))
                        };
                            }
                            else
                            {
                                polygonPoints = new Point[] {
                            p,new Point(displayRect.Right,displayRect.Top),new Point(displayRect.Right,displayRect.Bottom),
                            new Point(displayRect.Left + p.X - displayRect.Height,displayRect.Bottom)
                        };
                            }
                            p.X += step;
                            // p is clamped to Right so that the != test against Right still ends
                            // this phase when a step of 5 overshoots.
                            if (p.X > displayRect.Right)
                            {
                                p.X = displayRect.Right;
                            }
                        }
                        else if (p.Y != displayRect.Bottom)
                        {
                            if (displayRect.Bottom - p.Y > displayRect.Width)
                            {
                                polygonPoints = new Point[] {
                            p,new Point(displayRect.Right,displayRect.Bottom),new Point(displayRect.Left,displayRect.Bottom),
                            new Point(displayRect.Left,displayRect.Top + p.Y + displayRect.Width)
                        };
                            }
                            else
                            {
                                polygonPoints = new Point[] {
                            p,new Point(displayRect.Right,displayRect.Bottom),
                            new Point(displayRect.Right - (displayRect.Bottom - p.Y),displayRect.Bottom)
                        };
                            }
                            p.Y += step;
                            // p is clamped to Bottom for the same reason, so the else branch that
                            // clears b is reached.
                            if (p.Y > displayRect.Bottom)
                            {
                                p.Y = displayRect.Bottom;
                            }
                        }
                        else
                        {
                            // Once p has run along both edges, b is cleared. polygonPoints still
                            // holds the previous frame's polygon, so that frame is drawn once
                            // more.
                            b = false;
                        }
                        break;
                    #endregion
                    #region TopRight
                    case Direction.TopRight:
                        if (p.Y != displayRect.Top)
                        {
                            if (displayRect.Bottom - p.Y < displayRect.Width)
                            {
                                polygonPoints = new Point[] {
                            p,new Point(displayRect.Left,displayRect.Top),new Point(displayRect.Right,displayRect.Top),
                            new Point(displayRect.Right,displayRect.Bottom),new Point(displayRect.Left + (displayRect.Bottom - p.Y),displayRect.Bottom)
                        };
                            }
                            else
                            {
                                polygonPoints = new Point[] {
                            p,new Point(displayRect.Left,displayRect.Top),new Point(displayRect.Right,displayRect.Top),
                            new Point(displayRect.Right,displayRect.Bottom - (displayRect.Bottom - p.Y - displayRect.Width))
                        };
                            }
                            p.Y -= step;
                            // p is clamped to Top so that the != test ends the first phase
                            // exactly.
                            if (p.Y < displayRect.Top)
                            {
                                p.Y = displayRect.Top;
                            }
                        }
                        else if (p.X != displayRect.Right)
                        {
                            if (displayRect.Right - p.X > displayRect.Height)
                            {
                                polygonPoints = new Point[] {
                            p,new Point(displayRect.Right,displayRect.Top),new Point(displayRect.Right,displayRect.Bottom),
                            new Point(displayRect.Left + displayRect.Height + p.X-displayRect.Left,displayRect.Bottom)
                        };
                            }
                            else
                            {
                                polygonPoints = new Point[] {
                            p,new Point(displayRect.Right,displayRect.Top),new Point(displayRect.Right,displayRect.Top + displayRect.Right - p.X)
                        };
                            }
                            p.X += step;
                            if (p.X > displayRect.Right)
                            {
                                p.X = displayRect.Right;
                            }
                        }
                        else
                        {
                            b = false;
                        }
                        break;
                    #endregion
                    #region TopLeft
                    case Direction.TopLeft:
                        if (p.X != displayRect.Left)
                        {
                            if (displayRect.Bottom - p.X < displayRect.Height)
                            {
                                polygonPoints = new Point[] {
                            p,new Point(displayRect.Left,displayRect.Bottom),new Point(displayRect.Left,displayRect.Top),
                            new Point(displayRect.Right,displayRect.Top),new Point(displayRect.Right,displayRect.Bottom - (displayRect.Right - p.X))
                        };
                            }
                            else
                            {
                                polygonPoints = new Point[] {
                            p,new Point(displayRect.Left,displayRect.Bottom),new Point(displayRect.Left,displayRect.Top),
                            new Point(displayRect.Right - (displayRect.Right - p.X - displayRect.Height),displayRect.Top)
                        };
                            }
                            p.X -= step;
                            // p is clamped to Left so that the != test ends the first phase
                            // exactly.
                            if (p.X < displayRect.Left)
                            {
                                p.X = displayRect.Left;
                            }
                        }
                        else if (p.Y != displayRect.Top)
                        {
                            if (p.Y - displayRect.Top > displayRect.Width)
                            {
                                polygonPoints = new Point[] {
                            p,new Point(displayRect.Left,displayRect.Top),
                            new Point(displayRect.Right,displayRect.Top),new Point(displayRect.Right,displayRect.Top + (p.Y - displayRect.Top - displayRect.Width))
                        };
                            }
                            else
                            {
                                polygonPoints = new Point[] {
                            p,new Point(displayRect.Left,displayRect.Top),
                            new Point(displayRect.Left + p.Y - displayRect.Top,displayRect.Top)
                        };
                            }
                            p.Y -= step;
                            if (p.Y < displayRect.Top)
                            {
                                p.Y = displayRect.Top;
                            }
                        }
                        else
                        {
                            b = false;
                        }
                        break;
                    #endregion
                    #region BottomLeft
                    case Direction.BottomLeft:
                        if (p.X != displayRect.Left)
                        {
                            if (displayRect.Bottom - p.X < displayRect.Height)
                            {
                                polygonPoints = new Point[] {
                            p,new Point(displayRect.Left,displayRect.Top),new Point(displayRect.Left,displayRect.Bottom),
                            new Point(displayRect.Right,displayRect.Bottom),new Point(displayRect.Right,displayRect.Top + (displayRect.Right - p.X))
                        };
                            }
                            else
                            {
                                polygonPoints = new Point[] {
                            p,new Point(displayRect.Left,displayRect.Top),new Point(displayRect.Left,displayRect.Bottom),
                            new Point(displayRect.Right - (displayRect.Right - p.X - displayRect.Height),displayRect.Bottom)
                        };
                            }
                            p.X -= step;
                            if (p.X < displayRect.Left)
                            {
                                p.X = displayRect.Left;
                            }
                        }
                        else if (p.Y != displayRect.Bottom)
                        {
                            if (displayRect.Bottom - p.Y > displayRect.Width)
                            {
                                polygonPoints = new Point[] {
                            p,new Point(displayRect.Left,displayRect.Bottom),
                            new Point(displayRect.Right,displayRect.Bottom),new Point(displayRect.Right,displayRect.Top + (p.Y - displayRect.Top) + displayRect.Width)
                        };
                            }
                            else
                            {
                                polygonPoints = new Point[] {
                            p,new Point(displayRect.Left,displayRect.Bottom),
                            new Point(displayRect.Left + displayRect.Bottom - p.Y,displayRect.Bottom)
                        };
                            }
                            p.Y += step;
                            if (p.Y > displayRect.Bottom)
                            {
                                p.Y = displayRect.Bottom;
                            }
                        }
                        else
                        {
                            b = false;
                        }
                        break;
                    #endregion
                    default:
                        break;
                }
                // polygonPoints stays null until the first polygon is built; drawing is skipped in
                // that case.
                if (polygonPoints != null)
                {
                    lock (g)
                    {

                        gp = new GraphicsPath();
                        gp.AddPolygon(polygonPoints);
                        r = new Region(gp);
                        // ResetClip, then ExcludeClip: act.bmp is drawn only outside the polygon.
                        // The area outside shows the new image, and the polygon is the part still
                        // to be covered.
                        g.ResetClip();
                        g.ExcludeClip(r);
                        g.DrawImage(act.bmp, displayRect.Left, displayRect.Top);
                    }
                }
                // The barrier is signalled every frame, including the last one after b turns
                // false.
                barrier.SignalAndWait();
                Thread.Sleep(10);
            }
            // The stay time starts after the corner has been reached, and the area is then
            // optionally blanked.
            Wait(act.attribute.stayTime * 1000, 300);
            //切出模式为“立即消失”，那么应当擦出当前画的静态节目
            if (act.attribute.clearTypeIndex == 0)
            {
                lock (g)
                    g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), displayRect);
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
