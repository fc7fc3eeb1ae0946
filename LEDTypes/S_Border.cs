/*
 * Serializable border settings: size, mode, speed, step and one bitmap per side. Copying the
 * struct copies the Bitmap references, not the images.
 */
using System;
using System.Drawing;

namespace LEDTypes
{
    /// <summary>
    /// 节目 边框
    /// </summary>
    [Serializable()]
    public struct S_Border
    {
        /// <summary>
        /// 标记 静态or动态
        /// </summary>
        public int flag;

        public int width;
        public int height;
        public int n;
        public int mode;
        public int speed;
        public int step;
        public Bitmap topBmp;
        public Bitmap bottomBmp;
        public Bitmap leftBmp;
        public Bitmap rightBmp;
    }
}
