/*
 * Connects the card functions to a control card over a serial port. Connect opens the port named
 * by Port at BaudRate with no parity, 8 data bits and one stop bit. Send writes frames to that
 * port, and the port's receive handler passes each batch of bytes read to DataReceived. Connect
 * has to create the port before Send or the handler can use it.
 */
using System;
using System.IO.Ports;

namespace VELREVEL.Communication
{
    /// <summary>
    /// 串口通讯：Port 为串口名，收到的字节经 DataReceived 交出
    /// </summary>
    public class SerialCommunication : CommunicationBase
    {
        private SerialPort serialPort;

        /// <summary>
        /// 波特率
        /// </summary>
        public int BaudRate { get; set; }

        public SerialCommunication()
        {
            BaudRate = 9600;
        }

        public override bool Connect(out string error)
        {
            error = null;
            try
            {
                // BaudRate is read only here, so it must be set before Connect to take effect.
                serialPort = new SerialPort(Port, BaudRate, Parity.None, 8, StopBits.One);
                serialPort.DataReceived += SerialPortDataReceived;
                serialPort.Open();
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        public override void Send(byte[] data)
        {
            serialPort.Write(data, 0, data.Length);
        }

        public override void Close()
        {
            if (serialPort != null)
            {
                serialPort.Close();
            }
        }

        private void SerialPortDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // BytesToRead may change before Read returns, so count holds what was actually read.
            // The array is trimmed to that count so listeners never get trailing zero bytes.
            var data = new byte[serialPort.BytesToRead];
            int count = serialPort.Read(data, 0, data.Length);
            if (count > 0)
            {
                if (count < data.Length)
                {
                    Array.Resize(ref data, count);
                }
                OnDataReceived(data);
            }
        }
    }
}
