using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using LEDEntity;

namespace LED.Tests
{
    /// <summary>
    /// The start: Form1 made as Program.Main makes it and initialised as MainFormBackgroundInitor
    /// does (Form1.Init on the form's thread), from the data files beside the program (cfg.cpf,
    /// MultiLanguage.xml, Language/*.xml, dft.pj). The program finds them through
    /// Application.StartupPath, which is the test host's folder inside the runner, so the check runs
    /// in a process of its own started from the output folder (this assembly's Main).
    /// </summary>
    [TestFixture]
    public class StartTests
    {
        [Test]
        public void MainWindowStartsWithAScreenAProgramAndThePages()
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "LED.Tests.exe")
            {
                WorkingDirectory = TestContext.CurrentContext.TestDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process check = Process.Start(info))
            {
                string output = check.StandardOutput.ReadToEnd();
                Assert.IsTrue(check.WaitForExit(120000));
                Assert.AreEqual(0, check.ExitCode, output);
            }
        }

        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        [STAThread]
        public static int Main()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Form1 form = new Form1();
            try
            {
                IntPtr handle = form.Handle;
                form.Invoke((Action)Delegate.CreateDelegate(typeof(Action), form, typeof(Form1).GetMethod("Init", Private)));

                TreeView tree = (TreeView)typeof(Form1).GetField("treeView1", Private).GetValue(form);
                Expect(tree.Nodes.Count > 0 && tree.Nodes[0].Tag is LedScreen, "a screen in the tree");
                Expect(tree.Nodes[0].Nodes.Count > 0 && tree.Nodes[0].Nodes[0].Tag is LedProgram, "a program under the screen");
                foreach (string page in new[] { "page_Screen1", "page_Item1", "page_backItem1", "page_SubTitle", "page_Richview",
                    "page_DateTime1", "page_Dial1", "page_Canlender1", "page_staticTxt1", "page_Movie1", "page_countTime1",
                    "page_DownTime1", "page_Humiture1" })
                {
                    Control control = (Control)typeof(Form1).GetField(page, Private).GetValue(form);
                    Expect(control != null && control.FindForm() == form, page + " on the window");
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return 1;
            }
            finally
            {
                form.Dispose();
            }
        }

        private static void Expect(bool condition, string what)
        {
            if (!condition) throw new Exception("expected " + what);
        }
    }
}
