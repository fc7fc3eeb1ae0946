using System;
using System.Drawing;

namespace LEDTypes
{
    /// <summary>
    /// 仿真时钟
    /// </summary>
    [Serializable()]
    public struct S_Dial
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
        /// <summary>
        /// Offset index: east zones run upward from 0x00, west zones from 0x20.
        /// </summary>
        public int jetLag;      //时区 阿拉伯数字从0开始依次加东部区23西部区23  0x00=0  0x13=19(24)  0x20=0  0x31=17(24)

        public int wordLibWidth_protocol;   //协议中存储的
        public int wordLibHeight_protocol;   //协议中存储的

        public int yearEnable;
        public int yearX;    //开始坐标
        public int yearY;
        public int yearColor;

        public int monthEnable;    //仿真时钟月分
        public int monthX;
        public int monthY;
        public int monthColor;

        public int dayEnable;     //仿真时钟日
        public int dayX;
        public int dayY;
        public int dayColor;

        public int weekEnable;    //仿真时钟星期
        public int weekX;
        public int weekY;
        public int weekColor;

        /// <summary>
        /// Hand widths and lengths in pixels; lengths should fit within half the dial size.
        /// </summary>
        public int hourWidth;    //仿真时钟横向宽度
        public int minuteWidth;
        public int secondWidth;
        public int hourLength;   //仿真时钟指针长度
        public int minuteLength;
        public int secondLength;

        /// <summary>
        /// Hand colours use the ColorCode_* values.
        /// </summary>
        public int hourColor;    //仿真时钟颜色
        public int minuteColor;
        public int secondColor;

        /// <summary>
        /// The saved background keeps its top and bottom borders; they are removed before sending.
        /// </summary>
        public int ZoneBorder_height;   //仿真时钟专用  边框高度     背景图片的上下为边框，保存原图下发才是去除边框的图片
        /// <summary>
        /// Stored as length * 4 + width.
        /// </summary>
        public int bkBmpSize_protocol;      //仿真时钟专用   背景图 协议中存储的   协议中存储的方式为 长 * 4+宽
        public int wordLibSize_protocol;   //协议中存储的
        public int numLibSize_protocol;   //协议中存储的
        /// <summary>
        /// Bitmap and Font are serialized with the struct.
        /// </summary>
        public Bitmap bkBmp;
        public Font LibraryFont;     //库文件使用的字体
    }
}
