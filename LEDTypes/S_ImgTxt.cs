using System;
using System.Collections.Generic;

namespace LEDTypes
{
    /// <summary>
    /// 图文
    /// </summary>
    [Serializable()]
    public struct S_ImgTxt
    {
        public int flag;    //flag只是学动图的为了和他统一格式才创建的   凡是反序列化带list的要[NonSerialized]
        public int num;
        public int x;
        public int y;
        public int width;
        public int height;
        /// <summary>
        /// Bytes per frame; the total data is dataSizePerFrame * frameCount.
        /// </summary>
        public int dataSizePerFrame;     //每帧图片的大小   计算方式见备忘录
        public int frameCount;         //多少个语言或说图片的张数
        /// <summary>
        /// Not serialized; null after deserialization until the frames are rebuilt.
        /// </summary>
        [NonSerialized()]
        public List<ActAttribute> frameList;  //这里的class for state那一帧的
    }
}
