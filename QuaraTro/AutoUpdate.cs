/*
 * Drives a self-update from an XML manifest that lists every file with its MD5 hash.
 * CheckIfNeedUpdate downloads the server manifest and prunes it in NeedUpdate, so that only
 * missing or changed entries remain, then reports through CheckUpdateComplete.
 * DownloadUpdateFileToTempDir walks the pruned manifest one node at a time with PeekNode. Each
 * file download finishes in ServerFileDownloadComplete, which checks the hash and then either
 * moves on, retries or gives up before raising UpdateComplete. The walk keeps its position in
 * static fields, so the whole sequence is shared across the process. Helpers build manifests, copy
 * directories and add or strip the ".txt" suffix used for server copies, and PropertyList exposes
 * a named property collection to TypeDescriptor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Diagnostics;
using QuaraTro.Network;

namespace QuaraTro
{
	/// <summary>
	/// All members are static; the download walk keeps its place in the static fields below, so at
	/// any moment there is one manifest walk per process.
	/// </summary>
	public class AutoUpdate
	{
		/// <summary>
		/// Raised once per DownloadUpdateFileToTempDir walk: true when PeekNode runs out of nodes,
		/// false after more than maxRetryTimes failed attempts on one file.
		/// </summary>
		public static event Action<bool> UpdateComplete;
	    public static event Action<CheckUpdateCompleteArgs> CheckUpdateComplete;
        public static event Action<DownloadArgEx> ItemDownloadComplete;
        public static event Action<ReadyToDownloadArg> ItemReadyToDownload;
	    /// <summary>
	    /// Forwards subscriptions straight to HttpDownloader.DownloadPositionChange, so progress
	    /// comes from every HttpDownloader transfer, manifest downloads included.
	    /// </summary>
	    public static event Action<DownloadPosArg> DownloadPositionChange
	    {
            add { HttpDownloader.DownloadPositionChange += value; }
            remove { HttpDownloader.DownloadPositionChange -= value; }
	    }
	    /// <summary>
	    /// Maps a manifest-relative path such as ".\bin" to the path checked by
	    /// DownUpdateFileHelper; ChangeAppDir throws InvalidOperationException if it is left null.
	    /// </summary>
	    public static VELREVEL.Common.Func<string, string> AppRelativePathToUpdateRelativePath;
	    /// <summary>
	    /// Suffix appended to every server URL, so "a.dll" is fetched as "a.dll.txt"; ChangeFileExt
	    /// adds it and RecoverFileExt strips it.
	    /// </summary>
	    private static readonly string AppendExt = ".txt";

	    /// <summary>
	    /// Path of the downloaded server manifest, set by CheckIfNeedUpdate and read when its
	    /// download completes.
	    /// </summary>
	    private static string localXml;

	    /// <summary>
	    /// Manifest node currently being handled; null means PeekNode starts again from the root's
	    /// first child.
	    /// </summary>
	    private static XmlNode downloadingNode;
	    /// <summary>
	    /// Hash parsed from the current file node, compared in ServerFileDownloadComplete against
	    /// the downloaded file.
	    /// </summary>
	    private static byte[] downloadingFileServerMD5;
	    /// <summary>
	    /// Failed attempts on the current file; it is cleared after a verified download.
	    /// </summary>
	    private static int retryTimes = 0;
	    private static readonly int maxRetryTimes = 3;


	    #region 更新入口
        
        /// <summary>
        /// 检查程序是否需要更新
        /// </summary>
        /// <param name="updateXmlUri">服务器上的xml路径</param>
        /// <param name="localFile">要保存到本地的xml路径</param>
        public static void CheckIfNeedUpdate(Uri updateXmlUri, string localFile)
        {
            // Stored in a static field because the completion handler receives only
            // DownloadCompleteArgs. The handler is attached before the download starts so the
            // completion cannot be missed.
            localXml = localFile;
            HttpDownloader.DownloadComplete += ServerXmlDownloadComplete;
            HttpDownloader.DownloadFile(updateXmlUri, localFile);
        }

        /// <summary>
        /// 通知下载完成（不管更新完成或是出错）
        /// </summary>
        /// <param name="result"></param>
        private static void OnUpdateComplete(bool result)
        {
            // Detaching the file handler stops later HttpDownloader completions from driving the
            // finished walk.
            HttpDownloader.DownloadComplete -= ServerFileDownloadComplete;
            if(UpdateComplete != null)UpdateComplete(result);
        }

        /// <summary>
        /// Wraps the error, message and verdict into one CheckUpdateCompleteArgs; raised for both
        /// success and failure.
        /// </summary>
        private static void OnCheckUpdateComplete(Exception e, string msg, bool result)
        {
            if (CheckUpdateComplete != null)
                CheckUpdateComplete(new CheckUpdateCompleteArgs(e, msg, result));
        }

        /// <summary>
        /// 服务器上xml下载结束会调用此事件
        /// </summary>
        /// <param name="obj"></param>
        private static void ServerXmlDownloadComplete(DownloadCompleteArgs obj)
        {
            // The handler detaches itself first, so later downloads through HttpDownloader do not
            // run the update check again.
            HttpDownloader.DownloadComplete -= ServerXmlDownloadComplete;
            if (obj.Error == null)
            {
                bool needUpdate = false;
                string msg=null;
                Exception e = null;
                try
                {
                    // NeedUpdate may throw on a malformed manifest or an unreadable local file;
                    // the exception is caught and passed to subscribers instead of escaping the
                    // event.
                    needUpdate = NeedUpdate(localXml);
                }
                catch (Exception e2)
                {
                    e = e2;
                    msg = string.Format("判断是否需要更新时出错！{0}本地xml路径：{1}",
                                        Environment.NewLine, localXml);
                }
                OnCheckUpdateComplete(e, msg, needUpdate);
            }
            else
            {
                // Download failed: subscribers get the downloader's error and needUpdate false.
                OnCheckUpdateComplete(obj.Error, "下载更新信息出错！", false);
            }
        }
        #endregion

        #region 辅助函数

        /// <summary>  
        /// 去除扩展名  
        /// </summary>  
        /// <param name="path"></param>  
        /// <returns></returns>    
        private static string RecoverFileExt(string path)
        {
            // Checks the end of the path for AppendExt without regard to case, e.g. "a.dll.TXT"
            // becomes "a.dll". The length test keeps a bare ".txt" from being reduced to an empty
            // string.
            if (path.Length > AppendExt.Length &&
                string.Compare(path.Substring(path.Length-AppendExt.Length), AppendExt, true) == 0)
            {
                return path.Substring(0, path.Length - AppendExt.Length);
            }
            // Null, not the input, signals that the path had no such suffix.
            return null;
        }

        /// <summary>
        /// 自动生成md5 xml文件
        /// </summary>
        public static string CreateFileMD5Xml(string dir)
        {
            // The relative file name resolves against the current working directory, so the
            // manifest is written wherever the process is running.
            string fileName = "update.xml";
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement root = xmlDoc.CreateElement("Root");
            xmlDoc.AppendChild(root);
            CreateFileMD5XmlHelper(dir, xmlDoc, root);
            xmlDoc.Save(fileName);
            return fileName;
        }

        /// <summary>
        /// Adds a "file" element for each file, then a "dir" element for each subdirectory, which
        /// it fills by recursion. The tree mirrors the directory layout that GetXmlNodePath later
        /// turns back into paths.
        /// </summary>
        private static void CreateFileMD5XmlHelper(string dir, XmlDocument doc, XmlElement node)
        {
            string[] dirs = Directory.GetDirectories(dir);
            string[] files = Directory.GetFiles(dir);

            foreach (string file in files)
            {
                XmlElement where = doc.CreateElement("file");

                XmlAttribute att = doc.CreateAttribute("name");
                att.Value = Path.GetFileName(file);
                where.Attributes.Append(att);

                XmlAttribute att2 = doc.CreateAttribute("md5");
                // BitConverter gives the hyphenated form such as "0F-A3-…", which the download
                // code splits on '-' and parses back into bytes.
                att2.Value = BitConverter.ToString(GetFileMD5(file));
                where.Attributes.Append(att2);

                node.AppendChild(where);
            }

            foreach (string d in dirs)
            {
                XmlElement elem = doc.CreateElement("dir");

                XmlAttribute att = doc.CreateAttribute("name");
                att.Value = new DirectoryInfo(d).Name;
                elem.Attributes.Append(att);

                node.AppendChild(elem);
                CreateFileMD5XmlHelper(d, doc, elem);
            }
        }

        public static byte[] GetFileMD5(string fileName)
        {
            // Opens the file read-only and hashes the whole stream, giving a 16-byte MD5; a
            // missing file throws instead of returning null.
            using (FileStream get_file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                MD5 get_md5 = new MD5CryptoServiceProvider();
                byte[] hash_byte = get_md5.ComputeHash(get_file);
                return hash_byte;
            }
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="imgUri"></param>
        /// <param name="filePath"></param>
        public static void DownloadFile(Uri imgUri, string filePath)
        {
            // Synchronous download used by DownUpdateFileHelper. It runs on the calling thread and
            // pumps Windows messages between chunks. Only WebException is caught and traced, so
            // file-system errors propagate to the caller.
            try
            {
                Trace.WriteLine(imgUri.ToString());
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(imgUri);
                HttpWebResponse httpResp = (HttpWebResponse)httpReq.GetResponse();
                long totalBytes = httpResp.ContentLength;

                Stream netStream = httpResp.GetResponseStream();
                // FileMode.Create overwrites an existing file at filePath.
                Stream fileStream = new FileStream(filePath, FileMode.Create);
                long totalDownloadedByte = 0;
                // Copies in 1 KB chunks until Read returns 0, which marks the end of the response
                // stream.
                byte[] by = new byte[1024];
                int osize = netStream.Read(by, 0, by.Length);
                while (osize > 0)
                {
                    totalDownloadedByte = osize + totalDownloadedByte;
                    // DoEvents lets the UI process messages during this blocking loop, so handlers
                    // may run in the middle of a download.
                    Application.DoEvents();
                    fileStream.Write(by, 0, osize);
                    osize = netStream.Read(by, 0, by.Length);
                }
                fileStream.Close();
                netStream.Close();
            }
            catch (WebException e)
            {
                Trace.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Compares second with the elements of first from firstIndex onward. A null comparer falls
        /// back to the type's default equality.
        /// </summary>
        public static bool SequenceEqual<TSource>(IEnumerable<TSource> first,
            int firstIndex, IEnumerable<TSource> second, IEqualityComparer<TSource> comparer)
        {
            if (comparer == null) comparer = EqualityComparer<TSource>.Default;

            if (first == null) throw new ArgumentNullException("first is null");
            if (second == null) throw new ArgumentNullException("second is null");

            // firstIndex elements of first are skipped before comparing; a negative firstIndex
            // skips nothing.
            using (IEnumerator<TSource> e1 = first.GetEnumerator(), e2 = second.GetEnumerator())
            {
                while (firstIndex > 0 && e1.MoveNext()) firstIndex--;
                // The loop stops as soon as either sequence ends or a pair differs.
                while (e1.MoveNext() && e2.MoveNext())
                    if (!comparer.Equals(e1.Current, e2.Current)) return false;

                // If second still has elements, first ran out early and the result is false. Extra
                // trailing elements in first do not change the result, e.g. first {1,2,3} against
                // second {1,2} gives true.
                if (e2.MoveNext()) return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a relative path from the "name" attributes between node and root. For example,
        /// root &gt; dir "bin" &gt; file "a.dll" collects ["a.dll","bin"], adds ".", reverses and
        /// joins to ".\bin\a.dll" where the separator is '\'. Passing the root itself gives ".".
        /// </summary>
        public static string GetXmlNodePath(XmlNode node, XmlNode root)
        {
            StringBuilder sb = new StringBuilder();
            List<string> list = new List<string>();
            // node must be a descendant of root; otherwise the walk reaches the document and fails
            // when it reads Attributes.
            for (XmlNode n = node; n != root; n = n.ParentNode)
            {
                string name = n.Attributes["name"].Value;
                // Rejects empty names, "." and "..", and names with invalid file-name characters,
                // so manifest entries cannot point outside the target directory.
                if (string.IsNullOrEmpty(name) || name == "." || name == ".." ||
                    name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    throw new InvalidDataException(string.Format("Invalid name in update xml: {0}", name));
                }
                list.Add(name);
            }
            list.Add(".");
            list.Reverse();
            foreach (var s in list)
            {
                sb.Append(s);
                sb.Append(Path.DirectorySeparatorChar);
            }
            // Drops the separator added after the last segment.
            sb.Remove(sb.Length - 1, 1);
            return sb.ToString();
        }
        #endregion

        #region 公开的类方法
        /// <summary>
        /// Starts the asynchronous walk and returns before any file is downloaded. The real outcome
        /// arrives later through ItemDownloadComplete and UpdateComplete, and error is always set
        /// to null here.
        /// </summary>
        public static bool DownloadUpdateFileToTempDir(string updateXmlFile, string serverAppUriArg, string downloadDir, out string error)
        {
            error = null;
            bool isSuccessfull = false;
            // These values go into static fields because ServerFileDownloadComplete needs them to
            // continue the walk.
            serverAppUri = serverAppUriArg;
            
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(updateXmlFile);
            tempDownloadDir = downloadDir;
            HttpDownloader.DownloadComplete += ServerFileDownloadComplete;
            xmlRoot = xmlDoc.DocumentElement;
            // Resetting the cursor makes PeekNode begin at the manifest root's first child.
            downloadingNode = null;
            DownloadOneByOne(xmlRoot, tempDownloadDir);
            return isSuccessfull;
        }

        /// <summary>
        /// Swaps the leading "." for "..", so ".\bin" becomes "..\bin" under the startup directory,
        /// which is a sibling of the running application's folder.
        /// </summary>
        private static string GetAppDirAccordingToUpdateDir(string appRelativeDir)
        {
            return Path.Combine(Application.StartupPath, ".." + appRelativeDir.Substring(1));
        }

        /// <summary>
        /// Handles one manifest node per call. A "dir" node may create a temp folder and recurses
        /// straight on to the next node. A "file" node starts one download and returns, and
        /// ServerFileDownloadComplete calls back in to continue. Passing peekNextNode false keeps
        /// the same node for a retry.
        /// </summary>
        private static void DownloadOneByOne(XmlNode root, string tempDir, bool peekNextNode = true)
        {
            if (peekNextNode)
            {
                downloadingNode = PeekNode(downloadingNode, root);
            }
            if (downloadingNode != null)
            {
                if (downloadingNode.Name == "dir")
                {
                    string relativePath = GetXmlNodePath(downloadingNode, root);
                    string newTempDir = tempDir;
                    // A temp folder is created only for directories absent from the application
                    // tree, though files below always get their parent folders created anyway.
                    if (!Directory.Exists(GetAppDirAccordingToUpdateDir(relativePath)))
                    {
                        newTempDir += relativePath.Substring(1);
                        Directory.CreateDirectory(newTempDir);
                    }            
                    // Recursion happens once for each consecutive dir node, so a long run of
                    // directories adds stack depth until a file or the end is reached.
                    DownloadOneByOne(root, tempDir);
                }
                else if (downloadingNode.Name == "file")
                {
                    string relativePath = GetXmlNodePath(downloadingNode, root);

                    //计算xml上的MD5
                    byte[] serverFileMD5 = null;
                    // Parses the "XX-XX-…" hash, e.g. "0F-A3" becomes {0x0F, 0xA3}; a non-hex
                    // piece throws FormatException.
                    string hash1 = downloadingNode.Attributes["md5"].Value;
                    string[] hashStr1 = hash1.Split('-');
                    serverFileMD5 = new byte[hashStr1.Length];
                    int byteIndex = 0;
                    foreach (string bitStr1 in hashStr1)
                    {
                        serverFileMD5[byteIndex++] = Convert.ToByte(bitStr1, 16);
                    }
                    downloadingFileServerMD5 = serverFileMD5;

                    string urlPath = (serverAppUri + relativePath.Substring(1)+ AppendExt)
                        .Replace(Path.DirectorySeparatorChar.ToString(), "/");
                    // The local copy keeps its real name, with no ".txt", under tempDir.
                    string filePath = tempDir + relativePath.Substring(1);
                    string directoryName = Path.GetDirectoryName(filePath);
                    if (!Directory.Exists(directoryName))
                        Directory.CreateDirectory(directoryName);
                    Trace.WriteLine("filePath:" + relativePath);
                    var uri = new Uri(urlPath);
                    // Subscribers hear about the item before the transfer starts.
                    OnItemReadyToDownload(new ReadyToDownloadArg(uri, filePath));
                    HttpDownloader.DownloadFile(uri, filePath);
                }
            }
            else
            {
                // No node remains, so the walk finished with every file verified.
                OnUpdateComplete(true);
            }
        }

        private static void OnItemReadyToDownload(ReadyToDownloadArg arg)
        {
            if (ItemReadyToDownload != null)
                ItemReadyToDownload(arg);
        }

        private static void OnItemDownloadComplete(DownloadArgEx arg)
        {
            if (ItemDownloadComplete != null) ItemDownloadComplete(arg);
        }

        /// <summary>
        /// 服务器上文件下载结束会调用此事件
        /// </summary>
        /// <param name="obj"></param>
        private static void ServerFileDownloadComplete(DownloadCompleteArgs obj)
        {
            // Runs after each file transfer started by DownloadOneByOne. It verifies the MD5,
            // reports the item, then either advances, retries the same node or aborts. It relies
            // on downloadingFileServerMD5 still holding the hash of the node that was downloaded.
            bool md5Equals = false;
            //没有异常
            bool success;
            // The hash is computed only when the transfer reported no error, because otherwise the
            // file may be missing or partial.
            if (success = (obj.Error == null))
            {
                //下载后，计算文件的MD5码是否与xml上的匹配
                md5Equals =
                    SequenceEqual(downloadingFileServerMD5, 0, GetFileMD5(obj.DownloadPath), null);
            }
            // The per-item event fires for every attempt, including failed ones that will be
            // retried.
            OnItemDownloadComplete(new DownloadArgEx(obj, md5Equals));
            if (success && md5Equals)
            {
                DownloadOneByOne(xmlRoot, tempDownloadDir);
                // A verified file clears the failure count, so each file gets its own retry
                // budget.
                retryTimes = 0;
            }
            else
            {
                // The counter is pre-incremented, so failures 1 to 3 retry and the fourth raises
                // UpdateComplete(false).
                if (++retryTimes > maxRetryTimes)
                {
                    OnUpdateComplete(false);
                }
                else
                {
                    // false keeps downloadingNode, so the same file is requested again.
                    DownloadOneByOne(xmlRoot, tempDownloadDir, false);
                }
            }
        }

        /// <summary>
        /// Manifest root and base URL for the current walk, set by DownloadUpdateFileToTempDir.
        /// </summary>
        private static XmlNode xmlRoot;
        private static string serverAppUri;
        private static string tempDownloadDir;

        /// <summary>
        /// Returns the node after prevNode in depth-first pre-order, or null at the end. Only "dir"
        /// nodes are entered, so any children of a "file" element are skipped.
        /// </summary>
        public static XmlNode PeekNode(XmlNode prevNode, XmlNode root)
        {
            XmlNode returnNode = null;
            // A null prevNode means the walk is starting, so the first child of root is returned.
            if (prevNode == null)
            {
                if (root.HasChildNodes)
                {
                    returnNode = root.ChildNodes[0];
                }
            }
            else
            {
                if (prevNode.HasChildNodes && prevNode.Name=="dir")
                {
                    returnNode = prevNode.ChildNodes[0];
                }
                else
                {
                    // With no next sibling, the loop climbs to the parent and tries its sibling.
                    // For dir A > file x, followed by file y, the node after x is y.
                    while ((returnNode = prevNode.NextSibling) == null)
                    {
                        XmlNode parent = prevNode.ParentNode;
                        if (parent != root)
                        {
                            returnNode = parent.NextSibling;
                            prevNode = parent;
                        }
                        else
                        {
                            // Reaching root's level with no sibling left ends the walk with null.
                            break;
                        }
                    }
                }
            }
            return returnNode;
        }

        /// <summary>
        /// 递归下载文件
        /// </summary>
        /// <param name="baseUri">服务器更新文件库地址 eg:http://127.0.0.1/WebForm1/DownloadTest/DownloadFilesDir/</param>
        /// <param name="tempDir">下载到本地暂存目录的路径eg:c:\temp（里面会有一个run目录）</param>
        /// <returns></returns>
        public static bool DownUpdateFileHelper(XmlNode node, XmlNode root, string tempDir, string baseUri, out string error)
        {
            // Synchronous recursive variant. It downloads each file with DownloadFile and writes
            // the hash comparison only to Trace. error stays null and the method returns true
            // unless an exception escapes.
            error = null;

            if (node.Name == "dir")
            {
                string relativePath = GetXmlNodePath(node, root);
                string newTempDir = tempDir;
                // The existence check goes through ChangeAppDir, so the
                // AppRelativePathToUpdateRelativePath delegate must be set before any dir node is
                // reached.
                if(!Directory.Exists(ChangeAppDir(relativePath)))
                {
                    newTempDir += relativePath.Substring(1);
                    Directory.CreateDirectory(newTempDir);
                }
                // Each child gets the same tempDir because paths are rebuilt from root by
                // GetXmlNodePath, not from the parent's folder.
                foreach (XmlNode child in node.ChildNodes)
                {
                    DownUpdateFileHelper(child, root, tempDir, baseUri, out error);
                }
            }
            else
            {
                string relativePath = GetXmlNodePath(node, root);

                //计算xml上的MD5
                byte[] serverFileMD5 = null;
                string hash1 = node.Attributes["md5"].Value;
                string[] hashStr1 = hash1.Split('-');
                serverFileMD5 = new byte[hashStr1.Length];
                int byteIndex = 0;
                foreach (string bitStr1 in hashStr1)
                {
                    serverFileMD5[byteIndex++] = Convert.ToByte(bitStr1, 16);
                }

                // The URL and local path follow the same rules as in DownloadOneByOne: ".txt" is
                // appended and separators become '/'.
                string urlPath = (baseUri + relativePath.Substring(1)+AppendExt)
                    .Replace(Path.DirectorySeparatorChar.ToString(), "/");
                string filePath = tempDir + relativePath.Substring(1);
                string directoryName = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(directoryName))
                    Directory.CreateDirectory(directoryName);
                Trace.WriteLine("filePath:" + relativePath);
                // Blocks until the file is written; a WebException is only traced, so the hash
                // check below may run on a partial or stale file.
                DownloadFile(new Uri(urlPath), filePath);

                Trace.WriteLine(string.Format("文件 {0} 下载后md5是否匹配：{1}",
                        relativePath, SequenceEqual(serverFileMD5, 0, GetFileMD5(filePath), null)));
            }
            return true;
        }
        /// <summary>
        /// 检查是否需要更新
        /// </summary>
        /// <param name="updateXmlFile">服务器XML</param>
        /// <returns></returns>
        public static bool NeedUpdate(string updateXmlFile)
        {
            // Prunes the manifest in place. Entries that are already present and match are
            // removed, and the file is saved back only when something still needs updating. When
            // nothing does, the file on disk keeps its full list.
            bool needUpdate = false;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(updateXmlFile);
            
            // The loop runs backwards because NeedUpdateHelper may remove the current child, and
            // removing from the end never shifts an unvisited index.
            for (int i = xmlDoc.DocumentElement.ChildNodes.Count - 1; i >= 0; --i)
            {
                bool b = NeedUpdateHelper(xmlDoc.DocumentElement.ChildNodes[i],
                                          xmlDoc.DocumentElement);
                // Every child is visited even after a mismatch is found, so all up-to-date entries
                // get pruned.
                if(!needUpdate && b) needUpdate = true;
            }
            if(needUpdate)
                xmlDoc.Save(updateXmlFile);
            return needUpdate;
        }

        /// <summary>
        /// Guards the user-supplied mapping delegate and throws if it was never assigned.
        /// </summary>
        private static string ChangeAppDir(string path)
        {
            if (AppRelativePathToUpdateRelativePath == null)
                throw new InvalidOperationException("AppRelativePathToUpdateRelativePath is null");
            return AppRelativePathToUpdateRelativePath(path);
        }

        /// <summary>
        /// Returns true when the node or anything under it differs from the installation, and
        /// removes up-to-date nodes from their parent. Paths are resolved against
        /// Application.StartupPath.
        /// </summary>
        private static bool NeedUpdateHelper(XmlNode node, XmlNode root)
        {
            bool needUpdate = false;
            if (node.Name == "dir")
            {
                string relativePath = GetXmlNodePath(node, root);
                // Only paths starting with ".\" are rewritten, so the startup-path rewrite relies
                // on GetXmlNodePath producing '\' separators.
                if (relativePath.StartsWith(".\\")) relativePath = Application.StartupPath + relativePath.Substring(1);

                // A missing directory keeps its node with every child, so its whole subtree is
                // downloaded.
                needUpdate = !Directory.Exists(relativePath);
                if (!needUpdate)
                {
                    // Children are scanned backwards for the same reason as in NeedUpdate: some of
                    // them remove themselves.
                    for (int i = node.ChildNodes.Count - 1; i >= 0; --i)
                    {
                        bool b = NeedUpdateHelper(node.ChildNodes[i], root);
                        if (!needUpdate && b)
                            needUpdate = true;
                    }
                    // A directory whose children were all current, or which had none, is removed
                    // as well.
                    if (!needUpdate)
                        node.ParentNode.RemoveChild(node);
                }
            }
            else
            {
                string relativePath = GetXmlNodePath(node, root);
                if (relativePath.StartsWith(".\\")) relativePath = Application.StartupPath + relativePath.Substring(1);
                // A missing file needs updating, and the hash check is skipped for it.
                bool exist = File.Exists(relativePath);
                bool md5Equals = true;
                if (exist)
                {
                    //计算xml上的MD5
                    byte[] serverFileMD5 = null;
                    string hash1 = node.Attributes["md5"].Value;
                    string[] hashStr1 = hash1.Split('-');
                    serverFileMD5 = new byte[hashStr1.Length];
                    int byteIndex = 0;
                    foreach (string bitStr1 in hashStr1)
                    {
                        serverFileMD5[byteIndex++] = Convert.ToByte(bitStr1, 16);
                    }
                    md5Equals = SequenceEqual(serverFileMD5, 0, GetFileMD5(relativePath), null);
                }
                // Only a present file with a matching hash counts as current and gets pruned.
                needUpdate = !(exist && md5Equals);
                if (!needUpdate)
                    node.ParentNode.RemoveChild(node);
            }
            return needUpdate;
        }
        #endregion

        #region 文件复制、移动等相关方法

        /// <summary>
        /// Recursively copies files, overwriting existing ones, then subdirectories. A missing
        /// source returns quietly.
        /// </summary>
        public static void CopyDirectory(string srcDir, string tgtDir)
        {
            DirectoryInfo source = new DirectoryInfo(srcDir);
            DirectoryInfo target = new DirectoryInfo(tgtDir);

            // The prefix test, ignoring case, also rejects copying a directory onto itself and
            // stops endless recursion into a target that sits inside the source.
            if (target.FullName.StartsWith(source.FullName, StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("父目录不能拷贝到子目录！");
            }

            if (!source.Exists)
            {
                return;
            }

            if (!target.Exists)
            {
                target.Create();
            }

            FileInfo[] files = source.GetFiles();

            for (int i = 0; i < files.Length; i++)
            {
                // The target path is joined with a literal '\', so this copy assumes Windows
                // separators.
                File.Copy(files[i].FullName, target.FullName + @"\" + files[i].Name, true);
            }

            DirectoryInfo[] dirs = source.GetDirectories();

            for (int j = 0; j < dirs.Length; j++)
            {
                CopyDirectory(dirs[j].FullName, target.FullName + @"\" + dirs[j].Name);
            }
        }

        /// <summary>
        /// 重命名某个文件
        /// </summary>
        /// <param name="source">目标文件的完整路径</param>
        /// <param name="newName">新名称</param>
        public static void RenameFile(string source, string newName)
        {
            // Renames a file inside its own directory, and newName is a bare name, not a path.
            // MoveTo throws if a file with that name already exists.
            if (!File.Exists(source))
            {
                throw new FileNotFoundException(string.Format("{0} is not found!", source));
            }
            string directoryName = Path.GetDirectoryName(source);
            // When source has no directory part, the new path is relative to the current
            // directory.
            string newPath = newName;
            if (!string.IsNullOrEmpty(directoryName))
                newPath = directoryName + Path.DirectorySeparatorChar + newPath;
            Console.WriteLine(source);
            Console.WriteLine(newPath);
            // The paths are echoed to the console before the move.
            new FileInfo(source).MoveTo(newPath);
        }

        /// <summary>
        /// 改变某目录（包括子目录）下的文件的扩展名
        /// </summary>
        /// <param name="path">文件/目录路径</param>
        /// <param name="ext">新的文件扩展名</param>
        public static void ChangeFileExt(string path, string ext)
        {
            // Appends ext to the whole file name instead of replacing the extension, e.g. "a.dll"
            // with ".txt" becomes "a.dll.txt", which matches the URLs built with AppendExt.
            Action<string> act = delegate(string filePath)
                                  {
                                      string fileName = Path.GetFileName(filePath);
                                      RenameFile(filePath, fileName + ext);
                                  };
            // A directory is handled recursively, subdirectories before files. A single file is
            // renamed directly, and a path that is neither does nothing.
            if (Directory.Exists(path))
            {
                string[] dirs = Directory.GetDirectories(path);
                string[] files = Directory.GetFiles(path);
                foreach (string dir in dirs)
                {
                    ChangeFileExt(dir, ext);
                }
                foreach (string file in files)
                {
                    act(file);
                }
            }
            else if (File.Exists(path))
            {
                act(path);
            }
        }

        #endregion
    }

    /// <summary>
    /// Collection of Property items that presents itself to TypeDescriptor-based tools, such as a
    /// property grid, with one property per item instead of its own CLR properties.
    /// </summary>
    [Serializable]
    public class PropertyList : CollectionBase, System.ComponentModel.ICustomTypeDescriptor
    {
        /// <summary>
        /// 添加Property
        /// </summary>
        public void Add(Property value)
        {
            // 同名属性将后添加的值覆盖前面一个
            int index = -1;
            // 检查属性名有效性
            if (value != null)
            {
                // Adding a null does nothing. An item whose Name matches an existing entry
                // replaces that entry in the same position; otherwise it is appended. If several
                // entries share the name, only the last of them is replaced.
                if (List.Count > 0)
                {
                    var ls = new List<Property>();
                    for (int i = 0; i < List.Count; i++)
                    {
                        Property p = List[i] as Property;
                        if (value.Name == p.Name)
                        {
                            index = i;
                        }
                        ls.Add(p);
                    }
                    if (index == -1)
                    {
                        ls.Add(value);
                    }
                    else
                    {
                        ls[index] = value;
                    }
                    // The list is rebuilt through Clear and Add so that CollectionBase's change
                    // hooks run for the new contents.
                    List.Clear();
                    foreach (Property p in ls)
                    {
                        List.Add(p);
                    }
                }
                else
                {
                    List.Add(value);
                }
            }
        }

        /// <summary>
        /// 移除Property
        /// </summary> 
        public void Remove(Property value)
        {
            // 检查属性名有效性
            if (value != null && List.Count > 0) List.Remove(value);
        }

        /// <summary>
        /// 索引
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Property this[int index]
        {
            // The cast throws InvalidCastException if a non-Property was stored through the
            // non-generic IList.
            get { return (Property)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// 获取属性集合
        /// </summary>
        public AttributeCollection GetAttributes()
        {
            // Passing true asks TypeDescriptor for the default type information without calling
            // back into this ICustomTypeDescriptor, which avoids endless recursion.
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// Builds one descriptor per stored Property in list order and passes the caller's
        /// attribute filter to each one.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // 创建属性描述集合
            PropertyDescriptor[] props = new PropertyDescriptor[this.Count];

            for (int i = 0; i < Count; i++)
            {
                Property property = this[i];
                props[i] = new CustomPropertyDescriptor(ref property, attributes);
            }
          
            return new PropertyDescriptorCollection(props);
        }

        /// <summary>
        /// This overload returns the class's ordinary reflected properties rather than the list
        /// items; only the attribute overload above exposes the items.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return TypeDescriptor.GetProperties(this, true);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Every descriptor is owned by the list itself, so property reads and writes are sent
            // to this instance.
            return this;
        }
    }
}
