/*
 * Reads a card's configuration block: the request is a plain frame with the ReadCardCfg flag, and
 * the reply check decides whether the whole block has arrived. The raw reply goes back through
 * outData whatever the result, in the layout that CmdHelperV5.ParseCfg reads.
 */
using VELREVEL.Cmd;

namespace VELREVEL.CmdV5
{
    class ReadCfgCmd : CmdBase
    {

        public override LedCmdFlag Flag
        {
            get { return LedCmdFlag.ReadCardCfg; }
        }

        public override byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len)
        {
            return CmdHelperV5.GenerateCmd(fj, cmdData, startIndex, len, Flag);
        }

        public override LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            readFj = -1;
            outData = response;
            // Offset 32 holds the 8-byte ASCII card number. After the 0x55 lead byte and 40 bytes
            // are present, GetCfgV5Len maps that number to the full length, and a shorter reply
            // stays DataNotEnough. readFj comes from byte 1 and is not compared with sendFj.
            int index = 32;
            if (response != null && response.Length > 0)
            {
                if (response[0] == 0x55)
                {
                    if (response.Length >= 40)
                    {
                        readFj = response[1];
                        string cardNo = System.Text.Encoding.ASCII.GetString(response, index, 8);
                        int leg = LEDTools.Tools.GetCfgV5Len(cardNo);
                        if (response.Length >= leg)
                        {
                            return LedCmdParseResult.Success;
                        }
                        else
                        {
                            return LedCmdParseResult.DataNotEnough;
                        }
                    }
                    else
                    {
                        return LedCmdParseResult.DataNotEnough;
                    }
                }
                else
                {
                    return LedCmdParseResult.ErrorOccurCode;
                }
            }
            else
            {
                return LedCmdParseResult.DataNotEnough;
            }
        }
    }
}
