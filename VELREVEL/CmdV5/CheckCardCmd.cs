/*
 * Frames a CheckCard command through CmdHelperV5.GenerateCmd. ParseFjReply reads the card address
 * from the reply's first byte. It accepts any address when the command went to broadcast 255, and
 * otherwise needs the address to equal the one sent.
 */
using VELREVEL.Cmd;

namespace VELREVEL.CmdV5
{
    /// <summary>
    /// 检测卡是否存在，同时获取到正确的卡地址
    /// </summary>
    class CheckCardCmd : CmdBase
    {

        public override LedCmdFlag Flag
        {
            get { return LedCmdFlag.CheckCard; }
        }

        public override byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len)
        {
            return CmdHelperV5.GenerateCmd(fj, cmdData, startIndex, len, Flag);
        }

        public override LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            return CmdHelperV5.ParseFjReply(sendFj, response, out outData, out readFj);
        }
    }
}
