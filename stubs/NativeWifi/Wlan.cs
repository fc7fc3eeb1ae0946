// Stand-in for the Managed Wifi API's Wlan class (ManagedWifi.dll, the Windows WLAN API wrapper):
// only the types and members that VELREVEL.Wifi uses.
using System;

namespace NativeWifi
{
    public static class Wlan
    {
        public enum WlanProfileFlags
        {
            AllUser = 0
        }

        public enum WlanConnectionMode
        {
            Profile = 0
        }

        public enum Dot11BssType : uint
        {
            Any = 3
        }

        [Flags]
        public enum WlanGetAvailableNetworkFlags
        {
            None = 0
        }

        [Flags]
        public enum WlanAvailableNetworkFlags
        {
            Connected = 1,
            HasProfile = 2
        }

        public struct Dot11Ssid
        {
            public uint SSIDLength;
            public byte[] SSID;
        }

        public struct WlanAvailableNetwork
        {
            public string profileName;
            public Dot11Ssid dot11Ssid;
            public uint wlanSignalQuality;
            public WlanAvailableNetworkFlags flags;
        }

        public struct WlanInterfaceInfo
        {
            public Guid interfaceGuid;
        }
    }
}
