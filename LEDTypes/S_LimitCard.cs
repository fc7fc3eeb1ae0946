/*
 * Serializable limits of one card model: model and agent names, the color modes it supports with
 * their allowed sizes, maximum partitions, allowed effect codes, link kinds and storage in MB.
 */
using System;

namespace LEDTypes
{
    [Serializable]
    public struct S_LimitCard
    {
        public string No;
        public string wlpName;
        public string agentName;
        public bool singleColor;
        public bool doubleColor;
        public bool fullColor;
        public bool gray256Color;
        public System.Drawing.Size[] singleColorSizes;
        public System.Drawing.Size[] doubleColorSizes;
        public System.Drawing.Size[] fullColorSizes;
        public System.Drawing.Size[] gray256ColorSizes;
        public int maxPartitionCount;
        public int[] effects;
        public bool serialComm;
        public bool udpComm;
        public bool uDiskComm;
        public bool gprsComm;
        public bool wifiComm;
        public int cardVolume_MB;

        /// <summary>
        /// Lists that show items through ToString display the agent name.
        /// </summary>
        public override string ToString()
        {
            return agentName;
        }
    }
}
