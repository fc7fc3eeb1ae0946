/*
 * Holds a partition's number, position, size and reserved bytes; LenOfXY and LenOfWH give the byte
 * widths used when writing them.
 */
using System;
using VELREVEL.Common;

namespace VELREVEL.LedPlayData
{
    [Serializable]
    internal struct PartitionPublicInfoV6
    {
        public const int LenOfReserved = 5;
        public byte number;
        public int x;
        public int y;
        public int width;
        public int height;
        public byte[] reserved;
        public static int LenOfXY = 2;
        public static int LenOfWH = 2;
    }
}
