/*
 * Builds looping boot-animation frames for a fixed-size display window, and CreateBgAnimation
 * appends each color's frames in turn. For each color, CreateLeftRightAnimation first builds a
 * source image, either a strip of tiled rectangle cells or a square of parallel diagonal lines.
 * That source builder also sets the pixel step through an out parameter. A move-left function then
 * cuts window-sized frames from the source, advancing by that step on each frame. The frame list
 * is finally followed by reversed clones of itself, so playback runs forward and then back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace QuaraTro.Imaging
{
    /// <summary>
    /// 创建图像Cell（最小图像单元）动画
    /// 用于播放式设备开机动画
    /// </summary>
    public static class ImageCellAnimationHelper
    {
        /// <summary>
        /// 创建Cell图像动画背景
        /// </summary>
        /// <param name="type"></param>
        /// <param name="imgCellCount">一屏的cell个数</param>
        /// <param name="color"></param>
        /// <param name="effect"></param>
        /// <param name="displayWindowSize">显示窗口大小</param>
        public static Bitmap[] CreateBgAnimation(ImageCellType type, int imgCellCount, Color[] color,
            ImageCellEffect effect, Size displayWindowSize)
        {
            //每个颜色一个动画
            var animations = new List<Bitmap>();
            // Only the LeftRight effect produces frames, so a color with any other effect adds
            // nothing; an empty color array yields an empty result.
            foreach (var c in color)
            {
                switch (effect)
                {
                    case ImageCellEffect.LeftRight:
                        animations.AddRange(CreateLeftRightAnimation(type, imgCellCount, c, displayWindowSize));
                        break;
                }

            }
            return animations.ToArray();
        }
        /// <summary>
        /// 创建一个矩形Cell
        /// </summary>
        /// <param name="cellSize"></param>
        /// <param name="space"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        public static Bitmap CreateRectangleCell(Size cellSize, int space, Color color)
        {
            var cell = new Bitmap(cellSize.Width, cellSize.Height);
            using (var g = Graphics.FromImage(cell))
            {
                g.Clear(Color.Black);
                // The outline starts at x = space but at y = 0, and both sides shrink by 2*space;
                // the 16x16 cell with space 2 gives the rectangle (2, 0, 12, 12) on black.
                g.DrawRectangle(new Pen(color),
                    new Rectangle(space, 0, cellSize.Width - space*2, cellSize.Height - space*2));
            }
            return cell;
        }

        /// <summary>
        /// 创建向左移动动画
        /// </summary>
        /// <param name="type"></param>
        /// <param name="imgCellCount"></param>
        /// <param name="color"></param>
        /// <param name="displayWindowSize"></param>
        /// <returns></returns>
        private static IEnumerable<Bitmap> CreateLeftRightAnimation(ImageCellType type, int imgCellCount,
            Color color, Size displayWindowSize)
        {
            // Stays null for any type other than Rect or XLine, and the method then returns an
            // empty list.
            IEnumerable<Bitmap> animations = null;
            var outImages= new List<Bitmap>();
            var reverseImges = new List<Bitmap>();
            int step;
            //创建背景并生成移动动画
            switch (type)
            {
                case ImageCellType.Rect:
                    // step is set by the source builder (25 for both types) and is passed
                    // unchanged to the matching move function.
                    var cellrect = CreateRectangleCell(new Size(16, 16), 2, color);
                    var tiled = CreateTiledImage(cellrect, imgCellCount, displayWindowSize, out step);
                    animations = CreateAnimationMoveLeft(tiled, displayWindowSize, step);
                    break;
                case ImageCellType.XLine:
                    var xline = CreateBgXLineSourceDisplayImage(imgCellCount, displayWindowSize, color, out step);
                    animations = CreateAnimationXLineMoveLeft(xline, displayWindowSize, step);
                    break;
            }
            if (animations!=null)
            {
                //左->右
                foreach (var img in animations)
                {
                    outImages.Add(img);
                    // The clones give the reversed half its own bitmap objects. The last forward
                    // frame and the first reversed frame show the same picture, so it appears
                    // twice at the turn.
                    reverseImges.Add(img.Clone() as Bitmap);//克隆
                }
                //右->左
                reverseImges.Reverse();
                outImages.AddRange(reverseImges);
            }
            return outImages;
        }

        /// <summary>
        ///     创建一个平铺的合成图像
        /// </summary>
        /// <param name="imgCell"></param>
        /// <param name="imgCellCount"></param>
        /// <param name="displayWindowSize"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public static Bitmap CreateTiledImage(Image imgCell, int imgCellCount, Size displayWindowSize,out int step)
        {
            step = 25;
            // create bitmap .......
            var brush = new TextureBrush(imgCell) {WrapMode = WrapMode.Tile};
            // The strip is exactly imgCellCount cells wide; the 16px cell with 2 cells gives a
            // 32x128 strip.
            var bmp = new Bitmap(imgCell.Width * imgCellCount, displayWindowSize.Height);
            using (var g = Graphics.FromImage(bmp))
            {
                //计算高度
                var height = (displayWindowSize.Height/imgCell.Width)*imgCell.Width;
                using (var bmp1 = ImageHelper.NewBmp(imgCell.Width*imgCellCount, height))
                {
                    using (var g1 = Graphics.FromImage(bmp1))
                    {
                        g1.FillRectangle(brush, new Rectangle(0, 0, bmp1.Width, bmp1.Height));
                    }
                    g.DrawImage(bmp1, new Point(0, (displayWindowSize.Height - height)/2));
                }
            }
            return bmp;
        }
        /// <summary>
        /// 创建行源
        /// </summary>
        /// <param name="lineCount"></param>
        /// <param name="displayWindowSize"></param>
        /// <param name="color"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        private static Bitmap CreateBgXLineSourceDisplayImage(int lineCount, Size displayWindowSize,Color color, out int step)
        {
            step = 25;
            //计算可以容纳的x轴线的高度
            var height = displayWindowSize.Height + (lineCount - 1) * step;
            // The source is a square whose side is window width + window height + line height; a
            // 512x128 window with 2 lines gives 512 + 128 + 153 = 793.
            var gatherSize = displayWindowSize.Width + displayWindowSize.Height + height;//累计宽度
            var source = new Bitmap(gatherSize, gatherSize);
            using (var g = Graphics.FromImage(source))
            {
                var pen = new Pen(color);
                g.Clear(Color.Black);
                var x1 = 0;
                var y1 = gatherSize;
                // Each line runs from (x1, 0) to (gatherSize, gatherSize - x1), a 45-degree
                // diagonal. Lines sit 25px apart along the top edge, and drawing stops after
                // lineCount lines or once x1 reaches gatherSize.
                while (lineCount>0 && x1<gatherSize)
                {
                    g.DrawLine(pen, x1, 0, gatherSize, y1);
                    lineCount--;
                    x1 += step;
                    y1 -= step;
                }
            }
            return source;
        }

        /// <summary>
        ///  create animation [left to right]
        ///  move left .....
        /// </summary>
        /// <param name="source">source image</param>
        /// <param name="displayWindowSize">window size</param>
        /// <param name="step"> moving step width , px</param>
        /// <returns></returns>
        private static IEnumerable<Bitmap> CreateAnimationMoveLeft(Bitmap source,
            Size displayWindowSize, int step)
        {
            var index = 0;
            //非线形 
            var outImage = new List<Bitmap>();
            //计算动画帧图要循环的的次数(源图像动画长度-窗口长度+1),循环次数要是源图像宽度的整数倍
            //且大于源图像宽度的2倍 比如源图像宽100，窗口宽160,源图像动画长度==460
            //那么循环次数= 460-160 = 300,300不是100的整数倍
            //最小循环次数 直到整数倍 为400 = 100x4 ，第1次与第5次图像动画扫描位置相同
            var count = (displayWindowSize.Width + source.Width + source.Width - 1)/source.Width*source.Width;
            for (; index <= count; index += step)
            {
                var bmp = new Bitmap(displayWindowSize.Width, displayWindowSize.Height);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Black);
                    // The strip's left edge sits index pixels in from the right border, so the
                    // strip enters from the right and slides left. Once x1 is 0 or less, only its
                    // right-hand x2 columns are copied to the left border; index 525 gives x1 =
                    // -13 and copies source columns 13 to 31.
                    var x1 = bmp.Width - index;
                    if (x1 > 0)
                    {
                        g.DrawImage(source, new Rectangle(x1, 0, source.Width, source.Height));
                    }
                    else
                    {
                        var x2 = x1 + source.Width;
                        if (x2 > 0)
                        {
                            g.DrawImage(source, new Rectangle(0, 0, x2, source.Height),
                                new Rectangle(source.Width - x2, 0, x2, source.Height), GraphicsUnit.Pixel);
                        }
                    }
                }
                outImage.Add(bmp);
            }
            return outImage;
        }

        /// <summary>
        /// create animation [left to right]
        /// move left .....
        /// </summary>
        /// <param name="source"></param>
        /// <param name="displayWindowSize"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        private static IEnumerable<Bitmap> CreateAnimationXLineMoveLeft(Bitmap source,
            Size displayWindowSize, int step)
        {
            var index = 0;
            //非线形 
            var outImage = new List<Bitmap>();
            // Fixes the horizontal crop where the source's remaining right part is exactly window
            // width + window height wide; this is 153 in the 793px example.
            var startPoint = source.Width - displayWindowSize.Width - displayWindowSize.Height;
            //计算帧数，保证循环动画播放是连续的
            var count = (source.Width - displayWindowSize.Height+step-1)/step*step;
            for (; index <= count; index += step)
            {
                var bmp = new Bitmap(displayWindowSize.Width, displayWindowSize.Height);
                using (var g = Graphics.FromImage(bmp))
                {
                    // The crop starts at the bottom of the source and rises by step on each frame.
                    // Because the lines are 45-degree diagonals, raising the crop window by 25px
                    // makes them appear shifted 25px to the left.
                    g.DrawImage(source, new Rectangle(0, 0, bmp.Width, bmp.Height),
                        new Rectangle(startPoint, source.Height - index - displayWindowSize.Height,
                            displayWindowSize.Width, displayWindowSize.Height), GraphicsUnit.Pixel);
                }
                outImage.Add(bmp);
            }
            return outImage;
        }
    }
}
