using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using LEDTypes;
using VELREVEL.Common;
using VELREVEL.Preview;

namespace LEDEntity
{
    /// <summary>
    /// 多帧预览者：把帧列表中的位图依次画到预览画布的 Rect 处，每帧与预览管理器同步一次
    /// </summary>
    public class MultiActPreviewer : IPreview
    {
        private bool loop;
        private List<Frame> frameList = new List<Frame>();
        private List<ActAttribute> acts;
        private int[] randomEffects;

        /// <summary>
        /// loop 为 true 时帧列表放完后从头循环
        /// </summary>
        public MultiActPreviewer(bool loop)
        {
            this.loop = loop;
        }

        public LEDEntity.PreviewType PvType { get; set; }
        public int[] Effects { get; set; }
        public Rectangle Rect { get; set; }
        public Graphics ForeG { get; set; }
        public Bitmap ForePic { get; set; }
        public Graphics BG { get; set; }
        public Bitmap BgPic { get; set; }
        public bool Running { get; set; }
        public SyncEvents SyncEvent { get; set; }

        VELREVEL.Common.PreviewType IPreview.PvType
        {
            get { return PvType == LEDEntity.PreviewType.Background ? VELREVEL.Common.PreviewType.Background : VELREVEL.Common.PreviewType.Foreground; }
            set { PvType = value == VELREVEL.Common.PreviewType.Background ? LEDEntity.PreviewType.Background : LEDEntity.PreviewType.Foreground; }
        }

        public VELREVEL.Common.Effect Effect
        {
            // Only the first entry counts, so Effects must hold at least one code before this is
            // read.
            get { return (VELREVEL.Common.Effect)Effects[0]; }
        }

        /// <summary>
        /// 帧列表由分区持有，这里只保存引用，分区更新后预览即用新帧
        /// </summary>
        public void SetFrameList(List<Frame> frames)
        {
            frameList = frames;
        }

        /// <summary>
        /// 分区的节目（发给控制卡的位图和特技设置）由 MultiActParticipant 播放：各按进入特技、速度、停留时间；
        /// 特技代码为 0 时从 randomEffects 中随机选一个
        /// </summary>
        public void SetActs(List<ActAttribute> acts, int[] randomEffects)
        {
            this.acts = acts;
            this.randomEffects = randomEffects;
        }

        public void Start()
        {
            // Without acts, the frame list is played as it stands, one frame per manager round.
            if (acts == null)
            {
                ThreadPool.QueueUserWorkItem(Preview);
                return;
            }
            // The participant draws on a canvas of the zone's size. Each of its steps at the barrier,
            // where this previewer's thread is the other participant, puts the canvas up in the zone
            // and is one PreviewMgr round; the round that brings the stop clears its flag, and once
            // it has left the barrier this thread ends the previewer.
            Bitmap canvas = new Bitmap(Rect.Width, Rect.Height);
            Graphics canvasG = Graphics.FromImage(canvas);
            canvasG.Clear(Color.Black);
            RefBool previewing = new RefBool { flag = true };
            // The post-phase action runs once per barrier phase, after both sides have signalled.
            // Its result becomes the participant's flag, so a stop reaches the participant at its
            // next step.
            Barrier barrier = new Barrier(2, b => previewing.flag = Round(canvas));
            MultiActParticipant participant = new MultiActParticipant { MyBarrier = barrier, Previewing = previewing, Effects = randomEffects,
                ForegroundBmp = canvas, ForegroundG = canvasG, DisplayRect = new Rectangle(Point.Empty, Rect.Size) };
            participant.AddRange(acts);
            participant.Start();
            ThreadPool.QueueUserWorkItem(state =>
            {
                while (barrier.ParticipantCount > 1)
                {
                    barrier.SignalAndWait();
                }
                Exit();
                // The canvas is disposed only after Exit, once the participant has left the
                // barrier and no longer draws on it.
                canvasG.Dispose();
                canvas.Dispose();
            });
        }

        private void Preview(object state)
        {
            int index = 0;
            while (Running)
            {
                // Past the end of a non-looping list, rounds go on without drawing, so the last
                // frame stays up until Running turns false.
                Round(index < frameList.Count ? frameList[index].bmp : null);
                // With an empty list the index stays at 0 and every round only syncs with the
                // manager.
                if (index < frameList.Count)
                {
                    index++;
                    if (loop && index >= frameList.Count)
                    {
                        index = 0;
                    }
                }
            }
            Exit();
        }

        /// <summary>
        /// 一轮：把位图画到本区域，通知预览管理器，等它放行；返回是否仍在预览
        /// </summary>
        private bool Round(Bitmap bmp)
        {
            if (Running)
            {
                bool back = PvType == LEDEntity.PreviewType.Background;
                Graphics g = back ? BG : ForeG;
                if (bmp != null)
                {
                    // Drawing holds the target bitmap's lock, so the same bitmap must not be
                    // locked and drawn elsewhere at the same time.
                    lock (back ? BgPic : ForePic)
                    {
                        // 先涂黑本区域：文本页的底是透明的，不涂则上一帧透出来
                        g.FillRectangle(Brushes.Black, Rect);
                        g.DrawImage(bmp, Rect.Left, Rect.Top);
                    }
                }
                // The flag is set before the manager is signalled, so the manager sees it when it
                // wakes. The thread then blocks until the manager releases it.
                SyncEvent.NeedSetWorkThreadFree = true;
                SyncEvent.SyncMgrThreadEvent.Set();
                SyncEvent.SyncWorkThreadEvent.WaitOne();
            }
            // Running is read after the wait, so a stop that arrives during the wait is returned
            // in this round.
            return Running;
        }

        private void Exit()
        {
            // The manager event is set once more so a manager waiting on this round is not left
            // blocked; the exit event comes last.
            SyncEvent.SyncMgrThreadEvent.Set();
            SyncEvent.NeedSetWorkThreadFree = false;
            SyncEvent.SyncWorkThreadExitEvent.Set();
        }
    }
}
