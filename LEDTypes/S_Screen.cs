using System;

namespace LEDTypes
{
    /// <summary>
    /// Screen parameters; fields marked reserved are kept so the record layout stays complete.
    /// </summary>
    [Serializable]
    public struct S_Screen
    {
        //屏参数信息
        public int extensionNum;                            //保留
        /// <summary>
        /// Width and height are stored as bytes downstream, so each is at most 255 dots.
        /// </summary>
        public int width;                                   //屏宽 单位 点
        public int height;                                  //屏高 单位 点
        public int colorType;                               //显示色参数 0:双色 1:全彩
        public int oe;                                      //保留
        /// <summary>
        /// When scanType is not 0, resolutions are padded up to a multiple of 8 before running,
        /// e.g. a width of 100 becomes 104.
        /// </summary>
        public int scanType;                                //扫描方式参数 0:静态  1:8扫 2:4扫 3:2扫
        public int snakeType;                               //保留
        public int dataPolar;                               //保留
        public int dataMirror;                              //保留
        public int blankTime;                               //保留
        public int scanFrequency;                           //保留
        //分辨率为 字节型 最大 255*255
        //运行前 将 扫描方式参数不为0的三个分辨率 一起 填充成 8 的倍数

        public int rgbOrder;                                //保留

        //定时开关屏和选择模式参数
        public int timerSwitchEnable;                       //限时分频使能 1 为使能 0 为禁用
        /// <summary>
        /// Only the time of day matters for the on/off segments; they apply when timerSwitchEnable
        /// is 1.
        /// </summary>
        public DateTime seg1OnTime;                         //亮屏时间1
        public DateTime seg1OffTime;                        //灭屏时间1
        public DateTime seg2OnTime;                         //亮屏时间2
        public DateTime seg2OffTime;                        //灭屏时间2

        //自动亮度控制参数
        public int autoBrightnessControlEnable;         //光控使能 1 为开启光控 0 关闭光控
        /// <summary>
        /// Brightness start times and levels take effect only when autoBrightnessControlEnable is
        /// 1.
        /// </summary>
        public DateTime seg1BrightStartTime;             //亮度调节起始时间1
        public int seg1BrightStartLv;                   //亮度调节起始亮度1
        public DateTime seg2BrightStartTime;             //亮度调节起始时间2
        public int seg2BrightStartLv;                   //亮度调节起始亮度2

        //通讯参数
        public int baudRate;                                //通讯波特率
        /// <summary>
        /// Address fields are raw byte arrays; an IPv4 address or mask needs four bytes and a MAC
        /// six.
        /// </summary>
        public byte[] ip;                                   //IP地址
        public int portNum;                                 //端口号
        public byte[] subnetMask;                           //子网掩码
        public byte[] gateway;                              //网关
        public byte[] centerIp;                             //服务器IP
        public int centerPortNum;                           //服务器端口号
        public byte[] mac;                                  //MAC地址
    }
}
