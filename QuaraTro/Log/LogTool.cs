/*
 * Reconfigures log4net's default repository at run time, changing only its RollingFileAppender
 * instances; other appender types are left as they are. Each change is followed by
 * ActivateOptions, which is what makes log4net apply the new file or layout.
 */
using log4net;
using log4net.Appender;
using log4net.Layout;
namespace QuaraTro.Log {
	/// <summary>
	/// 日志记录工具类
	/// </summary>
	public class LogTool
	{
		/// <summary>
		/// 改变当前日志记录的路径
		/// </summary>
		/// <param name="path"></param>
		public static void ChangeLogPath(string path)
		{
			log4net.Repository.ILoggerRepository rep = LogManager.GetRepository();
			// Only appenders that exist when this runs are changed; ones added later keep their
			// own settings.
			IAppender[] appenders = rep.GetAppenders();
			foreach (var appender in appenders)
			{
				if (appender is RollingFileAppender)
				{
					RollingFileAppender fileApp = appender as RollingFileAppender;
					fileApp.File = path;
					fileApp.ActivateOptions();
				}
			}
		}

		/// <summary>
		/// 通过名字改变日志路径
		/// </summary>
		/// <param name="newPath"></param>
		/// <param name="name"></param>
		public static void ChangeLogPathByName(string newPath, string name)
		{
			log4net.Repository.ILoggerRepository rep = LogManager.GetRepository();
			IAppender[] appenders = rep.GetAppenders();
			foreach (var appender in appenders)
			{
				if (appender is RollingFileAppender)
				{
					RollingFileAppender fileApp = appender as RollingFileAppender;
					// Appenders with a different name are skipped, so a name with no match changes
					// nothing.
					if (fileApp.Name == name)
					{
						fileApp.File = newPath;
						fileApp.ActivateOptions();
					}
				}
			}
		}

		/// <summary>
		/// 改变日志格式
		/// </summary>
		/// <param name="pattern"></param>
		public static void ChangeLogConversionPattern(string pattern)
		{
			log4net.Repository.ILoggerRepository rep = LogManager.GetRepository();
			IAppender[] appenders = rep.GetAppenders();
			// One layout object is created and shared by all rolling file appenders.
			PatternLayout layout = new PatternLayout(pattern);
			foreach (var appender in appenders)
			{
				if (appender is RollingFileAppender)
				{
					RollingFileAppender fileApp = appender as RollingFileAppender;
					fileApp.Layout = layout;
					fileApp.ActivateOptions();
				}
			}
		}
	}
}
