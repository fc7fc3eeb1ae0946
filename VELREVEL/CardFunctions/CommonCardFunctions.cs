/*
 * Runs operations on an LED control card in two stages. Each public Common* method first stores
 * its arguments in shared static fields, sets afterReadVersion to a matching continuation, and
 * asks CardVersionHelper for the card's version. When GetVersionComplete fires, that continuation
 * gets the ICardFunction for the detected version, subscribes to the matching completion event and
 * sends the command. The completion handler unsubscribes, parses the reply where needed, and
 * raises this class's public event. Because every operation shares one set of static fields, a
 * second call made before the first finishes replaces the stored address, callbacks and
 * continuation.
 */
using System;
using System.Text;
using VELREVEL.Common;
using VELREVEL.Communication;
using VELREVEL.CmdV5;
using VELREVEL.CmdV6;
using LEDTools;
using System.Collections.Generic;

namespace VELREVEL.CardFunctions
{
    //read->get version->call interface
    public static class CommonCardFunctions
    {
        #region complete event
        /// <summary>
        /// 调亮度
        /// </summary>
        public static event Action<CommonWriteDataCompleteArgs> CommonAdjustBrightComplete;
        /// <summary>
        /// 读硬件信息
        /// </summary>
        public static event Action<CommonReadDataCompleteArgs> CommonReadHardwareComplete;
        /// <summary>
        /// Raised when an Update started by CommonUpdate finishes, or with a false result when the
        /// version could not be read.
        /// </summary>
        public static event Action<CommonWriteDataCompleteArgs> CommonUpdateComplete;
        /// <summary>
        /// 读定时亮度
        /// </summary>
        public static event Action<CommonReadDataCompleteArgs> CommonReadTimingBrightComplete;
        /// <summary>
        /// 设置定时亮度
        /// </summary>
        public static event Action<CommonWriteDataCompleteArgs> CommonTimingBrightComplete;
        /// <summary>
        /// 设置定时开关机
        /// </summary>
        public static event Action<CommonWriteDataCompleteArgs> CommonTimingPowerComplete;
        /// <summary>
        /// 读定时开关机
        /// </summary>
        public static event Action<CommonReadDataCompleteArgs> CommonReadTimingPowerComplete;
        /// <summary>
        /// 调时钟
        /// </summary>
        public static event Action<CommonWriteDataCompleteArgs> CommonAdjustTimeComplete;
        /// <summary>
        /// 开显示
        /// </summary>
        public static event Action<CommonWriteDataCompleteArgs> CommonLightOnComplete;
        /// <summary>
        /// Raised when LightOffScreen finishes, or with a false result and an error message when
        /// the version query fails.
        /// </summary>
        public static event Action<CommonWriteDataCompleteArgs> CommonLightOffComplete;
        /// <summary>
        /// 设参数
        /// </summary>
        public static event Action<CommonGroupWriteDataCompleteArgs> CommonWriteCfgComplete;
        /// <summary>
        /// 读参数
        /// </summary>
        public static event Action<CommonGroupReadDataCompleteArgs> CommonReadCfgComplete;

        /// <summary>
        /// Raised when GroupSendJM finishes for CommonSendProgram, carrying the per-command
        /// results, or with a false result on version failure.
        /// </summary>
        public static event Action<CommonGroupWriteDataCompleteArgs> CommonSendProgramComplete;

        /// <summary>
        /// Forwarded from the ICardFunction while an update or program send is subscribed,
        /// reporting the number of packages to send.
        /// </summary>
        public static event Action<int> TotalPackgeCountChange;

        /// <summary>
        /// Forwarded from the ICardFunction each time it reports a finished package during an
        /// update or program send; the int is passed through unchanged.
        /// </summary>
        public static event Action<int> PackageSent;
        #endregion
        //########################################
        #region 广播通用
        static ICardFunction iCardFunction;

        /// <summary>
        /// Address given by the caller; it is used for the command unless broadcast is set, in
        /// which case a version-specific broadcast address replaces it.
        /// </summary>
        static int cacheFj;

        /// <summary>
        /// Set by every entry method; only ComonReadCfg and CommonWriteCfg can set it to true, and
        /// every other entry method resets it to false.
        /// </summary>
        static bool broadcast;

        /// <summary>
        /// Color, width and height are stored only by CommonSendProgram and read only by
        /// CommonSendProgramInternal.
        /// </summary>
        static ColorType color;

        static int width;

        static int height;

        /// <summary>
        /// Version from the latest successful query; completion handlers copy it into the args they
        /// raise, so it must still belong to the current operation when the reply arrives.
        /// </summary>
        static CardVersion version;

        /// <summary>
        /// Card number passed through to WriteCfg and GroupSendJM.
        /// </summary>
        static string cardNo;

        /// <summary>
        /// Forwarded to WriteCfg as its needRead flag.
        /// </summary>
        static bool readBeforeConfig;


        /// <summary>
        /// Bytes handed to Update once the version is known.
        /// </summary>
        static byte[] updateBytes;

        /// <summary>
        /// The payload builders are kept as callbacks rather than byte arrays because the caller
        /// can only produce version-specific bytes after the card's version is read; each is
        /// invoked with the detected version inside its continuation.
        /// </summary>
        static VELREVEL.Common.Func<CardVersion, byte[]> getProgramData;

        static VELREVEL.Common.Func<CardVersion, byte[]> getAdjustTimeData;

        static VELREVEL.Common.Func<CardVersion, object> getCfg;

        static VELREVEL.Common.Func<CardVersion, byte[]> getTimingPower;

        static VELREVEL.Common.Func<CardVersion, byte[]> getTimingBright;

        static VELREVEL.Common.Func<CardVersion, byte[]> getBright;

        /// <summary>
        /// Continuation run by CardVersionHelper_GetVersionComplete; each entry method overwrites
        /// it, so the latest call decides which operation a version reply drives.
        /// </summary>
        static Action<GetCardVersionArgs> afterReadVersion;

        #endregion
        //########################################
        static CommonCardFunctions()
        {
            // The subscription is made once for the type, so all operations share one version
            // handler that dispatches through afterReadVersion.
            CardVersionHelper.GetVersionComplete += CardVersionHelper_GetVersionComplete;
        }
        //########################################
        #region 定时亮度
        public static void CommonTimingBright(int fj, VELREVEL.Common.Func<CardVersion, byte[]> getBright)
        {
            // The address is cached because the version query is asynchronous and the continuation
            // needs it later.
            cacheFj = fj;
            broadcast = false;
            getTimingBright = getBright;
            // The continuation must be stored before GetCardVersion is called, so that a reply
            // raised during that call already finds it.
            afterReadVersion = CommonTimingBrightInternal;
            CardVersionHelper.GetCardVersion(cacheFj, broadcast);
        }

        private static void CommonTimingBrightInternal(GetCardVersionArgs obj)
        {
            // Result false means no version could be identified; the error branch then reports
            // through the same public event so callers always get a completion.
            if (obj.Result)
            {
                version = obj.Version;
                // GetAtVersion picks the implementation that speaks the detected protocol version.
                iCardFunction = CardVersionHelper.GetAtVersion(obj.Version);
                // The handler is attached before TimingBright is called, so a completion raised
                // during the call is not missed.
                iCardFunction.TimingBrightCompleted += iCardFunction_TimingBrightCompleted;
                var fj = cacheFj;
                if (broadcast)
                {
                    // With broadcast set, the caller's address is replaced, for example with
                    // CmdHelperV6.BroadcastFj when the card reports V6.
                    fj = GetBroadcastFj(version);
                }
                // The timing-bright bytes are built only now, from the version just read.
                iCardFunction.TimingBright(fj, getTimingBright(version));
            }
            else
            {
                // No version was read, so the args carry CardVersion.V5 and null data together
                // with the text from GetVersionErrorMsg.
                OnCommonTimingBrightComplete(new CommonWriteDataCompleteArgs(false, GetVersionErrorMsg(obj), CardVersion.V5, null));
            }
        }

        static void iCardFunction_TimingBrightCompleted(LedCommunicationResultArgs obj)
        {
            // Detaching first matters if GetAtVersion returns the same object next time, since a
            // handler left attached would raise this completion again for a later command.
            iCardFunction.TimingBrightCompleted -= iCardFunction_TimingBrightCompleted;
            // True here means the version was read and the command returned; whether the card
            // accepted it is in the LedCommunicationResultArgs passed along.
            OnCommonTimingBrightComplete(new CommonWriteDataCompleteArgs(true, null, version, obj));
        }
        #endregion
        #region 定时开关机
        /// <summary>
        /// Same two-stage flow as CommonTimingBright; getPower is called later with the detected
        /// version to build the bytes.
        /// </summary>
        public static void CommonTimingPower(int fj, VELREVEL.Common.Func<CardVersion, byte[]> getPower)
        {
            cacheFj = fj;
            broadcast = false;
            getTimingPower = getPower;
            afterReadVersion = CommonTimingPowerInternal;
            CardVersionHelper.GetCardVersion(cacheFj, broadcast);
        }

        private static void CommonTimingPowerInternal(GetCardVersionArgs obj)
        {
            if (obj.Result)
            {
                version = obj.Version;
                iCardFunction = CardVersionHelper.GetAtVersion(obj.Version);
                iCardFunction.TimingPowerCompleted += iCardFunction_TimingPowerCompleted;
                var fj = cacheFj;
                if (broadcast)
                {
                    fj = GetBroadcastFj(version);
                }
                // getTimingPower is evaluated here, after version detection.
                iCardFunction.TimingPower(fj, getTimingPower(version));
            }
            else
            {
                OnCommonTimingPowerComplete(new CommonWriteDataCompleteArgs(false, GetVersionErrorMsg(obj), CardVersion.V5, null));
            }
        }

        static void iCardFunction_TimingPowerCompleted(LedCommunicationResultArgs obj)
        {
            // Unsubscribing keeps the shared ICardFunction from invoking this handler for later
            // timing-power writes twice.
            iCardFunction.TimingPowerCompleted -= iCardFunction_TimingPowerCompleted;
            OnCommonTimingPowerComplete(new CommonWriteDataCompleteArgs(true, null, version, obj));
        }
        #endregion
        #region 读定时开关机
        /// <summary>
        /// Read operation: no payload callback, only the address is cached.
        /// </summary>
        public static void CommonReadTimingPower(int fj)
        {
            cacheFj = fj;
            broadcast = false;
            afterReadVersion = CommonReadTimingPowerInternal;
            CardVersionHelper.GetCardVersion(cacheFj, broadcast);
        }

        private static void CommonReadTimingPowerInternal(GetCardVersionArgs obj)
        {
            if (obj.Result)
            {
                version = obj.Version;
                iCardFunction = CardVersionHelper.GetAtVersion(obj.Version);
                iCardFunction.ReadTimingPowerCompleted += iCardFunction_ReadTimingPowerCompleted;
                var fj = cacheFj;
                if (broadcast)
                {
                    fj = GetBroadcastFj(version);
                }
                // The reply comes back through ReadTimingPowerCompleted and is parsed there.
                iCardFunction.ReadTimingPower(fj);
            }
            else
            {
                OnCommonReadTimingPowerComplete(new CommonReadDataCompleteArgs(false, GetVersionErrorMsg(obj), CardVersion.V5, null));
            }
        }

        static void iCardFunction_ReadTimingPowerCompleted(LedCommunicationResultArgs obj)
        {
            iCardFunction.ReadTimingPowerCompleted -= iCardFunction_ReadTimingPowerCompleted;
            // The raw reply is turned into data by the version-specific parser, so the result
            // object's shape depends on the card version.
            var res = iCardFunction.ParseTimingPower(obj);
            OnCommonReadTimingPowerComplete(new CommonReadDataCompleteArgs(true, null, version, res));
        }
        #endregion
        #region 读硬件
        /// <summary>
        /// Starts a hardware-info read; the parsed result arrives through
        /// CommonReadHardwareComplete.
        /// </summary>
        public static void CommonReadHardware(int fj)
        {
            cacheFj = fj;
            broadcast = false;
            afterReadVersion = CommonReadHardwareInternal;
            CardVersionHelper.GetCardVersion(cacheFj, broadcast);
        }

        private static void CommonReadHardwareInternal(GetCardVersionArgs obj)
        {
            if (obj.Result)
            {
                version = obj.Version;
                iCardFunction = CardVersionHelper.GetAtVersion(obj.Version);
                iCardFunction.ReadHardwareInfoCompleted += iCardFunction_ReadHardwareInfoCompleted;
                var fj = cacheFj;
                if (broadcast)
                {
                    fj = GetBroadcastFj(version);
                }
                iCardFunction.ReadHardwareInfo(fj);
            }
            else
            {
                // Failure is reported through OnCommonHardwareComplete with null data.
                OnCommonHardwareComplete(new CommonReadDataCompleteArgs(false, GetVersionErrorMsg(obj), CardVersion.V5, null));
            }
        }

        static void iCardFunction_ReadHardwareInfoCompleted(LedCommunicationResultArgs obj)
        {
            iCardFunction.ReadHardwareInfoCompleted -= iCardFunction_ReadHardwareInfoCompleted;
            // ParseHardware runs on the same ICardFunction that sent the request, so reply and
            // parser match the version.
            var res = iCardFunction.ParseHardware(obj);
            OnCommonHardwareComplete(new CommonReadDataCompleteArgs(true, null, version, res));
        }
        #endregion
        #region 读定时亮度
        /// <summary>
        /// Starts a timing-brightness read; completion arrives through
        /// CommonReadTimingBrightComplete.
        /// </summary>
        public static void CommonReadTimingBright(int fj)
        {
            cacheFj = fj;
            broadcast = false;
            afterReadVersion = CommonReadTimingBrightInternal;
            CardVersionHelper.GetCardVersion(cacheFj, broadcast);
        }

        private static void CommonReadTimingBrightInternal(GetCardVersionArgs obj)
        {
            if (obj.Result)
            {
                version = obj.Version;
                iCardFunction = CardVersionHelper.GetAtVersion(obj.Version);
                iCardFunction.ReadTimingBrightCompleted += iCardFunction_ReadTimingBrightCompleted;
                var fj = cacheFj;
                if (broadcast)
                {
                    fj = GetBroadcastFj(version);
                }
                iCardFunction.ReadTimingBright(fj);
            }
            else
            {
                OnCommonReadTimingBrightComplete(new CommonReadDataCompleteArgs(false, GetVersionErrorMsg(obj), CardVersion.V5, null));
            }
        }

        static void iCardFunction_ReadTimingBrightCompleted(LedCommunicationResultArgs obj)
        {
            iCardFunction.ReadTimingBrightCompleted -= iCardFunction_ReadTimingBrightCompleted;
            // Parsed by the version-specific ParseTimingBright before subscribers see it.
            var res = iCardFunction.ParseTimingBright(obj);
            OnCommonReadTimingBrightComplete(new CommonReadDataCompleteArgs(true, null, version, res));
        }
        #endregion

        #region 调时钟
        /// <summary>
        /// getTimeData is kept in getAdjustTimeData, a field CommonSendProgram also overwrites.
        /// </summary>
        public static void CommonAdjustTime(int fj, VELREVEL.Common.Func<CardVersion, byte[]> getTimeData)
        {
            cacheFj = fj;
            broadcast = false;
            getAdjustTimeData = getTimeData;
            afterReadVersion = CommonAdjustTimeInternal;
            CardVersionHelper.GetCardVersion(cacheFj, broadcast);
        }

        private static void CommonAdjustTimeInternal(GetCardVersionArgs obj)
        {
            if (obj.Result)
            {
                version = obj.Version;
                iCardFunction = CardVersionHelper.GetAtVersion(obj.Version);
                iCardFunction.AdjustTimeCompleted += iCardFunction_AdjustTimeCompleted;
                var fj = cacheFj;
                if (broadcast)
                {
                    fj = GetBroadcastFj(version);
                }
                // The clock bytes are produced for the detected version just before sending.
                iCardFunction.AdjustTime(fj, getAdjustTimeData(version));
            }
            else
            {
                OnCommonAdjustTimeComplete(new CommonWriteDataCompleteArgs(false, GetVersionErrorMsg(obj), CardVersion.V5, null));
            }
        }

        static void iCardFunction_AdjustTimeCompleted(LedCommunicationResultArgs obj)
        {
            iCardFunction.AdjustTimeCompleted -= iCardFunction_AdjustTimeCompleted;
            OnCommonAdjustTimeComplete(new CommonWriteDataCompleteArgs(true, null, version, obj));
        }
        #endregion
        #region 开显示
        /// <summary>
        /// Turns the display on; no payload is needed, only the address.
        /// </summary>
        public static void CommonLightOn(int fj)
        {
            cacheFj = fj;
            broadcast = false;
            afterReadVersion = CommonLightOnInternal;
            CardVersionHelper.GetCardVersion(cacheFj, broadcast);
        }

        private static void CommonLightOnInternal(GetCardVersionArgs obj)
        {
            if (obj.Result)
            {
                version = obj.Version;
                iCardFunction = CardVersionHelper.GetAtVersion(obj.Version);
                iCardFunction.LightOnScreenCompleted += iCardFunction_LightOnScreenCompleted;
                var fj = cacheFj;
                if (broadcast)
                {
                    fj = GetBroadcastFj(version);
                }
                // Completion is handled by iCardFunction_LightOnScreenCompleted.
                iCardFunction.LightOnScreen(fj);
            }
            else
            {
                OnCommonLightOnComplete(new CommonWriteDataCompleteArgs(false, GetVersionErrorMsg(obj), CardVersion.V5, null));
            }
        }
        #endregion

        #region 调亮度
        /// <summary>
        /// getBrightFunc is stored in getBright and invoked only after the version is known.
        /// </summary>
        public static void CommonAdjustBright(int fj, VELREVEL.Common.Func<CardVersion, byte[]> getBrightFunc)
        {
            cacheFj = fj;
            broadcast = false;
            getBright = getBrightFunc;
            afterReadVersion = CommonAdjsutBrightInternal;
            CardVersionHelper.GetCardVersion(cacheFj, broadcast);
        }

        private static void CommonAdjsutBrightInternal(GetCardVersionArgs obj)
        {
            if (obj.Result)
            {
                version = obj.Version;
                iCardFunction = CardVersionHelper.GetAtVersion(obj.Version);
                iCardFunction.AdjustBrightCompleted += iCardFunction_AdjustBrightCompleted;
                var fj = cacheFj;
                if (broadcast)
                {
                    fj = GetBroadcastFj(version);
                }
                // The brightness bytes come from getBright with the detected version.
                iCardFunction.AdjustBright(fj, getBright(version));
            }
            else
            {
                OnCommonAdjustBrightComplete(new CommonWriteDataCompleteArgs(false, GetVersionErrorMsg(obj), CardVersion.V5, null));
            }
        }

        static void iCardFunction_AdjustBrightCompleted(LedCommunicationResultArgs obj)
        {
            iCardFunction.AdjustBrightCompleted -= iCardFunction_AdjustBrightCompleted;
            OnCommonAdjustBrightComplete(new CommonWriteDataCompleteArgs(true, null, version, obj));
        }

        static void iCardFunction_LightOnScreenCompleted(LedCommunicationResultArgs obj)
        {
            // The handler is detached before the event is raised, so a subscriber that starts
            // another light-on finds no stale handler attached.
            iCardFunction.LightOnScreenCompleted -= iCardFunction_LightOnScreenCompleted;
            OnCommonLightOnComplete(new CommonWriteDataCompleteArgs(true, null, version, obj));
        }
        #endregion

        #region 关显示
        /// <summary>
        /// Turns the display off through the same version-then-command sequence.
        /// </summary>
        public static void CommonLightOff(int fj)
        {
            cacheFj = fj;
            broadcast = false;
            afterReadVersion = CommonLightOffInternal;
            CardVersionHelper.GetCardVersion(cacheFj, broadcast);
        }

        private static void CommonLightOffInternal(GetCardVersionArgs obj)
        {
            if (obj.Result)
            {
                version = obj.Version;
                iCardFunction = CardVersionHelper.GetAtVersion(obj.Version);
                iCardFunction.LightOffScreenCompleted += iCardFunction_LightOffScreenCompleted;
                var fj = cacheFj;
                if (broadcast)
                {
                    fj = GetBroadcastFj(version);
                }
                // Completion arrives in iCardFunction_LightOffScreenCompleted.
                iCardFunction.LightOffScreen(fj);
            }
            else
            {
                OnCommonLightOffComplete(new CommonWriteDataCompleteArgs(false, GetVersionErrorMsg(obj), CardVersion.V5, null));
            }
        }
        #endregion

        #region 发送程序
        /// <summary>
        /// The data array is held in updateBytes until the version reply arrives and then passed
        /// unchanged to Update.
        /// </summary>
        public static void CommonUpdate(int fj, byte[] data)
        {
            cacheFj = fj;
            broadcast = false;
            updateBytes = data;
            afterReadVersion = CommonUpdateInternal;
            CardVersionHelper.GetCardVersion(cacheFj, broadcast);
        }

        private static void CommonUpdateInternal(GetCardVersionArgs obj)
        {
            if (obj.Result)
            {
                version = obj.Version;
                iCardFunction = CardVersionHelper.GetAtVersion(obj.Version);
                // Three handlers are attached: completion plus the two progress events forwarded
                // to TotalPackgeCountChange and PackageSent; all three are removed in
                // iCardFunction_UpdateCompleted.
                iCardFunction.UpdateCompleted += iCardFunction_UpdateCompleted;
                iCardFunction.TotalPackageCountChange += iCardFunction_TotalPackageCountChange;
                iCardFunction.PackageSendFinished += iCardFunction_PackageSendFinished;
                var fj = cacheFj;
                if (broadcast)
                {
                    fj = GetBroadcastFj(version);
                }
                iCardFunction.Update(fj, updateBytes);
            }
            else
            {
                OnCommonUpdateComplete(new CommonWriteDataCompleteArgs(false, GetVersionErrorMsg(obj), CardVersion.V5, null));
            }
        }

        static void iCardFunction_UpdateCompleted(LedCommunicationResultArgs obj)
        {
            // All three subscriptions made in CommonUpdateInternal are removed here, so progress
            // from a later send is not forwarded twice.
            iCardFunction.UpdateCompleted -= iCardFunction_UpdateCompleted;
            iCardFunction.TotalPackageCountChange -= iCardFunction_TotalPackageCountChange;
            iCardFunction.PackageSendFinished -= iCardFunction_PackageSendFinished;
            OnCommonUpdateComplete(new CommonWriteDataCompleteArgs(true, null, version, obj));
        }
        #endregion

        /// <summary>
        /// Completion of LightOffScreen; detaches itself and raises CommonLightOffComplete.
        /// </summary>
        static void iCardFunction_LightOffScreenCompleted(LedCommunicationResultArgs obj)
        {
            iCardFunction.LightOffScreenCompleted -= iCardFunction_LightOffScreenCompleted;
            OnCommonLightOffComplete(new CommonWriteDataCompleteArgs(true, null, version, obj));
        }
        #region 读参数
        /// <summary>
        /// One of the two entry points that honour broadcast; the flag is passed to the version
        /// query as well as remembered for choosing the address.
        /// </summary>
        public static void ComonReadCfg(int fj, bool broadcastArg = false)
        {
            cacheFj = fj;
            broadcast = broadcastArg;
            afterReadVersion = CommonReadCfgInternal;
            CardVersionHelper.GetCardVersion(cacheFj, broadcastArg);
        }

        private static void CommonReadCfgInternal(GetCardVersionArgs obj)
        {
            if (obj.Result)
            {
                version = obj.Version;
                iCardFunction = CardVersionHelper.GetAtVersion(obj.Version);
                iCardFunction.ReadCfgComplete += iCardFunction_ReadCfgComplete;
                var fj = cacheFj;
                if (broadcast)
                {
                    fj = GetBroadcastFj(version);
                }
                // The reply is a set of command results, handled by iCardFunction_ReadCfgComplete.
                iCardFunction.ReadCfg(fj);
            }
            else
            {
                OnCommonReadCfgComplete(new CommonGroupReadDataCompleteArgs(false, GetVersionErrorMsg(obj), CardVersion.V5, null));
            }
        }

        /// <summary>
        /// Builds the failure text: the localized GetVerFail message, a blank line, the localized
        /// Details heading, a blank line, then one line per entry in InfoList. For an InfoList with
        /// V5 and V6 entries, the result ends with two lines, each the version, a colon and that
        /// attempt's ResultData.Text.
        /// </summary>
        private static string GetVersionErrorMsg(GetCardVersionArgs obj)
        {
            var res = new StringBuilder();
            res.AppendLine(Tools.GetMsgFunc("GetVerFail"));
            res.AppendLine();
            res.AppendLine(Tools.GetMsgFunc("Details"));
            res.AppendLine();
            foreach (var item in obj.InfoList)
            {
                // Each line pairs the version tried with the text of its communication result.
                res.AppendLine(string.Format("{0}:{1}", item.Version, item.Args.ResultData.Text));
            }
            return res.ToString();
        }

        static void CardVersionHelper_GetVersionComplete(GetCardVersionArgs obj)
        {
            // afterReadVersion is null until some entry method has run, so a version reply
            // arriving before that is ignored.
            if (afterReadVersion != null)
            {
                afterReadVersion(obj);
            }
        }

        /// <summary>
        /// The group result is parsed by ParseCfg and raised as group read args with the version.
        /// </summary>
        static void iCardFunction_ReadCfgComplete(IEnumerable<CmdCommResult> obj)
        {
            iCardFunction.ReadCfgComplete -= iCardFunction_ReadCfgComplete;
            var res = iCardFunction.ParseCfg(obj);
            OnCommonReadCfgComplete(new CommonGroupReadDataCompleteArgs(true, null, version, res));
        }
        #endregion
        #region 设参数
        /// <summary>
        /// needRead, cardNoArg and getCfgArg are stored and forwarded to WriteCfg after the version
        /// is known; broadcastArg also goes to the version query.
        /// </summary>
        public static void CommonWriteCfg(int fj, bool needRead, string cardNoArg, VELREVEL.Common.Func<CardVersion, object> getCfgArg, bool broadcastArg = false)
        {
            cacheFj = fj;
            cardNo = cardNoArg;
            getCfg = getCfgArg;
            broadcast = broadcastArg;
            readBeforeConfig = needRead;
            afterReadVersion = CommonWriteCfgInternal;
            CardVersionHelper.GetCardVersion(cacheFj, broadcastArg);
        }

        private static void CommonWriteCfgInternal(GetCardVersionArgs obj)
        {
            if (obj.Result)
            {
                version = obj.Version;
                iCardFunction = CardVersionHelper.GetAtVersion(obj.Version);
                iCardFunction.WriteCfgComplete += iCardFunction_WriteCfgComplete;
                var fj = cacheFj;
                if (broadcast)
                {
                    fj = GetBroadcastFj(version);
                }
                // getCfg returns an object rather than bytes, so the configuration handed to
                // WriteCfg can have a version-specific type.
                iCardFunction.WriteCfg(fj, readBeforeConfig, cardNo, getCfg(version));
            }
            else
            {
                OnWriteCfgComplete(new CommonGroupWriteDataCompleteArgs(false, GetVersionErrorMsg(obj), CardVersion.V5, null));
            }
        }

        static void iCardFunction_WriteCfgComplete(IEnumerable<CmdCommResult> obj)
        {
            // The handler detaches before raising, so a later write does not run it twice.
            iCardFunction.WriteCfgComplete -= iCardFunction_WriteCfgComplete;
            OnWriteCfgComplete(new CommonGroupWriteDataCompleteArgs(true, null, version, obj));
        }
        #endregion
        #region 发送节目
        /// <summary>
        /// Stores the display geometry, card number and two payload builders; getTimeData shares
        /// getAdjustTimeData with CommonAdjustTime.
        /// </summary>
        public static void CommonSendProgram(int fj, string cardNoArg, ColorType colorArg, int widthArg, int heightArg,
            VELREVEL.Common.Func<CardVersion, byte[]> getTimeData, VELREVEL.Common.Func<CardVersion, byte[]> getJMData)
        {
            cacheFj = fj;
            broadcast = false;
            color = colorArg;
            width = widthArg;
            height = heightArg;
            cardNo = cardNoArg;
            getAdjustTimeData = getTimeData;
            getProgramData = getJMData;
            afterReadVersion = CommonSendProgramInternal;
            // False is passed directly, so a program send never queries the version by broadcast.
            CardVersionHelper.GetCardVersion(cacheFj, false);
        }

        private static void CommonSendProgramInternal(GetCardVersionArgs obj)
        {
            if (obj.Result)
            {
                version = obj.Version;
                iCardFunction = CardVersionHelper.GetAtVersion(obj.Version);
                // Progress handlers are attached together with the completion handler;
                // iCardFunction_GroupSendJMComplete removes all three.
                iCardFunction.TotalPackageCountChange += iCardFunction_TotalPackageCountChange;
                iCardFunction.PackageSendFinished += iCardFunction_PackageSendFinished;
                iCardFunction.GroupSendJMComplete += iCardFunction_GroupSendJMComplete;
                // cacheFj is used as is, with no broadcast branch; both the time bytes and the
                // program bytes are built for the detected version.
                iCardFunction.GroupSendJM(cacheFj, cardNo, color, width, height,
                    getAdjustTimeData(version), getProgramData(version), true, true);
            }
            else
            {
                OnCommonSendProgramComplete(new CommonGroupWriteDataCompleteArgs(false, GetVersionErrorMsg(obj), CardVersion.V5, null));
            }
        }

        /// <summary>
        /// Forwards the count unchanged; while no one has subscribed to PackageSent, it is dropped.
        /// </summary>
        static void iCardFunction_PackageSendFinished(int obj)
        {
            if (PackageSent != null)
            {
                PackageSent(obj);
            }
        }

        /// <summary>
        /// Forwards the total unchanged to TotalPackgeCountChange when someone has subscribed.
        /// </summary>
        static void iCardFunction_TotalPackageCountChange(int obj)
        {
            if (TotalPackgeCountChange != null)
            {
                TotalPackgeCountChange(obj);
            }
        }

        static void iCardFunction_GroupSendJMComplete(IEnumerable<CmdCommResult> obj)
        {
            // The two progress subscriptions and the completion subscription are all removed,
            // mirroring CommonSendProgramInternal.
            iCardFunction.TotalPackageCountChange -= iCardFunction_TotalPackageCountChange;
            iCardFunction.PackageSendFinished -= iCardFunction_PackageSendFinished;
            iCardFunction.GroupSendJMComplete -= iCardFunction_GroupSendJMComplete;
            OnCommonSendProgramComplete(new CommonGroupWriteDataCompleteArgs(true, null, version, obj));
        }
        #endregion

        #region other
        /// <summary>
        /// 通过版本号拿广播地址
        /// </summary>
        /// <param name="ver"></param>
        /// <returns></returns>
        public static int GetBroadcastFj(CardVersion ver)
        {
            // Maps the version to that protocol's broadcast address; any version other than V5 or
            // V6 gives -1, which callers then send as the address.
            switch (ver)
            {
                case CardVersion.V5:
                    return CmdHelperV5.BroadcastFj;
                case CardVersion.V6:
                    return CmdHelperV6.BroadcastFj;
                default:
                    return -1;
            }
        }
        #endregion

        #region complete
        /// <summary>
        /// Each On* method checks for null because the event stays null while it has no
        /// subscribers, and invoking it then would throw.
        /// </summary>
        static void OnWriteCfgComplete(CommonGroupWriteDataCompleteArgs args)
        {
            if (CommonWriteCfgComplete != null)
            {
                CommonWriteCfgComplete(args);
            }
        }

        /// <summary>
        /// Raises CommonSendProgramComplete for both the success and the version-failure path.
        /// </summary>
        static void OnCommonSendProgramComplete(CommonGroupWriteDataCompleteArgs args)
        {
            if (CommonSendProgramComplete != null)
            {
                CommonSendProgramComplete(args);
            }
        }

        /// <summary>
        /// Shared by CommonTimingBrightInternal's failure path and the TimingBright completion
        /// handler.
        /// </summary>
        static void OnCommonTimingBrightComplete(CommonWriteDataCompleteArgs args)
        {
            if (CommonTimingBrightComplete != null)
            {
                CommonTimingBrightComplete(args);
            }
        }

        /// <summary>
        /// Shared by the timing-power failure path and its completion handler.
        /// </summary>
        static void OnCommonTimingPowerComplete(CommonWriteDataCompleteArgs args)
        {
            if (CommonTimingPowerComplete != null)
            {
                CommonTimingPowerComplete(args);
            }
        }

        /// <summary>
        /// Delivers either the parsed timing-power data or null with an error message.
        /// </summary>
        static void OnCommonReadTimingPowerComplete(CommonReadDataCompleteArgs args)
        {
            if (CommonReadTimingPowerComplete != null)
            {
                CommonReadTimingPowerComplete(args);
            }
        }

        /// <summary>
        /// Delivers either the parsed hardware info or null with an error message.
        /// </summary>
        static void OnCommonHardwareComplete(CommonReadDataCompleteArgs args)
        {
            if (CommonReadHardwareComplete != null)
            {
                CommonReadHardwareComplete(args);
            }
        }

        /// <summary>
        /// Delivers either the parsed timing-brightness data or null with an error message.
        /// </summary>
        static void OnCommonReadTimingBrightComplete(CommonReadDataCompleteArgs args)
        {
            if (CommonReadTimingBrightComplete != null)
            {
                CommonReadTimingBrightComplete(args);
            }
        }

        /// <summary>
        /// Used by CommonAdjustTime; CommonSendProgram reports through its own event.
        /// </summary>
        static void OnCommonAdjustTimeComplete(CommonWriteDataCompleteArgs args)
        {
            if (CommonAdjustTimeComplete != null)
            {
                CommonAdjustTimeComplete(args);
            }
        }

        /// <summary>
        /// Raised for both outcomes of a light-on request.
        /// </summary>
        static void OnCommonLightOnComplete(CommonWriteDataCompleteArgs args)
        {
            if (CommonLightOnComplete != null)
            {
                CommonLightOnComplete(args);
            }
        }

        /// <summary>
        /// Raised for both outcomes of a brightness adjustment.
        /// </summary>
        static void OnCommonAdjustBrightComplete(CommonWriteDataCompleteArgs args)
        {
            if (CommonAdjustBrightComplete != null)
            {
                CommonAdjustBrightComplete(args);
            }
        }

        /// <summary>
        /// Raised once per CommonUpdate, after the progress handlers are removed or when the
        /// version query fails.
        /// </summary>
        static void OnCommonUpdateComplete(CommonWriteDataCompleteArgs args)
        {
            if (CommonUpdateComplete != null)
            {
                CommonUpdateComplete(args);
            }
        }

        /// <summary>
        /// Raised for both outcomes of a light-off request.
        /// </summary>
        static void OnCommonLightOffComplete(CommonWriteDataCompleteArgs args)
        {
            if (CommonLightOffComplete != null)
            {
                CommonLightOffComplete(args);
            }
        }

        /// <summary>
        /// Raised with the ParseCfg result on success, or with null data and an error message when
        /// the version query fails.
        /// </summary>
        static void OnCommonReadCfgComplete(CommonGroupReadDataCompleteArgs args)
        {
            if (CommonReadCfgComplete != null)
            {
                CommonReadCfgComplete(args);
            }
        }
        #endregion
    }
}
