/*
 * Reuses the inherited image-and-text partition encoding and changes only the partition flag byte,
 * which becomes the background flag.
 */
using System;
using VELREVEL.Common;
using System.IO;

namespace VELREVEL.LedPlayData {
    /// <summary>
    /// 背景标志数据
    /// </summary>
    [Serializable]
    public class BackgroundPlayDataV5 : ImageTextPlayDataV5 {
        protected override void WritePartitionFlag(MemoryStream ms) {
            ms.WriteByte(LedPlayDataContantsV6.BackgroundFlag);
        }
    }
}
