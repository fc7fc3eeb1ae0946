/*
 * Describes a partition border as a serializable struct: its number, origin and size, the size and
 * count of the sub-images it is built from, and the effect and speed values that apply when a
 * border chosen by screen number is played.
 */
using System;

namespace LEDTypes
{
    [Serializable]
    public struct S_PartitionBorder
    {
        public int flag;

        //自分配边框参数
        public int num;                                     //用户边框编号
        public int x;                                       //边框起始坐标
        public int y;                                       //边框起始坐标
        public int width;                                   //边框宽度
        public int height;                                  //边框高度
        public int picItemWidth;                            //子图宽度
        public int picItemHeight;                           //子图高度
        public int picItemCount;                            //子图数量

        //播放指定屏编号边框时下面参数有效
        public int effect;                                  //动态参数：显示效果：动态参数及流动边框使用:参考How Tos 0-7
        public int speed;                                   //动态参数：显示速度
    }
}
