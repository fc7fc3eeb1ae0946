/*
 * Lists the status codes found in a terminal's reply, plus codes the parser produces itself, each
 * tagged with a Description text. Values up to 0x6E fit in one status byte, while FailedByHeader,
 * BagNumIncorrect and the 0x102 to 0x109 group start at 0x100, so no single reply byte can be cast
 * to them. The later members are aliases that reuse an earlier value, so ToString on a value may
 * print any name that shares it. Every alias carries the same Description text as the member it
 * aliases, so reading the text through whichever name reflection resolves gives one answer per
 * value.
 */
using System.ComponentModel;

namespace VELREVEL.Cmd
{
    /// <summary>
    /// 终端应答解析结果
    /// </summary>
    public enum LedCmdParseResult
    {
        /// <summary>
        /// 磁盘空间不足
        /// </summary>
        [Description("NotEnoughFlashSpace")]
        NoEnnoughDiskSpace = 0x11,
 
        /// <summary>
        /// 擦除数据失败
        /// </summary>
        [Description("FailEraseFlash")]
        EraseFlashFail = 0x22,

        /// <summary>
        /// 失败
        /// </summary>
        [Description("FailFor44")]
        Fail = 0x44,

        /// <summary>
        /// 成功
        /// </summary>
        [Description("Success")]
        Ok = 0x68,

        /// <summary>
        /// 不完整的命令
        /// </summary>
        [Description("IncompleteCmd")]
        IncompleteCmd = 0x69,

        /// <summary>
        /// 非正确的FJ
        /// </summary>
        [Description("FjError")]
        FJError = 0x6A,

        /// <summary>
        /// 命令错误
        /// </summary>
        [Description("CmdError")]
        CmdError = 0x6B,

        /// <summary>
        /// 数据长度错误
        /// </summary>
        [Description("DataLenError")]
        DataLenError = 0x6C,

        /// <summary>
        /// 数据校验和错误
        /// </summary>
        [Description("DataCheckError")]
        DataCheckError = 0x6D,

        /// <summary>
        /// 其他错误
        /// </summary>
        [Description("OtherError")]
        Other = 0x6E,

        /// <summary>
        /// V5、V6命令解析中的名称
        /// </summary>
        [Description("Success")]
        Success = Ok,
        /// <summary>
        /// DataNotEnough equals IncompleteCmd (0x69), so a reply byte 0x69 compares equal to either
        /// name; a switch cannot list both as separate cases.
        /// </summary>
        [Description("IncompleteCmd")]
        DataNotEnough = IncompleteCmd,
        [Description("FjError")]
        FjIncorrect = FJError,
        [Description("FailFor44")]
        ErrorOccurCode = Fail,
        [Description("OtherError")]
        UnknowError = Other,
        [Description("DataLenError")]
        FailedByLength = DataLenError,
        [Description("DataCheckError")]
        FailedByCheckSum = DataCheckError,
        [Description("FjError")]
        FailedByFj = FJError,
        /// <summary>
        /// FailedByCmd reuses CmdError (0x6B), and FailedByFj reuses FJError (0x6A), the same value
        /// as FjIncorrect above.
        /// </summary>
        [Description("CmdError")]
        FailedByCmd = CmdError,

        /// <summary>
        /// 应答中找不到包头或包尾（不是终端返回的状态码）
        /// </summary>
        [Description("FrameHeadError")]
        FailedByHeader = 0x100,

        /// <summary>
        /// 应答的包号状态不是成功或失败（不是终端返回的状态码）
        /// </summary>
        [Description("PackageNumError")]
        BagNumIncorrect = 0x101,

        /// <summary>
        /// V5、V6卡函数中的名称
        /// </summary>
        [Description("Success")]
        回复确认指令 = Ok,
        /// <summary>
        /// Succeed is the third alias of Ok (0x68), after Success and 回复确认指令, and all of them carry
        /// the text Success.
        /// </summary>
        [Description("Success")]
        Succeed = Ok,
        [Description("IncompleteCmd")]
        DataContinue = IncompleteCmd,
        [Description("IncompleteCmd")]
        NotComplete = IncompleteCmd,
        [Description("FailFor44")]
        SendPackageError = Fail,
        /// <summary>
        /// PackageNumError shares 0x101 with BagNumIncorrect, which lies above the byte range, so a
        /// cast from a single reply byte never yields it.
        /// </summary>
        [Description("PackageNumError")]
        PackageNumError = BagNumIncorrect,
        [Description("FjError")]
        FjError = FJError,
        [Description("DataLenError")]
        LengthError = DataLenError,
        [Description("DataCheckError")]
        CheckSumError = DataCheckError,
        /// <summary>
        /// FrameHeadError and FailedByHeader share 0x100, and both give FrameHeadError as their
        /// Description.
        /// </summary>
        [Description("FrameHeadError")]
        FrameHeadError = FailedByHeader,

        /// <summary>
        /// 卡函数按名称处理、解析中不产生的结果
        /// </summary>
        [Description("FrameTailError")]
        FrameTailError = 0x102,
        /// <summary>
        /// ParameterSetFail begins a run numbered one by one from 0x102 to 0x109, each different
        /// from every earlier value, so none of them equals a terminal code or an alias.
        /// </summary>
        [Description("ParameterSetFail")]
        ParameterSetFail = 0x103,
        [Description("SendUpdatePackageCorrect")]
        SendUpdatePackageCorrect = 0x104,
        [Description("LedTypeWrong")]
        LedTypeWrong = 0x105,
        [Description("DiffColor")]
        ColorWrong = 0x106,
        [Description("DiffWidth")]
        WidthWrong = 0x107,
        [Description("DiffHeight")]
        HeightWrong = 0x108,
        /// <summary>
        /// At 0x109 this is the highest value; the enum's underlying type is int, so values above
        /// 0xFF are allowed.
        /// </summary>
        [Description("SendPackageSuccessButOverFlow")]
        SendPackageSuccessButOverFlow = 0x109
    }
}
