/*
 * Builds the fixed start of a command frame: one of three four-byte signatures, then the card
 * number and the command code, each cut to one byte.
 */
using System;

namespace VELREVEL.Cmd
{
    internal static class CmdHeader
    {
        private static byte[] Header11 = new byte[] { 0x55, 0xAA, 0x99, 0x11 };
        private static byte[] Header10 = new byte[] { 0x55, 0xAA, 0x99, 0x10 };
        private static byte[] Header = new byte[] { 0x55, 0xaa, 0xbb, 0xcc };


        public static byte[] GenerateHeader(CmdHeaderType type, int fj, int cmd)
        {
            byte[] _header;
            switch (type)
            {
                case CmdHeaderType.Header:
                    _header = Header;
                    break;
                case CmdHeaderType.Header10:
                    _header = Header10;
                    break;
                case CmdHeaderType.Header11:
                    _header = Header11;
                    break;
                // Enum values outside the three named ones fall back to the default signature.
                default:
                    _header = Header;
                    break;
            }
            var headerLength = _header.Length;
            // A new array is made on each call, so callers can change the result without altering
            // the shared signature arrays.
            var data = new byte[headerLength + 2];
            Buffer.BlockCopy(_header, 0, data, 0, headerLength);
            // The cast keeps only the low eight bits, so an fj of 258 is written as 2.
            data[headerLength] = (byte)fj;
            data[headerLength + 1] = (byte)cmd;
            return data;
        }
    }
}
