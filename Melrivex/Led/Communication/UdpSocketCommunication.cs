/*
 * Runs command exchanges with an LED controller over UDP. Each public command method asks
 * GenerateCommand for a packet, records a command flag and the board number it expects back, sends
 * the packet to the remote endpoint and arms a timer. A thread started by the constructor blocks
 * on Receive and, under a shared lock, reads each datagram according to the current flag, raising
 * CommunicationOver, ResultCardParam or CommProgress. The timer handler takes the same lock; for
 * the two multi-package transfers it resends the current package, and otherwise it reports 0x100A.
 * A finished exchange, whether it succeeds, fails or times out, disposes the instance, so a new
 * exchange needs a new instance.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using LEDTools;
using LEDEntity;
using LEDTypes;
using System.Net;
using System.Net.Sockets;
namespace Melrivex.Led.Communication
{
    /// <summary>
    /// Shares one mutable state (flags, reply buffer, package counters) between the caller's
    /// thread, the listener thread and the timer's thread-pool callbacks; the listener and the
    /// timer touch it only inside syncRoot.
    /// </summary>
    public class UdpSocketCommunication : ICommunication, IDisposable
    {
        /// <summary>
        /// 发送的报文序号,响应的报文序号
        /// </summary>
        private int _sendFJH = 0, _receiveFJH = 0, _CurrPackageNum = 0, _sumBag = 0, sendTimes = 0;
        /// <summary>
        /// sending data to .
        /// </summary>
        public UdpClient udpClient;
        #region IP终结点
        /// <summary>
        /// Remote destination for every Send, built in the constructor from comNum parsed as an IP
        /// address and boundRate used as the port.
        /// </summary>
        IPEndPoint ipEndPoint;
        #endregion

        public delegate void CommProgressEventHandler(int n);//显示进度事件
        public delegate void ResultCardParamEventHandler(int overFlag, string cardParam);//读卡参数事件
        /// <summary>
        /// The receive path invokes this without a null check, so a handler must be attached before
        /// any command is sent; only the timer path checks for null.
        /// </summary>
        public event CommOverEventHandler CommunicationOver;//事件：通信过程已完成
        public event ResultCardParamEventHandler ResultCardParam;//事件：读取参数成功且读取全部参数
        public event CommProgressEventHandler CommProgress;//事件：正在发送
        public Thread thread;     //监听线程定义       
        /// <summary>
        /// a Byte array to save the data to send
        /// </summary>
        private byte[] _data;
        /// <summary>
        /// Stores the Buffer size for receiving the response .
        /// </summary>
        public class UdpState
        {
            /// <summary>
            /// Capacity of the receive buffer that each UdpState allocates.
            /// </summary>
            public const int BufferSize = 1024;
            public byte[] buffer = new byte[BufferSize];
            public UdpClient udpClient;
            public IPEndPoint ipEndPoint;
            public System.Int32 counter = 0;
        }
        public bool Disposed { get { return disposed; } }
        /// <summary>
        /// Gets or sets the endpoint.
        /// local EndPoint at which the remote host info should be retrieved.
        /// </summary>
        private IPEndPoint e = null;
        /// <summary>
        /// Gets or sets the udp.
        /// </summary>
        /// <value></value>
        private UdpClient u = null;

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value></value>
        private UdpState s;

        /// <summary>
        /// Static, so one value is shared by every instance of this class.
        /// </summary>
        public static bool messageReceived = false;
        private GenerateCommand GC;
        private System.Timers.Timer timer;

        /// <summary>
        /// IAsyncResult object, which is a return parameter from the call to udp.BeginReceive().
        /// </summary>
        private IAsyncResult _iar;
        /// <summary>
        /// Set only by Dispose(bool); both the listener loop and the timer handler check it under
        /// syncRoot and stop as soon as it is true.
        /// </summary>
        private bool disposed;
        private Action destroyProc;
        /// <summary>
        /// Guards reply handling and timeout handling, so a late reply and a timer tick are never
        /// processed at the same time.
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// /命令标志：表示此类将要处理的命令符号（用于异步通信时区分不同命令下的返回信息）
        /// </summary>
        private int _commandFlag = -1;
        /// <summary>
        /// /通信标志：表示通信时的结果信息
        /// </summary>
        private int _communicationFlag = -1;
        private string _comNum = "com1", buff = "";
        private int _boundRate = 9600;
        /// <summary>
        /// Condition of the listener loop; Dispose clears it so the loop exits after its current
        /// pass.
        /// </summary>
        private bool listenning = true;

        /// <summary>
        /// Unlike most commands, the expected reply board number is fj itself rather than byte 4 of
        /// the generated packet. Flag 0 makes the listener compare the first reply byte with it.
        /// </summary>
        public void SetMac(int fj, byte[] mac)//设置Mac
        {
            buff = "";//重置缓存
            byte[] buf = GC.SetMac(fj, mac);//生成命令
            _sendFJH = fj;
            _commandFlag = 0;//命令为有效的
            udpClient.Send(buf, buf.Length, ipEndPoint);
            // If no matching reply stops the timer within 3000 ms, timer1_Tick reports 0x100A and
            // disposes.
            timer.Interval = 3000;
            timer.Enabled = true;
        }
        #region  发送初始化
        /// <summary>
        /// comNum must be an IP address string and boundRate a port number; the names are kept from
        /// the ICommunication properties.
        /// </summary>
        public UdpSocketCommunication(string comNum, int boundRate)
        {
            try
            {
                // This binds the fixed local port 5001. If binding fails, a message is shown and
                // the exception is passed on to the caller.
                udpClient = new UdpClient(5001);
            }
            catch
            {
                MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" +
                    XmlNodeText.MessageLabel)["OpenPortFailed"].InnerText, Tools.GetSoftName(),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                throw;
            }
            // The endpoint is fixed here; setting the comNum or boundRate properties later does
            // not change where packets go.
            ipEndPoint = new IPEndPoint(IPAddress.Parse(comNum), boundRate);

            // Passed by ref to Receive, so it is overwritten with each sender's address.
            e = new IPEndPoint(IPAddress.Any, 5001);
            u = udpClient;

            // Create the state object.
            s = new UdpState();
            s.ipEndPoint = e;
            s.udpClient = u;
           
            // System.Timers.Timer raises Elapsed on a thread-pool thread and repeats until
            // disabled, which is what lets timer1_Tick fire several times during a transfer.
            timer = new System.Timers.Timer();	//用于接收时等待的定时器
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer1_Tick);
            timer.Interval = 1000;
            timer.Enabled = false;

            GC = new GenerateCommand();	//生成命令的类
            // Started last because the listener uses the timer and other fields created above.
            startListen();//开始监听端口
        }

        #endregion
        #region IDisposable 成员

        /// <summary>
        /// Public entry for releasing the socket; Dispose(bool) ignores any call after the first,
        /// so the listener's repeated calls have no further effect.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #region 监听端口

        /// <summary>
        /// Starts the listen.
        /// </summary>
        private void startListen()
        {
            PictureBoxDelegate receiveMessag = new PictureBoxDelegate(this.ReceiveMessages);
		    //To create a thread that is going to execute to the method given by the delegate  
            thread = new Thread(receiveMessag.Invoke);
            thread.Start();
        }
        
        public delegate void PictureBoxDelegate();

        private void ReceiveMessages()
        {
            while (listenning)
            {
                Byte[] receiveMessages = null;
                try
                {
                    // Receive blocks until a datagram arrives. Any exception, including the one
                    // raised once Dispose closes and nulls the client, is swallowed, and the while
                    // condition is then rechecked.
                    receiveMessages = udpClient.Receive(ref e);//监听数据
                }
                catch { continue; }//继续监听
                if (receiveMessages == null || receiveMessages.Length == 0)
                    continue;//空报文，继续监听
                // The streaming commands 4 and 11, and incomplete replies to commands 1, 6, 7, 8,
                // 13, 15 and 16, keep the session open. Any other non-empty datagram ends it
                // through Dispose at the bottom of the loop.
                bool isDispose = true;//用于控制是否退出线程
                lock (syncRoot)
                {
                    // A datagram that arrives after a timeout or an earlier reply has disposed the
                    // instance is dropped, and the thread ends.
                    if (disposed)
                        return;
                    switch (_commandFlag)
                    {
                        case 0://设置MAC
                        case 5://接收吸附机分区信息
                            // Worked case: if the command was sent with board number 3, a first
                            // reply byte of 3 reports 0x1001 and any other value reports 0x1002.
                            _receiveFJH = Convert.ToInt32(receiveMessages[0]);
                            timer.Enabled = false;
                            if (_sendFJH == _receiveFJH)
                            {
                                _communicationFlag = 0x1001;
                                CommunicationOver(_communicationFlag);
                            }
                            else
                            {
                                _communicationFlag = 0x1002;
                                CommunicationOver(_communicationFlag);
                            }
                            break;
                        case 1://读卡参数
                            // The card parameter reply may span several datagrams. It counts as
                            // complete only when the buffered reply reaches 40, 60 or 66 bytes.
                            // Until then the timer keeps running, and 0x55 in the first byte marks a
                            // valid reply.
                            for (int i = 0; i < receiveMessages.Length; i++)
                                buff += (Convert.ToChar(receiveMessages[i]));
                            // Converts the accumulated chars back into the exact received bytes,
                            // so the length test counts bytes across all datagrams received so
                            // far.
                            byte[] bufferCard = Encoding.GetEncoding("iso-8859-1").GetBytes(buff);
                            if (bufferCard.Length == 40 || bufferCard.Length == 60 || bufferCard.Length == 66)
                            {
                                timer.Enabled = false;
                                if (Convert.ToInt32(bufferCard[0]) == 0x55)
                                {
                                    _communicationFlag = 0x1001;
                                    // The bytes are decoded as big-endian UTF-16, so a 40-byte
                                    // reply reaches the handler as a 20-char string.
                                    ResultCardParam(_communicationFlag, Encoding.BigEndianUnicode.GetString(bufferCard));
                                }
                                else
                                {
                                    _communicationFlag = 0x1003;
                                    CommunicationOver(_communicationFlag);
                                }
                            }
                            else
                                isDispose = false;
                            break;
                        case 2://校体网初始化
                        case 3://联网屏
                            // Only the first byte matters: 0x44 reports 0x1004, 0x68 reports
                            // 0x1001, and anything else reports 0x1005. Each branch disposes.
                            if (receiveMessages.Length >= 1)
                            {
                                timer.Enabled = false;
                                if (Convert.ToInt32(receiveMessages[0]) == 0x44)
                                {
                                    _communicationFlag = 0x1004;
                                    CommunicationOver(_communicationFlag);
                                    Dispose();
                                    // Returning ends the thread at once; the other two branches
                                    // break, and the loop then stops because Dispose cleared
                                    // listenning.
                                    return;
                                }
                                else if (Convert.ToInt32(receiveMessages[0]) == 0x68)
                                {
                                    _communicationFlag = 0x1001;
                                    CommunicationOver(_communicationFlag);
                                    Dispose();
                                }
                                else
                                {
                                    _communicationFlag = 0x1005;
                                    CommunicationOver(_communicationFlag);
                                    Dispose();
                                }
                            }
                            break;
                        case 6://向吸附板发数据
                        case 7:
                        case 8:
                        case 13:
                        case 15:
                        case 16:
                            for (int i = 0; i < receiveMessages.Length; i++)
                                buff += (Convert.ToChar(receiveMessages[i]));
                            byte[] bufferFHong = Encoding.GetEncoding("iso-8859-1").GetBytes(buff);
                            // A reply needs a board number byte and a status byte; a shorter one
                            // stays in buff and the timer keeps running until more bytes arrive.
                            if (bufferFHong.Length >= 2)
                            {
                                timer.Enabled = false;
                                _receiveFJH = (Convert.ToInt32(bufferFHong[0]));
                                if (_receiveFJH == _sendFJH)
                                {
                                    // With a matching board, status 0x68 reports 0x1001 and is
                                    // then disposed at the bottom of the loop; 0x44 and any other
                                    // status both report 0x1006.
                                    if (Convert.ToInt32(bufferFHong[1]) == 0x44)
                                    {
                                        _communicationFlag = 0x1006;
                                        CommunicationOver(_communicationFlag);
                                        // The session is disposed and the listening loop ends
                                        // here.
                                        Dispose();
                                        return;
                                    }
                                    else if (Convert.ToInt32(bufferFHong[1]) == 0x68)
                                    {
                                        _communicationFlag = 0x1001;
                                        CommunicationOver(_communicationFlag);
                                    }
                                    else
                                    {
                                        _communicationFlag = 0x1006;
                                        CommunicationOver(_communicationFlag);
                                        Dispose();
                                        return;
                                    }
                                }
                                else
                                {
                                    // A reply from a different board reports 0x1002 and still ends
                                    // the session.
                                    _communicationFlag = 0x1002;
                                    CommunicationOver(_communicationFlag);
                                }
                            }
                            else
                                isDispose = false;
                            break;
                        case 4://向接收卡发送数据
                            isDispose = false;
                            // The transfer handlers dispose the instance themselves when a
                            // transfer ends, so isDispose stays false here.
                            receiveAndSend(receiveMessages, receiveMessages.Length);
                            break;
                        case 11:
                            isDispose = false;
                            receiveAndSend_Updata(receiveMessages, receiveMessages.Length);//更新程序
                            break;
                        // No event is raised for this flag, but the session is still disposed
                        // below.
                        case 10://读取固件程序的信息完成	
                            break;
                        // Flag 9, set by writeCardInfo, has no case here, so its reply is reported
                        // as 0x1007.
                        case 12://恢复出厂参数
                            timer.Enabled = false;
                            // As on the serial port, factory reset succeeds only when the first
                            // reply byte is 0x6F.
                            _communicationFlag = receiveMessages[0] == 0x6F ? 0x1001 : 0x1006;
                            CommunicationOver(_communicationFlag);
                            break;
                        // Also reached while _commandFlag is still -1, so a datagram that arrives
                        // before any command is sent reports 0x1007 and disposes.
                        default://出错
                            _communicationFlag = 0x1007;
                            CommunicationOver(_communicationFlag);
                            break;
                    }
                    // Runs inside the lock; Dispose clears listenning, so the while loop exits
                    // after this pass.
                    if (isDispose)
                        Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// 销毁标志
        /// </summary>
        private void Dispose(bool disposing)
        {
            // The disposed flag makes repeated calls from the listener, the timer and callers do
            // nothing after the first.
            if (!disposed)
            {
                if (disposing)
                {
                    //释放托管资源
                    listenning = false;
                    try
                    {                     
                        Thread.Sleep(50);
                        // Closing the client makes a Receive blocked on the listener thread throw,
                        // which the listener swallows.
                        udpClient.Close();
                        ((IDisposable)udpClient).Dispose();
                        udpClient = null;
                    }
                    catch (Exception ex)
                    {
                        // A failure while closing is only shown; the timer is still disposed and
                        // the flag still set below.
                        MessageBox.Show(ex.Message);
                    }
                    timer.Dispose();
                    disposed = true;
                }
            }
        }

        #endregion
        /// <summary>
        /// Worked case for flag 4: ticks one to six each resend _CurrPackageNum as sendTimes goes
        /// from 0 to 5, and the seventh tick reports 0x100A. sendTimes is reset only by send2Card
        /// and updataCard, so the six resends cover the whole transfer, not each package. For every
        /// other flag, the first tick reports the timeout.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            lock (syncRoot)
            {
                if (disposed)
                    return;
                switch (_commandFlag)
                {
                    case 4://发送全部报文
                        if (sendTimes < 6)
                        {
                            // sendBag_Compress re-arms the timer and clears buff but leaves the
                            // package number unchanged.
                            sendBag_Compress(_CurrPackageNum);
                            sendTimes++;
                            return;
                        }
                        break;
                    case 11://更新程序
                        if (sendTimes < 6)
                        {
                            sendBag_NoCompress(_CurrPackageNum);
                            sendTimes++;
                            return;
                        }
                        break;
                    default:
                        break;
                }
                timer.Enabled = false;
                _communicationFlag = 0x100A;
                if (CommunicationOver != null)
                    CommunicationOver(_communicationFlag);
                Dispose();
            }
        }
        /// <summary>
        /// 接到报文并发送报文	
        /// </summary>
        /// <param name="receivebuf">Receivebuf.</param>
        /// <param name="count">Count.</param>
        private void receiveAndSend(byte[] receivebuf, int count)
        {
            // buff was cleared by the last package send, so it holds only the reply to that
            // package.
            for (int i = 0; i < receivebuf.Length; i++)
                buff += (Convert.ToChar(receivebuf[i]));
            // After the first package, a reply needs three bytes: package number high byte, low
            // byte and status. Before it, a single byte is enough to be examined.
            if (buff.Length < 3 && _CurrPackageNum != 0)
                return;
            // Stopped while the reply is handled; the next package send or the short-reply branch
            // below starts it again.
            timer.Enabled = false;
            //收到0x68
            if (Convert.ToInt32(buff[0]) == 0x68 && count == 1 && _CurrPackageNum == 0)//总包数下载
            {
                _CurrPackageNum++;
                sendBag_Compress(_CurrPackageNum);//0x01 0x68
                if (CommProgress != null)
                    CommProgress(_CurrPackageNum);
                return;
            }
            //收到0x44         
            if (Convert.ToInt32(buff[0]) == 0x44 && count == 1 && _CurrPackageNum == 0)
            {
                _communicationFlag = 0x1008;
                CommunicationOver(_communicationFlag);
                Dispose();
                return;
            }
            if (Convert.ToInt32(buff[0]) == 0x11 && count == 1 && _CurrPackageNum == 0)
            {
                _communicationFlag = 0x1009;
                CommunicationOver(_communicationFlag);
                Dispose();
                return;
            }
            // Reached with package 0 and a reply too short to parse, such as two bytes, or one
            // byte that is not a handshake value; the timer is restarted to wait for more.
            if (buff.Length < 3)
            {
                timer.Enabled = true;
                return;
            }
            //最后一个包收到0x68说明传输成功            
            if (_CurrPackageNum >= _sumBag &&
                Convert.ToInt32(buff[2]) == 0x68)
            {
                _communicationFlag = 0x1001;
                CommunicationOver(_communicationFlag);
                Dispose();
                return;
            }
            //收到第_CurrPackageNum及以后包传输正确
            if (_CurrPackageNum <= Convert.ToInt32(buff[0]) * 256 + Convert.ToInt32(buff[1]) && _CurrPackageNum < _sumBag)
            {
                switch (Convert.ToInt32(buff[2]))
                {
                    case 0x68://收到0x68表示接收到数据2HH
                        _CurrPackageNum++;
                        sendBag_Compress(_CurrPackageNum);
                        if (CommProgress != null)
                            CommProgress(_CurrPackageNum);
                        break;
                    case 0x44://收到0x44，出错发重包		
                        // Worked case with _sumBag 10: at package 5, a reply 0x00 0x07 0x44 moves
                        // to package 7 and sends it. A reported number above _sumBag resends the
                        // current package instead.
                        if (Convert.ToInt32(buff[0]) * 256 + Convert.ToInt32(buff[1]) <= _sumBag)
                        {//包号正确								
                            _CurrPackageNum = Convert.ToInt32(buff[0]) * 256 + Convert.ToInt32(buff[1]);
                            sendBag_Compress(_CurrPackageNum);
                            break;
                        }
                        else
                        {
                            sendBag_Compress(_CurrPackageNum);//包号不对，充零
                            break;
                        }
                    // Any other status byte resends the current package.
                    default:
                        sendBag_Compress(_CurrPackageNum);
                        break;
                }
            }
        }
        /// <summary>
        /// 接到报文并发送报文	
        /// </summary>
        /// <param name="receivebuf">Receivebuf.</param>
        /// <param name="count">Count.</param>
        private void receiveAndSend_Updata(byte[] receivebuf, int count)
        {
            // Same protocol as receiveAndSend but with uncompressed packages, and completion is
            // checked right after a 0x68 acknowledgement advances the count.
            for (int i = 0; i < receivebuf.Length; i++)
                buff += (Convert.ToChar(receivebuf[i]));
            if (buff.Length < 3 && _CurrPackageNum != 0)
                return;
            timer.Enabled = false;
            //收到0x68
            if (Convert.ToInt32(buff[0]) == 0x68 && count == 1 && _CurrPackageNum == 0)//总包数下载
            {
                _CurrPackageNum++;
                sendBag_NoCompress(_CurrPackageNum);//0x01 0x68
                if (CommProgress != null)
                    CommProgress(_CurrPackageNum);
                return;
            }
            //收到0x44         
            if (Convert.ToInt32(buff[0]) == 0x44 && count == 1 && _CurrPackageNum == 0)
            {
                _communicationFlag = 0x1008;
                CommunicationOver(_communicationFlag);
                Dispose();
                return;
            }
            if (Convert.ToInt32(buff[0]) == 0x11 && count == 1 && _CurrPackageNum == 0)
            {
                _communicationFlag = 0x1009;
                CommunicationOver(_communicationFlag);
                Dispose();
                return;
            }
            if (buff.Length < 3)
            {
                timer.Enabled = true;
                return;
            }
            //收到第_CurrPackageNum及以后包传输正确
            if (_CurrPackageNum <= Convert.ToInt32(buff[0]) * 256 + Convert.ToInt32(buff[1]) && _CurrPackageNum < _sumBag)
            {
                switch (Convert.ToInt32(buff[2]))
                {
                    case 0x68://收到0x68表示接收到数据2HH
                        _CurrPackageNum++;
                        // Worked case with _sumBag 4: packages 1 to 3 are sent, and the 0x68
                        // acknowledgement of package 3 raises the count to 4 and reports 0x1001.
                        if (_CurrPackageNum >= _sumBag)
                        {
                            _communicationFlag = 0x1001;
                            CommunicationOver(_communicationFlag);
                            Dispose();
                            return;
                        }
                        sendBag_NoCompress(_CurrPackageNum);
                        if (CommProgress != null)
                            CommProgress(_CurrPackageNum);
                        break;
                    case 0x44://收到0x44，出错发重包		
                        if (Convert.ToInt32(buff[0]) * 256 + Convert.ToInt32(buff[1]) <= _sumBag)
                        {//包号正确								
                            _CurrPackageNum = Convert.ToInt32(buff[0]) * 256 + Convert.ToInt32(buff[1]);
                            sendBag_NoCompress(_CurrPackageNum);
                            break;
                        }
                        else
                        {
                            sendBag_NoCompress(_CurrPackageNum);//包号不对，充零
                            break;
                        }
                    default:
                        sendBag_NoCompress(_CurrPackageNum);
                        break;
                }
            }
        }
        /// <summary>
        /// Sends four fixed bytes without setting a command flag or arming the timer, so any reply
        /// is interpreted under whatever flag is current.
        /// </summary>
        public void sendData()
        {
            byte[] a = new byte[4];
            a[0] = 0x12;
            a[1] = 0x00;
            a[2] = 0x34;
            a[3] = 0x00;
            udpClient.Send(a, a.Length, ipEndPoint);
        }
        public void Free()
        {

        }
        #region 属性定义
        /// <summary>
        /// 串口
        /// </summary>
        public string comNum { get { return _comNum; } set { _comNum = value; } }
        /// <summary>
        /// 波特率
        /// </summary>
        public int boundRate { get { return _boundRate; } set { _boundRate = value; } }
        /// <summary>
        /// a Byte array to save the data to send
        /// </summary>
        /// <value>The data.</value>
        public byte[] data
        {
            get { return _data; }
            set
            {
                _data = value;
                // Integer division by 256: 1000 bytes give 3 packages and 255 bytes give 0. The
                // value must not be null, and it must be set before send2Card or updataCard
                // because _sumBag decides when a transfer completes.
                _sumBag = _data.Length / 256;
                this.GC.data = _data;
            }
        }
        /// <summary>
        /// Gets the total package.
        /// </summary>
        /// <value>The total package.</value>
        public int totalPackage { get { return _sumBag; } }
        #endregion

        #region 生成命令并发送	
        /// <summary>
        /// check 32 card's communication status
        /// </summary>
        /// <param name="fj">absorb board</param>
        public void checkCard(int fj)
        {
            buff = "";////重置缓存
            // Byte 4 of the generated packet is taken as the board number the reply must echo in
            // its first byte.
            byte[] buf = GC.checkCard(fj);//生成命令
            _sendFJH = Convert.ToInt32(buf[4]);
            _commandFlag = 0;//命令为有

            udpClient.Send(buf, buf.Length, ipEndPoint);
            timer.Interval = 3000;
            timer.Enabled = true;
        }
        /// <summary>
        /// read Card Configure
        /// </summary>
        /// <param name="fj">吸附板</param>
        public void readCardConfig(int fj)
        {
            buff = "";
            byte[] buf = GC.readCardConfig(fj);//生成命令
            // Flag 1 makes the listener gather the reply across datagrams until it reaches one of
            // the accepted lengths.
            _commandFlag = 1;
            _sendFJH = Convert.ToInt32(buf[4]); ;
            udpClient.Send(buf, buf.Length, ipEndPoint);
            timer.Interval = 3000;
            timer.Enabled = true;
        }
        /// <summary>
        /// Ini the config.
        /// </summary>
        /// <param name="param">absorb params</param>
        public void iniConfig(LEDTypes.S_Screen param)
        {
            buff = "";
            byte[] buf = GC.iniConfig(param);//生成命令
            // Flag 2 and flag 3 from onLineConfig share one reply check, which inspects only the
            // first reply byte.
            _commandFlag = 2;
            _sendFJH = Convert.ToInt32(buf[4]);
            udpClient.Send(buf, buf.Length, ipEndPoint);
            timer.Interval = 3000;
            timer.Enabled = true;
        }
        public void onLineConfig(LEDTypes.S_Screen param)
        {
            buff = "";
            byte[] buf = GC.onLineConfig(param);//生成命令
            _commandFlag = 3;
            _sendFJH = Convert.ToInt32(buf[4]);
            udpClient.Send(buf, buf.Length, ipEndPoint);
            timer.Interval = 3000;
            timer.Enabled = true;
        }
        public void send2Card(int fj)
        {
            buff = "";
            // Counters are reset before sending so that resend counting and package numbering
            // start fresh; package 0 stands for the initial command until the handshake reply
            // arrives.
            sendTimes = 0;//0	
            byte[] buf = GC.send2Card(fj);
            _CurrPackageNum = 0;//从0计数
            _commandFlag = 4;//命令	
            _sendFJH = Convert.ToInt32(buf[4]);
            udpClient.Send(buf, buf.Length, ipEndPoint);
            timer.Interval = 3000;
            timer.Enabled = true;
        }
        public void adjustTime(int fj)
        {
            buff = "";
            byte[] buf = GC.adjustTime(fj);//生成命令
            // Flag 5 shares flag 0's handling: the first reply byte is compared with byte 4 of
            // this packet.
            _commandFlag = 5;
            _sendFJH = Convert.ToInt32(buf[4]);
            udpClient.Send(buf, buf.Length, ipEndPoint);
            timer.Interval = 3000;
            timer.Enabled = true;
        }
        public void openScreen(int fj)
        {
            buff = "";
            byte[] buf = GC.openScreen(fj);//生成命令
            // Flags 6, 7, 8, 15 and 16 share one reply rule: the first two reply bytes are the
            // board number and the status.
            _commandFlag = 6;
            _sendFJH = Convert.ToInt32(buf[4]);
            udpClient.Send(buf, buf.Length, ipEndPoint);
            timer.Interval = 3000;
            timer.Enabled = true;
        }
        public void closeScreen(int fj)
        {
            buff = "";
            byte[] buf = GC.closeScreen(fj);//生成命令
            _commandFlag = 7;
            _sendFJH = Convert.ToInt32(buf[4]);
            udpClient.Send(buf, buf.Length, ipEndPoint);
            timer.Interval = 3000;
            timer.Enabled = true;
            timer.Enabled = true;
        }
        public void adustBright(int fj, int brightGrade)
        {
            buff = "";
            byte[] buf = GC.adustBright(fj, brightGrade);//生成命令
            _commandFlag = 8;
            _sendFJH = Convert.ToInt32(buf[4]);
            udpClient.Send(buf, buf.Length, ipEndPoint);
            timer.Interval = 3000;
            timer.Enabled = true;
            timer.Enabled = true;
        }
        public void writeCardInfo(int fj)
        {
            buff = "";
            byte[] buf = GC.writeCardInfo(fj);//生成命令
            // Flag 9 has no case in the listener, so any reply to this command reports 0x1007 and
            // disposes.
            _commandFlag = 9;
            _sendFJH = Convert.ToInt32(buf[4]);
            udpClient.Send(buf, buf.Length, ipEndPoint);
            timer.Interval = 3000;
            timer.Enabled = true;
        }
        public void readCardInfo(int fj)
        {
            buff = "";
            byte[] buf = GC.readCardInfo(fj);//生成命令
            // The listener raises no event for flag 10; it only disposes, so only a timeout is
            // reported for this command.
            _commandFlag = 10;
            _sendFJH = Convert.ToInt32(buf[4]);
            udpClient.Send(buf, buf.Length, ipEndPoint);
            timer.Interval = 3000;
            timer.Enabled = true;
        }
        public void updataCard(int fj)
        {
            buff = "";
            sendTimes = 0;
            byte[] buf = GC.updataCard(fj);
            _CurrPackageNum = 0;//从0计数
            _commandFlag = 11;
            // As in SetMac, fj itself is the expected board number rather than byte 4 of the
            // packet.
            _sendFJH = fj;
            udpClient.Send(buf, buf.Length, ipEndPoint);
            timer.Interval = 3000;
            timer.Enabled = true;
        }
        public void sendBag_Compress(int n)
        {
            // Clearing buff makes the next reply parse from its first byte; the 3000 ms timer
            // drives the resends in timer1_Tick.
            buff = "";
            byte[] buf = GC.sendBag_Compress(n);
            udpClient.Send(buf, buf.Length, ipEndPoint);
            timer.Interval = 3000;
            timer.Enabled = true;
        }
        public void sendBag_NoCompress(int n)
        {
            buff = "";
            // Uncompressed counterpart of sendBag_Compress, used for flag 11 both by
            // receiveAndSend_Updata and by the timer resends.
            byte[] buf = GC.sendBag_NoCompress(n);
            udpClient.Send(buf, buf.Length, ipEndPoint);
            timer.Interval = 3000;
            timer.Enabled = true;
        }
        /// <summary>
        /// 出厂设置
        /// </summary>
        public void recoverIniParam()
        {
            buff = "";
            byte[] buf = GC.recoverIniParam();
            _commandFlag = 12;
            _sendFJH = Convert.ToInt32(buf[4]);
            udpClient.Send(buf, buf.Length, ipEndPoint);
            // This command waits 1000 ms instead of 3000 ms before timer1_Tick reports 0x100A.
            timer.Interval = 1000;
            timer.Enabled = true;
        }
        /// <summary>
        /// 设置定时开关时间由32字节长度的LED参数结构变量设置
        /// </summary>
        /// <param name="fj">序号</param>
        /// <param name="param">结构体LED的参数</param>
        public void timingOpenOrClose(int fj, LEDTypes.S_Screen param)
        {
            buff = "";
            byte[] buf = GC.timingOpenOrClose(fj, param);
            // Flag 15 is handled with flags 6, 7, 8, 13 and 16, so the reply must echo byte 4 and
            // carry status 0x68 to report 0x1001.
            _commandFlag = 15;
            _sendFJH = Convert.ToInt32(buf[4]);
            udpClient.Send(buf, buf.Length, ipEndPoint);
            timer.Interval = 1000;
            timer.Enabled = true;
        }
        /// <summary>
        /// 设置定时改变亮度由32字节长度的LED参数结构变量设置
        /// </summary>
        /// <param name="param">结构体 LED的参数</param>
        public void timingBright(int fj, LEDTypes.S_Screen param)
        {
            buff = "";
            byte[] buf = GC.timingBright(fj, param);
            // Flag 16 uses the same two-byte reply rule as flag 15 and also waits 1000 ms.
            _commandFlag = 16;
            _sendFJH = Convert.ToInt32(buf[4]);
            udpClient.Send(buf, buf.Length, ipEndPoint);
            timer.Interval = 1000;
            timer.Enabled = true;
        }
        #endregion
    }
}
