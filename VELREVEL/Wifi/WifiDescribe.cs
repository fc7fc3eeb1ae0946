/*
 * Describes one scanned hotspot on one adapter, with display-ready strings.
 */
namespace VELREVEL.Wifi
{
    public struct WifiDescribe
    {
        public string hotSpotName;
        public string signal;
        public string status;
        public string adapterName;
    }
}
