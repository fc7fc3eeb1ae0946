using System;
using System.Drawing;
using VELREVEL.Common;

namespace LEDEntity
{
    /// <summary>
    /// Serializable, so renaming or retyping fields breaks previously saved data.
    /// </summary>
    [Serializable]
    public struct ColorfulWord
    {
        /// <summary>
        /// 文本
        /// </summary>
        public string text;
        /// <summary>
        /// 字体名称
        /// </summary>
        public string font;
        /// <summary>
        /// 字体大小
        /// </summary>
        public int fontSize;
        /// <summary>
        /// 颜色
        /// </summary>
        public Color[] colors;
        /// <summary>
        /// 渐变角度
        /// </summary>
        public int angle;
        /// <summary>
        /// 矩形循环混合
        /// </summary>
        public bool rectBlend;
        /// <summary>
        /// 特效
        /// </summary>
        public VELREVEL.Common.Effect effect;
        /// <summary>
        /// 速度
        /// </summary>
        public int speed;
        /// <summary>
        /// 停留
        /// </summary>
        public int stay;
        /// <summary>
        /// 退出
        /// </summary>
        public int exit;
        /// <summary>
        /// 行间距
        /// </summary>
        public int lineSpace;
    }
}
