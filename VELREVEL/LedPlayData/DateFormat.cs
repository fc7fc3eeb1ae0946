/*
 * Holds a date format string together with where the year, month and day sit in it, each given as
 * a FormatStringPos that may be null. The setters are private, so the constructor fixes every
 * value. GetPosList gathers the positions that are present, in year, month, day order, for callers
 * that go through the placeholders one by one.
 */
using System;
using System.Collections.Generic;

namespace VELREVEL.LedPlayData {
    /// <summary>
    /// 日期格式
    /// </summary>
    [Serializable]
    public class DateFormat {
        /// <summary>
        /// 日期格式
        /// </summary>
        public string Format { get; private set; }

        /// <summary>
        /// 年在格式化字符串的位置
        /// </summary>
        public FormatStringPos YearPos { get; private set; }

        /// <summary>
        /// 月在格式化字符串的位置
        /// </summary>
        public FormatStringPos MonthPos { get; private set; }

        /// <summary>
        /// 日在格式化字符串的位置
        /// </summary>
        public FormatStringPos DayPos { get; private set; }

        /// <summary>
        /// 初始化一个日期格式实例
        /// </summary>
        /// <param name="format">格式化字符串</param>
        /// <param name="y">年占位信息</param>
        /// <param name="m">月占位信息</param>
        /// <param name="d">日占位信息</param>
        public DateFormat(string format, FormatStringPos y, FormatStringPos m, FormatStringPos d) {
            // The values are stored as given; nothing checks that format actually contains the
            // positions passed in.
            Format = format;
            YearPos = y;
            MonthPos = m;
            DayPos = d;
        }

        /// <summary>
        /// 占位集，按年、月、日的次序，空的占位不在其中
        /// </summary>
        /// <returns>返回占位集</returns>
        public IEnumerable<FormatStringPos> GetPosList() {
            // Each call builds a new list, so a caller can change what it gets back without
            // touching this instance. If all three positions are null, the list is empty.
            List<FormatStringPos> listPos = new List<FormatStringPos>();
            if (YearPos != null) {
                listPos.Add(YearPos);
            }
            if (MonthPos != null) {
                listPos.Add(MonthPos);
            }
            if (DayPos != null) {
                listPos.Add(DayPos);
            }
            return listPos;
        }
    }
}
