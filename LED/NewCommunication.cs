/*
 * Runs request and reply exchanges with an LED controller card over a serial port or a network
 * sender. Each public operation calls Init to build a fresh IDataSender for the chosen connection
 * type and ConnectProc to open it. It then builds a command with GenerateCommand, tells the sender
 * how many reply bytes to expect, installs a reply handler in dateReceivedProc, writes the command
 * and starts the timeout timer. Replies reach that handler through DataReceived. The handler stops
 * the timer, judges the reply, reports through CommunicationOver or by setting state, then clears
 * itself and disposes the sender. Program and update transfers chain handlers packet by packet and
 * move the progress bar as they go.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using LED.Properties;
using LEDTools;
using LEDTypes;
using Melrivex.Led.Communication;
using Timer = System.Timers.Timer;

namespace LED
{
    internal class NewCommunication : ICommunication
    {

        #region property

        
        /// <summary>
        /// Filled by CardInfoReceived with the raw reply or by CardCfgInfoReceived with the
        /// assembled config bytes. Init resets it to null at the start of every operation, so it
        /// stays null after a timeout.
        /// </summary>
        public byte[] ReceivedData { get { return receivedData; } }

        /// <summary>
        /// 工作状态,正常时为4097，异常时为4102，回应显示屏超时时为4106
        /// </summary>
        public int State { get { return state; }}

        /// <summary>
        /// 设置进度条的进程
        /// </summary>
        public ProgressBarX ProgressBar { set { progressBarX1 = value; } }

        /// <summary>
        /// Only MsgType.DisplayAndBar makes CommunicationOver pop up a result message; any other
        /// value leaves just State to report the outcome.
        /// </summary>
        public MsgType MessageType { set { msgType = value; } }
       
        
        /// <summary>
        /// 串口号
        /// </summary>
        public string comNum { get; set; }

        /// <summary>
        /// 串口波特率
        /// </summary>
        public int boundRate { get; set; }

        /// <summary>
        /// Copied onto the new sender in Init, so it must be set before an operation starts to take
        /// effect.
        /// </summary>
        public IPEndPoint LocalIP { get; set; }

        public IPEndPoint DestIP { get; set; }

        /// <summary>
        /// 数据总包数(不大于1M)
        /// </summary>
        public int totalPackage { get { return 0;} }
        /// <summary>
        /// 检查发送数据队列是否为空
        /// </summary>
        public bool Empty
        {
            // Reports true until the first operation has created a sender; after that it asks the
            // last sender, even one that has been disposed.
            get { return sender == null ? true : sender.Empty; }
        }

        public Control Parent
        {
            set { parent = value; }
        }

        /// <summary>
        /// 待发送数据
        /// </summary>
        public byte[] data
        {
            // Stored on the command generator, which builds each packet command from it;
            // GetDataPackageCount(data) also decides when a transfer is finished, so set this
            // before send2Card or updataCard.
            set { cmdGenerator.data = value; }
            get { return cmdGenerator.data; }
        }

        /// <summary>
        /// 设置或设取连接类型:串口/网络
        /// </summary>
        public CommunicationType Type
        {
            get { return type; }
            set { type = value; }
        }


        #endregion
        #region IDispose

        public void Dispose()
        {
        }

        public bool Disposed
        {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// Called through parent.Invoke once a card config reply is complete, so Parent must also
        /// be set whenever this is set.
        /// </summary>
        public ReadCardInfoDelegate ReadCardInfoProc { set { readCardInfoProc = value; } }

        #region 构造函数
        /// <summary>
        /// Only wires the timers: the timeout timer's interval is set per operation and the resend
        /// timer uses ResendPeriod. Neither is started here.
        /// </summary>
        public NewCommunication()
        {
            timer = new Timer();
            timer.Elapsed += timer1_Tick;
            cmdGenerator = new GenerateCommand();
            resendTimer.Elapsed += resendTimer_Tick;
            resendTimer.Interval = ResendPeriod;
        }
        #endregion

        #region 公有方法

        #region 占位方法


        /// <summary>
        /// 查卡操作
        /// </summary>
        public void checkCard(int fj)
        {
            // Init and ConnectProc report their own failures, so the method just returns. The
            // expected length and the handler are set before Write so that a fast reply finds both
            // in place. extNum is kept so ExtNumReceived can compare it with the echoed first
            // byte; for example, checkCard(3) succeeds when the reply starts with 3.
            if (!Init()) return;
            if (!ConnectProc()) return;
            var cmd = cmdGenerator.checkCard(fj);
            sender.PrepareForRead(1);
            extNum = fj;
            dateReceivedProc = ExtNumReceived;
            sender.Write(cmd);
            timer.Interval = TimeOut;
            timer.Enabled = true;
        }

        /// <summary>
        /// 读取卡配置
        /// </summary>
        public void readCardConfig(int fj)
        {
            if (!Init()) return;
            if (!ConnectProc()) return;
            var cmd = cmdGenerator.readCardConfig(fj);
            // Zero is passed here, unlike the other operations, and CardCfgInfoReceived assembles
            // the reply from chunks itself.
            sender.PrepareForRead(0);
            dateReceivedProc = CardCfgInfoReceived;
            sender.Write(cmd);
            timer.Interval = TimeOut;
            timer.Enabled = true;
        }

        public void iniConfig(S_Screen param)
        {
            if (!Init()) return;
            if (!ConnectProc()) return;
            var cmd = cmdGenerator.iniConfig(param);
            sender.PrepareForRead(1);
            // A one-byte reply is expected and Flag68Received compares it with 0x68.
            dateReceivedProc = Flag68Received;
            sender.Write(cmd);
            timer.Interval = TimeOut;
            timer.Enabled = true;
        }

        public void onLineConfig(S_Screen param)
        {
            if (!Init()) return;
            if (!ConnectProc()) return;
            var cmd = cmdGenerator.onLineConfig(param);
            sender.PrepareForRead(1);
            dateReceivedProc = Flag68Received;
            sender.Write(cmd);
            timer.Interval = TimeOut;
            timer.Enabled = true;
        }

        /// <summary>
        /// 发送节目到卡上
        /// </summary>
        public void send2Card(int fj)
        {
            if (!Init()) return;
            if (!ConnectProc()) return;
            var cmd = cmdGenerator.send2Card(fj);
            sender.PrepareForRead(1);
            // This handler does not end the exchange; on the first acknowledgement it starts the
            // compressed packet transfer.
            dateReceivedProc = Flag68ReceivedForSend2Card;
            sender.Write(cmd);
            timer.Interval = TimeOut;
            timer.Enabled = true;
        }

        public void adjustTime(int fj)
        {
            if (!Init()) return;
            if (!ConnectProc()) return;
            var cmd = cmdGenerator.adjustTime(fj);
            sender.PrepareForRead(1);
            dateReceivedProc = ExtNumReceived;
            extNum = fj;
            sender.Write(cmd);
            timer.Interval = TimeOut;
            timer.Enabled = true;
        }

        public void openScreen(int fj)
        {
            if (!Init()) return;
            if (!ConnectProc()) return;
            var cmd = cmdGenerator.openScreen(fj);
            // Two bytes are expected, and ExtNumAnd68Received needs them to be exactly the echoed
            // fj followed by 0x68.
            sender.PrepareForRead(2);
            dateReceivedProc = ExtNumAnd68Received;
            extNum = fj;
            sender.Write(cmd);
            timer.Interval = TimeOut;
            timer.Enabled = true;
        }

        public void closeScreen(int fj)
        {
            if (!Init()) return;
            if (!ConnectProc()) return;
            var cmd = cmdGenerator.closeScreen(fj);
            sender.PrepareForRead(2);
            dateReceivedProc = ExtNumAnd68Received;
            extNum = fj;
            sender.Write(cmd);
            timer.Interval = TimeOut;
            timer.Enabled = true;
        }

        public void adustBright(int fj, int brightGrade)
        {
            if (!Init()) return;
            if (!ConnectProc()) return;
            var cmd = cmdGenerator.adustBright(fj,brightGrade);
            sender.PrepareForRead(2);
            dateReceivedProc = ExtNumAnd68Received;
            extNum = fj;
            sender.Write(cmd);
            timer.Interval = TimeOut;
            timer.Enabled = true;
        }

        public void writeCardInfo(int fj)
        {
        }


        public void readCardInfo(int fj)
        {
            if (!Init()) return;
            if (!ConnectProc()) return;
            var cmd = cmdGenerator.readCardInfo(fj);
            // The 23-byte reply is stored by CardInfoReceived without any check of its content.
            sender.PrepareForRead(23);
            dateReceivedProc = CardInfoReceived;
            sender.Write(cmd);
            timer.Interval = TimeOut;
            timer.Enabled = true;
        }

        public void updataCard(int fj)
        {
            if (!Init()) return;
            if (!ConnectProc()) return;
            var cmd = cmdGenerator.updataCard(fj);
            sender.PrepareForRead(1);
            // After the 0x68 handshake, Flag68ReceivedForUpdateCard starts the uncompressed packet
            // upload.
            dateReceivedProc = Flag68ReceivedForUpdateCard;
            sender.Write(cmd);
            timer.Interval = TimeOut;
            timer.Enabled = true;
        }

        public void sendBag_Compress(int n)
        {
        }

        public void sendBag_NoCompress(int n)
        {
        }
       
        /// <summary>
        /// Unlike the other operations this one blocks its caller and starts no timeout timer. A
        /// WinForms timer rewrites the command every 10 ms while the loop pumps messages. The loop
        /// ends only when Flag6fReceived sets state to 4097 or StopRecover clears recoverFlag.
        /// </summary>
        public void recoverIniParam()
        {
            if (!Init()) return;
            if (!ConnectProc()) return;
            var cmd = cmdGenerator.recoverIniParam();//恢复初始化参数操作
            sender.PrepareForRead(1);
            dateReceivedProc = Flag6fReceived;
            recoverFlag = true;
            // Without this reset, a 4097 left over from an earlier operation would end the wait
            // loop at once.
            ResetState();//清除state信息
            recoverTimer = new System.Windows.Forms.Timer();
            recoverTimer.Tag = cmd;
            recoverTimer.Tick += recoverTimer_Tick;
            recoverTimer.Interval = 10;
            recoverTimer.Enabled = true;
            // DoEvents lets recoverTimer's Tick, which runs on the message loop of the creating
            // thread, and a UI handler calling StopRecover both run while the loop waits.
            while (recoverFlag && state != 4097)
            {
                Application.DoEvents();
            }
            // Cleanup runs on both exit paths: the timer stops rewriting, late replies are dropped
            // by clearing the handler, and the connection is released.
            recoverTimer.Enabled = false;
            recoverTimer.Dispose();
            dateReceivedProc = null;
            sender.Dispose();//关闭串口
        }

        public void StopRecover()
        {
            // Only breaks the loop in recoverIniParam; the cleanup after that loop does the
            // stopping and disposing.
            recoverFlag = false;
        }

        private void recoverTimer_Tick(object sender, EventArgs e)
        {
            // The parameter named sender hides the field, hence this.sender; the Tag carries the
            // command bytes stored in recoverIniParam.
            this.sender.Write((sender as System.Windows.Forms.Timer).Tag as byte[]);
        }


        /// <summary>
        /// Set Mac Address
        /// </summary>
        public void SetMac(int fj, byte[] mac)
        {
        }

        public void timingOpenOrClose(int fj, S_Screen param)
        {
            if (!Init()) return;
            if (!ConnectProc()) return;
            var cmd = cmdGenerator.timingOpenOrClose(fj,param);
            // Same two-byte echo-plus-0x68 check as openScreen.
            sender.PrepareForRead(2);
            dateReceivedProc = ExtNumAnd68Received;
            extNum = fj;
            sender.Write(cmd);
            timer.Interval = TimeOut;
            timer.Enabled = true;
        }

        /// <summary>
        /// 亮度调节
        /// </summary>
        public void timingBright(int fj, S_Screen param)
        {
            if (!Init()) return;
            if (!ConnectProc()) return;
            var cmd = cmdGenerator.timingBright(fj, param);
            sender.PrepareForRead(2);
            dateReceivedProc = ExtNumAnd68Received;
            extNum = fj;
            sender.Write(cmd);
            timer.Interval = TimeOut;
            timer.Enabled = true;
        }
        #endregion

        #endregion
        #region 私有方法
        /// <summary>
        /// Used only by the compressed transfer. The packet just written is repeated every
        /// ResendPeriod until a valid reply disables the timer or the retry count runs out.
        /// </summary>
        private void EnableResendTimer(byte[] resendData)
        {
            Trace.WriteLine("enable");
            this.resendData = resendData;
            resendTimer.Enabled = true;
            resendTimes = 0;
        }

        private void DisableResendTimer()
        {
            Trace.WriteLine("disable");
            resendData = null;
            resendTimer.Enabled = false;
            resendTimes = 0;
        }

        /// <summary>
        /// Timer that repeats the packet held in resendData; it is started and stopped only by
        /// EnableResendTimer and DisableResendTimer.
        /// </summary>
        private System.Timers.Timer resendTimer = new System.Timers.Timer();
        private readonly int MaxReSendTimes = 5;
        private readonly int ResendPeriod = 500;

        private void resendTimer_Tick(object sender, EventArgs e)
        {
            // With 5 retries every 500 ms, ticks at 500 to 2500 ms each rewrite the packet and
            // raise resendTimes to 5. The tick at 3000 ms disables the timer, which is still
            // inside the 5000 ms reply timeout.
            if (resendTimes < MaxReSendTimes)
            {
                this.sender.Write(resendData);
                resendTimes++;
            }
            else
            {
                DisableResendTimer();
            }
        }

        private void ResetState()
        {
            // Used only by recoverIniParam, whose loop waits for state to reach 4097.
            state = 0;
        }

        private const int BagNumByteSize = 3;
        /// <summary>
        /// Milliseconds to wait for each reply. Every public operation writes this back to the
        /// timer, so the 15000 used near the end of a card update does not carry over.
        /// </summary>
        private const int TimeOut = 5000;
        /// <summary>
        /// A new instance replaces it in each Init and it is disposed when each exchange ends; the
        /// reference itself is kept, which is why Empty can still query it.
        /// </summary>
        private IDataSender sender;
        private GenerateCommand cmdGenerator;

        private Timer timer;
        /// <summary>
        /// Handler for the next reply. Null makes DataReceived drop incoming data, so handlers
        /// clear it once they finish to ignore late bytes.
        /// </summary>
        private DataReceivedDelegate dateReceivedProc;

        /// <summary>
        /// Sector number the card must echo, compared by ExtNumReceived and ExtNumAnd68Received.
        /// </summary>
        private int extNum;
        private ReadCardInfoDelegate readCardInfoProc;
        
        /// <summary>
        /// 连接类型
        /// </summary>
        private CommunicationType type;

        /// <summary>
        /// 用于在主界面线程中显示通信状态消息
        /// </summary>
        private Control parent;

        private string overMsg;

        private MsgType msgType;

        /// <summary>
        /// Holds partial replies between calls for CardCfgInfoReceived and WholeBagNumReceived;
        /// cleared on completion and on timeout so the next exchange starts empty.
        /// </summary>
        private byte[] buff;
        private byte[] receivedData;
        /// <summary>
        /// 工作状态
        /// 正常时为4097，异常时为4102，回应显示屏超时时为4106
        /// </summary>
        private int state;
       
        private ProgressBarX progressBarX1;

        private bool recoverFlag;
        private System.Windows.Forms.Timer recoverTimer;
        private byte[] resendData;
        private int resendTimes;
        
        /// <summary>
        /// 硬件初始化
        /// </summary>
        private bool Init()
        {
            // A network sender that fails to construct is reported in a message box and stops the
            // operation. The serial constructor is not wrapped, so its exceptions reach the
            // caller.
            receivedData = null;
            var result = true;
            switch (type)
            {
                case CommunicationType.Net:
                    try
                    {
                        sender = new NetWorkSender();
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                        result = false;
                        return result;
                    }
                    break;
                case CommunicationType.CommPort:
                    sender = new SerialSender();
                    break;
            }
            // Both serial and network settings are copied whatever the type; each sender uses the
            // ones it needs.
            sender.ComNum = comNum;
            sender.BaudRate = boundRate;
            sender.DataReceiveProc = DataReceived;
            sender.LocalIP = LocalIP;
            sender.DestIP = DestIP;
            return result;
        }

        /// <summary>
        /// Runs as the System.Timers.Timer Elapsed event, off the UI thread when no
        /// SynchronizingObject is set. It also stops any packet resends and disables itself so it
        /// fires once. CommunicationOver stores the TimeOut code, but state then ends as 4106.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            DisableResendTimer();
            timer.Enabled = false;            
            CommunicationOver((int)Consts.CommunicationResult.TimeOut);
            dateReceivedProc = null;            
            this.sender.Dispose();
            buff = null;
            state = 4106;
        }

        /// <summary>
        /// 连接设备
        /// </summary>
        private bool ConnectProc()
        {
            // On failure the code 4096 goes through CommunicationOver, which stores it in state
            // and may show its text.
            var rst = sender.Connect();
            if (!rst)
            {
                sender.Dispose();
                CommunicationOver(4096);
            }
            return rst;
        }

        private void DataReceived(byte[] data)
        {
            // Replies that arrive when no exchange is waiting are dropped here.
            if (dateReceivedProc != null)
            {
                dateReceivedProc(data);
            }
        }

        /// <summary>
        /// 处理返回指令中带扇区号指令和68的返回情况，如:扇区强制插卡\开屏\关屏\调整亮度
        /// </summary>
        private void ExtNumAnd68Received(byte[] data)
        {
            // A null reply counts as a timeout. For openScreen(2), only a reply of exactly {2,
            // 0x68} succeeds; a wrong length, wrong echo or wrong second byte gives
            // EORCommunication.
            timer.Enabled = false;
            if (data == null)
            {
                CommunicationOver((int)Consts.CommunicationResult.TimeOut);
            }
            else if (data.Length == 2 && data[0] == extNum && data[1] == 0x68)
            {
                CommunicationOver((int)Consts.CommunicationResult.Success);
            }
            else
            {
                CommunicationOver((int)Consts.CommunicationResult.EORCommunication);
            }
            dateReceivedProc = null;
            sender.Dispose();
        }

        /// <summary>
        /// Used only by recoverIniParam. It sets state directly with no message and leaves the
        /// handler and sender alive, so repeated writes keep updating state until the wait loop
        /// exits.
        /// </summary>
        private void Flag6fReceived(byte[] data)
        {
            timer.Enabled = false;
            if (data == null)
            {
                state = 4106;
            }
            else if (data[0] == 0x6f)
            {
                state = 4097;
            }
            else
            {
                state = 4102;
            }
        }

        /// <summary>
        /// 收到返回帧,检查返回的扇区号是否正确,只用于查卡，同步时间指令
        /// </summary>
        private void ExtNumReceived(byte[] data)
        {
            // Only the first byte is compared with extNum; any further bytes are ignored.
            timer.Enabled = false;
            if (data == null)
            {
                CommunicationOver((int)Consts.CommunicationResult.TimeOut);
            }
            else if (data[0] == extNum)
            {
                CommunicationOver((int)Consts.CommunicationResult.Success);
            }
            else
            {
                CommunicationOver((int)Consts.CommunicationResult.EORCommunication);
            }
            dateReceivedProc = null;
            sender.Dispose();
        }

        /// <summary>
        /// 读取卡配置信息返回数据
        /// </summary>
        private void CardCfgInfoReceived(byte[] data)
        {
            // Each chunk is appended to buff; null chunks are ignored, and the timer keeps running
            // so a reply that never completes ends in a timeout.
            if (data != null)
            {
                var size = data.Length;
                byte[] result = null;
                if (buff != null)
                {
                    size += buff.Length;
                    result = new byte[size];
                    Buffer.BlockCopy(buff, 0, result, 0, buff.Length);
                    Buffer.BlockCopy(data, 0, result, buff.Length, data.Length);
                }
                else
                {
                    result = new byte[size];
                    Buffer.BlockCopy(data, 0, result, 0, data.Length);
                }
                buff = result;
                // The reply counts as complete once it starts with 0x55 and holds 40 bytes. If the
                // card number read at offset 32 names a network card, it waits for 66 bytes. For
                // example, chunks of 30 and 20 bytes give 50: that completes for other cards but
                // waits on for a network card. A reply not starting with 0x55 keeps collecting
                // until the timeout.
                if (buff[0] == 0x55 && buff.Length >= 40)
                {
                    //若卡号为以太网卡且配置信息小于66位则扩展指令未返回，继续读取返回信息
                    if (Consts.NetworkCards.Contains(MainTools.cardMgr.GetWlpCardName(Tools.GetCardNo(buff, 32))) && (buff.Length < 66))
                    {
                        return;
                    }
                    // Success is recorded in state directly with no message box; the assembled
                    // bytes go to ReceivedData and, on the UI thread, to readCardInfoProc.
                    state = 4097;
                    timer.Enabled = false;
                    dateReceivedProc = null;
                    receivedData = buff;
                    if (readCardInfoProc != null) parent.Invoke(readCardInfoProc, buff);
                    buff = null;                    
                    sender.Dispose();
                }
            }
        }

        private void Flag68Received(byte[] data)
        {
            timer.Enabled = false;
            if (data == null)
            {
                // A null reply is reported as a timeout; otherwise only the first byte is checked
                // against 0x68.
                CommunicationOver((int)Consts.CommunicationResult.TimeOut);
            }
            else if (data[0] == 0x68)
            {
                CommunicationOver((int)Consts.CommunicationResult.Success);
            }
            else
            {
                CommunicationOver((int)Consts.CommunicationResult.EORCommunication);
            }
            dateReceivedProc = null;
            sender.Dispose();
        }       

        private void WholeBagNumReceived(byte[] data)
        {
            // Stopping the timer here and re-enabling it below restarts the countdown, so each
            // chunk earns a full new wait.
            timer.Enabled = false;
            if (data != null)
            {
                var size = data.Length;
                byte[] result = null;
                if (buff != null)
                {
                    size += buff.Length;
                    result = new byte[size];
                    Buffer.BlockCopy(buff, 0, result, 0, buff.Length);
                    Buffer.BlockCopy(data, 0, result, buff.Length, data.Length);
                }
                else
                {
                    result = new byte[size];
                    Buffer.BlockCopy(data, 0, result, 0, data.Length);
                }
                buff = result;
                if (buff.Length >= 2)
                {
                    // The last two bytes so far are read as a big-endian packet count. For
                    // example, 0x01 0x2C gives 300, which moves the bar to 300 and ends with state
                    // 4097 if 300 equals the package count of data. Otherwise it keeps waiting.
                    var n = (buff[buff.Length - 2] << 8) + buff[buff.Length - 1];
                    StepTo(n);
                    if (n == LEDTools.Tools.GetDataPackageCount(cmdGenerator.data))
                    {
                        state = 4097;
                        timer.Enabled = false;
                        dateReceivedProc = null;                        
                        buff = null;
                        sender.Dispose();
                    }
                    else
                    {
                        timer.Enabled = true;
                    }
                }
                else
                {
                    timer.Enabled = true;
                }
            }
            else
            {
                timer.Enabled = true;
            }
        }

        /// <summary>
        /// 收到0x68帧后，等待下位机返回包数
        /// </summary>
        private void Flag68ReceivedForCardSelfUpdate(byte[] data)
        {
            // A null reply or anything but 0x68 is reported as TimeOut, not EORCommunication. On
            // success it switches to collecting the packet count with a fresh wait.
            timer.Enabled = false;
            if (data != null && data[0] == 0x68)
            {
                sender.PrepareForRead(0);
                dateReceivedProc = WholeBagNumReceived;
                timer.Enabled = true;
            }
            else
            {
                CommunicationOver((int)Consts.CommunicationResult.TimeOut);
                dateReceivedProc = null;
                sender.Dispose();
            }
        }

        /// <summary>
        /// 知道接受包数后，下位机返回包数后上位机发送对应的包数据
        /// </summary>
        private void BagNumReceivedForSendingUpdateFile(byte[] data)
        {
            // Each reply must be three bytes: a big-endian packet number in 1..package count, then
            // a status byte. In the code's own comments 0x68 means the packet was received and
            // 0x44 asks for a resend. For example, with 10 packets, {0x00, 0x04, 0x68} moves the
            // bar to 4 and sends packet 5. Any exception is shown in a message box and ends the
            // exchange as EORCommunication.
            try
            {
                if (data != null && data.Length == 3)
                {
                    var n = (data[0] << 8) + data[1];
                    if (n > 0 && n <= LEDTools.Tools.GetDataPackageCount(cmdGenerator.data))
                    {
                        //下位机正确接收
                        if (data[2] == 0x68)
                        {
                            timer.Enabled = false;
                            StepTo(n);
                            //已经发送完毕
                            if (n == LEDTools.Tools.GetDataPackageCount(cmdGenerator.data))
                            {
                                //以太网卡升级卡程序成功即可退出
                                if (type == CommunicationType.Net)
                                {
                                    CommunicationOver((int)Consts.CommunicationResult.Success);
                                    dateReceivedProc = null;
                                    sender.Dispose();
                                }
                                else //其他卡类型需要等下位机返回进行实际升级成功或失败才算成功
                                {
                                    sender.PrepareForRead(0);
                                    dateReceivedProc = WholeBagNumReceived;
                                    timer.Interval = 15000;//进行卡自身升级，需要得到升级成功或失败的反馈，超时时间为15s    
                                    timer.Enabled = true;
                                }
                            }
                            else //发送正确，继续发送下一包数据
                            {
                                var cmd = cmdGenerator.sendBag_NoCompress(n + 1);
                                sender.PrepareForRead(3);
                                sender.Write(cmd);
                                timer.Enabled = true;
                            }
                        }
                        else if (data[2] == 0x44) //重发
                        {
                            timer.Enabled = false;
                            // The same packet n is rebuilt and written again, and the timer
                            // restarts the wait for its acknowledgement.
                            var cmd = cmdGenerator.sendBag_NoCompress(n);
                            sender.PrepareForRead(3);
                            sender.Write(cmd);
                            timer.Enabled = true;
                        }
                        else
                        {
                            timer.Enabled = false;
                            CommunicationOver((int)Consts.CommunicationResult.EORCommunication);
                            dateReceivedProc = null;
                            sender.Dispose();
                        }
                    }
                    else
                    {
                        timer.Enabled = false;
                        CommunicationOver((int)Consts.CommunicationResult.EORCommunication);
                        dateReceivedProc = null;
                        sender.Dispose();
                    }
                }
                else
                {
                    timer.Enabled = false;
                    CommunicationOver((int)Consts.CommunicationResult.EORCommunication);
                    dateReceivedProc = null;
                    sender.Dispose();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                timer.Enabled = false;
                CommunicationOver((int)Consts.CommunicationResult.EORCommunication);
                dateReceivedProc = null;
                sender.Dispose();
            }

        }

        /// <summary>
        /// 1k卡发送节目到卡上时，收到0x68帧后，第一个返回帧为发送包数使用
        /// </summary>
        private void BagNumSizeReceived(byte[] data)
        {
            // Works like BagNumReceivedForSendingUpdateFile but with compressed packets. Each
            // written packet re-arms the resend timer, and the last acknowledged packet reports
            // Success at once.
            if (data != null && data.Length == 3)
            {
                var n = (data[0] << 8) + data[1];
                if (n > 0 && n <= LEDTools.Tools.GetDataPackageCount(cmdGenerator.data))
                {
                    // A valid packet number stops the repeats of the packet just acknowledged
                    // before the next write arms them again.
                    DisableResendTimer();
                    //下位机正确接收
                    if (data[2] == 0x68)
                    {
                        timer.Enabled = false;
                        StepTo(n);
                        //已经发送完毕
                        if (n == LEDTools.Tools.GetDataPackageCount(cmdGenerator.data))
                        {
                            CommunicationOver((int)Consts.CommunicationResult.Success);
                            dateReceivedProc = null;
                            sender.Dispose();
                        }
                        else //发送正确，继续发送下一包数据
                        {
                            var cmd = cmdGenerator.sendBag_Compress(n + 1);
                            sender.PrepareForRead(3);
                            sender.Write(cmd);
                            EnableResendTimer(cmd);
                            timer.Enabled = true;
                        }
                    }
                    else if (data[2] == 0x44) //重发
                    {
                        timer.Enabled = false;
                        var cmd = cmdGenerator.sendBag_Compress(n);
                        sender.PrepareForRead(3);
                        sender.Write(cmd);
                        EnableResendTimer(cmd);
                        timer.Enabled = true;
                    }
                    else
                    {
                        timer.Enabled = false;
                        CommunicationOver((int)Consts.CommunicationResult.EORCommunication);
                        dateReceivedProc = null;
                        sender.Dispose();
                    }
                }
                else
                {
                    timer.Enabled = false;
                    CommunicationOver((int)Consts.CommunicationResult.EORCommunication);
                    dateReceivedProc = null;
                    sender.Dispose();
                }
            }
            else
            {
                timer.Enabled = false;
                CommunicationOver((int)Consts.CommunicationResult.EORCommunication);
                dateReceivedProc = null;
                sender.Dispose();
            }
        }

        /// <summary>
        /// 读取卡信息返回
        /// </summary>
        private void CardInfoReceived(byte[] data)
        {
            timer.Enabled = false;
            receivedData = data;
            // Any non-null reply is reported as Success, whatever its length.
            CommunicationOver(data == null ? (int)Consts.CommunicationResult.TimeOut : (int)Consts.CommunicationResult.Success);
            dateReceivedProc = null;
            sender.Dispose();
        }

        /// <summary>
        /// 收到0x68帧后，发送第一包数据
        /// </summary>
        private void Flag68ReceivedForUpdateCard(byte[] data)
        {
            // Anything but a 0x68 first byte, including no data, is reported as TimeOut. On 0x68,
            // uncompressed packet 1 is written, the bar moves to 1 and replies go to
            // BagNumReceivedForSendingUpdateFile.
            timer.Enabled = false;
            if (data!= null && data[0] == 0x68)
            {
                var cmd = cmdGenerator.sendBag_NoCompress(1);
                StepTo(1);
                sender.PrepareForRead(3);
                extNum = 1;
                dateReceivedProc = BagNumReceivedForSendingUpdateFile;
                sender.Write(cmd);
                timer.Enabled = true;
            }
            else
            {
                CommunicationOver((int)Consts.CommunicationResult.TimeOut);
                dateReceivedProc = null;
                sender.Dispose();
            }
        }
           

        /// <summary>
        /// 1k卡发送节目到卡上时，收到0x68帧后，发送第一包数据
        /// </summary>
        private void Flag68ReceivedForSend2Card(byte[] data)
        {
            timer.Enabled = false;
            if (data != null && data[0] == 0x68)
            {
                var cmd = cmdGenerator.sendBag_Compress(1); 
                StepTo(1);
                sender.PrepareForRead(3);                
                extNum = 1;
                dateReceivedProc = BagNumSizeReceived;
                sender.Write(cmd);
                // The first copy is written just above; the resend timer adds repeats every 500 ms
                // until BagNumSizeReceived gets a valid reply.
                EnableResendTimer(cmd);
                timer.Enabled = true;
            }
            else
            {
                CommunicationOver((int)Consts.CommunicationResult.TimeOut);
                dateReceivedProc = null;
                sender.Dispose();
            }
        }

        /// <summary>
        /// 在主界面线程中显示通信结果
        /// </summary>
        private void CommunicationOver(int overFlag)
        {
            // State is stored before the message, so it already holds the result while the box is
            // open. Control.Invoke waits for the delegate, so the receive or timer thread blocks
            // until the user closes the modal box.
            state = overFlag;
            overMsg = LEDTools.Tools.GetCommunicationResultStr(overFlag);
            if (msgType == MsgType.DisplayAndBar && parent != null)
            {
                parent.Invoke(new ShowMessageDelegate(ShowMessage), overMsg, LEDTools.Tools.GetSoftName());
            }
        }
        private void ShowMessage(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information );
        }

        /// <summary>
        /// Does nothing when no progress bar was given. It marshals to the bar's thread because
        /// calls come from receive and timer threads.
        /// </summary>
        private void StepTo(int n)
        {
            if (progressBarX1 != null)
            {
                if (progressBarX1.InvokeRequired)
                {
                    progressBarX1.Invoke(new Action<int>(StepToHelper), n);
                }
                else
                {
                    StepToHelper(n);
                }
            }
        }

        private void StepToHelper(int n)
        {
            progressBarX1.Value = n;
        }

        #endregion
    }
}
