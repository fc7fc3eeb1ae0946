/*
 * Runs a frame loop on a pool thread that coordinates several previewers drawing onto shared
 * foreground and background canvases. Start queues the loop, which allocates one SyncEvents per
 * previewer and the canvases, hands both to each previewer and starts it. Each frame the loop
 * waits for every worker, merges the canvases when both exist, and raises Previewing. It then
 * either releases each worker or decrements its counter. Stop clears Running, which the loop reads
 * after the next frame before waiting on each worker's exit event and raising PreviewExit.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using VELREVEL.Common;
using System.Collections.Generic;
using System.Diagnostics;
namespace VELREVEL.Preview
{
    public class PreviewMgr
    {
        List<IPreview> previewers = new List<IPreview>();
        bool forePicTransparent = false;
        public event Action<Bitmap> Previewing;
        public event  VELREVEL.Common.Action PreviewExit;
        public Size Size
        {
            get { return size; }
            set { size = value; }
        }
        SyncEvents[] syncEvents;
        AutoResetEvent[] waitEvents;
        AutoResetEvent[] exitEvents;
        public bool Running { get; private set; }
        /// <summary>
        /// Raised on the pool thread, and some bitmaps passed here are disposed right after the
        /// call returns, so a handler must copy the image before returning.
        /// </summary>
        void OnPreviewing(Bitmap bmp)
        {
            //缺点: 如果没有预览者, 那么发出的乒乓信号会一直无人处理
            //所以要做判断
            if (Previewing != null)
                Previewing(bmp);
        }
        void OnPreviewExit()
        {
            if (PreviewExit != null)
                PreviewExit();
        }
        /// <summary>
        /// 添加预览者
        /// </summary>
        /// <param name="iPreview"></param>
        public void Add(IPreview iPreview)
        {
            // Duplicates are ignored so each previewer gets exactly one slot in the per-run event
            // arrays.
            if (!previewers.Contains(iPreview))
                previewers.Add(iPreview);
        }
        /// <summary>
        /// 拥有预览者
        /// </summary>
        public bool CanPreview
        {
            get { return previewers.Count > 0; }
        }
        public void AddRange(IEnumerable<IPreview> range)
        {
            foreach (var item in range)
            {
                Add(item);
            }
        }
        Size size;
        public void Remove(IPreview iPreview)
        {
            previewers.Remove(iPreview);
        }
        public void Start()
        {
            // Returns at once; all setup and the frame loop run on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(StartPreivew);
        }
        public void Stop()
        {
            // Only clears the flag; the loop notices it after the current WaitAll completes, that
            // is after every worker has signalled once more.
            Running = false;
        }
        private void StartPreivew(object state)
        {
            //初始化
            ClearEvent();
            // These arrays are indexed in parallel with previewers, using the count at the moment
            // the loop starts.
            syncEvents = new SyncEvents[previewers.Count];
            waitEvents = new AutoResetEvent[previewers.Count];
            exitEvents = new AutoResetEvent[previewers.Count];
            for (int i = 0; i < syncEvents.Length; i++)
            {
                syncEvents[i] = new SyncEvents(
                        new AutoResetEvent(false), new AutoResetEvent(false),
                        new AutoResetEvent(false));
                // waitEvents gathers the per-worker "frame ready" handles and exitEvents the
                // per-worker exit handles, so each can be waited on with a single WaitAll.
                waitEvents[i] = syncEvents[i].SyncMgrThreadEvent;
                exitEvents[i] = syncEvents[i].SyncWorkThreadExitEvent;
            }
            Running = true;
            //主线程必须等到所有的表演都处理完主线程才能继续干活
            //首先创建图片
            //检查是否有创建bgImage和forePic.暂时设定,可能就不用再做判断了,两个只要有一个就会创建.
            bool createBG = false, createFore = false;
            Bitmap img = null;
            foreach (var item in previewers)
            {
                // A BackGround worker sets createBG and any other type sets createFore, so each
                // worker finds the canvas of its own type allocated.
                if (item.PvType == PreviewType.Background)
                    createBG = true;
                else
                    createFore = true;
            }
            // For example, one Foreground and one Background previewer allocate both canvases at
            // the current Size.
            if (createFore)
            {
                forePic = new Bitmap(size.Width, size.Height);
                foreG = Graphics.FromImage(forePic);
                img = forePic;
            }
            else
            {
                forePic = null;
                foreG = null;
            }
            // Because this runs after the foreground block, img ends up as bgPic when both
            // canvases exist, and is replaced by a merged frame inside the loop.
            if (createBG)
            {
                bgPic = new Bitmap(size.Width, size.Height);
                bgG = Graphics.FromImage(bgPic);
                img = bgPic;
            }
            else
            {
                bgPic = null;
                bgG = null;
            }
            //传入图片
            for (int i = 0; i < previewers.Count; i++)
            {
                //传递同步事件
                previewers[i].SyncEvent = syncEvents[i];
                //传递是否运行的状态
                previewers[i].Running = Running;
                //设置图像
                previewers[i].ForeG = foreG;
                previewers[i].ForePic = forePic;
                previewers[i].BgPic = bgPic;
                previewers[i].BG = bgG;
                //启动预览线程
                previewers[i].Start();
            }
            //准备预览前先放一张提示图片
            using(Bitmap tmpBmp=new Bitmap(Size.Width,Size.Height))
            {
                using (Graphics g = Graphics.FromImage(tmpBmp))
                {
                    // A red placeholder text is shown before the first real frame arrives.
                    g.DrawString("启动中...", new Font("宋体", 12f), new SolidBrush(Color.Red), new RectangleF(0,0,Size.Width,Size.Height));
                }
                OnPreviewing(tmpBmp);
            }            
            //主线程工作
            bool startMergeBmp = false;
            // Ensures a single black frame is sent once, on the first pass after the workers first
            // report.
            bool createClearBg = true;
            bool EnterOK = true;
            while (EnterOK) //进入预览大的循环
            {
                Trace.WriteLine("等子线程");
                // Blocks until every worker has signalled, so the shared canvases are not read or
                // merged while a worker is still drawing.
                AutoResetEvent.WaitAll(waitEvents);
                Trace.WriteLine("主线程处理");
                if (createClearBg)
                {
                    using (Bitmap bmp = new Bitmap(Size.Width, Size.Height))
                    {
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            g.Clear(Color.Black);
                        }
                        OnPreviewing(bmp);
                    }                    
                    createClearBg = false;
                }
                // Only when both canvases exist is a new merged bitmap built; otherwise img stays
                // the single shared canvas.
                if (createBG && createFore)
                {
                    img = Merge();
                    startMergeBmp = true;
                }
                //中转
                OnPreviewing(img);
                //释放资源
                if (startMergeBmp)
                {
                    // Only merged bitmaps are disposed; the shared canvases are reused for every
                    // frame.
                    img.Dispose();
                    img = null;
                }
                //判断是否预览清除之前所有的对象
                EnterOK = Running;
                foreach (var item in previewers)
                {
                    item.Running = Running;
                }
                //释放预览对象
                foreach (SyncEvents item in syncEvents)
                {
                    // A worker flagged as needing release is woken through its
                    // SyncWorkThreadEvent; the others have their TimerNotify count decremented
                    // instead.
                    if (item.NeedSetWorkThreadFree)
                    {
                        Trace.WriteLine("释放子线程");
                        //唤醒子线程
                        item.SyncWorkThreadEvent.Set();
                    }else
                    {
                        Trace.WriteLine(string.Format("自减:{0}", item.TimerNotify.ToString()));
                        item.DecrementTimerNotifyToZero();
                    }
                }
            }
            //让等待线程退出
            Trace.WriteLine("预览循环结束");
            // PreviewExit is raised only after each worker has set its exit event.
            AutoResetEvent.WaitAll(exitEvents);
            Trace.WriteLine("预览退出");
            OnPreviewExit();
        }
        //合并图片
        private unsafe Bitmap Merge()
        {
            // bgPic is assumed to match forePic's size, which holds because both are created from
            // the same Size.
            int width = forePic.Width;
            int height = forePic.Height;
            int length = height * 3 * width;//24位，3个字节
            byte[] tmp = new byte[length];
            Bitmap merge = new Bitmap(width, height);
            BitmapData fpData =
                forePic.LockBits(new Rectangle(0, 0, width, height),
                ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            BitmapData bgData =
              bgPic.LockBits(new Rectangle(0, 0, width, height),
              ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            BitmapData mergeData =
              merge.LockBits(new Rectangle(0, 0, width, height),
              ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            IntPtr foreStart = fpData.Scan0;
            IntPtr bgStart = bgData.Scan0;
            IntPtr mergeStart = mergeData.Scan0;
            int forePicStride = fpData.Stride;
            int bgPicStride = bgData.Stride;
            int mergeStride = mergeData.Stride;
            byte* pFore = (byte*)foreStart.ToPointer();
            byte* pBg = (byte*)bgStart.ToPointer();
            byte* pMerge = (byte*)mergeStart.ToPointer();
            // Rows are padded to a stride that is a multiple of four bytes; for width 5, a row has
            // 15 data bytes, stride 16, so 1 padding byte is skipped after each row.
            int offsetFore = forePicStride - width * 3;
            int offsetBg = bgPicStride - width * 3;
            int offsetMerge = mergeStride - width * 3;
            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    //先将背景色，复制过去，当做背景
                    *(pMerge + 0) = *(pFore + 0);
                    *(pMerge + 1) = *(pFore + 1);
                    *(pMerge + 2) = *(pFore + 2);
                    // Reset for every pixel, so transparency depends only on the previewers
                    // covering this pixel.
                    forePicTransparent = false;
                    foreach (var item in previewers)
                    {
                        // A pixel is in transparent mode when any Foreground previewer whose Rect
                        // contains it has an Effect whose integer value is 249.
                        if (item.Rect.Contains(j, i) && item.PvType == VELREVEL.Common.PreviewType.Foreground && (int)item.Effect == 249)
                        {
                            forePicTransparent = true;
                            break;
                        }
                    }
                    // Normally a black foreground pixel (0,0,0) lets the background show through;
                    // in transparent mode it is reversed, so non-black foreground pixels are
                    // replaced by the background and black ones keep the foreground.
                    bool copyFore = forePicTransparent ? (!(*(pFore + 0) == 0 && *(pFore + 1) == 0 && *(pFore + 2) == 0)) : (*(pFore + 0) == 0 && *(pFore + 1) == 0 && *(pFore + 2) == 0);
                    if (copyFore)
                    {
                        *(pMerge + 0) = *(pBg + 0);
                        *(pMerge + 1) = *(pBg + 1);
                        *(pMerge + 2) = *(pBg + 2);
                    }
                    // Each 24-bit pixel is three bytes, stored blue, green, red by GDI+.
                    pFore += 3;
                    pBg += 3;
                    pMerge += 3;
                }
                pFore = pFore + offsetFore;
                pBg = pBg + offsetBg;
                pMerge = pMerge + offsetMerge;
            }
            // All three bitmaps must be unlocked before the merged image is returned or the
            // canvases are drawn on again.
            forePic.UnlockBits(fpData);
            bgPic.UnlockBits(bgData);
            merge.UnlockBits(mergeData);
            return merge;
        }
        #region   
        /// <summary>
        /// Canvases shared with every previewer: workers draw into them between frames and the loop
        /// reads them after WaitAll.
        /// </summary>
        Graphics foreG;
        Graphics bgG;
        Bitmap forePic;
        Bitmap bgPic;
        /// <summary>
        /// Disposes the events from a previous run so a repeated Start reallocates a fresh set
        /// sized to the current previewers.
        /// </summary>
        private void ClearEvent()
        {
            if (syncEvents != null)
            {
                foreach (var item in syncEvents)
                    item.Dispose();
                syncEvents = null;
                waitEvents = null;
            }
        }
        #endregion
    }
}
