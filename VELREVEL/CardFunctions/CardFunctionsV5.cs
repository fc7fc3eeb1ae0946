/*
 * Drives the V5 LED control card protocol over a CommunicationBase supplied by SetCommunication.
 * Each command method subscribes a reply handler to comm.DataReceived, records the target address
 * in sendFj and the awaited command in currentCmd, sends a frame built by that command, and arms
 * the timeout timer. Handlers append incoming chunks to readBuffer, parse the whole buffer, and
 * pass the outcome to a CommonComplete overload, which clears the buffer, detaches the handler and
 * raises the matching event from the EventHandlerList. Program and firmware transfers run in two
 * stages: they announce a package count, then send numbered packages one at a time under a resend
 * timer and retry counter, while Recover repeats its broadcast on its own timer. readBuffer,
 * currentCmd, the timers and the flags are shared fields, so starting a second command before the
 * first completes overwrites the state the first handler relies on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Reflection;
using System.Threading;
using VELREVEL.Cmd;
using VELREVEL.Common;
using VELREVEL.CmdV5;
using VELREVEL.Communication;
using LEDTools;
using System.Net;

namespace VELREVEL.CardFunctions
{
    public class CardFunctionsV5 : ICardFunction
    {
        /// <summary>
        /// Command objects looked up by LedCmdFlag name strings, for example
        /// LedCmdFlag.ReadCfg.ToString(). The dictionary is built once from the VELREVEL.CmdV5
        /// namespace in the constructor.
        /// </summary>
        private CmdDictionary cmdDictionary;
        /// <summary>
        /// Transport assigned by SetCommunication. Every command method uses it at once to
        /// subscribe and send, so it must be set before the first command is called.
        /// </summary>
        private CommunicationBase comm;
        /// <summary>
        /// Reply timeout. It is armed with Change(TimeOut, TimeOut) after each send and stopped
        /// with dueTime -1 as soon as data arrives. If it fires, TimerTick ends the current
        /// operation as NoDevice.
        /// </summary>
        private Timer timer;
        /// <summary>
        /// Repeats the Recover broadcast every RecoverPeriod until a confirming reply arrives or
        /// Cancel stops it. No other operation arms it.
        /// </summary>
        private Timer recoverTimer;
        /// <summary>
        /// Used only during package transfers. It resends reSendData every ReSendPeriod while no
        /// reply arrives, and reSendTimes counts those attempts.
        /// </summary>
        private Timer reSendTimer;
        /// <summary>
        /// Program and firmware payloads. Every call to BITools.GetPackageData passes both, and its
        /// PackageType argument selects which one is cut into packages.
        /// </summary>
        private byte[] playData;
        private byte[] updateData;
        /// <summary>
        /// Complete frame of the package sent most recently. It is kept so that ReSendTimerTick can
        /// send exactly the same frame again.
        /// </summary>
        private byte[] reSendData;
        /// <summary>
        /// Address the current command was sent to. It is passed to every ParseReply call. readFj
        /// receives the address value that ParseReply returns through its out parameter.
        /// </summary>
        private int sendFj;
        private int readFj;
        /// <summary>
        /// One-based number of the package sent most recently during a transfer. It is set to 1
        /// when the count is confirmed, and after that either to the next number or to the number
        /// the card asks for again.
        /// </summary>
        private int packageNum;
        /// <summary>
        /// Compared with MaxReSendTimes both in ReSendTimerTick and in the SendPackageError
        /// branches, so timer resends and error-reply resends draw on the same budget.
        /// </summary>
        private int reSendTimes;
        /// <summary>
        /// Command whose reply is awaited. Its Flag also decides which handler is detached and
        /// which event is raised when a timeout, a resend limit or a cancel ends the operation. It
        /// is never reset to null after the first command.
        /// </summary>
        private CmdBase currentCmd;
        /// <summary>
        /// Reply bytes collected across DataReceived calls until a parse gives a final result. A
        /// DataContinue result keeps the bytes so that the next chunk is appended to them. Both
        /// CommonComplete overloads clear the buffer on every other outcome.
        /// </summary>
        private List<byte> readBuffer;
        /// <summary>
        /// Expected screen colour and size, stored by GroupSendJM.
        /// CheckCardTypeColorSizeBeforeSendJM compares them with the configuration read back from
        /// the card.
        /// </summary>
        private ColorType color;
        private int width;
        private int height;
        private bool canceled;
        /// <summary>
        /// Parser supplied by the caller of ReadCfgInfo. CfgInfoReceived uses it in place of
        /// currentCmd.ParseReply.
        /// </summary>
        private VELREVEL.Common.Func<byte[], LedCmdParseResult> checkCfgProc;
        /// <summary>
        /// Created lazily by the Events property. Keys are either LedCmdFlag name strings or the
        /// private static object keys declared further down.
        /// </summary>
        private EventHandlerList events;

        /// <summary>
        /// Setting it raises TotalPackageCountChange with the new value. SendProgram and Update set
        /// it before they announce the count to the card.
        /// </summary>
        public int TotalPackageCount
        {
            get { return totalPackageCount; }
            set
            {
                totalPackageCount = value;
                OnTotalPackageCountChange();
            }
        }

        private bool Canceled
        {
            get { return canceled; }
            set { canceled = value; }
        }

        /// <summary>
        /// The program-transfer reply handlers hold this lock while they run. Cancel waits up to
        /// 100 ms for it, so a cancel cannot interleave with a program reply that is being
        /// processed; the update handlers do not take it.
        /// </summary>
        private object SyncRoot = new object();
        private CompressFlag compressFlag = CompressFlag.压缩;

        /// <summary>
        /// These are read from the application settings when the instance is created. int.Parse
        /// throws if a key is missing or is not a whole number, so the constructor fails. The
        /// durations are in milliseconds, as System.Threading.Timer expects.
        /// </summary>
        private readonly int PackageSize = int.Parse(ConfigurationManager.AppSettings["PackageSize"]);
        private readonly int TimeOut = int.Parse(ConfigurationManager.AppSettings["TimeOut"]);
        private readonly int RecoverPeriod = int.Parse(ConfigurationManager.AppSettings["RecoverPeriod"]);
        private readonly int ReSendPeriod = int.Parse(ConfigurationManager.AppSettings["ReSendPeriod"]);
        /// <summary>
        /// Both checks resend while reSendTimes &lt;= MaxReSendTimes, so one package gets up to
        /// MaxReSendTimes + 1 resends. With 3, resends happen at counts 0, 1, 2 and 3, and the next
        /// attempt fails.
        /// </summary>
        private readonly int MaxReSendTimes = int.Parse(ConfigurationManager.AppSettings["MaxReSendTimes"]);
        private readonly int LenOfJmCompressFlag = 1;
        /// <summary>
        /// Width in bytes of package numbers. It applies both to the count sent when a transfer
        /// opens and to the number read from each package reply.
        /// </summary>
        private readonly int LenOfPackageNum = 2;
        
        /// <summary>
        /// All three timers start disabled, because a dueTime of -1 equals Timeout.Infinite, and
        /// operations arm them with Change. comm is still unset here and arrives later through
        /// SetCommunication.
        /// </summary>
        public CardFunctionsV5()
        {
            cmdDictionary = new CmdDictionary("VELREVEL.CmdV5");
            timer = new Timer(TimerTick, null, -1, TimeOut);
            recoverTimer = new Timer(RecoverTimerTick, null, -1, RecoverPeriod);
            reSendTimer = new Timer(ReSendTimerTick, null, -1, ReSendPeriod);
            readBuffer = new List<byte>();
        }

        public void ReadHardwareInfo(int fj)
        {
            // The handler is subscribed before Send, so a reply that arrives immediately after the
            // send still reaches it.
            comm.DataReceived += CommonParse;

            sendFj = fj;

            currentCmd = cmdDictionary[LedCmdFlag.ReadHardwareInfo.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, null, 0, 0));

            // Armed after the send. CommonParse stops it on the first chunk, and CommonComplete
            // rearms it only when the reply is still incomplete.
            timer.Change(TimeOut, TimeOut);
        }

        public event Action<LedCommunicationResultArgs> ReadHardwareInfoCompleted
        {
            // Keyed by the flag name, so CommonParse and CommonComplete(result) can find the
            // subscribers from currentCmd.Flag.ToString().
            add { Events.AddHandler(LedCmdFlag.ReadHardwareInfo.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.ReadHardwareInfo.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> TimingBrightCompleted
        {
            // Uses a private key instead of the WriteCfg name. TimingBright sends a WriteCfg
            // command, but its replies are raised here and not on WriteCfgInfoCompleted.
            add { Events.AddHandler(EVENT_TIMING_BRIGHT_COMPLETE, value); }
            remove { Events.RemoveHandler(EVENT_TIMING_BRIGHT_COMPLETE, value); }
        }

        /// <summary>
        /// Returns false when the lock cannot be taken within 100 ms, and then nothing is changed.
        /// With the lock held, a pending command is ended at once through CommonComplete(result),
        /// which picks the handler and event from currentCmd.Flag and reports Canceled.
        /// </summary>
        public bool Cancel()
        {
            //尝试获得锁，若获得锁，即有数据正在处理，直接取消
            bool r = Monitor.TryEnter(SyncRoot, 100);
            if (r)
            {
                if (currentCmd != null)
                {
                    // Canceled is cleared by SendProgram, Update and Recover; the handlers check it on
                    // the next reply or resend tick.
                    Canceled = true;

                    // The timers are stopped before the completion is raised, so that later
                    // timeout, resend or recover ticks do not report the same operation again.
                    timer.Change(-1, TimeOut);
                    reSendTimer.Change(-1, ReSendPeriod);
                    recoverTimer.Change(-1, RecoverPeriod);

                    CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.Canceled,
                        new ResultData(Tools.GetMsgFunc("Canceled"))));
                }

                Monitor.Exit(SyncRoot);
            }

            return r;
        }

        public string UPlayFileName
        {
            get { return "UPLAY.DAT"; }
        }

        /// <summary>
        /// Builds a standalone image in this order: the card number bytes, eight time bytes, a
        /// WriteInitCfg frame to the broadcast address, a SendProgram frame carrying the package
        /// count, and then the raw program data. FromUPlayData reads back the first two parts and
        /// takes 8 bytes as the card number.
        /// </summary>
        public byte[] GetUPlayData(int fj, byte[] cardNo, DateTime dt, byte[] cfgData, byte[] playData)
        {
            var list = new List<byte>();

            list.AddRange(cardNo);
            // The year is split into a century byte and a year-within-century byte. DayOfWeek is
            // written as its enum value, 0 for Sunday through 6 for Saturday.
            list.AddRange(new[]
                {
                    (byte) (dt.Year/100), (byte) (dt.Year%100), (byte) dt.Month, (byte) dt.Day,
                    (byte) dt.Hour, (byte) dt.Minute, (byte) dt.Second, (byte) dt.DayOfWeek
                });
            // Truncating division by a fixed 1024. For example, 2500 bytes give 2 and 1023 bytes
            // give 0.
            var totalPackageCount = playData.Length/1024;
            byte[] packageNum = BITools.IntToBytes(totalPackageCount, 2);
            // The WriteInitCfg frame carries cfgData without its last 6 bytes, because the length
            // passed is cfgData.Length - 6. It goes to the broadcast address, while the count
            // frame below goes to fj.
            list.AddRange(
                cmdDictionary[LedCmdFlag.WriteInitCfg.ToString()].GenerateCmd(CmdHelperV5.BroadcastFj, cfgData, 0,
                    cfgData.Length - 6));
            list.AddRange(
                cmdDictionary[LedCmdFlag.SendProgram.ToString()].GenerateCmd(fj, packageNum, 0, packageNum.Length));
            list.AddRange(playData);

            return list.ToArray();
        }

        /// <summary>
        /// Reads only the card number and timestamp written by GetUPlayData and ignores the rest.
        /// Input shorter than 16 bytes throws, and a field out of range makes the DateTime
        /// constructor throw ArgumentOutOfRangeException.
        /// </summary>
        public UPlay5 FromUPlayData(byte[] data)
        {
            int offset = 0;
            UPlay5 up5 = new UPlay5();
            byte[] temp = new byte[8];
            Buffer.BlockCopy(data, offset, temp, 0, temp.Length);
            offset += temp.Length;
            up5.CardNo = temp;

            // Reverses the split made in GetUPlayData: the century byte is multiplied by 100 and
            // the year-within-century byte is added.
            int year = data[offset++]*100;
            year += data[offset++];
            byte month = data[offset++];
            byte day = data[offset++];
            byte hour = data[offset++];
            byte minute = data[offset++];
            byte second = data[offset++];
            byte week = data[offset++];
            up5.DT = new DateTime(year, month, day, hour, minute, second);
            // The weekday is restored from its own byte and is not checked against the date in DT.
            up5.Week = (DayOfWeek) week;

            return up5;
        }
        

         /// <summary>
         /// Sends the data as a WriteCfg command but subscribes its own handler, so the result is
         /// raised on TimingBrightCompleted. data must not be null, because data.Length is read.
         /// </summary>
         public void TimingBright(int fj, byte[] data)
        {
            comm.DataReceived += TimingBrightDataReceived;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.WriteCfg.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, data, 0, data.Length));

            timer.Change(TimeOut, TimeOut);
        }
         /// <summary>
         /// Works like CommonParse, except that the event is fixed. CommonComplete detaches this
         /// method once the reply is final, and keeps it attached on DataContinue.
         /// </summary>
         private void TimingBrightDataReceived(byte[] obj)
        {
            timer.Change(-1, TimeOut);

            readBuffer.AddRange(obj);

            byte[] data;
            var result = currentCmd.ParseReply(sendFj, readBuffer.ToArray(), out data, out readFj);

            var eventInvokProc = Events[EVENT_TIMING_BRIGHT_COMPLETE] as Action<LedCommunicationResultArgs>;
            CommonComplete(result, data, TimingBrightDataReceived, eventInvokProc);
        }

        /// <summary>
        /// Same as TimingBright, except that replies are routed to TimingPowerCompleted through
        /// TimingPowerDataReceived.
        /// </summary>
        public void TimingPower(int fj, byte[] data)
        {
            comm.DataReceived += TimingPowerDataReceived;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.WriteCfg.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, data, 0, data.Length));

            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// CommonComplete detaches this handler once a final result is parsed. A partial reply
        /// keeps it attached and rearms the timeout.
        /// </summary>
        private void TimingPowerDataReceived(byte[] obj)
        {
            timer.Change(-1, TimeOut);

            readBuffer.AddRange(obj);

            byte[] data;
            var result = currentCmd.ParseReply(sendFj, readBuffer.ToArray(), out data, out readFj);

            var eventInvokProc = Events[EVENT_TIMING_POWER_COMPLETE] as Action<LedCommunicationResultArgs>;
            CommonComplete(result, data, TimingPowerDataReceived, eventInvokProc);
        }

        public event Action<LedCommunicationResultArgs> TimingPowerCompleted
        {
            add { Events.AddHandler(EVENT_TIMING_POWER_COMPLETE, value); }
            remove { Events.RemoveHandler(EVENT_TIMING_POWER_COMPLETE, value); }
        }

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

        public event Action<LedCommunicationResultArgs> SetMacCompleted
        {
            add { Events.AddHandler(LedCmdFlag.SetMac.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.SetMac.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> ReadCfgInfoCompleted
        {
            add { Events.AddHandler(LedCmdFlag.ReadCfg.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.ReadCfg.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> WriteInitCfgInfoCompleted
        {
            add { Events.AddHandler(LedCmdFlag.WriteInitCfg.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.WriteInitCfg.ToString(), value); }
        }

        public event Action<LedCommunicationResultArgs> WriteCfgInfoCompleted
        {
            add { Events.AddHandler(LedCmdFlag.WriteCfg.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.WriteCfg.ToString(), value); }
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

        public event Action<LedCommunicationResultArgs> UpdateCompleted
        {
            add { Events.AddHandler(EVENT_UPDATE_COMPLETED, value); }
            remove { Events.RemoveHandler(EVENT_UPDATE_COMPLETED, value); }
        }

        public event Action<LedCommunicationResultArgs> RecoverCompleted
        {
            add { Events.AddHandler(LedCmdFlag.Recover.ToString(), value); }
            remove { Events.RemoveHandler(LedCmdFlag.Recover.ToString(), value); }
        }

        /// <summary>
        /// A simple request with no payload. CommonParse handles the reply and raises
        /// CheckCardCompleted through the flag name.
        /// </summary>
        public void CheckCard(int fj)
        {
            comm.DataReceived += CommonParse;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.CheckCard.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, null, 0, 0));

            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// Broadcasts the Recover command but keeps fj in sendFj for reply parsing. No timeout
        /// timer is armed, so recoverTimer keeps resending every RecoverPeriod until
        /// ParseReplyForRecover sees a confirmation or Cancel stops it.
        /// </summary>
        public void Recover(int fj)
        {
            Canceled = false;
            comm.DataReceived += ParseReplyForRecover;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.Recover.ToString()];
            comm.Send(currentCmd.GenerateCmd(CmdHelperV5.BroadcastFj, null, 0, 0));

            recoverTimer.Change(RecoverPeriod, RecoverPeriod);
        }

        /// <summary>
        /// First stage of a firmware transfer: announces the package count with UpdateOpen.
        /// currentCmd stays UpdateOpen for the whole transfer, and this is how TimerTick and
        /// ReSendTimerTick recognise an update in progress.
        /// </summary>
        public void Update(int fj, byte[] data)
        {
            Canceled = false;

            comm.DataReceived += ParseReplyForSendUpdatePackageCount;

            TotalPackageCount = GetPackageCount(data);
            updateData = data;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.UpdateOpen.ToString()];

            // Reads the field that the property has just set. The count is encoded in
            // LenOfPackageNum bytes before it is sent.
            var dataToSend = BITools.IntToBytes(totalPackageCount, LenOfPackageNum);
            comm.Send(currentCmd.GenerateCmd(sendFj, dataToSend, 0, dataToSend.Length));
            timer.Change(TimeOut, TimeOut);
        }


        /// <summary>
        /// The whole data array is sent as the payload. CommonParse raises SetMacCompleted when the
        /// reply is final.
        /// </summary>
        public void SetMac(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.SetMac.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, data, 0, data.Length));

            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// The brightness bytes are passed through unchanged as the command payload. CommonParse
        /// raises AdjustBrightCompleted when the reply is final.
        /// </summary>
        public void AdjustBright(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.AdjustBright.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, data, 0, data.Length));

            timer.Change(TimeOut, TimeOut);
        }

        public void LightOnScreen(int fj)
        {
            comm.DataReceived += CommonParse;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.LightOnScreen.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, null, 0, 0));

            timer.Change(TimeOut, TimeOut);
        }

        public void LightOffScreen(int fj)
        {
            comm.DataReceived += CommonParse;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.LightOffScreen.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, null, 0, 0));

            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// The time bytes are prepared by the caller. GroupSendJM finds this public method by name
        /// through GetMethod, so renaming it breaks that lookup.
        /// </summary>
        public void AdjustTime(int fj, byte[] data)
        {
            comm.DataReceived += CommonParse;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.AdjustTime.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, data, 0, data.Length));

            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// First stage of a program transfer: announces the package count.
        /// ParseReplyForSendJmPackageCount starts sending packages once the card confirms the
        /// count. Found by name from GroupSendJM.
        /// </summary>
        public void SendProgram(int fj, byte[] data)
        {
            Canceled = false;

            comm.DataReceived += ParseReplyForSendJmPackageCount;

            TotalPackageCount = GetPackageCount(data);
            playData = data;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.SendProgram.ToString()];

            var dataToSend = BITools.IntToBytes(totalPackageCount, LenOfPackageNum);
            comm.Send(currentCmd.GenerateCmd(fj, dataToSend, 0, dataToSend.Length));
            timer.Change(TimeOut, TimeOut);
        }

        
        //下发配置，带屏型号校验
      public void WriteCfgInfo(int fj, byte[] data)
        {
            // Public because WriteCfg finds it with GetMethod and no binding flags, and that
            // overload returns only public members.
            comm.DataReceived += CommonParse;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.WriteCfg.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, data, 0, data.Length));

            timer.Change(TimeOut, TimeOut);
        }
        
        //下发配置，不带屏型号校验
      private void WriteInitCfgInfo(int fj, byte[] data)
        {
            // Private, so WriteCfg looks it up with BindingFlags.NonPublic |
            // BindingFlags.Instance. Renaming it breaks that lookup.
            comm.DataReceived += CommonParse;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.WriteInitCfg.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, data, 0, data.Length));

            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// The caller's checkCfgProc decides whether the accumulated bytes form a complete reply
        /// and what result that reply yields.
        /// </summary>
        public void ReadCfgInfo(int fj, VELREVEL.Common.Func<byte[], LedCmdParseResult> checkCfgProc)
        {
            this.checkCfgProc = checkCfgProc;
            comm.DataReceived += CfgInfoReceived;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.ReadCfg.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, null, 0, 0));

            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// The whole accumulated buffer, not a parsed payload, becomes the result data. The event
        /// is chosen through currentCmd.Flag, which is ReadCfg here.
        /// </summary>
        private void CfgInfoReceived(byte[] obj)
        {
            timer.Change(-1, TimeOut);

            readBuffer.AddRange(obj);

            var result = checkCfgProc(readBuffer.ToArray());

            var eventInvokProc = Events[currentCmd.Flag.ToString()] as Action<LedCommunicationResultArgs>;
            CommonComplete(result, readBuffer.ToArray(), CfgInfoReceived, eventInvokProc);
        }

        /// <summary>
        /// Waits for the card to confirm the UpdateOpen count. On confirmation it swaps itself for
        /// ParseReplyForSendUpdatePackage and sends package 1. Any other final result ends the
        /// update on UpdateCompleted.
        /// </summary>
        private void ParseReplyForSendUpdatePackageCount(byte[] data)
        {
            timer.Change(-1, TimeOut);

            byte[] recData;

            //若发生取消操作，终止操作
            if (Canceled)
            {
                CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, null),
                    ParseReplyForSendUpdatePackageCount,
                    Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
            }
            else
            {
                readBuffer.AddRange(data);

                var result = currentCmd.ParseReply(sendFj, readBuffer.ToArray(), out recData, out readFj);

                if (result == LedCmdParseResult.回复确认指令)
                {
                    // Cleared before the swap, so that package replies are parsed from an empty
                    // buffer.
                    readBuffer.Clear();

                    comm.DataReceived -= ParseReplyForSendUpdatePackageCount;
                    comm.DataReceived += ParseReplyForSendUpdatePackage;

                    packageNum = 1;
                    int packageSendFj, packageReadFj;
                    // Update packages are built with CompressFlag.不压缩. The program path uses
                    // CompressFlag.压缩 instead.
                    var packageData = BITools.GetPackageData(PackageType.Update, CompressFlag.不压缩, playData, updateData, packageNum, PackageSize,
                        out packageSendFj, out packageReadFj);

                    reSendData = CmdHelperV5.GeneratePackageCmd(packageNum, packageData,
                        packageSendFj, packageReadFj);
                    comm.Send(reSendData);

                    timer.Change(TimeOut, TimeOut);
                    // The resend timer is armed only after reSendData holds a frame, so a resend
                    // tick never finds reSendData empty in this transfer.
                    reSendTimer.Change(ReSendPeriod, ReSendPeriod);
                }
                else
                {
                    CommonComplete(result, recData, ParseReplyForSendUpdatePackageCount,
                        Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                }
            }
        }

        /// <summary>
        /// Runs under SyncRoot. On confirmation it switches to package mode and sends package 1.
        /// Otherwise it ends the transfer on SendProgramCompleted.
        /// </summary>
        private void ParseReplyForSendJmPackageCount(byte[] data)
        {
            lock (SyncRoot)
            {
                timer.Change(-1, TimeOut);

                if (Canceled)
                {
                    CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, null),
                        ParseReplyForSendJmPackageCount,
                        Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                    return;
                }

                readBuffer.AddRange(data);

                byte[] recData;
                var result = currentCmd.ParseReply(sendFj, readBuffer.ToArray(), out recData, out readFj);

                if (result == LedCmdParseResult.回复确认指令)
                {
                    readBuffer.Clear();

                    comm.DataReceived -= ParseReplyForSendJmPackageCount;
                    comm.DataReceived += ParseReplyForSendJmPackage;

                    packageNum = 1;
                    int packageSendFj, packageReadFj;
                    byte[] pkgData = BITools.GetPackageData(PackageType.Program, CompressFlag.压缩, playData, updateData, packageNum,
                        PackageSize, out packageSendFj, out packageReadFj);

                    reSendData = CmdHelperV5.GeneratePackageCmd(packageNum, pkgData,
                        packageSendFj, packageReadFj);
                    // currentCmd becomes SendProgramAndJmPackage. ParseReplyForSendJmPackage then
                    // parses package replies with it, and TimerTick and ReSendTimerTick route to
                    // the package handler.
                    currentCmd = cmdDictionary[LedCmdFlag.SendProgramAndJmPackage.ToString()];
                    comm.Send(reSendData);

                    timer.Change(TimeOut, TimeOut);
                    // From here on, each silent ReSendPeriod resends reSendData until a reply
                    // arrives or the retry limit is reached.
                    reSendTimer.Change(ReSendPeriod, ReSendPeriod);
                }
                else
                {
                    CommonComplete(result, recData, ParseReplyForSendJmPackageCount,
                        Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                }
            }
        }

        /// <summary>
        /// Handles replies to firmware packages. They are parsed with CmdHelperV5.ParseBagNumReply
        /// because currentCmd is still UpdateOpen. Both timers are stopped when data arrives and
        /// are rearmed only when another package is sent.
        /// </summary>
        private void ParseReplyForSendUpdatePackage(byte[] data)
        {
            timer.Change(-1, TimeOut);

            reSendTimer.Change(-1, ReSendPeriod);

            //若发生取消操作，终止操作
            if (Canceled)
            {
                CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, null),
                    ParseReplyForSendUpdatePackage,
                    Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
            }
            else
            {
                readBuffer.AddRange(data);

                byte[] recData;
                var result = CmdHelperV5.ParseBagNumReply(sendFj, readBuffer.ToArray(), out recData, out readFj);

                byte[] packageData;
                int packageSendFj, packageReadFj;

                switch (result)
                {
                        //对方收到包正确
                    case LedCmdParseResult.回复确认指令:
                        readBuffer.Clear();

                        // The card returns the number of the package it accepted in the first
                        // LenOfPackageNum bytes of recData.
                        var currentPackageNum = BITools.BytesToInt(recData, 0, LenOfPackageNum);
                        OnPackageSendCompleted(currentPackageNum);

                        reSendTimes = 0;

                        // With totalPackageCount 3: an acknowledgement of 3 ends with Success, an
                        // acknowledgement of 2 sends package 3, and an acknowledgement of 4 fails
                        // with ErrorPackNum.
                        if (currentPackageNum == totalPackageCount)
                        {
                            CommonComplete(
                                new LedCommunicationResultArgs(LedCommunicationResult.Success,
                                    new ResultData(result.GetEnumDescription())),
                                ParseReplyForSendUpdatePackage,
                                Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                        }
                        else if (currentPackageNum < totalPackageCount)
                        {
                            packageNum = currentPackageNum + 1;

                            packageData = BITools.GetPackageData(PackageType.Update, CompressFlag.不压缩, playData, updateData, packageNum, PackageSize,
                                out packageSendFj,
                                out packageReadFj);
                            reSendData = CmdHelperV5.GeneratePackageCmd(packageNum, packageData,
                                packageSendFj, packageReadFj);
                            comm.Send(reSendData);

                            timer.Change(TimeOut, TimeOut);
                            reSendTimer.Change(ReSendPeriod, ReSendPeriod);
                        }
                        else
                        {
                            CommonComplete(
                                new LedCommunicationResultArgs(LedCommunicationResult.Fail,
                                    new ResultData(Tools.GetMsgFunc("ErrorPackNum") + currentPackageNum)),
                                ParseReplyForSendUpdatePackage,
                                Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);                         
                        }
                        break;
                        //对方收到包错误
                    case LedCmdParseResult.SendPackageError:
                        readBuffer.Clear();

                        // The card names the package it wants sent again. Numbers up to the total
                        // are resent while the retry budget lasts, and larger numbers end the
                        // update.
                        var replyPackageNum = BITools.BytesToInt(recData, 0, LenOfPackageNum);

                        if (replyPackageNum <= totalPackageCount)
                        {
                            // reSendTimes counts the resends of the current package, by the
                            // timer and for error replies from the card, and is reset on every
                            // confirmed package.
                            if (reSendTimes <= MaxReSendTimes)
                            {
                                reSendTimes++;
                                // packageNum follows the card's request, which may be earlier than
                                // the last package sent.
                                packageNum = replyPackageNum;

                                packageData = BITools.GetPackageData(PackageType.Update, CompressFlag.不压缩, playData, updateData, packageNum, PackageSize,
                                    out packageSendFj,
                                    out packageReadFj);
                                reSendData = CmdHelperV5.GeneratePackageCmd(packageNum, packageData,
                                    packageSendFj, packageReadFj);
                                comm.Send(reSendData);

                                timer.Change(TimeOut, TimeOut);
                                reSendTimer.Change(ReSendPeriod, ReSendPeriod);
                            }
                            else
                            {
                                // Reported with the TimeOut message, the same message
                                // ReSendTimerTick uses when it runs out of retries.
                                CommonComplete(
                                    new LedCommunicationResultArgs(LedCommunicationResult.Fail,
                                        new ResultData(Tools.GetMsgFunc("TimeOut"))),
                                    ParseReplyForSendUpdatePackage,
                                    Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                            }
                        }
                        else
                        {
                            CommonComplete(
                                new LedCommunicationResultArgs(LedCommunicationResult.Fail,
                                    new ResultData(Tools.GetMsgFunc("ErrorPackNum") + replyPackageNum)),
                                ParseReplyForSendUpdatePackage,
                                Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                        }
                        break;
                    // Only the timeout is rearmed. The buffer is kept and the resend timer stays
                    // stopped, so another reply must arrive within TimeOut or TimerTick ends the
                    // update.
                    case LedCmdParseResult.SendPackageSuccessButOverFlow:
                        timer.Change(TimeOut, TimeOut);
                        break;
                    // Other results, including DataContinue for a partial reply, go to
                    // CommonComplete. It keeps the buffer and rearms the timeout for DataContinue,
                    // and ends the update for anything else.
                    default:
                        CommonComplete(result, recData, ParseReplyForSendUpdatePackage,
                        Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                        break;
                }
            }
        }

        /// <summary>
        /// Program counterpart of ParseReplyForSendUpdatePackage. It runs under SyncRoot, parses
        /// with currentCmd (SendProgramAndJmPackage), sends compressed packages and reports on
        /// SendProgramCompleted.
        /// </summary>
        private void ParseReplyForSendJmPackage(byte[] data)
        {
            lock (SyncRoot)
            {
                timer.Change(-1, TimeOut);

                reSendTimer.Change(-1, ReSendPeriod);

                //若发生取消操作，终止操作
                if (Canceled)
                {
                    CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, null),
                        ParseReplyForSendJmPackage,
                        Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                    return;
                }

                readBuffer.AddRange(data);

                byte[] recData;
                var result = currentCmd.ParseReply(sendFj, readBuffer.ToArray(), out recData, out readFj);

                byte[] packageData;
                int packageSendFj, packageReadFj;

                switch (result)
                {
                        //对方收到包正确
                    case LedCmdParseResult.回复确认指令:
                        readBuffer.Clear();

                        var currentPackageNum = BITools.BytesToInt(recData, 0, LenOfPackageNum);
                        // Subscribers to PackageSendFinished see each acknowledged number before
                        // the total is checked, so the last package is reported before the
                        // completion event.
                        OnPackageSendCompleted(currentPackageNum);

                        reSendTimes = 0;

                        // Same decision as in the update handler: equal to the total means done,
                        // below the total sends the next package, and above the total fails.
                        if (currentPackageNum == totalPackageCount)
                        {
                            CommonComplete(
                                new LedCommunicationResultArgs(LedCommunicationResult.Success,
                                    new ResultData(Tools.GetMsgFunc(result.GetEnumDescription()))),
                                ParseReplyForSendJmPackage,
                                Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                        }
                        else if (currentPackageNum < totalPackageCount)
                        {
                            packageNum = currentPackageNum + 1;

                            packageData = BITools.GetPackageData(PackageType.Program, CompressFlag.压缩, playData, updateData, packageNum, PackageSize,
                                out packageSendFj,
                                out packageReadFj);
                            reSendData = CmdHelperV5.GeneratePackageCmd(packageNum, packageData,
                                packageSendFj, packageReadFj);
                            comm.Send(reSendData);

                            timer.Change(TimeOut, TimeOut);
                            reSendTimer.Change(ReSendPeriod, ReSendPeriod);
                        }
                        else
                        {
                            CommonComplete(
                                new LedCommunicationResultArgs(LedCommunicationResult.Fail,
                                    new ResultData(Tools.GetMsgFunc("ErrorPackNum") + currentPackageNum)),
                                ParseReplyForSendJmPackage,
                                Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                        }
                        break;
                        //对方收到包错误
                    case LedCmdParseResult.SendPackageError:
                        readBuffer.Clear();

                        // The requested package number is checked against the total before any
                        // resend. A number above the total ends the transfer with ErrorPackNum.
                        var replyPackageNum = BITools.BytesToInt(recData, 0, LenOfPackageNum);
                        if (replyPackageNum <= totalPackageCount)
                        {
                            if (reSendTimes <= MaxReSendTimes)
                            {
                                reSendTimes++;
                                // Resending rebuilds the frame from playData for the number the
                                // card asked for, and stores it in reSendData for later timer
                                // resends.
                                packageNum = replyPackageNum;

                                packageData = BITools.GetPackageData(PackageType.Program, CompressFlag.压缩, playData, updateData, packageNum, PackageSize,
                                    out packageSendFj,
                                    out packageReadFj);
                                reSendData = CmdHelperV5.GeneratePackageCmd(packageNum, packageData,
                                    packageSendFj, packageReadFj);
                                comm.Send(reSendData);

                                timer.Change(TimeOut, TimeOut);
                                reSendTimer.Change(ReSendPeriod, ReSendPeriod);
                            }
                            else
                            {
                                CommonComplete(
                                    new LedCommunicationResultArgs(LedCommunicationResult.Fail,
                                        new ResultData(Tools.GetMsgFunc("TimeOut"))),
                                    ParseReplyForSendJmPackage,
                                    Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                            }
                        }
                        else
                        {
                            CommonComplete(
                                new LedCommunicationResultArgs(LedCommunicationResult.Fail,
                                    new ResultData(Tools.GetMsgFunc("ErrorPackNum") + replyPackageNum)),
                                ParseReplyForSendJmPackage,
                                Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                        }
                        break;
                    // As in the update handler, only the timeout is rearmed and the buffer is kept
                    // for the rest of the reply.
                    case LedCmdParseResult.SendPackageSuccessButOverFlow:
                        timer.Change(TimeOut, TimeOut);
                        break;
                    default:
                        CommonComplete(result, recData, ParseReplyForSendJmPackage,
                        Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                        break;
                }
            }
        }

        /// <summary>
        /// Ceiling division. With PackageSize 512, 1300 bytes give (1300 + 511) / 512 = 3 packages,
        /// 1024 bytes give 2, and empty data gives 0.
        /// </summary>
        private int GetPackageCount(byte[] data)
        {
            return (data.Length + PackageSize - 1)/PackageSize;
        }

        /// <summary>
        /// Only stores the reference. Handlers are attached to it per command, not here.
        /// </summary>
        public void SetCommunication(CommunicationBase comm)
        {
            this.comm = comm;
        }

        /// <summary>
        /// Reply handler for Recover. It does not use the timeout timer and depends only on
        /// recoverTimer, which it stops while it looks at the reply.
        /// </summary>
        private void ParseReplyForRecover(byte[] obj)
        {
            recoverTimer.Change(-1, RecoverPeriod);

            byte[] data;

            //若发生取消操作，终止操作
            if (Canceled)
            {
                CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, new ResultData("取消")),
                    ParseReplyForRecover,
                    Events[currentCmd.Flag.ToString()] as Action<LedCommunicationResultArgs>);
            }
            else
            {
                readBuffer.AddRange(obj);

                var result = currentCmd.ParseReply(sendFj, readBuffer.ToArray(), out data, out readFj);

                // Any result other than confirmation, even a partial DataContinue reply, discards
                // the buffer. Change(0, RecoverPeriod) then rebroadcasts at once and resumes the
                // period.
                if (result != LedCmdParseResult.回复确认指令)
                {
                    readBuffer.Clear();
                    recoverTimer.Change(0, RecoverPeriod);
                }
                else
                {
                    // Only a confirmation reaches CommonComplete here, so this path always reports
                    // Success.
                    CommonComplete(result, data, ParseReplyForRecover,
                        Events[currentCmd.Flag.ToString()] as Action<LedCommunicationResultArgs>);
                }
            }
        }

        /// <summary>
        /// Shared reply handler for single-request commands. Each chunk is appended and the whole
        /// buffer is parsed again, so a reply split over several DataReceived calls is parsed once
        /// it is complete.
        /// </summary>
        private void CommonParse(byte[] obj)
        {
            timer.Change(-1, TimeOut);

            readBuffer.AddRange(obj);

            byte[] data;
            var result = currentCmd.ParseReply(sendFj, readBuffer.ToArray(), out data, out readFj);

            var eventInvokProc = Events[currentCmd.Flag.ToString()] as Action<LedCommunicationResultArgs>;
            CommonComplete(result, data, CommonParse, eventInvokProc);
        }

        /// <summary>
        /// Turns a parse result into a completion. eventInvokProc is called without a null check,
        /// so a handler must be subscribed to the matching event before the command is sent.
        /// </summary>
        private void CommonComplete(LedCmdParseResult result, byte[] data, Action<byte[]> commUnregisterProc,
            Action<LedCommunicationResultArgs> eventInvokProc)
        {
            var discription = Tools.GetMsgFunc(result.GetEnumDescription());
            switch (result)
            {
                case LedCmdParseResult.回复确认指令:
                    readBuffer.Clear();
                    comm.DataReceived -= commUnregisterProc;
                    eventInvokProc(new LedCommunicationResultArgs
                        (LedCommunicationResult.Success, new ResultData(discription, data)));
                    break;
                // Partial reply: the handler stays subscribed, the buffer is kept and the timeout
                // restarts to wait for the rest.
                case LedCmdParseResult.DataContinue:
                    timer.Change(TimeOut, TimeOut);
                    break;
                // These named card replies carry their localized description. Any other result
                // falls to default and is reported as OtherError followed by the enum name.
                case LedCmdParseResult.ParameterSetFail:
                case LedCmdParseResult.SendUpdatePackageCorrect:
                case LedCmdParseResult.SendPackageError:
                case LedCmdParseResult.LedTypeWrong:
                case LedCmdParseResult.ColorWrong:
                case LedCmdParseResult.WidthWrong:
                case LedCmdParseResult.HeightWrong:
                    readBuffer.Clear();
                    comm.DataReceived -= commUnregisterProc;
                    eventInvokProc(new LedCommunicationResultArgs
                        (LedCommunicationResult.Fail, new ResultData(discription, data)));
                    break;
                default:
                    readBuffer.Clear();
                    comm.DataReceived -= commUnregisterProc;
                    eventInvokProc(new LedCommunicationResultArgs
                        (LedCommunicationResult.Fail,
                            new ResultData(Tools.GetMsgFunc("OtherError")+ result.ToString(), data)));
                    break;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread when no reply arrives within TimeOut. It stops both
        /// transfer timers and reports NoDevice through CommonComplete(result), which picks the
        /// handler and event from currentCmd.Flag.
        /// </summary>
        private void TimerTick(object state)
        {
            timer.Change(-1, TimeOut);
            reSendTimer.Change(-1, ReSendPeriod);

            var arg = new LedCommunicationResultArgs(LedCommunicationResult.NoDevice,
                new ResultData(Tools.GetMsgFunc("TimeOut")));
            CommonComplete(arg);
        }

        /// <summary>
        /// Rebuilds and broadcasts the current command every period. It expects currentCmd to still
        /// be the Recover command.
        /// </summary>
        private void RecoverTimerTick(object state)
        {
            comm.Send(currentCmd.GenerateCmd(CmdHelperV5.BroadcastFj, null, 0, 0));
        }

        /// <summary>
        /// Fires when no package reply arrives within ReSendPeriod. The timeout is rearmed first,
        /// so while ReSendPeriod is shorter than TimeOut the retry limit ends a silent transfer
        /// before the timeout does. With ReSendPeriod 1000, TimeOut 3000 and MaxReSendTimes 3, four
        /// resends follow and the fifth tick fails.
        /// </summary>
        private void ReSendTimerTick(object state)
        {
            timer.Change(TimeOut, TimeOut);

            //若发生取消操作，终止操作
            if (Canceled)
            {
                reSendTimer.Change(-1, ReSendPeriod);

                // Only the two program flags are matched here. For other flags the resend timer is
                // stopped and nothing is raised.
                switch (currentCmd.Flag)
                {
                    case LedCmdFlag.SendProgramAndJmPackage:
                        CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, null),
                            ParseReplyForSendJmPackage,
                            Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                        break;
                    case LedCmdFlag.SendProgram:
                        CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, null),
                            ParseReplyForSendJmPackageCount,
                            Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                        break;
                }
            }
            else if (reSendTimes > MaxReSendTimes)
            {
                reSendTimer.Change(-1, ReSendPeriod);
                timer.Change(-1, TimeOut);

                // UpdateOpen is routed to the package handler because the update's resend timer
                // runs only after the count stage has finished.
                switch (currentCmd.Flag)
                {
                    case LedCmdFlag.SendProgramAndJmPackage:
                        CommonComplete(
                            new LedCommunicationResultArgs(LedCommunicationResult.Fail,
                                new ResultData(Tools.GetMsgFunc("TimeOut"))),
                            ParseReplyForSendJmPackage,
                            Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                        break;
                    case LedCmdFlag.SendProgram:
                        CommonComplete(
                            new LedCommunicationResultArgs(LedCommunicationResult.Fail,
                                new ResultData(Tools.GetMsgFunc("TimeOut"))),
                            ParseReplyForSendJmPackageCount,
                            Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                        break;
                    case LedCmdFlag.UpdateOpen:
                        CommonComplete(
                            new LedCommunicationResultArgs(LedCommunicationResult.Fail,
                                new ResultData(Tools.GetMsgFunc("TimeOut"))),
                            ParseReplyForSendUpdatePackage,
                            Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                        break;
                }
            }
            else
            {
                // Sends the same frame again and counts the attempt afterwards.
                comm.Send(reSendData);
                reSendTimes++;
            }
        }

        /// <summary>
        /// Used for outcomes decided locally rather than parsed from a reply. It clears the buffer,
        /// detaches the handler and raises the event only if someone subscribed.
        /// </summary>
        private void CommonComplete(LedCommunicationResultArgs result, Action<byte[]> commUnregisterProc,
            Action<LedCommunicationResultArgs> eventInvokProc)
        {
            readBuffer.Clear();
            comm.DataReceived -= commUnregisterProc;
            if (eventInvokProc != null)
            {
                eventInvokProc(result);
            }
        }

        /// <summary>
        /// Maps currentCmd.Flag to the handler that is subscribed for it and the event to raise.
        /// TimerTick and Cancel use it to end whatever operation is pending.
        /// </summary>
        private void CommonComplete(LedCommunicationResultArgs result)
        {
            switch (currentCmd.Flag)
            {
                case LedCmdFlag.SendProgramAndJmPackage:
                    CommonComplete(result, ParseReplyForSendJmPackage,
                        Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                    break;
                case LedCmdFlag.SendProgram:
                    CommonComplete(result, ParseReplyForSendJmPackageCount,
                        Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
                    break;
                case LedCmdFlag.UpdateOpen:
                    // currentCmd is UpdateOpen in both update stages, so the package handler is
                    // detached here as well as the count handler passed below.
                    comm.DataReceived -= ParseReplyForSendUpdatePackage;
                    CommonComplete(result, ParseReplyForSendUpdatePackageCount,
                        Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                    break;
                case LedCmdFlag.Update:
                    CommonComplete(result, ParseReplyForSendUpdatePackage,
                        Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
                    break;
                case LedCmdFlag.Recover:
                    {
                        var eventInvokProc1 = Events[currentCmd.Flag.ToString()] as Action<LedCommunicationResultArgs>;
                        CommonComplete(result, ParseReplyForRecover, eventInvokProc1);
                        break;
                    }
                // Single-request commands are routed to CommonParse and the event named after the
                // flag.
                default:
                    var eventInvokProc = Events[currentCmd.Flag.ToString()] as Action<LedCommunicationResultArgs>;
                    CommonComplete(result, CommonParse, eventInvokProc);
                    break;
            }
        }

        public CardVersion Version
        {
            get { return CardVersion.V5; }
        }

        public event Action<IEnumerable<CmdCommResult>> ReadCfgComplete;

        /// <summary>
        /// Runs a one-item group through GroupCmdHelper. The item names its completion event and
        /// the private ReadCfgInternal method as strings, so both must keep those names. The
        /// collected results are raised on ReadCfgComplete.
        /// </summary>
        public void ReadCfg(int fj)
        {
            var cmdInfoList = new List<GroupCmdItemInfo>();

            var itemInfo0 = new GroupCmdItemInfo();
            itemInfo0.EI = GetType().GetEvent("ReadCfgInfoCompleted");
            itemInfo0.EventProc = null;
            itemInfo0.MI = GetType().GetMethod("ReadCfgInternal", BindingFlags.NonPublic | BindingFlags.Instance);
            itemInfo0.Param = new object[] {fj};
            itemInfo0.Cmd = LedCmdFlag.ReadCfg;
            itemInfo0.Sender = this;

            cmdInfoList.Add(itemInfo0);

            // OnReadCfgComplete is handed to GroupCmdHelper as the callback that receives the
            // collected results.
            GroupCmdHelper.ExcuteGroupCmd(cmdInfoList, OnReadCfgComplete);
        }

        /// <summary>
        /// Card number that CheckSameCardType and CheckCardTypeColorSizeBeforeSendJM expect.
        /// WriteCfg and GroupSendJM set it before their groups are queued.
        /// </summary>
        private string cardNo;

        /// <summary>
        /// Queues an optional ReadCfg check followed by one configuration write. data must be a
        /// byte array, or ArgumentException is thrown before anything is queued.
        /// </summary>
        public void WriteCfg(int fj, bool needRead, string cardNoArg, object data)
        {
            this.cardNo = cardNoArg;

            var cmdInfoList = new List<GroupCmdItemInfo>();

            var byteData = data as byte[];

            if (byteData == null)
            {
                throw new ArgumentException("data is not valid, must be type of byte[]");
            }

            if (needRead)
            {
                //第一个请求：读取配置，即需要判断读出的分辨率、厂家、卡类型
                var itemInfo0 = new GroupCmdItemInfo
                    {
                        EI = GetType().GetEvent("ReadCfgInfoCompleted"),
                        EventProc = CheckSameCardType,
                        MI =
                            GetType()
                            .GetMethod("ReadCfgInternal", BindingFlags.NonPublic | BindingFlags.Instance),
                        Param = new object[] { fj },
                        Cmd = LedCmdFlag.ReadCfg,
                        Sender = this
                    };

                cmdInfoList.Add(itemInfo0);
            }

            var itemInfo = new GroupCmdItemInfo();

            // The broadcast address receives WriteInitCfg, and any other address receives
            // WriteCfg. Each item refers to its event and method by name, so renames must be kept
            // in step.
            if (fj == CmdHelperV5.BroadcastFj)
            {
                //第二个请求：初始化下发配置
                itemInfo.EI = GetType().GetEvent("WriteInitCfgInfoCompleted");
                itemInfo.EventProc = null;
                itemInfo.MI = GetType().GetMethod("WriteInitCfgInfo", BindingFlags.NonPublic | BindingFlags.Instance);
                itemInfo.Param = new object[] { fj, byteData };
                itemInfo.Cmd = LedCmdFlag.WriteInitCfg;
                itemInfo.Sender = this;
            }
            else
            {
                //第二个请求：写配置
                itemInfo.EI = GetType().GetEvent("WriteCfgInfoCompleted");
                itemInfo.EventProc = null;
                itemInfo.MI = GetType().GetMethod("WriteCfgInfo");
                itemInfo.Param = new object[] { fj, byteData };
                itemInfo.Cmd = LedCmdFlag.WriteCfg;
                itemInfo.Sender = this;
            }
            cmdInfoList.Add(itemInfo);
            GroupCmdHelper.ExcuteGroupCmd(cmdInfoList, OnWriteCfgComplete);
        }

        /// <summary>
        /// Turns a successful read into Fail when the card number in the configuration differs from
        /// cardNo, using an ordinal string comparison. Failed reads, and reads that
        /// CmdHelperV5.ParseCfg returns null for, pass through unchanged.
        /// </summary>
        private LedCommunicationResultArgs CheckSameCardType(LedCommunicationResultArgs obj)
        {
            LedCommunicationResultArgs result = obj;
            if (obj.Result == LedCommunicationResult.Success)
            {
                var cfg = CmdHelperV5.ParseCfg(obj.ResultData.Data);
                if (cfg != null)
                {
                    //是否是相同控制卡型号
                    bool sameCardNo = cfg.CardNo == cardNo;
                    if (!sameCardNo)
                    {
                        result = new LedCommunicationResultArgs(LedCommunicationResult.Fail,
                            new ResultData(Tools.GetMsgFunc("ReadCardFirst")));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Target of the reflection lookups in ReadCfg, WriteCfg and GroupSendJM. CommonParse
        /// handles its reply and raises ReadCfgInfoCompleted.
        /// </summary>
        private void ReadCfgInternal(int fj)
        {
            comm.DataReceived += CommonParse;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.ReadCfg.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, null, 0, 0));

            timer.Change(TimeOut, TimeOut);
        }

        private void OnWriteCfgComplete(IEnumerable<CmdCommResult> resultList)
        {
            // Raised only if a handler was added through WriteCfgComplete.
            var action = Events[EVENT_WRITE_CFG_COMPLETE] as Action<IEnumerable<CmdCommResult>>;
            if (action != null)
            {
                action(resultList);
            }
        }


        private void OnReadCfgComplete(IEnumerable<CmdCommResult> resultList)
        {
            Action<IEnumerable<CmdCommResult>> action = ReadCfgComplete;
            if (action != null)
            {
                action(resultList);
            }
        }
        
        /// <summary>
        /// Returns one CmdParsedData per input, in the same order. Only successful ReadCfg entries
        /// get a parsed configuration, and all others carry null. A null input returns null, not an
        /// empty list.
        /// </summary>
        public IEnumerable<CmdParsedData> ParseCfg(IEnumerable<CmdCommResult> cfgCommResults)
        {
            if (cfgCommResults != null)
            {
                var PasredDatalist = new List<CmdParsedData>();
                foreach (var result in cfgCommResults)
                {
                    object parsedData = null;
                    switch (result.Cmd)
                    {
                        case LedCmdFlag.ReadCfg:
                            if (result.CommResult.Result == LedCommunicationResult.Success)
                            {
                                parsedData = CmdHelperV5.ParseCfg(result.CommResult.ResultData.Data);
                            }
                            break;
                    }

                    PasredDatalist.Add(new CmdParsedData(result.Cmd, result.CommResult, parsedData));
                }

                return PasredDatalist;
            }

            return null;
        }

        /// <summary>
        /// Backing field of TotalPackageCount and PackageCount. It is written only through the
        /// TotalPackageCount setter and read directly by the package handlers.
        /// </summary>
        private int totalPackageCount;

        /// <summary>
        /// Private event keys. EventHandlerList matches keys by reference, so each of these events
        /// stays separate from the events keyed by flag names.
        /// </summary>
        private static readonly object EVENT_READ_TIMING_BRIGHT_COMPLETE = new object();
        private static readonly object EVENT_TIMING_BRIGHT_COMPLETE = new object();

        private static readonly object EVENT_TIMING_POWER_COMPLETE = new object();

        private static readonly object EVENT_READ_TIMING_POWER_COMPLETE = new object();


        #region 接口IWriteCfgCard

        /// <summary>
        /// 下发配置完成事件
        /// </summary>
        private static readonly object EVENT_WRITE_CFG_COMPLETE = new object();
        public event Action<IEnumerable<CmdCommResult>> WriteCfgComplete
        {
            add { Events.AddHandler(EVENT_WRITE_CFG_COMPLETE, value); }
            remove { Events.RemoveHandler(EVENT_WRITE_CFG_COMPLETE, value); }
        }

        private static readonly object EVENT_TOTAL_PACKAGE_COUNT_CHANGE = new object();
        #endregion

        #region 接口IGroupSendJMCard

        /// <summary>
        /// 下发节目序列完成事件
        /// </summary>
        private static readonly object EVENT_GROUP_SEND_JM_COMPLETE = new object();
        public event Action<IEnumerable<CmdCommResult>> GroupSendJMComplete
        {
            add { Events.AddHandler(EVENT_GROUP_SEND_JM_COMPLETE, value); }
            remove { Events.RemoveHandler(EVENT_GROUP_SEND_JM_COMPLETE, value); }
        }

        /// <summary>
        /// Queues up to three items in this order: an optional configuration check, an optional
        /// clock adjustment marked IgnoreResult, and the program transfer. The expectations are
        /// stored in fields first, because CheckCardTypeColorSizeBeforeSendJM reads them when the
        /// configuration read completes.
        /// </summary>
        public void GroupSendJM(int fj,string cardNoArg, ColorType colorArg, int widthArg, int heightArg, byte[] adjustTimeData, byte[] data, bool checkCfg, bool adjustTime)
        {
            this.color = colorArg;
            this.width = widthArg;
            this.height = heightArg;
            this.cardNo = cardNoArg;

            var cmdInfoList = new List<GroupCmdItemInfo>();
            GroupCmdItemInfo itemInfo0, itemInfo1, itemInfo2;
            //第一个请求：比对读取到的屏幕色彩、分辨率、型号
            if (checkCfg)
            {
                itemInfo0 = new GroupCmdItemInfo
                {
                    EI = GetType().GetEvent("ReadCfgInfoCompleted"),
                    EventProc = CheckCardTypeColorSizeBeforeSendJM,
                    MI =
                        GetType()
                            .GetMethod("ReadCfgInternal", BindingFlags.NonPublic | BindingFlags.Instance),
                    Param = new object[] { fj },
                    Cmd = LedCmdFlag.ReadCfg,
                    Sender = this
                };
                cmdInfoList.Add(itemInfo0);
            }

            //第二个请求：比对时间
            if (adjustTime)
            {
                itemInfo1 = new GroupCmdItemInfo
                {
                    EI = GetType().GetEvent("AdjustTimeCompleted"),
                    EventProc = null,
                    MI = GetType().GetMethod("AdjustTime"),
                    Param = new object[] { fj, adjustTimeData },
                    Cmd = LedCmdFlag.AdjustTime,
                    Sender = this,
                    IgnoreResult = true
                };
                cmdInfoList.Add(itemInfo1);
            }
            //第三个请求：下发节目
            itemInfo2 = new GroupCmdItemInfo
            {
                Cmd = LedCmdFlag.SendProgram,
                EI = GetType().GetEvent("SendProgramCompleted"),
                EventProc = null,
                MI = GetType().GetMethod("SendProgram"),
                Param = new object[] { fj, data },
                Sender = this,
            };
            cmdInfoList.Add(itemInfo2);
            GroupCmdHelper.ExcuteGroupCmd(cmdInfoList, OnGroupSendJMComplete);
        }

        /// <summary>
        /// Checks card number, colour, width and height in that order and returns the first
        /// mismatch as Fail. For example, an expected width of 128 against a card reporting 64
        /// gives DiffWidth whatever the height is. A successful read that ParseCfg cannot turn into
        /// a CardCfgV5 also fails.
        /// </summary>
        private LedCommunicationResultArgs CheckCardTypeColorSizeBeforeSendJM(LedCommunicationResultArgs args)
        {

            if (args.Result != LedCommunicationResult.Success)
            {
                return args;
            }

            var list = ParseCfg(new[] { new CmdCommResult(LedCmdFlag.ReadCfg, args) });
            foreach (var item in list)
            {
                if (item.Cmd == LedCmdFlag.ReadCfg)
                {
                    var cfg = item.ParsedData as CardCfgV5;
                    if (cfg != null)
                    {
                        //是否是相同控制卡型号
                        var sameCardNo = cfg.CardNo == cardNo;
                        if (!sameCardNo)
                        {
                            return new LedCommunicationResultArgs(LedCommunicationResult.Fail,
                                new ResultData(Tools.GetMsgFunc("ReadCardFirst")));
                        }
                        // 颜色是否与屏体的相同
                        if (cfg.Color != color)
                        {
                            return new LedCommunicationResultArgs(LedCommunicationResult.Fail,
                                new ResultData(Tools.GetMsgFunc("DiffColor")));
                        }
                        //节目宽与屏相同
                        if (cfg.Width != width)
                        {
                            return new LedCommunicationResultArgs(LedCommunicationResult.Fail,
                                new ResultData(Tools.GetMsgFunc("DiffWidth")));
                        }
                        //节目高与屏相同
                        if (cfg.Height != height)
                        {
                            return new LedCommunicationResultArgs(LedCommunicationResult.Fail,
                                new ResultData(Tools.GetMsgFunc("DiffHeight")));
                        }
                        return args;
                    }
                }
            }
            return new LedCommunicationResultArgs(LedCommunicationResult.Fail,
                                new ResultData("比对屏参失败"));
        }
        #region private void OnGroupSendJMComplete()  下发节目成功触发事件
        /// <summary> 下发节目成功触发事件
        /// 
        /// </summary>
        /// <param name="resultList"></param>
        private void OnGroupSendJMComplete(IEnumerable<CmdCommResult> resultList)
        {
            var action = Events[EVENT_GROUP_SEND_JM_COMPLETE] as Action<IEnumerable<CmdCommResult>>;
            if (action != null)
            {
                action(resultList);
            }
        }
        #endregion

        public event Action<LedCommunicationResultArgs> SendProgramCompleted
        {
            add { Events.AddHandler(EVENT_SEND_JM_COMPLETED, value); }
            remove { Events.RemoveHandler(EVENT_SEND_JM_COMPLETED, value); }
        }

        #endregion

        /// <summary>
        /// Creates the list on first access. Every event accessor and raiser in the class goes
        /// through this property.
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

        #region private void OnTotalPackageCountChange()    总包数修改时触发事件

        /// <summary> 总包数修改时触发事件
        /// 
        /// </summary>
        private void OnTotalPackageCountChange()
        {
            // Reads the property after its field has been set, so subscribers receive the new
            // count.
            var action = Events[EVENT_TOTAL_PACKAGE_COUNT_CHANGE] as Action<int>;
            if (action != null)
            {
                action(TotalPackageCount);
            }
        }
        #endregion

        public int PackageCount
        {
            get { return totalPackageCount; }
        }

        private static readonly object EVENT_SEND_JM_COMPLETED = new object();
        private static readonly object EVENT_UPDATE_COMPLETED = new object();
    
        #region private void OnPackageSendCompleted()   包发送完成触发事件
        private static readonly object EVENT_PACKAGE_SEND_COMPLETED = new object();
        /// <summary> 
        /// 包发送完成触发事件
        /// </summary>
        /// <param name="packageNum"></param>
        private void OnPackageSendCompleted(int packageNum)
        {
            // Raised for each package number the card acknowledges, in both transfer handlers.
            var action = Events[EVENT_PACKAGE_SEND_COMPLETED] as Action<int>;
            if (action != null)
            {
                action(packageNum);
            }
        }
        #endregion

        public event Action<int> PackageSendFinished
        {
            add { Events.AddHandler(EVENT_PACKAGE_SEND_COMPLETED, value); }
            remove { Events.RemoveHandler(EVENT_PACKAGE_SEND_COMPLETED, value); }
        }

        public event Action<int> TotalPackageCountChange
        {
            add { Events.AddHandler(EVENT_TOTAL_PACKAGE_COUNT_CHANGE, value); }
            remove { Events.RemoveHandler(EVENT_TOTAL_PACKAGE_COUNT_CHANGE, value); }
        }

        public event Action<LedCommunicationResultArgs> ReadTimingPowerCompleted
        {
            add { Events.AddHandler(EVENT_READ_TIMING_POWER_COMPLETE, value); }
            remove { Events.RemoveHandler(EVENT_READ_TIMING_POWER_COMPLETE, value); }
        }

        /// <summary>
        /// Reads the whole configuration with the ReadCfg command, and raises the result on
        /// ReadTimingPowerCompleted instead of ReadCfgInfoCompleted.
        /// </summary>
        public void ReadTimingPower(int fj)
        {
            comm.DataReceived += ReadTimingPowerDataReceived;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.ReadCfg.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, null, 0, 0));

            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// Both timing parsers return the full parsed configuration tagged as ReadCfg. A failed
        /// read gives null ParsedData.
        /// </summary>
        public CmdParsedData ParseTimingBright(LedCommunicationResultArgs args)
        {
            object parsedData = null;
            if (args.Result == LedCommunicationResult.Success)
            {
                parsedData = CmdHelperV5.ParseCfg(args.ResultData.Data);
            }

            return new CmdParsedData(LedCmdFlag.ReadCfg, args, parsedData);
        }

        public CmdParsedData ParseTimingPower(LedCommunicationResultArgs args)
        {
            object parsedData = null;
            if (args.Result == LedCommunicationResult.Success)
            {
                parsedData = CmdHelperV5.ParseCfg(args.ResultData.Data);
            }

            return new CmdParsedData(LedCmdFlag.ReadCfg, args, parsedData);
        }

        private void ReadTimingPowerDataReceived(byte[] obj)
        {
            timer.Change(-1, TimeOut);

            readBuffer.AddRange(obj);

            byte[] data;
            var result = currentCmd.ParseReply(sendFj, readBuffer.ToArray(), out data, out readFj);

            var eventInvokProc = Events[EVENT_READ_TIMING_POWER_COMPLETE] as Action<LedCommunicationResultArgs>;
            CommonComplete(result, data, ReadTimingPowerDataReceived, eventInvokProc);
        }

        private void ReadTimingBrightDataReceived(byte[] obj)
        {
            timer.Change(-1, TimeOut);

            readBuffer.AddRange(obj);

            byte[] data;
            var result = currentCmd.ParseReply(sendFj, readBuffer.ToArray(), out data, out readFj);

            var eventInvokProc = Events[EVENT_READ_TIMING_BRIGHT_COMPLETE] as Action<LedCommunicationResultArgs>;
            CommonComplete(result, data, ReadTimingBrightDataReceived, eventInvokProc);
        }

        public event Action<LedCommunicationResultArgs> ReadTimingBrightCompleted
        {
            add { Events.AddHandler(EVENT_READ_TIMING_BRIGHT_COMPLETE, value); }
            remove { Events.RemoveHandler(EVENT_READ_TIMING_BRIGHT_COMPLETE, value); }
        }

        public void ReadTimingBright(int fj)
        {
            comm.DataReceived += ReadTimingBrightDataReceived;

            sendFj = fj;
            currentCmd = cmdDictionary[LedCmdFlag.ReadCfg.ToString()];
            comm.Send(currentCmd.GenerateCmd(fj, null, 0, 0));

            timer.Change(TimeOut, TimeOut);
        }

        /// <summary>
        /// Parses hardware information only from a successful result. Otherwise ParsedData is null.
        /// </summary>
        public CmdParsedData ParseHardware(LedCommunicationResultArgs args)
        {
            object parsedData = null;
            if (args.Result == LedCommunicationResult.Success)
            {
                parsedData = CmdHelperV5.ParseHardwareInfo(args.ResultData.Data);
            }

            return new CmdParsedData(LedCmdFlag.ReadHardwareInfo, args, parsedData);
        }

        /// <summary>
        /// Parsed from the settings on every access, so a missing or malformed key throws here and
        /// not at construction.
        /// </summary>
        public int CardUdpPort
        {
            get
            {
                return int.Parse(ConfigurationManager.AppSettings["CardUdpPortV5"]);
            }
        }

        /// <summary>
        /// Keeps the current remote address and replaces only the port with the V5 port. If the
        /// transport is not a UdpCommunication, nothing changes.
        /// </summary>
        public void ChangeUdpPort()
        {
            UdpCommunication udpComm = comm as UdpCommunication;
            if (udpComm != null)
            {
                udpComm.RemoteEP = new IPEndPoint(udpComm.RemoteEP.Address, CardUdpPort);
            }
        }
    }
}
