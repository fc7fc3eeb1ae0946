/*
 * Plain holder for hardware identity fields read from a card, each kept as a raw byte array.
 */
using System;
using VELREVEL.Cmd;
using VELREVEL.Common;

namespace VELREVEL.CmdV5
{
    public class CardHardwareInfoV5
    {
        public byte[] AgentNo { get; set; }
        public byte[] CardNo { get; set; }

        public byte[] Version { get; set; }
        public byte[] SerialNo { get; set; }
        public byte[] HardwareVer { get; set; }
    }
}
