/*
 * Edits four time-of-day switch-on and switch-off periods of an LED screen, each with its own
 * checkbox, and exchanges them with the control card. The constructor copies the screen's stored
 * values into the checkbox and picker pairs. Save copies them back and runs on every write and on
 * every close attempt with valid input. Writing validates with InputValid, saves, subscribes to
 * the completion event and starts CommonTimingPower, which is handed GetTimingPowerData to build
 * the payload for the card version it finds. Reading starts CommonReadTimingPower, whose handler
 * copies the card's periods into the screen and then refreshes the pickers. The sending flag and
 * EnableBtn link each start to its completion handler: a transfer sets them, the handler clears
 * them, and closing or a second transfer is blocked in between.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LEDEntity;
using DevComponents.DotNetBar;
using LEDTypes;
using VELREVEL.Communication;
using VELREVEL.CardFunctions;
using VELREVEL.Common;
using VELREVEL.CmdV6;
using VELREVEL.CmdV5;

namespace LED
{
    /// <summary>
    /// The LedScreen given to the constructor is changed in place. Each write, each close attempt
    /// with valid input and each successful read store into it, and there is no path that discards
    /// edits.
    /// </summary>
    public class FormTimingPowerV6 : Form,ILanguage
    {
        /// <summary>
        /// Shared with the caller and the bridge between the UI and the card commands.
        /// GetTimingPowerData reads the periods from here, not from the pickers.
        /// </summary>
        private readonly LedScreen screen;
        /// <summary>
        /// Set on the UI thread when a read or write starts and cleared by that transfer's
        /// completion handler. The closing handler checks it.
        /// </summary>
        private bool sending = false;
        private DevComponents.DotNetBar.ButtonX buttonXReadInfoBack;
        private DevComponents.DotNetBar.ButtonX buttonXConfigCard;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.DateTimePicker dateTimePickerPowerOff2;
        private System.Windows.Forms.DateTimePicker dateTimePickerPowerOn2;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private CheckBox checkBox1;
        private DateTimePicker dateTimePickerPowerOff1;
        private DateTimePicker dateTimePickerPowerOn1;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX18;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.DateTimePicker dateTimePickerPowerOff4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.DateTimePicker dateTimePickerPowerOff3;
        private System.Windows.Forms.DateTimePicker dateTimePickerPowerOn4;
        private System.Windows.Forms.DateTimePicker dateTimePickerPowerOn3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Called once at the end of the constructor, after the controls are loaded. Each checkbox
        /// gets the same handler because any click re-applies the enabled state of all four pairs.
        /// </summary>
        private void RegisterEvents()
        {
            this.checkBox1.Click += CheckBoxClicked;
            this.checkBox2.Click += CheckBoxClicked;
            this.checkBox3.Click += CheckBoxClicked;
            this.checkBox4.Click += CheckBoxClicked;
            this.buttonXReadInfoBack.Click += ReadClick;
            this.buttonXConfigCard.Click += WriteClick;
            // Close handling is wired here with the other handlers, so it only becomes active
            // after the constructor has filled the controls.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_TimingPowerV6_FormClosing);
        }
        /// <summary>
        /// A pair of pickers is editable only while its period checkbox is ticked.
        /// </summary>
        private void EnableControls()
        {
            dateTimePickerPowerOff1.Enabled =
            dateTimePickerPowerOn1.Enabled = checkBox1.Checked;
            dateTimePickerPowerOff2.Enabled =
            dateTimePickerPowerOn2.Enabled = checkBox2.Checked;
            dateTimePickerPowerOff3.Enabled =
            dateTimePickerPowerOn3.Enabled = checkBox3.Checked;
            dateTimePickerPowerOff4.Enabled =
            dateTimePickerPowerOn4.Enabled = checkBox4.Checked;
        }
        /// <summary>
        /// Closing is cancelled while a transfer is pending or the input is invalid. Valid input is
        /// saved into the screen on every close attempt, including one cancelled for a pending
        /// transfer.
        /// </summary>
        private void Form_TimingPowerV6_FormClosing(object sender, FormClosingEventArgs e)
        {
            // There is no return here, so the validity check below still runs. With a pending
            // transfer and invalid input both messages appear. With valid input the values are
            // still saved, even though the close is cancelled.
            if (this.sending)
            {
                MessageBox.Show(Form1.GetXmlString("WaitForComm"));
                e.Cancel = true;
            }
            if (!this.InputValid())
            {
                MessageBox.Show(Form1.GetXmlString("InvalidTimingPower"));
                e.Cancel = true;
            }
            else
                Save();
        }

        /// <summary>
        /// Copies all four flags and all eight times, including those of unchecked periods, so a
        /// period's times survive being switched off. Each time is stored with the date part the
        /// picker holds.
        /// </summary>
        private void Save()
        {
            screen.TimingPowerEnabled1 = checkBox1.Checked;
            screen.TimingPowerEnabled2 = checkBox2.Checked;
            screen.TimingPowerEnabled3 = checkBox3.Checked;
            screen.TimingPowerEnabled4 = checkBox4.Checked;
            screen.PowerOn1 = this.dateTimePickerPowerOn1.Value;
            screen.PowerOff1 = this.dateTimePickerPowerOff1.Value;
            screen.PowerOn2 = this.dateTimePickerPowerOn2.Value;
            screen.PowerOff2 = this.dateTimePickerPowerOff2.Value;
            screen.PowerOn3 = this.dateTimePickerPowerOn3.Value;
            screen.PowerOff3 = this.dateTimePickerPowerOff3.Value;
            screen.PowerOn4 = this.dateTimePickerPowerOn4.Value;
            screen.PowerOff4 = this.dateTimePickerPowerOff4.Value;
        }
        /// <summary>
        /// One checked period for InputValid: begin is the switch-on time and end the switch-off
        /// time.
        /// </summary>
        private struct DtPare
        {
            public DateTime begin;
            public DateTime end;
        };
        /// <summary>
        /// Collects only the checked periods, in slot order, and checks each has on not after off
        /// and ends strictly before the next checked one begins. With none checked the list is
        /// empty and the input counts as valid. Only the time of day is compared; the date part
        /// is ignored.
        /// </summary>
        private bool InputValid()
        {
            // Skipping unchecked slots makes checked slots adjacent across gaps. With only slots 1
            // and 3 checked, slot 1's off time is compared with slot 3's on time.
            List<DtPare> l = new List<DtPare>();
            // d is a struct, so each Add stores a copy, and reusing d for the next slot leaves
            // earlier entries unchanged. Both fields are assigned before each Add, which C#
            // requires before a struct local is used.
            DtPare d;
            if (this.checkBox1.Checked)
            {
                d.begin = this.dateTimePickerPowerOn1.Value;
                d.end = this.dateTimePickerPowerOff1.Value;
                l.Add(d);
            }
            if (this.checkBox2.Checked)
            {
                d.begin = this.dateTimePickerPowerOn2.Value;
                d.end = this.dateTimePickerPowerOff2.Value;
                l.Add(d);
            }
            if (this.checkBox3.Checked)
            {
                d.begin = this.dateTimePickerPowerOn3.Value;
                d.end = this.dateTimePickerPowerOff3.Value;
                l.Add(d);
            }
            if (this.checkBox4.Checked)
            {
                d.begin = this.dateTimePickerPowerOn4.Value;
                d.end = this.dateTimePickerPowerOff4.Value;
                l.Add(d);
            }
            // Only neighbours in slot order are compared, so the periods must be entered in
            // ascending order. For example, 08:00–12:00 then 12:00–18:00 fails because 12:00 >=
            // 12:00, while 08:00–11:59 then 12:00–18:00 passes.
            for (int i = 0; i < l.Count; i++)
            {
                // Equal on and off times pass this test; only an off time earlier than the on time
                // is rejected.
                if (l[i].begin.TimeOfDay > l[i].end.TimeOfDay)
                    return false;
                // Nothing wraps around past midnight. A period such as 22:00–02:00 already fails
                // the test above, because 22:00 > 02:00. The last checked period has no successor
                // and gets only that test.
                if (i + 1 < l.Count)
                    if (l[i].end.TimeOfDay >= l[i + 1].begin.TimeOfDay)
                        return false;
            }
            // Also reached with an empty list, so an all-unchecked form is valid and can be saved
            // and written.
            return true;
        }

        /// <summary>
        /// Click fires on user clicks; setting Checked from code does not raise it, so the
        /// screen-to-UI methods call EnableControls themselves.
        /// </summary>
        private void CheckBoxClicked(object sender, EventArgs e)
        {
            EnableControls();
        }
        #region ILanguage 成员

        /// <summary>
        /// Left empty, so the form's text comes only from the resources applied in the constructor.
        /// </summary>
        public void ChangeLanguage()
        {
        }

        #endregion
        /// <summary>
        /// The controls are filled from the screen before EnableCtrl so that each pair of pickers
        /// matches its loaded checkbox, and events are wired last.
        /// </summary>
        public FormTimingPowerV6(LedScreen screen)
        {
            InitializeComponent();
            QuaraTro.ResourceHelper.ApplyResource(this);
            // Assigned before UIparamtoControls because that method reads screen. In the other
            // order it would dereference a null field.
            this.screen = screen;
            UIparamtoControls();
            EnableCtrl();
            RegisterEvents();
            // With transparent serial port communication the read and write buttons are hidden, so
            // only local saving on close is possible.
            if (this.screen.Communication == CommunicationType.TransparentSerialPort)
            {
                this.buttonXConfigCard.Visible = this.buttonXReadInfoBack.Visible = false;
            }
        }
        /// <summary>
        /// Has the same effect as EnableControls. The constructor uses this one, while the checkbox
        /// handler and the read refresh use the other.
        /// </summary>
        private void EnableCtrl()
        {
            this.dateTimePickerPowerOff1.Enabled = this.dateTimePickerPowerOn1.Enabled = checkBox1.Checked;
            this.dateTimePickerPowerOff2.Enabled = this.dateTimePickerPowerOn2.Enabled = checkBox2.Checked;
            this.dateTimePickerPowerOff3.Enabled = this.dateTimePickerPowerOn3.Enabled = checkBox3.Checked;
            this.dateTimePickerPowerOff4.Enabled = this.dateTimePickerPowerOn4.Enabled = checkBox4.Checked;
        }
        /// <summary>
        /// With invalid input nothing is saved and only the message appears. With valid input the
        /// periods are saved before communication is even attempted, so they stay saved if setup
        /// fails.
        /// </summary>
        void WriteClick(object sender, EventArgs e)
        {
            if (InputValid())
            {
                // Save must run before sending because GetTimingPowerData reads the periods from
                // the screen settings, not from the pickers.
                Save();
                string result;
                VELREVEL.Communication.CommunicationBase commBase;
                // On failure result holds the text shown in the else branch. No handler is
                // subscribed, sending stays false and the buttons stay enabled.
                if (MainTools.InitCommunication(this.screen, out result, out commBase))
                {
                    VELREVEL.CardFunctions.CardVersionHelper.SetCommunication(commBase);
                    // Subscribe before starting the call so the completion is not missed; the
                    // handler removes itself when it runs.
                    VELREVEL.CardFunctions.CommonCardFunctions.CommonTimingPowerComplete += CommonCardFunctions_CommonTimingPowerComplete;
                    // Blocks closing the form until the completion handler clears it.
                    this.sending = true;
                    // GetTimingPowerData is passed as a method, not called here. It is invoked
                    // later with the card version, after Save has filled the screen.
                    CommonCardFunctions.CommonTimingPower(this.screen.Fj, GetTimingPowerData);
                    // The completion handler re-enables the buttons, but only while the form is
                    // visible.
                    this.EnableBtn(false);
                }
                else
                    MessageBox.Show(result);
            }
            else
                MessageBox.Show(Form1.GetXmlString("InvalidTimingPower"));
        }
        /// <summary>
        /// Called back with the detected card version. V5 cards get the whole screen configuration
        /// from GetCfg, V6 cards get a block built from the four periods, and any other version
        /// gets null.
        /// </summary>
        private byte[] GetTimingPowerData(VELREVEL.Common.CardVersion ver)
        {
            switch (ver)
            {
                case CardVersion.V5:
                    return this.screen.GetCfg(ver);
                case CardVersion.V6:
                    // Periods whose checkbox is off are still sent with their saved times, just
                    // with their enable flags false.
                    return VELREVEL.CmdV6.CmdHelperV6.GetTimingPowerData(
                        screen.TimingPowerEnabled1,
                        screen.TimingPowerEnabled2,
                        screen.TimingPowerEnabled3,
                        screen.TimingPowerEnabled4,
                        screen.PowerOn1,
                        screen.PowerOff1,
                        screen.PowerOn2,
                        screen.PowerOff2,
                        screen.PowerOn3,
                        screen.PowerOff3,
                        screen.PowerOn4,
                        screen.PowerOff4);
            } 
            return null;
        }

        /// <summary>
        /// Clears the pending state and reports the outcome. result starts as the version-read
        /// error and is replaced by the write result text only when the version was read.
        /// </summary>
        private void CommonCardFunctions_CommonTimingPowerComplete(CommonWriteDataCompleteArgs obj)
        {
            // Removing the handler here keeps one subscription per started write, so the next
            // WriteClick does not add a second copy that would run twice.
            CommonCardFunctions.CommonTimingPowerComplete -= CommonCardFunctions_CommonTimingPowerComplete;
            this.sending = false;
            string result = obj.ReadVersionErrorMsg;
            // WriteDataResult is read only when the version was read. On a failed version read the
            // error text is reported instead.
            if (obj.ReadVersionResult)
            {
                result = obj.WriteDataResult.ResultData.Text;
            }
            // The callback may arrive off the UI thread, so UI work goes through Invoke, and only
            // while the form is visible.
            if (this.Visible)
                this.Invoke((VELREVEL.Common.Action)delegate
                {
                    MessageBox.Show(result);
                    this.EnableBtn(true);
                });
        }
        /// <summary>
        /// Starts an asynchronous read. The buttons stay disabled and closing stays blocked until
        /// the read completion handler runs.
        /// </summary>
        void ReadClick(object sender, EventArgs e)
        {
            string result;
            VELREVEL.Communication.CommunicationBase commBase;
            if (MainTools.InitCommunication(this.screen, out result, out commBase))
            {
                VELREVEL.CardFunctions.CardVersionHelper.SetCommunication(commBase);
                // This follows the write path. The read completion handler, not this method,
                // clears sending and restores the buttons.
                VELREVEL.CardFunctions.CommonCardFunctions.CommonReadTimingPowerComplete += CommonCardFunctions_CommonReadTimingPowerComplete;
                this.sending = true;
                CommonCardFunctions.CommonReadTimingPower(this.screen.Fj);
                EnableBtn(false);
            }
            else
                MessageBox.Show(result);
        }

        /// <summary>
        /// Copies the card's periods into the screen settings, then refreshes the pickers on the UI
        /// thread. Only a PASS result with a V5 or V6 version changes anything.
        /// </summary>
        private void CommonCardFunctions_CommonReadTimingPowerComplete(CommonReadDataCompleteArgs obj)
        {
            CommonCardFunctions.CommonReadTimingPowerComplete -= CommonCardFunctions_CommonReadTimingPowerComplete;
            this.sending = false;
            // Once the version was read, result becomes the card's result text whether or not the
            // result is PASS, so a failed read still reports its own text.
            string result = obj.ReadVersionErrorMsg;
            // At most one of these is set, chosen by the version. Both stay null on any failure,
            // and the UI refresh below depends on which is non-null.
            VELREVEL.CmdV6.TimingPowerV6 cfgV6 = null;
            VELREVEL.CmdV5.CardCfgV5 cfgV5 = null;
            if (obj.ReadVersionResult)
            {
                result = obj.Data.CommResult.ResultData.Text;
                if (obj.Data.CommResult.Result == VELREVEL.Common.LedCommunicationResult.PASS)
                {
                    switch (obj.Version)
                    {
                        case VELREVEL.Common.CardVersion.V5:
                            // as yields null when the parsed data is of another type, and then
                            // nothing is copied or refreshed for V5.
                            cfgV5 = obj.Data.ParsedData as VELREVEL.CmdV5.CardCfgV5;
                            break;
                        case VELREVEL.Common.CardVersion.V6:
                            cfgV6 = obj.Data.ParsedData as VELREVEL.CmdV6.TimingPowerV6;
                            break;
                    }
                    // A V5 configuration holds only two periods; periods 3 and 4 keep their
                    // current values in the screen and in the UI.
                    if (cfgV5 != null)
                    {
                        bool timing1, timing2;
                        // The V5 enable value is cast to TimingPower and split by FromTimingPower
                        // into the two period flags.
                        VELREVEL.CmdV5.CmdHelperV5.FromTimingPower((VELREVEL.CmdV5.TimingPower)cfgV5.EnablePower, out timing1, out timing2);
                        screen.TimingPowerEnabled1 = timing1;
                        screen.TimingPowerEnabled2 = timing2;
                        // now is read once so that all four times share the same date.
                        DateTime now = DateTime.Now;
                        // Card times carry only hour and minute, so they are placed on today's
                        // date with seconds set to 0.
                        screen.PowerOn1 = new DateTime(now.Year, now.Month, now.Day, cfgV5.PowerOn1Hour, cfgV5.PowerOn1Minute, 0);
                        screen.PowerOff1 = new DateTime(now.Year, now.Month, now.Day, cfgV5.PowerOff1Hour, cfgV5.PowerOff1Minute, 0);
                        screen.PowerOn2 = new DateTime(now.Year, now.Month, now.Day, cfgV5.PowerOn2Hour, cfgV5.PowerOn2Minute, 0);
                        screen.PowerOff2 = new DateTime(now.Year, now.Month, now.Day, cfgV5.PowerOff2Hour, cfgV5.PowerOff2Minute, 0);
                    }
                    if (cfgV6 != null)
                    {
                        // Each period has its own bit in Enable, and a set bit ticks that period.
                        // The flags are written before the times, so they change even if a time
                        // below throws.
                        VELREVEL.CmdV6.TimingPowerFlag flag = (VELREVEL.CmdV6.TimingPowerFlag)cfgV6.Enable;
                        screen.TimingPowerEnabled1 = (flag & VELREVEL.CmdV6.TimingPowerFlag.Timing1_Enabled) != 0;
                        screen.TimingPowerEnabled2 = (flag & VELREVEL.CmdV6.TimingPowerFlag.Timing2_Enabled) != 0;
                        screen.TimingPowerEnabled3 = (flag & VELREVEL.CmdV6.TimingPowerFlag.Timing3_Enabled) != 0;
                        screen.TimingPowerEnabled4 = (flag & VELREVEL.CmdV6.TimingPowerFlag.Timing4_Enabled) != 0;
                        DateTime now = DateTime.Now;
                        // An hour above 23 or a minute above 59 throws here. Periods already
                        // assigned before the bad field stay changed, and cfgV6 stays non-null, so
                        // the UI is still refreshed below.
                        try
                        {
                            screen.PowerOn1 = new DateTime(now.Year, now.Month, now.Day, cfgV6.On1Hour, cfgV6.On1Minute, 0);
                            screen.PowerOff1 = new DateTime(now.Year, now.Month, now.Day, cfgV6.Off1Hour, cfgV6.Off1Minute, 0);
                            screen.PowerOn2 = new DateTime(now.Year, now.Month, now.Day, cfgV6.On2Hour, cfgV6.On2Minute, 0);
                            screen.PowerOff2 = new DateTime(now.Year, now.Month, now.Day, cfgV6.Off2Hour, cfgV6.Off2Minute, 0);
                            screen.PowerOn3 = new DateTime(now.Year, now.Month, now.Day, cfgV6.On3Hour, cfgV6.On3Minute, 0);
                            screen.PowerOff3 = new DateTime(now.Year, now.Month, now.Day, cfgV6.Off3Hour, cfgV6.Off3Minute, 0);
                            screen.PowerOn4 = new DateTime(now.Year, now.Month, now.Day, cfgV6.On4Hour, cfgV6.On4Minute, 0);
                            screen.PowerOff4 = new DateTime(now.Year, now.Month, now.Day, cfgV6.Off4Hour, cfgV6.Off4Minute, 0);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            // Builds a message from all sixteen hour and minute values the card
                            // returned, so the out-of-range field can be found.
                            string s=string.Format("非法数据:{0}{0}On1Hour:{1},On1Minute:{2}{0}\r\nOff1Hour:{3},Off1Minute:{4}{0}\r\nOn2Hour:{5},On2Minute:{6}{0}\r\nOff2Hour:{7},Off2Minute:{8}{0}\r\nOn3Hour:{9},On3Minute:{10}{0}\r\nOff3Hour:{11},Off3Minute:{12}{0}\r\nOn4Hour:{13},On4Minute:{14}{0}\r\nOff4Hour:{15},Off4Minute:{16}{0}"
                                , Environment.NewLine
                                , cfgV6.On1Hour
                                , cfgV6.On1Minute
                                , cfgV6.Off1Hour
                                , cfgV6.Off1Minute
                                , cfgV6.On2Hour
                                , cfgV6.On2Minute
                                , cfgV6.Off2Hour
                                , cfgV6.Off2Minute
                                , cfgV6.On3Hour
                                , cfgV6.On3Minute
                                , cfgV6.Off3Hour
                                , cfgV6.Off3Minute
                                , cfgV6.On4Hour
                                , cfgV6.On4Minute
                                , cfgV6.Off4Hour
                                , cfgV6.Off4Minute);
                            // Shown even when the form is hidden, and before the usual result
                            // message that follows below.
                            MessageBox.Show(string.Format("{0}{1}", s, Environment.NewLine));
                        }
                    }
                    
                }
            }
            // The screen settings were already updated above, even when the form is no longer
            // visible and the pickers are not refreshed.
            if (this.Visible)
                this.Invoke((VELREVEL.Common.Action)delegate
                {
                    MessageBox.Show(result);
                    if (cfgV5 != null)
                    {
                        ScreenToUIV5();
                    }
                    if (cfgV6 != null)
                    {
                        ScreenToUIV6();
                    }
                    // Re-enabled only after the pickers show the card's values, so a new read or
                    // write cannot start before the refresh.
                    this.EnableBtn(true);
                });
        }

        /// <summary>
        /// Disables both card buttons while a transfer is pending so that a second read or write
        /// cannot start.
        /// </summary>
        private void EnableBtn(bool flag)
        {
            this.buttonXReadInfoBack.Enabled = flag;
            this.buttonXConfigCard.Enabled = flag;
        }
        /// <summary>
        /// Sets Checked and Value only and leaves Enabled to the caller. A DateTimePicker throws
        /// ArgumentOutOfRangeException for a Value outside its MinDate to MaxDate range, so stored
        /// screen times must fall within it.
        /// </summary>
        private void UIparamtoControls()
        {
            this.checkBox1.Checked = screen.TimingPowerEnabled1;
            this.checkBox2.Checked = screen.TimingPowerEnabled2;
            this.checkBox3.Checked = screen.TimingPowerEnabled3;
            this.checkBox4.Checked = screen.TimingPowerEnabled4;
            this.dateTimePickerPowerOn1.Value = screen.PowerOn1;
            this.dateTimePickerPowerOff1.Value = screen.PowerOff1;
            this.dateTimePickerPowerOn2.Value = screen.PowerOn2;
            this.dateTimePickerPowerOff2.Value = screen.PowerOff2;
            this.dateTimePickerPowerOn3.Value = screen.PowerOn3;
            this.dateTimePickerPowerOff3.Value = screen.PowerOff3;
            this.dateTimePickerPowerOn4.Value = screen.PowerOn4;
            this.dateTimePickerPowerOff4.Value = screen.PowerOff4;
        }
        /// <summary>
        /// Refreshes only the two periods a V5 card holds.
        /// </summary>
        private void ScreenToUIV5()
        {
            this.checkBox1.Checked = screen.TimingPowerEnabled1;
            this.checkBox2.Checked = screen.TimingPowerEnabled2;
            this.dateTimePickerPowerOn1.Value = screen.PowerOn1;
            this.dateTimePickerPowerOff1.Value = screen.PowerOff1;
            this.dateTimePickerPowerOn2.Value = screen.PowerOn2;
            this.dateTimePickerPowerOff2.Value = screen.PowerOff2;
            EnableControls();
        }
        /// <summary>
        /// Unlike UIparamtoControls it re-applies Enabled itself, because it runs after
        /// construction, when the loaded checkboxes may differ from the current ones.
        /// </summary>
        private void ScreenToUIV6()
        {
            this.checkBox1.Checked = screen.TimingPowerEnabled1;
            this.checkBox2.Checked = screen.TimingPowerEnabled2;
            this.checkBox3.Checked = screen.TimingPowerEnabled3;
            this.checkBox4.Checked = screen.TimingPowerEnabled4;
            this.dateTimePickerPowerOn1.Value = screen.PowerOn1;
            this.dateTimePickerPowerOff1.Value = screen.PowerOff1;
            this.dateTimePickerPowerOn2.Value = screen.PowerOn2;
            this.dateTimePickerPowerOff2.Value = screen.PowerOff2;
            this.dateTimePickerPowerOn3.Value = screen.PowerOn3;
            this.dateTimePickerPowerOff3.Value = screen.PowerOff3;
            this.dateTimePickerPowerOn4.Value = screen.PowerOn4;
            this.dateTimePickerPowerOff4.Value = screen.PowerOff4;
            EnableControls();
        }
        /// <summary>
        /// Disposes the container when it is non-null, then lets base.Dispose release the form and
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Pickers use a custom format with up-down buttons and start at 08:00 for on and 18:00 for
        /// off until the constructor loads the screen values. Periods 1 and 2 sit directly in
        /// groupPanel1, and periods 3 and 4 sit in groupBox1 inside it. Text, positions and the
        /// format string come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTimingPowerV6));
            this.buttonXReadInfoBack = new DevComponents.DotNetBar.ButtonX();
            this.buttonXConfigCard = new DevComponents.DotNetBar.ButtonX();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.dateTimePickerPowerOff2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerPowerOn2 = new System.Windows.Forms.DateTimePicker();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.dateTimePickerPowerOff4 = new System.Windows.Forms.DateTimePicker();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.dateTimePickerPowerOn3 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerPowerOff3 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerPowerOn4 = new System.Windows.Forms.DateTimePicker();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.dateTimePickerPowerOff1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerPowerOn1 = new System.Windows.Forms.DateTimePicker();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonXReadInfoBack
            // 
            this.buttonXReadInfoBack.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXReadInfoBack.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.buttonXReadInfoBack, "buttonXReadInfoBack");
            this.buttonXReadInfoBack.Name = "buttonXReadInfoBack";
            this.buttonXReadInfoBack.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // buttonXConfigCard
            // 
            this.buttonXConfigCard.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXConfigCard.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.buttonXConfigCard, "buttonXConfigCard");
            this.buttonXConfigCard.Name = "buttonXConfigCard";
            this.buttonXConfigCard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.BackColor = System.Drawing.Color.Transparent;
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = false;
            // 
            // dateTimePickerPowerOff2
            // 
            resources.ApplyResources(this.dateTimePickerPowerOff2, "dateTimePickerPowerOff2");
            this.dateTimePickerPowerOff2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerPowerOff2.Name = "dateTimePickerPowerOff2";
            this.dateTimePickerPowerOff2.ShowUpDown = true;
            this.dateTimePickerPowerOff2.Value = new System.DateTime(2013, 10, 22, 18, 0, 0, 0);
            // 
            // dateTimePickerPowerOn2
            // 
            resources.ApplyResources(this.dateTimePickerPowerOn2, "dateTimePickerPowerOn2");
            this.dateTimePickerPowerOn2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerPowerOn2.Name = "dateTimePickerPowerOn2";
            this.dateTimePickerPowerOn2.ShowUpDown = true;
            this.dateTimePickerPowerOn2.Value = new System.DateTime(2013, 10, 22, 8, 0, 0, 0);
            // 
            // labelX21
            // 
            this.labelX21.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX21, "labelX21");
            this.labelX21.Name = "labelX21";
            this.labelX21.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX20
            // 
            this.labelX20.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX20, "labelX20");
            this.labelX20.Name = "labelX20";
            this.labelX20.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.groupBox1);
            this.groupPanel1.Controls.Add(this.buttonXReadInfoBack);
            this.groupPanel1.Controls.Add(this.buttonXConfigCard);
            this.groupPanel1.Controls.Add(this.checkBox2);
            this.groupPanel1.Controls.Add(this.dateTimePickerPowerOff2);
            this.groupPanel1.Controls.Add(this.checkBox1);
            this.groupPanel1.Controls.Add(this.dateTimePickerPowerOn2);
            this.groupPanel1.Controls.Add(this.dateTimePickerPowerOff1);
            this.groupPanel1.Controls.Add(this.labelX21);
            this.groupPanel1.Controls.Add(this.dateTimePickerPowerOn1);
            this.groupPanel1.Controls.Add(this.labelX20);
            this.groupPanel1.Controls.Add(this.labelX19);
            this.groupPanel1.Controls.Add(this.labelX18);
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.Name = "groupPanel1";
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.checkBox3);
            this.groupBox1.Controls.Add(this.labelX1);
            this.groupBox1.Controls.Add(this.labelX3);
            this.groupBox1.Controls.Add(this.checkBox4);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.dateTimePickerPowerOff4);
            this.groupBox1.Controls.Add(this.labelX4);
            this.groupBox1.Controls.Add(this.dateTimePickerPowerOn3);
            this.groupBox1.Controls.Add(this.dateTimePickerPowerOff3);
            this.groupBox1.Controls.Add(this.dateTimePickerPowerOn4);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.BackColor = System.Drawing.Color.Transparent;
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = false;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.BackColor = System.Drawing.Color.Transparent;
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = false;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // dateTimePickerPowerOff4
            // 
            resources.ApplyResources(this.dateTimePickerPowerOff4, "dateTimePickerPowerOff4");
            this.dateTimePickerPowerOff4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerPowerOff4.Name = "dateTimePickerPowerOff4";
            this.dateTimePickerPowerOff4.ShowUpDown = true;
            this.dateTimePickerPowerOff4.Value = new System.DateTime(2013, 10, 22, 18, 0, 0, 0);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // dateTimePickerPowerOn3
            // 
            resources.ApplyResources(this.dateTimePickerPowerOn3, "dateTimePickerPowerOn3");
            this.dateTimePickerPowerOn3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerPowerOn3.Name = "dateTimePickerPowerOn3";
            this.dateTimePickerPowerOn3.ShowUpDown = true;
            this.dateTimePickerPowerOn3.Value = new System.DateTime(2013, 10, 22, 8, 0, 0, 0);
            // 
            // dateTimePickerPowerOff3
            // 
            resources.ApplyResources(this.dateTimePickerPowerOff3, "dateTimePickerPowerOff3");
            this.dateTimePickerPowerOff3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerPowerOff3.Name = "dateTimePickerPowerOff3";
            this.dateTimePickerPowerOff3.ShowUpDown = true;
            this.dateTimePickerPowerOff3.Value = new System.DateTime(2013, 10, 22, 18, 0, 0, 0);
            // 
            // dateTimePickerPowerOn4
            // 
            resources.ApplyResources(this.dateTimePickerPowerOn4, "dateTimePickerPowerOn4");
            this.dateTimePickerPowerOn4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerPowerOn4.Name = "dateTimePickerPowerOn4";
            this.dateTimePickerPowerOn4.ShowUpDown = true;
            this.dateTimePickerPowerOn4.Value = new System.DateTime(2013, 10, 22, 8, 0, 0, 0);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // dateTimePickerPowerOff1
            // 
            resources.ApplyResources(this.dateTimePickerPowerOff1, "dateTimePickerPowerOff1");
            this.dateTimePickerPowerOff1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerPowerOff1.Name = "dateTimePickerPowerOff1";
            this.dateTimePickerPowerOff1.ShowUpDown = true;
            this.dateTimePickerPowerOff1.Value = new System.DateTime(2013, 10, 22, 18, 0, 0, 0);
            // 
            // dateTimePickerPowerOn1
            // 
            resources.ApplyResources(this.dateTimePickerPowerOn1, "dateTimePickerPowerOn1");
            this.dateTimePickerPowerOn1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerPowerOn1.Name = "dateTimePickerPowerOn1";
            this.dateTimePickerPowerOn1.ShowUpDown = true;
            this.dateTimePickerPowerOn1.Value = new System.DateTime(2013, 10, 22, 8, 0, 0, 0);
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX19, "labelX19");
            this.labelX19.Name = "labelX19";
            this.labelX19.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX18, "labelX18");
            this.labelX18.Name = "labelX18";
            this.labelX18.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // FormTimingPowerV6
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTimingPowerV6";
            this.ShowInTaskbar = false;
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
