/*
 * Runs the Wi-Fi settings dialog for an LED screen and the request chains behind it. Each static
 * helper copies the screen, a UI control and its callbacks into static fields. It then sends
 * requests through the shared Form1.CF object and subscribes a one-shot handler to the matching
 * completion event. Most chains first read the card's Wi-Fi user password and check it with
 * MainTools.CheckWifiUserPswValid before sending the real command; FindWifiUserPsw sends its
 * command directly. Every chain ends by closing communication on the screen, and handlers touch
 * the UI only through ctrl.Invoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VELREVEL.CardFunctions;
using System.Drawing;
using QuaraTro;
using System.Text;
using System.Linq;
using VELREVEL.CardFunctions;
using VELREVEL.Common;
using LEDEntity;

namespace LED
{
    /// <summary>
    /// Sends a timing-power payload to the screen once the user-password check passes. All state is
    /// static, so a second call before completion replaces the screen, control, callback and data
    /// that the pending handlers will use.
    /// </summary>
    static class TimingPowerHelperV6
    {
        private static LedScreen screen;
        private static Control ctrl;
        private static Action<bool> enableBtnProc;
        private static byte[] data;
        /// <summary>
        /// Backing field for Sending: true from the start of a run until OnFinished clears it.
        /// </summary>
        private static bool sending = false;

        public static bool Sending
        {
            get { return sending; }
            private set { sending = value; }
        }

        /// <summary>
        /// Entry point: stores the arguments, marks the run as sending and starts the password
        /// read. The TimingPower request itself is sent only from CF_ReadWifiUserPswCompleted, and
        /// only when the password checks out.
        /// </summary>
        public static void TimingPower(LedScreen screen, Control ctrl, Action<bool> enableBtnProc, byte[] data)
        {
            TimingPowerHelperV6.screen = screen;
            TimingPowerHelperV6.ctrl = ctrl;
            TimingPowerHelperV6.enableBtnProc = enableBtnProc;
            TimingPowerHelperV6.data = data;

            Sending = true;
            ReadUserPsw();
        }

        static void ReadUserPsw()
        {
            // Subscribe before sending so the completion is not missed; the handler removes itself
            // when it runs.
            Form1.CF.ReadWifiUserPswCompleted += CF_ReadWifiUserPswCompleted;
            Form1.CF.ReadWifiUserPsw(screen.Fj);
        }

        static void TimingPower()
        {
            // Second step of the chain, reached only after a valid password; communication is
            // still open from the first step.
            Form1.CF.TimingPowerCompleted += new Action<LedCommunicationResultArgs>(CF_TimingPowerCompleted);
            Form1.CF.TimingPower(screen.Fj, data);
        }

        static void CF_TimingPowerCompleted(LedCommunicationResultArgs obj)
        {
            // Unsubscribe first because Form1.CF is shared. A handler left attached would run
            // again on later completions, once for each leftover subscription.
            Form1.CF.TimingPowerCompleted -= CF_TimingPowerCompleted;
            bool updateUI = true;
            // An Exception result skips the message and the button re-enable. Ok and every other
            // result show the device's text and re-enable.
            switch (obj.Result)
            {
                case LedCommunicationResult.Exception:
                    updateUI = false;
                    break;
                case LedCommunicationResult.Ok:
                default:
                    // Invoke runs the delegate on the thread that owns ctrl and waits for it to
                    // finish, so message boxes and control changes happen on the UI thread.
                    ctrl.Invoke(new Action<string>(MainTools.ShowMessage), obj.ResultData.Text);
                    ctrl.Invoke(enableBtnProc, true);
                    break;
            }
            OnFinished(updateUI);
        }

        /// <summary>
        /// Common tail for every terminal path: clears Sending, re-enables the caller's button only
        /// when updateUI is true, and closes communication. The error text from the close is
        /// discarded.
        /// </summary>
        static void OnFinished(bool updateUI)
        {
            Sending = false;
            if (updateUI)
            {
                ctrl.Invoke(enableBtnProc, true);
            }
            string Text;
            MainTools.CloseCommunication(screen, out Text);
        }
        static void CF_ReadWifiUserPswCompleted(LedCommunicationResultArgs obj)
        {
            Form1.CF.ReadWifiUserPswCompleted -= CF_ReadWifiUserPswCompleted;

            bool updateUI = true;
            switch (obj.Result)
            {
                case LedCommunicationResult.Ok:
                    {
                        // Compares the password bytes read from the card against the screen.
                        bool valid = MainTools.CheckWifiUserPswValid(screen, obj.ResultData.Data);
                        if (!valid)
                        {
                            ctrl.Invoke(new Action<string>(MainTools.ShowMessage), Form1.GetXmlString("InvalidUserPsw"));
                        }
                        else
                        {
                            // Returning here skips OnFinished, so communication stays open for the
                            // follow-up request; that request's handler finishes the run.
                            TimingPower();
                            return;
                        }
                    }
                    break;
                // Exception: no message, and the caller's button is left disabled because updateUI
                // is false.
                case LedCommunicationResult.Exception:
                    updateUI = false;
                    break;
                default:
                    // Any other failure shows the localized ReadUserPsw prefix followed by the
                    // device's text.
                    ctrl.Invoke(new Action<string>(MainTools.ShowMessage), Form1.GetXmlString("ReadUserPsw") + obj.ResultData.Text);
                    break;
            }
            OnFinished(updateUI);
        }


    }
    /// <summary>
    /// Reads the four timing-power slots from the card into the screen object after the password
    /// check, then refreshes the dialog through screenToUIProc. It follows the same static-state,
    /// one-shot-handler pattern as TimingPowerHelperV6.
    /// </summary>
    static class ReadTimingPowerHelperV6
    {
        private static LedScreen screen;
        private static Control ctrl;
        private static Action<bool> enableBtnProc;
        /// <summary>
        /// Invoked on ctrl's thread after a successful parse to copy the new screen values into the
        /// controls.
        /// </summary>
        private static VELREVEL.Common.Action screenToUIProc;

        private static bool sending = false;

        public static bool Sending
        {
            get { return sending; }
            private set { sending = value; }
        }

        /// <summary>
        /// Entry point: stores the arguments, marks the run as sending and starts the password
        /// read; ReadTimingPower is sent only after a valid password.
        /// </summary>
        public static void ReadTimingPower(LedScreen screen, Control ctrl, Action<bool> enableBtnProc, VELREVEL.Common.Action screenToUIProc)
        {
            ReadTimingPowerHelperV6.screen = screen;
            ReadTimingPowerHelperV6.ctrl = ctrl;
            ReadTimingPowerHelperV6.enableBtnProc = enableBtnProc;
            ReadTimingPowerHelperV6.screenToUIProc = screenToUIProc;

            Sending = true;
            ReadUserPsw();
        }

        static void ReadTimingPower()
        {
            Form1.CF.ReadTimingPowerCompleted += new Action<LedCommunicationResultArgs>(CF_ReadTimingPowerCompleted);
            Form1.CF.ReadTimingPower(screen.Fj);
        }

        static void ReadUserPsw()
        {
            Form1.CF.ReadWifiUserPswCompleted += CF_ReadWifiUserPswCompleted;
            Form1.CF.ReadWifiUserPsw(screen.Fj);
        }

        static void OnFinished(bool updateUI)
        {
            Sending = false;
            if (updateUI)
            {
                ctrl.Invoke(enableBtnProc, true);
            }
            string Text;
            MainTools.CloseCommunication(screen, out Text);
        }
        static void CF_ReadTimingPowerCompleted(LedCommunicationResultArgs obj)
        {
            // Unsubscribe first so the shared event does not call this handler again on a later
            // read.
            Form1.CF.ReadTimingPowerCompleted -= CF_ReadTimingPowerCompleted;

            bool updateUI = true;
            switch (obj.Result)
            {
                case LedCommunicationResult.Ok:
                    {
                        // Each of the four slots has an enable flag and a PowerOn/PowerOff pair,
                        // all decoded from the response bytes in one call.
                        bool TimingPowerEnabled1, TimingPowerEnabled2, TimingPowerEnabled3, TimingPowerEnabled4;
                        DateTime PowerOn1, PowerOff1, PowerOn2, PowerOff2, PowerOn3, PowerOff3, PowerOn4, PowerOff4;
                        try
                        {
                            // Parsing fills locals first, so if FromTimingPowerData throws, screen
                            // keeps all of its previous values.
                            VELREVEL.CmdV6.CmdHelperV6.FromTimingPowerData(obj.ResultData.Data, out TimingPowerEnabled1, out TimingPowerEnabled2, out TimingPowerEnabled3, out TimingPowerEnabled4, out PowerOn1, out PowerOff1, out PowerOn2, out PowerOff2, out PowerOn3, out PowerOff3, out PowerOn4, out PowerOff4);
                            screen.TimingPowerEnabled1 = TimingPowerEnabled1;
                            screen.TimingPowerEnabled2 = TimingPowerEnabled2;
                            screen.TimingPowerEnabled3 = TimingPowerEnabled3;
                            screen.TimingPowerEnabled4 = TimingPowerEnabled4;
                            screen.PowerOn1 = PowerOn1;
                            screen.PowerOff1 = PowerOff1;
                            screen.PowerOn2 = PowerOn2;
                            screen.PowerOff2 = PowerOff2;
                            screen.PowerOn3 = PowerOn3;
                            screen.PowerOff3 = PowerOff3;
                            screen.PowerOn4 = PowerOn4;
                            screen.PowerOff4 = PowerOff4;
                        }
                        catch (Exception ex)
                        {
                            // Parse failure: the message includes the exception text. The run
                            // finishes with the button re-enabled, and the return skips the
                            // success message and the UI refresh.
                            ctrl.Invoke(new Action<string>(MainTools.ShowMessage), Form1.GetXmlString("FailParseTimingPowerData") + ex);
                            OnFinished(updateUI);
                            return;
                        }
                        ctrl.Invoke(new Action<string>(MainTools.ShowMessage), obj.ResultData.Text);
                        // Runs only after all twelve values are stored, so the refresh sees one
                        // consistent set.
                        ctrl.Invoke(screenToUIProc);
                    }
                    break;
                case LedCommunicationResult.Exception:
                    updateUI = false;
                    break;
                default:
                    // Non-Ok, non-Exception results show only the device's text, and the screen is
                    // left unchanged.
                    ctrl.Invoke(new Action<string>(MainTools.ShowMessage), obj.ResultData.Text);
                    break;
            }
            OnFinished(updateUI);
        }
        static void CF_ReadWifiUserPswCompleted(LedCommunicationResultArgs obj)
        {
            // Unsubscribe first: several helpers listen on ReadWifiUserPswCompleted, and a
            // leftover handler would react to another helper's read.
            Form1.CF.ReadWifiUserPswCompleted -= CF_ReadWifiUserPswCompleted;

            bool updateUI = true;
            switch (obj.Result)
            {
                case LedCommunicationResult.Ok:
                    {
                        bool valid = MainTools.CheckWifiUserPswValid(screen, obj.ResultData.Data);
                        if (!valid)
                        {
                            ctrl.Invoke(new Action<string>(MainTools.ShowMessage), Form1.GetXmlString("InvalidUserPsw"));
                        }
                        else
                        {
                            // Returning keeps communication open for the read request;
                            // CF_ReadTimingPowerCompleted calls OnFinished.
                            ReadTimingPower();
                            return;
                        }
                    }
                    break;
                case LedCommunicationResult.Exception:
                    updateUI = false;
                    break;
                default:
                    ctrl.Invoke(new Action<string>(MainTools.ShowMessage), Form1.GetXmlString("ReadUserPsw") + obj.ResultData.Text);
                    break;
            }
            OnFinished(updateUI);
        }
    }
    /// <summary>
    /// Dialog with a Wi-Fi name page (tabPage1) and a user-password page (tabPage3). Each button
    /// opens communication, starts a helper chain and disables the whole form until the helper
    /// calls EnableForm(true).
    /// </summary>
    public class FormWifiCfg : Form
    {
        /// <summary>
        /// Supplied by the caller; edits to textBox4 are written straight back to its UserPsw.
        /// </summary>
        private LedScreen screen;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TextBox textBox2;
        private TextBox textBox1;
        private Label label2;
        private Label label1;
        private TextBox textBox3;
        private TextBox textBox4;
        private Label label3;
        private Label label4;
        private Button button1;
        private Button button2;
        private Button button3;
        private Label label5;
        private PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;

        public FormWifiCfg(LedScreen screen)
        {
            InitializeComponent();
            QuaraTro.ResourceHelper.ApplyResource(this);
            // Only the Chinese and English labels swap the help image; any other label keeps the
            // find_back image set in InitializeComponent.
            switch (Form1.MultiLanguage.LanguageLabel)
            {
                case "Chinese":
                    pictureBox1.Image = Properties.Resources.找回密码说明;
                    break;
                case "English":
                    pictureBox1.Image = Properties.Resources.find_back;
                    break;
            }
            button1.Click += new EventHandler(ChangeWifiName);
            button2.Click += new EventHandler(ChangeWifiUserPsw);
            button3.Click += new EventHandler(FindUsrPsw);
            this.screen = screen;
            // textBox4 is filled before RegisterEvent, so this initial assignment does not fire
            // UserPswChanged.
            textBox4.Text = screen.UserPsw;
            textBox1.Text = Form1.WifiMgr.ConnectedWifiNameList;
            RegisterEvent();
            // Runs the validator once so button1 and label5 match the empty name box. Length 0 is
            // not 3, so button1 starts disabled and WifiNameError1 is shown.
            WifiNameInputChanged(null, null);
        }

        private void RegisterEvent()
        {
            textBox2.TextChanged += new EventHandler(WifiNameInputChanged);
            textBox4.TextChanged += new EventHandler(UserPswChanged);
        }

        /// <summary>
        /// Enables button1 only for valid input; a null error clears label5.
        /// </summary>
        private void WifiNameInputChanged(object sender, EventArgs e)
        {
            string error;
            button1.Enabled = CheckWifiNameInput(out error);
            label5.Text = error;
        }

        /// <summary>
        /// The name must be exactly three ASCII letters or digits. For example, "A1b" passes with a
        /// null error, "AB" fails the length test with WifiNameError1, and "A-1" stops at '-' with
        /// WifiNameError2.
        /// </summary>
        private bool CheckWifiNameInput(out string error)
        {
            error = null;
            int len = 3;
            bool pass = textBox2.Text.Length == len;
            if (!pass)
            {
                error = Form1.GetXmlString("WifiNameError1");
            }
            else
            {
                string valid_chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
                char ch;
                foreach (var c in textBox2.Text)
                {
                    ch = c;
                    pass = valid_chars.Contains(ch.ToString());
                    if (!pass)
                    {
                        error = Form1.GetXmlString("WifiNameError2");
                        // The first bad character ends the scan, leaving pass false.
                        break;
                    }
                }
            }
            return pass;
        }

        void FindUsrPsw(object sender, EventArgs e)
        {
            string Text;
            // If communication cannot be opened, the text is shown and the form stays enabled with
            // no request started.
            if (!MainTools.InitCommunication(screen, out Text))
            {
                MessageBox.Show(Text);
                return;
            }
            // The found password goes to SetCurrentUserPsw(string), and the form is re-enabled
            // through EnableForm.
            FindWifiUserPsw.FindUserPsw(screen, this, EnableForm, SetCurrentUserPsw);
            EnableForm(false);
        }

        void UserPswChanged(object sender, EventArgs e)
        {
            // Every edit, including programmatic ones from either SetCurrentUserPsw overload, is
            // copied to screen.UserPsw.
            screen.UserPsw = textBox4.Text;
        }

        void ChangeWifiUserPsw(object sender, EventArgs e)
        {
            string Text;
            if (!MainTools.InitCommunication(screen, out Text))
            {
                MessageBox.Show(Text);
                return;
            }
            // textBox3 holds the new password, sent as UTF-7 bytes. On Ok, the parameterless
            // SetCurrentUserPsw copies it into textBox4.
            ChangeWifiPsw.ChangeUserPsw(screen, this, EnableForm, GetWifiData(textBox3.Text), SetCurrentUserPsw);
            EnableForm(false);
        }
        void ChangeWifiName(object sender, EventArgs e)
        {
            string Text;
            if (!MainTools.InitCommunication(screen, out Text))
            {
                MessageBox.Show(Text);
                return;
            }
            // The name bytes come from BITools.GetWifiName, which combines the three-character
            // input with the WifiNamePrefix app setting.
            ChangeWifiNameHelperV6.ChangeWifiName(screen, this, EnableForm, VELREVEL.Common.BITools.GetWifiName(this.textBox2.Text, VELREVEL.Common.BITools.GetAppSetting("WifiNamePrefix")));
            EnableForm(false);
        }

        /// <summary>
        /// UTF-7 keeps ASCII letters and digits as one byte each, so "ab1" gives 0x61 0x62 0x31;
        /// other characters become a +...- base64 run.
        /// </summary>
        private byte[] WifiStrToBts(string data)
        {
            return Encoding.UTF7.GetBytes(data);
        }

        /// <summary>
        /// Produces the same bytes as WifiStrToBts, passed through a List into a new array.
        /// </summary>
        private byte[] GetWifiData(string data)
        {
            List<byte> source = new List<byte>();
            source.AddRange(Encoding.UTF7.GetBytes(data));
            byte[] arr = source.ToArray<byte>();
            return arr;
        }

        /// <summary>
        /// Passed to the helpers as enableBtnProc; they invoke it with true when a run ends without
        /// an Exception result.
        /// </summary>
        private void EnableForm(bool flag)
        {
            this.Enabled = flag;
        }

        /// <summary>
        /// Overload taken as Action&lt;string&gt; by FindWifiUserPsw. Setting textBox4 fires
        /// UserPswChanged, which updates screen.UserPsw.
        /// </summary>
        private void SetCurrentUserPsw(string psw)
        {
            textBox4.Text = psw;
        }

        /// <summary>
        /// Parameterless overload passed to ChangeWifiPsw as setCurrentPsw. After a successful
        /// change, textBox4, and through UserPswChanged also screen.UserPsw, hold the new password.
        /// </summary>
        private void SetCurrentUserPsw()
        {
            this.textBox4.Text = this.textBox3.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. ApplyResources loads each control's localized layout and text
        /// from the form's resources, keyed by control name; pictureBox1 gets find_back as its
        /// default image.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWifiCfg));
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.label5 = new Label();
            this.button1 = new Button();
            this.textBox2 = new TextBox();
            this.textBox1 = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.tabPage2 = new TabPage();
            this.tabPage3 = new TabPage();
            this.pictureBox1 = new PictureBox();
            this.button3 = new Button();
            this.button2 = new Button();
            this.textBox3 = new TextBox();
            this.textBox4 = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.textBox2);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = Color.Red;
            this.label5.Name = "label5";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Controls.Add(this.pictureBox1);
            this.tabPage3.Controls.Add(this.button3);
            this.tabPage3.Controls.Add(this.button2);
            this.tabPage3.Controls.Add(this.textBox3);
            this.tabPage3.Controls.Add(this.textBox4);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = Properties.Resources.find_back;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // textBox3
            // 
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            // 
            // textBox4
            // 
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.Name = "textBox4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // FormWifiCfg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWifiCfg";
            this.ShowInTaskbar = false;
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Checks the user password, then sends ChangeWifiName with the prepared name bytes. Unlike the
    /// timing helpers, each handler finishes the run inline instead of through an OnFinished
    /// method.
    /// </summary>
    static class ChangeWifiNameHelperV6
    {
        private static LedScreen screen;
        private static Control ctrl;
        private static Action<bool> enableBtnProc;
        private static byte[] data;
        private static bool sending = false;

        public static bool Sending
        {
            get { return sending; }
            private set { sending = value; }
        }

        /// <summary>
        /// Stores the arguments and starts the password read; the name request follows only after a
        /// valid password.
        /// </summary>
        public static void ChangeWifiName(LedScreen screen, Control ctrl, Action<bool> enableBtnProc, byte[] data)
        {
            ChangeWifiNameHelperV6.screen = screen;
            ChangeWifiNameHelperV6.ctrl = ctrl;
            ChangeWifiNameHelperV6.enableBtnProc = enableBtnProc;
            ChangeWifiNameHelperV6.data = data;

            ReadUserPsw();
            sending = true;
        }

        static void ReadUserPsw()
        {
            Form1.CF.ReadWifiUserPswCompleted += CF_ReadWifiUserPswCompleted;
            Form1.CF.ReadWifiUserPsw(screen.Fj);
        }

        static void ChangeWifiName()
        {
            Form1.CF.ChangeWifiNameCompleted += new Action<LedCommunicationResultArgs>(CF_ChangeWifiNameCompleted);
            Form1.CF.ChangeWifiName(screen.Fj, data);
        }

        static void CF_ChangeWifiNameCompleted(LedCommunicationResultArgs obj)
        {
            Form1.CF.ChangeWifiNameCompleted -= CF_ChangeWifiNameCompleted;

            // Exception: no message and no re-enable. Ok and all other results show the device's
            // text and re-enable. Communication is closed in every case.
            switch (obj.Result)
            {
                case LedCommunicationResult.Exception:
                    break;
                case LedCommunicationResult.Ok:
                default:
                    ctrl.Invoke(new Action<string>(MainTools.ShowMessage), obj.ResultData.Text);
                    ctrl.Invoke(enableBtnProc, true);
                    break;
            }
            string Text;
            MainTools.CloseCommunication(screen, out Text);
        }
        static void CF_ReadWifiUserPswCompleted(LedCommunicationResultArgs obj)
        {
            Form1.CF.ReadWifiUserPswCompleted -= CF_ReadWifiUserPswCompleted;

            bool updateUI = true;
            switch (obj.Result)
            {
                case LedCommunicationResult.Ok:
                    {
                        bool valid = MainTools.CheckWifiUserPswValid(screen, obj.ResultData.Data);
                        if (!valid)
                        {
                            ctrl.Invoke(new Action<string>(MainTools.ShowMessage), Form1.GetXmlString("InvalidUserPsw"));
                        }
                        else
                        {
                            // Returning keeps communication open; CF_ChangeWifiNameCompleted
                            // closes it.
                            ChangeWifiName();
                            return;
                        }
                    }
                    break;
                case LedCommunicationResult.Exception:
                    updateUI = false;
                    break;
                default:
                    ctrl.Invoke(new Action<string>(MainTools.ShowMessage), Form1.GetXmlString("ReadUserPsw") + obj.ResultData.Text);
                    break;
            }
            // Inline tail: re-enable unless the result was Exception, clear sending, then close
            // communication.
            if (updateUI)
            {
                ctrl.Invoke(enableBtnProc, true);
            }
            sending = false;
            string Text;
            MainTools.CloseCommunication(screen, out Text);
        }
    }
    /// <summary>
    /// Requests the stored user password from the card with no prior password check, and passes the
    /// decoded string to screenToUI.
    /// </summary>
    static class FindWifiUserPsw
    {
        private static LedScreen screen;
        private static Control ctrl;
        private static Action<bool> enableBtnProc;
        private static Action<string> screenToUI;

        private static bool sending = false;

        public static bool Sending
        {
            get { return sending; }
            private set { sending = value; }
        }

        public static void FindUserPsw(LedScreen screen, Control ctrl, Action<bool> enableBtnProc, Action<string> screenToUI)
        {
            FindWifiUserPsw.screen = screen;
            FindWifiUserPsw.ctrl = ctrl;
            FindWifiUserPsw.enableBtnProc = enableBtnProc;
            FindWifiUserPsw.screenToUI = screenToUI;

            // Subscribe before sending; the handler unsubscribes itself so the next request does
            // not trigger it twice.
            Form1.CF.FindWifiUserPswCompleted += new Action<LedCommunicationResultArgs>(CF_FindWifiUserPswCompleted);
            Form1.CF.FindWifiUserPsw(screen.Fj);
        }

        static void CF_FindWifiUserPswCompleted(LedCommunicationResultArgs obj)
        {
            Form1.CF.FindWifiUserPswCompleted -= CF_FindWifiUserPswCompleted;

            bool updateUI = true;
            switch (obj.Result)
            {
                case LedCommunicationResult.Ok:
                    // BITools.GetWifiStr turns the response bytes into the string placed in
                    // textBox4.
                    ctrl.Invoke(screenToUI, VELREVEL.Common.BITools.GetWifiStr(obj.ResultData.Data));
                    break;
                case LedCommunicationResult.Exception:
                    updateUI = false;
                    break;
            }
            // Every non-Exception result, Ok included, shows the device's text and re-enables the
            // form; only Ok also updates the password box.
            if (updateUI)
            {
                ctrl.Invoke(new Action<string>(MainTools.ShowMessage), obj.ResultData.Text);
                ctrl.Invoke(enableBtnProc, true);
            }
            string Text;
            MainTools.CloseCommunication(screen, out Text);
        }
    }
    /// <summary>
    /// Checks the user password, then sends the new user password bytes. On Ok it runs
    /// setCurrentPsw so the dialog adopts the new value.
    /// </summary>
    static class ChangeWifiPsw
    {
        private static LedScreen screen;
        private static Control ctrl;
        private static Action<bool> enableBtnProc;
        private static VELREVEL.Common.Action setCurrentPsw;
        private static byte[] data;

        private static bool sending = false;

        public static bool Sending
        {
            get { return sending; }
            private set { sending = value; }
        }

        /// <summary>
        /// Stores the arguments, including the new-password bytes, and starts the password read.
        /// </summary>
        public static void ChangeUserPsw(LedScreen screen, Control ctrl, Action<bool> enableBtnProc, byte[] data, VELREVEL.Common.Action setCurrentPsw)
        {
            ChangeWifiPsw.screen = screen;
            ChangeWifiPsw.ctrl = ctrl;
            ChangeWifiPsw.enableBtnProc = enableBtnProc;
            ChangeWifiPsw.data = data;
            ChangeWifiPsw.setCurrentPsw = setCurrentPsw;

            ReadUserPsw();
        }

        static void ReadUserPsw()
        {
            Form1.CF.ReadWifiUserPswCompleted += CF_ReadWifiUserPswCompleted;
            Form1.CF.ReadWifiUserPsw(screen.Fj);
        }

        static void ChangeUserPsw()
        {
            Form1.CF.ChangeWifiUserPswCompleted += new Action<LedCommunicationResultArgs>(CF_ChangeWifiUserPswCompleted);
            Form1.CF.ChangeWifiUserPsw(screen.Fj, data);
        }

        static void CF_ReadWifiUserPswCompleted(LedCommunicationResultArgs obj)
        {
            Form1.CF.ReadWifiUserPswCompleted -= CF_ReadWifiUserPswCompleted;

            bool updateUI = true;
            switch (obj.Result)
            {
                case LedCommunicationResult.Ok:
                    {
                        bool valid = MainTools.CheckWifiUserPswValid(screen, obj.ResultData.Data);
                        if (!valid)
                        {
                            ctrl.Invoke(new Action<string>(MainTools.ShowMessage), Form1.GetXmlString("InvalidUserPsw"));
                        }
                        else
                        {
                            // Returning keeps communication open for the change request, whose
                            // handler closes it.
                            ChangeUserPsw();
                            return;
                        }
                    }
                    break;
                case LedCommunicationResult.Exception:
                    updateUI = false;
                    break;
                default:
                    ctrl.Invoke(new Action<string>(MainTools.ShowMessage), Form1.GetXmlString("ReadUserPsw") + obj.ResultData.Text);
                    break;
            }
            // Terminal paths of the check: re-enable unless Exception, clear sending, then close
            // communication.
            if (updateUI)
            {
                ctrl.Invoke(enableBtnProc, true);
            }
            sending = false;
            string Text;
            MainTools.CloseCommunication(screen, out Text);
        }

        static void CF_ChangeWifiUserPswCompleted(LedCommunicationResultArgs obj)
        {
            Form1.CF.ChangeWifiUserPswCompleted -= CF_ChangeWifiUserPswCompleted;

            bool updateUI = true;
            switch (obj.Result)
            {
                case LedCommunicationResult.Ok:
                    // Runs only on Ok, so the dialog's current password changes only when the card
                    // accepted the change.
                    ctrl.Invoke(setCurrentPsw);
                    break;
                case LedCommunicationResult.Exception:
                    updateUI = false;
                    break;
            }
            // Any non-Exception result shows the device's text and re-enables the form.
            if (updateUI)
            {
                ctrl.Invoke(new Action<string>(MainTools.ShowMessage), obj.ResultData.Text);
                ctrl.Invoke(enableBtnProc, true);
            }
            string Text;
            MainTools.CloseCommunication(screen, out Text);
        }
    }
}
