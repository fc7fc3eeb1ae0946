/*
 * Serializable value type holding a program's play mode, count, loop mode, start and end times
 * split into fields, a disabled-weekday mask and a background image.
 */
using System;
using System.Drawing;

namespace LEDTypes
{
    /// <summary>
    /// 节目参数：播放方式、次数、起止日期、星期和背景图
    /// </summary>
    [Serializable]
    public struct S_Program
    {
        public byte jmPlayMode;     //播放方式
        public byte jmPlayCount;    //播放次数
        public byte jmEnd;          //循环方式
        public int startYear;
        public int startMonth;
        public int startDay;
        public int startHour;
        public int startMinute;
        public int endYear;
        public int endMonth;
        public int endDay;
        public int endHour;
        public int endMinute;
        /// <summary>
        /// 禁止播放的星期，bit0 为星期日
        /// </summary>
        public int disableWeek;
        /// <summary>
        /// Copying the struct copies only this reference, so the copies share one Bitmap.
        /// </summary>
        public Bitmap bkBmp;        //背景图片
    }
}
