/*
 * Builds, for each frame of an animated image, a bitmap of a given size filled by repeating that
 * frame recoloured to one target colour. The constructor and Resize store the settings and call
 * Parse, which replaces Bmps. Clone copies the settings, clones the wrapped animation and runs
 * Parse again, so the copy gets its own bitmaps. Playback, the frame number and the FrameChange
 * event are passed through to the wrapped animation.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LEDTools;
using LEDTypes;

namespace LEDEntity
{
    /// <summary>
    /// 表示一个动态的平铺图形
    /// </summary>
    public class TiledGif : ICloneable
    {
        /// <summary>
        /// 底图
        /// </summary>
        AnimateImage gifCell;
        /// <summary>
        /// 平铺大小
        /// </summary>
        private Size size;
        /// <summary>
        /// 画到g上的图形组
        /// </summary>
        private Bitmap[] bmps;
        /// <summary>
        /// 目标颜色
        /// </summary>
        private Color destColor;
        /// <summary>
        /// 写入是否彩图
        /// </summary>
        bool colorfull;
        /// <summary>
        /// 颜色类型
        /// </summary>
        ColorType colorType;
        /// <summary>
        /// 帧改变事件
        /// </summary>
        public event EventHandler<EventArgs> FrameChange
        {
            add
            {
                // Handlers are forwarded to the wrapped animation; with no animation they are
                // dropped without error.
                if (gifCell != null)
                {
                    gifCell.OnFrameChanged += value;
                }
            }
            remove
            {
                if (gifCell != null)
                {
                    gifCell.OnFrameChanged -= value;
                }
            }
        }
        public int CurrentFrame
        {
            get
            {
                if (gifCell != null)
                {
                    return gifCell.CurrentFrame;
                }
                // -1 signals that there is no wrapped animation.
                return -1;
            }
        }
        /// <summary>
        /// 图片
        /// </summary>
        public Bitmap[] Bmps
        {
            get
            {
                return bmps;
            }
        }
        /// <summary>
        /// 判定是否可以动画
        /// </summary>
        public bool CanAnimate
        {
            get
            {
                if (gifCell == null)
                {
                    return false;
                }
                return gifCell.CanAnimate;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="baseImgPath">底图路径</param>
        /// <param name="sz">平铺大小</param>
        public TiledGif(string baseImgPath, Size sz, Color color, bool colorfull, ColorType clrType)
        {
            size = sz;
            destColor = color;
            this.colorfull = colorfull;
            this.colorType = clrType;
            // Image.FromFile throws if the file is missing or is not a readable image.
            gifCell = new AnimateImage(Image.FromFile(baseImgPath));
            Parse();
        }
        private TiledGif()
        {
        }
        /// <summary>
        /// 从自身拷贝
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            TiledGif o = new TiledGif();
            o.size = this.size;
            o.destColor = this.destColor;
            o.colorfull = this.colorfull;
            o.colorType = this.colorType;
            // The animation is cloned rather than shared, and Parse builds a new bitmap array for
            // the copy.
            o.gifCell = this.gifCell.Clone() as AnimateImage;
            o.Parse();

            return o;
        }
        /// <summary>
        /// 播放动画
        /// </summary>
        public void Play()
        {
            if (gifCell!=null && CanAnimate)
            {
                // Stop also resets the animation, so playback starts from the reset state.
                Stop();
                gifCell.Play();
            }
        }
        /// <summary>
        /// 暂停动画
        /// </summary>
        public void Stop()
        {
            if (gifCell != null && CanAnimate)
            {
                gifCell.Stop();
                gifCell.Reset();
            }
        }
        /// <summary>
        /// 重新设定平铺大小
        /// </summary>
        /// <param name="sz"></param>
        public void Resize(Size sz)
        {
            size = sz;
            Parse();
        }
        /// <summary>
        /// 执行平铺工作
        /// </summary>
        private void Parse()
        {
            // An image that cannot animate leaves Bmps null, so callers must handle null even for
            // a valid still image.
            if (CanAnimate)
            {
                bmps = new Bitmap[gifCell.FrameCount];
                for (int i = 0; i < gifCell.FrameCount; i++)
                {
                    bmps[i] = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
                    Graphics g = Graphics.FromImage(bmps[i]);
                    // A clone is recoloured, so ChangeCellBmpColor does not change the wrapped
                    // frame.
                    Bitmap bmp = gifCell.Bmps[i].Clone() as Bitmap;
                    BmpTools.ChangeCellBmpColor(bmp, destColor);

                    // TextureBrush tiles by default from the origin. Example: a 16 x 16 frame in a
                    // 40 x 20 tile gives two and a half columns and one and a quarter rows, cut
                    // off at the right and bottom.
                    TextureBrush brush = new TextureBrush(bmp);

                    g.FillRectangle(brush, 0, 0, size.Width, size.Height);

                    // The Graphics, the cloned frame and the brush are released on each pass; only
                    // the new tile bitmap is kept.
                    g.Dispose();
                    bmp.Dispose();
                    brush.Dispose();
                }
            }
            else
            {
                bmps = null;       
            }
        }
    }
}
