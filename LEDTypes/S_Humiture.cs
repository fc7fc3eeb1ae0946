using System;
using System.Drawing;

namespace LEDTypes
{
    /// <summary>
    /// 温湿度
    /// </summary>
    [Serializable()]
    public struct S_Humiture
    {
        /// <summary>
        /// 标记 静态or动态
        /// </summary>
        public int flag;

        /// <summary>
        /// 在节目中的编号.flag=0，表示静态,num与lable中的num相同；flag=1,表示动态
        /// </summary>
        public int num;

        /// <summary>
        /// 传感器号
        /// </summary>
        public int sensorNum;

        /// <summary>
        /// Area position and size in screen pixels.
        /// </summary>
        public int x;
        public int y;
        public int width;
        public int height;

        public int wordLibWidth_protocol;   //协议中存储的
        public int wordLibHeight_protocol;   //协议中存储的

        /// <summary>
        /// Nonzero shows the temperature; digit counts set the number format.
        /// </summary>
        public int temperatureEnable;    //温度是否有效
        public int intDigits;    //整数位
        public int decimalDigits;     //小数位
        /// <summary>
        /// Readings past this value are drawn in alarmColor instead of normalColor.
        /// </summary>
        public int alarmValue;    //报警门限
        public int temperatureX;     //温度 开始坐标
        public int temperatureY;
        public int normalColor;           //正常颜色
        public int alarmColor;           //报警颜色
        /// <summary>
        /// Font used to build the digit library sent to the card.
        /// </summary>
        public Font libraryFont;     //库文件使用的字体
        public int numLibrarySize_protocol;  //协议中存储的     方法counting.getlibramysize即可取
    }
}
