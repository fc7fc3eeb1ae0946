namespace LEDTypes
{
    /// <summary>
    /// Command codes are sent to the card; result codes start at 0x1000 so they never overlap them.
    /// </summary>
    public static class ConstParam
    {
        /*命令码*/
        /// <summary>
        /// 检查通信信卡
        /// </summary>
        public const int COMM_CHECKCARD = 0x00;
        /// <summary>
        /// 读取控制卡信息
        /// </summary>
        public const int COMM_READCARDCONFIG = 0x01;
        /// <summary>
        /// 初始化配置
        /// </summary>
        public const int COMM_INICONFIG = 0x02;
        /// <summary>
        /// 在线配置
        /// </summary>
        public const int COMM_ONLINECONFIG = 0x03;
        /// <summary>
        /// 发送数据到控制卡（出字）
        /// </summary>
        public const int COMM_SEND2CARD = 0x04;
        /// <summary>
        /// 校正控制卡时间
        /// </summary>
        public const int COMM_ADJUSTTIME = 0x05;
        /// <summary>
        /// 屏电源打开
        /// </summary>
        public const int COMM_OPENSCREEN = 0x06;
        /// <summary>
        /// 屏电源关闭
        /// </summary>
        public const int COMM_CLOSESCREEN = 0x07;
        /// <summary>
        /// 节目亮度调整
        /// </summary>
        public const int COMM_ADJUSTBRIGHT = 0x08;
        /// <summary>
        /// 写入信卡信息
        /// </summary>
        public const int COMM_WRITECARDINFO = 0x09;
        /// <summary>
        /// 读取信卡信息
        /// </summary>
        public const int COMM_READCARDINFO = 0x0A;
        /// <summary>
        /// 升级信卡控制系统
        /// </summary>
        public const int COMM_UPDATACARD = 0x0B;
        /// <summary>
        /// 恢复控制卡出厂设置
        /// </summary>
        public const int COMM_RECOVERINFOPARAM = 0x0C;
        /// <summary>
        /// 设置MAC地址
        /// </summary>
        public const int COMM_SETMAC = 0x0D;
        /// <summary>
        /// 定时开关机
        /// </summary>
        /// 
        public const int COMM_TIMINGOPENORCLOSE = 0x0F;
        /// <summary>
        /// 定时亮度调整
        /// </summary>
        public const int COMM_TIMINGBRIGHT = 0x10;

        // -------通信失败的原因--------
        /// <summary>
        /// 串口打开失败
        /// </summary>
        public const int COMMU_OPENSERIALPORTERROR = 0x1000;
        /// <summary>
        /// 通信成功
        /// </summary>
        public const int COMMU_SUCCESS = 0x1001;
        /// <summary>
        /// 发送文件，读取ID校验失败
        /// </summary>
        public const int COMMU_FAIL_FJHDISACCORD = 0x1002;
        /// <summary>
        /// 无配置上下位机通信所需要的信息
        /// </summary>
        public const int COMMU_FAIL_NOCONFIG = 0x1003;
        /// <summary>
        /// 控制卡为修改过的配置信息
        /// </summary>
        public const int COMMU_FAIL_CONFIG = 0x1004;
        /// <summary>
        /// 控制卡正使用默认配置信息
        /// </summary>
        public const int COMMU_FAIL_CONFIGDEFAULT = 0x1005;
        /// <summary>
        /// 未知原因失败
        /// </summary>
        public const int COMMU_FAIL = 0x1006;
        /// <summary>
        /// 无此操作命令
        /// </summary>
        public const int COMMU_FAIL_NOCOMMAND = 0x1007;
        /// <summary>
        /// 擦flash失败
        /// </summary>
        public const int COMMU_FAIL_WIPEFLASH = 0x1008;
        /// <summary>
        /// 空间不足
        /// </summary>
        public const int COMMU_FAIL_SPATIALOVERFLOWING = 0x1009;
        /// <summary>
        /// 操作超时
        /// </summary>
        public const int COMMU_FAIL_OVERTIME = 0x100A;
    }
}
