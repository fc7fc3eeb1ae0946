/*
 * Runs one test at a time, each in a new temporary root that teardown deletes. The update tests
 * build a server folder and an app folder under root. They write the download list with
 * AutoUpdate, rename the served files, and serve them from a background HttpListener thread that
 * records every requested path. They then start the updater under mono in app/Update and poll the
 * file system and request list through WaitFor. The grid tests write a small workbook with NPOI
 * and read it back through ExcelHelper and the sheet dialog.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NUnit.Framework;
using LEDEntity;
using QuaraTro;
using QuaraTro.Office;

namespace LED.Tests
{
    /// <summary>
    /// Update: Update.exe run as its README start command says, from a folder inside the app folder,
    /// downloading from a loopback HttpListener at App.config's ServerAppUri, while the program runs.
    /// Grid: the Excel import of Frm_Grid (ExcelHelper, FormSelectExcelSheet).
    /// </summary>
    [TestFixture, NonParallelizable]
    public class WifiUpdateGridTests
    {
        private string root;

        [SetUp]
        public void MakeRoot()
        {
            root = Path.Combine(Path.GetTempPath(), "WifiUpdateGrid" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            // NUnit keeps one fixture instance for all its tests, so the request list is emptied
            // here to keep counts from an earlier test out of later assertions.
            requests.Clear();
        }

        [TearDown]
        public void Stop()
        {
            // The updater is stopped and the listener closed before the recursive delete of root.
            if (update != null && !update.HasExited) update.Kill();
            if (server != null) server.Close();
            // Clearing the fields lets a later teardown skip them when that test never called
            // StartUpdate.
            update = null; server = null;
            Directory.Delete(root, true);
        }

        private static bool WaitFor(Func<bool> condition)
        {
            // Polls up to 300 times at 100 ms, about 30 seconds. It then reads the condition once
            // more, so a timeout returns false instead of throwing.
            for (int i = 0; i < 300 && !condition(); i++) Thread.Sleep(100);
            return condition();
        }

        // ---- Software update ----
        private Process update;
        private HttpListener server;
        private readonly List<string> requests = new List<string>();

        /// <summary>
        /// The update list made by AutoUpdate.CreateFileMD5Xml from the new files, the files served
        /// under ServerAppUri with ".txt" added (AutoUpdate.ChangeFileExt), and Update.exe started.
        /// </summary>
        private string StartUpdate(bool changeOnServer, bool restart = false)
        {
            // ServerAppUri supplies both the listener's host and the folder under pub that holds
            // the files. For example, a path of /a/b/ puts them in pub/a/b.
            Uri uri = new Uri(ConfigurationManager.AppSettings["ServerAppUri"]);
            string pub = Path.Combine(root, "pub"), files = Path.Combine(pub, uri.AbsolutePath.Trim('/'));
            // The updater runs from app/Update, and the checked files are expected to land in its
            // parent, app.
            string app = Path.Combine(root, "app"), cwd = Directory.CreateDirectory(Path.Combine(app, "Update")).FullName;
            Directory.CreateDirectory(Path.Combine(files, "Language"));
            File.WriteAllText(Path.Combine(files, "readme.txt"), "new readme");
            File.WriteAllText(Path.Combine(files, "Language", "New.xml"), "<New/>");
            string dir = Environment.CurrentDirectory;
            // The list file is written relative to the current directory, so the directory is
            // switched to root, the returned name is moved into the updater's folder as
            // download.xml, and the old directory is put back.
            Environment.CurrentDirectory = root;
            File.Move(Path.Combine(root, AutoUpdate.CreateFileMD5Xml(files)), Path.Combine(cwd, "download.xml"));
            Environment.CurrentDirectory = dir;
            // The renaming happens after the list is made, so the list holds the original names
            // and the hashes of the original contents.
            AutoUpdate.ChangeFileExt(files, ".txt");
            // Rewriting the served readme after hashing makes its MD5 differ from the list.
            if (changeOnServer) File.WriteAllText(Path.Combine(files, "readme.txt.txt"), "changed on the server");
            File.Copy(Path.Combine(TestContext.CurrentContext.TestDirectory, "MultiLanguage.xml"), Path.Combine(cwd, "MultiLanguage.xml"));
            server = new HttpListener();
            // The prefix is just scheme, host and port plus a slash, so the listener answers every
            // path on that authority.
            server.Prefixes.Add(uri.GetLeftPart(UriPartial.Authority) + "/");
            server.Start();
            new Thread(() =>
            {
                // GetContext blocks for the next request, and the loop's step closes each response
                // once its body is written.
                for (HttpListenerContext context; server.IsListening && (context = server.GetContext()) != null; context.Response.Close())
                {
                    // A URL path maps to the same relative path under pub. A missing file gets a
                    // 404 with an empty body.
                    string path = Path.Combine(pub, context.Request.Url.AbsolutePath.TrimStart('/'));
                    // The list is locked because the test thread reads it while this thread adds
                    // to it.
                    lock (requests) requests.Add(context.Request.Url.AbsolutePath);
                    byte[] body = File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
                    context.Response.StatusCode = File.Exists(path) ? 200 : 404;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
            }) { IsBackground = true }.Start();

            // The program's path: its main window runs in LED.Tests.exe's process (MainWindowJobsTests' quit).
            string tests = Path.Combine(TestContext.CurrentContext.TestDirectory, "LED.Tests.exe"), program = tests;
            // For the restart test, app/LED.exe is a shell script that writes its working folder
            // into a file named started.
            if (restart)
            {
                // A program that notes the folder it starts in; Update.exe's window runs in LED.Tests.exe (Restart).
                File.WriteAllText(program = Path.Combine(app, "LED.exe"), "#!/bin/sh\npwd > started\n");
                // The script needs its execute bit before the updater can start it.
                Process.Start("chmod", "+x " + program).WaitForExit();
            }
            // The arguments are a language, the list file and the program path. With restart,
            // LED.Tests.exe runs instead, and its Main sees three arguments with download.xml
            // second and calls Restart.
            var info = new ProcessStartInfo("mono", string.Format("\"{0}\" English download.xml \"{1}\"", restart ? tests : UpdateExe, program)) { WorkingDirectory = cwd, UseShellExecute = false };
            // TEMP points inside root, so anything the updater writes there is deleted with root.
            info.EnvironmentVariables["TEMP"] = Path.Combine(root, "tmp");
            update = Process.Start(info);
            return app;
        }

        [Test]
        public void UpdateCopiesTheCheckedFilesIntoTheAppFolder()
        {
            // A running program is started first and its output read. With the "MainWindow quit"
            // arguments, StartTests.Main hands over to MainWindowJobsTests.Check.
            var info = new ProcessStartInfo("mono", "LED.Tests.exe MainWindow quit") { WorkingDirectory = TestContext.CurrentContext.TestDirectory, UseShellExecute = false, RedirectStandardOutput = true };
            using (Process program = Process.Start(info))
            {
                try
                {
                    // Lines are read until the program reports "listening" or exits, so the update
                    // starts only after that line.
                    while (program.StandardOutput.ReadLine() != "listening" && !program.HasExited) { }
                    string app = StartUpdate(false);
                    // The wait ends on whichever comes first, the exit or the copied readme. The
                    // trailing HasExited then fails the check if the copy came first.
                    Assert.IsTrue(WaitFor(() => program.HasExited || File.Exists(Path.Combine(app, "readme.txt"))) && program.HasExited, "the program closed before the copy");
                    // After the exit, ReadToEnd returns the rest of the output, including the
                    // verdict line that Main prints.
                    StringAssert.Contains("CHECK PASSED", program.StandardOutput.ReadToEnd());
                    Assert.IsTrue(WaitFor(() => File.Exists(Path.Combine(app, "Language", "New.xml"))), "downloaded: " + string.Join(", ", requests));
                    Assert.AreEqual("new readme", File.ReadAllText(Path.Combine(app, "readme.txt")));
                    Assert.AreEqual("<New/>", File.ReadAllText(Path.Combine(app, "Language", "New.xml")));
                }
                finally
                {
                    // Kills the program if it is still running, so it does not outlive the test.
                    if (!program.HasExited) program.Kill();
                }
            }
        }

        private static string UpdateExe
        {
            get
            {
                DirectoryInfo output = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                // The path goes four folders above the output folder, then back down bin and the
                // output's last two folder names. For example, R/T/bin/C/O gives
                // R/bin/C/O/Update.exe.
                return Path.Combine(output.Parent.Parent.Parent.Parent.FullName, "bin", output.Parent.Name, output.Name, "Update.exe");
            }
        }

        /// <summary>Update.exe's window, in this process started as Update.exe is, with its restart
        /// question answered yes.</summary>
        internal static int Restart()
        {
            // The Forms timer ticks on this thread while Application.Run pumps messages. Every 200
            // ms, any open message box gets DialogResult.Yes, which closes it as a yes answer.
            var timer = new System.Windows.Forms.Timer { Interval = 200, Enabled = true };
            timer.Tick += delegate
            {
                // The list is copied before the loop so closing boxes does not change the
                // collection being walked.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.DialogResult = DialogResult.Yes;
            };
            // Runs the updater assembly's window as this process's main form and returns 0 once it
            // closes.
            Application.Run((Form)Activator.CreateInstance(Assembly.LoadFrom(UpdateExe).GetType("Update.FormAsyncUpdate")));
            return 0;
        }

        [Test]
        public void UpdateRestartsTheProgramFromItsFolder()
        {
            string app = StartUpdate(false, true);
            Assert.IsTrue(WaitFor(() => File.Exists(Path.Combine(app, "started"))), "the program started");
            // The started file holds the script's working folder, which must be the app folder.
            Assert.AreEqual(app, File.ReadAllText(Path.Combine(app, "started")).Trim());
        }

        [Test]
        public void UpdateWithAFileChangedOnTheServerCopiesNothing()
        {
            string app = StartUpdate(true);
            // The file fails its MD5 check, is tried three times more, and the update ends there.
            Assert.IsTrue(WaitFor(() => { lock (requests) return requests.Count(r => r.EndsWith("readme.txt.txt")) == 4; }), string.Join(", ", requests));
            // Waits a further two seconds so that any late copy or request would show up before
            // the checks.
            Thread.Sleep(2000);
            Assert.IsFalse(File.Exists(Path.Combine(app, "readme.txt")));
            // New.xml.txt is never requested, so the run stops at the failing file.
            Assert.IsFalse(requests.Any(r => r.EndsWith("New.xml.txt")));
        }

        // ---- Grid: Excel import ----
        private string WriteWorkbook()
        {
            string path = Path.Combine(root, "grid.xlsx");
            // The workbook has an empty first sheet and a Grid sheet with a header row, one data
            // row, and row 2 merged across columns 0 and 1.
            IWorkbook book = new XSSFWorkbook();
            book.CreateSheet("Empty");
            ISheet sheet = book.CreateSheet("Grid");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("Name");
            sheet.GetRow(0).CreateCell(1).SetCellValue("Score");
            sheet.CreateRow(1).CreateCell(0).SetCellValue("A");
            sheet.GetRow(1).CreateCell(1).SetCellValue(12);
            sheet.CreateRow(2).CreateCell(0).SetCellValue("Total");
            sheet.AddMergedRegion(new CellRangeAddress(2, 2, 0, 1));
            using (FileStream stream = File.Create(path)) book.Write(stream);
            return path;
        }

        [Test]
        public void ExcelSheetChosenInTheDialogIsRead()
        {
            string error;
            Assert.IsTrue(ExcelHelper.OpenExcel(WriteWorkbook(), out error), error);
            using (var select = new FormSelectExcelSheet(ExcelHelper.GetSheetNames()))
            {
                // The Shown handler picks Grid and clicks OK, so ShowDialog returns without user
                // input.
                select.Shown += (s, e) => { ((ListBox)select.Controls["listBoxSheets"]).SelectedItem = "Grid"; ((Button)select.Controls["buttonOK"]).PerformClick(); };
                Assert.AreEqual(DialogResult.OK, select.ShowDialog());
                Assert.AreEqual("Grid", select.SheetName);
            }
            // Cells are joined by tabs and rows by CRLF, and the number 12 reads as "12". Row 2
            // yields only "Total" because its second cell was never created.
            Assert.AreEqual("Name\tScore\r\nA\t12\r\nTotal\r\n", ExcelHelper.GetSheetStringContent("Grid"));
            CellRangeAddress merged = ExcelHelper.GetSheet("Grid").GetMergedRegion(0);
            // The merged region from row 2, columns 0 to 1, reads back as first column 0, first
            // row 2, last column 1, last row 2.
            Assert.AreEqual(new[] { 0, 2, 1, 2 }, new[] { merged.FirstColumn, merged.FirstRow, merged.LastColumn, merged.LastRow });
        }

        [Test]
        public void ExcelImportReportsAMissingFileAndAnEmptySheet()
        {
            string error;
            Assert.IsFalse(ExcelHelper.OpenExcel(Path.Combine(root, "none.xlsx"), out error));
            // Opening a missing file returns false with an error that names the file.
            StringAssert.Contains("none.xlsx", error);
            Assert.IsTrue(ExcelHelper.OpenExcel(WriteWorkbook(), out error), error);
            // A sheet with no rows reads back as an empty string.
            Assert.AreEqual("", ExcelHelper.GetSheetStringContent("Empty"));
        }
    }
}
