/*
 * Downloads the files named in an update list into a fresh temp folder, lists each file's download
 * and validation result, then copies them over the folder above the current one and offers to
 * restart the main program. AutoUpdate events are marshalled with Invoke onto the list, each
 * writing to its last row. If the program is still running, an "EXIT" datagram goes out over
 * loopback UDP; an "OK" reply starts a one-second timer that polls the process list until the
 * program is gone, then copies. Any failed or unvalidated file sets hasInvalidItem, which blocks
 * both the automatic start and the copy.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VELREVEL.Common;
using VELREVEL.Communication;
using QuaraTro;
using QuaraTro.Network;

namespace Update
{
    public partial class FormAsyncUpdate : Form
    {
        /// <summary>
        /// Set in the Load handler and used by the download handlers to cut the temp-folder prefix
        /// off each file path.
        /// </summary>
        private static string tempDir;

        /// <summary>
        /// Main program path, taken from the last command-line argument; it is compared exactly
        /// with process module paths and started again after the update.
        /// </summary>
        private string appFile;

        private UdpCommunication updateClient;

        private System.Threading.Timer timer;
        /// <summary>
        /// Goes from 0 to 1 once through Interlocked in CheckAppStatus and is never reset, so the
        /// timer path runs UpdateApp at most once.
        /// </summary>
        private int updating;

        private LanguageXml languageXml;

        private string downloadXmlFile;

        /// <summary>
        /// Written by the download-complete handler before its Invoke and read in UpdateComplete
        /// and UpdateApp; once true it stays true for the run.
        /// </summary>
        private volatile bool hasInvalidItem;

        public FormAsyncUpdate()
        {
            InitializeComponent();

            this.button1.Click += (sender, e) =>
            {
                CloseAppThenUpdate();
            };

            this.languageXml = new LanguageXml("MultiLanguage.xml");

            // No due time is given, so the timer stays idle until AppDataReceive calls Change
            // after the "OK" reply.
            this.timer = new System.Threading.Timer(CheckAppStatus);

            //获取自己的路径
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length <= 1)
            {
                Application.Exit();
            }

            // Expected layout, for example "Update.exe English list.xml C:\App\LED.exe": index 1
            // is the language label, index 2 the update list, and the last argument the program
            // path.
            this.languageXml.LanguageLabel = args[1];
            this.downloadXmlFile = args[2];
            this.ChangeLanguage();
            foreach (string param in args)
            {
                Trace.WriteLine(param);
            }
            //调用程序绝对路径，可用于进程操作
            this.appFile = args[args.Length - 1];
            
            //绑定更新列表发生改变事件
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
        }

        private void ChangeLanguage()
        {
            // Any label other than "English", null included, keeps zh-CN.
            string name = "zh-CN";
            string languageLabel = this.languageXml.LanguageLabel;
            if (languageLabel!=null)
            {
                if (languageLabel == "English")
                {
                    name = "en-US";
                }
            }
            // The UI culture must be set before the resource manager is created, so the resources
            // applied next are read in the chosen language.
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(name);
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(base.GetType());
            ResourceHelper.ApplyResource(this, componentResourceManager, null);
            componentResourceManager.ApplyResources(this.listView1, this.listView1.Name);
            componentResourceManager.ApplyResources(this, "$this");
        }

        private string GetAppDir()
        {
            // A relative path, resolved against the current directory when used, so update targets
            // land one folder above it.
            return "..\\";
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count == 1)
            {
                foreach (ListViewItem lv in this.listView1.SelectedItems)
                {
                    // Only failed rows carry error text in Tag; selecting any other row sets the
                    // box to null, which clears it.
                    this.textBox1.Text = lv.Tag as string;
                }
            }
        }

        private void FormAsyncUpdate_Load(object sender, EventArgs e)
        {
            var serverAppUri = ConfigurationManager.AppSettings["ServerAppUri"];
            tempDir = Environment.GetEnvironmentVariable("TEMP") + @"\LED";
            // Clearing the folder first keeps files from an earlier run out of the copy done by
            // UpdateApp.
            if (Directory.Exists(tempDir))
            {
                Directory.Delete(tempDir, true);
            }

            Directory.CreateDirectory(tempDir);

            // Substring(1) drops the leading separator: "\LED.exe" becomes "..\LED.exe".
            AutoUpdate.AppRelativePathToUpdateRelativePath = s =>
            {
                // 相对路径转换
                // s ---》\LED.exe
                return this.GetAppDir() + s.Substring(1);
            };

            AutoUpdate.ItemReadyToDownload += this.AutoUpdate_ItemReadyToDownload;
            AutoUpdate.ItemDownloadComplete += this.AutoUpdate_ItemDownloadComplete;
            AutoUpdate.DownloadPositionChange += AutoUpdate_DownloadPositionChange;
            AutoUpdate.UpdateComplete += AutoUpdate_UpdateComplete;
            // The socket must exist before downloading starts, because UpdateComplete can lead to
            // CloseAppThenUpdate sending on it.
            this.CreateUpdateSocket();
            var url = serverAppUri;
            string errorMsg;
            
            AutoUpdate.DownloadUpdateFileToTempDir(downloadXmlFile, url, tempDir, out errorMsg);
        }

        private void AutoUpdate_DownloadPositionChange(DownloadPosArg obj)
        {
            this.Invoke(new VELREVEL.Common.Action(() =>
            {
                // Progress is written to the last row, the one ItemReadyToDownload just appended:
                // the "Downloading" text, then the current size, a slash and the total size.
                this.listView1.Items[this.listView1.Items.Count - 1].SubItems[1].Text = 
                string.Format("{0}{1}/{2}", this.languageXml.GetString("Downloading"),
                    BITools.GetSpaceSize(obj.CurrentLen), BITools.GetSpaceSize(obj.TotalLen));
            }));
        }

        private void AutoUpdate_ItemReadyToDownload(ReadyToDownloadArg obj)
        {
            this.Invoke(new VELREVEL.Common.Action(() =>
            {
                //更新文件列表添加一行，显示名称为obj.DownloadPath变量
                string name = obj.DownloadPath.Replace(tempDir + Path.DirectorySeparatorChar, "");
                // For a temp folder C:\Temp\LED and a path C:\Temp\LED\sub\a.dll, the row shows
                // "sub\a.dll".
                ListViewItem item = this.listView1.Items.Add(name);
                item.SubItems.Add(this.languageXml.GetString("Downloading"));
                //让当前行可见
                this.listView1.EnsureVisible(this.listView1.Items.Count - 1);
            }));
        }

        private void AutoUpdate_ItemDownloadComplete(DownloadArgEx obj)
        {
            var name = obj.DownloadArg.DownloadPath.Replace(tempDir + Path.DirectorySeparatorChar, "");
            // A null Error counts as a successful download.
            var downloadSuccess = obj.DownloadArg.Error == null;

            var validate = obj.Validate;

            // Set before the Invoke, so it is already true when UpdateComplete reads it.
            if (!downloadSuccess || !validate)
            {
                this.hasInvalidItem = true;
            }

            this.Invoke(new VELREVEL.Common.Action(() =>
            {
                ListViewItem item = this.listView1.Items[this.listView1.Items.Count - 1];

                string success = this.languageXml.GetString("Success");
                string fail = this.languageXml.GetString("Fail");
                item.SubItems[1].Text = downloadSuccess ? success : fail;
                if (downloadSuccess)
                {
                    // The third column, the validation result, is added only after a successful
                    // download; on failure the error text goes into Tag for the text box.
                    item.SubItems.Add(validate ? success : fail);
                }
                else
                {
                    item.Tag = obj.DownloadArg.Error.ToString();
                }
            }));
        }

        private void AutoUpdate_UpdateComplete(bool obj)
        {
            // On failure or an invalid item nothing happens here; the update then waits for the
            // button.
            if (obj && !this.hasInvalidItem)
            {
                CloseAppThenUpdate();
            }
        }

        private void UpdateApp()
        {
            if (this.InvokeRequired)
            {
                // Called from the timer thread by CheckAppStatus; re-entering on the UI thread
                // keeps the copy, message box and Close there.
                this.Invoke(new VELREVEL.Common.Action(() => this.UpdateApp()));
                return;
            }
            // With a failed item the copy is skipped, but the restart prompt still appears.
            if (!this.hasInvalidItem)
            {
                AutoUpdate.CopyDirectory(tempDir, this.GetAppDir());
            }
            if (MessageBox.Show(this, this.languageXml.GetString("Restart"), this.languageXml.GetString("Update"), MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                string workingDirectory = Path.GetDirectoryName(this.appFile);//获得主程序的工作目录
                // A bare file name has no directory part, so it is started as given. Otherwise it
                // is started from its own folder so its relative paths resolve, by its full path (Mono
                // looks a bare name up in the current folder, not in WorkingDirectory).
                if (string.IsNullOrEmpty(workingDirectory))
                {
                    Process.Start(this.appFile);
                }
                else
                {
                    Process.Start(new ProcessStartInfo(Path.GetFullPath(this.appFile))
                    {
                        WorkingDirectory = workingDirectory
                    });
                }
            }
            // The window closes whichever answer is given.
            this.Close();
        }

        private bool IsAppRunning()
        {
            bool result = false;
            // The first match stops the search; any process whose checks throw counts as no match,
            // so the result stays false when none matches.
            foreach (Process current in Process.GetProcesses())
            {
                try
                {
                    // Reading MainModule throws for processes this one may not inspect, such as
                    // system or other-bitness processes, and those are skipped. A match needs the
                    // exact path string passed on the command line. Under Mono the main module is
                    // mono itself: there it is the process whose command line runs an .exe of that
                    // name (not this one's, Update.exe) and that has that very file mapped.
                    string proc = "/proc/" + current.Id + "/";
                    if (current.MainModule.FileName == this.appFile || Path.GetFileName(Array.Find(File.ReadAllText(proc + "cmdline").Split('\0'), a => a.EndsWith(".exe"))) == Path.GetFileName(this.appFile) && File.ReadAllText(proc + "maps").Contains(this.appFile))
                    {
                        result = true;
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        private void CloseAppThenUpdate()
        {
            // Invoke runs the block at once even from the button's own click on the UI thread,
            // then the check below goes on.
            Invoke(new VELREVEL.Common.Action( () =>
            {
                this.button1.Visible = true;
                this.label1.Text = this.languageXml.GetString("DataDownloadComplete");
            }));
            // If running, the update goes on later through the "OK" reply and the timer; otherwise
            // it runs now.
            if (this.IsAppRunning())
            {
                updateClient.Send(Encoding.ASCII.GetBytes("EXIT"));
            }
            else
            {
                this.UpdateApp();
            }
        }

        private void CreateUpdateSocket()
        {
            this.updateClient = new UdpCommunication();
            string b;
            // int.Parse throws if LocalPort or RemotePort is missing or not a number, before any
            // download starts.
            this.updateClient.Bind("127.0.0.1", out b, int.Parse(ConfigurationManager.AppSettings["LocalPort"]));
            this.updateClient.RemoteEP = new IPEndPoint(IPAddress.Parse("127.0.0.1"), int.Parse(ConfigurationManager.AppSettings["RemotePort"]));
            this.updateClient.DataReceived += AppDataReceive;
        }

        private void AppDataReceive(byte[] obj)
        {
            if (obj != null)
            {
                // Only the exact ASCII reply "OK" starts polling; any other data is ignored.
                if (Encoding.ASCII.GetString(obj) == "OK")
                {
                    Trace.WriteLine(Encoding.ASCII.GetString(obj));
                    // First check after 1000 ms, then every 1000 ms until the program is gone.
                    this.timer.Change(1000, 1000);
                }
            }
        }

        private void CheckAppStatus(object stateInfo)
        {
            // 检查比周期慢时两次检查会重叠，只有先到的一次往下走
            if (!this.IsAppRunning() && Interlocked.Exchange(ref this.updating, 1) == 0)
            {
                // A due time of -1 stops further callbacks before the timer is disposed and
                // dropped.
                this.timer.Change(-1, 1000);
                this.timer.Dispose();
                this.timer = null;
                Trace.WriteLine("更新已完成");
                this.UpdateApp();
            }
        }
    }
}
