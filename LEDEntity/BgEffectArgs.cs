using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using AnimationEffect;
using LEDTools;
using QuaraTro.Imaging;
using VELREVEL.Common;
using VELREVEL.LedPlayData;
using VELREVEL.Preview;

namespace LEDEntity
{
    /// <summary>
    /// 背景特效参数
    /// </summary>
    [Serializable]
    public class BgEffectArgs
    {
        public BgType BgType { get; set; }
        public Color[] Colors { get; set; }
        public string GifPath { get; set; }
        public string FlashPath { get; set; }
        public Size DisplaySize { get; set; }
        [NonSerialized]
        private SwfMovie movie;
        public SwfMovie Movie
        {
            get { return movie; }
            set { movie = value; }
        }
    }

    /// <summary>
    /// 按背景参数生成背景动画的各帧
    /// </summary>
    public static class BgEffectGenerator
    {
        /// <summary>
        /// 单元背景由颜色块左右移动生成，动态图片取其各帧；其它类型或尺寸为空时返回null
        /// </summary>
        public static IEnumerable<Bitmap> GetBitmaps(BgEffectArgs args)
        {
            if (args.DisplaySize.Width <= 0 || args.DisplaySize.Height <= 0)
            {
                return null;
            }
            switch (args.BgType)
            {
                case BgType.Cell:
                    return ImageCellAnimationHelper.CreateBgAnimation(ImageCellType.Rect, 2, args.Colors, ImageCellEffect.LeftRight, args.DisplaySize);
                case BgType.Gif:
                    List<Bitmap> frames = new List<Bitmap>();
                    using (Image gif = Image.FromFile(args.GifPath))
                    {
                        System.Drawing.Imaging.FrameDimension dim = new System.Drawing.Imaging.FrameDimension(gif.FrameDimensionsList[0]);
                        for (int i = 0; i < gif.GetFrameCount(dim); i++)
                        {
                            gif.SelectActiveFrame(dim, i);
                            frames.Add(new Bitmap(gif, args.DisplaySize));
                        }
                    }
                    return frames;
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// 分区播放数据启用或停用时传递的参数
    /// </summary>
    public class PlayDataWrapperEnabledChangeArgs : EventArgs
    {
        public bool Enabled { get; set; }
        public ILedPartitionPlayData PlayDataV6 { get; set; }
        public ILedPartitionPlayData PlayDataV5 { get; set; }
        public IPreview Previewer { get; set; }
    }

    /// <summary>
    /// 拖动改变大小后在后台重新生成分区动画
    /// </summary>
    public static class PartitionBackgroundWorker
    {
        public static void AddParseListItem(IAnimationable item)
        {
            ThreadPool.QueueUserWorkItem(state => item.GenerateAnimation());
        }
    }
}
