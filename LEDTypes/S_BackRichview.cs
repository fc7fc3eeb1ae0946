/*
 * Serializable record of a rich-text background area: its number, position, size, per-frame data
 * size and frame count.
 */
using System;
using System.Collections.Generic;

namespace LEDTypes
{
    /// <summary>
    /// 图文背景
    /// </summary>
    [Serializable()]
    public struct S_BackRichview
    {
        public int flag;    //flag只是学动图的为了和他统一格式才创建的   凡是反序列化带list的要[NonSerialized]
        public int num;
        public int x;
        public int y;
        public int width;
        public int height;
        public int dataSizePerFrame;     //每帧图片的大小   计算方式见备忘录 , 比如有四种语言的 24 图片大小*4
        public int frameCount;         //多少个语言或说图片的张数
        /// <summary>
        /// The frame list is not serialized and comes back null after deserializing.
        /// </summary>
        [NonSerialized()]
        public List<ActAttribute> frameList;
    }
}
