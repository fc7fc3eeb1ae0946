/*
 * Holds one frame's effect, speed, timing and reserved bytes, and keeps its bitmaps out of
 * serialization. CalcStayTime2 fills the two-byte stayTime2 field.
 */
namespace VELREVEL.LedPlayData.V6
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using VELREVEL.Common;

    [Serializable]
    public struct FrameV6
    {
        private const int LenOfStayTime2 = 2;
        public const int LenOfReserved = 2;
        public byte effect;
        public byte speed;
        public byte stayTime;
        public byte exitType;
        public byte exitSpeed;
        public byte playTimes;
        public byte[] stayTime2;
        public byte[] reserved;
        [NonSerialized]
        public IEnumerable<Bitmap> bmps;

        public void CalcStayTime2(bool isAnimation, int speed, int stayTime)
        {
            // Animations store speed as it is; otherwise stayTime is multiplied by 1000 before
            // dividing by 50, so stayTime 3 gives 60 without early truncation. The result is
            // written into two bytes in DataType.UpDown order.
            int v = isAnimation ? speed : stayTime * 1000 / 50;
            stayTime2 = BITools.IntToBytes(v, LenOfStayTime2, DataType.UpDown);
        }
    }
}
