/*
 * Frames a WriteCardInitCfg command around the caller's cmdData slice through
 * CmdHelperV5.GenerateCmd. The reply counts as Success when its first byte is 0x68, or when the
 * command went to broadcast address 255.
 */
using VELREVEL.Cmd;

namespace VELREVEL.CmdV5
{
    /// <summary>
    /// 写入卡初始化配置参数
    /// </summary>
    class WriteInitCfgCmd : CmdBase
    {
        public override LedCmdFlag Flag
        {
            get { return LedCmdFlag.WriteCardInitCfg; }
        }

        public override byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len)
        {
            return CmdHelperV5.GenerateCmd(fj, cmdData, startIndex, len, Flag);
        }

        public override LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            return CmdHelperV5.Parse68Reply(sendFj, response, out outData, out readFj);
        }
    }
}
