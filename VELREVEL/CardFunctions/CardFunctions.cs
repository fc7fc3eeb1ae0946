/*
 * Routes each card operation to one of two back ends, a CardFunctionsV5 and a CardFunctionsV6
 * instance, both built in the constructor. The version is parsed from the CardVersion app setting
 * once and stays fixed, since its setter is private and the class never calls it. Most methods
 * switch on that version and forward to the matching back end. A few always use one back end, and
 * some throw InvalidOperationException where a version lacks the command. Event accessors
 * subscribe handlers directly on the back ends, most on both, and SetCommunication hands the same
 * channel to both.
 */
using VELREVEL.Cmd;

using VELREVEL.Common;
using VELREVEL.Communication;

using System;
using System.Configuration;

namespace VELREVEL.CardFunctions
{
    public class CardFunctions
    {
        /// <summary>
        /// Backing field read by every version switch; only the constructor assigns it.
        /// </summary>
        private CardVersion cardVersion;

        public CardVersion Version
        {
            get { return cardVersion; }
            private set { cardVersion = value; }
        }

        /// <summary>
        /// Reports the active back end's package count, or 0 when the version matches neither case.
        /// </summary>
        public int PackageCount
        {
            get
            {
                switch (cardVersion)
                {
                    case CardVersion.V6:
                        return cf6.PackageCount;
                    case CardVersion.V5:
                        return cf5.PackageCount;
                }
                return 0;
            }
        }

        /// <summary>
        /// Wi-Fi events are wired only to the V6 back end, matching the Wi-Fi methods below, which
        /// call V6 whatever the configured version is.
        /// </summary>
        public event Action<LedCommunicationResultArgs> ReadWifiUserPswCompleted
        {
            add { cf6.ReadWifiUserPswCompleted += value; }
            remove { cf6.ReadWifiUserPswCompleted -= value; }
        }

        public event Action<LedCommunicationResultArgs> FindWifiUserPswCompleted
        {
            add { cf6.FindWifiUserPswCompleted += value; }
            remove { cf6.FindWifiUserPswCompleted -= value; }
        }

        public event Action<LedCommunicationResultArgs> ChangeWifiNameCompleted
        {
            add { cf6.ChangeWifiNameCompleted += value; }
            remove { cf6.ChangeWifiNameCompleted -= value; }
        }

        /// <summary>
        /// Added to both back ends at once, so the handler sees completions from whichever back end
        /// the version switch selected; removal mirrors the add so the handler is detached from
        /// both.
        /// </summary>
        public event Action<LedCommunicationResultArgs> TimingBrightCompleted
        {
            add { cf5.TimingBrightCompleted += value; cf6.TimingBrightCompleted += value; }
            remove { cf5.TimingBrightCompleted -= value; cf6.TimingBrightCompleted -= value; }
        }

        public event Action<int> PackageSendFinished
        {
            add { cf5.PackageSendFinished += value; cf6.PackageSendFinished += value; }
            remove { cf5.PackageSendFinished -= value; cf6.PackageSendFinished -= value; }
        }

        public event Action<LedCommunicationResultArgs> RecoverCompleted
        {
            add { cf5.RecoverCompleted += value; cf6.RecoverCompleted += value; }
            remove { cf5.RecoverCompleted -= value; cf6.RecoverCompleted -= value; }
        }

        public event Action<LedCommunicationResultArgs> UpdateCompleted
        {
            add { cf5.UpdateCompleted += value; cf6.UpdateCompleted += value; }
            remove { cf5.UpdateCompleted -= value; cf6.UpdateCompleted -= value; }
        }

        public event Action<LedCommunicationResultArgs> AdjustBrightCompleted
        {
            add { cf5.AdjustBrightCompleted += value; cf6.AdjustBrightCompleted += value; }
            remove { cf5.AdjustBrightCompleted -= value; cf6.AdjustBrightCompleted -= value; }
        }

        public event Action<LedCommunicationResultArgs> AdjustTimeCompleted
        {
            add { cf5.AdjustTimeCompleted += value; cf6.AdjustTimeCompleted += value; }
            remove { cf5.AdjustTimeCompleted -= value; cf6.AdjustTimeCompleted -= value; }
        }

        public event Action<LedCommunicationResultArgs> WriteCfgInfoCompleted
        {
            add { cf5.WriteCfgInfoCompleted += value; cf6.WriteCfgInfoCompleted += value; }
            remove { cf5.WriteCfgInfoCompleted -= value; cf6.WriteCfgInfoCompleted -= value; }
        }

        /// <summary>
        /// On V5 this hooks the same WriteCfgInfoCompleted event as WriteCfgInfoCompleted above,
        /// because WriteInitCfg on V5 sends an ordinary WriteCfgInfo; a handler added to both
        /// events is called twice for one V5 write.
        /// </summary>
        public event Action<LedCommunicationResultArgs> WriteInitCfgCompleted
        {
            add { cf5.WriteCfgInfoCompleted += value; cf6.WriteInitCfgInfoCompleted += value; }
            remove { cf5.WriteCfgInfoCompleted -= value; cf6.WriteInitCfgInfoCompleted -= value; }
        }

        public event Action<LedCommunicationResultArgs> ReadCfgInfoCompleted
        {
            add { cf5.ReadCfgInfoCompleted += value; cf6.ReadCfgInfoCompleted += value; }
            remove { cf5.ReadCfgInfoCompleted -= value; cf6.ReadCfgInfoCompleted -= value; }
        }

        public event Action<LedCommunicationResultArgs> ChangeWifiUserPswCompleted
        {
            add { cf6.ChangeWifiUserPswCompleted += value; }
            remove { cf6.ChangeWifiUserPswCompleted -= value; }
        }
        
        public event Action<LedCommunicationResultArgs> ReadScanCfgInfoCompleted
        {
            add { cf6.ReadScanCfgInfoCompleted += value; }
            remove { cf6.ReadScanCfgInfoCompleted -= value; }
        }

        /// <summary>
        /// Check-card completion comes only from the V5 back end, in line with CheckCard, which
        /// always calls V5.
        /// </summary>
        public event Action<LedCommunicationResultArgs> CheckCardCompleted
        {
            add { cf5.CheckCardCompleted += value; }
            remove { cf5.CheckCardCompleted -= value; }
        }

        public event Action<LedCommunicationResultArgs> SendProgramCompleted
        {
            add { cf5.SendProgramCompleted += value; cf6.SendProgramCompleted += value; }
            remove { cf5.SendProgramCompleted -= value; cf6.SendProgramCompleted -= value; }
        }

        public event Action<LedCommunicationResultArgs> LightOnScreenCompleted
        {
            add { cf5.LightOnScreenCompleted += value; cf6.LightOnScreenCompleted += value; }
            remove { cf5.LightOnScreenCompleted -= value; cf6.LightOnScreenCompleted -= value; }
        }

        public event Action<LedCommunicationResultArgs> LightOffScreenCompleted
        {
            add { cf5.LightOffScreenCompleted += value; cf6.LightOffScreenCompleted += value; }
            remove { cf5.LightOffScreenCompleted -= value; cf6.LightOffScreenCompleted -= value; }
        }

        /// <summary>
        /// Wired only to V5 because SetMac throws on V6 before sending anything.
        /// </summary>
        public event Action<LedCommunicationResultArgs> SetMacCompleted
        {
            add { cf5.SetMacCompleted += value; }
            remove { cf5.SetMacCompleted -= value; }
        }

        public event Action<LedCommunicationResultArgs> TimingPowerCompleted
        {
            add { cf5.TimingPowerCompleted += value; cf6.TimingPowerCompleted += value; }
            remove { cf5.TimingPowerCompleted -= value; cf6.TimingPowerCompleted -= value; }
        }

        /// <summary>
        /// Read-back events for timing power, scan config and timing brightness exist only on V6;
        /// the matching read methods throw on V5.
        /// </summary>
        public event Action<LedCommunicationResultArgs> ReadTimingPowerCompleted
        {
            add { cf6.ReadTimingPowerCompleted += value; }
            remove { cf6.ReadTimingPowerCompleted -= value; }
        }

        public event Action<LedCommunicationResultArgs> ReadHardwareInfoCompleted
        {
            add { cf5.ReadHardwareInfoCompleted += value; cf6.ReadHardwareInfoCompleted += value; }
            remove { cf5.ReadHardwareInfoCompleted -= value; cf6.ReadHardwareInfoCompleted -= value; }
        }

        public event Action<LedCommunicationResultArgs> WriteScanCfgInfoCompleted
        {
            add { cf6.WriteScanCfgInfoCompleted += value; }
            remove { cf6.WriteScanCfgInfoCompleted -= value; }
        }

        public event Action<LedCommunicationResultArgs> ReadTimingBrightCompleted
        {
            add { cf6.ReadTimingBrightCompleted += value; }
            remove { cf6.ReadTimingBrightCompleted -= value; }
        }

		/// <summary>
		/// Always sends through the V6 back end; there is no V5 branch and no version check.
		/// </summary>
		public void WriteScanCfgInfo(int fj, byte[] data)
		{
			cf6.WriteScanCfgInfo(fj, data);
		}

		/// <summary>
		/// Broadcast address taken from the matching version's command helper; -1 when the version
		/// is neither V5 nor V6.
		/// </summary>
		public int BroadcastFj
		{
			get
			{
				switch (Version)
				{
					case CardVersion.V5:
						return CmdV5.CmdHelperV5.BroadcastFj;
					case CardVersion.V6:
						return CmdV6.CmdHelperV6.BroadcastFj;
				}
				return -1;
			}
		}

		/// <summary>
		/// Both back ends live as long as this object even though each call selects one; events and
		/// SetCommunication reach both.
		/// </summary>
		private CardFunctionsV5 cf5;
        private CardFunctionsV6 cf6;

        public CardFunctions()
        {
            // Enum.Parse throws if the setting is missing (null) or names no CardVersion member,
            // so a bad config fails construction before either back end exists; for example "V6"
            // yields CardVersion.V6.
            cardVersion = (CardVersion)Enum.Parse(typeof(CardVersion), ConfigurationManager.AppSettings["CardVersion"]);
            cf5 = new CardFunctionsV5();
            cf6 = new CardFunctionsV6();
        }

        /// <summary>
        /// The per-version file names are readable whichever version is configured; UPlayFileName
        /// below picks one by version.
        /// </summary>
        public string UPlayFileNameV5
        {
            get
            {
                return cf5.UPlayFileName;
            }
        }

        public string UPlayFileNameV6
        {
            get
            {
                return cf6.UPlayFileName;
            }
        }

        public string UPlayFileName
        {
            get
            {
                switch (Version)
                {
                    case CardVersion.V5:
						return cf5.UPlayFileName;
					case CardVersion.V6:
						return cf6.UPlayFileName;
				}
				// No file name exists for a version other than V5 or V6.
				return null;
			}
        }


		/// <summary>
		/// Exposes the V6 back end itself, so callers can reach members this class does not
		/// forward.
		/// </summary>
		public CardFunctionsV6 GetCF6()
		{
			return cf6;
		}


		#region IProtocol 成员

		/// <summary>
		/// Wi-Fi commands go straight to the V6 back end whatever the configured version.
		/// </summary>
		public void ChangeWifiUserPsw(int fj, byte[] data)
		{
			cf6.ChangeWifiUserPsw(fj, data);
		}
		public void ReadWifiUserPsw(int fj)
		{
			cf6.ReadWifiUserPsw(fj);
		}

		public void FindWifiUserPsw(int fj)
		{
			cf6.FindWifiUserPsw(fj);
		}


		public void ChangeWifiName(int fj, byte[] data)
		{
			cf6.ChangeWifiName(fj, data);
		}

		/// <summary>
		/// Like most switches below there is no default case, so a version matching neither case
		/// makes the call do nothing.
		/// </summary>
		public void ReadHardwareInfo(int fj)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					cf5.ReadHardwareInfo(fj);
					break;
				case CardVersion.V6:
					cf6.ReadHardwareInfo(fj);
					break;
			}
		}
		public void TimingBright(int fj, byte[] data)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					cf5.TimingBright(fj, data);
					break;
				case CardVersion.V6:
					cf6.TimingBright(fj, data);
					break;
			}
		}

		public void SetMac(int fj, byte[] data)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					cf5.SetMac(fj, data);
					break;
				case CardVersion.V6:
					// V6 has no MAC command here; the call fails immediately instead of sending
					// anything.
					throw new InvalidOperationException();
			}
		}
		public void AdjustBright(int fj, byte[] data)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					cf5.AdjustBright(fj, data);
					break;
				case CardVersion.V6:
					cf6.AdjustBright(fj, data);
					break;
			}
		}
		/// <summary>
		/// One channel shared by both back ends, so whichever one the version selects already has
		/// it.
		/// </summary>
		public void SetCommunication(CommunicationBase comm)
		{
			cf5.SetCommunication(comm);
			cf6.SetCommunication(comm);
		}
		public void CheckCard(int fj)
		{
			// No version switch: the check always runs on the V5 back end.
			cf5.CheckCard(fj);
		}
		public void SendProgram(int fj, byte[] data)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					cf5.SendProgram(fj, data);
					break;
				case CardVersion.V6:
					cf6.SendProgram(fj, data);
					break;
			}
		}
		/// <summary>
		/// For V5 the initial config goes through the same call as WriteCfg, so its completion
		/// arrives on the V5 WriteCfgInfoCompleted event.
		/// </summary>
		public void WriteInitCfg(int fj, byte[] data)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					//卡类型V3由初始配置设置。
					cf5.WriteCfgInfo(fj, data);
					break;
				case CardVersion.V6:
					cf6.WriteInitCfgInfo(fj, data);
					break;
			}
		}
		public void WriteCfg(int fj, byte[] data)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					cf5.WriteCfgInfo(fj, data);
					break;
				case CardVersion.V6:
					cf6.WriteCfgInfo(fj, data);
					break;
			}
		}
		/// <summary>
		/// checkCfgProc reaches only the V5 back end; the V6 read takes no callback and ignores it.
		/// </summary>
		public void ReadCfgInfo(int fj, Common.Func<byte[], LedCmdParseResult> checkCfgProc)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					cf5.ReadCfgInfo(fj, checkCfgProc);
					break;
				case CardVersion.V6:
					cf6.ReadCfgInfo(fj);
					break;
			}
		}

		public void ReadScanCfgInfo(int fj)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					// Scan config reading exists only on V6; V5 callers get
					// InvalidOperationException.
					throw new InvalidOperationException();
				case CardVersion.V6:
					cf6.ReadScanCfgInfo(fj);
					break;
			}
		}

		public void AdjustTime(int fj, byte[] data)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					cf5.AdjustTime(fj, data);
					break;
				case CardVersion.V6:
					cf6.AdjustTime(fj, data);
					break;
			}
		}
		public void LightOnScreen(int fj)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					cf5.LightOnScreen(fj);
					break;
				case CardVersion.V6:
					cf6.LightOnScreen(fj);
					break;
			}
		}

		public void LightOffScreen(int fj)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					cf5.LightOffScreen(fj);
					break;
				case CardVersion.V6:
					cf6.LightOffScreen(fj);
					break;
			}
		}
		public void TimingPower(int fj, byte[] data)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					cf5.TimingPower(fj, data);
					break;
				case CardVersion.V6:
					cf6.TimingPower(fj, data);
					break;
			}
		}

		/// <summary>
		/// Throws on V5 in the same way as ReadScanCfgInfo.
		/// </summary>
		public void ReadTimingPower(int fj)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					throw new InvalidOperationException();
				case CardVersion.V6:
					cf6.ReadTimingPower(fj);
					break;
			}
		}

		public void ReadTimingBright(int fj)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					throw new InvalidOperationException();
				case CardVersion.V6:
					cf6.ReadTimingBright(fj);
					break;
			}
		}

		public void Update(int fj, byte[] data)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					cf5.Update(fj, data);
					break;
				case CardVersion.V6:
					cf6.Update(fj, data);
					break;
			}
		}
		public void Recover(int fj)
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					cf5.Recover(fj);
					break;
				case CardVersion.V6:
					cf6.Recover(fj);
					break;
			}
		}
		/// <summary>
		/// Returns the active back end's answer; false when the version matches neither case.
		/// </summary>
		public bool Cancel()
		{
			switch (cardVersion)
			{
				case CardVersion.V5:
					return cf5.Cancel();
				case CardVersion.V6:
					return cf6.Cancel();
			}
			return false;
		}

		/// <summary>
		/// 获取u盘播放数据
		/// </summary>
		/// <param name="fj">索引</param>
		/// <param name="cardNo">卡号</param>
		/// <param name="dt">卡时间</param>
		/// <param name="cfgData">配置</param>
		/// <param name="playData">播放数据</param>
		/// <returns></returns>
		public byte[] GetUPlayData(int fj, byte[] cardNo, DateTime dt, byte[] cfgData, byte[] playData)
		{
			// Always uses the V5 back end; this overload takes V5-shaped inputs and never consults
			// the configured version.
			return cf5.GetUPlayData(fj, cardNo, dt, cfgData, playData);
		}
		/// <summary>
		/// 获取u盘播放数据
		/// </summary>
		/// <param name="fj">索引</param>
		/// <param name="adjustTimeData">卡时间</param>
		/// <param name="cfgData">配置</param>
		/// <param name="scanCfgData">扫描配置</param>
		/// <param name="timingPowerData">定时开关机</param>
		/// <param name="timingBrightData">定时亮度</param>
		/// <param name="playData">播放数据</param>
		/// <returns></returns>
		public byte[] GetUPlayData(int fj, byte[] adjustTimeData, byte[] cfgData, byte[] scanCfgData, byte[] timingPowerData, byte[] timingBrightData, byte[] playData)
		{
			// Picked by argument list rather than by configured version; always the V6 back end.
			return cf6.GetUPlayData(fj, adjustTimeData, cfgData, scanCfgData, timingPowerData, timingBrightData,playData);
		}
		#endregion
	}
}
