/*
 * Drives a serial link to an LED control card. Each public command builds a packet with the
 * GenerateCommand helper, reopens the port, writes the packet, records the pending command in
 * _commandFlag and arms a timeout timer. Replies arrive in the port's DataReceived handler, which
 * switches on that flag to interpret the bytes. The timer's Elapsed handler either resends the
 * current data package or reports no response. Results go out through CommunicationOver as numeric
 * codes, card parameters through ResultCardParam and transfer progress through CommProgress. Both
 * handlers share buff, the package counters and the flag, and most outcomes end by disposing the
 * instance.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Threading;
using LEDTypes;
using System.Timers;
using System.Runtime.CompilerServices;
using LEDTools;

namespace Melrivex.Led.Communication
{
    /// <summary>
    /// 商用屏通信
    /// </summary>
    class SerialCommunication : ICommunication, IDisposable
    {
        #region 接口变量

        /// <summary>
        /// 串口号
        /// </summary>
        public string comNum
        {
            // Connect reads this on every command, so a change takes effect at the next command;
            // it defaults to "com1".
            get { return _comNum; }
            set { _comNum = value; }
        }

        /// <summary>
        /// 波特率
        /// </summary>
        public int boundRate
        {
            // Connect reads this on every command; it defaults to 9600.
            get { return _boundRate; }
            set { _boundRate = value; }
        }

        /// <summary>
        /// 发送数据流
        /// </summary>
        public byte[] data
        {
            get { return _data; }
            set
            {
                // Setting the data also recomputes the package total that ends transfers and hands
                // the same array to the command generator, which builds each data package from it.
                // It must therefore be set before send2Card or updataCard.
                _data = value;
                _sumBag = Tools.GetDataPackageCount(_data);
                this.GC.data = _data;
            }
        }

        /// <summary>
        /// 总包数
        /// </summary>
        public int totalPackage
        {
            // After the start command, a transfer sends data packages numbered from 1 up to this
            // total and finishes once the current number reaches it.
            get { return _sumBag; }
        }
        #endregion

        #region 实现接口事件
        /// <summary>
        /// 实现接口事件
        /// </summary>
        public event CommOverEventHandler CommunicationOver;

        #region 互走灯引擎参数读取
        /// <summary>
        /// Raised only from the wired-config reply path, with a result code and the reply bytes
        /// decoded as big-endian UTF-16 text.
        /// </summary>
        public delegate void ResultCardParamEventHandler(int overFlag, string cardParam);//将一个读卡配置过程交付线程执行
        public event ResultCardParamEventHandler ResultCardParam;
        #endregion

        //与智能卡之间通信进度条+1--用于中转数据
        public delegate void CommProgressEventHandler(int n);
        /// <summary>
        /// Raised with the new package number each time a transfer advances by one package.
        /// </summary>
        public event CommProgressEventHandler CommProgress;
        #endregion

        #region 私有变量
        private SerialPort serialPort = null;
        /// <summary>
        /// Selects how DataReceived and the timer treat incoming bytes. Each command sets its own
        /// value and the sendBag_* methods leave it unchanged, so resends stay under the command
        /// that started them.
        /// </summary>
        private int _commandFlag = -1;
        /// <summary>
        /// Holds the last result code before it is passed to CommunicationOver or ResultCardParam.
        /// </summary>
        private int _communicationFlag = -1;
        private System.Timers.Timer timer;
        private string _comNum = "com1";
        private int _boundRate = 9600;
        /// <summary>
        /// Accumulates reply bytes, one char per byte, for replies that may arrive in several
        /// chunks. Every command and every sendBag_* call clears it first, so each reply starts
        /// empty.
        /// </summary>
        private string buff = "";
        private byte[] readBuf;
        /// <summary>
        /// Address byte expected back in replies. It comes from the fifth byte of the generated
        /// packet, or straight from fj in updataCard and SetMac.
        /// </summary>
        private int _sendFJH;
        private int _receiveFJH;
        /// <summary>
        /// Package number currently being sent; 0 stands for the start packet of a transfer.
        /// </summary>
        private int _CurrPackageNum;
        private int _sumBag;
        private GenerateCommand GC = null;
        /// <summary>
        /// Counts timeouts during a transfer. It is reset only when send2Card or updataCard starts,
        /// so the six allowed resends cover the whole transfer rather than each package.
        /// </summary>
        private int sendTimes = 0;
        private byte[] _data;
        private bool disposed = false;
        #endregion

        // 串口通讯COM\波特率初始化
        public SerialCommunication()
        {
            // The timer starts disabled with a one-second interval, and each command sets its own
            // interval before enabling it. System.Timers.Timer repeats by default, so it keeps
            // firing until a handler turns it off.
            serialPort = new SerialPort();
            serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            timer = new System.Timers.Timer();
            timer.Elapsed += new ElapsedEventHandler(timer1_Tick);
            timer.Interval = 1000;
            timer.Enabled = false;
            GC = new GenerateCommand();
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <returns>成功连接串口返回true，失败返回false。</returns>
        public bool Connect()//串口Com\波特率连接
        {
            // Any previous session is closed first, so each command reopens the port with the
            // current comNum and boundRate.
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
            serialPort.ReadTimeout = 10000; //设置读取数据超时
            serialPort.PortName = _comNum; // 串口号
            serialPort.BaudRate = _boundRate; //波特率
            try
            {
                // Any exception from Open becomes false; ConnectProc then raises the failure code.
                serialPort.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 断开串口
        /// </summary>
        public void DisConnect()
        {
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
        }

        #region 商用屏单片机与PC通信指令
        #region  1.读卡
        public void checkCard(int fj)
        {
            // Every command follows the same order: reopen the port, clear buff, build the packet,
            // record the expected address and the command flag, write, then arm the timer. The
            // flag is set before Write because DataReceived can run as soon as the card answers.
            if (ConnectProc())
            {
                this.buff = "";
                byte[] package = GC.checkCard(fj);
                this._sendFJH = Convert.ToInt32(package[4]);
                this._commandFlag = 0;//  0 为checkCard
                serialPort.Write(package, 0, package.Length);
                // Only 500 ms is allowed for this reply before the timer reports no response.
                timer.Interval = 500;
                timer.Enabled = true;

            }
        }
        #endregion

        #region  2.通过有线配置：读控制卡参数
        public void readCardConfig(int fj)
        {
            if (ConnectProc())
            {
                this.buff = "";
                byte[] package = GC.readCardConfig(fj);
                this._commandFlag = 1;//  1 为read card param
                this._sendFJH = Convert.ToInt32(package[4]);
                serialPort.Write(package, 0, package.Length);
                // This reply is collected across chunks until its total length is 40, 60 or 66
                // bytes.
                timer.Interval = 3000;
                timer.Enabled = true;
            }
        }
        #endregion

        #region 3.有线重新参数配置
        public void iniConfig(S_Screen param)
        {
            if (ConnectProc())
            {
                this.buff = "";
                // The reply to this command is judged on its first byte alone, with no address
                // check.
                byte[] package = GC.iniConfig(param);
                this._commandFlag = 2;//  2 为参数配置
                this._sendFJH = Convert.ToInt32(package[4]);
                serialPort.Write(package, 0, package.Length);
                timer.Interval = 3000;
                timer.Enabled = true;
            }
        }
        #endregion


        #region  27.有线联机配置
        public void onLineConfig(S_Screen param)
        {
            if (ConnectProc())
            {
                buff = "";
                byte[] package = GC.onLineConfig(param);
                // Flag 3 shares its reply handling with iniConfig's flag 2.
                this._commandFlag = 3;//   3为联机配置
                this._sendFJH = Convert.ToInt32(package[4]);
                serialPort.Write(package, 0, package.Length);
                timer.Interval = 3000;
                timer.Enabled = true;
            }
        }
        #endregion

        #region 4. 有线发送数据
        public void send2Card(int fj)
        {
            if (ConnectProc())
            {
                this.buff = "";
                // Starts a fresh transfer: the retry count and package number reset, and this
                // first packet counts as package 0.
                this.sendTimes = 0;
                byte[] package = GC.send2Card(fj);
                this._CurrPackageNum = 0;
                this._commandFlag = 4;//  4 为发送数据
                this._sendFJH = Convert.ToInt32(package[4]);
                serialPort.Write(package, 0, package.Length);
                // Three seconds without a reply makes the timer resend the current package, up to
                // six times in all.
                timer.Interval = 3000;
                timer.Enabled = true;
            }
        }
        #endregion

        #region 28. 有线调整时间
        public void adjustTime(int fj)
        {
            if (ConnectProc())
            {
                this.buff = "";
                byte[] package = GC.adjustTime(fj);
                // Flag 5 shares checkCard's single-byte address comparison.
                this._commandFlag = 5;//  5:调整控制卡时钟
                this._sendFJH = Convert.ToInt32(package[4]);
                serialPort.Write(package, 0, package.Length);
                timer.Interval = 3000;
                timer.Enabled = true;
            }
        }
        #endregion

        #region 29.立即开屏
        public void openScreen(int fj)
        {
            if (ConnectProc())
            {
                this.buff = "";
                byte[] package = GC.openScreen(fj);
                // The reply needs at least two bytes: the address, then a status byte.
                this._commandFlag = 6;//  6 为开屏
                this._sendFJH = Convert.ToInt32(package[4]);
                serialPort.Write(package, 0, package.Length);
                timer.Interval = 3000;
                timer.Enabled = true;
            }
        }
        #endregion

        #region  30. 立即关屏
        public void closeScreen(int fj)
        {
            if (ConnectProc())
            {
                this.buff = "";
                byte[] package = GC.closeScreen(fj);
                this._commandFlag = 7;// 7为关屏

                this._sendFJH = (int)package[4];
                serialPort.Write(package, 0, package.Length);
                timer.Interval = 3000;
                timer.Enabled = true;
                timer.Enabled = true;
            }
        }
        #endregion

        #region 31. 立即改屏体亮度
        public void adustBright(int fj, int brightGrade)
        {
            if (ConnectProc())
            {
                this.buff = "";
                byte[] package = GC.adustBright(fj, brightGrade);
                this._commandFlag = 8;// 8 为改变亮度
                this._sendFJH = Convert.ToInt32(package[4]);
                serialPort.Write(package, 0, package.Length);
                timer.Interval = 3000;
                timer.Enabled = true;
                timer.Enabled = true;
            }
        }
        #endregion
        #region 33. 写智能卡信息
        public void writeCardInfo(int fj)
        {
            if (ConnectProc())
            {
                this.buff = "";
                byte[] package = GC.writeCardInfo(fj);
                // Flag 9 has no case of its own in DataReceived, so any reply to this command
                // falls into the default branch.
                this._commandFlag = 9;// 9  为写卡，写ip
                this._sendFJH = Convert.ToInt32(package[4]);
                serialPort.Write(package, 0, package.Length);
                timer.Interval = 3000;
                timer.Enabled = true;
            }
        }
        #endregion


        #region 34. 读智能卡信息
        public void readCardInfo(int fj)
        {
            if (ConnectProc())
            {
                this.buff = "";
                byte[] package = GC.readCardInfo(fj);
                // DataReceived ignores replies under flag 10 and leaves the timer running, so
                // after three seconds the timer ends this command with the no-response code.
                this._commandFlag = 10;//  10为读卡读ip
                this._sendFJH = Convert.ToInt32(package[4]);
                serialPort.Write(package, 0, package.Length);
                timer.Interval = 3000;
                timer.Enabled = true;
            }
        }
        #endregion

        #region 35.程序升级
        public void updataCard(int fj)
        {
            if (ConnectProc())
            {
                this.buff = "";
                this.sendTimes = 0;
                byte[] package = GC.updataCard(fj);
                this._CurrPackageNum = 0;
                this._commandFlag = 11;//  11  为程序升级
                // The address is taken from fj rather than from the packet.
                this._sendFJH = fj;
                serialPort.Write(package, 0, package.Length);
                timer.Interval = 3000;
                timer.Enabled = true;
            }
        }
        #endregion

        #region 发送升级压缩后的数据指令
        /// <summary>
        /// Sends data package n of a send2Card transfer. It reopens the port but leaves
        /// _commandFlag and sendTimes untouched, so the reply still reaches receiveAndSend.
        /// </summary>
        public void sendBag_Compress(int n)
        {
            if (ConnectProc())
            {
                this.buff = "";
                byte[] package = GC.sendBag_Compress(n);
                serialPort.Write(package, 0, package.Length);
                timer.Interval = 3000;
                timer.Enabled = true;
            }
        }
        #endregion

        #region 发送无需压缩的数据指令
        /// <summary>
        /// Sends package n of an updataCard transfer. Because flag 11 is kept, the reply reaches
        /// receiveAndSend_Updata.
        /// </summary>
        public void sendBag_NoCompress(int n)
        {
            if (ConnectProc())
            {
                this.buff = "";
                byte[] package = GC.sendBag_NoCompress(n);
                serialPort.Write(package, 0, package.Length);
                timer.Interval = 3000;
                timer.Enabled = true;
            }
        }
        #endregion

        #region 35. 恢复出厂参数
        public void recoverIniParam()
        {
            if (ConnectProc())
            {
                this.buff = "";
                byte[] package = GC.recoverIniParam();
                // The first byte of the reply alone decides success; no address is compared.
                this._commandFlag = 12;//  12为恢复出厂参数
                this._sendFJH = Convert.ToInt32(package[4]);
                serialPort.Write(package, 0, package.Length);
                timer.Interval = 1000;
                timer.Enabled = true;
            }
        }
        #endregion

        #region 设置Mac
        public void SetMac(int fj, byte[] mac)
        {
            if (ConnectProc())
            {
                this.buff = "";
                byte[] package = GC.SetMac(fj, mac);
                this._sendFJH = fj;
                this._commandFlag = 13;//  13  写mac
                serialPort.Write(package, 0, package.Length);
                timer.Interval = 500;
                timer.Enabled = true;
            }
        }
        #endregion

        #region  设置屏体定时开关显
        public void timingOpenOrClose(int fj, LEDTypes.S_Screen param)
        {
            if (ConnectProc())
            {
                this.buff = "";
                byte[] package = GC.timingOpenOrClose(fj, param);
                this._commandFlag = 15;//  15 定时开关屏
                this._sendFJH = Convert.ToInt32(package[4]);
                serialPort.Write(package, 0, package.Length);
                timer.Interval = 1000;
                timer.Enabled = true;
            }
        }
        #endregion

        #region 设置屏体定时亮度
        public void timingBright(int fj, LEDTypes.S_Screen param)
        {
            if (ConnectProc())
            {
                this.buff = "";
                byte[] package = GC.timingBright(fj, param);
                this._commandFlag = 16;//  16  定时亮度
                this._sendFJH = Convert.ToInt32(package[4]);
                serialPort.Write(package, 0, package.Length);
                timer.Interval = 1000;
                timer.Enabled = true;
            }
        }
        #endregion
        #endregion

        #region 打开串口
        /// <summary>
        /// 打开串口，失败时通知并释放资源
        /// </summary>
        /// <returns>是否可以通信</returns>
        private bool ConnectProc()
        {
            // A failed open raises code 4096 and disposes the instance, ending its use. The event
            // fires before the method returns false.
            if (!Connect())
            {
                _communicationFlag = 4096;//串口打开失败   4096  是否未能打开串口？可能该串口驱动有问题       
                CommunicationOver(_communicationFlag);
                this.Dispose();
                return false;
            }
            return true;//成功 可以通信
        }
        #endregion

        #region 接口方法
        #region IDisposable 成员
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 是否已释放
        /// </summary>
        public bool Disposed
        {
            get { return disposed; }
        }

        /// <summary>
        /// 销毁当前实例。
        /// </summary>
        public Action Destroy { set { } }

        #endregion

        #region 释放资源

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // Guarded by the disposed flag, so repeated calls do nothing.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Closing and releasing the port stops further DataReceived events, and
                    // stopping the timer stops further retries. Both handlers also check disposed,
                    // so events already in flight are ignored.
                    this.DisConnect();
                    this.serialPort.Dispose();
                    this.serialPort = null;
                    this.timer.Stop();
                    this.timer.Dispose();
                }
                this.disposed = true;
            }
        }
        #endregion
        #endregion

        #region 串口通信
        /// <summary>
        /// Synchronized locks the instance, so this handler never runs at the same time as
        /// DataReceived; both change the same counters, buff and flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.disposed)
                return;
            // For data transfers a timeout resends the current package instead of failing.
            // Example: with sendTimes at 5, a sixth resend goes out and sendTimes becomes 6; the
            // next timeout falls through to the failure path.
            switch (this._commandFlag)
            {
                case 4://  4 为发送数据
                    if (this.sendTimes < 6)
                    {
                        this.sendBag_Compress(this._CurrPackageNum);
                        this.sendTimes++;
                        return;
                    }
                    break;
                case 11://  11  为程序升级
                    if (this.sendTimes < 6)
                    {
                        this.sendBag_NoCompress(this._CurrPackageNum);
                        this.sendTimes++;
                        return;
                    }
                    break;
            }
            // Every other command, and any transfer that has used up its retries, ends here with
            // the no-response code.
            this.DisConnect();
            timer.Enabled = false;
            _communicationFlag = 4106;//      4106 无响应
            if (CommunicationOver != null)
                CommunicationOver(_communicationFlag);
            this.Dispose();
        }


        /// <summary>
        /// 接收数据完成事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (this.disposed)
                return;

            // Reads exactly what is buffered now. A reply split into chunks arrives over several
            // calls, which is why some cases accumulate into buff.
            readBuf = new byte[serialPort.BytesToRead];
            serialPort.Read(readBuf, 0, readBuf.Length);//读取数据
            switch (this._commandFlag)
            {
                case 0://  0 为checkCard
                case 5://  5为自动校准时间
                    // Only the first byte is compared with the sent address; any extra bytes are
                    // ignored.
                    this._receiveFJH = Convert.ToInt32(readBuf[0]);
                    timer.Enabled = false;
                    if (this._sendFJH == this._receiveFJH)
                    {
                        DisConnect();
                        _communicationFlag = 4097;//操作成功
                        CommunicationOver(_communicationFlag);

                    }
                    else
                    {
                        DisConnect();
                        _communicationFlag = 4098;//   4098  操作失败(地址错误/校验和错误)
                        CommunicationOver(_communicationFlag);
                    }
                    Dispose();
                    break;
                case 1://  1  为wired config
                    // ISO-8859-1 maps each byte to one char and back unchanged, so this rebuilds
                    // the raw bytes of all chunks received so far.
                    buff += Encoding.GetEncoding("iso-8859-1").GetString(readBuf);
                    byte[] data = Encoding.GetEncoding("iso-8859-1").GetBytes(buff);
                    // Only these exact totals trigger handling. Any other length keeps waiting,
                    // and if no total ever matches, the three-second timer reports no response.
                    if (data.Length == 40 || data.Length == 60 || data.Length == 66)
                    {
                        timer.Enabled = false;
                        if (Convert.ToInt32(data[0]) != 0X55)
                        {
                            DisConnect();
                            _communicationFlag = 4099;// 操作失败
                            CommunicationOver(_communicationFlag);
                        }
                        else
                        {
                            DisConnect();
                            _communicationFlag = 4097;
                            // The raw bytes are read as big-endian UTF-16 at two bytes per char,
                            // so a 40-byte reply gives a 20-char string.
                            ResultCardParam(_communicationFlag, Encoding.BigEndianUnicode.GetString(data));
                        }
                        Dispose();
                    }
                    break;
                case 2://  2 为参数配置
                case 3://   3为联机配置
                    // Each chunk is judged alone on its first byte. An empty chunk is skipped and
                    // the timer keeps running.
                    if (readBuf.Length >= 1)
                    {
                        timer.Enabled = false;
                        if (Convert.ToInt32(readBuf[0]) == 0X44)
                        {
                            _communicationFlag = 4100;// 不需要配置
                            CommunicationOver(_communicationFlag);
                            Dispose();
                        }
                        else if (Convert.ToInt32(readBuf[0]) == 0x68)
                        {
                            _communicationFlag = 4097;//操作成功
                            CommunicationOver(_communicationFlag);
                            Dispose();
                        }
                        else
                        {
                            _communicationFlag = 4101;//未知操作
                            CommunicationOver(_communicationFlag);
                            Dispose();
                        }
                    }
                    break;
                case 6://  6 为开屏
                case 7:// 7为关屏
                case 8://  8 为改变亮度
                case 13://  13  写mac
                case 15://  15 定时开关屏
                case 16://  16  定时亮度
                    // Chunks shorter than two bytes are skipped and the timer keeps running.
                    if (readBuf.Length >= 2)
                    {
                        timer.Enabled = false;
                        this._receiveFJH = Convert.ToInt32(readBuf[0]);
                        if (this._receiveFJH == this._sendFJH)
                        {
                            if (Convert.ToInt32(readBuf[1]) == 0x44)
                            {
                                _communicationFlag = 4102;// 单元状态已改变
                                CommunicationOver(_communicationFlag);
                            }
                            else if (Convert.ToInt32(readBuf[1]) == 0x68)
                            {
                                _communicationFlag = 4097;//操作成功
                                CommunicationOver(_communicationFlag);
                            }
                            else
                            {
                                _communicationFlag = 4102;// 未知操作
                                CommunicationOver(_communicationFlag);
                            }
                        }
                        else
                        {
                            _communicationFlag = 4098;//   4098  操作失败(地址错误/校验和错误)
                            CommunicationOver(_communicationFlag);
                        }
                        Dispose();
                    }
                    break;
                case 4://  4 为发送数据
                    this.receiveAndSend(readBuf, readBuf.Length);
                    break;
                case 11://  11  为程序升级
                    this.receiveAndSend_Updata(readBuf, readBuf.Length);
                    break;
                case 12://  12为恢复出厂参数
                    // The timer stops and the instance is disposed before the status byte is
                    // checked; readBuf was filled earlier, so the check still sees the reply.
                    timer.Enabled = false;
                    Dispose();
                    if (readBuf[0] == 0x6F)
                    {
                        _communicationFlag = 4097;//操作成功
                        CommunicationOver(_communicationFlag);
                    }
                    else
                    {
                        _communicationFlag = 4102;
                        CommunicationOver(_communicationFlag);
                    }
                    break;
                case 10://  10为读卡读ip
                    break;


                // Any flag without a case of its own ends here.
                default:
                    _communicationFlag = 4103;//  4103  未知数据
                    CommunicationOver(_communicationFlag);
                    Dispose();
                    break;
            }
        }


        /// <summary>
        /// 接收数据并发送后续数据
        /// </summary>
        /// <param name="receivebuf"></param>
        /// <param name="count"></param>
        private void receiveAndSend(byte[] receivebuf, int count)//   4 为发送数据
        {
            //将数据合并到一个字符串
            for (int i = 0; i < receivebuf.Length; i++)
            {
                // Convert.ToChar keeps each byte's value as the char code, so buff[i] gives the
                // original byte back.
                buff += Convert.ToChar(receivebuf[i]);
            }
            //如果不满足组包结构，则等待接收数据;但是第一次发送数据不受此限制
            if (buff.Length < 3 && _CurrPackageNum != 0)
            {
                return;
            }

            // The timer stops while the reply is judged. Branches that send again rearm it through
            // sendBag_Compress, and the waiting branches rearm it directly.
            timer.Enabled = false;
            // count == 1 requires this chunk itself, not only buff, to be one byte long.
            if (Convert.ToInt32(buff[0]) == 104 && count == 1 && _CurrPackageNum == 0)//如果首包响应正确,传第二包数据
            {
                _CurrPackageNum++;
                sendBag_Compress(_CurrPackageNum);
                if (CommProgress != null)
                    CommProgress(_CurrPackageNum);
            }
            else if (Convert.ToInt32(buff[0]) == 68 && count == 1 && _CurrPackageNum == 0)//如果首包已经接受过。则直接返回
            {
                Dispose();
                _communicationFlag = 4104;//4104  已发送数据操作成功
                CommunicationOver(_communicationFlag);
            }
            else if (Convert.ToInt32(buff[0]) == 17 && count == 1 && _CurrPackageNum == 0)//如果无需下载数据，则直接返回
            {
                Dispose();
                _communicationFlag = 4105;//4105    无需下载数据
                CommunicationOver(_communicationFlag);
            }
            else if (buff.Length < 3)
            {
                // Reached only on package 0 when the first reply is unrecognised or longer than
                // one byte. The timer is rearmed, and the next timeout calls sendBag_Compress(0).
                timer.Enabled = true;
            }
            else//如果不是首包则按正常结构解析
            {
                // Completion needs both the count reaching _sumBag and an 'h' status; an earlier
                // 'h' only advances the transfer.
                if (_CurrPackageNum >= _sumBag && Convert.ToChar(buff[2]) == 'h')//如果发送完了数据包,则返回操作完成
                {
                    Dispose();
                    _communicationFlag = 4097;//操作成功
                    CommunicationOver(_communicationFlag);
                }
                else//如果没有发送完毕继续
                {
                    // The card's two-byte count is the high byte times 256 plus the low byte; for
                    // example, 0x01 0x02 gives 258. Work continues only while the current package
                    // is not past that count and is below the total.
                    if (_CurrPackageNum <= Convert.ToInt32(buff[0]) * 256 + Convert.ToInt32(buff[1]) && _CurrPackageNum < _sumBag)
                    {
                        char op = Convert.ToChar(buff[2]);
                        switch (op)//响应数据长度
                        {
                            case 'D':
                                if ((Convert.ToInt32(buff[0]) * 256 + Convert.ToInt32(buff[1]) <= _sumBag))//当前已接受包数要小于等于总包
                                {
                                    // Example: with _sumBag 10 and current 3, the reply 0x00 0x05
                                    // 'D' sets current to 5, and package 5 is sent next.
                                    _CurrPackageNum = Convert.ToInt32(buff[0]) * 256 + Convert.ToInt32(buff[1]);//接受包数为从控制卡返回的已收到包数
                                    sendBag_Compress(_CurrPackageNum);//发送数据--起始包，包数
                                }
                                else
                                {
                                    sendBag_Compress(_CurrPackageNum);
                                }
                                break;
                            case 'h':

                                if (_CurrPackageNum < _sumBag)
                                {
                                    // Example: with current 3, the reply 0x00 0x03 'h' moves
                                    // current to 4, sends package 4 and reports 4 as progress.
                                    _CurrPackageNum++;
                                    sendBag_Compress(_CurrPackageNum);//发送【数据,发送包数】
                                    if (CommProgress != null)
                                        CommProgress(_CurrPackageNum);//进度条+1，故每次返回h即为多执行一次，最后一次不用自动执行。
                                }
                                break;
                            default:
                                // Any other status resends the current package unchanged.
                                sendBag_Compress(_CurrPackageNum);
                                break;
                        }
                    }
                    else
                    {
                        // Either the card reported fewer packages than already sent, or none
                        // remain while the status is not 'h'. The timer is rearmed so that a
                        // timeout resends the current package.
                        timer.Enabled = true;
                    }
                }
            }
        }


        /// <summary>
        /// Follows the same reply rules as receiveAndSend but for upgrades, sending with
        /// sendBag_NoCompress. Unlike receiveAndSend, its outcomes only close the port instead of
        /// disposing, and the timer stays off whenever no package is sent.
        /// </summary>
        private void receiveAndSend_Updata(byte[] receivebuf, int count)
        {
            for (int i = 0; i < receivebuf.Length; i++)
            {
                buff += Convert.ToChar(receivebuf[i]);
            }

            if (buff.Length < 3 && _CurrPackageNum != 0)
            {
                return;
            }

            timer.Enabled = false;
            if (Convert.ToInt32(buff[0]) == 104 && count == 1 && _CurrPackageNum == 0)
            {
                _CurrPackageNum++;
                sendBag_NoCompress(_CurrPackageNum);
                if (CommProgress != null)
                    CommProgress(_CurrPackageNum);
            }
            else if (Convert.ToInt32(buff[0]) == 68 && count == 1 && _CurrPackageNum == 0)
            {
                DisConnect();
                _communicationFlag = 4104;//已发送数据操作成功
                CommunicationOver(_communicationFlag);
            }
            else if (Convert.ToInt32(buff[0]) == 17 && count == 1 && _CurrPackageNum == 0)//--3.31数据未下载
            {
                DisConnect();
                _communicationFlag = 4105;//无需下载数据
                this.CommunicationOver(_communicationFlag);
            }
            else
            {
                // This outcome only closes the port, so the instance stays undisposed with its
                // timer off.
                if (_CurrPackageNum >= _sumBag && Convert.ToChar(buff[2]) == 'h')
                {
                    DisConnect();
                    _communicationFlag = 4097;//操作成功
                    CommunicationOver(_communicationFlag);
                }
                else
                {
                    // Uses the same two-byte count rule as the data transfer, for example 0x00
                    // 0x07 for 7.
                    if (_CurrPackageNum <= Convert.ToInt32(buff[0]) * 256 + Convert.ToInt32(buff[1]) && _CurrPackageNum < _sumBag)
                    {
                        char op = Convert.ToChar(buff[2]);
                        switch (op)
                        {
                            case 'D':
                                if ((Convert.ToInt32(buff[0]) * 256 + Convert.ToInt32(buff[1]) <= _sumBag))
                                {
                                    _CurrPackageNum = Convert.ToInt32(buff[0]) * 256 + Convert.ToInt32(buff[1]);
                                    sendBag_NoCompress(_CurrPackageNum);
                                }
                                else
                                {
                                    sendBag_NoCompress(_CurrPackageNum);
                                }
                                break;
                            case 'h':

                                if (_CurrPackageNum < _sumBag)
                                {
                                    _CurrPackageNum++;
                                    sendBag_NoCompress(_CurrPackageNum);
                                    if (CommProgress != null)
                                        CommProgress(_CurrPackageNum);
                                }
                                break;
                            default:
                                sendBag_NoCompress(_CurrPackageNum);
                                break;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
