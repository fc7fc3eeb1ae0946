/*
 * Drives a single LED controller card over a CommunicationBase link, with one request in flight at
 * a time. Each command method subscribes a reply parser to comm.DataReceived, records the frame
 * number and current command in shared fields, sends a CmdHelperV6 frame and arms a timer. Reply
 * fragments collect in readBuffer until CmdHelperV6.ParseReply returns a verdict; the parser then
 * unsubscribes itself and raises the event keyed by that command. Programs and firmware go out as
 * a package-count frame followed by numbered packages, each acknowledged by the card. Multi-step
 * jobs are queued for GroupCmdHelper as method and event pairs looked up by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using VELREVEL.Cmd;
using VELREVEL.Common;
using VELREVEL.Communication;
using VELREVEL.CmdV6;
using LEDTools;

namespace VELREVEL.CardFunctions
{
    /// <summary>
    /// All command state lives in instance fields shared by every method, so starting a second
    /// command before the first reports completion overwrites currentCmd, sendFj and the buffer
    /// while the first parser stays subscribed. Callers therefore have to wait for a completion
    /// event before issuing the next command.
    /// </summary>
    public class CardFunctionsV6 : ICardFunction
    {
        /// <summary>
        /// Link used for every send and for every reply subscription. SetCommunication must run
        /// before any command, because each command method dereferences it straight away.
        /// </summary>
        private CommunicationBase comm;
        /// <summary>
        /// Number of PackageSize-byte packages in the current program or update image. A package
        /// parser treats an acknowledged index equal to this value minus one as the end of the
        /// transfer.
        /// </summary>
        private int totalPackageCount;
        /// <summary>
        /// One-shot reply timeout of TimeOut ms. When it fires, TimerTick reports TimeOut for
        /// currentCmd. It is re-armed after each send and after each partial reply.
        /// </summary>
        private Timer timer;
        /// <summary>
        /// Repeats the factory-reset frame every RecoverPeriod ms until a reply parses or the
        /// operation is canceled.
        /// </summary>
        private Timer recoverTimer;
        /// <summary>
        /// Periodically resends reSendData. Only ReadWifiUserPsw and the program package transfer
        /// arm it.
        /// </summary>
        private Timer reSendTimer;
        /// <summary>
        /// Program image that GetPackageData slices into packages. Update images are kept
        /// separately in updateData.
        /// </summary>
        private byte[] playData;
        private byte[] updateData;
        /// <summary>
        /// Last frame sent through the resend path. ReSendTimerTick sends exactly these bytes
        /// again.
        /// </summary>
        private byte[] reSendData;
        /// <summary>
        /// Frame number of the outgoing request. ParseReply receives it with each reply, and the
        /// replies to every later package use the same value.
        /// </summary>
        private int sendFj;
        private int readFj;
        /// <summary>
        /// Index of the package that GetPackageData cuts next. It starts at 0 and is set from the
        /// index the card acknowledges.
        /// </summary>
        private int packageNum;
        /// <summary>
        /// Counter shared by timer-driven resends and PackageNumError resends, so both kinds count
        /// toward the same limit. It is reset to 0 on every acknowledged package.
        /// </summary>
        private int reSendTimes;
        /// <summary>
        /// Selects the parser to unsubscribe and the event to raise in CommonComplete and
        /// CommonParse, and tells ParseReply which reply to expect.
        /// </summary>
        private LedCmdFlag currentCmd;
        /// <summary>
        /// Holds reply fragments across DataReceived calls until ParseReply stops returning
        /// NotComplete. Every completion path clears it, so the next command starts with an empty
        /// buffer.
        /// </summary>
        private List<byte> readBuffer;
        /// <summary>
        /// Screen colour, width and height expected by GroupSendJM; CheckColorAndSizeBeforeSendJM
        /// compares the card's configuration against these three.
        /// </summary>
        private ColorType color;
        private int width;
        private int height;
        /// <summary>
        /// Card number stored by WriteCfg and compared by CheckSameTypeCard against the number the
        /// card reports.
        /// </summary>
        private string cardNo;
        private bool canceled;
        /// <summary>
        /// Set when comm.Send throws. Send has already reported the failure, and the caller arms
        /// the timer right after Send. This flag makes the resulting TimerTick return quietly
        /// instead of raising a second completion.
        /// </summary>
        private bool sendFailed;
        /// <summary>
        /// Transfer settings: package size in bytes, timeout and periods in milliseconds, and the
        /// resend limit. InitByAppSettings fills them.
        /// </summary>
        private int PackageSize;
        private int TimeOut;
        private int RecoverPeriod;
        private int ReSendPeriod;
        private int MaxReSendTimes;
        /// <summary>
        /// Created lazily by the Events property on first use.
        /// </summary>
        private EventHandlerList events;

        /// <summary>
        /// Lock taken by the package-transfer parsers and by Cancel, so a cancel cannot change
        /// state in the middle of handling one reply.
        /// </summary>
        private object SyncRoot = new object();
        /// <summary>
        /// Written into the program count frame. It also decides in GetPackageData whether program
        /// packages are compressed. It starts as None.
        /// </summary>
        private CompressFlag compressFlag = CompressFlag.None;
        /// <summary>
        /// Byte widths of the compress flag in the count frame and of the data-length field in each
        /// package header.
        /// </summary>
        private readonly int LenOfJmCompressFlag = 1;
        private readonly int LenOfPackageDataLen = 2;

        /// <summary>
        /// Static keys for EventHandlerList entries that are not tied to one LedCmdFlag.
        /// Per-command events use the flag's name string as their key instead.
        /// </summary>
        private static readonly object EVENT_WRITE_CFG_COMPLETE = new object();
        private static readonly object EVENT_TOTAL_PACKAGE_COUNT_CHANGE = new object();
        private static readonly object EVENT_GROUP_SEND_JM_COMPLETE = new object();
        private static readonly object EVENT_SEND_JM_COMPLETED = new object();
        private static readonly object EVENT_UPDATE_COMPLETED = new object();
        private static readonly object EVENT_PACKAGE_SEND_COMPLETED = new object();
        private static readonly object EVENT_READ_CFG_COMPLETE = new object();

        /// <summary>
        /// Creates the handler list on first access, so adding or raising an event never meets a
        /// null list.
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
        /// When true, ReadCfg, WriteCfg and GroupSendJM start with a Wi-Fi password read that
        /// CheckWifiUserPSW compares against SoftWifiUserPSW.
        /// </summary>
        public bool NeedReadUserPSW { get; set; }

        /// <summary>
        /// Password expected from the card. A null value matches a reply that carried no data,
        /// since CheckWifiUserPSW leaves its decoded string null in that case.
        /// </summary>
        public string SoftWifiUserPSW { get; set; }

        /// <summary>
        /// The setter raises TotalPackageCountChange on every assignment, even when the value does
        /// not change. SendProgram and Update assign it before the first frame goes out.
        /// </summary>
        public int TotalPackageCount
        {
            get
            {
                return totalPackageCount;
            }
            set
            {
                totalPackageCount = value;
                // The handler reads the value back through the getter, so the field must be
                // assigned first, as it is here.
                OnTotalPackageCountChange();
            }
        }

        /// <summary>
        /// The group events receive one result per step that GroupCmdHelper ran, in the order the
        /// steps were queued.
        /// </summary>
        public event Action<IEnumerable<CmdCommResult>> ReadCfgComplete
        {
            add { Events.AddHandler(EVENT_READ_CFG_COMPLETE, value); }
            remove { Events.RemoveHandler(EVENT_READ_CFG_COMPLETE, value); }
        }

        public event Action<IEnumerable<CmdCommResult>> WriteCfgComplete
        {
            add { Events.AddHandler(EVENT_WRITE_CFG_COMPLETE, value); }
            remove { Events.RemoveHandler(EVENT_WRITE_CFG_COMPLETE, value); }
        }

        public event Action<IEnumerable<CmdCommResult>> GroupSendJMComplete
        {
            add { Events.AddHandler(EVENT_GROUP_SEND_JM_COMPLETE, value); }
            remove { Events.RemoveHandler(EVENT_GROUP_SEND_JM_COMPLETE, value); }
        }

        public event Action<int> TotalPackageCountChange
        {
            add { Events.AddHandler(EVENT_TOTAL_PACKAGE_COUNT_CHANGE, value); }
            remove { Events.RemoveHandler(EVENT_TOTAL_PACKAGE_COUNT_CHANGE, value); }
        }

        public event Action<LedCommunicationResultArgs> SendProgramCompleted
        {
            add { Events.AddHandler(EVENT_SEND_JM_COMPLETED, value); }
            remove { Events.RemoveHandler(EVENT_SEND_JM_COMPLETED, value); }
        }

        /// <summary>
        /// Each per-command event is stored under LedCmdFlag.ToString(), the same key that
        /// CommonParse and CommonComplete build from currentCmd. A new command must register its
        /// event under its own flag name, or its results are never raised.
        /// </summary>
        public event Action<LedCommunicationResultArgs> CheckCardCompleted
        {
            add { Events.AddHandler(LedCmdFlag.CheckCard.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.CheckCard.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> AdjustTimeCompleted
        {
            add { Events.AddHandler(LedCmdFlag.AdjustTime.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.AdjustTime.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> ReadCfgInfoCompleted
        {
            add { Events.AddHandler(LedCmdFlag.ReadCfgInfo.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.ReadCfgInfo.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> WriteInitCfgInfoCompleted
        {
            add { Events.AddHandler(LedCmdFlag.WriteInitCfgInfo.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.WriteInitCfgInfo.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> WriteCfgInfoCompleted
        {
            add { Events.AddHandler(LedCmdFlag.WriteCfgInfo.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.WriteCfgInfo.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> LightOnScreenCompleted
        {
            add { Events.AddHandler(LedCmdFlag.LightOnScreen.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.LightOnScreen.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> LightOffScreenCompleted
        {
            add { Events.AddHandler(LedCmdFlag.LightOffScreen.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.LightOffScreen.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> AdjustBrightCompleted
        {
            add { Events.AddHandler(LedCmdFlag.AdjustBright.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.AdjustBright.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> WriteHardwareInfoCompleted
        {
            add { Events.AddHandler(LedCmdFlag.WriteHardwareInfo.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.WriteHardwareInfo.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> ReadHardwareInfoCompleted
        {
            add { Events.AddHandler(LedCmdFlag.ReadHardwareInfo.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.ReadHardwareInfo.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> UpdateCompleted
        {
            add { Events.AddHandler(EVENT_UPDATE_COMPLETED, value); }
            remove { Events.RemoveHandler(EVENT_UPDATE_COMPLETED, value); }
        }

        public event Action<LedCommunicationResultArgs> RecoverCompleted
        {
            add { Events.AddHandler(LedCmdFlag.RecoverFactory.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.RecoverFactory.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> TimingPowerCompleted
        {
            add { Events.AddHandler(LedCmdFlag.TimingPower.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.TimingPower.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> TimingBrightCompleted
        {
            add { Events.AddHandler(LedCmdFlag.TimingBright.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.TimingBright.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> ReadTimeCompleted
        {
            add { Events.AddHandler(LedCmdFlag.ReadTime.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.ReadTime.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> TestScreenCompleted
        {
            add { Events.AddHandler(LedCmdFlag.TestScreen.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.TestScreen.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> WriteScanCfgInfoCompleted
        {
            add { Events.AddHandler(LedCmdFlag.WriteScanCfgInfo.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.WriteScanCfgInfo.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> ReadScanCfgInfoCompleted
        {
            add { Events.AddHandler(LedCmdFlag.ReadScanCfgInfo.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.ReadScanCfgInfo.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> ReadTimingPowerCompleted
        {
            add { Events.AddHandler(LedCmdFlag.ReadTimingPower.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.ReadTimingPower.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> ReadTimingBrightCompleted
        {
            add { Events.AddHandler(LedCmdFlag.ReadTimingBright.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.ReadTimingBright.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> ChangeWifiPasswordCompleted
        {
            add { Events.AddHandler(LedCmdFlag.ChangeWifiPassword.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.ChangeWifiPassword.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> ChangeWifiUserPswCompleted
        {
            add { Events.AddHandler(LedCmdFlag.ChangeWifiUserPsw.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.ChangeWifiUserPsw.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> ChangeWifiNameCompleted
        {
            add { Events.AddHandler(LedCmdFlag.ChangeWifiName.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.ChangeWifiName.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> ReadWifiUserPswCompleted
        {
            add { Events.AddHandler(LedCmdFlag.ReadWifiUserPsw.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.ReadWifiUserPsw.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> FindWifiUserPswCompleted
        {
            add { Events.AddHandler(LedCmdFlag.FindWifiUserPsw.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.FindWifiUserPsw.ToString(), value); }
        }

        /// <summary>
        /// Receives the number of packages acknowledged so far, which is the acknowledged index
        /// plus one.
        /// </summary>
        public event Action<int> PackageSendFinished
        {
            add { Events.AddHandler(EVENT_PACKAGE_SEND_COMPLETED, value); }
            remove { Events.RemoveHandler(EVENT_PACKAGE_SEND_COMPLETED, value); }
        }

        /// <summary>
        /// Only Cancel sets it to true. Only SendProgram and Recover clear it. It is checked by
        /// ReSendTimerTick, the recover parser and both program parsers.
        /// </summary>
        private bool Canceled
        {
            get
            {
                return canceled;
            }
            set
            {
                canceled = value;
            }
        }

        /// <summary>
        /// Waits at most 100 ms for SyncRoot so it never interleaves with a package parser. If the
        /// lock is not obtained, nothing changes and false is returned, so the caller may retry.
        /// Otherwise it stops all three timers and raises a Canceled result for currentCmd through
        /// CommonComplete, which also unsubscribes the matching parser.
        /// </summary>
        public bool Cancel()
        {
            bool entered = Monitor.TryEnter(SyncRoot, 100);
            if (entered)
            {
                Canceled = true;
                timer.Change(Timeout.Infinite, TimeOut);
                reSendTimer.Change(Timeout.Infinite, ReSendPeriod);
                recoverTimer.Change(Timeout.Infinite, RecoverPeriod);
                CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, new ResultData(Tools.GetMsgFunc("Canceled"), null)));
                Monitor.Exit(SyncRoot);
            }
            return entered;
        }

        private void ResetResendTimes()
        {
            reSendTimes = 0;
        }

        /// <summary>
        /// Clears sendFailed before every attempt. If comm.Send throws, it stops the timeout and
        /// resend timers and completes currentCmd with a TimeOut result whose message includes the
        /// exception's message and stack trace.
        /// </summary>
        private void Send(byte[] data)
        {
            try
            {
                sendFailed = false;
                comm.Send(data);
            }
            catch (Exception ex)
            {
                sendFailed = true;
                timer.Change(Timeout.Infinite, TimeOut);
                reSendTimer.Change(Timeout.Infinite, ReSendPeriod);
                LedCommunicationResultArgs errorArgs = new LedCommunicationResultArgs(LedCommunicationResult.TimeOut, new ResultData(string.Format("发送时发生了异常：{0}，{1}", ex.Message, ex.StackTrace), null));
                CommonComplete(errorArgs);
            }
        }

        /// <summary>
        /// InitByAppSettings must run first, because the timer periods come from it. The timers are
        /// created disabled, with due time Infinite, and only command methods arm them.
        /// </summary>
        public CardFunctionsV6()
        {
            InitByAppSettings();
            timer = new Timer(TimerTick, null, Timeout.Infinite, TimeOut);
            recoverTimer = new Timer(RecoverTimerTick, null, Timeout.Infinite, RecoverPeriod);
            reSendTimer = new Timer(ReSendTimerTick, null, Timeout.Infinite, ReSendPeriod);
            readBuffer = new List<byte>();
        }

        /// <summary>
        /// Sends a RecoverFactory frame with no payload, using the sendFj and currentCmd that
        /// Recover stored. It runs once per RecoverPeriod.
        /// </summary>
        private void RecoverTimerTick(Object state)
        {
            Send(CmdHelperV6.GenerateCmd(sendFj, null, 0, 0, currentCmd));
        }

        /// <summary>
        /// Each default is replaced by the appSettings value of the same name when that value is
        /// present. int.Parse throws FormatException on a non-numeric value, which makes the
        /// constructor fail.
        /// </summary>
        private void InitByAppSettings()
        {
            PackageSize = 256;
            TimeOut = 4000;
            RecoverPeriod = 300;
            ReSendPeriod = 3000;
            MaxReSendTimes = 5;

            string setting = ConfigurationManager.AppSettings["PackageSize"];
            if (!string.IsNullOrEmpty(setting))
            {
                PackageSize = int.Parse(setting);
            }

            setting = ConfigurationManager.AppSettings["TimeOut"];
            if (!string.IsNullOrEmpty(setting))
            {
                TimeOut = int.Parse(setting);
            }

            setting = ConfigurationManager.AppSettings["RecoverPeriod"];
            if (!string.IsNullOrEmpty(setting))
            {
                RecoverPeriod = int.Parse(setting);
            }

            setting = ConfigurationManager.AppSettings["ReSendPeriod"];
            if (!string.IsNullOrEmpty(setting))
            {
                ReSendPeriod = int.Parse(setting);
            }

            setting = ConfigurationManager.AppSettings["MaxReSendTimes"];
            if (!string.IsNullOrEmpty(setting))
            {
                MaxReSendTimes = int.Parse(setting);
            }
        }

        /// <summary>
        /// Each tick pushes the reply timeout forward by TimeOut. With the default 3000 ms period
        /// and 4000 ms timeout, the timeout therefore cannot fire while resends continue.
        /// </summary>
        private void ReSendTimerTick(object state)
        {
            timer.Change(TimeOut, TimeOut);
            if (Canceled)
            {
                reSendTimer.Change(Timeout.Infinite, ReSendPeriod);
                CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, null));
            }
            else
            {
                // With defaults, ticks fall at 3, 6, and so on up to 18 s. The sixth tick still
                // sends, raises reSendTimes to 6, which exceeds 5, and then stops both timers and
                // reports a ParseError with the timeout message.
                Send(reSendData);
                reSendTimes++;
                if (reSendTimes > MaxReSendTimes)
                {
                    reSendTimer.Change(Timeout.Infinite, ReSendPeriod);
                    timer.Change(Timeout.Infinite, TimeOut);
                    CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.ParseError, new ResultData(Tools.GetMsgFunc("TimeOut"), null)));
                }
            }
        }

        /// <summary>
        /// Ends a command: clears the buffer, detaches the given parser and calls the handler if
        /// there is one. A null handler is allowed, because the per-command events may have no
        /// subscribers.
        /// </summary>
        private void CommonComplete(LedCommunicationResultArgs result, Action<byte[]> commUnregisterProc, Action<LedCommunicationResultArgs> eventInvokProc)
        {
            readBuffer.Clear();
            comm.DataReceived -= commUnregisterProc;
            if (eventInvokProc != null)
            {
                eventInvokProc(result);
            }
        }

        /// <summary>
        /// Maps currentCmd to the parser that was subscribed for it. The four package-transfer
        /// commands report through SendProgramCompleted or UpdateCompleted instead of a per-command
        /// event. Timeouts, send failures and Cancel all end here.
        /// </summary>
        private void CommonComplete(LedCommunicationResultArgs result)
        {
            Action<LedCommunicationResultArgs> handler;
            switch (currentCmd)
            {
                case LedCmdFlag.SendJMData:
                    CommonComplete(result, ParseReplyForSendJmPackage, Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                    break;
                case LedCmdFlag.SendJMCount:
                    CommonComplete(result, ParseReplyForSendJmPackageCount, Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                    break;
                case LedCmdFlag.UpdateCount:
                    CommonComplete(result, ParseReplyForSendUpdatePackageCount, Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                    break;
                case LedCmdFlag.UpdateData:
                    CommonComplete(result, ParseReplyForSendUpdateData, Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                    break;
                case LedCmdFlag.RecoverFactory:
                    handler = Events[currentCmd.ToString()] as Action<LedCommunicationResultArgs>;
                    CommonComplete(result, ParseReplyForRecover, handler);
                    break;
                default:
                    handler = Events[currentCmd.ToString()] as Action<LedCommunicationResultArgs>;
                    CommonComplete(result, CommonParse, handler);
                    break;
            }
        }

        /// <summary>
        /// Both timers stop first, so a late tick cannot report twice. When sendFailed is set, Send
        /// has already completed the command, and the tick only clears the flag.
        /// </summary>
        private void TimerTick(object state)
        {
            timer.Change(Timeout.Infinite, TimeOut);
            reSendTimer.Change(Timeout.Infinite, ReSendPeriod);
            if (sendFailed)
            {
                sendFailed = false;
                return;
            }
            LedCommunicationResultArgs timeoutArgs = new LedCommunicationResultArgs(LedCommunicationResult.TimeOut, new ResultData(Tools.GetMsgFunc("TimeOut"), null));
            CommonComplete(timeoutArgs);
        }

        /// <summary>
        /// Replacing the link while a command is in flight leaves that command's parser on the old
        /// link, because every unsubscribe goes through the current comm.
        /// </summary>
        public void SetCommunication(CommunicationBase comm)
        {
            this.comm = comm;
        }

        /// <summary>
        /// Same value as TotalPackageCount, but read-only and without raising the change event.
        /// </summary>
        public int PackageCount
        {
            get
            {
                return totalPackageCount;
            }
        }



        public string UPlayFileName
        {
            get
            {
                return "U6PLAY.DAT";
            }
        }

        /// <summary>
        /// Read from configuration on every access. It is null when the U6PlayFileName2 key is
        /// missing.
        /// </summary>
        public string UPlayFileName2
        {
            get
            {
                return ConfigurationManager.AppSettings["U6PlayFileName2"];
            }
        }

        /// <summary>
        /// Builds one byte image without sending anything. The image is a time frame,
        /// configuration, scan configuration, timing power, timing brightness and program-count
        /// frames, all framed with fj, followed by the raw program bytes. Any null array argument
        /// throws NullReferenceException at its Length.
        /// </summary>
        public byte[] GetUPlayData(int fj, byte[] adjustTimeData, byte[] cfgData, byte[] scanCfgData, byte[] timingPowerData, byte[] timingBrightData, byte[] playDataArg)
        {
            // The count uses the UPackageSize setting, not PackageSize. For example, 1000 bytes
            // with UPackageSize 512 gives (1000 + 511) / 512 = 2.
            int packageCount = GetUPackageCount(playDataArg);
            byte[] jmCountData = GetJmPackageCountData(compressFlag, packageCount);
            List<byte> factoryData = new List<byte>();
            factoryData.AddRange(CmdHelperV6.GenerateCmd(fj, adjustTimeData, 0, adjustTimeData.Length, LedCmdFlag.AdjustTime));
            factoryData.AddRange(CmdHelperV6.GenerateCmd(fj, cfgData, 0, cfgData.Length, LedCmdFlag.WriteCfgInfo));
            factoryData.AddRange(CmdHelperV6.GenerateCmd(fj, scanCfgData, 0, scanCfgData.Length, LedCmdFlag.WriteScanCfgInfo));
            factoryData.AddRange(CmdHelperV6.GenerateCmd(fj, timingPowerData, 0, timingPowerData.Length, LedCmdFlag.TimingPower));
            factoryData.AddRange(CmdHelperV6.GenerateCmd(fj, timingBrightData, 0, timingBrightData.Length, LedCmdFlag.TimingBright));
            factoryData.AddRange(CmdHelperV6.GenerateCmd(fj, jmCountData, 0, jmCountData.Length, LedCmdFlag.SendJMCount));
            factoryData.AddRange(playDataArg);

            return factoryData.ToArray();
        }



        /// <summary>
        /// Typical command shape. The parser is subscribed before Send so that an immediate reply
        /// is not missed, then the timeout is armed. If the card never answers, TimerTick reports
        /// TimeOut and CommonComplete removes CommonParse again.
        /// </summary>
        public void ChangeWifiUserPsw(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.ChangeWifiUserPsw;
            Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 读wifi密码
        /// </summary>
        public void ReadWifiUserPsw(int fj)
        {
            // Unlike most commands, it keeps its frame in reSendData and arms reSendTimer instead
            // of the timeout. The first tick then resends and starts the timeout. The count is
            // reset so earlier resends do not use up this command's limit.
            ResetResendTimes();
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.ReadWifiUserPsw;
            reSendData = CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd);
            Send(reSendData);
            reSendTimer.Change(ReSendPeriod, ReSendPeriod);
        }

        /// <summary>
        /// 找回wifi密码
        /// </summary>
        public void FindWifiUserPsw(int fj)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.FindWifiUserPsw;
            Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 修改wifi名称
        /// </summary>
        public void ChangeWifiName(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.ChangeWifiName;
            Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }



        /// <summary>
        /// 校屏、发节目、同步时间，一体化发调
        /// </summary>
        public void GroupSendJM(int fj, string cardNo, ColorType color, int width, int heightArg, byte[] adjustTimeData, byte[] data, bool checkCfg, bool adjustTime)
        {
            // Stored for CheckColorAndSizeBeforeSendJM, which runs later when the configuration
            // read completes.
            this.color = color;
            this.width = width;
            this.height = heightArg;
            List<GroupCmdItemInfo> lstCmd = new List<GroupCmdItemInfo>();

            if (NeedReadUserPSW)
            {
                // GetEvent and GetMethod look these members up by their string names, so renaming
                // ReadWifiUserPsw or its event breaks the group silently or with a null. Adding an
                // overload of a looked-up method makes GetMethod throw AmbiguousMatchException.
                GroupCmdItemInfo readUserPswInfo = new GroupCmdItemInfo
                {
                    EI = GetType().GetEvent("ReadWifiUserPswCompleted"),
                    EventProc = CheckWifiUserPSW,
                    MI = GetType().GetMethod("ReadWifiUserPsw"),
                    Param = new object[] { fj },
                    Cmd = LedCmdFlag.ReadWifiUserPsw,
                    Sender = this,
                };

                lstCmd.Add(readUserPswInfo);
            }

            // EventProc receives the configuration read's result and may replace a success with a
            // ParseError when colour, width or height differ from the values stored above.
            if (checkCfg)
            {
                GroupCmdItemInfo checkCfgInfo = new GroupCmdItemInfo
                {
                    EI = GetType().GetEvent("ReadCfgInfoCompleted"),
                    EventProc = CheckColorAndSizeBeforeSendJM,
                    MI = GetType().GetMethod("ReadCfgInfo"),
                    Param = new object[] { fj },
                    Cmd = LedCmdFlag.ReadCfgInfo,
                    Sender = this,
                };
                lstCmd.Add(checkCfgInfo);
            }

            // The time step is marked IgnoreResult, unlike the other steps queued here.
            if (adjustTime)
            {
                GroupCmdItemInfo adjustTimeInfo = new GroupCmdItemInfo
                {
                    EI = GetType().GetEvent("AdjustTimeCompleted"),
                    MI = GetType().GetMethod("AdjustTime"),
                    Param = new object[] { fj, adjustTimeData },
                    Cmd = LedCmdFlag.AdjustTime,
                    Sender = this,
                    IgnoreResult = true,
                };
                
                lstCmd.Add(adjustTimeInfo);
            }

            //由于发调时，并没有把节目硬件配置文件先发出，而是校验完才发
            //所以一体化编程的，在发调之后，有个所发硬件配置没有生效的问题
            GroupCmdItemInfo jmInfo = new GroupCmdItemInfo()
            {
                Cmd = LedCmdFlag.SendJMCount,
                EI = GetType().GetEvent("SendProgramCompleted"),
                MI = GetType().GetMethod("SendProgram"),
                Param = new object[] { fj, data },
                Sender = this,
            };
            // The program step is always queued, and always last, after the optional password,
            // configuration and time steps.
            lstCmd.Add(jmInfo);

            // The combined results go to GroupSendJMComplete through OnGroupSendJMComplete.
            GroupCmdHelper.ExcuteGroupCmd(lstCmd, OnGroupSendJMComplete);
        }

        /// <summary>
        /// A failed read is passed through unchanged. Otherwise the reply is parsed through
        /// ParseCfg, and colour, width and height are compared in that order. The first mismatch
        /// picks the message. If no CardCfgV6 comes out of the parse, a generic comparison-failure
        /// ParseError is returned.
        /// </summary>
        private LedCommunicationResultArgs CheckColorAndSizeBeforeSendJM(LedCommunicationResultArgs args)
        {
            if (args.Result != LedCommunicationResult.Succeed)
            {
                return args;
            }

            IEnumerable<CmdParsedData> parseResult = ParseCfg(new CmdCommResult[] { new CmdCommResult(LedCmdFlag.ReadCfgInfo, args) });
            foreach (CmdParsedData data in parseResult)
            {
                if (data.Cmd == LedCmdFlag.ReadCfgInfo)
                {
                    CardCfgV6 hardwareInfo = data.ParsedData as CardCfgV6;
                    if (hardwareInfo != null)
                    {
                        if (hardwareInfo.Color != color)
                        {
                            return new LedCommunicationResultArgs(LedCommunicationResult.ParseError, new ResultData(Tools.GetMsgFunc("DiffColor"), null));
                        }
                        else if (hardwareInfo.Width != width)
                        {
                            return new LedCommunicationResultArgs(LedCommunicationResult.ParseError, new ResultData(Tools.GetMsgFunc("DiffWidth"), null));
                        }
                        else if (hardwareInfo.Height != height)
                        {
                            return new LedCommunicationResultArgs(LedCommunicationResult.ParseError, new ResultData(Tools.GetMsgFunc("DiffHeight"), null));
                        }
                        else
                        {
                            return args;
                        }
                    }
                }
            }

            return new LedCommunicationResultArgs(LedCommunicationResult.ParseError, new ResultData("比对屏参失败", null));
        }


        /// <summary>
        /// 发送节目
        /// </summary>
        public void SendProgram(int fj, byte[] data)
        {
            // Canceled is cleared here, so a cancel left over from an earlier program send
            // does not stop this one.
            Canceled = false;
            // Only the count-frame parser is attached here. It swaps itself for
            // ParseReplyForSendJmPackage once the card accepts the count.
            comm.DataReceived += ParseReplyForSendJmPackageCount;
            // For example, 1000 bytes at PackageSize 256 gives (1000 + 255) / 256 = 4 packages,
            // numbered 0 to 3.
            TotalPackageCount = GetPackageCount(data);
            playData = data;
            sendFj = fj;
            currentCmd = LedCmdFlag.SendJMCount;
            // The count frame carries the compress flag followed by the package count, so the card
            // knows how to read the packages that follow.
            byte[] packageCountData = GetJmPackageCountData(compressFlag, totalPackageCount);
            Send(CmdHelperV6.GenerateCmd(fj, packageCountData, 0, packageCountData.Length, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 读卡号
        /// </summary>
        public void CheckCard(int fj)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.CheckCard;
            Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 发送时间
        /// </summary>
        public void AdjustTime(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.AdjustTime;
            Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 读硬件配置
        /// </summary>
        public void ReadCfgInfo(int fj)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.ReadCfgInfo;
            Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// Failed reads pass through unchanged. On success, the card number is decoded as ASCII and
        /// compared with the cardNo that WriteCfg stored. Every byte of CardNo, including any
        /// trailing padding, takes part in the comparison.
        /// </summary>
        private LedCommunicationResultArgs CheckSameTypeCard(LedCommunicationResultArgs obj)
        {
            LedCommunicationResultArgs rltArgs = obj;
            if (obj.Result == LedCommunicationResult.Succeed)
            {
                CardHardwareInfoV6 cardHdInfo = CmdHelperV6.ParseHardwareInfo(obj.ResultData.Data);
                if (Encoding.ASCII.GetString(cardHdInfo.CardNo) != cardNo)
                {
                    rltArgs = new LedCommunicationResultArgs(LedCommunicationResult.ParseError, new ResultData(Tools.GetMsgFunc("ReadCardFirst"), null));
                }
            }
            return rltArgs;
        }

        /// <summary>
        /// Only a successful read is checked. The string decoded by BITools.GetWifiStr must equal
        /// SoftWifiUserPSW exactly, otherwise the result becomes a ParseError with the
        /// invalid-password message.
        /// </summary>
        private LedCommunicationResultArgs CheckWifiUserPSW(LedCommunicationResultArgs obj)
        {
            LedCommunicationResultArgs rltArgs = obj;
            if (obj.Result == LedCommunicationResult.Succeed)
            {
                string curWifiPsw = null;
                if (obj.ResultData.Data != null)
                {
                    curWifiPsw = BITools.GetWifiStr(obj.ResultData.Data);
                }

                if (SoftWifiUserPSW != curWifiPsw)
                {
                    rltArgs = new LedCommunicationResultArgs(
                        LedCommunicationResult.ParseError,
                        new ResultData(Tools.GetMsgFunc("InvalidUserPsw"), null));
                }
            }
            return rltArgs;
        }

        /// <summary>
        /// 读顶层的信息
        /// </summary>
        public void ReadCfg(int fj)
        {
            // Steps run in this order: optional password check, hardware info, configuration, scan
            // configuration. The raw results reach ReadCfgComplete, and ParseCfg can turn them
            // into objects.
            List<GroupCmdItemInfo> cmds = new List<GroupCmdItemInfo>();

            if (NeedReadUserPSW)
            {
                GroupCmdItemInfo readUserPswInfo = new GroupCmdItemInfo
                {
                    EI = GetType().GetEvent("ReadWifiUserPswCompleted"),
                    EventProc = CheckWifiUserPSW,
                    MI = GetType().GetMethod("ReadWifiUserPsw"),
                    Param = new object[] { fj },
                    Cmd = LedCmdFlag.ReadWifiUserPsw,
                    Sender = this,
                };

                cmds.Add(readUserPswInfo);
            }



            // EventProc is null, so the hardware reply is reported without any check. WriteCfg
            // attaches CheckSameTypeCard to this same read.
            GroupCmdItemInfo readHardwareInfo = new GroupCmdItemInfo
            {
                EI = GetType().GetEvent("ReadHardwareInfoCompleted"),
                EventProc = null,
                MI = GetType().GetMethod("ReadHardwareInfo"),
                Param = new object[] { fj },
                Cmd = LedCmdFlag.ReadHardwareInfo,
                Sender = this,
            };
            cmds.Add(readHardwareInfo);

            GroupCmdItemInfo readCfgInfo = new GroupCmdItemInfo
            {
                EI = GetType().GetEvent("ReadCfgInfoCompleted"),
                EventProc = null,
                MI = GetType().GetMethod("ReadCfgInfo"),
                Param = new object[] { fj },
                Cmd = LedCmdFlag.ReadCfgInfo,
                Sender = this,
            };
            cmds.Add(readCfgInfo);

            GroupCmdItemInfo readScanCfgInfo = new GroupCmdItemInfo
            {
                EI = GetType().GetEvent("ReadScanCfgInfoCompleted"),

                EventProc = null,

                MI = GetType().GetMethod("ReadScanCfgInfo"),
                Param = new object[] { fj },
                Cmd = LedCmdFlag.ReadScanCfgInfo,
                Sender = this,
            };
            cmds.Add(readScanCfgInfo);

            GroupCmdHelper.ExcuteGroupCmd(cmds, OnReadCfgComplete);
        }

        /// <summary>
        /// 写顶层的信息
        /// wifi密码-硬件配置-扫描配置
        /// </summary>
        public void WriteCfg(int fj, bool needRead, string cardNoArg, object data)
        {
            // Stored before validation and queuing, because CheckSameTypeCard reads it only when
            // the hardware read completes.
            cardNo = cardNoArg;
            CfgData cfgData = data as CfgData;

            // A null argument and an argument of the wrong type both end here, before any command
            // is queued.
            if (cfgData == null)
            {
                throw new ArgumentException("data is not type of cfgdata or data is null!");
            }

            List<GroupCmdItemInfo> cmds = new List<GroupCmdItemInfo>();

            if (NeedReadUserPSW)
            {
                GroupCmdItemInfo readUserPswInfo = new GroupCmdItemInfo
                {
                    EI = GetType().GetEvent("ReadWifiUserPswCompleted"),
                    EventProc = CheckWifiUserPSW,
                    MI = GetType().GetMethod("ReadWifiUserPsw"),
                    Param = new object[] { fj },
                    Cmd = LedCmdFlag.ReadWifiUserPsw,
                    Sender = this,
                };

                cmds.Add(readUserPswInfo);
            }

            // When needRead is set, the writes are preceded by a hardware read that fails unless
            // the card's number equals cardNoArg.
            if (needRead)
            {
                GroupCmdItemInfo readHardwareInfo = new GroupCmdItemInfo
                {
                    EI = GetType().GetEvent("ReadHardwareInfoCompleted"),
                    EventProc = CheckSameTypeCard,
                    MI = GetType().GetMethod("ReadHardwareInfo"),
                    Param = new object[] { fj },
                    Cmd = LedCmdFlag.ReadHardwareInfo,
                    Sender = this,
                };
                cmds.Add(readHardwareInfo);
            }

            // Configuration is written before scan configuration, after the optional password and
            // card checks.
            GroupCmdItemInfo writeCfgInfo = new GroupCmdItemInfo
            {
                EI = GetType().GetEvent("WriteCfgInfoCompleted"),
                EventProc = null,
                MI = GetType().GetMethod("WriteCfgInfo"),
                Param = new object[] { fj, cfgData.Cfg },
                Cmd = LedCmdFlag.WriteCfgInfo,
                Sender = this,
            };
            cmds.Add(writeCfgInfo);

            GroupCmdItemInfo writeScanCfgInfo = new GroupCmdItemInfo
            {
                EI = GetType().GetEvent("WriteScanCfgInfoCompleted"),
                
                EventProc = null,


                MI = GetType().GetMethod("WriteScanCfgInfo"),
                Param = new object[] { fj, cfgData.Scan },
                Cmd = LedCmdFlag.WriteScanCfgInfo,
                Sender = this,
            };
            cmds.Add(writeScanCfgInfo);

            GroupCmdHelper.ExcuteGroupCmd(cmds, OnWriteCfgComplete);
        }

        /// <summary>
        /// 写硬件配置
        /// </summary>
        public void WriteInitCfgInfo(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.WriteInitCfgInfo;
            Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 写配置
        /// </summary>
        public void WriteCfgInfo(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.WriteCfgInfo;
            Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 亮屏
        /// </summary>
        public void LightOnScreen(int fj)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.LightOnScreen;
            Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 灭屏
        /// </summary>
        public void LightOffScreen(int fj)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.LightOffScreen;
            Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 发送亮度
        /// </summary>
        public void AdjustBright(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.AdjustBright;
            Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 写硬件信息
        /// </summary>
        public void WriteHardwareInfo(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.WriteHardwareInfo;
            Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 读硬件信息
        /// </summary>
        public void ReadHardwareInfo(int fj)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.ReadHardwareInfo;
            Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 升级
        /// </summary>
        public void Update(int fj, byte[] data)
        {
            // Same two-phase shape as SendProgram, but the package parsers report through
            // UpdateCompleted, and no resend timer or cancel check is involved.
            comm.DataReceived += ParseReplyForSendUpdatePackageCount;
            TotalPackageCount = GetPackageCount(data);
            updateData = data;
            sendFj = fj;



            // Unlike the program count frame, the update count frame holds only the package count,
            // in CmdHelperV6.LenOfUpdatePackageCount bytes, with no compress flag.
            byte[] packageCountData = BITools.IntToBytes(totalPackageCount, CmdHelperV6.LenOfUpdatePackageCount, DataType.UInt16);

            currentCmd = LedCmdFlag.UpdateCount;
            Send(CmdHelperV6.GenerateCmd(fj, packageCountData, 0, packageCountData.Length, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 回复出厂设置
        /// </summary>
        public void Recover(int fj)
        {
            // Canceled is cleared so the polling loop is not stopped by an earlier Cancel.
            Canceled = false;
            comm.DataReceived += ParseReplyForRecover;
            sendFj = fj;
            currentCmd = LedCmdFlag.RecoverFactory;
            // Nothing is sent here. The first frame goes out from RecoverTimerTick after
            // RecoverPeriod ms, and one more each period until ParseReplyForRecover sees a good
            // reply or Canceled.
            recoverTimer.Change(RecoverPeriod, RecoverPeriod);


        }

        

        /// <summary>
        /// 定时开关机
        /// </summary>
        public void TimingPower(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.TimingPower;
            Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 定时亮度
        /// </summary>
        public void TimingBright(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.TimingBright;
            Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 读时间
        /// </summary>
        public void ReadTime(int fj)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.ReadTime;
            Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 显示测试图
        /// </summary>
        public void TestScreen(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.TestScreen;
            Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        public void WriteScanCfgInfo(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.WriteScanCfgInfo;

            Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        public void ReadScanCfgInfo(int fj)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.ReadScanCfgInfo;
            Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }


        /// <summary>
        /// 读定时开关机
        /// </summary>
        public void ReadTimingPower(int fj)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.ReadTimingPower;
            Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// Parses the timing-power payload only when the exchange succeeded; otherwise ParsedData
        /// is null. The item is tagged with LedCmdFlag.ReadTimingPower.
        /// </summary>
        public CmdParsedData ParseTimingPower(LedCommunicationResultArgs args)
        {
            object parsedData = null;
            if (args.Result == LedCommunicationResult.Succeed)
            {
                parsedData = CmdHelperV6.ParseTimingPower(args.ResultData.Data);
            }
            return new CmdParsedData(LedCmdFlag.ReadTimingPower, args, parsedData);
        }

        /// <summary>
        /// Like the other two Parse helpers here, it tags its item with LedCmdFlag.ReadTimingPower
        /// whatever the payload, so callers must know which helper produced a given item.
        /// </summary>
        public CmdParsedData ParseHardware(LedCommunicationResultArgs args)
        {
            object parsedData = null;
            if (args.Result == LedCommunicationResult.Succeed)
            {
                parsedData = CmdHelperV6.ParseHardwareInfo(args.ResultData.Data);
            }
            return new CmdParsedData(LedCmdFlag.ReadTimingPower, args, parsedData);
        }

        public CmdParsedData ParseTimingBright(LedCommunicationResultArgs args)
        {
            object parsedData = null;
            if (args.Result == LedCommunicationResult.Succeed)
            {
                parsedData = CmdHelperV6.ParseTimingBright(args.ResultData.Data);
            }
            return new CmdParsedData(LedCmdFlag.ReadTimingPower, args, parsedData);
        }

        /// <summary>
        /// 读定时亮度
        /// </summary>
        public void ReadTimingBright(int fj)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.ReadTimingBright;
            Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// 修改wifi密码
        /// </summary>
        public void ChangeWifiPassword(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;
            sendFj = fj;
            currentCmd = LedCmdFlag.ChangeWifiPassword;
            Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// Each reply stops the polling timer. A reply that does not parse restarts polling
        /// immediately, with due time 0, and keeps the buffered bytes, so fragments keep adding up.
        /// A successful parse clears the buffer, detaches this parser and raises RecoverCompleted.
        /// </summary>
        private void ParseReplyForRecover(byte[] obj)
        {
            recoverTimer.Change(Timeout.Infinite, RecoverPeriod);
            if (Canceled)
            {
                CommonCmdParseResultProc(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, null), ParseReplyForRecover, OnRecoverCompleted);
            }
            else
            {
                readBuffer.AddRange(obj);
                byte[] replyData;
                LedCmdParseResult parseResult = CmdHelperV6.ParseReply(sendFj, readBuffer.ToArray(), currentCmd, out replyData, out readFj);
                if (parseResult != LedCmdParseResult.Succeed)
                {
                    recoverTimer.Change(0, RecoverPeriod);
                }
                else
                {
                    CommonCmdParseResultProc(parseResult, replyData, ParseReplyForRecover, OnRecoverCompleted);
                }
            }
        }

        /// <summary>
        /// Runs under SyncRoot like the other transfer parsers. Once the card accepts the count,
        /// this parser is replaced by the data parser. Package 0 is then sent, with currentCmd
        /// switched to UpdateData so that ParseReply and CommonComplete treat later replies as
        /// package acknowledgements.
        /// </summary>
        private void ParseReplyForSendUpdatePackageCount(byte[] obj)
        {
            lock (SyncRoot)
            {
                timer.Change(Timeout.Infinite, TimeOut);
                readBuffer.AddRange(obj);
                byte[] replyData;
                LedCmdParseResult parseResult = CmdHelperV6.ParseReply(sendFj, readBuffer.ToArray(), currentCmd, out replyData, out readFj);
                if (parseResult == LedCmdParseResult.Succeed)
                {
                    readBuffer.Clear();
                    comm.DataReceived -= ParseReplyForSendUpdatePackageCount;
                    comm.DataReceived += ParseReplyForSendUpdateData;
                    // Update packages are numbered from 0, like program packages.
                    // The data offset is packageNum * PackageSize in both cases.
                    packageNum = 0;
                    int index;
                    int len;
                    byte[] packageData = GetPackageData(PackageType.Update, out index, out len);
                    currentCmd = LedCmdFlag.UpdateData;
                    Send(CmdHelperV6.GenerateCmd(sendFj, packageData, index, len, currentCmd));
                    timer.Change(TimeOut, TimeOut);
                }
                else
                {
                    CommonCmdParseResultProc(parseResult, replyData, ParseReplyForSendUpdatePackageCount, OnUpdateCompleted);
                }
            }
        }

        /// <summary>
        /// Each acknowledgement carries the package index the card received in its first
        /// CmdHelperV6.LenOfPackageNum bytes, read as UInt16. That index, not the sender's own
        /// count, decides which package is sent next.
        /// </summary>
        private void ParseReplyForSendUpdateData(byte[] obj)
        {
            lock (SyncRoot)
            {
                timer.Change(Timeout.Infinite, TimeOut);
                readBuffer.AddRange(obj);
                byte[] replyData;
                LedCmdParseResult parseResult = CmdHelperV6.ParseReply(sendFj, readBuffer.ToArray(), currentCmd, out replyData, out readFj);
                int replyPackageNum;
                byte[] packageData;
                int index;
                int len;
                switch (parseResult)
                {
                    case LedCmdParseResult.Succeed:
                        readBuffer.Clear();
                        replyPackageNum = BITools.BytesToInt(replyData, 0, CmdHelperV6.LenOfPackageNum, DataType.UInt16);
                        OnPackageSendCompleted(replyPackageNum);
                        reSendTimes = 0;
                        // With 4 packages, acknowledgements 0, 1 and 2 trigger packages 1, 2 and
                        // 3. Acknowledgement 3 equals 4 - 1, so the transfer ends with Succeed.
                        if (replyPackageNum == totalPackageCount - 1)
                        {
                            comm.DataReceived -= ParseReplyForSendUpdateData;
                            OnUpdateCompleted(new LedCommunicationResultArgs(LedCommunicationResult.Succeed, new ResultData(Tools.GetMsgFunc(BITools.GetEnumDescription(parseResult)), null)));
                        }
                        else if (replyPackageNum < totalPackageCount)
                        {
                            packageNum = replyPackageNum + 1;
                            packageData = GetPackageData(PackageType.Update, out index, out len);
                            Send(CmdHelperV6.GenerateCmd(sendFj, packageData, index, len, currentCmd));
                            timer.Change(TimeOut, TimeOut);
                        }
                        else
                        {
                            comm.DataReceived -= ParseReplyForSendUpdateData;
                            OnUpdateCompleted(new LedCommunicationResultArgs(LedCommunicationResult.ParseError, new ResultData(Tools.GetMsgFunc("ErrorPackNum") + replyPackageNum.ToString(), null)));
                        }
                        break;
                    // PackageNumError means the card asked for a different package. The requested
                    // index is resent, as long as it is not above the package count.
                    case LedCmdParseResult.PackageNumError:
                        readBuffer.Clear();
                        replyPackageNum = BITools.BytesToInt(replyData, 0, CmdHelperV6.LenOfPackageNum, DataType.UInt16);
                        if (replyPackageNum <= totalPackageCount)
                        {
                            // The limit here is the literal 5, not MaxReSendTimes, and the check
                            // comes before the increment. That allows six resends, and the
                            // MaxReSendTimes setting has no effect on updates.
                            if (reSendTimes <= 5)
                            {
                                reSendTimes++;
                                packageNum = replyPackageNum;
                                packageData = GetPackageData(PackageType.Update, out index, out len);
                                Send(CmdHelperV6.GenerateCmd(sendFj, packageData, index, len, currentCmd));
                                timer.Change(TimeOut, TimeOut);
                            }
                            else
                            {
                                comm.DataReceived -= ParseReplyForSendUpdateData;
                                OnUpdateCompleted(new LedCommunicationResultArgs(LedCommunicationResult.ParseError, new ResultData(Tools.GetMsgFunc("TimeOut"), null)));
                            }
                        }
                        else
                        {
                            comm.DataReceived -= ParseReplyForSendUpdateData;
                            OnUpdateCompleted(new LedCommunicationResultArgs(LedCommunicationResult.ParseError, new ResultData(Tools.GetMsgFunc("ErrorPackNum") + replyPackageNum.ToString(), null)));
                        }
                        break;
                    // A partial reply keeps both the buffer and the subscription, and only extends
                    // the timeout.
                    case LedCmdParseResult.NotComplete:
                        timer.Change(TimeOut, TimeOut);
                        break;
                    default:
                        CommonCmdParseResultProc(parseResult, replyData, ParseReplyForSendUpdateData, OnUpdateCompleted);
                        break;
                }
            }
        }

        /// <summary>
        /// Ends with a result that is already built. The handler is called without a null check, so
        /// only the null-checked On* helpers are passed in.
        /// </summary>
        private void CommonCmdParseResultProc(LedCommunicationResultArgs result, Action<byte[]> commUnregisterProc, Action<LedCommunicationResultArgs> eventInvokProc)
        {
            readBuffer.Clear();
            comm.DataReceived -= commUnregisterProc;
            eventInvokProc(result);
        }

        /// <summary>
        /// Turns a parse verdict into a completion. Succeed carries the reply data. Each known
        /// frame error becomes a ParseError carrying that error's description. NotComplete only
        /// re-arms the timeout and leaves the buffer and subscription in place, so the next
        /// fragment is appended.
        /// </summary>
        private void CommonCmdParseResultProc(LedCmdParseResult result, byte[] data, Action<byte[]> commUnregisterProc, Action<LedCommunicationResultArgs> eventInvokProc)
        {
            switch (result)
            {
                case LedCmdParseResult.Succeed:
                    readBuffer.Clear();
                    comm.DataReceived -= commUnregisterProc;
                    eventInvokProc(new LedCommunicationResultArgs(LedCommunicationResult.Succeed, new ResultData(Tools.GetMsgFunc(BITools.GetEnumDescription(result)), data)));
                    break;
                case LedCmdParseResult.NotComplete:
                    timer.Change(TimeOut, TimeOut);
                    break;
                case LedCmdParseResult.CheckSumError:
                case LedCmdParseResult.CmdError:
                case LedCmdParseResult.PackageNumError:
                case LedCmdParseResult.FjError:
                case LedCmdParseResult.LengthError:
                case LedCmdParseResult.FrameHeadError:
                case LedCmdParseResult.FrameTailError:
                    readBuffer.Clear();
                    comm.DataReceived -= commUnregisterProc;
                    eventInvokProc(new LedCommunicationResultArgs(LedCommunicationResult.ParseError, new ResultData(Tools.GetMsgFunc(BITools.GetEnumDescription(result)), data)));
                    break;
                // Any verdict not listed above still ends the command, as a ParseError whose
                // message adds the enum name to the generic other-error text.
                default:
                    readBuffer.Clear();
                    comm.DataReceived -= commUnregisterProc;
                    eventInvokProc(new LedCommunicationResultArgs(LedCommunicationResult.ParseError, new ResultData(Tools.GetMsgFunc("OtherError") + result.ToString(), data)));
                    break;
            }
        }

        /// <summary>
        /// Shared parser for single-frame commands. Both timers stop because ReadWifiUserPsw relies
        /// on the resend timer. After a partial reply, only the timeout is re-armed.
        /// </summary>
        private void CommonParse(byte[] data)
        {
            timer.Change(Timeout.Infinite, TimeOut);
            reSendTimer.Change(Timeout.Infinite, ReSendPeriod);
            readBuffer.AddRange(data);
            byte[] replyData;
            LedCmdParseResult parseResult = CmdHelperV6.ParseReply(sendFj, readBuffer.ToArray(), currentCmd, out replyData, out readFj);
            // Falls back to a no-op handler because CommonCmdParseResultProc calls the handler
            // without a null check, and the command may have no subscribers.
            Action<LedCommunicationResultArgs> handler = Events[currentCmd.ToString()] as Action<LedCommunicationResultArgs> ?? (r => { });
            CommonCmdParseResultProc(parseResult, replyData, CommonParse, handler);
        }

        /// <summary>
        /// Handles the card's answer to the program count frame. A success moves to package
        /// transfer: it swaps parsers, starts at package 0, switches currentCmd to SendJMData and
        /// arms both the timeout and the resend timer. Any other verdict ends SendProgram.
        /// </summary>
        private void ParseReplyForSendJmPackageCount(byte[] data)
        {
            lock (SyncRoot)
            {
                timer.Change(Timeout.Infinite, TimeOut);
                // The cancel check comes before the reply is buffered, so the reply of a canceled
                // transfer is dropped and SendProgramCompleted reports Canceled.
                if (Canceled)
                {
                    CommonCmdParseResultProc(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, null), ParseReplyForSendJmPackageCount, OnSendProgramCompleted);
                    return;
                }

                readBuffer.AddRange(data);
                byte[] replyData;
                LedCmdParseResult parseResult = CmdHelperV6.ParseReply(sendFj, readBuffer.ToArray(), currentCmd, out replyData, out readFj);
                if (parseResult == LedCmdParseResult.Succeed)
                {
                    readBuffer.Clear();
                    comm.DataReceived -= ParseReplyForSendJmPackageCount;
                    comm.DataReceived += ParseReplyForSendJmPackage;
                    packageNum = 0;
                    int index;
                    int len;
                    byte[] packageData = GetPackageData(PackageType.Program, out index, out len);
                    currentCmd = LedCmdFlag.SendJMData;
                    reSendData = CmdHelperV6.GenerateCmd(sendFj, packageData, index, len, currentCmd);
                    Send(reSendData);
                    timer.Change(TimeOut, TimeOut);
                    reSendTimer.Change(ReSendPeriod, ReSendPeriod);
                }
                else
                {
                    CommonCmdParseResultProc(parseResult, replyData, ParseReplyForSendJmPackageCount, OnSendProgramCompleted);
                }
            }
        }

        /// <summary>
        /// Both timers stop while a reply is handled. Each branch that sends another package
        /// re-arms them. Each branch that ends the transfer detaches this parser and leaves them
        /// stopped.
        /// </summary>
        private void ParseReplyForSendJmPackage(byte[] data)
        {
            lock (SyncRoot)
            {
                timer.Change(Timeout.Infinite, TimeOut);
                reSendTimer.Change(Timeout.Infinite, ReSendPeriod);
                if (Canceled)
                {
                    // CommonComplete picks this parser and SendProgramCompleted from currentCmd,
                    // which is SendJMData at this stage.
                    CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, null));
                    return;
                }

                readBuffer.AddRange(data);
                byte[] replyData;
                LedCmdParseResult parseResult = CmdHelperV6.ParseReply(sendFj, readBuffer.ToArray(), currentCmd, out replyData, out readFj);
                int replyPackageNum;
                byte[] packageData;
                int index;
                int len;
                switch (parseResult)
                {
                    case LedCmdParseResult.Succeed:
                        readBuffer.Clear();
                        replyPackageNum = BITools.BytesToInt(replyData, 0, CmdHelperV6.LenOfPackageNum, DataType.UInt16);
                        // Progress is reported before the end check, so subscribers see the final
                        // count, for example 4 of 4, before the completion event.
                        OnPackageSendCompleted(replyPackageNum);
                        reSendTimes = 0;
                        if (replyPackageNum == totalPackageCount - 1)
                        {
                            comm.DataReceived -= ParseReplyForSendJmPackage;
                            OnSendProgramCompleted(new LedCommunicationResultArgs(LedCommunicationResult.Succeed, new ResultData(Tools.GetMsgFunc(BITools.GetEnumDescription(parseResult)), null)));
                        }
                        else if (replyPackageNum < totalPackageCount - 1)
                        {
                            packageNum = replyPackageNum + 1;
                            packageData = GetPackageData(PackageType.Program, out index, out len);
                            // Each new package replaces reSendData, so the resend timer always
                            // repeats the package that has not yet been acknowledged.
                            reSendData = CmdHelperV6.GenerateCmd(sendFj, packageData, index, len, currentCmd);
                            Send(reSendData);
                            timer.Change(TimeOut, TimeOut);
                            reSendTimer.Change(ReSendPeriod, ReSendPeriod);
                        }
                        else
                        {
                            comm.DataReceived -= ParseReplyForSendJmPackage;
                            OnSendProgramCompleted(new LedCommunicationResultArgs(LedCommunicationResult.ParseError, new ResultData(Tools.GetMsgFunc("ErrorPackNum"), null)));
                        }
                        break;
                    case LedCmdParseResult.PackageNumError:
                        readBuffer.Clear();
                        replyPackageNum = BITools.BytesToInt(replyData, 0, CmdHelperV6.LenOfPackageNum, DataType.UInt16);
                        if (replyPackageNum <= totalPackageCount)
                        {
                            // The check comes before the increment, so up to MaxReSendTimes + 1
                            // resends are allowed. Timer-driven resends from ReSendTimerTick count
                            // against the same reSendTimes.
                            if (reSendTimes <= MaxReSendTimes)
                            {
                                reSendTimes++;
                                packageNum = replyPackageNum;
                                packageData = GetPackageData(PackageType.Program, out index, out len);
                                reSendData = CmdHelperV6.GenerateCmd(sendFj, packageData, index, len, currentCmd);
                                Send(reSendData);
                                timer.Change(TimeOut, TimeOut);
                                reSendTimer.Change(ReSendPeriod, ReSendPeriod);
                            }
                            else
                            {
                                comm.DataReceived -= ParseReplyForSendJmPackage;
                                OnSendProgramCompleted(new LedCommunicationResultArgs(LedCommunicationResult.ParseError, new ResultData(Tools.GetMsgFunc("TimeOut"), null)));
                            }
                        }
                        else
                        {
                            comm.DataReceived -= ParseReplyForSendJmPackage;
                            OnSendProgramCompleted(new LedCommunicationResultArgs(LedCommunicationResult.ParseError, new ResultData(Tools.GetMsgFunc("ErrorPackNum"), null)));
                        }
                        break;
                    case LedCmdParseResult.NotComplete:
                        timer.Change(TimeOut, TimeOut);
                        break;
                    default:
                        CommonCmdParseResultProc(parseResult, replyData, ParseReplyForSendJmPackage, OnSendProgramCompleted);
                        break;
                }
            }
        }

        /// <summary>
        /// Cuts package packageNum out of the program or update image, starting at offset
        /// packageNum * PackageSize and taking PackageSize bytes (fewer for the last one). For example, package 2 at 256
        /// bytes covers bytes 512 to 767. Compressed packages are encoded first, so their length
        /// varies.
        /// </summary>
        private byte[] GetPackageData(PackageType pkgType, out int index, out int len)
        {
            byte[] packageData;
            switch (pkgType)
            {
                case PackageType.Program:
                    // Compression is applied per package to the raw slice. Slices stay PackageSize
                    // bytes of raw data, but the encoded length, and so the header length field,
                    // varies.
                    if (compressFlag == CompressFlag.Compress)
                    {
                        byte[] compressed = CompressData(playData, packageNum * PackageSize, Math.Min(PackageSize, playData.Length - packageNum * PackageSize));
                        packageData = GenerateJmPackageData(packageNum, compressed, 0, compressed.Length);
                        index = 0;
                        len = packageData.Length;
                        return packageData;
                    }
                    packageData = GenerateJmPackageData(packageNum, playData, packageNum * PackageSize, Math.Min(PackageSize, playData.Length - packageNum * PackageSize));
                    index = 0;
                    len = packageData.Length;
                    return packageData;
                case PackageType.Update:
                    packageData = GenerateJmPackageData(packageNum, updateData, packageNum * PackageSize, Math.Min(PackageSize, updateData.Length - packageNum * PackageSize));
                    index = 0;
                    len = packageData.Length;
                    return packageData;
                // An unknown package type returns null with index -1 and length 0.
                default:
                    index = -1;
                    len = 0;
                    return null;
            }
        }

        /// <summary>
        /// Each run is written as the three bytes 102, count and value. Runs longer than 256 are
        /// split into chunks of 256 plus a remainder. For example, 600 equal bytes give chunks of
        /// 256, 256 and 88.
        /// </summary>
        private void WriteCompressData(MemoryStream ms, int count, byte data)
        {
            int maxRun = 256;
            if (count > maxRun)
            {
                while (count > 0)
                {
                    if (count > maxRun)
                    {
                        WriteCompressData(ms, maxRun, data);
                        count -= maxRun;
                    }
                    else
                    {
                        WriteCompressData(ms, count, data);
                        count = -1;
                    }
                }
            }
            else
            {
                // A run of exactly 256 does not fit in a byte, so its count is stored as 0.
                if (count == maxRun)
                {
                    count = 0;
                }
                ms.WriteByte(102);
                ms.WriteByte((byte)count);
                ms.WriteByte(data);
            }
        }

        /// <summary>
        /// Run-length encodes count bytes starting at offSet. Single bytes are copied as they are,
        /// except the value 102, which is always written as a run of length 1 so it cannot be read
        /// as a run header. For example, A A A B becomes 102 3 A B.
        /// </summary>
        private byte[] CompressData(byte[] dataOrg, int offSet, int count)
        {
            int runStart = 0;
            int runEnd = 0;
            bool inRun = false;
            // The first byte is read before any length check, so an offset at or past the array
            // end throws.
            byte previous = dataOrg[offSet];
            byte[] result;
            using (MemoryStream ms = new MemoryStream())
            {
                // With one byte, the loop below runs zero times, so that byte is written here.
                if (1 == count)
                {
                    if (dataOrg[offSet] == 102)
                    {
                        WriteCompressData(ms, 1, 102);
                    }
                    else
                    {
                        ms.WriteByte(dataOrg[offSet]);
                    }
                }

                // Each byte is compared with the previous one. A run is written when it breaks or
                // when the last byte is reached. A lone byte is written once the next byte
                // differs.
                for (int i = offSet + 1; i < offSet + count; i++)
                {
                    if (previous == dataOrg[i])
                    {
                        if (inRun)
                        {
                            runEnd = i;
                        }
                        else
                        {
                            runStart = i - 1;
                            runEnd = i;
                            inRun = true;
                        }

                        // On the last index inside a run, the run is written right away, because
                        // no later byte will end it.
                        if (offSet + count - 1 == i)
                        {
                            WriteCompressData(ms, runEnd - runStart + 1, previous);
                        }
                    }
                    else
                    {
                        if (inRun)
                        {
                            WriteCompressData(ms, runEnd - runStart + 1, previous);
                            inRun = false;
                        }
                        else
                        {
                            if (102 == previous)
                            {
                                WriteCompressData(ms, 1, previous);
                            }
                            else
                            {
                                ms.WriteByte(previous);
                            }
                        }

                        // When the last byte differs from its predecessor, it is written on its
                        // own here, because the loop ends without visiting it again.
                        if (offSet + count - 1 == i)
                        {
                            if (102 == dataOrg[i])
                            {
                                WriteCompressData(ms, 1, dataOrg[i]);
                            }
                            else
                            {
                                ms.WriteByte(dataOrg[i]);
                            }
                        }
                    }
                    previous = dataOrg[i];
                }

                ms.Seek(0L, SeekOrigin.Begin);
                result = new byte[ms.Length];
                ms.Read(result, 0, (int)ms.Length);
            }
            return result;
        }

        /// <summary>
        /// Package layout: index in CmdHelperV6.LenOfPackageNum bytes, then the payload length in
        /// two bytes, then len payload bytes. For example, the last package of a 1000-byte image,
        /// at 256 per package, carries 1000 - 768 = 232 bytes.
        /// </summary>
        private byte[] GenerateJmPackageData(int packageNum, byte[] packageData, int startIndex, int len)
        {
            byte[] result = new byte[CmdHelperV6.LenOfPackageNum + LenOfPackageDataLen + len];
            byte[] packageNumData = BITools.IntToBytes(packageNum, CmdHelperV6.LenOfPackageNum, DataType.UInt16);
            byte[] lenData = BITools.IntToBytes(len, LenOfPackageDataLen, DataType.UInt16);
            Buffer.BlockCopy(packageNumData, 0, result, 0, packageNumData.Length);
            Buffer.BlockCopy(lenData, 0, result, packageNumData.Length, lenData.Length);
            Buffer.BlockCopy(packageData, startIndex, result, packageNumData.Length + lenData.Length, len);
            return result;
        }

        /// <summary>
        /// These On* helpers fetch the handler at call time and skip the call when nobody is
        /// subscribed.
        /// </summary>
        private void OnSendProgramCompleted(LedCommunicationResultArgs result)
        {
            Action<LedCommunicationResultArgs> handler = Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>;
            if (handler != null)
            {
                handler(result);
            }
        }

        private void OnUpdateCompleted(LedCommunicationResultArgs result)
        {
            Action<LedCommunicationResultArgs> handler = Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>;
            if (handler != null)
            {
                handler(result);
            }
        }

        private void OnRecoverCompleted(LedCommunicationResultArgs result)
        {
            Action<LedCommunicationResultArgs> handler = Events[LedCmdFlag.RecoverFactory.ToString()] as Action<LedCommunicationResultArgs>;
            if (handler != null)
            {
                handler(result);
            }
        }

        private void OnReadCfgComplete(IEnumerable<CmdCommResult> resultList)
        {
            Action<IEnumerable<CmdCommResult>> handler = Events[EVENT_READ_CFG_COMPLETE] as Action<IEnumerable<CmdCommResult>>;
            if (handler != null)
            {
                handler(resultList);
            }
        }

        private void OnWriteCfgComplete(IEnumerable<CmdCommResult> resultList)
        {
            Action<IEnumerable<CmdCommResult>> handler = Events[EVENT_WRITE_CFG_COMPLETE] as Action<IEnumerable<CmdCommResult>>;
            if (handler != null)
            {
                handler(resultList);
            }
        }

        private void OnGroupSendJMComplete(IEnumerable<CmdCommResult> resultList)
        {
            Action<IEnumerable<CmdCommResult>> handler = Events[EVENT_GROUP_SEND_JM_COMPLETE] as Action<IEnumerable<CmdCommResult>>;
            if (handler != null)
            {
                handler(resultList);
            }
        }

        private void OnTotalPackageCountChange()
        {
            Action<int> handler = Events[EVENT_TOTAL_PACKAGE_COUNT_CHANGE] as Action<int>;
            if (handler != null)
            {
                handler(TotalPackageCount);
            }
        }

        /// <summary>
        /// Adds one so subscribers get the number of packages done rather than the zero-based
        /// index.
        /// </summary>
        private void OnPackageSendCompleted(int packageNum)
        {
            Action<int> handler = Events[EVENT_PACKAGE_SEND_COMPLETED] as Action<int>;
            if (handler != null)
            {
                handler(packageNum + 1);
            }
        }

        /// <summary>
        /// Ceiling division. For example, 257 bytes at 256 per package gives (257 + 255) / 256 = 2,
        /// and an empty array gives 0.
        /// </summary>
        private int GetPackageCount(byte[] data)
        {
            return (data.Length + PackageSize - 1) / PackageSize;
        }

        private int GetUPackageCount(byte[] data)
        {
            // int.Parse throws when the UPackageSize setting is missing or not numeric.
            int uPackageSize = int.Parse(ConfigurationManager.AppSettings["UPackageSize"]);
            return (data.Length + uPackageSize - 1) / uPackageSize;
        }

        /// <summary>
        /// Count-frame payload: the compress flag in LenOfJmCompressFlag byte, then the package
        /// count in CmdHelperV6.LenOfJmPackageCout bytes.
        /// </summary>
        private byte[] GetJmPackageCountData(CompressFlag flag, int count)
        {
            byte[] result = new byte[LenOfJmCompressFlag + CmdHelperV6.LenOfJmPackageCout];
            byte[] flagData = BITools.IntToBytes((int)flag, LenOfJmCompressFlag, DataType.UInt16);
            byte[] countData = BITools.IntToBytes(count, CmdHelperV6.LenOfJmPackageCout, DataType.UInt16);
            Buffer.BlockCopy(flagData, 0, result, 0, flagData.Length);
            Buffer.BlockCopy(countData, 0, result, flagData.Length, countData.Length);
            return result;
        }

        public CardVersion Version
        {
            get
            {
                return CardVersion.V6;
            }
        }

        /// <summary>
        /// Returns null for a null input. Otherwise it returns one item per input result, in input
        /// order. Hardware, configuration and scan configuration are parsed only when their
        /// exchange succeeded. A failed scan parse is swallowed and yields null. Any other command
        /// passes through with null ParsedData.
        /// </summary>
        public IEnumerable<CmdParsedData> ParseCfg(IEnumerable<CmdCommResult> cfgCommResults)
        {
            if (cfgCommResults == null)
            {
                return null;
            }

            List<CmdParsedData> parsedList = new List<CmdParsedData>();
            foreach (CmdCommResult commResult in cfgCommResults)
            {
                object parsedData = null;
                switch (commResult.Cmd)
                {
                    case LedCmdFlag.ReadHardwareInfo:
                        if (commResult.CommResult.Result == LedCommunicationResult.Succeed)
                        {
                            parsedData = CmdHelperV6.ParseHardwareInfo(commResult.CommResult.ResultData.Data);
                        }
                        break;
                    case LedCmdFlag.ReadCfgInfo:
                        if (commResult.CommResult.Result == LedCommunicationResult.Succeed)
                        {
                            parsedData = CmdHelperV6.ParseCfg(commResult.CommResult.ResultData.Data);
                        }
                        break;
                    case LedCmdFlag.ReadScanCfgInfo:
                        if (commResult.CommResult.Result == LedCommunicationResult.Succeed)
                        {
                            try
                            {
                                parsedData = CmdHelperV6.ParseScanCfg(commResult.CommResult.ResultData.Data);
                            }
                            catch
                            {
                                parsedData = null;
                            }
                        }
                        break;
                }
                parsedList.Add(new CmdParsedData(commResult.Cmd, commResult.CommResult, parsedData));
            }
            return parsedList;
        }

        public int CardUdpPort
        {
            get
            {
                // Read from configuration on every access. int.Parse throws when the CardPortV6
                // key is missing or not numeric.
                return int.Parse(ConfigurationManager.AppSettings["CardPortV6"]);
            }
        }

        public void ChangeUdpPort()
        {
            // Only a UdpCommunication link is changed: it keeps the remote address and switches to
            // CardUdpPort. Any other link type is left alone.
            UdpCommunication udpComm = comm as UdpCommunication;
            if (udpComm != null)
            {
                udpComm.RemoteEP = new IPEndPoint(udpComm.RemoteEP.Address, CardUdpPort);
            }
        }
    }
}
