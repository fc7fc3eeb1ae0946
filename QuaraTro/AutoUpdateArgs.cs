/*
 * Immutable event arguments for automatic updates: the result of an update check, a file about to
 * be downloaded, and a finished download together with its validation flag. Every value is set
 * once, in the constructor.
 */
using System;
using QuaraTro.Network;

namespace QuaraTro
{
    /// <summary>
    /// 检查更新结束的参数
    /// </summary>
    public class CheckUpdateCompleteArgs : EventArgs
    {
        public CheckUpdateCompleteArgs(Exception error, string msg, bool needUpdate)
        {
            Error = error;
            Msg = msg;
            NeedUpdate = needUpdate;
        }

        public Exception Error { get; private set; }
        public string Msg { get; private set; }
        public bool NeedUpdate { get; private set; }
    }

    /// <summary>
    /// 准备下载某个更新文件
    /// </summary>
    public class ReadyToDownloadArg : EventArgs
    {
        public ReadyToDownloadArg(Uri uri, string downloadPath)
        {
            Uri = uri;
            DownloadPath = downloadPath;
        }

        public Uri Uri { get; private set; }
        public string DownloadPath { get; private set; }
    }

    /// <summary>
    /// 某个更新文件下载结束，附带MD5校验结果
    /// </summary>
    public class DownloadArgEx : EventArgs
    {
        /// <summary>
        /// The downloader's own completion arguments are kept whole, so their Error still reports a
        /// transfer failure separately from Validate.
        /// </summary>
        public DownloadArgEx(DownloadCompleteArgs downloadArg, bool validate)
        {
            DownloadArg = downloadArg;
            Validate = validate;
        }

        public DownloadCompleteArgs DownloadArg { get; private set; }
        public bool Validate { get; private set; }
    }
}
