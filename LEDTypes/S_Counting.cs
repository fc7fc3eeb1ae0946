/*
 * Serializable layout of a count-up item: its area, stored font-library sizes, the start date and
 * time, and for each of day, hour, minute and second an enable flag, a position and a color code.
 */
using System;
using System.Drawing;

namespace LEDTypes
{
    /// <summary>
    /// 计数器
    /// </summary>
    [Serializable()]
    public struct S_Counting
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
        public int yearStart;       //从哪一年开始  先是到年月日时分秒
        public int monthStart;
        public int dayStart;
        public int hourStart;
        public int minuteStart;
        public int secondStart;
        /// <summary>
        /// Each unit repeats the same four fields, Enable, X, Y and Color, in day, hour, minute,
        /// second order.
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
        /// Font is a reference type, so copies of this struct share one Font object.
        /// </summary>
        public Font libraryFont;     //库文件使用的字体
        public int numLibrarySize_protocol;  //协议中存储的     方法counting.getlibramysize即可取
    }
}
