/*
 * Drives request and reply exchanges with a display unit board over a CommunicationBase. Each
 * public operation subscribes one reply handler to comm.DataReceived, records the target in sendFj
 * and the command in currentCmd, sends the generated frame and arms the timeout timer. Reply
 * handlers append incoming bytes to readBuffer until the command's parser reports a full answer; a
 * CommonComplete overload then clears the buffer, unsubscribes the handler and raises the
 * completion event from the EventHandlerList. Program and update transfers first send a package
 * count, then swap to a per-package handler that sends numbered packages, advancing on each
 * acknowledged number and resending on CRC errors or resend-timer ticks. Timeouts, resends, Cancel
 * and Recover's repeating timer all finish through the same completion paths, chosen by
 * currentCmd.Flag, so one instance holds the state of a single operation at a time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using VELREVEL.Cmd;
using VELREVEL.Common;
using VELREVEL.Communication;
using VELREVEL.CmdV5;
using System.ComponentModel;
using System.Configuration;

namespace VELREVEL.CardFunctionsV5
{
    /// <summary>
    /// Public operations return right after sending. Results arrive only through the events below,
    /// raised on whatever thread delivers DataReceived or runs a System.Threading.Timer callback.
    /// </summary>
    public class CardFunctionsV5
    {
        /// <summary>
        /// Built from the namespace name passed in the constructor. Each operation looks up its
        /// command by the ToString() name of a LedCmdFlag.
        /// </summary>
        private CmdDictionary cmdDictionary;
        private CommunicationBase comm;
        /// <summary>
        /// Set by GetPackageCount in SendProgram and Update. The per-package handlers finish when
        /// the acknowledged package number equals it.
        /// </summary>
        private int totalPackageCount;
        /// <summary>
        /// Fires TimerTick when TimeOut ms pass with no accepted reply. Each reply handler stops it
        /// on entry and re-arms it only when it sends again or waits for more bytes.
        /// </summary>
        private Timer timer;//定时器，用于通讯超时
        /// <summary>
        /// Only Recover arms it. Each tick rebroadcasts the recover command until
        /// ParseReplyForRecover sees a correct reply.
        /// </summary>
        private Timer recoverTimer;//定时器，用于恢复定时发送

        #region 重新发送包
        /// <summary>
        /// Armed together with the timeout timer each time a data package is sent. Each tick
        /// resends reSendData and counts toward reSendTimes.
        /// </summary>
        private Timer reSendTimer; //定时器，用于重新发送数据包
        /// <summary>
        /// Both playData and updateData are passed to every BITools.GetPackageData call, whichever
        /// transfer is running.
        /// </summary>
        private byte[] playData; //节目数据
        private byte[] updateData; //升级数据
        /// <summary>
        /// Holds the last package frame sent, so ReSendTimerTick can send it again unchanged.
        /// </summary>
        private byte[] reSendData;
        /// <summary>
        /// Board address of the current command, passed to every reply parser.
        /// </summary>
        private int sendFj;
        /// <summary>
        /// Receives the address that the reply parsers report.
        /// </summary>
        private int readFj;
        /// <summary>
        /// Holds the number of the package most recently sent, counting from 1.
        /// </summary>
        private int packageNum;
        /// <summary>
        /// Shared by CRC-error resends and timer resends, and reset to 0 on each acknowledged
        /// package. A transfer fails once this count exceeds MaxReSendTimes.
        /// </summary>
        private int reSendTimes;
        #endregion

        /// <summary>
        /// Command of the operation in flight. Its Flag decides which handler and event the
        /// timeout, resend and cancel paths complete. It is reassigned when a transfer moves from
        /// the count phase to the data phase.
        /// </summary>
        private CmdBase currentCmd;
        /// <summary>
        /// Collects reply bytes across DataReceived calls, since one reply can arrive in pieces. It
        /// is cleared when a reply is accepted or an operation ends.
        /// </summary>
        private List<byte> readBuffer;

        /// <summary>
        /// Held by Cancel and by the two program-send reply handlers, so a cancel cannot interleave
        /// with one of those handlers.
        /// </summary>
        private object SyncRoot = new object();

        /// <summary>
        /// Cleared only by SendProgram, Update and Recover; the other operations leave it as it
        /// was. Reply handlers that check it end the operation with 发送方取消.
        /// </summary>
        private bool canceled;//取消发送的标志
        /// <summary>
        /// Created on first use, so handlers can be attached without any setup.
        /// </summary>
        protected EventHandlerList Events
        {
            get
            {
                if (events == null)
                {
                    events = new EventHandlerList();
                }
                return events;
            }
        }

        /// <summary>
        /// PackageSendFinished reports package numbers from 1 up to this value.
        /// </summary>
        public int PackageCount
        {
            get { return totalPackageCount; }
        }

        private bool Canceled
        {
            get { return canceled; }
            set { canceled = value; }
        }

        CompressFlag compressFlag = CompressFlag.没有压缩;

        /// <summary>
        /// These settings are parsed once per instance, at construction. A missing key or a
        /// non-numeric value makes int.Parse throw, so the constructor fails.
        /// </summary>
        readonly int PackageSize = int.Parse(ConfigurationManager.AppSettings["PackageSize"]);//通讯的数据包大小
        /// <summary>
        /// TimeOut and the periods below are in milliseconds, because they are passed straight to
        /// System.Threading.Timer.
        /// </summary>
        readonly int TimeOut = int.Parse(ConfigurationManager.AppSettings["TimeOut"]);//发送一个数据包超时时间
        readonly int RecoverPeriod = int.Parse(ConfigurationManager.AppSettings["RecoverPeriod"]);
        readonly int ReSendPeriod = int.Parse(ConfigurationManager.AppSettings["ReSendPeriod"]);
        readonly int MaxReSendTimes = int.Parse(ConfigurationManager.AppSettings["MaxReSendTimes"]);

        readonly int LenOfJmCompressFlag = 1;

        /// <summary>
        /// The package count and the package numbers travel as two bytes, which hold at most 65535.
        /// </summary>
        readonly int LenOfPackageNum = 2;//数据包编号字节数

        /// <summary>
        /// Object keys for the program and update completion events. The other events are keyed by
        /// the name of their LedCmdFlag, so CommonParse can find the handler from currentCmd.Flag
        /// alone.
        /// </summary>
        static readonly object EVENT_SEND_JM_COMPLETED = new object();

        static readonly object EVENT_UPDATE_COMPLETED = new object();
        static readonly object EVENT_PACKAGE_SEND_COMPLETED = new object();
        private EventHandlerList events;

        public event Action<int> PackageSendFinished
        {
            add
            {
                Events.AddHandler(EVENT_PACKAGE_SEND_COMPLETED, value);
            }
            remove
            {
                Events.RemoveHandler(EVENT_PACKAGE_SEND_COMPLETED, value);
            }
        }

        /// <summary>
        /// Raises PackageSendFinished with the acknowledged package number. The lookup is null when
        /// nobody subscribed, and nothing is raised once Canceled is set.
        /// </summary>
        private void OnPackageSendCompleted(int packageNum)
        {
            var func = Events[EVENT_PACKAGE_SEND_COMPLETED] as Action<int>;
            if (null != func && !Canceled)
            {
                func(packageNum);
            }
        }


        /// <summary>
        /// Raised by CommonParse, TimerTick or Cancel with the outcome of TimingBright.
        /// </summary>
        public event Action<LedCommunicationResultArgs> TimingBrightCompleted
        {
            add
            {
                Events.AddHandler(LedCmdFlag.给单元板发送定时亮灭屏.ToString(), value);
            }
            remove
            {
                Events.RemoveHandler(LedCmdFlag.给单元板发送定时亮灭屏.ToString(), value);
            }
        }


        public event Action<LedCommunicationResultArgs> SendProgramCompleted
        {
            add
            {
                Events.AddHandler(EVENT_SEND_JM_COMPLETED, value);
            }
            remove
            {
                Events.RemoveHandler(EVENT_SEND_JM_COMPLETED, value);
            }
        }

        public event Action<LedCommunicationResultArgs> CheckCardCompleted
        {
            add
            {
                Events.AddHandler(LedCmdFlag.给单元板发送检测卡.ToString(), value);
            }
            remove
            {
                Events.RemoveHandler(LedCmdFlag.给单元板发送检测卡.ToString(), value);
            }
        }

        public event Action<LedCommunicationResultArgs> AdjustTimeCompleted
        {
            add
            {
                Events.AddHandler(LedCmdFlag.给单元板发送校时信息.ToString(), value);
            }
            remove
            {
                Events.RemoveHandler(LedCmdFlag.给单元板发送校时信息.ToString(), value);
            }
        }

        public event Action<LedCommunicationResultArgs> SetMacCompleted
        {
            add
            {
                Events.AddHandler(LedCmdFlag.给单元板发送取Mac物理地址.ToString(), value);
            }
            remove
            {
                Events.RemoveHandler(LedCmdFlag.给单元板发送取Mac物理地址.ToString(), value);
            }
        }

        public event Action<LedCommunicationResultArgs> ReadCfgInfoCompleted
        {
            add
            {
                Events.AddHandler(LedCmdFlag.给单元板发送读硬件配置信息.ToString(), value);
            }
            remove
            {
                Events.RemoveHandler(LedCmdFlag.给单元板发送读硬件配置信息.ToString(), value);
            }
        }

        public event Action<LedCommunicationResultArgs> WriteInitCfgInfoCompleted;

        public event Action<LedCommunicationResultArgs> WriteCfgInfoCompleted
        {
            add
            {
                Events.AddHandler(LedCmdFlag.给单元板发送写硬件配置信息.ToString(), value);
            }
            remove
            {
                Events.RemoveHandler(LedCmdFlag.给单元板发送写硬件配置信息.ToString(), value);
            }
        }


        public event Action<LedCommunicationResultArgs> LightOnScreenCompleted
        {
            add
            {
                Events.AddHandler(LedCmdFlag.给单元板发送强制亮屏.ToString(), value);
            }
            remove
            {
                Events.RemoveHandler(LedCmdFlag.给单元板发送强制亮屏.ToString(), value);
            }
        }

        public event Action<LedCommunicationResultArgs> LightOffScreenCompleted
        {
            add
            {
                Events.AddHandler(LedCmdFlag.给单元板发送强制灭屏.ToString(), value);
            }
            remove
            {
                Events.RemoveHandler(LedCmdFlag.给单元板发送强制灭屏.ToString(), value);
            }
        }

        public event Action<LedCommunicationResultArgs> AdjustBrightCompleted
        {
            add
            {
                Events.AddHandler(LedCmdFlag.给单元板发送亮度调整.ToString(), value);
            }
            remove
            {
                Events.RemoveHandler(LedCmdFlag.给单元板发送亮度调整.ToString(), value);
            }
        }

        public event Action<LedCommunicationResultArgs> UpdateCompleted
        {
            add
            {
                Events.AddHandler(EVENT_UPDATE_COMPLETED, value);
            }
            remove
            {
                Events.RemoveHandler(EVENT_UPDATE_COMPLETED, value);
            }
        }

        public event Action<LedCommunicationResultArgs> RecoverCompleted
        {
            add
            {
                Events.AddHandler(LedCmdFlag.给单元板发送恢复.ToString(), value);
            }
            remove
            {
                Events.RemoveHandler(LedCmdFlag.给单元板发送恢复.ToString(), value);
            }
        }

        public event Action<LedCommunicationResultArgs> TimingPowerCompleted
        {
            add
            {
                Events.AddHandler(LedCmdFlag.给单元板发送定时开关机.ToString(), value);
            }
            remove
            {
                Events.RemoveHandler(LedCmdFlag.给单元板发送定时开关机.ToString(), value);
            }
        }


        public event Action<LedCommunicationResultArgs> ReadHardwareInfoCompleted
        {
            add
            {
                Events.AddHandler(LedCmdFlag.给单元板发送读取硬件信息.ToString(), value);
            }
            remove
            {
                Events.RemoveHandler(LedCmdFlag.给单元板发送读取硬件信息.ToString(), value);
            }
        }

        #region 构造函数
        /// <summary>
        /// All three timers start disabled, because their due time is Timeout.Infinite. Operations
        /// arm them with Change.
        /// </summary>
        public CardFunctionsV5()
        {
            cmdDictionary = new CmdDictionary("VELREVEL.CmdV5");
            timer = new Timer(TimerTick, null, Timeout.Infinite, TimeOut);
            recoverTimer = new Timer(RecoverTimerTick, null, Timeout.Infinite, RecoverPeriod);
            reSendTimer = new Timer(ReSendTimerTick, null, Timeout.Infinite, ReSendPeriod);

            readBuffer = new List<byte>();
        }
        #endregion

        #region 读取硬件型号
        /// <summary>
        /// Sends with no payload, lets CommonParse handle the reply, and leaves the timeout timer
        /// to report silence.
        /// </summary>
        public void ReadHardwareInfo(int fj)
        {
            // Handlers are added on every call and removed only when the operation completes.
            // Starting a second operation before the first ends leaves two handlers receiving the
            // same bytes.
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.给单元板发送读取硬件信息.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, null, 0, 0));
            timer.Change(TimeOut, TimeOut);
        }
        #endregion

        /// <summary>
        /// Waits up to 100 ms for SyncRoot. It returns false if the lock stays busy, and otherwise
        /// true, even when nothing was running.
        /// </summary>
        public bool Cancel()
        {
            bool result = Monitor.TryEnter(SyncRoot, 100);
            // currentCmd is null only before the first operation and is never cleared. After any
            // operation has run, this branch is taken and the last command's event is raised with
            // 发送方取消.
            if (result && null != currentCmd)
            {
                Canceled = true;
                // Stops all three timers before completing, so no new tick is scheduled for this
                // operation.
                timer.Change(-1, TimeOut);
                reSendTimer.Change(-1, ReSendPeriod);
                recoverTimer.Change(-1, RecoverPeriod);
                // Dispatches by currentCmd.Flag to unsubscribe the matching reply handler and
                // raise its event.
                CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.发送方取消, new ResultData("取消")));
            }

            if (result)
            {
                Monitor.Exit(SyncRoot);
            }
            return result;
        }

        #region 播放数据
        public string UPlayFileName
        {
            get { return "UPLAY.DAT"; }
        }

        /// <summary>
        /// Builds a data image from the card number bytes, eight date bytes, a broadcast
        /// write-configuration command, a package-ID command and the play data itself.
        /// FromUPlayData reads back only the card number and the date.
        /// </summary>
        public byte[] GetUPlayData(int fj, byte[] cardNo, DateTime dt, byte[] cfgData, byte[] playData)
        {
            List<byte> result = new List<byte>();
            result.AddRange(cardNo);
            // The year is split into century and remainder, so 2024 becomes 20 and 24. DayOfWeek
            // is stored as 0 for Sunday through 6 for Saturday.
            result.AddRange(new byte[]
                                {
                                    (byte) (dt.Year/100), 
                                    (byte) (dt.Year%100), 
                                    (byte) dt.Month,
                                    (byte) dt.Day,
                                    (byte) dt.Hour,
                                    (byte) dt.Minute,
                                    (byte) dt.Second,
                                    (byte) dt.DayOfWeek
                                });

            // Counts whole kilobytes of play data, rounded down: 5000 bytes give 4. The value is
            // sent as two bytes.
            var length = playData.Length / 1024;
            var lengthBytes = length.IntToBytes(2, DataType.高字节低字节);

            //生成加载成后的执行的动作，也就是校时、定设备编号、定亮度
            result.AddRange(cmdDictionary[LedCmdFlag.给单元板发送写硬件配置信息.ToString()].GenerateCmd(
                CmdHelperV5.BroadcastFj, cfgData, 0, cfgData.Length - 6));
            // The package-ID frame goes to fj. The configuration frame before it is broadcast and
            // carries all but the last six bytes of cfgData.
            result.AddRange(cmdDictionary[LedCmdFlag.给单元板发送标准包ID信息.ToString()].GenerateCmd(
                fj, lengthBytes, 0, lengthBytes.Length));

            result.AddRange(playData);

            return result.ToArray();
        }

        /// <summary>
        /// Expects an eight-byte card number followed by the eight date bytes. Bytes that do not
        /// form a valid date make the DateTime constructor throw.
        /// </summary>
        public UPlay5 FromUPlayData(byte[] data)
        {
            int offset = 0;
            UPlay5 result = new UPlay5();

            byte[] cardNo = new byte[8];
            Buffer.BlockCopy(data, offset, cardNo, 0, cardNo.Length);
            offset += cardNo.Length;
            result.CardNo = cardNo;

            // Rebuilds the year from century and remainder, so 20 and 24 give 2024.
            int year = data[offset++] * 100;
            year += data[offset++];
            byte month = data[offset++];
            byte day = data[offset++];
            byte hour = data[offset++];
            byte minute = data[offset++];
            byte second = data[offset++];
            byte week = data[offset++];

            result.DT = new DateTime(year, month, day, hour, minute, second);
            result.Week = (DayOfWeek)week;

            return result;
        }
        #endregion

        /// <summary>
        /// data must not be null, because its Length is read after CommonParse is already
        /// subscribed.
        /// </summary>
        public void TimingBright(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.给单元板发送定时亮灭屏.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, data, 0, data.Length));
            timer.Change(TimeOut, TimeOut);
        }

        public void CheckCard(int fj)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.给单元板发送检测卡.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, null, 0, 0));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// Broadcasts the recover command instead of addressing fj, yet replies are still parsed
        /// against fj. No timeout is armed: recoverTimer keeps rebroadcasting every RecoverPeriod
        /// until a correct reply arrives or Cancel stops it.
        /// </summary>
        public void Recover(int fj)
        {
            Canceled = false;
            comm.DataReceived += ParseReplyForRecover;
            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.给单元板发送恢复.ToString()];
            comm.Send(currentCmd.GenerateCmd(CmdHelperV5.BroadcastFj, null, 0, 0));
            recoverTimer.Change(RecoverPeriod, RecoverPeriod);
        }

        #region  更新
        /// <summary>
        /// Starts an update transfer by announcing the package count.
        /// ParseReplyForSendUpdatePackageCount begins sending packages once the count is
        /// acknowledged.
        /// </summary>
        public void Update(int fj, byte[] data)
        {
            Canceled = false;
            comm.DataReceived += ParseReplyForSendUpdatePackageCount;
            totalPackageCount = GetPackageCount(data);
            this.updateData = data;
            this.sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.给单元板发送单包升级包ID信息.ToString()];
            var bytes = totalPackageCount.IntToBytes(LenOfPackageNum, DataType.高字节低字节);
            comm.Send(currentCmd.GenerateCmd(sendFj, bytes, 0, bytes.Length));
            timer.Change(TimeOut, TimeOut);
        }
        #endregion

        public void TimingPower(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.给单元板发送定时开关机.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, data, 0, data.Length));
            timer.Change(TimeOut, TimeOut);
        }

        public void SetMac(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.给单元板发送取Mac物理地址.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, data, 0, data.Length));
            timer.Change(TimeOut, TimeOut);
        }

        public void AdjustBright(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.给单元板发送亮度调整.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, data, 0, data.Length));
            timer.Change(TimeOut, TimeOut);
        }

        public void LightOnScreen(int fj)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.给单元板发送强制亮屏.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, null, 0, 0));
            timer.Change(TimeOut, TimeOut);
        }

        public void LightOffScreen(int fj)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.给单元板发送强制灭屏.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, null, 0, 0));
            timer.Change(TimeOut, TimeOut);
        }

        public void AdjustTime(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.给单元板发送校时信息.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, data, 0, data.Length));
            timer.Change(TimeOut, TimeOut);
        }

        #region 发送节目
        /// <summary>
        /// Follows the same two-phase flow as Update, but packages are built as 节目包 with
        /// CompressFlag.压缩.
        /// </summary>
        public void SendProgram(int fj, byte[] data)
        {
            Canceled = false;
            comm.DataReceived += ParseReplyForSendJmPackageCount;
            totalPackageCount = GetPackageCount(data);
            this.playData = data;
            this.sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.给单元板发送标准包ID信息.ToString()];
            var bytes = totalPackageCount.IntToBytes(LenOfPackageNum, DataType.高字节低字节);
            comm.Send(currentCmd.GenerateCmd(fj, bytes, 0, bytes.Length));
            timer.Change(TimeOut, TimeOut);
        }
        #endregion

        public void WriteCfgInfo(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.给单元板发送写硬件配置信息.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, data, 0, data.Length));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// checkCfgProc replaces the command's own parser for this reply. It is stored before
        /// subscribing, so CfgInfoReceived can use it on the first chunk.
        /// </summary>
        public void ReadCfgInfo(int fj, VELREVEL.Common.Func<byte[], LedCmdParseResult> checkCfgProc)
        {
            this.checkCfgProc = checkCfgProc;
            comm.DataReceived += CfgInfoReceived;
            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.给单元板发送读硬件配置信息.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, null, 0, 0));
            timer.Change(TimeOut, TimeOut);
        }

        private VELREVEL.Common.Func<byte[], LedCmdParseResult> checkCfgProc;

        /// <summary>
        /// Judges the whole buffer collected so far with checkCfgProc. On completion it passes the
        /// raw buffer, not an echo payload, to the event.
        /// </summary>
        private void CfgInfoReceived(byte[] obj)
        {
            timer.Change(-1, TimeOut);
            readBuffer.AddRange(obj);
            var result = checkCfgProc(readBuffer.ToArray());
            var eventInvokProc = Events[currentCmd.Flag.ToString()] as Action<LedCommunicationResultArgs>;
            CommonComplete(result, readBuffer.ToArray(), CfgInfoReceived, eventInvokProc);
        }

        #region 事件响应函数

        /// <summary>
        /// 发送升级，响应答复帧
        /// </summary>
        private void ParseReplyForSendUpdatePackageCount(byte[] data)
        {
            // Stops the timeout before parsing. Every path below either re-arms it or ends the
            // operation.
            timer.Change(-1, TimeOut);
            byte[] echoData = null;
            LedCmdParseResult aiRet;
            byte[] packageData;
            int dataNum, checkSum;
            // A cancel seen here ends the update with 发送方取消 before any received bytes are
            // examined.
            if (Canceled)
            {
                CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.发送方取消, null),
                    ParseReplyForSendUpdatePackageCount,
                    Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                return;
            }
            readBuffer.AddRange(data);
            // An incomplete reply falls to CommonComplete below with 暂未处理完成, which re-arms the
            // timeout and keeps both the buffer and this handler.
            aiRet = currentCmd.ParseReply(sendFj, readBuffer.ToArray(), ref echoData, ref readFj);
            if (aiRet == LedCmdParseResult.应答正确)
            {
                readBuffer.Clear();
                // The handler is swapped before the first package is sent, so that package's
                // acknowledgement reaches ParseReplyForSendUpdatePackage.
                comm.DataReceived -= ParseReplyForSendUpdatePackageCount;
                comm.DataReceived += ParseReplyForSendUpdatePackage;
                currentCmd = cmdDictionary[LedCmdFlag.给单元板发送升级数据域.ToString()];
                // Packages are numbered from 1, and the board acknowledges each one by its number.
                packageNum = 1;
                packageData = BITools.GetPackageData(PackageType.升级包, CompressFlag.没有压缩, playData, updateData, packageNum, PackageSize,
                    out dataNum, out checkSum);
                reSendData = CmdHelperV5.GeneratePackageCmd(packageNum, packageData, dataNum, checkSum);
                comm.Send(reSendData);
                timer.Change(TimeOut, TimeOut);
                // The resend timer runs alongside the timeout: if no answer comes within
                // ReSendPeriod, the same frame goes out again.
                reSendTimer.Change(ReSendPeriod, ReSendPeriod);
            }
            else
            {
                CommonComplete(aiRet, echoData,
                    ParseReplyForSendUpdatePackageCount,
                    Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
            }
        }

        /// <summary>
        /// 发送节目，响应答复
        /// </summary>
        private void ParseReplyForSendJmPackageCount(byte[] data)
        {
            // Holding SyncRoot here keeps Cancel from running while this reply is processed.
            lock (SyncRoot)
            {
                timer.Change(-1, TimeOut);
                byte[] echoData = null;
                LedCmdParseResult aiRet;
                byte[] packageData;
                int dataNum, checkSum;
                if (Canceled)
                {
                    CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.发送方取消, null),
                        ParseReplyForSendJmPackageCount,
                        Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                    return;
                }
                readBuffer.AddRange(data);
                aiRet = currentCmd.ParseReply(sendFj, readBuffer.ToArray(), ref echoData, ref readFj);
                if (aiRet == LedCmdParseResult.应答正确)
                {
                    readBuffer.Clear();
                    comm.DataReceived -= ParseReplyForSendJmPackageCount;
                    comm.DataReceived += ParseReplyForSendJmPackage;
                    currentCmd = cmdDictionary[LedCmdFlag.给单元板发送标准包数据域.ToString()];
                    packageNum = 1;
                    packageData = BITools.GetPackageData(PackageType.节目包, CompressFlag.压缩, playData, updateData, packageNum, PackageSize,
                        out dataNum, out checkSum);
                    reSendData = CmdHelperV5.GeneratePackageCmd(packageNum, packageData, dataNum, checkSum);
                    comm.Send(reSendData);
                    timer.Change(TimeOut, TimeOut);
                    reSendTimer.Change(ReSendPeriod, ReSendPeriod);
                }
                else
                {
                    CommonComplete(aiRet, echoData,
                        ParseReplyForSendJmPackageCount,
                        Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                }
            }
        }

        /// <summary>
        /// 发送升级，响应单包答复
        /// </summary>
        private void ParseReplyForSendUpdatePackage(byte[] data)
        {
            // Both timers stop on any incoming bytes, even a partial reply. The 暂未处理完成 branch
            // restarts only the timeout, so resends pause until the reply completes or times out.
            timer.Change(-1, TimeOut);
            reSendTimer.Change(-1, ReSendPeriod);
            byte[] echoData;
            LedCmdParseResult aiRet;
            int pacNum;
            byte[] datTemp;
            int dataNum, checkSum;
            if (Canceled)
            {
                CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.发送方取消, null),
                    ParseReplyForSendUpdatePackage,
                    Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                return;
            }
            readBuffer.AddRange(data);
            // The package reply parser puts the acknowledged package number in the first two bytes
            // of echoData.
            aiRet = CmdHelperV5.ParseBagNumReply(sendFj, readBuffer.ToArray(), out echoData, out readFj);
            switch (aiRet)
            {
                case LedCmdParseResult.应答正确:
                    readBuffer.Clear();
                    pacNum = BITools.BytesToInt(echoData, 0, LenOfPackageNum,
                                                                  DataType.高字节低字节);
                    // Progress is reported before the completion check, so the final package also
                    // raises PackageSendFinished.
                    OnPackageSendCompleted(pacNum);
                    // Each successful package resets the shared retry budget for the next one.
                    reSendTimes = 0;
                    // With 3 packages, an acknowledgement for 1 or 2 sends the next one, an
                    // acknowledgement for 3 finishes, and an acknowledgement for 4 is treated as
                    // an error.
                    if (pacNum == totalPackageCount)
                    {
                        CommonComplete(
                            new LedCommunicationResultArgs(LedCommunicationResult.正常完成,
                                                            new ResultData(aiRet.GetEnumDescription())),
                                                            ParseReplyForSendUpdatePackage,
                                                            Events[EVENT_UPDATE_COMPLETED] as
                                                            Action<LedCommunicationResultArgs>);
                    }
                    else if (pacNum < totalPackageCount)
                    {
                        packageNum = pacNum + 1;
                        datTemp = BITools.GetPackageData(PackageType.升级包, CompressFlag.没有压缩, playData, updateData, packageNum, PackageSize, out dataNum, out checkSum);
                        reSendData = CmdHelperV5.GeneratePackageCmd(packageNum, datTemp, dataNum, checkSum);
                        comm.Send(reSendData);
                        timer.Change(TimeOut, TimeOut);
                        reSendTimer.Change(ReSendPeriod, ReSendPeriod);
                    }
                    else
                    {
                        // A package number beyond the count was never sent, so the transfer ends
                        // as an error.
                        CommonComplete(
                            new LedCommunicationResultArgs(
                                LedCommunicationResult.通讯错误或显示单元板有错误,
                                new ResultData("通讯过程中收到了错误的数据包号！")),
                            ParseReplyForSendUpdatePackage,
                            Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                    }
                    break;
                // The reply names the package that failed its check, and that package is sent
                // again rather than packageNum.
                case LedCmdParseResult.CRC校验错误:
                    readBuffer.Clear();
                    pacNum = BITools.BytesToInt(echoData, 0, LenOfPackageNum,
                                                                  DataType.高字节低字节);
                    if (pacNum <= totalPackageCount)
                    {
                        // The test is <=. With MaxReSendTimes of 3, a package may be resent while
                        // the counter reads 0 to 3, which is four times, before the transfer
                        // fails. Timer resends add to the same counter.
                        if (reSendTimes <= MaxReSendTimes)
                        {
                            packageNum = pacNum;
                            reSendTimes++;
                            datTemp = BITools.GetPackageData(PackageType.升级包, CompressFlag.没有压缩, playData, updateData, packageNum, PackageSize, out dataNum, out checkSum);
                            reSendData = CmdHelperV5.GeneratePackageCmd(packageNum, datTemp, dataNum, checkSum);
                            comm.Send(reSendData);
                            timer.Change(TimeOut, TimeOut);
                            reSendTimer.Change(ReSendPeriod, ReSendPeriod);
                        }
                        else
                        {
                            CommonComplete(
                            new LedCommunicationResultArgs(
                                LedCommunicationResult.通讯错误或显示单元板有错误,
                                new ResultData("重发次数用完！")),
                            ParseReplyForSendUpdatePackage,
                            Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                        }
                    }
                    else
                    {
                        CommonComplete(
                            new LedCommunicationResultArgs(
                                LedCommunicationResult.通讯错误或显示单元板有错误,
                                new ResultData("通讯过程中收到了错误的数据包号！")),
                            ParseReplyForSendUpdatePackage,
                            Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                    }
                    break;
                // On a partial reply the bytes stay in readBuffer and the timeout restarts, but
                // reSendTimer stays stopped.
                case LedCmdParseResult.暂未处理完成:
                    timer.Change(TimeOut, TimeOut);
                    break;
                // Any other parser result ends the update through CommonComplete's mapping to
                // 通讯错误或显示单元板有错误.
                default:
                    CommonComplete(aiRet, echoData,
                               ParseReplyForSendUpdatePackage,
                               Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                    break;
            }
        }


        /// <summary>
        /// 发送节目，响应单包答复
        /// </summary>
        private void ParseReplyForSendJmPackage(byte[] data)
        {
            // Follows the same flow as ParseReplyForSendUpdatePackage, but uses compressed 节目包
            // packages and EVENT_SEND_JM_COMPLETED, and holds SyncRoot throughout.
            lock (SyncRoot)
            {
                timer.Change(-1, TimeOut);
                reSendTimer.Change(-1, ReSendPeriod);
                byte[] echoData;
                LedCmdParseResult aiRet;
                int pacNum;
                byte[] datTemp;
                int dataNum, checkSum;
                if (Canceled)
                {
                    CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.发送方取消, null),
                        ParseReplyForSendJmPackage,
                        Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                    return;
                }
                readBuffer.AddRange(data);
                aiRet = CmdHelperV5.ParseBagNumReply(sendFj, readBuffer.ToArray(), out echoData, out readFj);
                switch (aiRet)
                {
                    case LedCmdParseResult.应答正确:
                        readBuffer.Clear();
                        pacNum = BITools.BytesToInt(echoData, 0, LenOfPackageNum,
                                                                      DataType.高字节低字节);
                        OnPackageSendCompleted(pacNum);
                        reSendTimes = 0;
                        if (pacNum == totalPackageCount)
                        {
                            CommonComplete(
                                new LedCommunicationResultArgs(LedCommunicationResult.正常完成,
                                                                new ResultData(aiRet.GetEnumDescription())),
                                                                ParseReplyForSendJmPackage,
                                                                Events[EVENT_SEND_JM_COMPLETED] as
                                                                Action<LedCommunicationResultArgs>);
                        }
                        else if (pacNum < totalPackageCount)
                        {
                            packageNum = pacNum + 1;
                            datTemp = BITools.GetPackageData(PackageType.节目包, CompressFlag.压缩, playData, updateData, packageNum, PackageSize, out dataNum, out checkSum);
                            reSendData = CmdHelperV5.GeneratePackageCmd(packageNum, datTemp, dataNum, checkSum);
                            comm.Send(reSendData);
                            timer.Change(TimeOut, TimeOut);
                            reSendTimer.Change(ReSendPeriod, ReSendPeriod);
                        }
                        else
                        {
                            CommonComplete(
                                new LedCommunicationResultArgs(
                                    LedCommunicationResult.通讯错误或显示单元板有错误,
                                    new ResultData("通讯过程中收到了错误的数据包号！")),
                                ParseReplyForSendJmPackage,
                                Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                        }
                        break;
                    case LedCmdParseResult.CRC校验错误:
                        readBuffer.Clear();
                        pacNum = BITools.BytesToInt(echoData, 0, LenOfPackageNum,
                                                                      DataType.高字节低字节);
                        if (pacNum <= totalPackageCount)
                        {
                            if (reSendTimes <= MaxReSendTimes)
                            {
                                packageNum = pacNum;
                                reSendTimes++;
                                datTemp = BITools.GetPackageData(PackageType.节目包, CompressFlag.压缩, playData, updateData, packageNum, PackageSize, out dataNum, out checkSum);
                                reSendData = CmdHelperV5.GeneratePackageCmd(packageNum, datTemp, dataNum, checkSum);
                                comm.Send(reSendData);
                                timer.Change(TimeOut, TimeOut);
                                reSendTimer.Change(ReSendPeriod, ReSendPeriod);
                            }
                            else
                            {
                                CommonComplete(
                                new LedCommunicationResultArgs(
                                    LedCommunicationResult.通讯错误或显示单元板有错误,
                                    new ResultData("重发次数用完！")),
                                ParseReplyForSendJmPackage,
                                Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                            }
                        }
                        else
                        {
                            CommonComplete(
                                new LedCommunicationResultArgs(
                                    LedCommunicationResult.通讯错误或显示单元板有错误,
                                    new ResultData("通讯过程中收到了错误的数据包号！")),
                                ParseReplyForSendJmPackage,
                                Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                        }
                        break;
                    case LedCmdParseResult.暂未处理完成:
                        timer.Change(TimeOut, TimeOut);
                        break;
                    default:
                        CommonComplete(aiRet, echoData,
                                       ParseReplyForSendJmPackage,
                                       Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                        break;
                }
            }
        }

        #endregion

        #region 工具方法

        /// <summary>
        /// Ceiling division: with a PackageSize of 512, 1300 bytes give (1300 + 511) / 512 = 3
        /// packages. Empty data gives 0, and a PackageSize of 0 throws DivideByZeroException.
        /// </summary>
        private int GetPackageCount(byte[] data)
        {
            return (data.Length + PackageSize - 1) / PackageSize;
        }

        /// <summary>
        /// Must be called before any operation, since every operation subscribes to and sends
        /// through comm. Handlers still attached to a previous comm stay there.
        /// </summary>
        public void SetCommunication(CommunicationBase comm)
        {
            this.comm = comm;
        }

        private void ParseReplyForRecover(byte[] obj)
        {
            // Stops the periodic rebroadcast while this reply is judged.
            recoverTimer.Change(-1, RecoverPeriod);
            byte[] echoData = null;
            LedCmdParseResult aiRet;
            if (Canceled)
            {
                CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.发送方取消, new ResultData("取消")),
                    ParseReplyForRecover,
                    Events[currentCmd.Flag.ToString()] as Action<LedCommunicationResultArgs>);
                return;
            }
            readBuffer.AddRange(obj);
            aiRet = currentCmd.ParseReply(sendFj, readBuffer.ToArray(), ref echoData, ref readFj);
            // Any result other than a correct reply, including a partial one, discards the buffer
            // and fires recoverTimer at once with due time 0. Recovery therefore retries
            // immediately and then every RecoverPeriod.
            if (aiRet != LedCmdParseResult.应答正确)
            {
                readBuffer.Clear();
                recoverTimer.Change(0, RecoverPeriod);
            }
            else
            {

                CommonComplete(aiRet, echoData,
                    ParseReplyForRecover,
                    Events[currentCmd.Flag.ToString()] as Action<LedCommunicationResultArgs>);
            }
        }

        /// <summary>
        /// Shared handler for single-reply commands. It stops the timeout, parses the collected
        /// bytes with currentCmd, and picks the event registered under the command's flag name.
        /// </summary>
        private void CommonParse(byte[] obj)
        {
            timer.Change(-1, TimeOut);
            readBuffer.AddRange(obj);
            byte[] echoData = null;
            var result = currentCmd.ParseReply(sendFj, readBuffer.ToArray(), ref echoData, ref readFj);
            var eventInvokProc = Events[currentCmd.Flag.ToString()] as Action<LedCommunicationResultArgs>;
            CommonComplete(result, echoData, CommonParse, eventInvokProc);
        }

        /// <summary>
        /// Maps a parser result to an outcome: a correct reply becomes 正常完成, 暂未处理完成 keeps waiting,
        /// and any other result becomes 通讯错误或显示单元板有错误. eventInvokProc is called without a null
        /// check, so a handler must be attached to the event before the operation starts. Otherwise
        /// a NullReferenceException is thrown after the buffer is cleared and the handler
        /// unsubscribed.
        /// </summary>
        private void CommonComplete(LedCmdParseResult result, byte[] data, Action<byte[]> commUnregisterProc, Action<LedCommunicationResultArgs> eventInvokProc)
        {
            switch (result)
            {
                case LedCmdParseResult.应答正确:
                    readBuffer.Clear();
                    comm.DataReceived -= commUnregisterProc;
                    eventInvokProc(new LedCommunicationResultArgs(LedCommunicationResult.正常完成, new ResultData(result.GetEnumDescription(), data)));
                    break;
                // Keeps readBuffer and the subscription, so the next chunk is appended and parsed
                // together with these bytes.
                case LedCmdParseResult.暂未处理完成:
                    timer.Change(TimeOut, TimeOut);
                    break;
                case LedCmdParseResult.收到错误的指令:
                case LedCmdParseResult.信息处理有错误:
                case LedCmdParseResult.CRC校验错误:
                case LedCmdParseResult.设备错误或不存在:
                case LedCmdParseResult.设备未安装:
                case LedCmdParseResult.包号错误:
                case LedCmdParseResult.收到错误的返送指令:
                    readBuffer.Clear();
                    comm.DataReceived -= commUnregisterProc;
                    eventInvokProc(new LedCommunicationResultArgs(LedCommunicationResult.通讯错误或显示单元板有错误, new ResultData(result.GetEnumDescription(), data)));
                    break;
                // Results not listed above carry their enum name in the message.
                default:
                    readBuffer.Clear();
                    comm.DataReceived -= commUnregisterProc;
                    eventInvokProc(new LedCommunicationResultArgs(LedCommunicationResult.通讯错误或显示单元板有错误, new ResultData(("状态位不合法：" + result.ToString()), data)));
                    break;
            }
        }

        #endregion

        #region 定时器响应

        /// <summary>
        /// Runs on a thread-pool thread after TimeOut ms with no accepted reply. It stops itself
        /// and the resend timer, then ends whatever operation currentCmd names with 发送方超时.
        /// </summary>
        private void TimerTick(object state)
        {
            timer.Change(-1, TimeOut);
            reSendTimer.Change(-1, ReSendPeriod);
            var result = new LedCommunicationResultArgs(LedCommunicationResult.发送方超时, new ResultData("通讯超时！"));
            CommonComplete(result);
        }

        /// <summary>
        /// Rebroadcasts the recover command every RecoverPeriod without counting attempts. It stops
        /// only when ParseReplyForRecover sees a correct reply or Cancel stops it.
        /// </summary>
        private void RecoverTimerTick(object state)
        {
            comm.Send(currentCmd.GenerateCmd(CmdHelperV5.BroadcastFj, null, 0, 0));
        }

        /// <summary>
        /// Each tick restarts the timeout, so while resends continue the timeout fires only if
        /// TimeOut is shorter than ReSendPeriod. Otherwise the retry limit below is what ends a
        /// silent transfer.
        /// </summary>
        private void ReSendTimerTick(object state)
        {
            timer.Change(TimeOut, TimeOut);
            if (Canceled)
            {
                reSendTimer.Change(-1, ReSendPeriod);
                // Only the program-send flags are handled here. For an update transfer that is
                // cancelled, nothing completes from this tick, and the
                // flow ends through TimerTick or the next reply instead.
                switch (currentCmd.Flag)
                {
                    case LedCmdFlag.给单元板发送标准包数据域:
                        CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.发送方取消, null),
                            ParseReplyForSendJmPackage,
                            Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                        break;
                    case LedCmdFlag.给单元板发送标准包ID信息:
                        CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.发送方取消, null),
                            ParseReplyForSendJmPackageCount,
                            Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                        break;
                }
            }
            else if (reSendTimes > MaxReSendTimes)
            {
                reSendTimer.Change(-1, ReSendPeriod);
                timer.Change(-1, TimeOut);
                switch (currentCmd.Flag)
                {
                    case LedCmdFlag.给单元板发送标准包数据域:
                        CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.通讯错误或显示单元板有错误, new ResultData("重发次数用完，依然未收到答复！")),
                            ParseReplyForSendJmPackage,
                            Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                        break;
                    case LedCmdFlag.给单元板发送标准包ID信息:
                        CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.通讯错误或显示单元板有错误, new ResultData("重发次数用完，依然未收到答复！")),
                            ParseReplyForSendJmPackageCount,
                            Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                        break;
                    case LedCmdFlag.给单元板发送升级数据域:
                        CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.通讯错误或显示单元板有错误, new ResultData("重发次数用完，依然未收到答复！")),
                            ParseReplyForSendUpdatePackage,
                            Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                        break;
                }
            }
            else
            {
                // Sends the exact last frame again, leaving packageNum unchanged.
                comm.Send(reSendData);
                reSendTimes++;
            }
        }

        /// <summary>
        /// Ends an operation without parsing: it clears the buffer, unsubscribes the given handler,
        /// and raises the event only if someone listens. It does not stop any timer, so callers
        /// that need timers stopped must do it first.
        /// </summary>
        private void CommonComplete(LedCommunicationResultArgs result, Action<byte[]> commUnregisterProc, Action<LedCommunicationResultArgs> eventInvokProc)
        {
            readBuffer.Clear();
            comm.DataReceived -= commUnregisterProc;
            if (null != eventInvokProc)
            {
                eventInvokProc(result);
            }
        }

        /// <summary>
        /// Used by TimerTick and Cancel, which know only the outcome. currentCmd.Flag picks the
        /// reply handler to unsubscribe and the event to raise; the default case covers the
        /// commands handled by CommonParse.
        /// </summary>
        private void CommonComplete(LedCommunicationResultArgs result)
        {
            Action<LedCommunicationResultArgs> eventInvokProc;
            switch (currentCmd.Flag)
            {
                case LedCmdFlag.给单元板发送标准包数据域:
                    CommonComplete(result, ParseReplyForSendJmPackage, Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                    break;
                case LedCmdFlag.给单元板发送标准包ID信息:
                    CommonComplete(result, ParseReplyForSendJmPackageCount, Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                    break;
                #region 更新
                case LedCmdFlag.给单元板发送单包升级包ID信息:
                    CommonComplete(result, ParseReplyForSendUpdatePackageCount,
                                   Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                    break;
                case LedCmdFlag.给单元板发送升级数据域:
                    CommonComplete(result, ParseReplyForSendUpdatePackage,
                                    Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                    break;
                #endregion
                // Configuration reads are received by CfgInfoReceived, not CommonParse, so they
                // need their own case to unsubscribe the right handler.
                case LedCmdFlag.给单元板发送读硬件配置信息:
                    eventInvokProc = Events[currentCmd.Flag.ToString()] as Action<LedCommunicationResultArgs>;
                    CommonComplete(result, CfgInfoReceived, eventInvokProc);
                    break;
                case LedCmdFlag.给单元板发送恢复:
                    eventInvokProc = Events[currentCmd.Flag.ToString()] as Action<LedCommunicationResultArgs>;
                    CommonComplete(result, 
                        ParseReplyForRecover,
                        eventInvokProc);
                    break;
                default:
                    eventInvokProc = Events[currentCmd.Flag.ToString()] as Action<LedCommunicationResultArgs>;
                    CommonComplete(result, CommonParse, eventInvokProc);
                    break;
            }
        }

        #endregion
    }
}
