/*
 * Serializable record of an animation item's position, size, frame data length, frame count and
 * speed, plus its frame bitmaps.
 */
using System;
using System.Drawing;

namespace LEDTypes
{
    /// <summary>
    /// 动画
    /// </summary>
    [Serializable()]
    public struct S_Animation
    {
        /// <summary>
        /// 标记 静态or动态
        /// </summary>
        public int flag;
        /// <summary>
        /// 在节目中的编号.flag=0，表示静态,num与lable中的num相同；flag=1,表示动态
        /// </summary>
        public int num;

        public int x;
        public int y;
        public int width;
        public int height;
        public int dataLengthPerFrame;
        public int frameCount;
        public int Speed;
        /// <summary>
        /// Serialization skips the bitmaps, so after deserializing bmps is null until rebuilt.
        /// </summary>
        [NonSerialized()]
        public Bitmap[] bmps;
    }
}
