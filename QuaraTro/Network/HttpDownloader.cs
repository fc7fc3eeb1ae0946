/*
 * Downloads one HTTP resource to a file on a thread-pool thread and reports through two static
 * events shared by all downloads. Progress is raised after each block is written. Completion is
 * raised once per call, with Error set if the request, the copy or a progress handler threw.
 * Handlers run on the worker thread, not on the caller's thread.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace QuaraTro.Network
{
    /// <summary>
    /// 下载结束（成功或出错）的参数
    /// </summary>
    public class DownloadCompleteArgs : EventArgs
    {
        public DownloadCompleteArgs(Uri uri, string downloadPath, Exception error)
        {
            Uri = uri;
            DownloadPath = downloadPath;
            Error = error;
        }

        public Uri Uri { get; private set; }
        public string DownloadPath { get; private set; }
        /// <summary>
        /// 为null表示下载成功
        /// </summary>
        public Exception Error { get; private set; }
    }

    /// <summary>
    /// 下载进度
    /// </summary>
    public class DownloadPosArg : EventArgs
    {
        public DownloadPosArg(long currentLen, long totalLen)
        {
            CurrentLen = currentLen;
            TotalLen = totalLen;
        }

        public long CurrentLen { get; private set; }
        public long TotalLen { get; private set; }
    }

    /// <summary>
    /// 在工作线程上下载一个文件，进度和结束通过静态事件通知
    /// </summary>
    public static class HttpDownloader
    {
        public static event Action<DownloadCompleteArgs> DownloadComplete;
        public static event Action<DownloadPosArg> DownloadPositionChange;

        public static void DownloadFile(Uri uri, string filePath)
        {
            // Returns at once. The download and every event happen later on the pool thread.
            ThreadPool.QueueUserWorkItem(state => Download(uri, filePath));
        }

        private static void Download(Uri uri, string filePath)
        {
            Exception error = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                // FileMode.Create truncates any existing file at filePath. The response, the
                // network stream and the file are disposed before completion is raised, so a
                // completion handler can open the file.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream netStream = response.GetResponseStream())
                using (Stream fileStream = new FileStream(filePath, FileMode.Create))
                {
                    // ContentLength is -1 when the server sends no length, so TotalLen can be -1
                    // while CurrentLen grows.
                    long totalLen = response.ContentLength;
                    long currentLen = 0;
                    // A read returning 0 ends the copy. If every read fills the 4096-byte buffer,
                    // a 10000-byte body reports 4096, 8192 and 10000.
                    byte[] buffer = new byte[4096];
                    int size;
                    while ((size = netStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fileStream.Write(buffer, 0, size);
                        currentLen += size;
                        // Copying the event to a local first means a handler removed on another
                        // thread between the check and the call cannot cause a null call.
                        var position = DownloadPositionChange;
                        if (position != null) position(new DownloadPosArg(currentLen, totalLen));
                    }
                }
            }
            catch (Exception e)
            {
                error = e;
            }
            // After an error, whatever part of the file was written stays on disk.
            var complete = DownloadComplete;
            if (complete != null) complete(new DownloadCompleteArgs(uri, filePath, error));
        }
    }
}
