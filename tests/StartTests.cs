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
    /// Each run starts as on a new machine: the program's data folder (Tools.GetConfigFileDir, under
    /// LocalApplicationData: XDG_DATA_HOME under Mono) is a new one, which the checks' processes inherit.
    /// </summary>
    [SetUpFixture]
    public class NewDataFolder
    {
        [OneTimeSetUp]
        public void Make()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "LED.Tests" + Guid.NewGuid().ToString("N")));
        }
    }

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
            RunCheck("");
        }

        /// <summary>
        /// Runs this assembly's Main with the arguments in a process of its own, from the output
        /// folder, and returns what it printed. The verdict is the check's last line: Mono may still
        /// fail while tearing the windows down after it.
        /// </summary>
        internal static string RunCheck(string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "LED.Tests.exe " + arguments)
            {
                WorkingDirectory = TestContext.CurrentContext.TestDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process check = Process.Start(info))
            {
                var output = check.StandardOutput.ReadToEndAsync();
                if (!check.WaitForExit(180000))
                {
                    check.Kill();
                }
                StringAssert.Contains(Passed, output.Result);
                return output.Result;
            }
        }

        private const string Passed = "CHECK PASSED";

        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        [STAThread]
        public static int Main(string[] args)
        {
            int result = args.Length == 2 && args[0] == "CardJobs" ? CardJobsTests.Check(args[1])
                : args.Length == 2 && args[0] == "MainWindow" ? MainWindowJobsTests.Check(args[1])
                : args.Length == 3 && args[1] == "download.xml" ? WifiUpdateGridTests.Restart()
                : CheckStart();
            Console.WriteLine(result == 0 ? Passed : "CHECK FAILED");
            Console.Out.Flush();
            return result;
        }

        private static int CheckStart()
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
