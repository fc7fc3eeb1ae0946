namespace VELREVEL.Cmd
{
    /// <summary>
    /// 终端命令标识
    /// </summary>
    public enum LedCmdFlag
    {
        /// <summary>
        /// 检查终端
        /// </summary>
        CheckCard = 0x00,

        /// <summary>
        /// 发送节目数据包数量及校验和
        /// </summary>
        SendProgramDataPackageCount = 0x01,

        /// <summary>
        /// 发送节目数据包
        /// </summary>
        SendProgramDataPackage = 0x02,

        /// <summary>
        /// 校准时间
        /// </summary>
        AdjustTime = 0x03,


        /// <summary>
        /// 读取终端基本配置参数
        /// </summary>
        ReadCardBasicCfgInfo = 0x04,

        /// <summary>
        /// 初始化配置
        /// </summary>
        InitConfig = 0x05,

        /// <summary>
        /// 驱动ic在线配置
        /// </summary>
        OnlineConfig = 0x06,

        /// <summary>
        /// 开屏
        /// </summary>
        LightOn = 0x07,

        /// <summary>
        /// 关屏
        /// </summary>
        LightOff = 0x08,

        /// <summary>
        /// 调节屏幕亮度
        /// </summary>
        AdjustBright = 0x09,


        /// <summary>
        /// 写配电箱参数
        /// </summary>
        WriteCardHardwareInfo = 0x0C,

        /// <summary>
        /// 读配电箱参数
        /// </summary>
        ReadCardHardwareInfo = 0x0D,


        /// <summary>
        /// 设置屏幕参数
        /// </summary>
        DisplayConfig = 0x13,

        /// <summary>
        /// 设置网络参数
        /// </summary>
        SetMac = 0x13,



        /// <summary>
        /// 读取屏幕参数
        /// </summary>
        ReadDisplayCfgInfo = 0x15,


        /// <summary>
        /// 屏幕爆机测试
        /// </summary>
        TestGama = 0x14,


        /// <summary>
        /// 发送更新准备数据
        /// </summary>
        SendUpdateDataPackageCount = 0x22,

        /// <summary>
        /// 发送更新数据
        /// </summary>
        SendUpdateData = 0x23,

        /// <summary>
        /// 系统恢复
        /// </summary>
        Recover = 0x28,

        /// <summary>
        /// 定时开关机
        /// </summary>
        TimingPower = 0x0f,

        /// <summary>
        /// 设置定时亮度
        /// </summary>
        TimingBright = 0x10,

        /// <summary>
        /// 读取定时时间
        /// </summary>
        ReadTime = 0x11,

        /// <summary>
        /// 屏幕测试
        /// </summary>
        TestScreen = 0x12,

        /// <summary>
        /// 修改音量
        /// </summary>
        ModifyVolume = 0x16,

        /// <summary>
        /// 设置定时音量
        /// </summary>
        TimingVolume = 0x17,

        /// <summary>
        /// 发送文件信息
        /// </summary>
        SendFileInfo = 0x18,

        /// <summary>
        /// 发送文件内容
        /// </summary>
        SendFileContent = 0x19,

        /// <summary>
        /// 读取定时屏幕
        /// </summary>
        ReadTimingPower = 0x1A,

        /// <summary>
        /// 读取定时亮度
        /// </summary>
        ReadTimingBright = 0x1B,

        /// <summary>
        /// 修改wifi名称
        /// </summary>
        ChangeWifiName = 0x1C,

        /// <summary>
        /// 修改wifi密码
        /// </summary>
        ChangeWifiPassword = 0x1D,

        /// <summary>
        /// 修改wifi用户名密码
        /// </summary>
        ChangeWifiUserPsw = 0x1E,


        /// <summary>
        /// 查询wifi用户名密码
        /// </summary>
        FindWifiUserPsw = 0x1F,

        /// <summary>
        /// 读取wifi用户名密码
        /// </summary>
        ReadWifiUserPsw = 0x20,

        /// <summary>
        /// V5命令中的名称
        /// </summary>
        WriteCardCfg = WriteCardHardwareInfo, WriteCardInitCfg = InitConfig, UpdateSys = SendUpdateDataPackageCount,
        Timing_Power = TimingPower, Timing_Bright = TimingBright, SetMacV5 = SetMac,
        SendJmPackageCount = SendProgramDataPackageCount, SendBagCount = SendProgramDataPackage, RecoverFactory = Recover,
        ReadHardwareInfo = ReadCardHardwareInfo, ReadCardCfg = ReadCardBasicCfgInfo, LightOnScreen = LightOn, LightOffScreen = LightOff,
        ReadCfg = ReadCardBasicCfgInfo, WriteCfg = WriteCardHardwareInfo, WriteInitCfg = InitConfig,
        SendProgram = SendProgramDataPackageCount, SendProgramAndJmPackage = SendProgramDataPackage,
        UpdateOpen = SendUpdateDataPackageCount, Update = SendUpdateData,

        /// <summary>
        /// V6卡函数中的名称
        /// </summary>
        ReadCfgInfo = ReadCardBasicCfgInfo, WriteInitCfgInfo = InitConfig, WriteCfgInfo = OnlineConfig,
        WriteScanCfgInfo = DisplayConfig, ReadScanCfgInfo = ReadDisplayCfgInfo, WriteHardwareInfo = WriteCardHardwareInfo,
        SendJMCount = SendProgramDataPackageCount, SendJMData = SendProgramDataPackage,
        UpdateCount = SendUpdateDataPackageCount, UpdateData = SendUpdateData
    }
}
