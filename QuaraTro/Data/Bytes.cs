/*
 * Converts between integers and byte sequences of a given length, in big- or little-endian order.
 * BytesToInt reads a slice of an array, and IntToBytes fills a new array; each takes the byte
 * order from DataType.
 */
using System;

namespace QuaraTro.Data
{
    class Bytes
    {

        /// <summary>
        /// 将byte数字转成int数字
        /// </summary>
        /// <param name="bts">byte数组</param>
        /// <param name="begin">byte数组中的开始位置</param>
        /// <param name="length">长度</param>
        /// <param name="dataType">数据显示类型：大端 小端</param>
        /// <returns>返回int数字</returns>
        public static int BytesToInt(Byte[] bts, int begin, int length, DataType dataType)
        {
            int result = 0; //存储int类型的数据

            if (dataType == DataType.BigEndian)
            {
                int maxStep = begin + length - 1;
                for (int i = begin; i < begin+length; i++)
                {
                    // In big-endian order the first byte gets the largest shift. For {0x12, 0x34}
                    // from 0 with length 2, maxStep is 1, giving 0x1200 + 0x34 = 0x1234.
                    result += (bts[i] << 8 * (maxStep - i));
                }
            }
            else
            {
                for (int i = begin; i < begin+length; i++)
                {
                    // In little-endian order the shift grows from begin, so the same bytes give
                    // 0x12 + 0x3400 = 0x3412.
                    result += (bts[i] << 8 * (i - begin));
                }
            }
            return result;
        }

        /// <summary>
        /// 将int类型数据转成byte数组
        /// </summary>
        /// <param name="value">要转换的int值</param>
        /// <param name="num">取值数量 int为4</param>
        /// <param name="dataType">数据显示类型：大端 小端</param>
        /// <returns>返回byte[]数组</returns>
        public static byte[] IntToBytes(int value, int num, DataType dataType)
        {
            byte[] Bytes = new byte[num];

            if (dataType == DataType.BigEndian)
            {
                for (int i = num - 1; i >= 0; i--)
                {
                    // Index 0 is filled from the largest shift, so 0x1234 with num 2 gives {0x12,
                    // 0x34}. The byte cast keeps only the low eight bits.
                    Bytes[num - 1 - i] = (byte)(value >> 8 * i);
                }
            }
            else
            {
                for (int i = 0; i < num; i++)
                {
                    Bytes[i] = (byte)(value >> 8 * i);
                }
            }
            return Bytes;
        }

    }
}
