/*
 * Builds a new width-by-height bitmap on a black background, optionally framing it with a border
 * strip on all four edges and placing a center image inside. The constructor only stores the sizes
 * and images; Merge does all drawing and returns a fresh bitmap on each call. Frame thickness
 * comes from the border image's height, and the center image is centered when it fits, otherwise
 * drawn from the inner area's top-left corner.
 */
using System.Drawing;
using LEDTools;

namespace LEDEntity
{
    /// <summary>
    /// 合并边框与中心图片
    /// </summary>
    class MergeBmp
    {
        /// <summary>
        /// 宽度
        /// </summary>
        private int width;
        /// <summary>
        /// 高度
        /// </summary>
        private int height;
        /// <summary>
        /// 边框图
        /// </summary>
        private Bitmap borderBmp;
        /// <summary>
        /// 中心图
        /// </summary>
        private Bitmap centerBmp;
        /// <summary>
        /// 初始化对象成员变量
        /// </summary>
        /// <param name="w">宽度</param>
        /// <param name="h">高度</param>
        /// <param name="border">边框图</param>
        /// <param name="major">中间图片</param>
        public MergeBmp(int w,int h,Bitmap border,Bitmap major)
        {
            width = w;
            height = h;
            borderBmp = border;
            centerBmp = major;
        }
        public Bitmap Merge()
        {
            Bitmap bmp = new Bitmap(width, height);
            Graphics g = null;
            using (Graphics aa = Graphics.FromImage(bmp))
            {
                aa.Clear(Color.Black);
            }
            if (borderBmp == null)
            {
                if (centerBmp == null)
                {
                    // With neither image set, the result is a plain black bitmap.
                    return bmp;
                }
                g = Graphics.FromImage(bmp);
                // An image larger in either dimension is drawn at the origin, so its excess falls
                // outside the bitmap.
                if (centerBmp.Width > width || centerBmp.Height > height)
                {
                    g.DrawImage(centerBmp, 0, 0);
                }
                else
                {
                    g.DrawImage(centerBmp, (width - centerBmp.Width) / 2, (height - centerBmp.Height) / 2);
                }
                return bmp;
            }
            g = Graphics.FromImage(bmp);
            int borderWidth;
            lock (borderBmp)
            {
                // Frame thickness equals the border image's height, e.g. an 8-pixel-high strip
                // gives an 8-pixel frame on every side.
                borderWidth = borderBmp.Height;
            }
            // Top and bottom span the full width and left and right the full height, so the four
            // strips overlap at the corners.
            Rectangle top = new Rectangle(0, 0, width, borderWidth);
            Rectangle right = new Rectangle(width - borderWidth, 0, borderWidth, height);
            Rectangle bottom = new Rectangle(0, height - borderWidth, width, borderWidth);
            Rectangle left = new Rectangle(0, 0, borderWidth, height);
            Tools.ShowSingleBorder(g, top, 0, borderBmp);
            Tools.ShowSingleBorder(g, right, 90, borderBmp);
            Tools.ShowSingleBorder(g, bottom, 180, borderBmp);
            Tools.ShowSingleBorder(g, left, 270, borderBmp);
            // Inner area left after the frame, e.g. 100x60 with an 8-pixel border gives 84x44.
            int img_center_width = width - borderWidth * 2;
            int img_center_height = height - borderWidth * 2;

            if (centerBmp != null)
            {
                if (centerBmp.Width > img_center_width || centerBmp.Height > img_center_height)
                {
                    //如果素材的长或宽大于中间显示区。就按中间图片大小方式显示。以截去多余的。
                    g.Clip = new Region(new Rectangle(borderWidth, borderWidth, img_center_width, img_center_height));
                    g.DrawImage(centerBmp, borderWidth, borderWidth);
                }
                else
                {
                    // Example: inner width 84 and image width 40 give x = 8 + (84 - 40) / 2 = 30.
                    g.DrawImage(centerBmp, borderWidth + (img_center_width - centerBmp.Width) / 2, borderWidth + (img_center_height - centerBmp.Height) / 2);
                }
            }
            return bmp;
        }
    }
}
