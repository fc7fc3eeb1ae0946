/*
 * Serializable layout of a countdown item, set out like the count-up record but holding an end
 * date and time instead of a start.
 */
using System;
using System.Drawing;

namespace LEDTypes
{
    /// <summary>
    /// 倒计时
    /// </summary>
    [Serializable()]
    public struct S_CoutingDown
    {
        /// <summary>
        /// 标记 静态or动态
        /// </summary>
        public int flag;

        /// <summary>
        /// 在节目中的编号.flag=0，表示静态,num与lable中的num相同；flag=1,表示动态
        /// </summary>
        public int num;

        public int x;
        public int y;
        public int width;
        public int height;
        public int wordLibWidth_protocol;   //协议中存储的
        public int wordLibHeight_protocol;   //协议中存储的
        /// <summary>
        /// Year through second of the moment the countdown runs to, one int each.
        /// </summary>
        public int yearEnd;      
        public int monthEnd;
        public int dayEnd;
        public int hourEnd;
        public int minuteEnd;
        public int secondEnd;
        /// <summary>
        /// Day, hour, minute and second each carry Enable, X, Y and Color, in that order.
        /// </summary>
        public int dayEnable;
        public int dayX;
        public int dayY;
        public int dayColor;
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
        /// <summary>
        /// Copying the struct shares this Font object rather than duplicating it.
        /// </summary>
        public Font libraryFont;     //库文件使用的字体
        public int numLibrarySize_protocol;  //协议中存储的     方法counting.getlibramysize即可取
    }
}
