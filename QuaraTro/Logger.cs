/*
 * Writes errors to the log4net logger named after this class, and can also show the same text to
 * the user.
 */
using System.Windows.Forms;
using log4net;

namespace QuaraTro
{
    /// <summary>
    /// 错误日志，可同时提示用户
    /// </summary>
    public static class Logger
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Logger));

        public static void Error(string msg, bool showMsg)
        {
            log.Error(msg);
            if (showMsg)
            {
                // Blocks the calling thread until the message box is closed.
                MessageBox.Show(msg);
            }
        }
    }
}
