/*
 * Defines one command class per controller instruction, each deriving from CmdBase and pairing a
 * LedCmdFlag with a way to build the outgoing bytes and a way to read the reply. Most classes pass
 * the caller's fj, buffer slice and their own Flag to CmdHelperV5.GenerateCmd, so the frame layout
 * for them lives in that helper. SendJmPackageCmd is the exception: it assembles its frame locally
 * from a fixed five-byte prefix, the payload slice and a one-byte checksum. Each class hands the
 * reply to one of several CmdHelperV5 parsers, which returns the parse result and sets outData and
 * readFj.
 */
using VELREVEL.Cmd;
using VELREVEL.Common;
using System.Collections.Generic;

namespace VELREVEL.CmdV5
{
    /// <summary>
    /// 52/72 指令
    /// 78 功能码
    /// </summary>
    class SendJmPackageCmd : CmdBase
    {
        public override LedCmdFlag Flag => LedCmdFlag.SendBagCount;

        /// <summary>
        /// Builds the frame here instead of through CmdHelperV5.GenerateCmd, so fj is not written
        /// into it; the layout is the five-byte prefix, then len bytes of cmdData from startIndex,
        /// then a checksum byte.
        /// </summary>
        public override byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len)
        {
            List<byte> cmdList = new List<byte>();
            cmdList.AddRange(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44 });
            // Copies exactly len bytes; a slice running past the end of cmdData throws
            // IndexOutOfRangeException, and a len of zero yields only the prefix plus the
            // checksum.
            for (int i = startIndex; i < startIndex + len; i++)
            {
                cmdList.Add(cmdData[i]);
            }
            byte crc = 0;
            // The sum covers the prefix as well as the payload, and it wraps modulo 256 because
            // crc is a byte.
            foreach (var item in cmdList)
            {
                crc += item;
            }
            // Two's-complement negation makes all frame bytes, checksum included, sum to zero
            // modulo 256. Example: the prefix alone sums to 0xAA; with one payload byte 0x01 the
            // sum is 0xAB, ~0xAB + 1 gives 0x55, and 0xAB + 0x55 = 0x100, which wraps to 0.
            crc = (byte)(~crc + 1);
            cmdList.Add(crc);
            return cmdList.ToArray();
        }

        public override LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            // This class alone reads its replies with ParseBagNumReply.
            return CmdHelperV5.ParseBagNumReply(sendFj, response, out outData, out readFj);
        }
    }
    /// <summary>
    /// 5A 命令,且为组包命令
    /// </summary>
    class SendJmPackageCountCmd : CmdBase
    {
        public override LedCmdFlag Flag => LedCmdFlag.SendJmPackageCount;

        public override byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len)
        {
            // The helper receives this class's Flag together with the caller's fj and slice, so
            // the frame for this instruction is built there.
            return CmdHelperV5.GenerateCmd(fj, cmdData, startIndex, len, Flag);
        }

        public override LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            // Shares Parse68Reply with UpdateCardCmd, so a change to that parser affects both.
            return CmdHelperV5.Parse68Reply(sendFj, response, out outData, out readFj);
        }
    }
    /// <summary>
    /// 74指令
    /// </summary>
    class TimingBrightCmd : CmdBase
    {
        public override LedCmdFlag Flag => LedCmdFlag.Timing_Bright;

        public override byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len)
        {
            return CmdHelperV5.GenerateCmd(fj, cmdData, startIndex, len, Flag);
        }

        public override LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            // TimingBright, TimingPower, LightOnScreen, AdjustBright and LightOffScreen all read
            // replies with ParseFj68Reply, so a change there affects all five.
            return CmdHelperV5.ParseFj68Reply(sendFj, response, out outData, out readFj);
        }
    }
    /// <summary>
    /// 73指令
    /// </summary>
    class TimingPowerCmd : CmdBase
    {
        public override LedCmdFlag Flag => LedCmdFlag.Timing_Power;

        public override byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len)
        {
            return CmdHelperV5.GenerateCmd(fj, cmdData, startIndex, len, Flag);
        }

        public override LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            return CmdHelperV5.ParseFj68Reply(sendFj, response, out outData, out readFj);
        }
    }
    /// <summary>
    /// 47指令
    /// </summary>
    class LightOnScreenCmd : CmdBase
    {
        public override LedCmdFlag Flag => LedCmdFlag.LightOnScreen;

        public override byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len)
        {
            return CmdHelperV5.GenerateCmd(fj, cmdData, startIndex, len, Flag);
        }

        public override LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            return CmdHelperV5.ParseFj68Reply(sendFj, response, out outData, out readFj);
        }
    }
    /// <summary>
    /// 33指令
    /// </summary>
    class AdjustTimeCmd : CmdBase
    {
        public override LedCmdFlag Flag => LedCmdFlag.AdjustTime;

        public override byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len)
        {
            return CmdHelperV5.GenerateCmd(fj, cmdData, startIndex, len, Flag);
        }

        public override LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            // AdjustTimeCmd is the only class here that reads replies with ParseFjReply.
            return CmdHelperV5.ParseFjReply(sendFj, response, out outData, out readFj);
        }
    }
    /// <summary>
    /// 39指令
    /// </summary>
    class AdjustBrightCmd : CmdBase
    {
        public override LedCmdFlag Flag => LedCmdFlag.AdjustBright;

        public override byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len)
        {
            return CmdHelperV5.GenerateCmd(fj, cmdData, startIndex, len, Flag);
        }

        public override LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            return CmdHelperV5.ParseFj68Reply(sendFj, response, out outData, out readFj);
        }
    }
    /// <summary>
    /// 62指令
    /// </summary>
    class UpdateCardCmd : CmdBase
    {
        public override LedCmdFlag Flag => LedCmdFlag.UpdateSys;

        public override byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len)
        {
            return CmdHelperV5.GenerateCmd(fj, cmdData, startIndex, len, Flag);
        }

        public override LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            return CmdHelperV5.Parse68Reply(sendFj, response, out outData, out readFj);
        }
    }
    /// <summary>
    /// 70指令
    /// </summary>
    class RecoverCmd : CmdBase
    {
        public override LedCmdFlag Flag => LedCmdFlag.RecoverFactory;

        public override byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len)
        {
            return CmdHelperV5.GenerateCmd(fj, cmdData, startIndex, len, Flag);
        }

        public override LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            // RecoverCmd is the only class here that uses Parse6fReply.
            return CmdHelperV5.Parse6fReply(sendFj, response, out outData, out readFj);
        }
    }
    /// <summary>
    /// 48指令
    /// </summary>
    class LightOffScreenCmd : CmdBase
    {
        public override LedCmdFlag Flag => LedCmdFlag.LightOffScreen;

        public override byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len)
        {
            return CmdHelperV5.GenerateCmd(fj, cmdData, startIndex, len, Flag);
        }

        public override LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            // Uses the same parser and arguments as LightOnScreenCmd, so replies to turning the
            // screen on and off are read identically.
            return CmdHelperV5.ParseFj68Reply(sendFj, response, out outData, out readFj);
        }
    }
}
