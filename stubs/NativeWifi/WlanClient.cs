// Stand-in for the Managed Wifi API's WlanClient (ManagedWifi.dll, the Windows WLAN API wrapper).
// It has one wireless interface, the machine's first non-loopback network interface, which sees
// the networks listed by the setting WlanNetworks ("name:quality;name:quality", quality 0-100).
// SetProfile saves a profile for a network and Connect marks that network connected.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.NetworkInformation;
using System.Text;

namespace NativeWifi
{
    public class WlanClient
    {
        private IntPtr clientHandle = IntPtr.Zero;
        private WlanInterface[] interfaces;

        public WlanClient()
        {
            interfaces = new WlanInterface[] { new WlanInterface(this) };
        }

        public WlanInterface[] Interfaces
        {
            get { return interfaces; }
        }

        public class WlanInterface
        {
            private WlanClient client;
            private Wlan.WlanInterfaceInfo info;
            private List<string> profiles = new List<string>();
            private string connectedSsid;

            internal WlanInterface(WlanClient client)
            {
                this.client = client;
                info.interfaceGuid = Guid.NewGuid();
            }

            public NetworkInterface NetworkInterface
            {
                get
                {
                    // The first non-loopback interface is returned here, whereas the Managed Wifi
                    // API returns the interface whose Id matches this interface's GUID; that GUID
                    // is made up in this stub, so no real adapter would match it.
                    NetworkInterface[] list = NetworkInterface.GetAllNetworkInterfaces();
                    foreach (NetworkInterface nc in list)
                    {
                        if (nc.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                        {
                            return nc;
                        }
                    }
                    return list[0];
                }
            }

            public string InterfaceName
            {
                get { return NetworkInterface.Name; }
            }

            /// <summary>
            /// An empty body in this stub, unlike the Managed Wifi API, which asks the native WLAN
            /// API to start a scan.
            /// </summary>
            public void Scan()
            {
            }

            public Wlan.WlanAvailableNetwork[] GetAvailableNetworkList(Wlan.WlanGetAvailableNetworkFlags flags)
            {
                List<Wlan.WlanAvailableNetwork> list = new List<Wlan.WlanAvailableNetwork>();
                string setting = ConfigurationManager.AppSettings["WlanNetworks"] ?? "";
                foreach (string item in setting.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = item.Split(':');
                    Wlan.WlanAvailableNetwork network = new Wlan.WlanAvailableNetwork();
                    network.dot11Ssid.SSID = Encoding.ASCII.GetBytes(parts[0]);
                    network.dot11Ssid.SSIDLength = (uint)network.dot11Ssid.SSID.Length;
                    network.wlanSignalQuality = parts.Length > 1 ? uint.Parse(parts[1]) : 100;
                    network.profileName = profiles.Contains(parts[0]) ? parts[0] : "";
                    if (network.profileName != "")
                    {
                        network.flags |= Wlan.WlanAvailableNetworkFlags.HasProfile;
                    }
                    if (parts[0] == connectedSsid)
                    {
                        network.flags |= Wlan.WlanAvailableNetworkFlags.Connected;
                    }
                    list.Add(network);
                }
                return list.ToArray();
            }

            /// <summary>
            /// Keeps the profile's name (the text of its first name element).
            /// </summary>
            public void SetProfile(Wlan.WlanProfileFlags flags, string profileXml, bool overwrite)
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(profileXml);
                string name = doc.DocumentElement.FirstChild.InnerText;
                if (!profiles.Contains(name))
                {
                    profiles.Add(name);
                }
            }

            /// <summary>
            /// Connects through a saved profile; a profile that was never set throws as the
            /// native call does.
            /// </summary>
            public void Connect(Wlan.WlanConnectionMode connectionMode, Wlan.Dot11BssType bssType, string profile)
            {
                if (!profiles.Contains(profile))
                {
                    throw new InvalidOperationException("The network connection profile is not found.");
                }
                connectedSsid = profile;
            }
        }
    }
}
