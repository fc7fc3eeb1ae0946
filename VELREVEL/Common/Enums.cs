namespace VELREVEL.Common
{
    /// <summary>
    /// 动态区置位方式
    /// </summary>
    public enum BorderEffect
    {
        /// <summary>
        /// 静止
        /// </summary>
        Static,
        /// <summary>
        /// 顺时针
        /// </summary>
         Clockwise,
        /// <summary>
        /// 逆时针
        /// </summary>
         CounterClockwise
    }
    /// <summary>
    /// 双基色类型
    /// </summary>
    public enum DoubleLineStyle
    {
        /// <summary>
        /// 值：0 左右分割
        /// </summary>
        Style1, 
        /// <summary>
        /// 值：1 上下分割
        /// </summary>
        Style2,
        /// <summary>
        /// 值：2 隔行分割
        /// </summary>
        Style3, 
        /// <summary>
        /// 值：3 隔列分割
        /// </summary>
        Style4,
        TwoLineTop = Style1, TwoLineBottom = Style2, TwoLineLeft = Style3, TwoLineRight = Style4
        
    }
    /// <summary>
    /// 拨码地址取值方式
    /// </summary>
    public enum DataPolar
    {
        /// <summary>
        /// 负数，取注册表ID
        /// </summary>
        Negative,
        /// <summary>
        /// 正数，取拨码地址
        /// </summary>
        Positive,
        dataNegative = Negative, dataPositive = Positive
    }
    /// <summary>
    /// 安装类型
    /// </summary>
    public enum SpacePos
    {
        /// <summary>
        /// 左安装
        /// </summary>
        Left, 
        /// <summary>
        /// 右安装
        /// </summary>
        Right,
        /// <summary>
        /// 倒装
        /// </summary>
        Down,
    }
    /// <summary>
    /// 对齐方式
    /// </summary>
    public enum AlignMode
    {
        /// <summary>
        /// 居左对齐
        /// </summary>
        Left,
       /// <summary>
        /// 居中对齐
       /// </summary>
        Center,
      /// <summary>
        /// 居右对齐
      /// </summary>
        Right,
        LeftAlign = Left, CenterAlign = Center, RightAlign = Right
    }
    /// <summary>
    /// 单元背景类型
    /// </summary>
    [System.Serializable]
    public enum BgType
    {
        /// <summary>
        /// 控件动画图片
        /// </summary>
        Swf,
        /// <summary>
        /// 单元动画图片
        /// </summary>
        Cell,
        /// <summary>
        /// 动态图片
        /// </summary>
        Gif,
        /// <summary>
        /// 粉饰特效
        /// </summary>
        Fensan,
        /// <summary>
        /// 动态开窗 
        /// </summary>
        Duikai,
        /// <summary>
        /// 左右开合
        /// </summary>
        LeftRight,
        /// <summary>
        /// Flash动画
        /// </summary>
        Flash,
        Fill = Cell,
        Tga = Gif
    }
 
    /// <summary>
    /// 压缩标志
    /// </summary>
    public enum CompressFlag
    {
        /// <summary>
        /// 不压缩
        /// </summary>
        NoCompress, 
        /// <summary>
        /// 压缩
        /// </summary>
        Compress,
        不压缩 = NoCompress, None = NoCompress, 压缩 = Compress
    }
    /// <summary>
    /// OE状态
    /// </summary>
    public enum OE
    {
        /// <summary>
        /// 低电平
        /// </summary>
        Low, 
        /// <summary>
        /// 高电平
        /// </summary>
        High
    }
    /// <summary>
    /// 数据端序
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// 大端序
        /// </summary>
        BigEndian, 
        /// <summary>
        /// 小端序
        /// </summary>
        LittleEndian,
        /// <summary>
        /// 其他版本中的名称：高字节在前
        /// </summary>
        DSZ = BigEndian, SmallEnd_LargeFirst = BigEndian, HighFirst = BigEndian, 高字节低字节 = BigEndian,
        UpDown = BigEndian, Bit = BigEndian, Byte = BigEndian, DataW = BigEndian, Hex = BigEndian, T0 = BigEndian, Low = BigEndian,
        /// <summary>
        /// 其他版本中的名称：低字节在前
        /// </summary>
        Little = LittleEndian, UInt16 = LittleEndian,
        /// <summary>
        /// V5 配置中的宽、高、端口：低字节在前（与主程序读写的 V5 配置一致）
        /// </summary>
        JV = LittleEndian
    }
    /// <summary>
    /// 颜色类型
    /// </summary>
    public enum ColorType
    {
        /// <summary>
        /// 单色
        /// </summary>
        SingleColor, 
        /// <summary>
        /// 双色
        /// </summary>
        DoubleColor, 
        /// <summary>
        /// 全彩
        /// </summary>
        FullColor,
        /// <summary>
        /// 256灰度
        /// </summary>
        Gray256,
        /// <summary>
        /// 其他版本中的名称
        /// </summary>
        Mono = SingleColor, Bichromatic = DoubleColor, TrueColor = FullColor, TwoBase = FullColor, NumColor = Gray256, Mono9 = Gray256,
        Single = SingleColor, Double = DoubleColor, Triple = FullColor, Full = Gray256
    }
    /// <summary>
    /// 双基色颜色RGB顺序
    /// </summary>
    public enum RGBOrder
    {
        /// <summary>
        /// R_G
        /// </summary>
        RG, 
        /// <summary>
        /// G_R
        /// </summary>
        GR, 
        /// <summary>
        /// R_G_B
        /// </summary>
        RGB, 
        /// <summary>
        /// R_B_G
        /// </summary>
        RBG, 
        /// <summary>
        /// G_R_B
        /// </summary>
        GRB, 
        /// <summary>
        /// G_B_R
        /// </summary>
        GBR, 
        /// <summary>
        /// B_R_G
        /// </summary>
        BRG,
        /// <summary>
        /// B_G_R
        /// </summary>
        BGR,
        Green_Red = GR, Red_Blue_Green = RBG, Green_Red_Blue = GRB, Green_Blue_Red = GBR, Blue_Red_Green = BRG, Blue_Green_Red = BGR
    }
    /// <summary>
    /// 卡版本
    /// </summary>
    public enum CardVersion
    {
        /// <summary>
        /// V5版本
        /// </summary>
        V5, 
        /// <summary>
        /// V6版本
        /// </summary>
        V6
    }
    /// <summary>
    /// 自动防伸技术
    /// </summary>
    public enum JetLag
    {
        /// <summary>
        /// 不补偿
        /// </summary>
        Positive,
        /// <summary>
        /// 补偿
        /// </summary>
        Negative,
        East = Positive,
        West = Negative
    }
    /// <summary>
    /// 单双线
    /// </summary>
    public enum LineMode
    {
        /// <summary>
        /// 单线
        /// </summary>
        SingleLine, 
        /// <summary>
        /// 双线
        /// </summary>
        DoubleLine, 
        /// <summary>
        /// 三线
        /// </summary>
        TrebleLine,
        Single = SingleLine, Horizontal = SingleLine, Double = DoubleLine, DobuleLine = DoubleLine, DoubleLineTwo = DoubleLine, DoubleLineThree = TrebleLine
    }
    /// <summary>
    /// 扫描方式
    /// </summary>
    public enum ScanMode
    {
        /// <summary>
        /// 按数量INTEL
        /// </summary>
        ByNumber, 
        /// <summary>
        /// 按智能
        /// </summary>
        Intellengence,
        /// <summary>
        /// 扫描设置窗口中选定的扫描类型（按行数、138译码、换行和扫描码表），即按数量
        /// </summary>
        ByControlCard9 = ByNumber
    }
    /// <summary>
    /// 无破窗方式
    /// </summary>
    public enum Effect
    {
        /// <summary>
        /// 随机
        /// </summary>
        Random=0 ,
        /// <summary>
        /// 向左连续滚动
        /// </summary>
        ContinuousLeft =0xFF,
        /// <summary>
        /// 向右连续滚动
        /// </summary>
        ContinuousRight=0xFC,
        /// <summary>
        /// 向上连续滚动
        /// </summary>
        ContinuousUp=0xFA,
        /// <summary>
        /// 向上飞入
        /// </summary>
        Up=0x1,
        /// <summary>
        /// 向左飞入
        /// </summary>
        Left=0x3,
        /// <summary>
        /// 向下飞入
        /// </summary>
        Down=0x02,
        /// <summary>
        /// 向右飞入
        /// </summary>
        Right=0x04,
        /// <summary>
        /// 直接显示
        /// </summary>
        ImmediatelyShow = 0x9,
        /// <summary>
        /// 向上移入
        /// </summary>
        SlidingscreenUp=0x5,
        /// <summary>
        /// 向下移入
        /// </summary>
        SlidingscreenDown=0x6,
        /// <summary>
        /// 向左移入
        /// </summary>
        SlidingscreenLeft =0x7,
        /// <summary>
        /// 向右移入
        /// </summary>
        SlidingscreenRight=0x8,
        /// <summary>
        /// 水平移入合拢
        /// </summary>
        SideToCenterH=0xA,
        /// <summary>
        /// 垂直移入合拢
        /// </summary>
        SideToCenterV=0xB,
        /// <summary>
        /// 水平垂直移入合拢
        /// </summary>
        SideToCenterBoth =0xC,
        /// <summary>
        /// 向左上角移入
        /// </summary>
        SlidingscreenBottomRight=0xD,
        /// <summary>
        /// 向右下角移入
        /// </summary>
        SlidingscreenTopRight=0xE,
        /// <summary>
        /// 向右上角移入 
        /// </summary>
        SlidingscreenTopLeft=0xF,
        /// <summary>
        /// 向左下角移入
        /// </summary>
        SlidingscreenBottomLeft=0x10,
        /// <summary>
        /// 向上百叶窗
        /// </summary>
        UpLouvrewindow=0x11,
        /// <summary>
        /// 向下百叶窗
        /// </summary>
        DownLouvrewindow=0x12,
        /// <summary>
        /// 向左下百叶窗
        /// </summary>
        LeftLouvrewindow=0x13,
        /// <summary>
        /// 向右下百叶窗
        /// </summary>
        RightLouvrewindow=0x14,
        /// <summary>
        /// 向左上角移入45
        /// </summary>
        SlidingscreenBottomRight45=0x15,
        /// <summary>
        /// 向右下角移入45
        /// </summary>
        SlidingscreenTopRight45=0x16,
        /// <summary>
        /// 向右上角移入45 
        /// </summary>
        SlidingscreenTopLeft45=0x17,
        /// <summary>
        /// 向左下角移入45
        /// </summary>
        SlidingscreenBottomLeft45=0x18,
        /// <summary>
        /// 菱形
        /// </summary>
        Diamond=0x19,
        /// <summary>
        /// 向左拉开
        /// </summary>
        LeftStretch=0x1C,
        /// <summary>
        /// 向右拉开
        /// </summary>
        RightStretch=0x1D,
        /// <summary>
        /// 向下拉开
        /// </summary>
        DownStretch=0x22,
        /// <summary>
        /// 打开卷轴
        /// </summary>
        OpenScroll=0x24,
        /// <summary>
        /// 关闭卷轴
        /// </summary>
        CloseScroll=0x25,
        /// <summary>
        /// 左移激光
        /// </summary>
        LaserLeft=0x26,
        /// <summary>
        /// 右移激光
        /// </summary>
        LaserRight=0x27,
        /// <summary>
        /// 上移激光
        /// </summary>
        LaserUp=0x28,
        /// <summary>
        /// 下移激光
        /// </summary>
        LaserDown=0x29,
        /// <summary>
        /// 飞雪效果
        /// </summary>
        Snowing= 0x2A ,
        /// <summary>
        /// 向上拉开
        /// </summary>
        UpStretch = 0x2B,
        /// <summary>
        /// 闪烁
        /// </summary>
        Flicker=0x2C ,
        /// <summary>
        /// 透明前景
        /// </summary>
        TransparentFg= 0xF9,
        OutLeftIn = ContinuousLeft, OutRightIn = ContinuousRight, OutUpIn = ContinuousUp,
        横向组合1 = ContinuousLeft, 横向组合2 = ContinuousRight, 下移动 = ContinuousUp,
        ContinuousMoveLeft = ContinuousLeft, ContinuousMoveRight = ContinuousRight,
        /// <summary>
        /// 主窗口特技表（PlayType）中的名称
        /// </summary>
        Static = ImmediatelyShow, MoveUp = Up, MoveDown = Down, MoveLeft = Left, MoveRight = Right,
    }
    /// <summary>
    /// 退出方式
    /// </summary>
    public enum ExitType:byte
    {
        /// <summary>
        /// 擦除
        /// </summary>
        Clear = 0,
        /// <summary>
        /// 不擦除
        /// </summary>
        NoClear = 1,
        /// <summary>
        /// 全屏移出
        /// </summary>
        ShiftOutAll=0x00,
        /// <summary>
        /// 移出3/4
        /// </summary>
        ShiftOut34=0x01,
        /// <summary>
        /// 移出1/2
        /// </summary>
        ShiftOut12=0x02,
        /// <summary>
        /// 移出1/4
        /// </summary>
        ShiftOut14=0x03,
        /// <summary>
        /// 不移出
        /// </summary>
        NoShiftOut=0x04,
        EnterLeft = ShiftOutAll, ExitLeft = ShiftOut34, ExitRight = ShiftOut12, EnterRight = ShiftOut14,
    }
    /// <summary>
    /// 数字编码
    /// </summary>
    public enum ColorCode:byte
    {
        /// <summary>
        /// Members are listed out of numeric order, but each has an explicit value. Those values,
        /// not the position in the list, decide what is stored, so reordering the list is harmless
        /// while changing a number is not.
        /// </summary>
        Red=0,
        Aqua=3,
        Black=7,
        Blue=4,
        Fuchsia=5,
        Lime=1,
        Yellow=2,
        /// <summary>
        /// All values fit in a byte (0..7), as the byte base type requires.
        /// </summary>
        White=6,
    }
    /// <summary>
    /// 钟表类型
    /// </summary>
    public enum DialPointType
    {
        /// <summary>
        /// These members have no explicit values and take 0..3 from their position. Inserting or
        /// reordering members changes what every stored value means.
        /// </summary>
        Circle,
        Rect,
        Digital,
        Roma,
        zhenXing = Circle, linXing = Rect, bianXing = Rect
    }
    /// <summary>
    /// 指令发送结果
    /// </summary>
    public enum LedCommunicationResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,
        /// <summary>
        /// 失败
        /// </summary>
        Fail,
        /// <summary>
        /// 超时
        /// </summary>
        TimeOut,
        /// <summary>
        /// 已取消
        /// </summary>
        Cancel,
        Succeed = Success, ParseError = Fail, NoDevice = TimeOut, Canceled = Cancel,
        OK = Success, True = Success, PASS = Success, Timeout = TimeOut, Stop = Cancel,
        Ok = Success, Exception = Cancel
    }
    /// <summary>
    /// 数据包类型
    /// </summary>
    public enum PackageType
    {
        /// <summary>
        /// 智能网络协议包
        /// </summary>
        JmPackage, 
        /// <summary>
        /// 快速更新网络协议包
        /// </summary>
        UpdatePackage,
        Program = JmPackage, Update = UpdatePackage
    }
    /// <summary>
    /// 预览类型
    /// </summary>
    public enum PreviewType
    {
        /// <summary>
        /// 前景图
        /// </summary>
        Foreground, 
        /// <summary>
        /// 背景图
        /// </summary>
        Background
    }
}
