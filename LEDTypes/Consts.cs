/*
 * Gathers the program's shared constants: device model names, project folder and file names,
 * partition sizes, serial and port settings, Windows device-change codes, and the byte codes
 * written into display data for effects, colors, clear modes, shift-out, border direction, content
 * flags and play schedules. Everything is a compile-time constant except NetworkCards and
 * DefaultTargetIp, which are static fields set when the class is first used, and the
 * CommunicationResult enum. Several groups must match the tables named in their comments, so
 * renumbering a member changes what the card or an index lookup receives.
 */
using System;

namespace LEDTypes
{
    public class Consts
    {
        /// <summary>
        /// Mutable static array of three model names; WLP-5D1 from the upgrade names further down
        /// is not among them.
        /// </summary>
        public static string[] NetworkCards = { "WLP-5D", "WLP-5E", "WLP-5E1"};

        //------边框最大播放速度偏移量------
        public const int MaxBorderPlaySpeedOffsetBy1 = 0x00000100;

        //------传感器号最大偏移量------
        public const int MaxSensorNoOffsetBy1 = 0x00000100;

        //-----工程文件结构相关------
        public const string DirSeperator = @"\";

        /// <summary>
        /// 临时文件文件夹名称
        /// </summary>
        public const string TempDirName = "Temp";

        /// <summary>
        /// 工程文件文件夹名称
        /// </summary>
        public const string ProjectDirName = "Project";
        /// <summary>
        /// 工程文件扩展名
        /// </summary>
        public const string ProjectExtFileName = ".proj";

        /// <summary>
        /// 默认工程文件名称
        /// </summary>
        public const string DefaultProjectName = "dft.pj";

        /// <summary>
        /// 工程文件过滤器
        /// </summary>
        public const string ProjectFilter = "Project Files(*.proj)|*.proj";

        //------节目最大播放次数偏移量------
        public const int MaxProgramPlayCoumtOffsetBy1 = 0x00000100;

        //------控制卡后台配置密码------
        public const string OnlineCfgPassword = "168";
        /// <summary>
        /// Constants are copied into calling assemblies at compile time, so a changed password
        /// needs those assemblies rebuilt.
        /// </summary>
        public const string InitialCfgPassword = "888";

        //------组合各种显示内容的类型的时候的节点文本分隔------
        public const string TreeNodeTextSeparator = "-";

        /// <summary>
        /// 分区宽度初始化大小
        /// </summary>
        public const int PartitionInitialWidth = 64;
        /// <summary>
        /// 分区高度初始化大小
        /// </summary>
        public const int PartitionInitialHeight = 64;

        /// <summary>
        /// 分区宽度最小值
        /// </summary>
        public const int PartitionMinWidth = 16;
        /// <summary>
        /// 分区高度最小值
        /// </summary>
        public const int PartitionMinHeight = 16;

        /// <summary>
        /// 图片过滤器
        /// </summary>
        public const string SupportedImgFilters = "Image Files(*.bmp;*.jpg;*.jpeg;*.png)|*.bmp;*.jpg;*.jpeg;*.png";

        /// <summary>
        /// rgb阀值
        /// </summary>
        public const int RGBThreshold = 100;

        /// <summary>
        /// 默认字体大小
        /// </summary>
        public const int DefaultFontSize = 9;

        //------定时关屏下发数据------
        public const int TimingPowerOnEnabled = 1;  //下发1表示TimingPowerOn选中
        /// <summary>
        /// Disabled is 0 and enabled is 1, the single value sent for the timed power-on switch.
        /// </summary>
        public const int TimingPowerOnDisabled = 0;

        //------定时亮度控制关屏下发数据------
        public const int TimingBrightnessCtrlEnabled = 1;    //下发1表示BrightnessCtrl选中
        /// <summary>
        /// Same 0/1 encoding for the timed brightness switch.
        /// </summary>
        public const int TimingBrightnessCtrlDisabled = 0;

        //------扩展块ID------
        public const int ExtensionNum_All = 0xff;

        //通信中用到端口号相关常量
        public const int LocalPort = 5001;
        public const int DestPort = 5000;
        /// <summary>
        /// Read once from the app config key DefaultTargetIp when the class is first initialized;
        /// it is null if the key is absent, and later config edits are not seen.
        /// </summary>
        public static readonly string DefaultTargetIp = System.Configuration.ConfigurationManager.AppSettings["DefaultTargetIp"];

        /// <summary>
        /// 通讯结果码：4097 操作成功，4102 通讯异常，4106 无响应（超时）
        /// </summary>
        public enum CommunicationResult
        {
            /// <summary>
            /// Success, EORCommunication and TimeOut equal ConstParam's COMMU_SUCCESS (0x1001 =
            /// 4097), COMMU_FAIL (0x1006 = 4102) and COMMU_FAIL_OVERTIME (0x100A = 4106), so the
            /// two can be compared through an int cast.
            /// </summary>
            Success = 4097,
            EORCommunication = 4102,
            TimeOut = 4106
        }

        //串口默认波特率
        public const int DefaultBaudRate = 9600;

        //不确定的ReceivedDataCount
        public const int DesiredDataCount_NotCertain = 0;

        //串口超时时间
        public const int CommunicationTimeOutInMs = 5000;

        //检测到usb挪出时 WParam有两种情况 HID: 0x8004  udisk:0x8000   弱水数字： 0x15960 //reserved.COMM_DEVICEARRIVAL  reserved.COMM_DEVICEREMOVECOMPLETE
        public const int WM_DEVICECHANGE = 0x0219;  //此数值在device.cs中重复存在
        /// <summary>
        /// These match the Win32 DBT_ codes carried in WParam of a WM_DEVICECHANGE message: 0x8000
        /// on arrival, 0x8004 once removal completes.
        /// </summary>
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        //最高放大级别
        public const int MaxZoomNum = 5;

        //电源段有效状态
        public const int TimingPowerSeg1Valid = 0x01;
        /// <summary>
        /// Bit flags: segment 1 is 0x01 and segment 2 is 0x02, so both valid is 0x01 | 0x02 = 0x03.
        /// </summary>
        public const int TimingPowerSeg2Valid = 0x02;

        //GIF标志位 是否平铺
        public const int TiledGifFlag = 0x01;

        #region 素材类型
        //add program 左侧素材的Order
        public const int SubtitleOrder = 0;
        /// <summary>
        /// Orders run 0 to 10 without gaps, one per kind of material in the add-program list.
        /// </summary>
        public const int ImgTxtOrder = 1;
        public const int DateTimeOrder = 2;
        public const int DialOrder = 3;
        public const int LunarOrder = 4;
        public const int StaticTxtOrder = 5;
        public const int AnimationOrder = 6;
        public const int CountingUpOrder = 7;
        public const int CountingDownOrder = 8;
        public const int HumitureOrder = 9;
        public const int BackgroundOrder = 10;  //图文背景

        //广播升级的时候的分辨卡的标识
        public const string WLP_5D = "WLP-5D";
        public const string WLP_5D1 = "WLP-5D1";
        public const string WLP_5E = "WLP-5E";
        public const string WLP_5E1 = "WLP-5E1";
        #endregion

        //控制卡号 需要和control卡号表对应
        public const int ColorCode_Red = 0;
        /// <summary>
        /// The table these must match needs its eight entries in exactly this order, since each
        /// code is used as the index, 0 to 7.
        /// </summary>
        public const int ColorCode_Lime = 1;
        public const int ColorCode_Yellow = 2;
        public const int ColorCode_Aqua = 3;
        public const int ColorCode_Blue = 4;
        public const int ColorCode_Fuchsia = 5;
        public const int ColorCode_White = 6;
        public const int ColorCode_Black = 7;

        //特效代码 需要和effect表 字符串索引 对应
        public const int Effect_Random = 0;
        public const int Effect_MoveUp = 1;
        public const int Effect_MoveDown = 2;
        public const int Effect_MoveLeft = 3;
        public const int Effect_MoveRight = 4;
        public const int Effect_SlidingscreenUp = 5;
        public const int Effect_SlidingscreenDown = 6;
        public const int Effect_SlidingscreenLeft = 7;
        public const int Effect_SlidingscreenRight = 8;
        public const int Effect_SlidingscreenBottomRight = 13;
        public const int Effect_SlidingscreenTopRight = 14;
        public const int Effect_SlidingscreenTopLeft = 15;
        public const int Effect_SlidingscreenBottomLeft = 16;
        public const int Effect_UpLouvrewindow = 17;
        public const int Effect_DownLouvrewindow = 18;

        /// <summary>
        /// In decimal these are 9, 10, 11 and 12, the codes between the right slide (8) and the
        /// diagonal slides (13 to 16).
        /// </summary>
        public const int Effect_ImmediatelyShow = 0x09;
        public const int Effect_SideToCenterH = 0x0a;
        public const int Effect_SideToCenterV = 0x0b;
        public const int Effect_SideToCenterBoth = 0x0c;



        //移动45度代码
        public const int Effect_SlidingscreenBottomRight45 = 21;
        /// <summary>
        /// The 45-degree variants take 21 to 24, apart from the plain diagonals at 13 to 16.
        /// </summary>
        public const int Effect_SlidingscreenTopRight45 = 22;
        public const int Effect_SlidingscreenTopLeft45 = 23;
        public const int Effect_SlidingscreenBottomLeft45 = 24;

        public const int Effect_Diamond = 25;

        //add
        public const int Effect_LeftStretch = 28;
        public const int Effect_RightStretch = 29;

        //add upstretch downstretch
        public const int Effect_UpStretch = 43;
        public const int Effect_DownStretch = 34;

        //add
        public const int Effect_OpenScroll = 36;
        public const int Effect_CloseScroll = 37;

        //add
        public const int Effect_LaserLeft = 38;
        public const int Effect_LaserRight = 39;
        public const int Effect_LaserUp = 40;
        public const int Effect_LaserDown = 41;

        //闪烁
        public const int Effect_Flicker = 44;

        //add3
        public const int Effect_ContinuousLeft = 0xff;
        /// <summary>
        /// Continuous moves use high codes: left 0xff = 255, right 0xfc = 252, up 0xfd = 253, far
        /// above the other effect codes.
        /// </summary>
        public const int Effect_ContinuousRight = 0xfc;
        public const int Effect_ContinuousUp = 0xfd;

        //清屏类型
        //Segment
        //Type	String (20)	0x00 清屏后特效显示 , 0x01 特效显示后清屏，即不清屏
        public const int ClearType_Clear = 0;
        public const int ClearType_WithoutClear = 1;

        /*
         //移位输出开关 // Copy	String (24)	显示位置偏移量，一般显示在与上一个节目相同区域上
事实证明 下发出去是 0
ShiftOut	String (24)	移位输出开关 , 0x00 全部输出 , 0x01 输出1/4至3/4显示内容
＞0x01   则是 1/2位置开始显示 也就是2右移1/4，3左移1/4
         */
        public const int ShiftOut_All = 0;
        /// <summary>
        /// The protocol note names only 0 and 1; ShiftOut_12, ShiftOut_14 and ShiftOut_None (2 to
        /// 4) all fall into its above-0x01 case.
        /// </summary>
        public const int ShiftOut_34 = 1;
        public const int ShiftOut_12 = 2;
        public const int ShiftOut_14 = 3;
        public const int ShiftOut_None = 4;

        //边框运行方向
        public const int Border_Clockwise = 1;
        /// <summary>
        /// Direction codes start at 1, so 0 names no direction.
        /// </summary>
        public const int Border_CounterClockwise = 2;

        #region Byte OutPut
        //出字数据报中第0x11个字节,出字数据报中开始判断又几个节目.
        //疑似与DataByte中的1和节目数相同? 包括移动辅助，快速移动，左右避让...几个分支判断

        //出字数据报中素材字节开始前的type & ：光标out out1 变量颜色...
        //正式
        public const int Data_ProgramFlag = 0x00;
        /// <summary>
        /// Flags 0x00 and 0x01 mark the program and its border; the partition border uses 0x0B,
        /// among the content flags.
        /// </summary>
        public const int Data_ProgramBorderFlag = 0x01;
        public const int Data_PartitionBorderFlag = 0x0B;

        /// <summary>
        /// Content flags skip 0x03, and 0x0b goes to the partition border, so the background takes
        /// 0x0c.
        /// </summary>
        public const int Data_ImgTxtFlag = 0x02;
        public const int Data_AnimationFlag = 0x04;
        public const int Data_DateTimeFlag = 0x05;
        public const int Data_DialFlag = 0x06;
        public const int Data_LunarFlag = 0x07;
        public const int Data_CountingUpFlag = 0x08;
        public const int Data_CountingDownFlag = 0x09;
        public const int Data_HumitureFlag = 0x0a;
        public const int Data_BackgroundFlag = 0x0c;

        //出字数据报节目时间info

        public const int Data_ProgramPlayByNoDateTime = 0x00;
        /// <summary>
        /// Bit flags: date is 0x01 and time is 0x02, so playing by both is 0x01 | 0x02 = 0x03, and
        /// 0x00 sets neither limit.
        /// </summary>
        public const int Data_ProgramPlayByDate = 0x01;
        public const int Data_ProgramPlayByTime = 0x02;
        public const int Data_ProgramPlayByDateTime = 0x03;

        /// <summary>
        /// A play count of 0 stands for endless play.
        /// </summary>
        public const int Data_ProgramEndlessPlay = 0x00;

        public const int Data_TimingOpenCloseScreen_No = 0x00;
        /// <summary>
        /// Screen timing segments combine the same way: 0x01, 0x02, both as 0x03, none as 0x00.
        /// </summary>
        public const int Data_TimingOpenCloseScreen_1 = 0x01;
        public const int Data_TimingOpenCloseScreen_2 = 0x02;
        public const int Data_TimingOpenCloseScreen_1And2 = 0x03;
        #endregion
    }
}
