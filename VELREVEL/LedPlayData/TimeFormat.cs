/*
 * Holds a time format string and the positions of its hour, minute and second placeholders. The
 * setters are private, so the constructor fixes every value, and any placeholder may be null when
 * the format lacks that part.
 */
using System;
using System.Collections.Generic;
using VELREVEL.Common;
using QuaraTro.Imaging;

namespace VELREVEL.LedPlayData {
    /// <summary>
    /// 时间格式
    /// </summary>
    [Serializable]
    public class TimeFormat {
        private string format;
        /// <summary>
        /// 时间格式
        /// </summary>
        public string Format {
            get { return format; }
            private set { format = value; }
        }

        private FormatStringPos hourPos;
        /// <summary>
        /// 小时在格式化字符串的位置
        /// </summary>
        public FormatStringPos HourPos {
            get { return hourPos; }
            private set { hourPos = value; }
        }

        private FormatStringPos minutePos;
        /// <summary>
        /// 分钟在格式化字符串的位置
        /// </summary>
        public FormatStringPos MinutePos {
            get { return minutePos; }
            private set { minutePos = value; }
        }

        private FormatStringPos secondPos;
        /// <summary>
        /// 秒钟在格式化字符串的位置
        /// </summary>
        public FormatStringPos SecondPos {
            get { return secondPos; }
            private set { secondPos = value; }
        }
        
        /// <summary>
        /// 初始化一个时间格式实例
        /// </summary>
        /// <param name="format">格式化字符串</param>
        /// <param name="h">小时占位信息</param>
        /// <param name="m">分钟占位信息</param>
        /// <param name="s">秒钟占位信息</param>
        public TimeFormat(string format, FormatStringPos h, FormatStringPos m, FormatStringPos s) {
            // Assigned through the private setters, with no check that the positions fall inside
            // the format string.
            Format = format;
            HourPos = h;
            MinutePos = m;
            SecondPos = s;
        }

        /// <summary>
        /// 占位集
        /// </summary>
        /// <returns>返回占位集</returns>
        public IEnumerable<FormatStringPos> GetPosList() {
            // Returns only the placeholders that are present, always in hour, minute, second
            // order. A format with none gives an empty list, never null.
            List<FormatStringPos> listPos = new List<FormatStringPos>();
            if (HourPos != null) {
                listPos.Add(HourPos);
            }
            if (MinutePos != null) {
                listPos.Add(MinutePos);
            }
            if (SecondPos != null) {
                listPos.Add(SecondPos);
            }
            return listPos;
        }
    }
}
