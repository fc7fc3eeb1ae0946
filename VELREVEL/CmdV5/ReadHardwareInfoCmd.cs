/*
 * Reads a card's hardware information. Any reply of at least 23 bytes is returned whole as
 * Success, with no check on its address or first byte, and readFj stays -1.
 */
using VELREVEL.Cmd;

namespace VELREVEL.CmdV5
{
    /// <summary>
    /// 读取硬件信息
    /// </summary>
    class ReadHardwareInfoCmd : CmdBase
    {
        /// <summary>
        /// The sum 2 + 8 + 3 + 5 + 5 of the fields that CmdHelperV5.ParseHardwareInfo copies.
        /// </summary>
        private readonly int LenOfHardwareInfo = 23;

        public override LedCmdFlag Flag
        {
            get { return LedCmdFlag.ReadHardwareInfo; }
        }

        public override byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len)
        {
            return CmdHelperV5.GenerateCmd(fj, cmdData, startIndex, len, Flag);
        }

        public override LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            outData = null;
            readFj = -1;
            if (response == null)
            {
                return LedCmdParseResult.DataNotEnough;
            }
            if (response.Length < LenOfHardwareInfo)
            {
                return LedCmdParseResult.DataNotEnough;
            }
            outData = response;
            return LedCmdParseResult.Success;
        }
    }
}
