using VELREVEL.Common;

namespace VELREVEL.CmdV5
{
    /// <summary>
    /// Plain holder for card settings; no ranges are checked here, so values must fit the card's
    /// fields before they are packed.
    /// </summary>
    public class CardCfgV5
    {
        public string CardNo { get; set; }

        /// <summary>
        /// 扫描类型  0表示逐行扫描  1表示隔行扫描
        /// </summary>
        public int Fj { get; set; }

        /// <summary>
        /// 屏宽
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        ///屏高
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 颜色类型  0单色  3双色(SW) 4双色(DW)   7全彩  设置为0、3、4时，像素线为单模纠错，为7时像素线为多模纠错
        /// </summary>
        public VELREVEL.Common.ColorType Color { get; set; }

        /// <summary>
        ///使能电平 0H  1L
        /// </summary>
        public VELREVEL.Common.OE OE { get; set; }

        /// <summary>
        /// 扫描数
        /// </summary>
        public int ScanNum { get; set; }

        /// <summary>
        /// 是否蛇形 0排扫描  1蛇形扫描 2逆蛇形(需要硬件支持)
        /// </summary>
        public int Snake { get; set; }

        /// <summary>
        /// 镜像方式 0不镜像 1镜像
        /// </summary>
        public int Mirror { get; set; }

        /// <summary>
        /// 数据有效电平 0高电平有效 1低电平有效
        /// </summary>
        public VELREVEL.Common.DataPolar DP { get; set; }

        /// <summary>
        /// 数据的PRGB的排列顺序
        /// </summary>
        public VELREVEL.Common.RGBOrder Order { get; set; }

        /// <summary>
        /// 空白时间
        /// </summary>
        public int Blank { get; set; }

        /// <summary>
        ///扫描频率 1/4/8/16
        /// </summary>
        public int ScanFreq { get; set; }

        /// <summary>
        ///控制开关，BIT2~BIT7是灭点
        /// </summary>
        public int EnablePower { get; set; }

        /// <summary>
        /// First power-on/off window, in hours and minutes; the second window follows with the same
        /// layout.
        /// </summary>
        public int PowerOn1Hour { get; set; }

        public int PowerOn1Minute { get; set; }

        public int PowerOff1Hour { get; set; }

        public int PowerOff1Minute { get; set; }

        public int PowerOn2Hour { get; set; }

        public int PowerOn2Minute { get; set; }

        public int PowerOff2Hour { get; set; }

        public int PowerOff2Minute { get; set; }

        /// <summary>
        /// 使能
        /// </summary>
        public int EnableBright { get; set; }

        /// <summary>
        /// First timed brightness point; the second follows with the same layout. The Brigh
        /// spelling is part of the property names.
        /// </summary>
        public int Bright1Hour { get; set; }

        public int Bright1Minute { get; set; }

        public int Brigh1Level { get; set; }


        public int Bright2Hour { get; set; }

        public int Bright2Minute { get; set; }

        public int Brigh2Level { get; set; }

        public int BaudRate { get; set; }

        /// <summary>
        /// Fixed network block length, set at construction and not changeable afterwards, unlike
        /// CfgLen, which callers set.
        /// </summary>
        public readonly int NetworkCfgLen = 66;
        public string Ip { get; set; }

        public int Port { get; set; }

        public string Subnetmask { get; set; }

        public string Gateway { get; set; }

        public string CenterIp { get; set; }

        public int CenterPort { get; set; }

        /// <summary>
        /// Raw MAC bytes; null unless a caller assigns it.
        /// </summary>
        public byte[] Mac { get; set; }


        public int CfgLen { get; set; }
    }
}
