/*
 * Frames a SetMacV5 command around the caller's cmdData. ParseFj68Reply then needs the sent card
 * address (any address for broadcast) followed by status byte 0x68.
 */
using VELREVEL.Cmd;

namespace VELREVEL.CmdV5
{
    class SetMacCmd : CmdBase
    {
        public override LedCmdFlag Flag
        {
            get { return LedCmdFlag.SetMacV5; }
        }

        public override byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len)
        {
            return CmdHelperV5.GenerateCmd(fj, cmdData, startIndex, len, Flag);
        }

        public override LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            return CmdHelperV5.ParseFj68Reply(sendFj, response, out outData, out readFj);
        }
    }
}
