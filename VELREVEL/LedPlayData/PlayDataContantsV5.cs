/*
 * Holds V5 value types: one frame's single-byte effect, speed, stay and exit settings, whose
 * bitmaps are left out of serialization, and a bundle of the colour settings used when generating
 * data.
 */
using VELREVEL.Common;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VELREVEL.LedPlayData
{
    enum EnableFlag
    {
        /// <summary>
        /// Enable is 0 and Disable 1; DialPlayDataV6 writes these values as its enable bytes.
        /// </summary>
        Enable = (int)0,
        Disable = (int)1
    }

    [Serializable]
    public struct FrameV5
    {
        public byte effect;
        public byte speed;
        public byte stayTime;
        public byte exitType;

        public byte reserved;
        [NonSerialized]
        public IEnumerable<Bitmap> bmps;
    }

    [Serializable]
    struct LedPlayDataAttr
    {
        public int width;
        public int height;
        public int grayLevel;
        public ColorType clrType;
        public DataPolar dataPolar;
        public RGBOrder order;
        public int rThreshold;
        public int gThreshold;
        public int bThreshold;
        public bool isLargeRangeCard;
    }
}
