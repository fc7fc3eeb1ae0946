/*
 * Build command frames with CmdHelperV5 and CmdHelperV6 and parse them back, with no card or
 * socket involved. The V6 tests first build a frame and read it back through ValidateClientData
 * and ParseReply. They then change one part at a time (command, card address, a checksum byte, the
 * length, the ender) and check that ParseReply names that part as the failure. The V5 tests
 * compare whole frames and package bytes with fixed byte lists, and feed short or mismatched
 * replies to ParseFj68Reply and ParseBagNumReply.
 */
using System.Linq;
using NUnit.Framework;
using VELREVEL.Cmd;
using VELREVEL.CmdV5;
using VELREVEL.CmdV6;

namespace LED.Tests
{
    /// <summary>
    /// Command frames of the V5 and V6 card protocols, built and parsed by CmdHelperV5/CmdHelperV6.
    /// </summary>
    [TestFixture]
    public class CmdFrameTests
    {
        [Test]
        public void V6FrameBuiltThenParsedBack()
        {
            byte[] data = { 0x12, 0x34, 0x56 };
            // The arguments are the card address, the data, then an offset and count into the
            // data, then the command.
            byte[] frame = CmdHelperV6.GenerateCmd(0x0102, data, 0, data.Length, LedCmdFlag.TimingPower);

            // preheader 5, header 3, reserved 2, fj 2 (high byte first), command, length 2, data, checksum 2, ender 2
            Assert.AreEqual(19 + data.Length, frame.Length);
            CollectionAssert.AreEqual(new byte[] { 0xAA, 0x99, 0x55 }, new[] { frame[5], frame[6], frame[7] });
            // 0x0102 is written high byte first, as 01 02.
            Assert.AreEqual(new byte[] { 0x01, 0x02 }, new[] { frame[10], frame[11] });
            Assert.AreEqual((byte)LedCmdFlag.TimingPower, frame[12]);
            // A length of 3 is written high byte first, as 00 03.
            Assert.AreEqual(new byte[] { 0x00, 0x03 }, new[] { frame[13], frame[14] });

            int fj;
            LedCmdFlag flag;
            byte[] parsed;
            Assert.AreEqual(LedCmdParseResult.Success, CmdHelperV6.ValidateClientData(frame, out fj, out flag, out parsed));
            Assert.AreEqual(0x0102, fj);
            Assert.AreEqual(LedCmdFlag.TimingPower, flag);
            CollectionAssert.AreEqual(data, parsed);
        }

        [Test]
        public void V6ReplyCheckedForChecksumLengthHeaderFjAndCommand()
        {
            // A card's reply carries its status byte first, then the data read back.
            byte[] reply = CmdHelperV6.GenerateCmd(1, new byte[] { 0x68, 0x07 }, 0, 2, LedCmdFlag.ReadTimingBright);
            byte[] outData;
            int readFj;
            Assert.AreEqual(LedCmdParseResult.Ok, CmdHelperV6.ParseReply(1, reply, LedCmdFlag.ReadTimingBright, out outData, out readFj));
            // The status byte 0x68 is consumed, so only 0x07 comes back as data.
            CollectionAssert.AreEqual(new byte[] { 0x07 }, outData);

            // The same frame fails when the caller expects a different command or a different card
            // address.
            Assert.AreEqual(LedCmdParseResult.FailedByCmd, CmdHelperV6.ParseReply(1, reply, LedCmdFlag.ReadTimingPower, out outData, out readFj));
            Assert.AreEqual(LedCmdParseResult.FailedByFj, CmdHelperV6.ParseReply(2, reply, LedCmdFlag.ReadTimingBright, out outData, out readFj));

            byte[] badSum = (byte[])reply.Clone();
            // Length-3 is inside the two checksum bytes, just before the two ender bytes.
            badSum[badSum.Length - 3] ^= 0xFF;
            Assert.AreEqual(LedCmdParseResult.FailedByCheckSum, CmdHelperV6.ParseReply(1, badSum, LedCmdFlag.ReadTimingBright, out outData, out readFj));

            byte[] badLength = (byte[])reply.Clone();
            // Byte 14 is the length's low byte; 5 claims more data than the frame holds.
            badLength[14] = 5;
            Assert.AreEqual(LedCmdParseResult.FailedByLength, CmdHelperV6.ParseReply(1, badLength, LedCmdFlag.ReadTimingBright, out outData, out readFj));

            // Dropping the last two bytes removes the ender, which ParseReply reports as a header
            // failure.
            byte[] noEnder = new byte[reply.Length - 2];
            System.Array.Copy(reply, noEnder, noEnder.Length);
            Assert.AreEqual(LedCmdParseResult.FailedByHeader, CmdHelperV6.ParseReply(1, noEnder, LedCmdFlag.ReadTimingBright, out outData, out readFj));

            // Checked bytes that sum past 32768 still match their 16-bit checksum, on both sides.
            byte[] longData = Enumerable.Repeat((byte)0xFF, 200).ToArray();
            longData[0] = 0x68;
            byte[] longReply = CmdHelperV6.GenerateCmd(1, longData, 0, longData.Length, LedCmdFlag.ReadTimingBright);
            Assert.AreEqual(LedCmdParseResult.Ok, CmdHelperV6.ParseReply(1, longReply, LedCmdFlag.ReadTimingBright, out outData, out readFj));
            LedCmdFlag flag;
            // The receiving side's check accepts the same long frame.
            Assert.AreEqual(LedCmdParseResult.Success, CmdHelperV6.ValidateClientData(longReply, out readFj, out flag, out outData));
        }

        [Test]
        public void V5FramesCarryHeaderAddressCommandAndSummedPackages()
        {
            // Offset 1 and count 2 send only 8 and 7; byte 3 depends on the command, 0x11 here and
            // 0x10 for WriteCardCfg.
            byte[] cmd = CmdHelperV5.GenerateCmd(3, new byte[] { 9, 8, 7 }, 1, 2, LedCmdFlag.LightOnScreen);
            CollectionAssert.AreEqual(new byte[] { 0x55, 0xaa, 0x99, 0x11, 3, (byte)LedCmdFlag.LightOnScreen, 8, 7 }, cmd);
            Assert.AreEqual(0x10, CmdHelperV5.GenerateCmd(3, new byte[0], 0, 0, LedCmdFlag.WriteCardCfg)[3]);

            // A package starts 00 11 22 33 44, then the package number 0x0102 and the length, both
            // high byte first, then the data.
            byte[] package = CmdHelperV5.GeneratePackageCmd(0x0102, new byte[] { 0xF0, 0x0F }, 0, 2);
            CollectionAssert.AreEqual(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x01, 0x02, 0x00, 0x02, 0xF0, 0x0F }, package.Take(11));
            byte sum = 0;
            // The byte sum wraps modulo 256; the package's last byte must bring the total to 0.
            foreach (byte b in package) sum += b;
            Assert.AreEqual(0, sum);
        }

        [Test]
        public void V5RepliesRefusedWhenShortOrFromAnotherCard()
        {
            byte[] outData;
            int readFj;
            // A reply is the address byte followed by status 0x68; one byte is too short, address
            // 4 is the wrong card, and status 0x44 is reported as an error code.
            Assert.AreEqual(LedCmdParseResult.Success, CmdHelperV5.ParseFj68Reply(3, new byte[] { 3, 0x68 }, out outData, out readFj));
            Assert.AreEqual(LedCmdParseResult.DataNotEnough, CmdHelperV5.ParseFj68Reply(3, new byte[] { 3 }, out outData, out readFj));
            Assert.AreEqual(LedCmdParseResult.FjIncorrect, CmdHelperV5.ParseFj68Reply(3, new byte[] { 4, 0x68 }, out outData, out readFj));
            Assert.AreEqual(LedCmdParseResult.ErrorOccurCode, CmdHelperV5.ParseFj68Reply(3, new byte[] { 3, 0x44 }, out outData, out readFj));

            // Two data bytes come back when the last byte is 0x68; a 0x00 there is refused, and a
            // reply with the status byte missing is too short.
            Assert.AreEqual(LedCmdParseResult.Success, CmdHelperV5.ParseBagNumReply(3, new byte[] { 0x01, 0x02, 0x68 }, out outData, out readFj));
            CollectionAssert.AreEqual(new byte[] { 0x01, 0x02 }, outData);
            Assert.AreEqual(LedCmdParseResult.BagNumIncorrect, CmdHelperV5.ParseBagNumReply(3, new byte[] { 0x01, 0x02, 0x00 }, out outData, out readFj));
            Assert.AreEqual(LedCmdParseResult.DataNotEnough, CmdHelperV5.ParseBagNumReply(3, new byte[] { 0x01, 0x02 }, out outData, out readFj));
        }
    }
}
