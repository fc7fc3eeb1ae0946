/*
 * Base control for playing generated animation. Subclasses implement Start and set PicNo as frames
 * are captured. They report state changes through OnPlayerEvent, which raises PlayerEvent only
 * when a handler is attached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AnimationEffect
{
    /// <summary>
    /// 生成动画数据的播放控件：Start开始播放并截图，PicNo为已截图数，状态变化由PlayerEvent通知（见FormAmPlayer）
    /// </summary>
    public abstract class AnimationPlayer : UserControl
    {
        public event Action<AnimationEventType> PlayerEvent;

        public int PicNo { get; protected set; }

        public abstract void Start();

        protected void OnPlayerEvent(AnimationEventType eventType)
        {
            // The null check keeps a player with no subscribers from throwing
            // NullReferenceException.
            if (PlayerEvent != null) PlayerEvent(eventType);
        }

        /// <summary>
        /// 把控件当前显示的内容截成位图
        /// </summary>
        public static Bitmap GetImageOfControl(Control control, Size size)
        {
            Bitmap bmp = new Bitmap(size.Width, size.Height);
            // Draws the control into the bitmap from its top-left corner, clipped to size. The
            // caller owns the returned bitmap.
            control.DrawToBitmap(bmp, new Rectangle(Point.Empty, size));
            return bmp;
        }
    }
}
