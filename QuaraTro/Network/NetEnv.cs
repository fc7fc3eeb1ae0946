/*
 * Lists the machine's network interfaces other than loopback, and switches an adapter between a
 * static address and DHCP by running netsh and waiting for it to finish.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace QuaraTro.Network
{
    /// <summary>
    /// 本机网卡列表与网卡IP设置（通过netsh命令）
    /// </summary>
    public static class NetEnv
    {
        /// <summary>
        /// 获取本机网卡（不含回环）
        /// </summary>
        public static NetworkInterface[] GetNCList()
        {
            List<NetworkInterface> list = new List<NetworkInterface>();
            foreach (NetworkInterface nc in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nc.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    list.Add(nc);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// 设置网卡为静态IP，网关为空时不设网关
        /// </summary>
        public static void SetAdapterIPStaticByCmd(string adapterName, string ip, string subnetMask, string gateway)
        {
            // Double quotes are stripped from the adapter name because the name is placed inside
            // quotes. The arguments read: interface ip set address name="NAME" static IP MASK,
            // with the gateway appended when present.
            string args = string.Format("interface ip set address name=\"{0}\" static {1} {2}", adapterName.Replace("\"", ""), ip, subnetMask);
            if (!string.IsNullOrEmpty(gateway))
            {
                // The trailing 1 is the gateway metric netsh expects after the gateway. Without a
                // gateway, only the address and mask are set.
                args += string.Format(" {0} 1", gateway);
            }
            RunNetsh(args);
        }

        /// <summary>
        /// 设置网卡为自动获取IP
        /// </summary>
        public static void SetAdapterIPDHCP(string adapterName)
        {
            RunNetsh(string.Format("interface ip set address name=\"{0}\" source=dhcp", adapterName.Replace("\"", "")));
        }

        private static void RunNetsh(string args)
        {
            // Runs netsh directly, with no shell and no window, and blocks the caller until it
            // exits.
            ProcessStartInfo info = new ProcessStartInfo("netsh", args);
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            using (Process process = Process.Start(info))
            {
                process.WaitForExit();
            }
        }
    }
}
