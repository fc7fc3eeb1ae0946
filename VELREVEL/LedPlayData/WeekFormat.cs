/*
 * Holds a week format string, the position of its weekday placeholder and a list of weekday names.
 * GetWeekString fills the placeholder with today's name. GetWeekSize estimates the drawing size
 * from the weekday list and the text around the placeholder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VELREVEL.Common;
using QuaraTro.Imaging;

namespace VELREVEL.LedPlayData {
    /// <summary>
    /// 周格式
    /// </summary>
    [Serializable]
    public class WeekFormat {
        private string format;
        /// <summary>
        /// 周格式
        /// </summary>
        public string Format {
            get { return format; }
            private set { format = value; }
        }

        private FormatStringPos weekPos;
        /// <summary>
        /// 周在格式化字符串的位置
        /// </summary>
        public FormatStringPos WeekPos {
            get { return weekPos; }
            private set { weekPos = value; }
        }

        private IEnumerable<string> weekLib;
        /// <summary>
        /// 周库
        /// </summary>
        public IEnumerable<string> WeekLib {
            get { return weekLib; }
            set { weekLib = value; }
        }

        /// <summary>
        /// 初始化一个周格式实例
        /// </summary>
        /// <param name="format">格式化字符串</param>
        /// <param name="lib">周库</param>
        /// <param name="pos">周占位信息</param>
        public WeekFormat(string format, IEnumerable<string> lib, FormatStringPos pos) {
            Format = format;
            WeekPos = pos;
            WeekLib = lib;
        }

        /// <summary>
        /// 生成当前周
        /// </summary>
        /// <returns>返回当前周情形，如星期一</returns>
        public string GetWeekString() {
            // The placeholder text is cut from the format at WeekPos, and every occurrence of it
            // becomes {0}. A format that holds other braces makes string.Format throw
            // FormatException.
            int formatStrLen = FormatPosHelper.GetFormatStringLen(Format, WeekPos);
            string sourceStr = Format.Substring(WeekPos.Index, formatStrLen);
            string replaceSrc = Format.Replace(sourceStr, "{0}");
            var iter = WeekLib.GetEnumerator();

            // DayOfWeek counts from Sunday as 0, and the loop calls MoveNext that many times plus
            // one. Wednesday (3) therefore ends on the fourth entry, so the library is expected to
            // begin with Sunday.
            int i = (int)DateTime.Now.DayOfWeek;
            while (i-- >= 0 && iter.MoveNext()) { }

            return string.Format(replaceSrc, iter.Current);
        }

        /// <summary>
        /// 获取周信息占用的画布大小
        /// </summary>
        /// <param name="ft">显示在屏幕时使用的字体</param>
        /// <returns>周信息占用的画布大小</returns>
        public Size GetWeekSize(Font ft) {
            int formatStrLen = FormatPosHelper.GetFormatStringLen(Format, WeekPos);
            string sourceStr = Format.Substring(WeekPos.Index, formatStrLen);
            // Removing the placeholder leaves the fixed text. Its measured width is added to the
            // weekday size, and its height can only raise the result.
            string otherStr = Format.Replace(sourceStr, "");
            Size weekSize = LedPlayDataHelper.GetLibSize(WeekLib, ft);
            Size realSize = weekSize;

            if (!string.IsNullOrEmpty(otherStr)) {
                Size otherSize = GraphicHelper.MeasureText(otherStr, ft);
                realSize.Width += otherSize.Width;

                realSize.Height = Math.Max(realSize.Height, otherSize.Height);
            }

            return realSize;
        }

        /// <summary>
        /// 占位集
        /// </summary>
        /// <returns>返回占位集</returns>
        public IEnumerable<FormatStringPos> GetPosList() {
            // Empty when no position is set, never null.
            List<FormatStringPos> listPos = new List<FormatStringPos>();
            if (WeekPos != null) {
                listPos.Add(WeekPos);
            }
            return listPos;
        }
    }
}
