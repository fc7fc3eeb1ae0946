/*
 * Serial-port implementation of IDataSender. ComNum, BaudRate and DataReceiveProc are set before
 * Connect, which opens the port and subscribes to its data events. Before each request,
 * PrepareForRead sets the expected byte count and empties the buffer. Incoming chunks then pile up
 * on the port's event thread until that count is reached, and the whole buffer goes to the
 * callback. Empty turns true once the object is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;

namespace LED
{
    /// <summary>
    /// 串口传输实现类：与NetWorkSender同一接口，数据经串口收发
    /// </summary>
    class SerialSender : IDataSender, IDisposable
    {
        private string comNum;
        private int baudRate;
        /// <summary>
        ///  期待读取的字节数，0 表示不确定（收到即回调）
        /// </summary>
        private int desiredDataCount;
        private SerialPort port;
        private DataReceivedDelegate dataReceived;
        private List<byte> buffer = new List<byte>();
        private bool disposed = false;

        public string ComNum { set { comNum = value; } }
        public int BaudRate { set { baudRate = value; } }
        public int DesiredDataCount { set { desiredDataCount = value; } }
        //串口不用IP
        public IPEndPoint LocalIP { set { } }
        public IPEndPoint DestIP { set { } }
        public bool Empty { get { return disposed; } }
        public DataReceivedDelegate DataReceiveProc { set { dataReceived = value; } }

        /// <summary>
        /// 打开串口并开始监听，打开失败返回false
        /// </summary>
        public bool Connect()
        {
            try
            {
                port = new SerialPort(comNum, baudRate);
                port.DataReceived += Port_DataReceived;
                port.Open();
                return true;
            }
            catch (Exception)
            {
                // Exception details are dropped, so the caller only learns that opening failed.
                return false;
            }
        }

        public void DisConnect()
        {
            // Does nothing when the port was never created or is already closed.
            if (port != null && port.IsOpen)
                port.Close();
        }

        public void Write(byte[] data)
        {
            // Needs a successful Connect first, since port is created there.
            port.Write(data, 0, data.Length);
        }

        public void PrepareForRead(int desiredDataCount)
        {
            this.desiredDataCount = desiredDataCount;
            lock (buffer)
            {
                buffer.Clear();
            }
        }

        /// <summary>
        /// 收满期待的字节数后回调；期待数为0时收到多少回调多少
        /// </summary>
        private void Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            byte[] data = null;
            lock (buffer)
            {
                byte[] read = new byte[port.BytesToRead];
                int n = port.Read(read, 0, read.Length);
                for (int i = 0; i < n; i++)
                    buffer.Add(read[i]);
                // Example: with 10 expected, chunks of 4 and 7 bytes give 4, then 11. The callback
                // then gets all 11 bytes, including any surplus. With 0 expected, any non-empty
                // chunk is passed on.
                if (buffer.Count > 0 && buffer.Count >= desiredDataCount)
                {
                    data = buffer.ToArray();
                    buffer.Clear();
                }
            }
            // Invoked after the lock is released, on the port's event thread, so the handler does
            // not run while the buffer is locked.
            if (data != null && dataReceived != null)
                dataReceived(data);
        }

        public void Dispose()
        {
            if (!disposed)
            {
                DisConnect();
                if (port != null)
                    port.Dispose();
                // Later calls to Dispose do nothing.
                disposed = true;
            }
        }
    }
}
