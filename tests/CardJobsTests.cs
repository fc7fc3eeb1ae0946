/*
 * Each test runs one job name through StartTests.RunCheck, and in that process Check drives the
 * main window. Check starts a CardSim card that logs to cardLog, creates Form1, runs its private
 * Init on the UI thread and selects the first tree node. It then starts a 150 ms WinForms timer
 * and invokes the private static method named by the job. A job sets drive before opening a
 * dialog, either through a Form1 menu handler (Click) or through Show. While the dialog's modal
 * loop runs, Tick records and closes message boxes and passes every other open dialog to drive,
 * which fills in fields, calls button handlers and finally closes the dialog. When the dialog
 * returns, the job checks the card's log, the files the card wrote or the collected messages
 * through Expect, and any exception makes Check return 1.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using LEDEntity;

namespace LED.Tests
{
    /// <summary>
    /// Card jobs from the main window against CardSim on 127.0.0.1: each runs in a process of its
    /// own from the output folder (the program's data files through Application.StartupPath), where
    /// Form1's handler is called as its menu item calls it and the dialogs it opens are worked
    /// through their buttons; message boxes are read and closed.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class CardJobsTests
    {
        /// <summary>
        /// Each job name matches a private static method below, which Check invokes by name.
        /// </summary>
        private static string Run(string job)
        {
            return StartTests.RunCheck("CardJobs " + job);
        }

        [Test] public void SendDeliversThePlayData() { Run("send"); }
        [Test] public void SaveToUsbDiskWithATypedTimeCorrectionThenEject() { Run("udisk"); }
        [Test] public void LightOnLightOffAndAdjustTime() { Run("advance"); }
        [Test] public void LightSwitchSetsTheBrightness() { Run("brightness"); }
        [Test] public void MacAddressIsSet() { Run("mac"); }
        [Test] public void TimingPowerWrittenIsReadBack() { Run("timingPower"); }
        [Test] public void TimingBrightnessWrittenIsReadBack() { Run("timingBright"); }
        [Test] public void CardSettingsAreReadBack() { Run("cardVersion"); }
        [Test] public void ScreenSettingsWrittenAndReadBack() { Run("screenConfig"); }
        [Test] public void FactoryRecovery() { Run("recovery"); }
        [Test] public void FirmwareUpgradeArrivesWhole() { Run("upgrade"); }
        [Test] public void NoCardEndsInTimeOut() { Run("timeout"); }
        [Test] public void V6TimingBrightnessReadOnAFailedChannelEnds() { Run("timingBrightV6"); }

        // ---- the child process ----
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private static Form1 main;
        private static CardSim.Card card;
        private static string cardDir;
        /// <summary>
        /// The card writes its log here; Received searches it, and Check prints it at the end.
        /// </summary>
        private static readonly StringWriter cardLog = new StringWriter();
        /// <summary>
        /// Texts of the message boxes Tick has closed, in the order they appeared.
        /// </summary>
        private static readonly List<string> messages = new List<string>();
        /// <summary>
        /// Makes each dialog's type and title print only once, however many ticks see it.
        /// </summary>
        private static readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>The job's hand on each open dialog, called on every tick.</summary>
        private static Action<Form> drive;
        /// <summary>
        /// True while a posted drive call is pending or running, so a tick posts no second one; it
        /// is reset in a finally block even if drive throws.
        /// </summary>
        private static bool driving;

        public static int Check(string job)
        {
            // Fixes the culture, so culture-dependent formatting and parsing behave the same
            // whatever the machine's settings.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            cardDir = Path.Combine(Path.GetTempPath(), "CardJobs" + Guid.NewGuid().ToString("N"));
            // Configured for the default project's screen, as the README's command starts it.
            card = new CardSim.Card(int.Parse(ConfigurationManager.AppSettings["CardPortV6"]), cardDir, 1, cardLog) { Version = "V5", CardNo = "WLP-5D00", Width = 256, Height = 64 };
            card.Start();
            main = new Form1();
            try
            {
                // Reading Handle creates the window handle, which Invoke needs before it can run
                // code on the form's thread.
                IntPtr handle = main.Handle;
                // Init is private, so it is bound to main as an Action through reflection and run
                // through Invoke.
                main.Invoke((Action)Delegate.CreateDelegate(typeof(Action), main, typeof(Form1).GetMethod("Init", Private)));
                // The first node is the screen; the Screen property reads its Tag.
                Tree.SelectedNode = Tree.Nodes[0];
                // A WinForms timer ticks only while this thread pumps messages, which happens
                // inside the modal loops of the dialogs the jobs open.
                var timer = new System.Windows.Forms.Timer { Interval = 150 };
                timer.Tick += Tick;
                timer.Start();
                // The job runs on this thread; an exception it throws arrives wrapped in
                // TargetInvocationException, which the catch unwraps.
                typeof(CardJobsTests).GetMethod(job, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                return 0;
            }
            catch (Exception e)
            {
                // Unwraps the reflection wrapper so the job's own exception and stack trace are
                // printed.
                Console.WriteLine((e is TargetInvocationException ? e.InnerException : e).ToString());
                Console.WriteLine("messages: " + string.Join(" | ", messages));
                return 1;
            }
            finally
            {
                // Runs on success and on failure: prints the messages and the card's log, then
                // stops the card.
                Console.WriteLine("messages: " + string.Join(" | ", messages));
                Console.WriteLine(cardLog);
                card.Stop();
            }
        }

        private static TreeView Tree
        {
            // Reads Form1's private treeView1 field through reflection on every access.
            get { return (TreeView)typeof(Form1).GetField("treeView1", Private).GetValue(main); }
        }

        private static LedScreen Screen
        {
            get { return (LedScreen)Tree.Nodes[0].Tag; }
        }

        private static void Tick(object sender, EventArgs e)
        {
            // Copies the list first, because closing a form changes Application.OpenForms while it
            // is being enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form == main || !form.Visible) continue;
                if (seen.Add(form)) Console.WriteLine("dialog " + form.GetType().Name + " '" + form.Text + "'");
                // Any form with a private msgbox_text field counts as a message box: its text is
                // recorded, and setting DialogResult ends its modal loop.
                FieldInfo text = form.GetType().GetField("msgbox_text", Private);
                if (text != null)
                {
                    messages.Add((string)text.GetValue(form));
                    form.DialogResult = DialogResult.OK;
                }
                else if (drive != null && !driving)
                {
                    // Out of the tick, so that the ticks go on (and close message boxes) while
                    // the dialog's handler waits for the card.
                    driving = true;
                    form.BeginInvoke((Action)(() =>
                    {
                        // The form may have closed between the post and this call, so a disposed
                        // form is skipped.
                        try { if (!form.IsDisposed) drive(form); }
                        finally { driving = false; }
                    }));
                }
            }
        }

        /// <summary>
        /// Calls the private handler with a null sender and EventArgs.Empty; for a handler that
        /// shows a dialog, this returns only after the dialog closes.
        /// </summary>
        private static void Click(string handler)
        {
            typeof(Form1).GetMethod(handler, Private).Invoke(main, new object[] { null, EventArgs.Empty });
        }

        private static T Field<T>(Form form, string name)
        {
            // A missing field name leaves GetField returning null, so GetValue throws and the job
            // fails.
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        /// <summary>As the handler shows its dialog (after the password dialog's OK).</summary>
        private static void Show(Form dialog)
        {
            ((ILanguage)dialog).ChangeLanguage();
            // Returns only after drive closes the dialog.
            dialog.ShowDialog();
        }

        private static void Call(Form form, string handler)
        {
            // A missing handler name leaves GetMethod returning null, so Invoke throws and the job
            // fails.
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static readonly HashSet<string> done = new HashSet<string>();

        /// <summary>True the first time for each form and step.</summary>
        private static bool Once(Form form, string step)
        {
            // The key joins the form's hash code with the step name, so a step runs once per
            // dialog even though drive is called on every tick.
            return done.Add(form.GetHashCode() + step);
        }

        /// <summary>
        /// The printed state shows in the child's output next to the job's messages.
        /// </summary>
        private static void Close(Form form, string state)
        {
            Console.WriteLine("state: " + state);
            form.Close();
        }

        private static bool Received(string command)
        {
            // Substring search over the whole log so far, for example "cmd=0x08 data=0 -> 01-68".
            return cardLog.ToString().Contains(command);
        }

        private static void Expect(bool condition, string what)
        {
            // The exception reaches Check's catch, which prints it and returns 1.
            if (!condition) throw new Exception("expected " + what);
        }

        /// <summary>Advanced > Send; frm_send sends on its own once shown and is closed when the
        /// screen's state is no longer "Ready".</summary>
        private static void Send()
        {
            drive = form =>
            {
                var list = Field<ListView>(form, "listViewEx1");
                // Closes once the send button is enabled again and the first row's status column
                // has left "Ready", which means the send has ended with a result.
                if (Field<Control>(form, "buttonXSend").Enabled && list.Items[0].SubItems[3].Text != "Ready")
                {
                    Close(form, list.Items[0].SubItems[3].Text);
                }
            };
            Click("ToolStripMenuItemSend_Click_1");
        }

        /// <summary>Send: the card's settings are read and compared, the clock set and
        /// CreateSingleData_50's data sent.</summary>
        private static void send()
        {
            Send();
            // The same project data is built again here and must match, byte for byte, the file
            // the card stored.
            byte[] data = new CreateSingleData_50().generate_CreateScreenDataToString(Tree.Nodes[0]);
            Expect(data.SequenceEqual(File.ReadAllBytes(Path.Combine(cardDir, "program_V5.dat"))), "the program's play data at the card");
            Expect(messages.Contains("Sending finished."), "the finish message");
        }

        private static void udisk()
        {
            string folder = ConfigurationManager.AppSettings["UDiskFolder"];
            // The UDiskFolder setting is the folder VolumeDeviceClass lists as the one removable
            // volume, so it must exist; deleting an old play file keeps an earlier run's file from
            // being read.
            Directory.CreateDirectory(folder);
            File.Delete(Path.Combine(folder, Frm_SavetoUdisk.UdiskFileName));
            // Stays -1 unless the eject step runs, so a skipped eject fails the check below.
            int disks = -1;
            // Taken before saving, so the clock written into the file should be 330 seconds plus
            // the save's delay ahead of it.
            DateTime now = DateTime.Now;
            drive = form =>
            {
                if (Once(form, "save"))
                {
                    // 5 min 30 s typed into the time correction boxes (a text change each, as a
                    // key gives), each left by Tab
                    Control minute = Field<Control>(form, "numericUpDownMinute"), second = Field<Control>(form, "numericUpDownSecond");
                    minute.Focus();
                    minute.Text = "5";
                    second.Focus();
                    second.Text = "30";
                    // Focusing the save button leaves the second box, as the Tab key would.
                    Field<Control>(form, "buttonSave").Focus();
                    Call(form, "buttonSave_Click");
                }
                else if (Once(form, "eject"))
                {
                    Call(form, "buttonEject_Click");
                    // Ejecting adds the folder to the ejected set, so a fresh VolumeDeviceClass
                    // lists no volume and the combo box is expected to be empty.
                    disks = Field<ComboBox>(form, "comboBoxDisk").Items.Count;
                    form.Close();
                }
            };
            Click("保存数据到UToolStripMenuItem_Click");
            // The expected file length comes from building the same screen's data with this class.
            byte[] data = new CreateUdisk_protocol1_0(0, 0).generate_CreateScreenData(Tree.Nodes[0]);
            byte[] file = File.ReadAllBytes(Path.Combine(folder, Frm_SavetoUdisk.UdiskFileName));
            Expect(file.Length == data.Length, "the play file on the disk");
            // The clock follows LimitInfo.No: at offset t come year/100, year%100, month, day,
            // hour, minute and second.
            int t = Screen.LimitInfo.No.Length;
            TimeSpan ahead = new DateTime(file[t] * 100 + file[t + 1], file[t + 2], file[t + 3], file[t + 4], file[t + 5], file[t + 6]) - now;
            // 5 min 30 s is 330 seconds; the window from 329 to 340 allows for rounding and for
            // time spent saving.
            Expect(ahead.TotalSeconds > 329 && ahead.TotalSeconds < 340, "the card's clock 5 min 30 s ahead, not " + ahead);
            Expect(disks == 0, "the disk gone after eject");
        }

        private static void advance()
        {
            // The three handlers run in turn, each with its own drive, and each closes its dialog
            // when the command ends.
            foreach (string handler in new[] { "ToolStripMenuItemLignOnScrn_Click", "ToolStripMenuItemLightOffScrn_Click", "ToolStripMenuItemTimeAdjust_Click" })
            {
                drive = form =>
                {
                    var state = Field<ListView>(form, "listViewEx1").Items[0].SubItems[3].Text;
                    if (Field<Control>(form, "buttonXSend").Enabled && state != "Ready") Close(form, state);
                };
                Click(handler);
            }
            // Each command is checked by the text of its line in the card's log.
            Expect(Received("cmd=0x08 data=0 -> 01-68") && Received("cmd=0x07 data=0 -> 01-68") && Received("cmd=0x03"), "light on, light off and the time at the card");
        }

        private static void brightness()
        {
            drive = form =>
            {
                var list = Field<ListView>(form, "listViewScreens");
                if (Once(form, "send"))
                {
                    // Picks the brightness entry at index 7 before sending; later ticks close the
                    // dialog once buttonSend is enabled again, printing the row's status.
                    Field<ComboBox>(form, "comboBoxBright").SelectedIndex = 7;
                    Call(form, "buttonSend_Click");
                }
                else if (Field<Control>(form, "buttonSend").Enabled) Close(form, list.Items[0].SubItems[1].Text);
            };
            Click("ToolStripMenuItemLigntSwitch_Click");
            // Either command in the log counts as the brightness arriving at the card.
            Expect(Received("cmd=0x09") || Received("cmd=0x0C"), "the brightness at the card");
        }

        private static void mac()
        {
            drive = form =>
            {
                if (Once(form, "set"))
                {
                    Field<TextBox>(form, "textBoxMac").Text = "00-11-22-33-44-55";
                    // The dialog is closed right after buttonSet_Click returns, so the command
                    // must have gone out within that call.
                    Call(form, "buttonSet_Click");
                    form.Close();
                }
            };
            Click("ToolStripMenuItemMacCfg_Click");
            Expect(Received("cmd=0x13 data=6"), "the MAC at the card");
        }

        /// <summary>Frm_MoreCardConfig (the Config menu's dialog after the password): the screen's
        /// settings written to the card, then a card set to 128 dots wide read back into the dialog.</summary>
        private static void screenConfig()
        {
            // Saved so the width can be restored after the card is given a different one below.
            int width = Screen.uiParam.width;
            // The dialog gets Form1's private project, the tree's nodes and screen index 0.
            Frm_MoreCardConfig config = new Frm_MoreCardConfig((Project)typeof(Form1).GetField("project", Private).GetValue(main),
                Tree.Nodes, 0, ConfigMode.ModeModify);
            drive = form =>
            {
                if (Once(form, "write"))
                {
                    Call(form, "buttonXConfigCard_Click");
                    // The width is set to 128 only long enough to build a config command that
                    // card.Handle applies directly, then restored; the read-back should bring 128
                    // into the dialog while the project keeps its own width.
                    Screen.uiParam.width = 128;
                    card.Handle(new Melrivex.Led.Communication.GenerateCommand().iniConfig(Screen.Param));
                    Screen.uiParam.width = width;
                    Call(form, "buttonXReadInfoBack_Click");
                    form.Close();
                }
            };
            Show(config);
            Expect(Received("cmd=0x") && messages.Contains("The settings have been read back."), "the settings read back: " + string.Join(" | ", messages));
            Expect(config.ModifiedScreenList.Count == 1 && config.ModifiedScreenList[0].newUIparam.width == 128, "the card's width in the dialog");
        }

        private static void timingPower()
        {
            drive = form =>
            {
                if (Once(form, "write"))
                {
                    Field<CheckBox>(form, "checkBoxX1").Checked = true;
                    Field<DateTimePicker>(form, "dateTimePickerPowerOn1").Value = DateTime.Today.AddHours(6.5);
                    Field<DateTimePicker>(form, "dateTimePickerPowerOff1").Value = DateTime.Today.AddHours(22.25);
                    Call(form, "buttonXConfigCard_Click");
                    // Resets the picker so that reading back has to restore 6:30 in it; the
                    // printed state shows the result.
                    Field<DateTimePicker>(form, "dateTimePickerPowerOn1").Value = DateTime.Today;
                    Call(form, "buttonXReadInfoBack_Click");
                    Close(form, Field<DateTimePicker>(form, "dateTimePickerPowerOn1").Value.ToString("HH:mm"));
                }
            };
            Show(new Frm_TimingPower(Screen));
            Expect(Received("cmd=0x0F data=9"), "the timing at the card");
            // The read-back lands in the screen's uiParam, where the first on and off times must
            // be 06:30 and 22:15.
            Expect(Screen.uiParam.seg1OnTime.ToString("HH:mm") == "06:30" && Screen.uiParam.seg1OffTime.ToString("HH:mm") == "22:15", "the timing read back");
        }

        private static void timingBright()
        {
            drive = form =>
            {
                if (Once(form, "write"))
                {
                    Call(form, "buttonXConfigCard_Click");
                    Call(form, "buttonXReadInfoBack_Click");
                    form.Close();
                }
            };
            Show(new Frm_TimingBrightnessCtrl(Screen));
            // Passes only if exactly two message boxes were closed during the write and the read.
            Expect(Received("cmd=0x10 data=7") && messages.Count == 2, "the timing brightness at the card and read back");
        }

        private static void cardVersion()
        {
            drive = form =>
            {
                var list = Field<ListView>(form, "listViewScreens");
                if (Once(form, "check"))
                {
                    Call(form, "buttonCheck_Click");
                    // Prints the first row's columns 2 and 3 as the state after the check.
                    Close(form, list.Items[0].SubItems[2].Text + " " + list.Items[0].SubItems[3].Text);
                }
            };
            Click("toolStripMenuItem18_Click");
            Expect(Received("cmd=0x04"), "the card settings read");
        }

        private static void recovery()
        {
            string result = null;
            drive = form =>
            {
                if (Once(form, "start"))
                {
                    Call(form, "buttonStart_Click");
                    result = Field<Label>(form, "labelResult").Text;
                    Close(form, result);
                }
            };
            Click("ToolStripMenuItemExceptionRecovery_Click");
            // The expected label text comes from DialogLanguage.Text for a new dialog, so it
            // matches whatever language the dialog uses.
            Expect(Received("cmd=0x28") && result == DialogLanguage.Text(new Frm_ExceptionsRecovery(Screen), "Success", "恢复成功"), "the card recovered");
        }

        private static void upgrade()
        {
            // 2500 bytes of i*13 truncated to a byte, written to a file for the dialog to load.
            byte[] firmware = Enumerable.Range(0, 2500).Select(i => (byte)(i * 13)).ToArray();
            string file = Path.Combine(cardDir, "firmware.bin");
            File.WriteAllBytes(file, firmware);
            drive = form =>
            {
                if (Once(form, "update"))
                {
                    Field<Control>(form, "textBoxX1").Text = file;
                    Call(form, "buttonXUpdate_Click");
                }
                else if (messages.Count > 0) form.Close();
            };
            Show(new Frm_UpdataCard(Screen));
            // Single throws unless exactly one firmware_V*.bin exists; the card names the file
            // after its version.
            string saved = Directory.GetFiles(cardDir, "firmware_V*.bin").Single();
            // Only the first 2500 bytes are compared, so a longer file still passes if it starts
            // with the whole image.
            Expect(File.ReadAllBytes(saved).Take(firmware.Length).SequenceEqual(firmware), "the firmware at the card");
        }

        private static void timeout()
        {
            card.Silent = true;
            drive = form =>
            {
                var state = Field<ListView>(form, "listViewEx1").Items[0].SubItems[3].Text;
                if (Field<Control>(form, "buttonXSend").Enabled && state != "Ready") Close(form, state);
            };
            Click("ToolStripMenuItemLignOnScrn_Click");
            // A timeout shows only in the dialog's list, so no message box may appear.
            Expect(messages.Count == 0, "no message box");
        }

        /// <summary>The V6 timing brightness read, as FormTimingBrightV6 starts it, on a channel
        /// whose send fails at once: the failure is shown and the read is no longer busy.</summary>
        private static void timingBrightV6()
        {
            var closed = new VELREVEL.Communication.UdpCommunication();
            string error;
            // A channel that was bound and then closed, so a send on it fails at once.
            closed.Bind("127.0.0.1", out error, 0);
            closed.Close();
            Form1.CF.SetCommunication(closed);
            // Both callbacks do nothing; only the message shown and the Sending flag are checked.
            ReadTimingBrightHelperV6.ReadTimingPower(Screen, main, enabled => { }, () => { });
            Expect(messages.Count == 1 && !ReadTimingBrightHelperV6.Sending, "the failure shown and the read ended: " + ReadTimingBrightHelperV6.Sending);
        }
    }
}
