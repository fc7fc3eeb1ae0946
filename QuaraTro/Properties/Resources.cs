/*
 * Reads three appSettings entries from the application configuration on every access. A missing
 * key yields null, so callers must handle an absent setting.
 */
using System.Configuration;

namespace QuaraTro.Properties
{
    /// <summary>
    /// 错误报告邮件的地址和凭据，取自配置文件的appSettings
    /// </summary>
    internal static class Resources
    {
        internal static string BugReportSourceMailAddress
        {
            get { return ConfigurationManager.AppSettings["BugReportSourceMailAddress"]; }
        }

        internal static string BugReportDestMailAddress
        {
            get { return ConfigurationManager.AppSettings["BugReportDestMailAddress"]; }
        }

        internal static string BugReportSourceMailCredential
        {
            get { return ConfigurationManager.AppSettings["BugReportSourceMailCredential"]; }
        }
    }
}
