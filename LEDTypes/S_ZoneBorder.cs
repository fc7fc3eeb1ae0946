/*
 * Serializable struct for a dynamic zone border: position, size, the graphic's width and height,
 * and the n, mode and speed values.
 */
using System;

namespace LEDTypes
{
    [Serializable]
    public struct S_ZoneBorder
    {
        public int flag;

        /// <summary>
        /// 动态边框信息
        /// </summary>
        public int x;
        public int y;
        public int width;
        public int height;
        public int graphic_w;
        public int graphic_h;
        public int n;
        public int mode;
        public int speed;
    }
}
