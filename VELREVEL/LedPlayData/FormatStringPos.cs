/*
 * Records where a date or time field starts in a format string and where it was last drawn, and
 * measures a field's length by counting the run of its repeated format letter.
 */
using System;
using System.Drawing;

namespace VELREVEL.LedPlayData
{
    /// <summary>
    /// 格式化字符串中一个占位（年、月、日、周、时、分、秒）的信息
    /// </summary>
    [Serializable]
    public class FormatStringPos
    {
        /// <summary>
        /// 占位在格式化字符串中的起始索引；定宽占位（yyyy、MM、dd、HH、mm、ss）在格式化后的字符串中索引不变
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// 最近一次绘制时占位在画布中的左上角坐标
        /// </summary>
        public Point Pt { get; set; }

        public FormatStringPos(int index)
        {
            Index = index;
        }
    }

    /// <summary>
    /// 占位帮助方法
    /// </summary>
    public static class FormatPosHelper
    {
        /// <summary>
        /// 占位在格式化字符串中的长度：从占位索引起相同字符的个数，如"yyyy年"中年占4个字符
        /// </summary>
        public static int GetFormatStringLen(string format, FormatStringPos pos)
        {
            int end = pos.Index;
            // Counting stops at the first different character, so "MM/dd" with index 0 gives 2.
            while (end < format.Length && format[end] == format[pos.Index])
            {
                end++;
            }
            return end - pos.Index;
        }
    }
}
