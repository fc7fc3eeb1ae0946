/*
 * Encodes a partition exactly like ImageTextPlayDataV6 but writes BackgroundFlag as its partition
 * flag.
 */
using System;
using VELREVEL.Common;
using System.IO;

namespace VELREVEL.LedPlayData.V6
{
    [Serializable]
    public class BackgroundPlayDataV6 : ImageTextPlayDataV6
    {
        protected override void WritePartitionFlag(MemoryStream ms)
        {
            ms.WriteByte(LedPlayDataContantsV6.BackgroundFlag);
        }
    }
}
