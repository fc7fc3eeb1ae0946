/*
 * Timing down-flip partition data that reuses TimingUpPlayDataV5. It sets Flag to Negative on
 * construction and writes the down-flip partition flag byte.
 */
using System;
using System.IO;
using VELREVEL.Common;

namespace VELREVEL.LedPlayData.V5
{
    /// <summary>
    /// 定时下翻(V5)
    /// </summary>
    [Serializable]
    public class TimingDownPlayDataV5 : TimingUpPlayDataV5
    {
        public TimingDownPlayDataV5()
        {
            Flag = TimingFlag.Negative;
        }

        protected override void WritePartitionFlag(MemoryStream ms)
        {
            ms.WriteByte(LedPlayDataContantsV5.TimingDownFlag);
        }
    }
}
