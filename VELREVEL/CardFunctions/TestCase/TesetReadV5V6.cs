/*
 * Manual NUnit tests, marked Explicit, that talk to a real card over serial port COM3. Each test
 * stubs the Tools hooks, connects, hands the port to CardVersionHelper and subscribes to
 * CommonCardFunctions events. It then shows a message box, which keeps the test running until the
 * box is closed while completion events print to the console. The read handler walks the parsed
 * items for the detected version. Two helpers load program data from fixed files and build time
 * data for each version.
 */
using VELREVEL.CmdV5;
using VELREVEL.CmdV6;
using VELREVEL.Communication;

using LEDTools;

using NUnit.Framework;

using System;

namespace VELREVEL.CardFunctions.TestCase
{
	[TestFixture, Explicit("needs a card on COM3 and a message box")]
	internal class TesetReadV5V6
	{
		private ICardFunction iCardFunction;

		[Test]
		public void TestReadCfg()
		{
			// Stubs: message lookup returns its input unchanged, and every card is treated as
			// non-network.
			Tools.GetMsgFunc = (s) => s;
			Tools.IsNetWorkCard = (s) => false;

			string error;
			var comm = new SerialCommunication();
			comm.Port = "COM3";
			comm.Connect(out error);
			CardVersionHelper.SetCommunication(comm);
			CommonCardFunctions.CommonReadCfgComplete += CommonReadCfg_CommonReadComplete;
			// Starts the combined read; the result arrives later in
			// CommonReadCfg_CommonReadComplete.
			CommonCardFunctions.ComonReadCfg(1, false);
			System.Windows.Forms.MessageBox.Show("e");
		}

		private void CommonReadCfg_CommonReadComplete(CommonGroupReadDataCompleteArgs obj)
		{
			Console.WriteLine(obj.ReadVersionResult);
			Console.WriteLine(obj.ReadVersionErrorMsg);
			Console.WriteLine(obj.Version);
			Console.WriteLine(obj.Data);
			if (obj.Data != null)
			{
				// Data mixes parsed items from several commands, so each branch filters by Cmd and
				// casts ParsedData, skipping items whose cast yields null.
				switch (obj.Version)
				{
					case Common.CardVersion.V5:
						{
							foreach (CmdParsedData item in obj.Data)
							{
								var d = item;
								//确保是有效的配置数据
								if (d.Cmd != Cmd.LedCmdFlag.ReadCfg)
								{
									// Only ReadCfg items carry a CardCfgV5.
									continue;
								}

								var parseData = d.ParsedData as CardCfgV5;
								if (parseData != null)
								{
									Console.WriteLine(parseData.Fj);
									Console.WriteLine(parseData.Width);
								}
							}
						}
						break;
					case Common.CardVersion.V6:
						{
							foreach (CmdParsedData item in obj.Data)
							{
								var d = item;
								//确保是有效的配置数据
								switch (d.Cmd)
								{
									case Cmd.LedCmdFlag.ReadHardwareInfo:
										{
											var parseData = d.ParsedData as CardHardwareInfoV6;
											if (parseData != null)
											{
												// BitConverter.ToString prints bytes as
												// dash-separated hex, for example {0x01, 0xAB} as
												// 01-AB.
												Console.WriteLine(BitConverter.ToString(parseData.AgentNo));
												Console.WriteLine(BitConverter.ToString(parseData.CardNo));
											}
										}
										break;
									case Cmd.LedCmdFlag.ReadScanCfgInfo:
										{
											var parseData = d.ParsedData as CardScanCfgV6;
											if (parseData != null)
											{
												Console.WriteLine(BitConverter.ToString(parseData.Table));
											}
										}
										break;
								}
							}
						}
						break;
				}

			}
		}

		[Test]
		public void TestSendProgram()
		{
			Tools.GetMsgFunc = (s) => s;
			Tools.IsNetWorkCard = (s) => false;

			string error;
			var comm = new SerialCommunication();
			comm.Port = "COM3";
			comm.Connect(out error);
			CardVersionHelper.SetCommunication(comm);
			CommonCardFunctions.CommonSendProgramComplete += CommonCardFunctions_CommonSendProgramComplete;
			// Progress handlers print the total package count and the number of each package as it
			// is sent.
			CommonCardFunctions.TotalPackgeCountChange += CommonCardFunctions_TotalPackgeCountChange;
			CommonCardFunctions.PackageSent += CommonCardFunctions_PackageSent;
			System.Windows.Forms.MessageBox.Show("e");
		}

		void CommonCardFunctions_PackageSent(int obj)
		{
			Console.WriteLine(string.Format("当前包:{0}", obj));
		}

		void CommonCardFunctions_TotalPackgeCountChange(int obj)
		{
			Console.WriteLine(string.Format("总包数:{0}", obj));
		}

		void CommonCardFunctions_CommonSendProgramComplete(CommonGroupWriteDataCompleteArgs obj)
		{
			Console.WriteLine(obj.ReadVersionResult);
			Console.WriteLine(obj.ReadVersionErrorMsg);
			Console.WriteLine(obj.Version);
		}

		private byte[] GetProgramData(Common.CardVersion ver)
		{
			// The V6 file is the default path; V5 swaps in its own file.
			var fileName = @"e:\v6.dat";
			if (ver == Common.CardVersion.V5)
			{
				fileName = @"e:\v5.dat";
			}
			using (var fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open))
			{
				// The buffer is sized to the whole file and filled with one Read call.
				var ret = new byte[fs.Length];
				fs.Read(ret, 0, ret.Length);
				return ret;
			}
		}

		private byte[] GetAdjustTimeData(Common.CardVersion ver)
		{
			if (ver == Common.CardVersion.V5)
			{
				// V5 builds its time payload from two zero arguments, while V6 takes the current
				// local time.
				return CmdHelperV5.GetAdjustTimeData(0, 0);
			}

			return CmdHelperV6.GetAdjustTimeData(DateTime.Now);
		}


	}

}
