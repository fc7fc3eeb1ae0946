using System;

namespace LEDEntity
{
    /// <summary>
    /// Serializable; values are stored by position, so new kinds go at the end.
    /// </summary>
    [Serializable]
    public enum ImgTxtItemType
    {
        /// <summary>
        /// 文本
        /// </summary>
        Text,
        /// <summary>
        /// 图片
        /// </summary>
        Bmp,
        /// <summary>
        /// 表格
        /// </summary>
        Grid,
        /// <summary>
        /// 七彩字
        /// </summary>
        ColorfulWord,
        /// <summary>
        /// SWF文字
        /// </summary>
        SwfText,
        RTF = Text,
        Pic = Bmp,
        GridFile = Grid,
        Image = Bmp
    }
}
