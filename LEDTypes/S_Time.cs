/*
 * Holds a clock display area's settings as a serializable struct: its number, position, size and
 * jetLag value, the word and digit library dimensions and sizes, and, for year, month, day, week,
 * hour, minute and second, an enable value, coordinates and a color.
 */
using System;
using System.Drawing;

namespace LEDTypes
{
    [Serializable]
    public struct S_Time
    {
        public int flag;

        /// <summary>
        /// 区域参数
        /// </summary>
        public int num;
        public int x;
        public int y;
        public int width;
        public int height;
        public int jetLag;

        public int wordLibWidth_protocol;
        public int wordLibHeight_protocol;
        public int numLibWidth_protocol;
        public int numLibHeight_protocol;

        /// <summary>
        /// Each of the seven groups from here to secondColor repeats enable, X, Y and color, all
        /// stored as int.
        /// </summary>
        public int yearEnable;
        public int yearX;
        public int yearY;
        public int yearColor;

        public int monthEnable;
        public int monthX;
        public int monthY;
        public int monthColor;

        public int dayEnable;
        public int dayX;
        public int dayY;
        public int dayColor;

        public int weekEnable;
        public int weekX;
        public int weekY;
        public int weekColor;

        public int hourEnable;
        public int hourX;
        public int hourY;
        public int hourColor;

        public int minuteEnable;
        public int minuteX;
        public int minuteY;
        public int minuteColor;

        public int secondEnable;
        public int secondX;
        public int secondY;
        public int secondColor;

        public int wordLibSize_protocol;
        public int numLibSize_protocol;

        /// <summary>
        /// Font is a reference type, so copying this struct shares one Font object between the
        /// copies.
        /// </summary>
        public Font LibraryFont;
    }
}
