using System;
using System.Collections.Generic;

using VELREVEL.Common;
using VELREVEL.Communication;

namespace VELREVEL.CardFunctions
{
	/// <summary>
	/// 卡函数接口
	/// 定义用来操作硬件的函数
	/// </summary>
	public interface ICardFunction
	{
		#region 属性
		/// <summary>
		/// 获取卡的版本
		/// </summary>
		CardVersion Version { get; }
		/// <summary>
		/// 获取卡通讯使用的UDP端口号
		/// </summary>
		int CardUdpPort { get; }
		/// <summary>
		/// 获取upload文件夹下的文件名
		/// </summary>
		/// <remarks>
		/// 构造实例时 要先初始化该字段值
		/// </remarks>
		string UPlayFileName { get; }
		#endregion //属性

		/// <summary>
		/// 所有函数执行之前 可以先执行此函数来确定数据传输端口
		/// </summary>
		void ChangeUdpPort();
		/// <summary>
		/// 设置通讯
		/// </summary>
		void SetCommunication(CommunicationBase comm);

		#region 检查卡
		/// <summary>
		/// 检查卡完成事件
		/// </summary>
		event Action<LedCommunicationResultArgs> CheckCardCompleted;
		/// <summary>
		/// 检查卡
		/// </summary>
		/// <param name="fj">异或矫正值</param>
		void CheckCard(int fj);
		#endregion // 检查卡
		#region 调亮度
		/// <summary>
		/// 调亮度完成事件
		/// </summary>
		event Action<LedCommunicationResultArgs> AdjustBrightCompleted;
		/// <summary>
		/// 调亮度
		/// </summary>
		/// <param name="fj">异或矫正</param>
		/// <param name="data">待设置的亮度数据</param>
		void AdjustBright(int fj, byte[] data);
		#endregion // 调亮度
		#region 读配置
		/// <summary>
		/// 读配置完成事件
		/// </summary>
		event Action<IEnumerable<CmdCommResult>> ReadCfgComplete;
		/// <summary>
		/// 读配置
		/// </summary>
		void ReadCfg(int fj);
		/// <summary>
		/// 解析配置
		/// </summary>
		IEnumerable<CmdParsedData> ParseCfg(IEnumerable<CmdCommResult> cfgCommResults);
		#endregion // 读配置
		#region 写配置
		/// <summary>
		/// 写配置完成事件
		/// </summary>
		event Action<IEnumerable<CmdCommResult>> WriteCfgComplete;
		/// <summary>
		/// 写配置
		/// </summary>
		void WriteCfg(int fj, bool needRead, string cardNo, object data);
		#endregion // 写配置
		#region 照明控制
		#region 熄屏
		/// <summary>
		/// 熄屏完成事件
		/// </summary>
		event Action<LedCommunicationResultArgs> LightOffScreenCompleted;
		/// <summary>
		/// 熄屏
		/// </summary>
		void LightOffScreen(int fj);
		#endregion // 熄屏
		#region 亮屏
		/// <summary>
		/// 亮屏完成事件
		/// </summary>
		event Action<LedCommunicationResultArgs> LightOnScreenCompleted;
		/// <summary>
		/// 亮屏
		/// </summary>
		void LightOnScreen(int fj);
		#endregion // 亮屏
		#region 校正时间
		/// <summary>
		/// 调整时间完成事件
		/// </summary>
		event Action<LedCommunicationResultArgs> AdjustTimeCompleted;
		/// <summary>
		/// 调整时间
		/// </summary>
		void AdjustTime(int fj, byte[] data);
		#endregion // 校正时间
		#region 时间段电源
		/// <summary>
		/// 读取时间段电源信息完成
		/// </summary>
		event Action<LedCommunicationResultArgs> ReadTimingPowerCompleted;

		/// <summary>
		/// 读取时间段电源信息
		/// </summary>
		void ReadTimingPower(int fj);

		/// <summary>
		/// 解析时间段电源信息
		/// </summary>
		CmdParsedData ParseTimingPower(LedCommunicationResultArgs args);

		/// <summary>
		/// 写时间段电源完成事件
		/// </summary>
		event Action<LedCommunicationResultArgs> TimingPowerCompleted;

		/// <summary>
		/// 设置时间段开关屏
		/// </summary>
		void TimingPower(int fj, byte[] data);
		#endregion // 时间段电源
		#region 时间段亮度
		/// <summary>
		/// 时间段亮度完成事件
		/// </summary>
		event Action<LedCommunicationResultArgs> TimingBrightCompleted;

		/// <summary>
		/// 设置定时亮度
		/// </summary>
		void TimingBright(int fj, byte[] data);

		/// <summary>
		/// 读取时间段亮度完成
		/// </summary>
		event Action<LedCommunicationResultArgs> ReadTimingBrightCompleted;

		/// <summary>
		/// 读取时间段亮度
		/// </summary>
		void ReadTimingBright(int fj);

		/// <summary>
		/// 解析时间段亮度
		/// </summary>
		CmdParsedData ParseTimingBright(LedCommunicationResultArgs args);
		#endregion // 时间段亮度
		#endregion // 照明控制
		#region 将节目发送到Flash并显示
		/// <summary>
		/// 完成并显示完成事件
		/// </summary>
		event Action<IEnumerable<CmdCommResult>> GroupSendJMComplete;

		/// <summary>
		/// 完成并显示
		/// </summary>
		/// <param name="fj">异或矫正值</param>
		/// <param name="cardNoArg">屏显卡1 或 屏显卡2 或 发布卡</param>
		/// <param name="data">节目数据</param>
		/// <param name="checkCfg">发送前检查配置</param>
		/// <remarks>
		/// 除特殊情况(如转换节目文件时想手动控制过程)外 要尽量调用这种方法
		/// 该方法会依次按一定逻辑 执行几步
		/// 1 确定是否需要校正时间
		/// 2 查询配置 是否需要更改配置
		/// 3 将节目发送到 卡
		/// 4 将发送成功消息通知少部分硬件
		/// </remarks>
		void GroupSendJM(int fj, string cardNoArg, ColorType color, int width, int heightArg, byte[] adjustTimeData, byte[] data, bool checkCfg, bool adjustTime);
		#endregion // 将节目发送到Flash并显示
		#region 将节目发送到Flash
		/// <summary>
		/// 更新完成事件
		/// </summary>
		event Action<LedCommunicationResultArgs> UpdateCompleted;
		/// <summary>
		/// 更新
		/// </summary>
		void Update(int fj, byte[] data);
		#endregion // 将节目发送到Flash
		#region 软恢复
		/// <summary>
		/// 软回复完成事件
		/// </summary>
		event Action<LedCommunicationResultArgs> RecoverCompleted;
		/// <summary>
		/// 软恢复
		/// </summary>
		void Recover(int fj);
		#endregion // 软恢复
		#region 读取硬件信息
		/// <summary>
		/// 读取硬件基本信息 完成事件
		/// </summary>
		event Action<LedCommunicationResultArgs> ReadHardwareInfoCompleted;

		/// <summary>
		/// 读取硬件基本信息
		/// </summary>
		void ReadHardwareInfo(int fj);

		/// <summary>
		/// 解析硬件基本信息
		/// </summary>
		CmdParsedData ParseHardware(LedCommunicationResultArgs args);
		#endregion // 读取硬件信息
		/// <summary>
		/// 撤销
		/// </summary>
		bool Cancel();

		#region 事件
		/// <summary>
		/// 发送包的总数发生可变
		/// </summary>
		event Action<int> TotalPackageCountChange;
		/// <summary>
		/// 包发送完成
		/// </summary>
		event Action<int> PackageSendFinished;
		#endregion //事件
	}
}
