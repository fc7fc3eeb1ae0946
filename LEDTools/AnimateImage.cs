/*
 * Plays a multi-frame image by moving its active frame on a Windows Forms timer, with one delay
 * per frame. Each frame change raises OnFrameChanged and invalidates Parent. The constructor
 * copies every frame into Bmps and reads all delays once, then leaves the shared image on frame 0.
 * Play starts the timer with the current frame's delay, and each tick advances with wraparound and
 * loads the next frame's delay.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace LEDTools
{
    /// <summary>
    /// GIF动画：按帧延时逐帧播放，帧改变时通知并刷新Parent。
    /// Image始终是同一个对象（切换帧时锁住它），Bmps是各帧的副本。
    /// </summary>
    public class AnimateImage : ICloneable
    {
        private readonly Image image;
        private readonly Bitmap[] bmps;
        private readonly int[] delays;
        private readonly Timer timer = new Timer();
        private int currentFrame;

        public event EventHandler<EventArgs> OnFrameChanged;

        public AnimateImage(Image image)
        {
            this.image = image;
            CanAnimate = ImageAnimator.CanAnimate(image);
            // An image that cannot animate counts as one frame, never has a frame selected, and is
            // ignored by Play.
            int count = CanAnimate ? image.GetFrameCount(FrameDimension.Time) : 1;
            bmps = new Bitmap[count];
            delays = new int[count];
            PropertyItem delayItem = CanAnimate ? Array.Find(image.PropertyItems, p => p.Id == 0x5100) : null;
            for (int i = 0; i < count; i++)
            {
                if (CanAnimate) image.SelectActiveFrame(FrameDimension.Time, i);
                bmps[i] = new Bitmap(image);
                // 帧延时以1/100秒为单位，每帧4个字节
                int delay = delayItem != null && delayItem.Value.Length >= (i + 1) * 4 ? BitConverter.ToInt32(delayItem.Value, i * 4) * 10 : 0;
                // A missing or zero delay becomes 100 ms. A stored value of 5 hundredths becomes
                // 50 ms.
                delays[i] = delay > 0 ? delay : 100;
            }
            if (CanAnimate) image.SelectActiveFrame(FrameDimension.Time, 0);
            timer.Tick += NextFrame;
        }

        public Image Image { get { return image; } }
        public Bitmap[] Bmps { get { return bmps; } }
        public int FrameCount { get { return bmps.Length; } }
        public int CurrentFrame { get { return currentFrame; } }
        public bool CanAnimate { get; private set; }
        public Control Parent { get; set; }

        public void Play()
        {
            if (!CanAnimate) return;
            timer.Interval = delays[currentFrame];
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
        }

        public void Reset()
        {
            ShowFrame(0);
        }

        private void NextFrame(object sender, EventArgs e)
        {
            // Wraps to frame 0 after the last one; with 3 frames the order is 0, 1, 2, 0.
            ShowFrame((currentFrame + 1) % FrameCount);
            timer.Interval = delays[currentFrame];
        }

        private void ShowFrame(int frame)
        {
            // Selecting a frame changes the shared image, so it happens under a lock on that
            // image. Listeners and Parent are notified after the lock is released.
            lock (image)
            {
                currentFrame = frame;
                if (CanAnimate) image.SelectActiveFrame(FrameDimension.Time, frame);
            }
            if (OnFrameChanged != null) OnFrameChanged(this, EventArgs.Empty);
            if (Parent != null) Parent.Invalidate();
        }

        public object Clone()
        {
            // The copy clones the image and reads its frames and delays again. It starts stopped
            // at frame 0 and keeps the same Parent, but carries no event handlers.
            return new AnimateImage((Image)image.Clone()) { Parent = Parent };
        }
    }
}
