/*
 * Sends and receives LED data over UDP through the IDataSender interface. The constructor binds a
 * UdpClient to local port 5001 and starts a thread. That thread blocks on Receive and passes each
 * datagram to the delegate set through DataReceiveProc. Write sends a byte array to the endpoint
 * given through DestIP, so that must be set before the first write. Dispose stops the loop and
 * closes the socket, which ends the blocking receive.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Net.Sockets;
using System.Net;

namespace LED
{
    /// <summary>
    /// The socket and the receive thread exist from construction onward; Connect and DisConnect
    /// neither open nor close anything.
    /// </summary>
    class NetWorkSender : IDataSender,IDisposable
    {
        #region 成员变量
        /// <summary>
        ///  端口名
        /// </summary>
        private string comNum; 
        /// <summary>
        ///  波特率
        /// </summary>
        private int baudRate; 
        /// <summary>
        ///  期待读取的字节数
        /// </summary>
        private int desiredDataCount;
        /// <summary>
        /// UDP网络传输层
        /// </summary>
        private UdpClient sender;
        private DataReceivedDelegate dataReceived;


        /// <summary>
        /// 是否已经销毁
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Returns true once Dispose has run and the socket has been closed.
        /// </summary>
        public bool Empty
        {
            get
            {
                return disposed;
            }
        }
        private IPEndPoint destIp;
        private IPEndPoint localIp;
        public DataReceivedDelegate DataReceiveProc
        {
            set
            {
                dataReceived = value;
            }
        }
        #endregion
        public void Dispose()
        {
            // 调用Dispose方法释放资源
            Dispose(true);
            // 关闭终结器
            GC.SuppressFinalize(this);
        }
        #region 属性封装
        public string ComNum
        {
            set
            {
                comNum = value;
            }
        }
        public IPEndPoint LocalIP
        {
            set
            {
                localIp = value;
            }
        }
        public IPEndPoint DestIP
        {
            set
            {
                destIp = value;
            }
        }
        public int BaudRate
        {
            set
            {
                baudRate = value;
            }
        }
        public int DesiredDataCount
        {
            set
            {
                desiredDataCount = value;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// UDP传输实现类的构造函数
        /// </summary>
        public NetWorkSender()
        {
          // 因为不知道对方信息，所以初始化的时候，应该是一个uclient，当接受到信息的时候，udpclient应该合并
            sender = new UdpClient(5001);
            // A new Thread is a foreground thread by default, so it runs until Dispose clears
            // threadRunFlag and closes the socket.
            Thread t = new Thread(() => { ReceiveMessages(); });
            t.Start();
        }


        /// <summary>
        /// The loop checks this flag only between receives, so closing the socket is what wakes a
        /// blocked Receive.
        /// </summary>
        bool threadRunFlag=true;
        // 接受到端口的响应，也就是网关的响应
        private void ReceiveMessages()
        {
            while(threadRunFlag)
            {
                byte[] data = null;
                try
                {
                    // Receive blocks until a datagram arrives, then writes the sender's address
                    // into localIp, replacing any value set through LocalIP.
                    data=sender.Receive(ref localIp);
                    // Runs on the receive thread, not the UI thread. Any exception here, including
                    // one from a delegate that was never set, is swallowed, and the loop waits for
                    // the next datagram.
                    dataReceived(data);
                }catch{}
            }
        }
        #endregion

        #region 方法成员
        /// <summary>
        /// 打开连接
        /// </summary>
        /// <returns>打开是否成功</returns>
        public bool Connect()
        {
            // Reports success unconditionally because the socket is already bound in the
            // constructor.
            return true;
        }
        public void DisConnect()
        {
        }
        /// <summary>
        /// 向主机发送数据
        /// </summary>
        /// <param name="data">字节数组</param>
        public void Write(byte[] data)
        {
            // 发送数据
            sender.Send(data, data.Length, destIp);
        }
        /// <summary>
        /// 准备读取
        /// </summary>
        /// <param name="desiredDataCount">期待读取的字节数</param>
        public void PrepareForRead(int desiredDataCount)
        {
            // Only stores the count; the receive loop never reads it.
            this.desiredDataCount = desiredDataCount;
            ClearBuffer();
        }
        /// <summary>
        /// 清除端口缓冲区残存数据
        /// </summary>
        private void ClearBuffer()
        {
        }
        #endregion


        /// <summary>
        /// 释放UDP资源
        /// </summary>
        /// <param name="disposing">是否深入销毁</param>
        private void Dispose(bool disposing)
        {
            // 检查是否调用过Dispose(),如果没有则执行销毁
            if (!disposed)
            {
                if (disposing)
                {
                    // Cleared before closing, so that when the close makes Receive throw, the loop
                    // exits instead of waiting again.
                    threadRunFlag = false;
                    try
                    {
                        System.Threading.Thread.Sleep(50);
                        sender.Close();
                        ((IDisposable)sender).Dispose();
                    }
                    catch (Exception err)
                    {
                        // A failure while closing is shown to the user in a message box and is not
                        // rethrown.
                        MessageBox.Show(err.Message);
                    }

                }
                // Set even when disposing is false, so a second call does nothing.
                disposed = true;
            }
        }

    }
}
