/*
 * Serializable effect settings for one item, kept as indexes, codes and a stay time.
 */
using System;

namespace LEDTypes
{
    [Serializable()]
    public struct EffectUIParam
    {
        public int effectIndex;
        public int effectCode;
        public int effectSpeedIndex;
        public int stayTime;
        public int clearTypeIndex;
        public int reserved;
    }
}
