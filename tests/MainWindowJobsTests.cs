using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using LEDEntity;

namespace LED.Tests
{
    /// <summary>
    /// Main-window jobs: screens, programs, every zone kind, editing and preview. Each runs in a
    /// process of its own from the output folder (the program's data files through
    /// Application.StartupPath), where Form1's handlers are called as its toolbar and menu items
    /// call them; message boxes are read and closed.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class MainWindowJobsTests
    {
        private static void Run(string job)
        {
            StartTests.RunCheck("MainWindow " + job);
        }

        [Test] public void EveryZoneKindFromTheToolbarDrawsInThePreview() { Run("zones"); }
        [Test] public void NoZoneWithoutAProgramAndOneBackgroundPerProgram() { Run("limits"); }
        [Test] public void ProjectWithEveryZoneKindSavedAsNewAndOpenedAgain() { Run("project"); }
        [Test] public void LanguageMenuChangesTheMenuTexts() { Run("language"); }
        [Test] public void HelpAboutOpens() { Run("about"); }
        [Test] public void UpdateProgramsExitRequestIsAnswered() { Run("update"); }
        [Test] public void CopyPasteCutDeleteAlignSizeDragAndZoom() { Run("edit"); }
        [Test] public void PreviewPlaysTheProgramAndStops() { Run("preview"); }
        [Test] public void PreviewHoldsEachImageTextItemForItsStayTime() { Run("stayTime"); }
        [Test] public void TextMenuTurnsTheTextRightToLeft() { Run("rightToLeft"); }
        [Test] public void ProgramPageSetsPlayCountAndBorder() { Run("programPage"); }
        [Test] public void ZonePageChangeRedrawsTheZone() { Run("zonePage"); }
        [Test] public void SubtitleTextTypedOverTheSelectionSendsRed() { Run("typing"); }
        [Test] public void NewTextItemsEffectBoxNamesItsEffect() { Run("newEffect"); }
        [Test] public void ReopenedSubtitleTakesTextTypedAtItsEnd() { Run("reopenedTyping"); }
        [Test] public void ScreenAddedInTheScreenSettingsDialog() { Run("screenAdd"); }
        [Test] public void GridMadeInTheTableWindowIsTheImageTextItemsPicture() { Run("grid"); }
        [Test] public void GridComesBackFromTheSavedProjectAfterTheTempFolderIsEmptied() { Run("gridProject"); }
        [Test] public void BackgroundMaterialPictureInZoneAndCropBoxAndTypedTextDrawnAtOnce() { Run("background"); }

        // ---- the child process ----
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private static Form1 main;
        private static readonly List<string> messages = new List<string>();

        public static int Check(string job)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            main = new Form1();
            try
            {
                var timer = new System.Windows.Forms.Timer { Interval = 150 };
                timer.Tick += Tick;
                timer.Start();
                // Form1_Load shows the splash while Init runs, as at the program's start (Program.Main
                // makes the window's handle first).
                IntPtr handle = main.Handle;
                main.Show();
                Application.DoEvents();
                typeof(MainWindowJobsTests).GetMethod(job, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine((e is TargetInvocationException ? e.InnerException : e).ToString());
                return 1;
            }
            finally
            {
                Console.WriteLine("messages: " + string.Join(" | ", messages));
            }
        }

        private static void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form != main && form.Visible && dialogs(form))
                {
                    continue;
                }
                FieldInfo text = form.GetType().GetField("msgbox_text", Private);
                if (form != main && form.Visible && text != null)
                {
                    messages.Add((string)text.GetValue(form));
                    form.DialogResult = answer;
                }
                if (form is Frm_About && form.Visible)
                {
                    messages.Add(form.Text);
                    form.Close();
                }
                // The open and save dialogs: once its folder is listed (Mono's file view makes
                // thumbnails on a thread of its own), the file name is typed and the button clicked.
                FieldInfo owner = form.GetType().GetField("owner", Private);
                if (form.Visible && owner != null && owner.GetValue(form) is FileDialog && ++dialogTicks > 4)
                {
                    dialogTicks = 0;
                    FileDialog dialog = (FileDialog)owner.GetValue(form);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = fileName;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                }
            }
        }

        private static string fileName;
        private static DialogResult answer = DialogResult.OK;
        /// <summary>The dialogs a check answers itself: true when the form was one of them.</summary>
        private static Func<Form, bool> dialogs = form => false;
        private static int dialogTicks;

        private static TreeView Tree
        {
            get { return (TreeView)typeof(Form1).GetField("treeView1", Private).GetValue(main); }
        }

        private static void Click(string handler)
        {
            typeof(Form1).GetMethod(handler, Private).Invoke(main, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        private static void Expect(bool condition, string what)
        {
            if (!condition) throw new Exception("expected " + what);
        }

        /// <summary>Pixels of the control's picture that are not black.</summary>
        private static int Lit(Control control)
        {
            using (Bitmap bmp = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                int lit = 0;
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                        if ((bmp.GetPixel(x, y).ToArgb() & 0xFFFFFF) != 0) lit++;
                return lit;
            }
        }

        private static readonly string[] ToolbarAdds = { "Btn_AddSubtitle_Click", "buttonItem5_Click",
            "buttonItem6_Click", "buttonItem7_Click", "buttonItemAddLunar_Click", "buttonItemAddStaticText_Click",
            "buttonItemAddAnimation_Click", "buttonItemAddCountingUp_Click", "buttonItem4_Click", "buttonItemAddHumiture_Click" };

        /// <summary>Form1.Project / Form1_Methods: each kind added under a program as its toolbar button adds it.</summary>
        private static void zones()
        {
            Tree.SelectedNode = Tree.Nodes[0];
            Click("buttonItemAddProgram_Click");
            TreeNode program = Tree.SelectedNode;
            foreach (string add in ToolbarAdds)
            {
                if (program.Nodes.Count == 7)
                {
                    Click("buttonItemAddProgram_Click");
                    program = Tree.SelectedNode;
                }
                Tree.SelectedNode = program;
                int before = program.Nodes.Count;
                Click(add);
                Expect(program.Nodes.Count == before + 1 && Tree.SelectedNode.Tag is Partition, add + " adds a zone");
                Expect(Lit(((Partition)Tree.SelectedNode.Tag).DisplayCtrl) > 0, add + " draws the zone");
                Expect(Tree.SelectedNode.Text != "", add + " names the zone");
            }
            // The image-text page's first item: listed as text, its pages made as it is added.
            Page_Richview page = (Page_Richview)typeof(Form1).GetField("page_Richview", Private).GetValue(main);
            ListBox items = Field<ListBox>(page, "listBox1");
            Expect(items.GetItemText(items.Items[0]) == "Text" && Field<Zone_Richview>(page, "imgTxtObj").BmpList.Count > 0, "the image-text item listed and drawn: " + items.GetItemText(items.Items[0]));
            // The send (frm_send) turns the screen with all of them into the card's play data.
            Expect(new CreateSingleData_50().generate_CreateScreenDataToString(Tree.Nodes[0]).Length > 0, "the play data");
        }

        /// <summary>The tree's texts and the kinds of its objects, one line per node.</summary>
        private static string Shape(TreeNodeCollection nodes)
        {
            return string.Concat(nodes.Cast<TreeNode>().Select(n => n.Text + ":" + n.Tag.GetType().Name + "(" + Shape(n.Nodes) + ")"));
        }

        /// <summary>Each zone's place in its program's stack (0 on top), in the tree's order.</summary>
        private static string Stack()
        {
            return string.Join(",", Tree.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(p => p.Nodes.Cast<TreeNode>())
                .Select(z => ((Partition)z.Tag).DisplayCtrl).Select(c => c.Parent.Controls.GetChildIndex(c)));
        }

        /// <summary>File menu: a project holding every zone kind saved as a file, a new project,
        /// then the file opened again (after the temp folder is emptied as at a start) gives the
        /// same tree, every zone drawn.</summary>
        private static void project()
        {
            zones();
            string shape = Shape(Tree.Nodes), stack = Stack();
            fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "LED-check-" + Guid.NewGuid().ToString("N") + ".proj");
            Click("ToolStripMenuItemSaveAs_Click");
            Expect(System.IO.File.Exists(fileName), "the project file written");
            // Two more screens, as the screen settings dialog adds them, go with the new project.
            for (int i = 0; i < 2; i++)
            {
                MainTools.AddScreen(Field<Project>(main, "project"), ((LedScreen)Tree.Nodes[0].Tag).LimitInfo, Tree);
            }
            Click("ToolStripMenuItemNewProj_Click");
            Expect(Tree.Nodes.Count == 1 && Tree.Nodes[0].Nodes.Count == 1 && Tree.Nodes[0].Nodes[0].Nodes.Count == 0, "a new project with one empty program");
            // The next start empties the temp folder the zones' text files were in (Form1.InitDirs).
            typeof(Form1).GetMethod("InitDirs", Private).Invoke(main, null);
            Click("ToolStripMenuItemOpenProj_Click");
            Expect(Shape(Tree.Nodes) == shape, "the same tree opened again: " + Shape(Tree.Nodes) + " was " + shape);
            Expect(Stack() == stack, "the zones stacked as saved: " + Stack() + " was " + stack);
            foreach (TreeNode zone in Tree.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(p => p.Nodes.Cast<TreeNode>()))
            {
                Expect(Lit(((Partition)zone.Tag).DisplayCtrl) > 0, zone.Text + " drawn again");
            }
            // The same file with one more screen node whose tag is a type no project holds is refused.
            byte[] saved = System.IO.File.ReadAllBytes(fileName);
            int length = (int)BitConverter.ToInt64(saved, 0);
            var crafted = new System.IO.MemoryStream();
            crafted.Write(saved, 0, 8 + length);
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(crafted, new object[] { "screen", new SortedSet<string>(), new object[0] });
            crafted.Position = 0;
            crafted.Write(BitConverter.GetBytes(crafted.Length - 8), 0, 8);
            crafted.Position = crafted.Length;
            crafted.Write(saved, 8 + length, saved.Length - 8 - length);
            System.IO.File.WriteAllBytes(fileName, crafted.ToArray());
            Exception error = null;
            try { typeof(Form1).GetMethod("UnpackProject", Private).Invoke(main, new object[] { fileName }); }
            catch (TargetInvocationException e) { error = e.InnerException; }
            Expect(error is System.Runtime.Serialization.SerializationException, "a project naming another type refused, not " + error);
            System.IO.File.Delete(fileName);
        }

        /// <summary>Language menu: German, then English, change the File menu's caption; a subtitle's
        /// effect box lists the default screen's effects in German, each once by its name.</summary>
        private static void language()
        {
            var items = (DevComponents.DotNetBar.ButtonItem)typeof(Form1).GetField("ToolStripMenuItemLanguage", Private).GetValue(main);
            var file = (DevComponents.DotNetBar.ButtonItem)typeof(Form1).GetField("ToolStripMenuItemFile", Private).GetValue(main);
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
            Click("Btn_AddSubtitle_Click");
            typeof(Form1).GetMethod("englishToolStripMenuItem_Click", Private).Invoke(main, new object[] { items.SubItems[5], EventArgs.Empty });
            Expect(file.Text == "Datei", "the German caption, not " + file.Text);
            string[] effects = Field<ComboBox>(typeof(Form1).GetField("page_SubTitle", Private).GetValue(main), "comboBoxExEffect").Items.Cast<object>().Select(e => e.ToString()).ToArray();
            Expect(effects.Contains("Zufällig") && effects.Distinct().Count() == effects.Length && !effects.Any(e => e.All(char.IsDigit)), "German effects each once: " + string.Join(", ", effects));
            typeof(Form1).GetMethod("englishToolStripMenuItem_Click", Private).Invoke(main, new object[] { items.SubItems[1], EventArgs.Empty });
            Expect(file.Text == "File", "the English caption, not " + file.Text);
        }

        private static void Mouse(Control control, string handler, MouseButtons button, int x, int y)
        {
            typeof(DraggablePictureBox).GetMethod(handler, Private).Invoke(control, new object[] { control, new MouseEventArgs(button, 1, x, y, 0) });
        }

        /// <summary>Help, About: the about dialog opens with its caption in the window's language.</summary>
        private static void about()
        {
            Click("关于ToolStripMenuItem1_Click");
            Expect(messages.Count == 1 && messages[0] == "About", "the about dialog in English, not " + string.Join(" | ", messages));
        }

        /// <summary>Update.exe's request (FormAsyncUpdate.CloseAppThenUpdate): EXIT on the program's
        /// LocalPort is answered OK, and the window asks whether to quit (answered no here).</summary>
        private static void update()
        {
            using (var updater = new System.Net.Sockets.UdpClient(new IPEndPoint(IPAddress.Loopback, int.Parse(ConfigurationManager.AppSettings["RemotePort"]))))
            {
                updater.Client.ReceiveTimeout = 5000;
                updater.Send(Encoding.ASCII.GetBytes("EXIT"), 4, new IPEndPoint(IPAddress.Loopback, int.Parse(ConfigurationManager.AppSettings["LocalPort"])));
                IPEndPoint from = null;
                Expect(Encoding.ASCII.GetString(updater.Receive(ref from)) == "OK", "the OK answer");
            }
            for (int i = 0; i < 50 && messages.Count == 0; i++)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
            Expect(messages.Count == 1 && messages[0] == LEDTools.Tools.xmlLang.SelectSingleNode("descendant::Message")["QuitQuery"].InnerText && main.Visible, "the quit question: " + string.Join(" | ", messages));
        }

        /// <summary>The program Update.exe finds running (WifiUpdateGridTests' update): asked to exit,
        /// it quits when its question is answered yes.</summary>
        private static void quit()
        {
            answer = DialogResult.Yes;
            Console.WriteLine("listening");
            for (int i = 0; i < 300 && !main.IsDisposed; i++)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
            Expect(main.IsDisposed && messages.SequenceEqual(new[] { LEDTools.Tools.xmlLang.SelectSingleNode("descendant::Message")["QuitQuery"].InnerText }), "the program closed after its question: " + string.Join(" | ", messages));
        }

        /// <summary>Edit menu, toolbar and context menus on a subtitle: a paste with nothing copied,
        /// copy and paste, align right, same height, a drag on the preview, cut and paste, delete,
        /// and zoom in and out.</summary>
        private static void edit()
        {
            TreeNode program = Tree.Nodes[0].Nodes[0];
            LedProgram led = (LedProgram)program.Tag;
            Tree.SelectedNode = program;
            Click("ToolStripMenuItemPaste_Click");
            Expect(program.Nodes.Count == 0, "nothing pasted from an empty clipboard");
            Click("Btn_AddSubtitle_Click");
            Partition first = (Partition)Tree.SelectedNode.Tag;
            Click("ToolStripMenuItemCopy_Click");
            Tree.SelectedNode = program;
            Click("ToolStripMenuItemPaste_Click");
            Partition copy = (Partition)program.Nodes[1].Tag;
            Expect(program.Nodes.Count == 2 && copy != first && copy.GetType() == first.GetType() && Lit(copy.DisplayCtrl) > 0, "the pasted copy");

            Tree.SelectedNode = program.Nodes[1];
            Control box = copy.DisplayCtrl;
            Click("toolStripButtonAlignRight_Click");
            Expect(box.Right == led.DisplayCtrl.Width, "aligned right: " + box.Bounds);
            Click("toolStripButtonMaxHeight_Click");
            Expect(box.Top == 0 && box.Height == led.DisplayCtrl.Height, "the program's height: " + box.Bounds);

            int left = box.Left;
            Mouse(box, "pictureBox1_MouseMove", MouseButtons.None, box.Width / 2, box.Height / 2);
            Mouse(box, "pictureBox1_MouseDown", MouseButtons.Left, box.Width / 2, box.Height / 2);
            Mouse(box, "pictureBox1_MouseMove", MouseButtons.Left, box.Width / 2 - 20, box.Height / 2);
            Mouse(box, "pictureBox1_MouseUp", MouseButtons.Left, box.Width / 2 - 20, box.Height / 2);
            Expect(box.Left == left - 20, "dragged 20 to the left: " + box.Bounds);

            Click("ToolStripMenuItemCut_Click");
            Expect(program.Nodes.Count == 1, "cut");
            Tree.SelectedNode = program;
            Click("ToolStripMenuItemPaste_Click");
            Expect(program.Nodes.Count == 2, "pasted after the cut");
            Tree.SelectedNode = program.Nodes[1];
            answer = DialogResult.Yes;
            Click("buttonItemDelete_Click");
            Expect(program.Nodes.Count == 1 && program.Nodes[0].Tag == first, "deleted");

            LedScreen screen = (LedScreen)Tree.Nodes[0].Tag;
            int zoom = screen.ZoomNum, width = first.DisplayCtrl.Width;
            Click("buttonItemZoomIn_Click");
            Expect(screen.ZoomNum == zoom + 1 && first.DisplayCtrl.Width > width, "zoomed in");
            Click("buttonItemZoomOut_Click");
            Expect(screen.ZoomNum == zoom && first.DisplayCtrl.Width == width, "zoomed out");
        }

        /// <summary>The text box's context menu on a subtitle's page: right to left, drawn so and kept
        /// with that text (another subtitle's is left to right), and back.</summary>
        private static void rightToLeft()
        {
            TreeNode program = Tree.Nodes[0].Nodes[0];
            Tree.SelectedNode = program;
            Click("Btn_AddSubtitle_Click");
            TreeNode first = Tree.SelectedNode;
            RtfText text = ((Zone_SubTitle)first.Tag).RtfObj;
            Bitmap before = new Bitmap(text.BmpList[0]);
            Page_SubTitle page = (Page_SubTitle)typeof(Form1).GetField("page_SubTitle", Private).GetValue(main);
            RichTextBox box = (RichTextBox)page.GetRtfCtrls()[0];
            ContextMenuStrip menu = (ContextMenuStrip)typeof(Form1).GetField("contextMenuStripCopy", Private).GetValue(main);
            // A right click on the box (WM_CONTEXTMENU) opens its menu.
            typeof(Control).GetMethod("WmContextMenu", Private).Invoke(box, new object[] { Message.Create(box.Handle, 0x7B, box.Handle, new IntPtr(-1)) });
            Expect(menu.SourceControl == box, "the text menu on the box");
            Click("从右到左ToolStripMenuItem_Click");
            Expect(box.RightToLeft == RightToLeft.Yes && LeftLit(text.BmpList[0]) > LeftLit(before), "right to left, drawn from the right");
            Tree.SelectedNode = program;
            Click("Btn_AddSubtitle_Click");
            Expect(box.RightToLeft == RightToLeft.No, "another subtitle's text left to right");
            Tree.SelectedNode = first;
            Expect(box.RightToLeft == RightToLeft.Yes, "the first one's right to left again");
            Click("从右到左ToolStripMenuItem_Click");
            menu.Close();
            Expect(box.RightToLeft == RightToLeft.No && LeftLit(text.BmpList[0]) == LeftLit(before), "left to right again");
        }

        /// <summary>The first column of the picture with a lit pixel.</summary>
        private static int LeftLit(Bitmap bmp)
        {
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    if ((bmp.GetPixel(x, y).ToArgb() & 0xFFFFFF) != 0) return x;
            return bmp.Width;
        }

        /// <summary>The preview's played picture: the first frames are a "starting" note and a black one.</summary>
        private static bool Played(PictureBox picture)
        {
            for (int i = 0; i < 50 && (picture.Image == null || Lit(picture) == 0); i++)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
            return picture.Image != null && Lit(picture) > 0;
        }

        /// <summary>Preview: the program's zones give way to the played picture, then come back.</summary>
        private static void preview()
        {
            TreeNode program = Tree.Nodes[0].Nodes[0];
            PictureBox picture = ((LedProgram)program.Tag).DisplayCtrl;
            // An image-text zone alone plays its items.
            Tree.SelectedNode = program;
            Click("buttonItem5_Click");
            Click("toolStripButtonPreview_Click");
            Expect(Played(picture), "the image-text zone played");
            Click("toolStripButton1_Click");
            Tree.SelectedNode = program;
            Click("buttonItem6_Click");
            Partition clock = (Partition)Tree.SelectedNode.Tag;
            // A subtitle plays in front of the clock: the two pictures are merged.
            Tree.SelectedNode = program;
            Click("Btn_AddSubtitle_Click");
            Click("toolStripButtonPreview_Click");
            Expect(Played(picture) && !clock.DisplayCtrl.Visible, "the played picture");
            Click("toolStripButton1_Click");
            Expect(clock.DisplayCtrl.Visible && picture.Image == null, "the zones back after the stop");
        }

        /// <summary>Preview of an image-text zone of a text and a picture, each shown at once for 3 s:
        /// between the second and the third change of the played picture (black frames aside) one item
        /// is held for its stay time, far more than 1.5 s.</summary>
        private static void stayTime()
        {
            TreeNode program = Tree.Nodes[0].Nodes[0];
            Tree.SelectedNode = program;
            Click("buttonItem5_Click");
            string picture = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap green = new Bitmap(4, 4))
            {
                using (Graphics g = Graphics.FromImage(green)) g.Clear(Color.Lime);
                green.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            }
            typeof(Page_Richview).GetMethod("AddImages", Private).Invoke(Field<Page_Richview>(main, "page_Richview"), new object[] { new[] { picture } });
            foreach (Zone_Richview.ImgTxtItem item in ((Zone_Richview)Tree.SelectedNode.Tag).Items)
                item.effectObj.UIpm = new LEDTypes.EffectUIParam { effectCode = 9, stayTime = 3 };
            Click("toolStripButtonPreview_Click");
            var changes = new List<long>();
            int last = 0;
            Stopwatch clock = Stopwatch.StartNew();
            ((LedProgram)program.Tag).PreviewMgr.Previewing += bmp =>
            {
                int lit = Enumerable.Range(0, bmp.Width * bmp.Height).Count(i => (bmp.GetPixel(i % bmp.Width, i / bmp.Width).ToArgb() & 0xFFFFFF) != 0);
                lock (changes) if (lit != 0 && lit != last) { changes.Add(clock.ElapsedMilliseconds); last = lit; }
            };
            while (changes.Count < 3 && clock.ElapsedMilliseconds < 20000)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
            Click("toolStripButton1_Click");
            lock (changes) Expect(changes.Count >= 3 && changes[2] - changes[1] > 1500, "each item held: changes at " + string.Join(", ", changes));
        }

        /// <summary>Page_Item: a play count chosen on the program's page, then a border switched on
        /// draws round the program.</summary>
        private static void programPage()
        {
            TreeNode program = Tree.Nodes[0].Nodes[0];
            Tree.SelectedNode = program;
            LedProgram led = (LedProgram)program.Tag;
            Page_Item page = (Page_Item)typeof(Form1).GetField("page_Item1", Private).GetValue(main);
            Field<CheckBox>(page, "checkBoxXPlayByCount").Checked = true;
            Field<ComboBox>(page, "comboBoxExPlayCount").SelectedIndex = 4;
            Expect(led.uiParam.playCountMode == PLayCountMode.PlayCount && led.uiParam.playCount == 5, "five plays");
            int lit = Lit(led.DisplayCtrl);
            page.ChkBoxBorderEnabled.Checked = true;
            Application.DoEvents();
            Expect(led.BorderObj.Enabled && Lit(led.DisplayCtrl) > lit, "the border drawn");
        }

        /// <summary>Page_DateTime: the time left out of a date-time zone added from the toolbar,
        /// and the preview draws less.</summary>
        private static void zonePage()
        {
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
            Click("buttonItem6_Click");
            Zone_DateTime zone = (Zone_DateTime)Tree.SelectedNode.Tag;
            Page_DateTime page = (Page_DateTime)typeof(Form1).GetField("page_DateTime1", Private).GetValue(main);
            int lit = Lit(zone.DisplayCtrl);
            Field<CheckBox>(page, "checkBoxXTime").Checked = false;
            Application.DoEvents();
            Expect(!zone.uiParam.showTime && Lit(zone.DisplayCtrl) < lit, "the zone without the time");
            // A second date-time zone with its own time difference keeps it when its page changes it.
            TreeNode first = Tree.SelectedNode;
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
            Click("buttonItem6_Click");
            TreeNode second = Tree.SelectedNode;
            Zone_DateTime other = (Zone_DateTime)second.Tag;
            other.uiParam.jetLagValue = 5;
            Tree.SelectedNode = first;
            Tree.SelectedNode = second;
            Field<CheckBox>(page, "checkBoxXTime").Checked = false;
            Application.DoEvents();
            Expect(!other.uiParam.showTime && other.uiParam.jetLagValue == 5, "the second zone's time difference: " + other.uiParam.jetLagValue);
        }

        /// <summary>Page_SubTitle: the text selected and typed over is red (lit on the board), not
        /// black, in the subtitle's frames sent to the card.</summary>
        private static void typing()
        {
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
            Click("Btn_AddSubtitle_Click");
            Zone_SubTitle zone = (Zone_SubTitle)Tree.SelectedNode.Tag;
            RichTextBox box = (RichTextBox)((Page_SubTitle)typeof(Form1).GetField("page_SubTitle", Private).GetValue(main)).GetRtfCtrls()[0];
            box.Focus();
            box.SelectAll();
            Type(box, "HIJ");
            int red = zone.RtfObj.BmpList.Sum(b => Enumerable.Range(0, b.Width * b.Height).Count(i => b.GetPixel(i % b.Width, i / b.Width).R > 100));
            Expect(box.Text == "HIJ" && red > 0, "red text in the frames: " + red + " lit of " + box.Text);
        }

        /// <summary>A new subtitle and a new image-text zone's text item: the effect box shows the
        /// item's effect (continuous scroll), not the first of the list.</summary>
        private static void newEffect()
        {
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
            Click("Btn_AddSubtitle_Click");
            Effect effect = ((Zone_SubTitle)Tree.SelectedNode.Tag).EffectObj;
            int shown = ((LEDTypes.S_Effects)Field<Page_SubTitle>(main, "page_SubTitle").CboEffect.SelectedItem).effectCode;
            Expect(shown == effect.UIpm.effectCode && shown == 255, "the subtitle's effect shown: " + shown);
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
            Click("buttonItem5_Click");
            Page_Richview page = Field<Page_Richview>(main, "page_Richview");
            effect = ((Zone_Richview.ImgTxtItem)Field<ListBox>(page, "listBox1").SelectedItem).effectObj;
            shown = ((LEDTypes.S_Effects)page.CboEffect.SelectedItem).effectCode;
            Expect(shown == effect.UIpm.effectCode && shown == 255, "the text item's effect shown: " + shown);
        }

        private static void Type(RichTextBox box, string text)
        {
            foreach (char c in text)
            {
                // WM_CHAR, as a key typed into the box
                typeof(Control).GetMethod("WndProc", Private).Invoke(box, new object[] { Message.Create(box.Handle, 0x102, new IntPtr(c), IntPtr.Zero) });
                Application.DoEvents();
            }
        }

        /// <summary>page_backItem: "Background material" with a PNG chosen, then "Background text" with
        /// text typed; each is drawn at once.</summary>
        private static void background()
        {
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
            Click("buttonItemAddBkImage_Click");
            Control zone = ((Partition)Tree.SelectedNode.Tag).DisplayCtrl;
            page_backItem page = Field<page_backItem>(main, "page_backItem1");
            int empty = Lit(zone);
            string png = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "LED-check.png");
            using (Bitmap red = new Bitmap(64, 32, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
                red.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }
            dialogs = form =>
            {
                if (!(form is Frm_SelectMaterial)) return false;
                typeof(Frm_SelectMaterial).GetProperty("SelPath").SetValue(form, png);
                form.DialogResult = DialogResult.OK;
                return true;
            };
            typeof(page_backItem).GetMethod("buttonXAddImage_Click", Private).Invoke(page, new object[] { null, EventArgs.Empty });
            Expect(Lit(zone) > empty, "the picture drawn");
            // the crop box on screen, where Mono paints no 24-bit picture
            PictureBox crop = Field<PictureBox>(page, "pictureBox1");
            for (int i = 0; i < 10; i++, Thread.Sleep(50)) Application.DoEvents();
            using (Bitmap shot = new Bitmap(crop.Width, crop.Height))
            {
                using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(crop.PointToScreen(Point.Empty), Point.Empty, shot.Size);
                Color c = shot.GetPixel(crop.Width / 2, crop.Height / 2);
                Expect(c.R > 200 && c.G < 50, "the crop box showing the picture: " + c);
            }
            typeof(page_backItem).GetMethod("buttonXAddText_Click", Private).Invoke(page, new object[] { null, EventArgs.Empty });
            Type(Field<RichTextBox>(page, "richTextBox1"), "HIJ");
            Expect(Lit(zone) > empty, "the typed text drawn");
        }

        /// <summary>A subtitle's line typed over, saved and opened again: text typed at its end is
        /// added to it, in the text's red.</summary>
        private static void reopenedTyping()
        {
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
            Click("Btn_AddSubtitle_Click");
            RichTextBox box = (RichTextBox)Field<Page_SubTitle>(main, "page_SubTitle").GetRtfCtrls()[0];
            box.Focus();
            // the line's text selected (Home, Shift+End) and typed over
            box.Select(0, box.Lines[0].Length);
            Type(box, "RED TEXT");
            fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "LED-check-" + Guid.NewGuid().ToString("N") + ".proj");
            Click("ToolStripMenuItemSaveAs_Click");
            Click("ToolStripMenuItemNewProj_Click");
            Click("ToolStripMenuItemOpenProj_Click");
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0].Nodes[0];
            box.Focus();
            box.Select("RED TEXT".Length, 0);
            Type(box, " GREEN");
            box.Select(0, 1);
            Expect(box.Text == "RED TEXT GREEN" && box.SelectionColor.ToArgb() == Color.Red.ToArgb(), "the text added to, red: " + box.Text + " " + box.SelectionColor);
            System.IO.File.Delete(fileName);
        }

        /// <summary>Config menu: the check begins behind the password (its dialog closes as if the
        /// password were right); a screen added in Frm_MoreCardConfig and set to serial comes into
        /// the tree with the selected card model, a number of its own and a program.</summary>
        private static void screenAdd()
        {
            int listed = 0;
            dialogs = form =>
            {
                if (form is Frm_PasswordInput)
                {
                    form.DialogResult = DialogResult.OK;
                    return true;
                }
                if (!(form is Frm_MoreCardConfig)) return false;
                typeof(Frm_MoreCardConfig).GetMethod("buttonX3_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty });
                // A second new screen added and deleted again leaves the dialog's list.
                TreeView screens = Field<TreeView>(form, "treeView1");
                typeof(Frm_MoreCardConfig).GetMethod("buttonX3_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty });
                screens.SelectedNode = screens.Nodes[2];
                typeof(Frm_MoreCardConfig).GetMethod("buttonXDelScreen_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty });
                listed = screens.Nodes.Count;
                // The new screen selected, serial chosen in its communication box's popup (CommunicationSelect).
                screens.SelectedNode = screens.Nodes[screens.Nodes.Count - 1];
                PopupControl.Popup tip = Field<PopupControl.Popup>(form, "commuSelectTip");
                tip.Show(Field<Control>(form, "textBoxXCommunication"), 0, 0);
                Field<ComboBox>(Field<CommunicationSelect>(form, "commuSelectForm"), "comboBoxCommunication").SelectedItem = LEDTypes.CommunicationType.SerialPort;
                tip.Close();
                form.Close();
                return true;
            };
            Click("多屏设置ToolStripMenuItem_Click");
            Expect(listed == 2, "the deleted new screen gone from the dialog's list: " + listed);
            LedScreen first = (LedScreen)Tree.Nodes[0].Tag;
            LedScreen added = Tree.Nodes.Count == 2 ? (LedScreen)Tree.Nodes[1].Tag : null;
            Expect(added != null && added.LimitInfo.wlpName == first.LimitInfo.wlpName && added.uiParam.extensionNum != first.uiParam.extensionNum
                && Tree.Nodes[1].Nodes.Count == 1 && Tree.Nodes[1].Nodes[0].Tag is LedProgram && added.uiParam.communication == LEDTypes.CommunicationType.SerialPort,
                "the new serial screen with a program");
        }

        /// <summary>The image-text page's grid button: in Frm_Grid (over the stand-in of its native
        /// control Grid.dll) a column added, cells 20 wide, thick green lines, all cells merged; the
        /// item's picture is the grid's lines. Opened again from the list (LoadFile) and split, the
        /// same grid shows its inner lines.</summary>
        private static void grid()
        {
            ListBox list = AddGrid();
            var item = (Zone_Richview.ImgTxtItem)list.SelectedItem;
            var bmp = (Bitmap)item.obj;
            Expect(item.itemType == ImgTxtItemType.GridFile && bmp.Width == 4 * 20 && bmp.Height == 3 * 50, "a grid of 4 by 3 cells of 20 by 50");
            Expect(bmp.GetPixel(2, 75).ToArgb() == Color.Lime.ToArgb() && bmp.GetPixel(41, 75).ToArgb() == Color.Black.ToArgb(), "thick green lines round the merged cells");
            gridEdit = frm => Field<ToolStripButton>(frm, "toolStripButtonSplitCells").PerformClick();
            typeof(Page_Richview).GetMethod("listBox1_DoubleClick", Private).Invoke(Field<Page_Richview>(main, "page_Richview"), new object[] { null, EventArgs.Empty });
            bmp = (Bitmap)((Zone_Richview.ImgTxtItem)list.SelectedItem).obj;
            Expect(bmp.Width == 80 && bmp.Height == 150 && bmp.GetPixel(41, 75).ToArgb() == Color.Lime.ToArgb() && bmp.GetPixel(44, 75).ToArgb() == Color.Black.ToArgb(), "the grid opened again, split");
        }

        /// <summary>A project with that grid saved as a file and opened again after the temp folder
        /// is emptied (as at a start): the grid opened from the list is the saved one, merged.</summary>
        private static void gridProject()
        {
            ListBox list = AddGrid();
            fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "LED-check-" + Guid.NewGuid().ToString("N") + ".proj");
            Click("ToolStripMenuItemSaveAs_Click");
            Click("ToolStripMenuItemNewProj_Click");
            typeof(Form1).GetMethod("InitDirs", Private).Invoke(main, null);
            Click("ToolStripMenuItemOpenProj_Click");
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0].Nodes[0];
            list.SelectedIndex = list.Items.Count - 1;
            gridEdit = frm => { };
            typeof(Page_Richview).GetMethod("listBox1_DoubleClick", Private).Invoke(Field<Page_Richview>(main, "page_Richview"), new object[] { null, EventArgs.Empty });
            var bmp = (Bitmap)((Zone_Richview.ImgTxtItem)list.SelectedItem).obj;
            Expect(bmp.Width == 80 && bmp.Height == 150 && bmp.GetPixel(41, 75).ToArgb() == Color.Black.ToArgb(), "the saved grid, merged: " + bmp.Size);
            System.IO.File.Delete(fileName);
        }

        private static Action<Frm_Grid> gridEdit;

        /// <summary>An image-text zone added and a grid made on its page: a column added, cells 20
        /// wide, thick green lines, all cells merged. Gives the page's item list.</summary>
        private static ListBox AddGrid()
        {
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
            Click("buttonItem5_Click");
            Page_Richview page = Field<Page_Richview>(main, "page_Richview");
            dialogs = form =>
            {
                if (!(form is Frm_Grid) || !Field<bool>(form, "shown") || gridEdit == null) return form is Frm_Grid;
                gridEdit((Frm_Grid)form);
                gridEdit = null;
                form.Close();
                return true;
            };
            gridEdit = frm =>
            {
                Field<ToolStripButton>(frm, "toolStripButtonAddColumn").PerformClick();
                Field<ToolStripComboBox>(frm, "toolStripComboBoxCellWidth").Text = "20";
                Field<ToolStripMenuItem>(frm, "粗ToolStripMenuItem").PerformClick();
                Field<ColorComboBox>(frm, "colorPickerButton1").SelectedColor = Color.Lime;
                Field<ToolStripButton>(frm, "toolStripButtonMergeCells").PerformClick();
            };
            typeof(Page_Richview).GetMethod("buttonXAddGrid_Click", Private).Invoke(page, new object[] { null, EventArgs.Empty });
            return Field<ListBox>(page, "listBox1");
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>The checks the handlers make: no program selected adds nothing; the default
        /// screen takes a background, a screen twice as tall is over the card's background limit
        /// (LedScreen.CanAddBackground); a zone too small for its content stops Send.</summary>
        private static void limits()
        {
            Tree.SelectedNode = Tree.Nodes[0];
            int zones = Tree.Nodes[0].Nodes[0].Nodes.Count;
            Click("Btn_AddSubtitle_Click");
            Expect(Tree.Nodes[0].Nodes[0].Nodes.Count == zones, "no zone without a program");
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
            Click("buttonItemAddBkImage_Click");
            Expect(Tree.Nodes[0].Nodes[0].Nodes.Count == ++zones && Tree.SelectedNode.Tag is Zone_Background && messages.Count == 0, "the background added: " + string.Join(" | ", messages));
            ((LedScreen)Tree.Nodes[0].Tag).uiParam.height *= 2;
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
            Click("buttonItemAddBkImage_Click");
            Expect(Tree.Nodes[0].Nodes[0].Nodes.Count == zones && messages.Count == 1
                && messages[0] == LEDTools.Tools.xmlLang.SelectSingleNode("descendant::Message")["CannotAddBackground"].InnerText, "the background refused");
            ((LedScreen)Tree.Nodes[0].Tag).uiParam.height /= 2;
            // Send refuses a count-up zone too narrow for its numbers (SizeValid), naming it.
            Click("buttonItemAddCountingUp_Click");
            Partition counter = (Partition)Tree.SelectedNode.Tag;
            counter.Width = 8;
            Application.DoEvents();
            bool sent = false;
            dialogs = form =>
            {
                if (!(form is Frm_send)) return false;
                sent = true;
                form.Close();
                return true;
            };
            Click("ToolStripMenuItemSend_Click_1");
            Expect(!sent && messages.Count == 2 && messages[1].Contains(Tree.SelectedNode.Text), "the send refused for the narrow zone");
        }
    }
}
