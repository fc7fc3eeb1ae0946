/*
 * Runs one command at a time against a card over a CommunicationBase, turning each request into a
 * framed send, a wait for the reply, and a completion event. Each public command method attaches a
 * reply handler to comm.DataReceived, stores sendFj and currentCmd, sends a frame built by
 * CmdHelperV6.GenerateCmd, and arms a timer. Incoming fragments collect in readBuffer until
 * CmdHelperV6.ParseReply accepts them; the handler then detaches itself and raises an event from
 * the EventHandlerList. Program and update transfers first send a count frame, then send numbered
 * slices of PackageSize bytes, each only after the card acknowledges the previous one; program
 * slices can be run-length compressed. Three timers (overall timeout, periodic resend and recover
 * repeat) share these fields with the handlers, so SetCommunication must come first and a new
 * command should start only after the previous one has completed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using VELREVEL.Cmd;
using VELREVEL.Common;
using VELREVEL.CmdV6;
using VELREVEL.Communication;
using LEDTools;

namespace VELREVEL.CardFunctionsV6
{
  /// <summary>
  /// All per-command state lives in instance fields, so one instance tracks exactly one exchange at
  /// a time. Its public methods start commands, and the private handlers and timer callbacks finish
  /// them by raising events.
  /// </summary>
  public class CardFunctionsV6
  {
    #region 成员
    /// <summary>
    /// Locked by the program and update reply handlers and taken with a 100 ms TryEnter by Cancel.
    /// Because of this, a cancel cannot interleave with a handler that is swapping handlers or
    /// advancing packet numbers.
    /// </summary>
    private object SyncRoot = new object();
    /// <summary>
    /// Program send, update and packet progress use private object keys rather than command names,
    /// because currentCmd changes partway through these transfers and a name-based key would not
    /// stay stable across the stages.
    /// </summary>
    private static readonly object EVENT_SEND_JM_COMPLETED = new object();
    private static readonly object EVENT_UPDATE_COMPLETED = new object();
    private static readonly object EVENT_PACKAGE_SEND_COMPLETED = new object();
    /// <summary>
    /// Marker byte that opens a run triple [ZipFlag, count, value] in compressed program data. A
    /// literal byte equal to it is always written as a run of length one, so a reader can treat
    /// every occurrence of this byte as the start of a triple.
    /// </summary>
    private const byte ZipFlag = 102;

    private CommunicationBase comm;
    /// <summary>
    /// Set by SendProgram and Update through GetPackageCount. The reply handlers compare
    /// acknowledged packet numbers against it, and PackageCount exposes it; it is 0 until one of
    /// those methods runs.
    /// </summary>
    private int totalPackageCount = 0;
    /// <summary>
    /// Created idle. Every command arms it with TimeOut as both due time and period, and TimerTick
    /// stops it on its first firing.
    /// </summary>
    private System.Threading.Timer timer; //通讯超时定时器
    private System.Threading.Timer recoverTimer; //更新和恢复时做容错使用
    private System.Threading.Timer reSendTimer; //节目发送超时、重发使用
    /// <summary>
    /// Source bytes for program slices. GetPackageData reads the region packageNum * PackageSize
    /// from here when building a JmPackage.
    /// </summary>
    private byte[] playData;
    /// <summary>
    /// Source bytes for update slices, read by GetPackageData for CompleteUpdatePackage in the same
    /// way as playData.
    /// </summary>
    private byte[] updateData;
    /// <summary>
    /// The complete framed bytes last sent for a resendable step. ReSendTimerTick sends this array
    /// again unchanged, so it must be replaced every time a new packet goes out.
    /// </summary>
    private byte[] reSendData;
    /// <summary>
    /// Written into the count frame by SendProgram, and checked by GetPackageData to choose between
    /// the compressed and raw program slice paths.
    /// </summary>
    private CompressFlag compressFlag = CompressFlag.NoCompress;
    /// <summary>
    /// The value passed to GenerateCmd for the running command; every handler passes it to
    /// ParseReply so that the reply is matched against it.
    /// </summary>
    private int sendFj;
    /// <summary>
    /// Filled through the out parameter of every ParseReply call.
    /// </summary>
    private int readFj;

    /// <summary>
    /// Number of the packet GetPackageData builds next. Handlers set it from the acknowledged or
    /// requested number before each GetPackageData call.
    /// </summary>
    private int packageNum;
    /// <summary>
    /// Counts resends of the current step, both from ReSendTimerTick and from resend requests made
    /// by the card; an acknowledged packet resets it to 0.
    /// </summary>
    private int reSendTimes = 0;
    /// <summary>
    /// Also decides which handler CommonComplete detaches and which name key CommonParse uses to
    /// find the event, so it must match the handler attached at that moment.
    /// </summary>
    private LedCmdFlag currentCmd; //当前发送的命令

    /// <summary>
    /// Collects DataReceived fragments until ParseReply accepts the whole reply. Every completion
    /// path clears it so that leftover bytes do not join the next command's reply.
    /// </summary>
    private List<byte> readBuffer;
    private EventHandlerList events;
    /// <summary>
    /// These settings are parsed while the field initializers run, before the constructor body. A
    /// missing or non-numeric key makes construction throw. The values are the millisecond periods
    /// given to the timers and the slice size used for transfers.
    /// </summary>
    private readonly int PackageSize = int.Parse(ConfigurationManager.AppSettings["PackageSize"]);
    private readonly int TimeOut = int.Parse(ConfigurationManager.AppSettings["TimeOut"]);
    private readonly int RecoverPeriod = int.Parse(ConfigurationManager.AppSettings["RecoverPeriod"]);
    private readonly int ReSendPeriod = int.Parse(ConfigurationManager.AppSettings["ReSendPeriod"]);
    /// <summary>
    /// Upper bound on reSendTimes, checked by ReSendTimerTick and by the program handler when the
    /// card asks for a packet again.
    /// </summary>
    private readonly int MaxReSendTimes = int.Parse(ConfigurationManager.AppSettings["MaxReSendTimes"]);
    private readonly int LenOfJmCompressFlag = 1; //每次发送节目时，压缩类型忽略压缩所占的字节数
    private readonly int LenOfPackageDataLen = 2;//每个数据包负载长度所占的字节数

    /// <summary>
    /// Only SendProgram and Recover reset this to false. Other commands leave it as the last Cancel
    /// set it.
    /// </summary>
    private bool canceled;//如果组件上层检测到用户取消了正在进行的操作，设置Canceled属性为true，取消操作

    /// <summary>
    /// The config-driven fields are already set when this body runs, so the timers receive real
    /// periods. Each timer starts with dueTime Infinite, so nothing fires until a command arms it.
    /// </summary>
    public CardFunctionsV6()
    {
      timer = new Timer(TimerTick, null, Timeout.Infinite, TimeOut);
      recoverTimer = new Timer(RecoverTimerTick, null, Timeout.Infinite, RecoverPeriod);
      reSendTimer = new Timer(ReSendTimerTick, null, Timeout.Infinite, ReSendPeriod);
      readBuffer = new List<byte>();
    }

    /// <summary>
    /// Created on first use by an add, remove or lookup, so the lookups in the On methods and parse
    /// handlers always have a list to query.
    /// </summary>
    protected EventHandlerList Events { get { if (events == null) events = new EventHandlerList(); return events; } }

    /// <summary>
    /// Raised for both stages of a program transfer, the count frame and the packets, and also when
    /// Cancel or a send failure ends one of them.
    /// </summary>
    public event Action<LedCommunicationResultArgs> SendProgramCompleted
    {
      add { Events.AddHandler(EVENT_SEND_JM_COMPLETED, value); }
      remove { Events.RemoveHandler(EVENT_SEND_JM_COMPLETED, value); }
    }

    /// <summary>
    /// Events raised through CommonParse are keyed by the LedCmdFlag name string, the same key
    /// CommonParse and CommonComplete build from currentCmd when they raise the event.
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

    public event Action<LedCommunicationResultArgs> WriteHardwareInfoCompleted//这是控制卡型号配置信息，不是控制卡硬件配置信息
    {
      add { Events.AddHandler(LedCmdFlag.WriteCardInfo.ToString(), value); }
      remove { Events.RemoveHandler(LedCmdFlag.WriteCardInfo.ToString(), value); }
    }

    public event Action<LedCommunicationResultArgs> ReadHardwareInfoCompleted
    {
      add { Events.AddHandler(LedCmdFlag.ReadCardInfo.ToString(), value); }
      remove { Events.RemoveHandler(LedCmdFlag.ReadCardInfo.ToString(), value); }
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

    /// <summary>
    /// Keyed by ChangeUserPassword, the flag that ChangeWifiPassword sets, so this event reports
    /// that command.
    /// </summary>
    public event Action<LedCommunicationResultArgs> ChangeWifiPasswordCompleted
    {
      add { Events.AddHandler(LedCmdFlag.ChangeUserPassword.ToString(), value); }
      remove { Events.RemoveHandler(LedCmdFlag.ChangeUserPassword.ToString(), value); }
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
    /// Receives the packet number the card acknowledged. It is raised for program packets and
    /// update packets alike, before the handler decides whether to send more.
    /// </summary>
    public event Action<int> PackageSendFinished
    {
      add { Events.AddHandler(EVENT_PACKAGE_SEND_COMPLETED, value); }
      remove { Events.RemoveHandler(EVENT_PACKAGE_SEND_COMPLETED, value); }
    }

    /// <summary>
    /// Read by the program and recover handlers and by ReSendTimerTick. Written by Cancel,
    /// SendProgram and Recover.
    /// </summary>
    private bool Canceled { get => canceled; set => canceled = value; }

    /// <summary>
    /// Cancel waits at most 100 ms for SyncRoot. If a reply handler holds the lock for longer, this
    /// returns false and nothing is cancelled. On success, all three timers are stopped before the
    /// completion event is raised for the command now running.
    /// </summary>
    public bool Cancel()
    {
      // The wait is limited to 100 ms so that the caller is not blocked for a whole packet
      // exchange. Timer callbacks do not take this lock, so a tick can still run at the same time.
      if (Monitor.TryEnter(SyncRoot, 100))
      {
        // Set before the timers are stopped, so a timer tick or handler already running sees the
        // flag and takes its own cancel path.
        Canceled = true;
        timer.Change(Timeout.Infinite,TimeOut);
        reSendTimer.Change(Timeout.Infinite, ReSendPeriod);
        recoverTimer.Change(Timeout.Infinite, RecoverPeriod);
        // CommonComplete detaches the handler that matches currentCmd and raises the event for the
        // stage that is running, while SyncRoot is still held.
        CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, new ResultData(Tools.GetMsgFunc("Canceled"))));
        Monitor.Exit(SyncRoot);
        return true;
      }
      return false;
    }

    private void ResetResendTimes()
    {
      reSendTimes = 0;
    }

    /// <summary>
    /// Exceptions from comm.Send do not reach the caller. They stop the timeout and resend timers
    /// and are reported as CommunicateException through the completion event for currentCmd.
    /// </summary>
    private void Send(byte[] data)
    {
      try
      {
        comm.Send(data);
      }
      catch (Exception e)
      {
        timer.Change(Timeout.Infinite, TimeOut);
        reSendTimer.Change(Timeout.Infinite, ReSendPeriod);
        LedCommunicationResultArgs result = new LedCommunicationResultArgs(LedCommunicationResult.CommunicateException, new ResultData($"发送时发生了异常：{e.Message}，{e.StackTrace}"));
        CommonComplete(result);
      }
    }

    /// <summary>
    /// Must be called before any command method, because each one subscribes to comm.DataReceived
    /// before sending anything.
    /// </summary>
    public void SetCommunication(CommunicationBase comm)
    {
      this.comm = comm;
    }

    /// <summary>
    /// Number of packets from the most recent SendProgram or Update call.
    /// </summary>
    public int PackageCount { get { return totalPackageCount; } }

    /// <summary>
    /// The recover command is sent again on every RecoverPeriod tick until a reply parses
    /// successfully.
    /// </summary>
    private void RecoverTimerTick(object state)
    {
      // The recover command carries no payload, so each tick builds the same frame from sendFj and
      // currentCmd.
      Send(CmdHelperV6.GenerateCmd(sendFj, null, 0, 0, currentCmd));
    }

    /// <summary>
    /// Each tick re-arms the overall timeout and then resends the last packet or command held in
    /// reSendData. After MaxReSendTimes resends, the operation fails with a timeout.
    /// </summary>
    private void ReSendTimerTick(object state)
    {
      // Each tick pushes the overall timeout back. When ReSendPeriod is shorter than TimeOut, the
      // step therefore ends through the MaxReSendTimes branch instead of TimerTick.
      timer.Change(TimeOut, TimeOut);
      if (Canceled)
      {
        reSendTimer.Change(Timeout.Infinite, ReSendPeriod);
        CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, null));
        return;
      }
      Send(reSendData);
      reSendTimes++;
      // The counter is raised after each send. Example: with MaxReSendTimes 3, the fourth tick
      // sends, sets the count to 4 and then reports failure, so four resends go out before the
      // step fails.
      if (reSendTimes > MaxReSendTimes)
      {
        reSendTimer.Change(Timeout.Infinite, ReSendPeriod);
        timer.Change(Timeout.Infinite, TimeOut);
        CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.Failure, new ResultData(Tools.GetMsgFunc("TimeOut"))));
      }
    }

    /// <summary>
    /// The buffer is cleared and the handler is detached before the event is raised, so a handler
    /// that starts a new command begins in a clean state.
    /// </summary>
    private void CommonComplete(LedCommunicationResultArgs result, Action<byte[]> commUnregisterProc, Action<LedCommunicationResultArgs> eventInvokProc)
    {
      readBuffer.Clear();
      comm.DataReceived -= commUnregisterProc;
      eventInvokProc?.Invoke(result);
    }

    /// <summary>
    /// The reply handler to detach depends on which stage the transfer is in. That stage is given
    /// by currentCmd, so currentCmd must be updated whenever the handler is swapped.
    /// </summary>
    private void CommonComplete(LedCommunicationResultArgs result)
    {
      // Program and update stages map to their own handler and to the stage-independent event.
      // Recover and every single-reply command use the name-keyed event, and they differ only in
      // which handler is detached.
      switch (currentCmd)
      {
        case LedCmdFlag.WriteJmPackage:
          CommonComplete(result, ParseReplyForSendJmPackage, Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
          break;
        case LedCmdFlag.SendJmPackageCount:
          CommonComplete(result, ParseReplyForSendJmPackageCount, Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>);
          break;
        case LedCmdFlag.WriteUpdateInfo:
          CommonComplete(result, ParseReplyForSendUpdatePackageCount, Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
          break;
        case LedCmdFlag.WriteUpdatePackage:
          CommonComplete(result, ParseReplyForSendUpdateData, Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>);
          break;
        case LedCmdFlag.Recover:
          var recoverEvent = Events[currentCmd.ToString()] as Action<LedCommunicationResultArgs>;
          CommonComplete(result, ParseReplyForRecover, recoverEvent);
          break;
        default:
          var commonEvent = Events[currentCmd.ToString()] as Action<LedCommunicationResultArgs>;
          CommonComplete(result, CommonParse, commonEvent);
          break;
      }
    }

    /// <summary>
    /// No reply came within TimeOut. Both timers are stopped so that no resend arrives after the
    /// failure is reported.
    /// </summary>
    private void TimerTick(object state)
    {
      timer.Change(Timeout.Infinite, TimeOut);
      reSendTimer.Change(Timeout.Infinite, ReSendPeriod);
      LedCommunicationResultArgs result = new LedCommunicationResultArgs(LedCommunicationResult.CommunicateException, new ResultData(Tools.GetMsgFunc("TimeOut")));
      CommonComplete(result);
    }

    //在带库中，U盘升级文件名称
    public string UPlayFileName
    {
      // Fixed name for the file produced by GetUPlayData.
      get { return "U6PLAY.DAT"; }
    }

    /// <summary>
    /// The file holds framed commands in a fixed order: time, card settings, scan settings, power
    /// timer, brightness timer, then the program packet count. The program data is appended as it
    /// is. The packet count uses the UPackageSize setting, not PackageSize.
    /// </summary>
    public byte[] GetUPlayData( int fj, byte[] adjustTimeData, byte[] cfgData, byte[] scanCfgData, byte[] timingPowerData, byte[] timingBrightData, byte[] playData)
    {
      // The count frame carries the current compressFlag and a packet count based on UPackageSize,
      // but the program bytes are appended without GenerateJmPackageData framing.
      int uPackageCount = GetUPackageCount(playData);
      byte[] uPackageCountData = GetJmPackageCountData(compressFlag, uPackageCount);
      List<byte> upFileData = new List<byte>();
      //将对时信息、卡配置信息和节目信息各次添加到list数据包中
      upFileData.AddRange(CmdHelperV6.GenerateCmd(fj, adjustTimeData, 0, adjustTimeData.Length, LedCmdFlag.AdjustTime));//对时 
      upFileData.AddRange(CmdHelperV6.GenerateCmd(fj, cfgData, 0, cfgData.Length, LedCmdFlag.WriteCfgInfo));//写卡管理设置
      upFileData.AddRange(CmdHelperV6.GenerateCmd(fj, scanCfgData, 0, scanCfgData.Length, LedCmdFlag.WriteScanCfgInfo));//写扫描设置
      upFileData.AddRange(CmdHelperV6.GenerateCmd(fj, timingPowerData, 0, timingPowerData.Length, LedCmdFlag.TimingPower));//亮灭定时      
      upFileData.AddRange(CmdHelperV6.GenerateCmd(fj, timingBrightData, 0, timingBrightData.Length, LedCmdFlag.TimingBright));//定时亮度  
      upFileData.AddRange(CmdHelperV6.GenerateCmd(fj, uPackageCountData, 0, uPackageCountData.Length, LedCmdFlag.SendJmPackageCount));//写节目包头
      upFileData.AddRange(playData);//写节目数据
      return upFileData.ToArray();
    }
    
    /// <summary>
    /// Single-reply pattern shared by most command methods: attach CommonParse, record sendFj and
    /// currentCmd, send one frame, then arm the overall timeout. The reply is matched and reported
    /// by CommonParse under the event named after currentCmd.
    /// </summary>
    public void ChangeWifiUserPsw(int fj, byte[] data)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.ChangeWifiUserPsw;
      Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    public void ReadWifiUserPsw(int fj)
    {
      // Reset here because ReSendTimerTick counts against MaxReSendTimes for this command.
      ResetResendTimes();
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.ReadWifiUserPsw;
      // Stored in reSendData so that each resend tick sends the identical frame.
      reSendData = CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd);
      Send(reSendData);
      // This command is repeated through reSendTimer instead of relying on the single-shot
      // timeout.
      reSendTimer.Change(ReSendPeriod, ReSendPeriod);
    }

    /// <summary>
    /// Sends a command with no payload and waits under the single-shot timeout, without resending.
    /// </summary>
    public void FindWifiUserPsw(int fj)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.FindWifiUserPsw;
      Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    public void ChangeWifiName(int fj, byte[] data)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.ChangeWifiName;
      Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    /// <summary>
    /// Program transfer takes two steps. First the packet count and compress flag are sent. The
    /// packets are sent only after the card replies; see ParseReplyForSendJmPackageCount.
    /// </summary>
    public void SendProgram(int fj, byte[] data)
    {
      // Cleared first so that a Cancel from an earlier operation does not stop this transfer at
      // its first reply.
      Canceled = false;
      comm.DataReceived += ParseReplyForSendJmPackageCount;
      //获得需要发送的包的个数
      totalPackageCount = GetPackageCount(data);
      playData = data;
      sendFj = fj;
      currentCmd = LedCmdFlag.SendJmPackageCount;
      // The payload of the count frame is built by GetJmPackageCountData from compressFlag and
      // totalPackageCount.
      byte[] jmCountData = GetJmPackageCountData(compressFlag, totalPackageCount);
      Send(CmdHelperV6.GenerateCmd(fj, jmCountData, 0, jmCountData.Length, currentCmd));
      // The count stage relies only on the overall timeout. The resend timer starts only when the
      // first packet goes out.
      timer.Change(TimeOut, TimeOut);
    }

    /// <summary>
    /// No payload. The card's reply is parsed by CommonParse and reported through
    /// CheckCardCompleted.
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
    /// Sends the caller's payload as it is, framed under AdjustTime.
    /// </summary>
    public void AdjustTime(int fj, byte[] data)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.AdjustTime;
      Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    public void ReadCfgInfo(int fj)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.ReadCfgInfo;
      Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    public void WriteInitCfgInfo(int fj, byte[] data)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.WriteInitCfgInfo;
      Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    public void WriteCfgInfo(int fj, byte[] data)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.WriteCfgInfo;
      Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    public void LightOnScreen(int fj)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.LightOnScreen;
      Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    public void LightOffScreen(int fj)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.LightOffScreen;
      Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    public void AdjustBright(int fj, byte[] data)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.AdjustBright;
      Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    /// <summary>
    /// Uses the WriteCardInfo flag, so the reply is reported through WriteHardwareInfoCompleted.
    /// </summary>
    public void WriteHardwareInfo(int fj, byte[] data)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.WriteCardInfo;
      Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    /// <summary>
    /// Uses the ReadCardInfo flag; the data returned by the reply reaches ReadHardwareInfoCompleted
    /// inside ResultData.
    /// </summary>
    public void ReadHardwareInfo(int fj)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.ReadCardInfo;
      Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    /// <summary>
    /// Update packets go one at a time. The next packet is sent only after the card acknowledges
    /// the previous one by its number.
    /// </summary>
    public void Update(int fj, byte[] data)
    {
      // Neither Canceled nor reSendTimes is reset here, and the update handlers do not read
      // Canceled. Cancel ends an update through CommonComplete, which detaches the handler for the
      // current update stage.
      comm.DataReceived += ParseReplyForSendUpdatePackageCount;
      //获得需要发送的包的个数
      totalPackageCount = GetPackageCount(data);
      updateData = data;
      sendFj = fj;
      // Unlike the program count frame, this payload holds only the packet count, little-endian in
      // LenOfUpdatePackageCount bytes, with no compress byte.
      byte[] countData = BITools.IntToBytes(totalPackageCount, CmdHelperV6.LenOfUpdatePackageCount, DataType.Little);
      currentCmd = LedCmdFlag.WriteUpdateInfo;
      Send(CmdHelperV6.GenerateCmd(fj, countData, 0, countData.Length, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    /// <summary>
    /// Nothing is sent here. The first recover command goes out when recoverTimer fires, after
    /// RecoverPeriod.
    /// </summary>
    public void Recover(int fj)
    {
      Canceled = false;
      comm.DataReceived += ParseReplyForRecover;
      sendFj = fj;
      currentCmd = LedCmdFlag.Recover;
      // The overall timeout is not armed for recover. It repeats every RecoverPeriod until a reply
      // parses or Cancel stops recoverTimer.
      recoverTimer.Change(RecoverPeriod, RecoverPeriod);
    }

    public void TimingPower(int fj,byte[] data)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.TimingPower;
      Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    public void TimingBright(int fj,byte[] data)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.TimingBright;
      Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    public void ReadTime(int fj)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.ReadTime;
      Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    /// <summary>
    /// Framed with the caller's payload under TestScreen; completion arrives through
    /// TestScreenCompleted.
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

    public void ReadTimingPower(int fj)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.ReadTimingPower;
      Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    public void ReadTimingBright(int fj)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.ReadTimingBright;
      Send(CmdHelperV6.GenerateCmd(fj, null, 0, 0, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    /// <summary>
    /// Sets ChangeUserPassword as currentCmd, which is the key of ChangeWifiPasswordCompleted.
    /// </summary>
    public void ChangeWifiPassword(int fj, byte[] data)
    {
      comm.DataReceived += CommonParse;
      sendFj = fj;
      currentCmd = LedCmdFlag.ChangeUserPassword;
      Send(CmdHelperV6.GenerateCmd(fj, data, 0, data.Length, currentCmd));
      timer.Change(TimeOut, TimeOut);
    }

    #region 命令回复处理过程
    /// <summary>
    /// No lock is taken here. Every arriving fragment first stops the repeat timer, and a failed
    /// parse restarts it.
    /// </summary>
    private void ParseReplyForRecover(byte[] obj)
    {
      recoverTimer.Change(Timeout.Infinite, RecoverPeriod);
      if (Canceled)
      {
        // Cancel is noticed only when a reply arrives; Cancel itself has already stopped
        // recoverTimer.
        CommonCmdParseResultProc(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, null), ParseReplyForRecover, OnRecoverCompleted);
        return;
      }
      readBuffer.AddRange(obj);
      // ParseReply always sees the whole buffer, so fragments are joined in arrival order.
      LedCmdParseResult result = CmdHelperV6.ParseReply(sendFj, readBuffer.ToArray(), currentCmd, out byte[] data, out readFj);
      if (result != LedCmdParseResult.Succeed)
      {
        // An incomplete or failed reply triggers an immediate resend. The buffered bytes are kept,
        // so the next fragment is appended to them.
        recoverTimer.Change(0, RecoverPeriod);
        return;
      }

      // Only a successful parse reaches this point, so this call detaches the handler and raises
      // RecoverCompleted with the reply data.
      CommonCmdParseResultProc(result, data, ParseReplyForRecover, OnRecoverCompleted);
    }

    private void ParseReplyForSendUpdatePackageCount(byte[] obj)
    {
      // Shares SyncRoot with Cancel, so the handler swap and the change of currentCmd below happen
      // as one step from Cancel's point of view.
      lock (SyncRoot)
      {
        // Stopped on every fragment. It is re-armed only after a packet is sent, so a partial
        // reply with no follow-up is not timed out by this handler.
        timer.Change(Timeout.Infinite, TimeOut);
        readBuffer.AddRange(obj);
        var result = CmdHelperV6.ParseReply(sendFj, readBuffer.ToArray(), currentCmd, out byte[] data, out readFj);
        if (result == LedCmdParseResult.Succeed)
        {
          readBuffer.Clear();
          // The count handler is swapped for the data handler before the first packet is sent, so
          // the acknowledgement of that packet reaches ParseReplyForSendUpdateData.
          comm.DataReceived -= ParseReplyForSendUpdatePackageCount;
          comm.DataReceived += ParseReplyForSendUpdateData;
          // Update packets are numbered from 0, like program packets; the data offset is
          // packageNum * PackageSize in both cases.
          packageNum = 0;

          // GetPackageData reads updateData for this type and returns a fresh array, so index is 0
          // and len is the whole packet.
          var result1 = GetPackageData(PackageType.CompleteUpdatePackage, out int index, out int len);
          // Changed after the handler swap, so CommonComplete now detaches
          // ParseReplyForSendUpdateData if the update is cancelled or a send fails.
          currentCmd = LedCmdFlag.WriteUpdatePackage;
          Send(CmdHelperV6.GenerateCmd(sendFj, result1, index, len, currentCmd));
          timer.Change(TimeOut, TimeOut);
        }
        else
        {
          // Non-success results end the update through CommonCmdParseResultProc, apart from
          // WriteFlash, which re-arms the timeout and keeps this handler attached.
          CommonCmdParseResultProc(result, data, ParseReplyForSendUpdatePackageCount, OnUpdateCompleted);
        }
      }
    }

    private void ParseReplyForSendUpdateData(byte[] obj)
    {
      // Runs under SyncRoot for the same reason as the count handler: Cancel must not see
      // packageNum or currentCmd half-updated.
      lock (SyncRoot)
      {
        timer.Change(Timeout.Infinite, TimeOut);
        readBuffer.AddRange(obj);
        var result = CmdHelperV6.ParseReply(sendFj, readBuffer.ToArray(), currentCmd, out byte[] data, out readFj);
        switch (result)
        {
          case LedCmdParseResult.Succeed:
            readBuffer.Clear();
            // The card echoes the number of the packet it accepted. The next packet follows from
            // that number, not from a local counter.
            int packageNum = BITools.BytesToInt(data, 0, CmdHelperV6.LenOfPackageNum, DataType.Little);
            // The local packageNum hides the field. The field changes only through
            // this.packageNum, just before GetPackageData is called.
            OnPackageSendCompleted(packageNum);
            reSendTimes = 0;
            // Example with totalPackageCount 3: an acknowledgement of 0 sends packet 1, of 1 sends
            // packet 2, and of 2 reports success.
            if (packageNum == totalPackageCount - 1)
            {
              comm.DataReceived -= ParseReplyForSendUpdateData;
              OnUpdateCompleted(new LedCommunicationResultArgs(LedCommunicationResult.Success, new ResultData(Tools.GetMsgFunc(BITools.GetEnumDescription(result)))));
            }
            else if (packageNum < totalPackageCount)
            {
              // Reached for acknowledged numbers below totalPackageCount - 1. The next packet is
              // the acknowledged number plus one.
              this.packageNum = packageNum + 1;
              byte[] sendData = GetPackageData(PackageType.CompleteUpdatePackage, out int index, out int len);
              Send(CmdHelperV6.GenerateCmd(sendFj, sendData, index, len, currentCmd));
              timer.Change(TimeOut, TimeOut);
            }
            else
            {
              // An acknowledged number of totalPackageCount or more ends the update, and the
              // message includes the number the card sent.
              comm.DataReceived -= ParseReplyForSendUpdateData;
              OnUpdateCompleted(new LedCommunicationResultArgs(LedCommunicationResult.Failure, new ResultData(Tools.GetMsgFunc("ErrorPackNum") + packageNum)));
            }
            break;
          // The card asked for a packet again. It is resent at most 6 times before the update
          // fails.
          case LedCmdParseResult.CompleteUpdatePackageErrorAndSendRetry:
            readBuffer.Clear();
            // This assigns the local declared in the Succeed section, because the whole switch
            // block shares one scope.
            packageNum = BITools.BytesToInt(data, 0, CmdHelperV6.LenOfPackageNum, DataType.Little);
            if (packageNum <= totalPackageCount)
            {
              // reSendTimes is reset by every acknowledged packet, so this limit counts the card's
              // requests since the last acknowledgement.
              if (reSendTimes <= 5)
              {
                reSendTimes++;
                // The requested number is used as it is, so the card can ask for any packet up to
                // totalPackageCount.
                this.packageNum = packageNum;
                byte[] sendData = GetPackageData(PackageType.CompleteUpdatePackage, out int index, out int len);
                Send(CmdHelperV6.GenerateCmd(sendFj, sendData, index, len, currentCmd));
                timer.Change(TimeOut, TimeOut);
              }
              else
              {
                comm.DataReceived -= ParseReplyForSendUpdateData;
                OnUpdateCompleted(new LedCommunicationResultArgs(LedCommunicationResult.Failure, new ResultData(Tools.GetMsgFunc("TimeOut"))));
              }
            }
            else
            {
              comm.DataReceived -= ParseReplyForSendUpdateData;
              OnUpdateCompleted(new LedCommunicationResultArgs(LedCommunicationResult.Failure, new ResultData(Tools.GetMsgFunc("ErrorPackNum") + packageNum)));
            }

            break;
          // The card is still writing to flash. Only the timeout is extended; no data is sent.
          case LedCmdParseResult.WriteFlash:
            timer.Change(TimeOut, TimeOut);
            break;
          default:
            // Any other result, such as NotAllowedToUpdateError or ErrorUpdatePackageCount, is
            // mapped to a failure by CommonCmdParseResultProc.
            CommonCmdParseResultProc(result, data, ParseReplyForSendUpdateData, OnUpdateCompleted);
            break;
        }
      }
    }

    /// <summary>
    /// Used for outcomes built here, such as cancellation. Its callers pass On methods, which
    /// already tolerate having no subscribers.
    /// </summary>
    private void CommonCmdParseResultProc(LedCommunicationResultArgs result, Action<byte[]> commUnregisterProc, Action<LedCommunicationResultArgs> eventInvokProc)
    {
      readBuffer.Clear();
      comm.DataReceived -= commUnregisterProc;
      eventInvokProc(result);
    }

    /// <summary>
    /// Maps a parse result to a completion. Succeed becomes Success with the reply data, and
    /// WriteFlash keeps waiting with the handler attached. Every other result detaches the handler
    /// and reports Failure, using its own description for the listed codes and "OtherError" plus
    /// the enum name for the rest.
    /// </summary>
    private void CommonCmdParseResultProc(LedCmdParseResult result, byte[] data, Action<byte[]> commUnregisterProc, Action<LedCommunicationResultArgs> eventInvokProc)
    {
      switch (result)
      {
        case LedCmdParseResult.Succeed:
          readBuffer.Clear();
          comm.DataReceived -= commUnregisterProc;
          // The message comes from the enum value's description, passed through Tools.GetMsgFunc.
          eventInvokProc(new LedCommunicationResultArgs(LedCommunicationResult.Success, new ResultData(Tools.GetMsgFunc(BITools.GetEnumDescription(result)), data)));
          break;
        case LedCmdParseResult.WriteFlash:
          // Only the timeout is extended here; the handler stays attached and readBuffer is left
          // as it is.
          timer.Change(TimeOut, TimeOut);
          break;
        default:
          // These codes have their own descriptions for the message; any other failure code is
          // reported by name after the "OtherError" text.
          if (result == LedCmdParseResult.ReadTimeFormatError || result == LedCmdParseResult.CompleteUpdatePackageErrorAndSendRetry ||
              result == LedCmdParseResult.NotAllowedToUpdateError || result == LedCmdParseResult.ErrorUpdatePackageCount ||
              result == LedCmdParseResult.ChangeUserPasswordFailure || result == LedCmdParseResult.FindUserPasswordFailure ||
              result == LedCmdParseResult.WriteUserPasswordFailure)
          {
            readBuffer.Clear();
            comm.DataReceived -= commUnregisterProc;
            eventInvokProc(new LedCommunicationResultArgs(LedCommunicationResult.Failure, new ResultData(Tools.GetMsgFunc(BITools.GetEnumDescription(result)), data)));
          }
          else
          {
            readBuffer.Clear();
            comm.DataReceived -= commUnregisterProc;
            eventInvokProc(new LedCommunicationResultArgs(LedCommunicationResult.Failure, new ResultData(Tools.GetMsgFunc("OtherError") + result.ToString(), data)));
          }

          break;
      }
    }

    /// <summary>
    /// Shared reply handler for single-reply commands. The reply is matched against sendFj and
    /// currentCmd, and the event is looked up by the command name.
    /// </summary>
    private void CommonParse(byte[] data)
    {
      // Both timers are stopped because ReadWifiUserPsw also arms the resend timer while
      // CommonParse is waiting.
      timer.Change(Timeout.Infinite, TimeOut);
      reSendTimer.Change(Timeout.Infinite, ReSendPeriod);
      readBuffer.AddRange(data);
      var result = CmdHelperV6.ParseReply(sendFj, readBuffer.ToArray(), currentCmd, out var buffer, out readFj);
      // Looked up from currentCmd as it was when the fragment arrived, so the event matches the
      // command that is running.
      var comEvent = Events[currentCmd.ToString()] as Action<LedCommunicationResultArgs>;
      CommonCmdParseResultProc(result, buffer, CommonParse, comEvent);
    }

    //发送节目包个数后，进行匹配该命令的应答
    private void ParseReplyForSendJmPackageCount(byte[] data)
    {
      // Takes SyncRoot, so Cancel either waits for this step to finish or returns false after 100
      // ms.
      lock (SyncRoot)
      {
        timer.Change(Timeout.Infinite, TimeOut);
        if (Canceled)
        {
          // The cancel result detaches this handler and raises SendProgramCompleted with no
          // ResultData.
          CommonCmdParseResultProc(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, null), ParseReplyForSendJmPackageCount, OnSendProgramCompleted);
          return;
        }
        readBuffer.AddRange(data);
        var result = CmdHelperV6.ParseReply(sendFj, readBuffer.ToArray(), currentCmd, out var buffer, out readFj);
        if (result == LedCmdParseResult.Succeed)
        {
          readBuffer.Clear();
          comm.DataReceived -= ParseReplyForSendJmPackageCount;
          // The handlers are swapped before the first packet is sent, so the card's
          // acknowledgement is routed to ParseReplyForSendJmPackage.
          comm.DataReceived += ParseReplyForSendJmPackage;
          // Program packets are numbered from 0, so the last one is totalPackageCount - 1.
          packageNum = 0;
          var sendData = GetPackageData(PackageType.JmPackage, out int index, out int len);
          // currentCmd changes together with the handler, so CommonComplete detaches the right
          // handler from this point on.
          currentCmd = LedCmdFlag.WriteJmPackage;
          // The framed packet is kept in reSendData so that ReSendTimerTick can send the identical
          // bytes again.
          reSendData = CmdHelperV6.GenerateCmd(sendFj, sendData, index, len, currentCmd);
          Send(reSendData);
          timer.Change(TimeOut, TimeOut);
          // From here the resend timer runs beside the overall timeout for every program packet.
          reSendTimer.Change(ReSendPeriod, ReSendPeriod);
        }
        else
        {
          CommonCmdParseResultProc(result, buffer, ParseReplyForSendJmPackageCount, OnSendProgramCompleted);
        }
      }
    }

    /// <summary>
    /// Handles acknowledgements, resend requests and flash-busy replies for program packets until
    /// the last packet number is acknowledged.
    /// </summary>
    private void ParseReplyForSendJmPackage(byte[] data)
    {
      lock (SyncRoot)
      {
        timer.Change(Timeout.Infinite, TimeOut);
        // Both timers are stopped on each fragment. Sending the next packet or resending re-arms
        // them, so a step that sends nothing leaves them stopped.
        reSendTimer.Change(Timeout.Infinite, ReSendPeriod);
        if (Canceled)
        {
          // currentCmd is WriteJmPackage at this stage, so CommonComplete detaches this handler
          // and raises SendProgramCompleted.
          CommonComplete(new LedCommunicationResultArgs(LedCommunicationResult.Canceled, null));
          return;
        }
        readBuffer.AddRange(data);
        var result = CmdHelperV6.ParseReply(sendFj, readBuffer.ToArray(), currentCmd, out var buffer, out readFj);
        switch (result)
        {
          case LedCmdParseResult.Succeed:
            readBuffer.Clear();
            int packageNum = BITools.BytesToInt(buffer, 0, CmdHelperV6.LenOfPackageNum, DataType.Little);
            // Raised for every acknowledged number, including the last one, before the completion
            // event.
            OnPackageSendCompleted(packageNum);
            reSendTimes = 0;
            // The transfer ends when the card acknowledges the last packet number. A number beyond
            // that range fails the transfer.
            if (packageNum == totalPackageCount - 1)
            {
              comm.DataReceived -= ParseReplyForSendJmPackage;
              OnSendProgramCompleted(new LedCommunicationResultArgs(LedCommunicationResult.Success, new ResultData(Tools.GetMsgFunc(BITools.GetEnumDescription(result)))));
            }
            else if (packageNum < totalPackageCount-1)
            {
              // Reached for numbers below totalPackageCount - 1, so the next slice is always
              // inside playData.
              this.packageNum = packageNum + 1;
              var sendData = GetPackageData(PackageType.JmPackage, out int index, out int len);
              reSendData = CmdHelperV6.GenerateCmd(sendFj, sendData, index, len, currentCmd);
              Send(reSendData);
              timer.Change(TimeOut, TimeOut);
              reSendTimer.Change(ReSendPeriod, ReSendPeriod);
            }
            else
            {
              // Reached when the acknowledged number is totalPackageCount or more.
              comm.DataReceived -= ParseReplyForSendJmPackage;
              OnSendProgramCompleted(new LedCommunicationResultArgs(LedCommunicationResult.Failure, new ResultData(Tools.GetMsgFunc("ErrorPackNum"))));
            }

            break;
          case LedCmdParseResult.CompleteUpdatePackageErrorAndSendRetry:
            readBuffer.Clear();
            // This assigns the local from the Succeed section, as in the update handler.
            packageNum = BITools.BytesToInt(buffer, 0, CmdHelperV6.LenOfPackageNum, DataType.Little);
            if (packageNum <= totalPackageCount)
            {
              // A resend requested by the card is limited by reSendTimes. The same counter is also
              // increased by the resend timer.
              if (reSendTimes <= MaxReSendTimes)
              {
                // The requested packet is rebuilt from playData, compressed again if compression
                // is on, and becomes the new reSendData.
                this.packageNum = packageNum;
                var sendData = GetPackageData(PackageType.JmPackage, out int index, out int len);
                reSendData = CmdHelperV6.GenerateCmd(sendFj, sendData, index, len, currentCmd);
                Send(reSendData);
                timer.Change(TimeOut, TimeOut);
                reSendTimer.Change(ReSendPeriod, ReSendPeriod);
              }
              else
              {
                comm.DataReceived -= ParseReplyForSendJmPackage;
                OnSendProgramCompleted(new LedCommunicationResultArgs(LedCommunicationResult.Failure, new ResultData(Tools.GetMsgFunc("TimeOut"))));
              }
            }
            else
            {
              // A requested number above totalPackageCount ends the transfer with ErrorPackNum.
              comm.DataReceived -= ParseReplyForSendJmPackage;
              OnSendProgramCompleted(new LedCommunicationResultArgs(LedCommunicationResult.Failure, new ResultData(Tools.GetMsgFunc("ErrorPackNum"))));
            }
            break;
          case LedCmdParseResult.WriteFlash:
            // The resend timer stays stopped from the top of this handler, so the card has until
            // the timeout to finish writing to flash without receiving a resend.
            timer.Change(TimeOut, TimeOut);
            break;
          default:
            // Other failure results end the transfer and report it through SendProgramCompleted.
            CommonCmdParseResultProc(result, buffer, ParseReplyForSendJmPackage, OnSendProgramCompleted);
            break;
        }
      }
    }
    #endregion

    /// <summary>
    /// The packet number selects the slice packageNum * PackageSize of the source. Example: with
    /// PackageSize 1024, packet 3 starts at offset 3072. The packageNum field must be set before
    /// this is called.
    /// </summary>
    private byte[] GetPackageData(PackageType pkgType, out int index, out int len)
    {
      byte[] result;
      switch (pkgType)
      {
        case PackageType.JmPackage:
          // With compression on, the raw slice is compressed first, and the packet header records
          // the compressed length, not PackageSize.
          if (this.compressFlag == CompressFlag.Compress)
          {
            // The last packet gets the remainder. Example: 2500 bytes, PackageSize 1024, packet 2
            // gives Math.Min(1024, 2500 - 2048) = 452 bytes.
            byte[] zipResult = CompressData(playData, packageNum * PackageSize, Math.Min(PackageSize, playData.Length - packageNum * PackageSize));
            // The compressed bytes are a new array, so they are framed starting at index 0 and
            // their full length is used.
            result = GenerateJmPackageData(packageNum, zipResult, 0, zipResult.Length);
            index = 0;
            len = result.Length;
            return result;
          }
          result = GenerateJmPackageData(packageNum, playData, packageNum * PackageSize, Math.Min(PackageSize, playData.Length - packageNum * PackageSize));
          index = 0;
          len = result.Length;
          return result;
        case PackageType.CompleteUpdatePackage:
          // Uses the same slice arithmetic on updateData. Update packets are never compressed.
          result = GenerateJmPackageData(packageNum, updateData, packageNum * PackageSize, Math.Min(PackageSize, updateData.Length - packageNum * PackageSize));
          index = 0;
          len = result.Length;
          return result;
        default:
          // Other package types return null with index -1; the two handlers only request the two
          // cases above.
          index = -1;
          len = 0;
          return null;
      }
    }

    //将数据压缩之后，写入内存数据流中
    private void WriteCompressData(MemoryStream ms, int count, byte data)
    {
      // Runs longer than 256 are split into chunks. Example: 600 equal bytes are written as runs
      // of 256, 256 and 88, that is [ZipFlag,0,v][ZipFlag,0,v][ZipFlag,88,v], since a count byte
      // of 0 means 256.
      int MaxDataCount = 256;
      if (count > MaxDataCount)
      {
        while (count > 0)
        {
          if (count > MaxDataCount)
          {
            WriteCompressData(ms, MaxDataCount, data);
            count = count - MaxDataCount;
          }
          else
          {
            WriteCompressData(ms, count, data);
            // Setting count to -1 ends the while loop after the last chunk.
            count = -1;
          }

        }
      }
      else
      {
        // The count field is one byte, so a run of exactly 256 is stored as 0.
        if (count == MaxDataCount)
        {
          count = 0;
        }
        // Every run is written as three bytes: marker, count, value.
        ms.WriteByte(ZipFlag);
        ms.WriteByte((byte)count);
        ms.WriteByte(data);
      }
    }

    //采用游程编码对数据进行压缩，并且进行压缩的算法是：特殊标记（标记为一个）+ 相邻相同数据个数（最大个数为256）+ 具体数据
    private byte[] CompressData(byte[] dataOrg, int offSet, int count)
    {
      // startIndex and endIndex are absolute positions in dataOrg, not offsets into the slice.
      // Example: the slice 5,5,5,7 opens a run at 0..2, closes it when 7 arrives and writes
      // [ZipFlag,3,5], then writes 7 as the last byte.
      int startIndex = 0;
      int endIndex = 0;
      bool IsrecordIndex = false;

      // The loop compares each byte with the byte before it (tempdata). The run currently open
      // spans startIndex..endIndex while IsrecordIndex is true.
      byte tempdata = dataOrg[offSet];
      using (MemoryStream ms = new MemoryStream())
      {
        // The loop below does nothing when count is 1, so a one-byte slice is written here. With
        // count 0, the read of dataOrg[offSet] above still takes place.
        if (count == 1)
        {
          if (dataOrg[offSet] == ZipFlag)
          {
            WriteCompressData(ms, 1, ZipFlag);
          }
          else
          {
            ms.WriteByte(dataOrg[offSet]);
          }
        }
        // Any repeat of two or more equal bytes becomes a three-byte triple, so pairs take more
        // space than their raw form.
        for (int i = offSet + 1; i < (offSet + count); i++)
        {
          if (tempdata == dataOrg[i])
          {
            if (IsrecordIndex)
            {
              endIndex = i;
            }
            else
            {
              startIndex = i - 1;
              endIndex = i;
              IsrecordIndex = true;
            }
            // A run that reaches the end of the slice is flushed here, because no differing byte
            // follows to trigger the write.
            if (offSet + count - 1 == i)
            {
              WriteCompressData(ms, endIndex - startIndex + 1, tempdata);
            }
          }
          else
          {
            if (IsrecordIndex)
            {
              // The run stops at byte i-1, so its length is endIndex - startIndex + 1. Example:
              // equal bytes at positions 3..6 give a count of 4.
              WriteCompressData(ms, endIndex - startIndex + 1, tempdata);
              IsrecordIndex = false;
            }
            else
            {
              if (ZipFlag == tempdata)
              {
                WriteCompressData(ms, 1, tempdata);
              }
              else
                ms.WriteByte(tempdata);
            }
            // The last byte differs from the byte before it, so it is written here on its own,
            // escaped if it equals ZipFlag.
            if (offSet + count - 1 == i)
            {
              if (ZipFlag == dataOrg[i])
              {
                WriteCompressData(ms, 1, dataOrg[i]);
              }
              else
                ms.WriteByte(dataOrg[i]);
            }
          }
          // The current byte becomes the comparison value for the next position, whether or not a
          // run was written.
          tempdata = dataOrg[i];
        }
        // The stream is rewound so that Read copies out every byte written, from the start.
        ms.Seek(0, SeekOrigin.Begin);
        byte[] zipResult = new byte[ms.Length];
        ms.Read(zipResult, 0, (int)ms.Length);
        return zipResult;
      }
    }

    /// <summary>
    /// Each packet is laid out as [packet number: LenOfPackageNum bytes, little-endian][payload
    /// length: 2 bytes, little-endian][payload]. With a 2-byte length field, a payload longer than
    /// 65535 bytes cannot be described correctly.
    /// </summary>
    private byte[] GenerateJmPackageData(int packageNum, byte[] packageData, int startIndex, int len)
    {
      // The header is LenOfPackageNum + 2 bytes, followed by len payload bytes. The length field
      // holds the length of the payload as sent, which is compressed when compression is on.
      byte[] result = new byte[CmdHelperV6.LenOfPackageNum + LenOfPackageDataLen + len];
      byte[] iPack = BITools.IntToBytes(packageNum, CmdHelperV6.LenOfPackageNum, DataType.Little);//节目包的序号
      byte[] dataLen = BITools.IntToBytes(len, LenOfPackageDataLen, DataType.Little);//数据包的长度
      Buffer.BlockCopy(iPack, 0, result, 0, iPack.Length); //包序号
      Buffer.BlockCopy(dataLen, 0, result, iPack.Length, dataLen.Length);//数据包长度
      // The copy reads len bytes starting at startIndex, so the source array must hold that many
      // bytes.
      Buffer.BlockCopy(packageData, startIndex, result, iPack.Length + dataLen.Length, len);//数据包数据
      return result;
    }

    #region 事件

    /// <summary>
    /// The On methods read the current delegate from Events and do nothing when no one has
    /// subscribed.
    /// </summary>
    private void OnSendProgramCompleted( LedCommunicationResultArgs result)
    {
      var eventProxy = Events[EVENT_SEND_JM_COMPLETED] as Action<LedCommunicationResultArgs>;
      eventProxy?.Invoke(result);
    }

    private void OnUpdateCompleted(LedCommunicationResultArgs result)
    {
      var eventProxy = Events[EVENT_UPDATE_COMPLETED] as Action<LedCommunicationResultArgs>;
      eventProxy?.Invoke(result);
    }

    private void OnRecoverCompleted(LedCommunicationResultArgs result)
    {
      var eventProxy = Events[LedCmdFlag.Recover.ToString()] as Action<LedCommunicationResultArgs>;
      eventProxy?.Invoke(result);
    }

    /// <summary>
    /// Raised once for each acknowledged packet, from both the program handler and the update
    /// handler.
    /// </summary>
    private void OnPackageSendCompleted(int packageNum)
    {
      var eventProxy = Events[EVENT_PACKAGE_SEND_COMPLETED] as Action<int>;
      eventProxy?.Invoke(packageNum);
    }

    #endregion

    #region 公共
    //发送的信息总数
    private int GetPackageCount(byte[] data)
    {
      // This is a ceiling division. Example: 2500 bytes with PackageSize 1024 give 3 packets.
      // Empty data gives 0.
      return (data.Length + PackageSize - 1) / PackageSize;
    }

    /// <summary>
    /// Uses the same ceiling division with UPackageSize, which is read from configuration on every
    /// call. A missing key throws, and a size of 0 throws DivideByZeroException.
    /// </summary>
    private int GetUPackageCount(byte[] data)
    {
      int uPackageSize = int.Parse(ConfigurationManager.AppSettings["UPackageSize"]);
      return (data.Length + uPackageSize - 1) / uPackageSize;
    }

    /// <summary>
    /// The payload is one compress-type byte followed by the total packet count.
    /// </summary>
    private byte[] GetJmPackageCountData(CompressFlag flag, int count)
    {
      //包含两部分，压缩类型和包总数
      byte[] data = new byte[LenOfJmCompressFlag + CmdHelperV6.LenOfJmPackageCout];
      // Byte 0 holds the compress flag, and the count follows it little-endian in
      // LenOfJmPackageCout bytes.
      byte[] bCompress = BITools.IntToBytes((int)flag, LenOfJmCompressFlag, DataType.Little);
      byte[] bCount = BITools.IntToBytes(count, CmdHelperV6.LenOfJmPackageCout, DataType.Little);
      Buffer.BlockCopy(bCompress, 0, data, 0, bCompress.Length); //压缩类型
      Buffer.BlockCopy(bCount, 0, data, bCompress.Length, bCount.Length); //包数量
      return data;
    }
      #endregion
    #endregion
  }
}
