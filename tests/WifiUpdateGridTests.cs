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
    /// Grid: the Excel import of Frm_Grid (ExcelHelper, FormSelectExcelSheet), and a grid made in
    /// Frm_Grid (over the stand-in of its native control Grid.dll) from the image-text page, in a
    /// process of its own.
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
            requests.Clear();
        }

        [TearDown]
        public void Stop()
        {
            if (update != null && !update.HasExited) update.Kill();
            if (server != null) server.Close();
            update = null; server = null;
            Directory.Delete(root, true);
        }

        private static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++) Thread.Sleep(100);
            return condition();
        }

        private static void Run(string job)
        {
            StartTests.RunCheck("Grid " + job);
        }

        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private static Form1 main;
        private static readonly List<string> messages = new List<string>();

        /// <summary>The child process: Form1 started, message boxes read and closed.</summary>
        public static int Check(string job)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            main = new Form1();
            try
            {
                IntPtr handle = main.Handle;
                main.Invoke((Action)Delegate.CreateDelegate(typeof(Action), main, typeof(Form1).GetMethod("Init", Private)));
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().GetField("msgbox_text", Private) != null).ToList())
                    {
                        messages.Add(Field<string>(box, "msgbox_text"));
                        box.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                TreeView tree = (TreeView)typeof(Form1).GetField("treeView1", Private).GetValue(main);
                typeof(WifiUpdateGridTests).GetMethod(job, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { tree.Nodes[0].Tag });
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetBaseException() + "\nmessages: " + string.Join(" | ", messages));
                return 1;
            }
        }
        private static T Field<T>(Control form, string name) { return (T)form.GetType().GetField(name, Private).GetValue(form); }
        private static void Expect(bool condition, string what) { if (!condition) throw new Exception("expected " + what); }

        // ---- Software update ----
        private Process update;
        private HttpListener server;
        private readonly List<string> requests = new List<string>();

        /// <summary>
        /// The update list made by AutoUpdate.CreateFileMD5Xml from the new files, the files served
        /// under ServerAppUri with ".txt" added (AutoUpdate.ChangeFileExt), and Update.exe started.
        /// </summary>
        private string StartUpdate(bool changeOnServer)
        {
            Uri uri = new Uri(ConfigurationManager.AppSettings["ServerAppUri"]);
            string pub = Path.Combine(root, "pub"), files = Path.Combine(pub, uri.AbsolutePath.Trim('/'));
            string app = Path.Combine(root, "app"), cwd = Directory.CreateDirectory(Path.Combine(app, "Update")).FullName;
            Directory.CreateDirectory(Path.Combine(files, "Language"));
            File.WriteAllText(Path.Combine(files, "readme.txt"), "new readme");
            File.WriteAllText(Path.Combine(files, "Language", "New.xml"), "<New/>");
            string dir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = root;
            File.Move(Path.Combine(root, AutoUpdate.CreateFileMD5Xml(files)), Path.Combine(cwd, "download.xml"));
            Environment.CurrentDirectory = dir;
            AutoUpdate.ChangeFileExt(files, ".txt");
            if (changeOnServer) File.WriteAllText(Path.Combine(files, "readme.txt.txt"), "changed on the server");
            File.Copy(Path.Combine(TestContext.CurrentContext.TestDirectory, "MultiLanguage.xml"), Path.Combine(cwd, "MultiLanguage.xml"));
            server = new HttpListener();
            server.Prefixes.Add(uri.GetLeftPart(UriPartial.Authority) + "/");
            server.Start();
            new Thread(() =>
            {
                for (HttpListenerContext context; server.IsListening && (context = server.GetContext()) != null; context.Response.Close())
                {
                    string path = Path.Combine(pub, context.Request.Url.AbsolutePath.TrimStart('/'));
                    lock (requests) requests.Add(context.Request.Url.AbsolutePath);
                    byte[] body = File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
                    context.Response.StatusCode = File.Exists(path) ? 200 : 404;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
            }) { IsBackground = true }.Start();

            DirectoryInfo output = new DirectoryInfo(TestContext.CurrentContext.TestDirectory);
            string exe = Path.Combine(output.Parent.Parent.Parent.Parent.FullName, "bin", output.Parent.Name, output.Name, "Update.exe");
            // The program's path: its main window runs in LED.Tests.exe's process (MainWindowJobsTests' quit).
            var info = new ProcessStartInfo("mono", string.Format("\"{0}\" English download.xml \"{1}\"", exe, Path.Combine(output.FullName, "LED.Tests.exe"))) { WorkingDirectory = cwd, UseShellExecute = false };
            info.EnvironmentVariables["TEMP"] = Path.Combine(root, "tmp");
            update = Process.Start(info);
            return app;
        }

        [Test]
        public void UpdateCopiesTheCheckedFilesIntoTheAppFolder()
        {
            var info = new ProcessStartInfo("mono", "LED.Tests.exe MainWindow quit") { WorkingDirectory = TestContext.CurrentContext.TestDirectory, UseShellExecute = false, RedirectStandardOutput = true };
            using (Process program = Process.Start(info))
            {
                try
                {
                    while (program.StandardOutput.ReadLine() != "listening" && !program.HasExited) { }
                    string app = StartUpdate(false);
                    Assert.IsTrue(WaitFor(() => program.HasExited || File.Exists(Path.Combine(app, "readme.txt"))) && program.HasExited, "the program closed before the copy");
                    StringAssert.Contains("CHECK PASSED", program.StandardOutput.ReadToEnd());
                    Assert.IsTrue(WaitFor(() => File.Exists(Path.Combine(app, "Language", "New.xml"))), "downloaded: " + string.Join(", ", requests));
                    Assert.AreEqual("new readme", File.ReadAllText(Path.Combine(app, "readme.txt")));
                    Assert.AreEqual("<New/>", File.ReadAllText(Path.Combine(app, "Language", "New.xml")));
                }
                finally
                {
                    if (!program.HasExited) program.Kill();
                }
            }
        }

        [Test]
        public void UpdateWithAFileChangedOnTheServerCopiesNothing()
        {
            string app = StartUpdate(true);
            // The file fails its MD5 check, is tried three times more, and the update ends there.
            Assert.IsTrue(WaitFor(() => { lock (requests) return requests.Count(r => r.EndsWith("readme.txt.txt")) == 4; }), string.Join(", ", requests));
            Thread.Sleep(2000);
            Assert.IsFalse(File.Exists(Path.Combine(app, "readme.txt")));
            Assert.IsFalse(requests.Any(r => r.EndsWith("New.xml.txt")));
        }

        // ---- Grid: Excel import ----
        private string WriteWorkbook()
        {
            string path = Path.Combine(root, "grid.xlsx");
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

        [Test] public void GridMadeInTheTableWindowIsTheImageTextItemsPicture() { Run("grid"); }

        /// <summary>The image-text page's grid button: in Frm_Grid a column added, cells 20 wide,
        /// thick green lines, all cells merged; the item's picture is the grid's lines. Opened
        /// again from the list (LoadFile) and split, the same grid shows its inner lines.</summary>
        private static void grid(LedScreen screen)
        {
            TreeView tree = Field<TreeView>(main, "treeView1");
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            typeof(Form1).GetMethod("buttonItem5_Click", Private).Invoke(main, new object[] { null, EventArgs.Empty });
            Page_Richview page = Field<Page_Richview>(main, "page_Richview");
            ListBox list = Field<ListBox>(page, "listBox1");
            Action<Frm_Grid> edit = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Frm_Grid frm = Application.OpenForms.OfType<Frm_Grid>().FirstOrDefault(f => f.Visible && Field<bool>(f, "shown"));
                if (frm == null || edit == null) return;
                edit(frm);
                edit = null;
                frm.Close();
            };
            timer.Start();
            edit = frm =>
            {
                Field<ToolStripButton>(frm, "toolStripButtonAddColumn").PerformClick();
                Field<ToolStripComboBox>(frm, "toolStripComboBoxCellWidth").Text = "20";
                Field<ToolStripMenuItem>(frm, "粗ToolStripMenuItem").PerformClick();
                Field<ColorComboBox>(frm, "colorPickerButton1").SelectedColor = System.Drawing.Color.Lime;
                Field<ToolStripButton>(frm, "toolStripButtonMergeCells").PerformClick();
            };
            typeof(Page_Richview).GetMethod("buttonXAddGrid_Click", Private).Invoke(page, new object[] { null, EventArgs.Empty });
            var item = (Zone_Richview.ImgTxtItem)list.SelectedItem;
            var bmp = (System.Drawing.Bitmap)item.obj;
            Expect(item.itemType == ImgTxtItemType.GridFile && bmp.Width == 4 * 20 && bmp.Height == 3 * 50, "a grid of 4 by 3 cells of 20 by 50");
            Expect(bmp.GetPixel(2, 75).ToArgb() == System.Drawing.Color.Lime.ToArgb() && bmp.GetPixel(41, 75).ToArgb() == System.Drawing.Color.Black.ToArgb(), "thick green lines round the merged cells");
            edit = frm => Field<ToolStripButton>(frm, "toolStripButtonSplitCells").PerformClick();
            typeof(Page_Richview).GetMethod("listBox1_DoubleClick", Private).Invoke(page, new object[] { null, EventArgs.Empty });
            timer.Stop();
            bmp = (System.Drawing.Bitmap)((Zone_Richview.ImgTxtItem)list.SelectedItem).obj;
            Expect(bmp.Width == 80 && bmp.Height == 150 && bmp.GetPixel(41, 75).ToArgb() == System.Drawing.Color.Lime.ToArgb() && bmp.GetPixel(44, 75).ToArgb() == System.Drawing.Color.Black.ToArgb(), "the grid opened again, split");
        }

        [Test]
        public void ExcelSheetChosenInTheDialogIsRead()
        {
            string error;
            Assert.IsTrue(ExcelHelper.OpenExcel(WriteWorkbook(), out error), error);
            using (var select = new FormSelectExcelSheet(ExcelHelper.GetSheetNames()))
            {
                select.Shown += (s, e) => { ((ListBox)select.Controls["listBoxSheets"]).SelectedItem = "Grid"; ((Button)select.Controls["buttonOK"]).PerformClick(); };
                Assert.AreEqual(DialogResult.OK, select.ShowDialog());
                Assert.AreEqual("Grid", select.SheetName);
            }
            Assert.AreEqual("Name\tScore\r\nA\t12\r\nTotal\r\n", ExcelHelper.GetSheetStringContent("Grid"));
            CellRangeAddress merged = ExcelHelper.GetSheet("Grid").GetMergedRegion(0);
            Assert.AreEqual(new[] { 0, 2, 1, 2 }, new[] { merged.FirstColumn, merged.FirstRow, merged.LastColumn, merged.LastRow });
        }

        [Test]
        public void ExcelImportReportsAMissingFileAndAnEmptySheet()
        {
            string error;
            Assert.IsFalse(ExcelHelper.OpenExcel(Path.Combine(root, "none.xlsx"), out error));
            StringAssert.Contains("none.xlsx", error);
            Assert.IsTrue(ExcelHelper.OpenExcel(WriteWorkbook(), out error), error);
            Assert.AreEqual("", ExcelHelper.GetSheetStringContent("Empty"));
        }
    }
}
