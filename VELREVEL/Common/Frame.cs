using System.Drawing;

namespace VELREVEL.Common
{
    /// <summary>
    /// 单帧数据信息
    /// </summary>
    public struct Frame
    {
        /// <summary>
        /// This is a struct, so copies share the same Bitmap reference. Disposing the bitmap
        /// through one copy affects every copy.
        /// </summary>
        public Bitmap bmp;
        /// <summary>
        /// 属性
        /// </summary>
        public FrameAttr attr;
    }
    /// <summary>
    /// 单帧属性信息
    /// </summary>
    [System.Serializable]
    public struct FrameAttr
    {
        /// <summary>
        /// 进字模式/效果
        /// </summary>
        public byte effect;
        /// <summary>
        /// 进场速度
        /// </summary>
        public byte speed;
        /// <summary>
        /// 停留时间
        /// </summary>
        public byte stayTime;
        /// <summary>
        /// 退出模式
        /// </summary>
        public byte exitType;
        /// <summary>
        /// 保留
        /// </summary>
        public byte reserved;
    }
}
