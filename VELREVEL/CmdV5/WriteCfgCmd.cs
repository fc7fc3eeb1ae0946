/*
 * Frames a WriteCardCfg command, the one flag for which GenerateCmd uses Header2 instead of
 * Header1. Parse68Reply then succeeds when the reply's first byte is 0x68, or on any reply to a
 * broadcast.
 */
using VELREVEL.Cmd;

namespace VELREVEL.CmdV5
{
    /// <summary>
    /// 写入配置
    /// </summary>
    class WriteCfgCmd : CmdBase
    {
        public override LedCmdFlag Flag
        {
            get { return LedCmdFlag.WriteCardCfg; }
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
