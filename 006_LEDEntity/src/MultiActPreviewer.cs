using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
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
            get { return (VELREVEL.Common.Effect)Effects[0]; }
        }

        /// <summary>
        /// 帧列表由分区持有，这里只保存引用，分区更新后预览即用新帧
        /// </summary>
        public void SetFrameList(List<Frame> frames)
        {
            frameList = frames;
        }

        public void Start()
        {
            ThreadPool.QueueUserWorkItem(Preview);
        }

        private void Preview(object state)
        {
            bool back = PvType == LEDEntity.PreviewType.Background;
            Graphics g = back ? BG : ForeG;
            Bitmap pic = back ? BgPic : ForePic;
            int index = 0;
            while (Running)
            {
                if (index < frameList.Count)
                {
                    lock (pic)
                    {
                        // 先涂黑本区域：文本页的底是透明的，不涂则上一帧透出来
                        g.FillRectangle(Brushes.Black, Rect);
                        g.DrawImage(frameList[index].bmp, Rect.Left, Rect.Top);
                    }
                    index++;
                    if (loop && index >= frameList.Count)
                    {
                        index = 0;
                    }
                }
                SyncEvent.SyncMgrThreadEvent.Set();
                SyncEvent.NeedSetWorkThreadFree = true;
                if (Running)
                {
                    SyncEvent.SyncWorkThreadEvent.WaitOne();
                }
            }
            SyncEvent.SyncMgrThreadEvent.Set();
            SyncEvent.NeedSetWorkThreadFree = false;
            SyncEvent.SyncWorkThreadExitEvent.Set();
        }
    }
}
