/*
 * Binds a UdpClient to a local endpoint and starts a background thread that blocks on Receive and
 * hands each datagram to DataReceived. Send addresses every frame to RemoteEP. Connect binds on
 * all local addresses using Port, and Bind writes the port actually bound back into Port. Close
 * closes the client, which makes the blocked Receive throw and ends the thread.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace VELREVEL.Communication
{
    /// <summary>
    /// UDP 通讯：绑定本地端口，发往 RemoteEP，收到的每个数据报经 DataReceived 交出
    /// </summary>
    public class UdpCommunication : CommunicationBase
    {
        private UdpClient client;

        /// <summary>
        /// 远程终结点（卡的 IP 与端口，或广播地址）
        /// </summary>
        public IPEndPoint RemoteEP { get; set; }

        /// <summary>
        /// 绑定到本地 IP 与端口并开始接收
        /// </summary>
        public bool Bind(string ip, out string error, int port)
        {
            error = null;
            try
            {
                client = new UdpClient(new IPEndPoint(IPAddress.Parse(ip), port));
                client.EnableBroadcast = true;
                // With port 0 the system picks a free port, and reading it back here makes Port
                // show that number.
                Port = ((IPEndPoint)client.Client.LocalEndPoint).Port.ToString();
                var thread = new Thread(ReceiveLoop);
                thread.IsBackground = true;
                // The loop gets this client as its argument, so it keeps reading the instance it
                // was started with.
                thread.Start(client);
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 在所有本地地址上绑定 Port（空时由系统选端口）
        /// </summary>
        public override bool Connect(out string error)
        {
            // int.Parse runs outside Bind's try block, so a non-numeric Port throws here instead
            // of returning through error.
            return Bind(IPAddress.Any.ToString(), out error, string.IsNullOrEmpty(Port) ? 0 : int.Parse(Port));
        }

        public override void Send(byte[] data)
        {
            client.Send(data, data.Length, RemoteEP);
        }

        public override void Close()
        {
            if (client != null)
            {
                client.Close();
            }
        }

        private void ReceiveLoop(object state)
        {
            var udp = (UdpClient)state;
            while (true)
            {
                byte[] data;
                try
                {
                    IPEndPoint from = null;
                    // The sender's address is not compared with RemoteEP, so a datagram from any
                    // sender is passed on.
                    data = udp.Receive(ref from);
                }
                catch (SocketException)
                {
                    // 对方端口不可达等错误不终止接收
                    if (udp.Client == null)
                    {
                        return;
                    }
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                OnDataReceived(data);
            }
        }
    }
}
