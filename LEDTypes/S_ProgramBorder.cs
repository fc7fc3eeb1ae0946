/*
 * Serializable struct carrying a program border's size, image count, effect, effect speed, play
 * speed and the border images themselves as Bitmaps.
 */
using System;
using System.Drawing;

namespace LEDTypes
{
    [Serializable]
    public struct S_ProgramBorder
    {
        public int flag;

        public int width;           //宽度
        public int height;          //高度
        public int count;           //图片数量
        public int effect;          //特效类别
        public int speed;           //特效速度
        public int step;            //播放速度
        public Bitmap[] bmps;        //节目边框图片
    }
}
