/*
 * Tracks wireless adapters through the NativeWifi WlanClient, keeps a filtered list of visible
 * hotspots and reports connection changes. Start checks the Wireless Zero Configuration service on
 * systems before Vista, then runs RefreshWifiList in a thread-pool loop every 350 ms. That loop
 * rebuilds wifiList under SyncRoot, derives connectedWifiItems from GetWifiDescription, and raises
 * ConnectionChanged when the set of connected hotspot and adapter pairs differs from the last set
 * it saw. Callers read state through snapshot properties, connect by writing a WPA2-PSK profile,
 * and disconnect through WlanInterfaceHelper. Adapter IPv4 settings captured at construction let
 * RecoverAdapterCfg undo static addresses set by SetWifiIPStatic.
 */
using System;
using System.Threading;
using NativeWifi;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Configuration;
using System.Diagnostics;
using System.Security;
using System.Net.NetworkInformation;
using System.Management;
using log4net;
using System.Drawing;
using VELREVEL.Common;
using LEDTools;
using QuaraTro;
using QuaraTro.Network;
using QuaraTro.Windows.Service;
namespace VELREVEL.Wifi
{
    public class WifiManager
    {
     
        private ILog log;
        /// <summary>
        /// Raised on the refresh loop's thread-pool thread, not on the caller's thread, whenever
        /// the connected set changes.
        /// </summary>
        public event VELREVEL.Common.Action ConnectionChanged;
        /// <summary>
        /// Splits the localized "Signal" message on '|' on every read; GetSignal indexes 0 to 5, so
        /// the message must have at least six parts.
        /// </summary>
        private string[] SignalDescription
        {
            get
            {
                return Tools.GetMsgFunc("Signal").Split('|');
            }
        }
        /// <summary>
        /// Builds a fresh list on each read. If the WlanClient could not be created, client is null
        /// and the list is empty.
        /// </summary>
        public IEnumerable<NetworkInterface> WirelessNCList
        {
            get
            {
                List<NetworkInterface> nList = new List<NetworkInterface>();
                if (client != null)
                foreach (var wlan in client.Interfaces)
                {
                    nList.Add(wlan.NetworkInterface);
                }

                return nList;
            }

        }
        public int WirelessNCCount
        {
            get
            {
                return WirelessNCList.Count();
            }
        }
         /// <summary>
         /// Same instance as the client field; null when WlanClient could not be created in the
         /// constructor.
         /// </summary>
         NativeWifi.WlanClient Client {
            get { return client; }
        }
        /// <summary>
        /// One interface's latest scan, holding only the networks that passed the name-prefix
        /// filter in RefreshWifiList.
        /// </summary>
        private struct WifiInfo
        {
            public WlanClient.WlanInterface wifiInterface;
            public Wlan.WlanAvailableNetwork[] networks;
          
        }
        /// <summary>
        /// Cleared and refilled by RefreshWifiList; every read and write of it in this class holds
        /// SyncRoot.
        /// </summary>
        private List<WifiInfo> wifiList = new List<WifiInfo>();
        /// <summary>
        /// Adapter settings as captured in the constructor; RecoverAdapterCfg restores from this
        /// list and nothing refreshes it later.
        /// </summary>
        private List<AdapterConfig> orginAdapterCfgList = new List<AdapterConfig>();
        /// <summary>
        /// Names of adapters given a static address by SetWifiIPStatic, each name kept once.
        /// </summary>
        private List<string> modifiedApapterList = new List<string>();
        /// <summary>
        /// Connected entries from the latest refresh pass, guarded by SyncConnectedWifiItems.
        /// </summary>
        private List<WifiDescribe> connectedWifiItems = new List<WifiDescribe>();
        /// <summary>
        /// The connected set at the last raised ConnectionChanged. It starts empty, so the first
        /// pass that finds any connected item raises the event.
        /// </summary>
        private List<WifiDescribe> backUpConnectedWifiItems = new List<WifiDescribe>();
        /// <summary>
        /// Each piece of state has its own lock. RefreshWifiList holds SyncConnectedWifiItems while
        /// GetWifiDescription takes SyncRoot, so code holding SyncRoot should not wait on
        /// SyncConnectedWifiItems.
        /// </summary>
        private object SyncRoot = new object();
        private object SyncWifiName = new object();
        private object SyncAdapterName = new object();
        private object SyncConnectedWifiItems = new object();
        private string connectedWifiName;
        private string connectedAdapterName;
        private WlanClient client;
        private string cacheWifiName;
        private string cacheAdpterName;
        public WifiManager()
        {
            log = LogManager.GetLogger("Chapter2.Logging");
            // Settings are captured before any WlanClient work, so they reflect the adapters as
            // found at construction, before SetWifiIPStatic can change them.
            LoadOrginAdapterConfig();
            try
            {

                client = new WlanClient();
            }
            catch (Exception ex)
            {
                // On failure client stays null. Scan, RefreshWifiList and WirelessNCList check for
                // that, and wifiList then stays empty, so lookups find nothing.
                Logger.Error(string.Format(Tools.GetMsgFunc("WifiNotAvailable"),ex.Message),true);
            }
          
        }
       
        /// <summary>
        /// Queues RefreshWifiProc only when the service check passes; otherwise it returns false
        /// with the message set by the check. On Vista and later the check passes and error stays
        /// null.
        /// </summary>
        public bool Start(out string error)
        {
            bool yes = IsXPWzcServiceValid(out error);
            if (yes)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(RefreshWifiProc));
            }
            return yes;
            
        }

        /// <summary>
        /// Acts only on systems older than Vista. The service named by the WZCServiceName setting
        /// must exist, and a stopped one is started, with a throwing start counted as failure. A
        /// service that is already running leaves result true.
        /// </summary>
        private bool IsXPWzcServiceValid(out string error)
        {
            bool result = true;
            error = null;
            //判断wzc服务是否存在
            if (BITools.IsOSBelowVista())
            {
                string serverName = ConfigurationManager.AppSettings["WZCServiceName"];
                if (ServiceTool.IsServiceIsExisted(serverName))
                {
                    //wzc 服务存在，判断是否已经启动
                    bool started = ServiceTool.IsServiceStart(serverName);
                    if (!started)
                    {
                        //没有启动，则启动服务
                        try
                        {
                            result = ServiceTool.StartService(serverName);
                        }
                        catch
                        {
                            result = false;
                        }
                        if (!result)
                        {
                            error = Tools.GetMsgFunc("FailStartWZC");
                        }
                    }
                }
                else
                {
                    result = false;
                    error = Tools.GetMsgFunc("WZCNotExist");
                }
            }
        
            return result;
        }
        /// <summary>
        /// For each adapter from NetEnv.GetNCList, records its name, its DHCP flag, its first IPv4
        /// unicast address with that address's mask, and its first gateway; values not found stay
        /// null.
        /// </summary>
        private void LoadOrginAdapterConfig()
        {
            orginAdapterCfgList.Clear();
            NetworkInterface[] list = NetEnv.GetNCList();
            log.Debug("loading nc cfg.");
            // ac is one struct reused for every adapter; all fields are reassigned on each pass
            // and Add stores a copy, so earlier list entries are not altered.
            AdapterConfig ac; 
            IPInterfaceProperties prop;
            foreach (NetworkInterface nc in list)
            {
                prop = nc.GetIPProperties();
                ac.adapterName = nc.Name;
                ac.dhcp = prop.GetIPv4Properties().IsDhcpEnabled;
                ac.ip = null;
                ac.subnetMask = null;
                ac.gateway = null;
                foreach (UnicastIPAddressInformation info in prop.UnicastAddresses)
                {
                    if (info.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        if (info.Address != null)
                        {
                            ac.ip = info.Address.ToString();
                        }
                        if (info.IPv4Mask != null)
                        {
                            ac.subnetMask = info.IPv4Mask.ToString();
                        }
                        // Stops at the first IPv4 address, so further addresses on the same
                        // adapter are not recorded.
                        break;
                    }
                }
                // Takes the first gateway listed, whatever its address family.
                foreach (var t in prop.GatewayAddresses)
                {
                    ac.gateway = t.Address.ToString();
                    break;
                }
                orginAdapterCfgList.Add(ac);
                log.Debug(string.Format("name:{0}", ac.adapterName));
                log.Debug(string.Format("dhcp:{0}", ac.dhcp.ToString()));
                log.Debug(string.Format("ip:{0}", ac.ip));
                log.Debug(string.Format("subnet:{0}", ac.subnetMask));
                log.Debug(string.Format("gateway:{0}", ac.gateway));
            }
        }
        private void OnConnectionChanged()
        {
            // Copying the delegate first means a handler removed by another thread between the
            // null check and the call cannot lead to invoking null.
            VELREVEL.Common.Action action = ConnectionChanged;
            if (action != null)
            {
                action();
            }
        }
        private void RefreshWifiProc(object state)
        {
            // Runs for as long as the process does; RefreshWifiList swallows its own exceptions,
            // so a failed pass does not end the loop.
            while (true)
            {
                RefreshWifiList();
                Thread.Sleep(350);
            }
        }
        public bool Connected
        {
            get
            {
                lock (SyncConnectedWifiItems)
                {
                    return connectedWifiItems.Count > 0;
                }
            }
        }
        public string ConnectedWifiName
        {
            get
            {
                lock (SyncWifiName)
                {
                    return connectedWifiName;
                }
            }
            private set
            {
                lock (SyncWifiName)
                {
                    connectedWifiName = value;
                }
            }
        }
        public IEnumerable<WifiDescribe> ConnectedWifiItems
        {
            get
            {
                // The copy is filled under the lock, so callers can enumerate it while the refresh
                // loop clears and refills the original.
                List<WifiDescribe> list = new List<WifiDescribe>();
                lock (SyncConnectedWifiItems)
                {
                    list.AddRange(connectedWifiItems);
                }
                return list;
            }
        }
        public string ConnectedAdapterName
        {
            get
            {
                lock (SyncAdapterName)
                {
                    return connectedAdapterName;
                }
            }
            private set
            {
                lock (SyncAdapterName)
                {
                    connectedAdapterName = value;
                }
            }
        }
        public string WifiState
        {
            get
            {
                if (!Connected)
                {
                    return Tools.GetMsgFunc("WifiStatus1");
                }
                else
                {
                    // The comma-joined names of the connected hotspots are passed as the single
                    // format argument of the WifiStatus2 message.
                    return string.Format(Tools.GetMsgFunc("WifiStatus2"), ConnectedWifiNameList);        
                }
            }
        }
        /// <summary>
        /// Matches on both hotspot name and adapter name, so the same hotspot connected on a
        /// different adapter does not count.
        /// </summary>
        public bool IsWifiItemConnected(string name, string adapter)
        {
            lock (SyncConnectedWifiItems)
            {
                foreach (WifiDescribe item in connectedWifiItems)
                {
                    if (name == item.hotSpotName && adapter == item.adapterName)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Distinct adapter names among the connected items, in first-seen order; for example items
        /// (A, wlan0), (B, wlan0) and (C, wlan1) yield wlan0 then wlan1.
        /// </summary>
        public IEnumerable<string> ConnectedNCList
        {
            get
            {
                List<string> ncList = new List<string>();
                var team = ConnectedWifiItems;
                bool exist;
                foreach (WifiDescribe item in team)
                {
                    exist = false;
                    foreach (string nc in ncList)
                    {
                        exist = (nc == item.adapterName);
                        if (exist)
                        {
                            break;
                        }
                    }
                    if (!exist)
                    {
                        ncList.Add(item.adapterName);
                    }
                }
                return ncList;
            }
        }
        public int ConnectedNCCount
        {
            get
            {
                return ConnectedNCList.Count();
            }
        }
        public string ConnectedWifiNameList
        {
            get
            {
                // Appends each name followed by ", " and then cuts the final separator; for
                // example A and B build "A, B, ", which becomes "A, B". An empty set yields an
                // empty string.
                StringBuilder builder = new StringBuilder();
                string sperator = ", ";
                var team = ConnectedWifiItems;
                foreach (WifiDescribe item in ConnectedWifiItems)
                {
                    builder.Append(item.hotSpotName);
                    builder.Append(sperator);
                }
                if (team.Count() > 0)
                {
                    builder.Remove(builder.ToString().Length - sperator.Length, sperator.Length);
                }
                return builder.ToString();
            }
        }
        public Color WifiSateColor
        {
            get
            {
                if (!Connected)
                {
                    return System.Drawing.Color.Red;
                }
                else
                {
                    return System.Drawing.Color.LimeGreen;
                }
            }
        }
        /// <summary>
        /// Opens its own WlanClient, takes the MAC of the first wireless interface, and returns the
        /// Win32_NetworkAdapterConfiguration WMI object with the same MAC, or null if none matches.
        /// </summary>
        private ManagementObject GetWifiConfig()
        {
            WlanClient client = new WlanClient();
            PhysicalAddress localAdapterAddress = null;
            foreach (WlanClient.WlanInterface wlanInterface in client.Interfaces)
            {
                localAdapterAddress = wlanInterface.NetworkInterface.GetPhysicalAddress();
                break;
            }
            ManagementClass wmiConfigClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection wmiConfigObjs = wmiConfigClass.GetInstances();

            foreach (ManagementObject item in wmiConfigObjs)
            {
                if (item["MACAddress"] == null)
                {
                    continue;
                }
                // WMI gives colon-separated MACs. They are upper-cased and switched to dashes, for
                // example 00:1a:2b:3c:4d:5e becomes 00-1A-2B-3C-4D-5E, the form
                // PhysicalAddress.Parse accepts.
                string s = item["MACAddress"].ToString().ToUpper();
                if (s.Contains(":"))
                {
                    s = s.Replace(':', '-');
                }
                PhysicalAddress wmiAdapterAddr = PhysicalAddress.Parse(s);
                if (localAdapterAddress.Equals(wmiAdapterAddr))
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Applies the WifiLocalIP address with a /24 mask and the WifiCardIP gateway. It then
        /// records the adapter once, so RecoverAdapterCfg knows to restore it.
        /// </summary>
        public void SetWifiIPStatic(string adapterName)
        {
            NetEnv.SetAdapterIPStaticByCmd(adapterName, ConfigurationManager.AppSettings["WifiLocalIP"], "255.255.255.0", ConfigurationManager.AppSettings["WifiCardIP"]);
            if (!modifiedApapterList.Contains(adapterName))
            {
                modifiedApapterList.Add(adapterName);
            }
        }
        /// <summary>
        /// Reapplies the construction-time settings to each adapter changed by SetWifiIPStatic:
        /// DHCP if it had DHCP, otherwise the saved address, mask and gateway. Adapters absent from
        /// that capture are left as they are. The list of changed adapters is not cleared, so
        /// another call reapplies the same settings.
        /// </summary>
        public void RecoverAdapterCfg()
        {
            foreach (string adapter in modifiedApapterList)
            {
                foreach (AdapterConfig orgin in orginAdapterCfgList)
                {
                    if (orgin.adapterName == adapter)
                    {
                        log.Debug(string.Format("recover wifi cfg:{0}", adapter));
                        log.Debug(string.Format("dhcp:{0}", orgin.dhcp.ToString()));
                        log.Debug(string.Format("ip:{0}", orgin.ip));
                        log.Debug(string.Format("subnet:{0}", orgin.subnetMask));
                        log.Debug(string.Format("gateway:{0}", orgin.gateway));
                        if (orgin.dhcp)
                        {
                            NetEnv.SetAdapterIPDHCP(adapter);
                        }
                        else
                        {
                            NetEnv.SetAdapterIPStaticByCmd(adapter, orgin.ip, orgin.subnetMask, orgin.gateway);
                        }
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Applies the same target settings through WMI to the first wireless adapter, plus the DNS
        /// server from WifiDns. Nothing happens unless IP is enabled on it. Only the EnableStatic
        /// return code is reported, and only on the console.
        /// </summary>
        private void SetWifiIPStaticByWMI()
        {
            ManagementObject wmiConfig = GetWifiConfig();
            if (wmiConfig != null)
            {
                if ((bool)wmiConfig["IPEnabled"])
                {
                    ManagementBaseObject setip = null;
                    setip = wmiConfig.GetMethodParameters("EnableStatic");
                    setip["IPAddress"] = new string[] { ConfigurationManager.AppSettings["WifiLocalIP"] };
                    setip["SubnetMask"] = new string[] { "255.255.255.0" };
                    ManagementBaseObject enableStatic = wmiConfig.InvokeMethod("EnableStatic", setip, null);
                    Console.WriteLine(string.Format("EnableStatic result:{0}", ((UInt32)enableStatic["returnValue"]).ToString()));
                    setip = wmiConfig.GetMethodParameters("SetGateways");
                    setip["DefaultIPGateway"] = new string[] { ConfigurationManager.AppSettings["WifiCardIP"] };
                    ManagementBaseObject enableGeway = wmiConfig.InvokeMethod("SetGateways", setip, null);
                    setip = wmiConfig.GetMethodParameters("SetDNSServerSearchOrder");
                    setip["DNSServerSearchOrder"] = new string[] { ConfigurationManager.AppSettings["WifiDns"] };
                    wmiConfig.InvokeMethod("SetDNSServerSearchOrder", setip, null);

                }

            }
        }
        private void SetWifiIPStaticByCmd()
        {
            SetNCIP(GetWifiName());
        }
        private void SetNCIP(string ncName)
        {
            // Quotes and line breaks are stripped from the name, so it stays one quoted argument
            // on one command line. The trailing 1 is the gateway metric in netsh's set address
            // syntax.
            string commond = string.Format("set address \"{0}\" static {1} 255.255.255.0 {2} 1", (ncName ?? "").Replace("\"", "").Replace("\r", "").Replace("\n", ""), ConfigurationManager.AppSettings["WifiLocalIP"], ConfigurationManager.AppSettings["WifiCardIP"]);
            // Drives netsh through cmd.exe's standard input: it starts netsh, enters the int and
            // then ip contexts, and sends the set address command.
            Process process = new Process();
            process.StartInfo.FileName = "cmd.exe";
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.CreateNoWindow = true;
            process.Start();
            process.StandardInput.WriteLine("netsh");
            // Each pause gives netsh time to enter a context before the next line is written.
            Thread.Sleep(100);
            process.StandardInput.WriteLine("int");
            Thread.Sleep(100);
            process.StandardInput.WriteLine("ip");
            Thread.Sleep(100);
            process.StandardInput.WriteLine(commond.ToString());
            Thread.Sleep(100);
            // The first exit leaves netsh and the second closes cmd. The method neither waits for
            // the process nor reads its output.
            process.StandardInput.WriteLine("exit");
            process.StandardInput.WriteLine("exit");
        }
        /// <summary>
        /// Interface name of the first wireless interface seen by a fresh WlanClient, or null when
        /// there is none.
        /// </summary>
        private string  GetWifiName()
        {
            WlanClient client = new WlanClient();
            foreach (WlanClient.WlanInterface wlanInterface in client.Interfaces)
            {
              return wlanInterface.InterfaceName;

            }
            return null;
        }
        /// <summary>
        /// Disconnects the first adapter whose latest scan shows it connected to this SSID. It does
        /// nothing if no adapter is connected to the SSID.
        /// </summary>
        public void Disconnect(string ssid)
        {
            lock (SyncRoot)
            {
                foreach (WifiInfo info in wifiList)
                {
                    foreach (Wlan.WlanAvailableNetwork network in info.networks)
                    {
                        // Matches the decoded SSID and the Connected flag from the cached scan, so
                        // hotspots filtered out by the name prefix cannot be found here.
                        if (ssid == GetStringForSSID(network.dot11Ssid) && (network.flags & Wlan.WlanAvailableNetworkFlags.Connected) != 0)
                        {
                            // Goes through WlanInterfaceHelper, which calls the native disconnect
                            // directly.
                            WlanInterfaceHelper.Disconnect(info.wifiInterface);
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first cached network with this SSID on the adapter whose
        /// NetworkInterface.Name matches. Both outputs are null when nothing matches, including
        /// when the SSID did not pass the name-prefix filter.
        /// </summary>
        private void FindBySSid(string ssid, string adapterName,
            out WlanClient.WlanInterface wifiInterface,
            out Wlan.WlanAvailableNetwork? nt)
        {
            lock (SyncRoot)
            {
                foreach (WifiInfo info in wifiList)
                {
                    if (adapterName == info.wifiInterface.NetworkInterface.Name)
                    {
                        foreach (Wlan.WlanAvailableNetwork network in info.networks)
                        {
                            if (ssid == GetStringForSSID(network.dot11Ssid))
                            {
                                wifiInterface = info.wifiInterface;
                                nt = network;
                                return;
                            }
                        }
                    }
                }
            }
            wifiInterface = null;
            nt = null;
        }
        /// <summary>
        /// Writes a WPA2-PSK/AES all-user profile named after the SSID, replacing any profile of
        /// that name, and requests a connection with it. True means both calls returned without
        /// throwing; the link itself appears later in the refresh loop's connected set.
        /// </summary>
        public bool ConnectToSSID(string ssid,string adapterName, out string error,string password="12345678")
        {
            error = null;
            WlanClient.WlanInterface wifiInterface;
            Wlan.WlanAvailableNetwork? nt;
            FindBySSid(ssid, adapterName, out wifiInterface, out nt);
            if (wifiInterface != null)
            {
                try
                {
                    // SecurityElement.Escape replaces XML special characters such as &, < and
                    // quotes, so an SSID or passphrase containing them still yields well-formed
                    // profile XML.
                    string connectionString =
                        string.Format("<?xml version=\"1.0\"?>" +
                        "<WLANProfile xmlns=\"http://www.microsoft.com/networking" +
                        "/WLAN/profile/v1\"><name>{0}</name>" +
                        "<SSIDConfig><SSID><name>{0}</name></SSID></SSIDConfig>" +
                        "<connectionType>ESS</connectionType><connectionMode>auto</connectionMode>" +
                        "<MSM><security><authEncryption><authentication>WPA2PSK</authentication>" +
                        "<encryption>AES</encryption><useOneX>false" +
                        "</useOneX></authEncryption><sharedKey><keyType>passPhrase" +
                        "</keyType><protected>false</protected><keyMaterial>{1}" +
                                        "</keyMaterial></sharedKey></security>" +
                        "</MSM></WLANProfile>", SecurityElement.Escape(ssid), SecurityElement.Escape(password));

                    wifiInterface.SetProfile(Wlan.WlanProfileFlags.AllUser, connectionString, true);

                    // In profile mode the last argument is the profile name, which equals the SSID
                    // because the profile above was named with it.
                    wifiInterface.Connect(Wlan.WlanConnectionMode.Profile, Wlan.Dot11BssType.Any, ssid);

                }
                catch (Exception ex)
                {
                    error = ex.Message;
                    return false;
                }
                return true;
            }
            else
            {
                // Also returned when the SSID is visible only on an adapter other than the one
                // named.
                error = Tools.GetMsgFunc("HotSpotNotFound");
                return false;
            }

        }
        /// <summary>
        /// Only requests a scan on each interface; new results are picked up by the next
        /// RefreshWifiList pass.
        /// </summary>
        public void Scan()
        {
            if (Client != null)
            {
                foreach (WlanClient.WlanInterface wlanInterface in Client.Interfaces)
                {
                    wlanInterface.Scan();
                }
            }
        }
        private void RefreshWifiList()
        {
            try
            {
                if (Client != null)
                {
                    lock (SyncRoot)
                    {
                        // The list is cleared and rebuilt entirely inside the lock, so other
                        // methods never see it half-built.
                        wifiList.Clear();
                        WifiInfo t;
                        foreach (WlanClient.WlanInterface wlanInterface in Client.Interfaces)
                        {
                            t.wifiInterface = wlanInterface;
                            List<Wlan.WlanAvailableNetwork> list = new List<Wlan.WlanAvailableNetwork>();
                            Wlan.WlanAvailableNetwork[] array = wlanInterface.GetAvailableNetworkList(0);
                            foreach (Wlan.WlanAvailableNetwork network in array)
                            {
                                string netWorkName = GetStringForSSID(network.dot11Ssid);
                                // Keeps only networks whose SSID starts with the WifiNamePrefix
                                // setting; every method reading wifiList sees only these.
                                if (!string.IsNullOrEmpty(netWorkName) &&
                                    netWorkName.StartsWith(ConfigurationManager.AppSettings["WifiNamePrefix"]))
                                {
                                    list.Add(network);
                                }
                            }
                            t.networks = list.ToArray();
                            wifiList.Add(t);
                        }

                    }   
                }
                lock (SyncConnectedWifiItems)
                {
                    connectedWifiItems.Clear();
                    foreach (WifiDescribe item in GetWifiDescription())
                    {
                        // An entry counts as connected when its status contains the localized
                        // Connected message, which GetNetWorkStatus appends for networks flagged
                        // as connected.
                        if (item.status.Contains(Tools.GetMsgFunc("Connected")))
                        {
                            connectedWifiItems.Add(item);
                        }
                    }
                }
                // Changed when the counts differ or a current (hotspot, adapter) pair is missing
                // from the backup. For example, backup {A on wlan0} and current {B on wlan0} have
                // equal counts, but A is not found, so the event fires. Equal counts mean equal
                // sets here because GetWifiDescription never yields a pair twice.
                bool changed = (connectedWifiItems.Count != backUpConnectedWifiItems.Count);
                if (!changed)
                {
                    bool sameItem;
                    foreach (WifiDescribe item in connectedWifiItems)
                    {
                        sameItem = false;
                        foreach (WifiDescribe itemBk in backUpConnectedWifiItems)
                        {
                            sameItem = item.hotSpotName == itemBk.hotSpotName
                                &&
                                item.adapterName == itemBk.adapterName;
                            if (sameItem)
                            {
                                break;
                            }
                        }
                        changed = !sameItem;
                        if (changed)
                        {
                            break;
                        }
                    }
                }
                if (changed)
                {
                    OnConnectionChanged();
                    // The backup is replaced only after the handlers return. A throwing handler
                    // therefore leaves the old backup, the exception is swallowed, and the next
                    // pass raises the event again.
                    backUpConnectedWifiItems.Clear();
                    backUpConnectedWifiItems.AddRange(connectedWifiItems);
                }
             
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds one WifiDescribe per (hotspot, adapter) pair from the cached scan. Each
        /// interface's networks are sorted by signal quality, highest first, and the first entry
        /// per SSID is kept, so a hotspot listed several times shows its strongest signal. Holds
        /// SyncRoot while doing so and returns a new list.
        /// </summary>
        public IEnumerable<WifiDescribe> GetWifiDescription()
        {
            lock (SyncRoot)
            {
                List<WifiDescribe> snList = new List<WifiDescribe>();
                // Compares nt2 to nt1, which makes the sort descending.
                Comparison<Wlan.WlanAvailableNetwork> comparsion = new Comparison<Wlan.WlanAvailableNetwork>(
                    (nt1, nt2) => nt2.wlanSignalQuality.CompareTo(nt1.wlanSignalQuality));
                List<Wlan.WlanAvailableNetwork> ntList;
                Wlan.WlanAvailableNetwork nt;
                WifiDescribe instance;
                bool haveAdded;
                foreach (WifiInfo info in wifiList)
                {
                    ntList = new List<Wlan.WlanAvailableNetwork>();
                    if (info.networks != null)
                    {
                        foreach (Wlan.WlanAvailableNetwork networkLooper in info.networks)
                        {
                            nt = networkLooper;
                            ntList.Add(nt);
                        }
                    }
                    ntList.Sort(comparsion);
                    foreach (Wlan.WlanAvailableNetwork networkLooper in ntList)
                    {
                        nt = networkLooper;
                        instance.hotSpotName = GetStringForSSID(nt.dot11Ssid);
                        instance.signal = GetSignal(nt.wlanSignalQuality);
                        // The status is combined over every entry with this SSID on the same
                        // interface, not taken from this entry alone.
                        instance.status = GetNetWorkStatus(nt, ntList);
                        instance.adapterName = info.wifiInterface.NetworkInterface.Name;

                        haveAdded = false;
                        foreach (WifiDescribe item in snList)
                        {
                            if (item.hotSpotName==instance.hotSpotName && 
                                item.adapterName==instance.adapterName)
                            {
                                haveAdded = true;
                                break;
                            }
                        }
                        if (!haveAdded)
                        {
                            snList.Add(instance);
                        }
                    }
                }
                return snList;
            }
        }
        /// <summary>
        /// Decodes only the first SSIDLength bytes as ASCII; any non-ASCII byte comes out as '?'.
        /// </summary>
        private string GetStringForSSID(Wlan.Dot11Ssid ssid)
        {
            return Encoding.ASCII.GetString(ssid.SSID, 0, (int)ssid.SSIDLength);
        }
        /// <summary>
        /// Maps quality 0 to 100 onto six labels: above 80 gives index 0, 61 to 80 index 1, 41 to
        /// 60 index 2, 21 to 40 index 3, 1 to 20 index 4, and 0 index 5. For example, 75 and
        /// exactly 80 both give index 1.
        /// </summary>
        private string GetSignal(uint pSignal)
        {
           
            if (pSignal > 80)
            {
                return SignalDescription[0];
            }
            else if (pSignal > 60)
            {
                return SignalDescription[1];
            }
            else if (pSignal > 40)
            {
                return SignalDescription[2];
            }
            else if (pSignal > 20)
            {
                return SignalDescription[3];
            }
            else if (pSignal > 0)
            {
                return SignalDescription[4];
            }
            else
                return SignalDescription[5];
        }
        /// <summary>
        /// Picks the longest status among all entries with this SSID. For example, "Saved" followed
        /// by the bracketed Connected message is longer than "Saved" alone, so a connected saved
        /// entry wins over an unconnected saved one.
        /// </summary>
        private string GetNetWorkStatus(Wlan.WlanAvailableNetwork network, List<Wlan.WlanAvailableNetwork> ntList)
        {
            string ssid = GetStringForSSID(network.dot11Ssid);
            string status = GetNetWorkStatus(network);
            foreach (Wlan.WlanAvailableNetwork networkLooper in ntList)
            {
                string ssidLooper = GetStringForSSID(networkLooper.dot11Ssid);
                if (ssidLooper == ssid)
                {
                    string statusLooper = GetNetWorkStatus(networkLooper);
                    if (statusLooper.Length > status.Length)
                    {
                        status = statusLooper;
                    }
                }
            }
            return status;

        }
        /// <summary>
        /// Starts from the localized Saved message, or from an empty string when the network has no
        /// profile name. It then appends the Connected message in parentheses when bit 1 of the
        /// flags, the connected flag, is set.
        /// </summary>
        private string GetNetWorkStatus(Wlan.WlanAvailableNetwork network)
        {
            string profileName = network.profileName;
            string result = Tools.GetMsgFunc("Saved");
            if (profileName.Trim() == "")
            {
                profileName = GetStringForSSID(network.dot11Ssid);
                result = "";
            }
            if (((int)network.flags & 1) == 1)
            {
                result = result + "(" + Tools.GetMsgFunc("Connected") + ")";
            }
            return result;
        }
    }
}
