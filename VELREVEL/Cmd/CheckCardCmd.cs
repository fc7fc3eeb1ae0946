/*
 * Builds the card-check request as a bare six-byte header with the card number and a zero command
 * byte. A reply counts as success only when its first byte equals that number.
 */
namespace VELREVEL.Cmd
{
    /// <summary>
    /// 发送FJ检测卡
    /// </summary>
    class CheckCardCmd : CmdBase
    {
        public override LedCmdFlag Flag
        {
            get { return LedCmdFlag.CheckCard; }
        }

        public override byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len)
        {
            return CmdHeader.GenerateHeader(CmdHeaderType.Header, fj, 0);
        }

        /// <summary>
        /// 解析FJ检卡应答
        /// </summary>
        public override LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            outData = null;
            readFj = -1;
            if (null != response && response.Length >= 1)
            {
                // A null reply, an empty reply or a different first byte gives Fail. outData stays
                // null and readFj stays -1 in every case.
                if (response[0] == sendFj)
                {
                    return LedCmdParseResult.Ok;
                }
            }
            return LedCmdParseResult.Fail;
        }
    }
}
