/*
 * Edits up to four time-of-day brightness slots of an LedScreen and reads them from or writes them
 * to a controller card. Each slot has an enable checkbox, a start time and a level index. The
 * screen object is the shared state: ScreenToUIV6 copies it into the controls when the form is
 * shown and after a read, and UIToScreen copies the controls back before a write and when the form
 * closes with valid input. A read or write subscribes to a static completion event on
 * CommonCardFunctions, sets sending, starts the transfer and disables both buttons. Its completion
 * handler unsubscribes, clears sending and, while the form is visible, shows the result and
 * re-enables the buttons through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VELREVEL.Common;
using VELREVEL.CardFunctions;
using VELREVEL.CmdV5;
using LEDEntity;
using VELREVEL.CmdV6;
namespace LED
{
    public partial class FormTimingBrightV6 : Form, ILanguage
    {

        /// <summary>
        /// Its TimingBright* properties hold the slot settings; every transfer reads them, and
        /// UIToScreen and the read callback overwrite them.
        /// </summary>
        private LedScreen screen;
        private EventSwitchEx eventSwitch = new EventSwitchEx();
        /// <summary>
        /// True from the start of a read or write until its completion handler runs; while true,
        /// the Closing handler cancels the close.
        /// </summary>
        private bool sending = false;

        /// <summary>
        /// The level comboboxes are filled from the "BrightnessLv" list before anything else uses
        /// them, because ScreenToUIV6 clamps stored levels against their item counts.
        /// </summary>
        public FormTimingBrightV6(LedScreen screen)
        {
            InitializeComponent();
            QuaraTro.ResourceHelper.ApplyResource(this);
            SpeedHelper.LoadSpeed("BrightnessLv", comboBoxExSeg1BrightnessLv);
            SpeedHelper.LoadSpeed("BrightnessLv", comboBoxExSeg2BrightnessLv);

            SpeedHelper.LoadSpeed("BrightnessLv", comboBoxExSeg3BrightnessLv);
            SpeedHelper.LoadSpeed("BrightnessLv", comboBoxExSeg4BrightnessLv);

            this.screen = screen;
            this.Shown += Frm_TimingBrightV6_Shown;

            // With a serial connection the read and write buttons are hidden, so edits reach the
            // screen only through the Closing handler.
            if (screen.Communication == LEDTypes.CommunicationType.Serial)
            {
                buttonXConfigCard.Visible = buttonXRead.Visible = false;
            }
        }

        /// <summary>
        /// A disabled slot keeps its time and level values, but its picker and combobox cannot be
        /// edited until its checkbox is ticked again.
        /// </summary>
        private void EnableControls()
        {
            dateTimePickerBrightBegin1.Enabled = comboBoxExSeg1BrightnessLv.Enabled = checkBoxEnable1.Checked;
            dateTimePickerBrightBegin2.Enabled = comboBoxExSeg2BrightnessLv.Enabled = checkBoxEnable2.Checked;
            dateTimePickerBrightBegin3.Enabled = comboBoxExSeg3BrightnessLv.Enabled = checkBoxEnable3.Checked;
            dateTimePickerBrightBegin4.Enabled = comboBoxExSeg4BrightnessLv.Enabled = checkBoxEnable4.Checked;
        }

        /// <summary>
        /// Checks only the enabled slots, in slot order. Each one must be no later than every
        /// enabled slot after it, and equal times pass because the test is a strict &gt;. For
        /// example, 08:00 then 18:00 is valid, but 18:00 then 08:00 fails. With no slot enabled the
        /// list is empty and the result is true. Only the time of day is compared, so the date part
        /// is ignored.
        /// </summary>
        private bool InputValid()
        {
            var lst = new List<DateTime>();
            if (checkBoxEnable1.Checked)
            {
                lst.Add(dateTimePickerBrightBegin1.Value);
            }
            if (checkBoxEnable2.Checked)
            {
                lst.Add(dateTimePickerBrightBegin2.Value);
            }
            if (checkBoxEnable3.Checked)
            {
                lst.Add(dateTimePickerBrightBegin3.Value);
            }
            if (checkBoxEnable4.Checked)
            {
                lst.Add(dateTimePickerBrightBegin4.Value);
            }
            for (int i = 0; i < lst.Count; i++)
            {
                for (int j = i + 1; j < lst.Count; j++)
                {
                    if (lst[i].TimeOfDay > lst[j].TimeOfDay)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Called only from the Shown handler, after the controls have been filled from screen.
        /// </summary>
        private void RegisterEvents()
        {
            this.buttonX1.Click += HelpForV5Click;
            this.Closing += FormTimingBrightV6_Closing;
            this.checkBoxEnable1.Click += CheckBoxClicked;
            this.checkBoxEnable2.Click += CheckBoxClicked;
            this.checkBoxEnable3.Click += CheckBoxClicked;
            this.checkBoxEnable4.Click += CheckBoxClicked;
            this.buttonXConfigCard.Click += WriteClick;
            this.buttonXRead.Click += ReadClick;
        }

        private void HelpForV5Click(object sender, EventArgs e)
        {
            using (var form = new FormTimingBrightHelpForV5())
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// The two checks run independently. When a transfer is running the close is cancelled, but
        /// UIToScreen still runs if the times are valid. Invalid times cancel the close and leave
        /// screen unchanged.
        /// </summary>
        private void FormTimingBrightV6_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sending)
            {
                MessageBox.Show(Form1.GetXmlString("WaitForComm"));
                e.Cancel = true;
            }
            if (!InputValid())
            {
                MessageBox.Show(Form1.GetXmlString("InvalidTimingBright"));
                e.Cancel = true;
            }
            else
            {
                UIToScreen();
            }
        }

        /// <summary>
        /// Order matters: controls are filled from screen first, then the handlers are attached,
        /// then the enabled states are set from the restored checkboxes.
        /// </summary>
        private void Frm_TimingBrightV6_Shown(object sender, EventArgs e)
        {
            ScreenToUIV6();
            RegisterEvents();
            EnableCtrl();
        }

        private void CheckBoxClicked(object sender, EventArgs e)
        {
            EnableControls();
        }

        #region ILanguage 成员

        public void ChangeLanguage()
        {
        }

        #endregion

        private void EnableCtrl()
        {
            dateTimePickerBrightBegin1.Enabled = comboBoxExSeg1BrightnessLv.Enabled = checkBoxEnable1.Checked;
            dateTimePickerBrightBegin2.Enabled = comboBoxExSeg2BrightnessLv.Enabled = checkBoxEnable2.Checked;
            dateTimePickerBrightBegin3.Enabled = comboBoxExSeg3BrightnessLv.Enabled = checkBoxEnable3.Checked;
            dateTimePickerBrightBegin4.Enabled = comboBoxExSeg4BrightnessLv.Enabled = checkBoxEnable4.Checked;
        }

        

        #region 读取分时亮度数据


        /// <summary>
        /// InitCommunication either yields a connection or an error text that is shown to the user.
        /// The completion handler is attached before the read starts so that it cannot miss the
        /// completion event.
        /// </summary>
        private void ReadClick(object sender, EventArgs e)
        {
            string result;
            VELREVEL.Communication.CommunicationBase commun;
            if (MainTools.InitCommunication(screen, out result, out commun))
            {
                CardVersionHelper.SetCommunication(commun);
                CommonCardFunctions.CommonReadTimingBrightComplete += new System.Action<CommonReadDataCompleteArgs>(CommonCardFunctions_CommonReadTimingBrightComplete);
                sending = true;
                CommonCardFunctions.CommonReadTimingBright(screen.Fj);
                EnableBtn(false);
            }
            else
            {
                MessageBox.Show(result);
            }
        }



        /// <summary>
        /// Runs when the card read finishes. The message starts as the version-read error and is
        /// replaced by the communication result text once the version is known. Slot values are
        /// copied into screen only on a successful result, and the version then selects how the
        /// parsed data is cast.
        /// </summary>
        void CommonCardFunctions_CommonReadTimingBrightComplete(CommonReadDataCompleteArgs obj)
        {
            CommonCardFunctions.CommonReadTimingBrightComplete -= CommonCardFunctions_CommonReadTimingBrightComplete;
            sending = false;
            string result = obj.ReadVersionErrorMsg;
            TimingBrightV6 cfgV6 = null;
            CardCfgV5 cfgV5 = null;
            if (obj.ReadVersionResult)
            {
                result = obj.Data.CommResult.ResultData.Text;
                if (obj.Data.CommResult.Result == LedCommunicationResult.True)
                {
                    switch (obj.Version)
                    {
                        case CardVersion.V5:
                            cfgV5 = obj.Data.ParsedData as CardCfgV5;
                            break;
                        case CardVersion.V6:
                            cfgV6 = obj.Data.ParsedData as TimingBrightV6;
                            break;
                    }

                    if (cfgV5 != null)
                    {
                        // A V5 card has one enable flag and two slots, so the flag is applied to
                        // slots 1 and 2, and slots 3 and 4 keep their previous values.
                        screen.TimingBrightEnabled2 = screen.TimingBrightEnabled1 = cfgV5.EnableBright == 1;

                        DateTime now = DateTime.Now;
                        screen.TimingBrightStart1 = new DateTime(now.Year, now.Month, now.Day, cfgV5.Bright1Hour, cfgV5.Bright1Minute, 0);
                        screen.TimingBrightStart2 = new DateTime(now.Year, now.Month, now.Day, cfgV5.Bright2Hour, cfgV5.Bright2Minute, 0);
                        screen.TimingBrightLevel1 = cfgV5.Brigh1Level;
                        screen.TimingBrightLevel2 = cfgV5.Brigh2Level;
                    }

                    if (cfgV6 != null)
                    {
                        // Each slot's enable state is its own bit. For example, a value with only
                        // the Time1Enable and Time3Enable bits set enables slots 1 and 3.
                        TimingBrightFlag enableFlag = (TimingBrightFlag)cfgV6.Enable;
                        screen.TimingBrightEnabled1 = (enableFlag & TimingBrightFlag.Time1Enable) != 0;
                        screen.TimingBrightEnabled2 = (enableFlag & TimingBrightFlag.Time2Enable) != 0;
                        screen.TimingBrightEnabled3 = (enableFlag & TimingBrightFlag.Time3Enable) != 0;
                        screen.TimingBrightEnabled4 = (enableFlag & TimingBrightFlag.Time4Enable) != 0;


                        DateTime now = DateTime.Now;
                        // Card hours and minutes are put onto today's date. An out-of-range value,
                        // such as hour 25, makes the DateTime constructor throw. Properties
                        // assigned before the bad value keep their new values, and the rest keep
                        // their old ones.
                        try
                        {
                            screen.TimingBrightStart1 = new DateTime(now.Year, now.Month, now.Day, cfgV6.Hour1, cfgV6.Minute1, 0);
                            screen.TimingBrightStart2 = new DateTime(now.Year, now.Month, now.Day, cfgV6.Hour2, cfgV6.Minute2, 0);
                            screen.TimingBrightStart3 = new DateTime(now.Year, now.Month, now.Day, cfgV6.Hour3, cfgV6.Minute3, 0);
                            screen.TimingBrightStart4 = new DateTime(now.Year, now.Month, now.Day, cfgV6.Hour4, cfgV6.Minute4, 0);
                            screen.TimingBrightLevel1 = cfgV6.Level1;
                            screen.TimingBrightLevel2 = cfgV6.Level2;
                            screen.TimingBrightLevel3 = cfgV6.Level3;
                            screen.TimingBrightLevel4 = cfgV6.Level4;
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            MessageBox.Show(Form1.GetXmlString("InvalidData"));
                        }
                    }
                }
            }
            // The message and control updates run through Invoke on the form's thread. When the
            // form is not visible they are skipped entirely, including re-enabling the buttons.
            if (Visible)
                this.Invoke(new VELREVEL.Common.Action(
                    () =>
                    {
                        MessageBox.Show(result);
                        if (cfgV5 != null)
                        {
                            ScreenToUIV6();
                        }
                        if (cfgV6 != null)
                        {
                            ScreenToUIV6();
                        }
                        EnableBtn(true);
                    }
                    ));
            return;
        }
        #endregion

        /// <summary>
        /// Fills the controls while eventSwitch is disabled, and re-enables it only when TryDisable
        /// reported that this call disabled it.
        /// </summary>
        private void ScreenToUIEx()
        {
            bool tryDisable = eventSwitch.TryDisable();
            ScreenToUIV6();
            if (tryDisable)
            {
                eventSwitch.Enable();
            }
        }

        private void EnableBtn(bool flag)
        {
            buttonXRead.Enabled = flag;
            buttonXConfigCard.Enabled = flag;
        }

        /// <summary>
        /// Levels are stored as combobox indexes. SelectedIndex is -1 when no item is selected.
        /// </summary>
        private void UIToScreen()
        {
            screen.TimingBrightEnabled1 = checkBoxEnable1.Checked;
            screen.TimingBrightEnabled2 = checkBoxEnable2.Checked;
            screen.TimingBrightEnabled3 = checkBoxEnable3.Checked;
            screen.TimingBrightEnabled4 = checkBoxEnable4.Checked;

            screen.TimingBrightStart1 = dateTimePickerBrightBegin1.Value;
            screen.TimingBrightStart2 = dateTimePickerBrightBegin2.Value;
            screen.TimingBrightStart3 = dateTimePickerBrightBegin3.Value;
            screen.TimingBrightStart4 = dateTimePickerBrightBegin4.Value;

            screen.TimingBrightLevel1 = comboBoxExSeg1BrightnessLv.SelectedIndex;
            screen.TimingBrightLevel2 = comboBoxExSeg2BrightnessLv.SelectedIndex;
            screen.TimingBrightLevel3 = comboBoxExSeg3BrightnessLv.SelectedIndex;
            screen.TimingBrightLevel4 = comboBoxExSeg4BrightnessLv.SelectedIndex;
        }

        /// <summary>
        /// Any stored level at or above a combobox's item count is clamped to the last index and
        /// written back into screen. For example, level 20 with 16 items becomes 15. The method
        /// ends by setting the enabled states to match the restored checkboxes.
        /// </summary>
        private void ScreenToUIV6()
        {
            checkBoxEnable1.Checked = screen.TimingBrightEnabled1;
            checkBoxEnable2.Checked = screen.TimingBrightEnabled2;
            checkBoxEnable3.Checked = screen.TimingBrightEnabled3;
            checkBoxEnable4.Checked = screen.TimingBrightEnabled4;

            dateTimePickerBrightBegin1.Value = screen.TimingBrightStart1;

            if (screen.TimingBrightLevel1 >= comboBoxExSeg1BrightnessLv.Items.Count)
            {
                screen.TimingBrightLevel1 = comboBoxExSeg1BrightnessLv.Items.Count - 1;
            }
            comboBoxExSeg1BrightnessLv.SelectedIndex = screen.TimingBrightLevel1;
            dateTimePickerBrightBegin2.Value = screen.TimingBrightStart2;

            if (screen.TimingBrightLevel2 >= comboBoxExSeg2BrightnessLv.Items.Count)
            {
                screen.TimingBrightLevel2 = comboBoxExSeg2BrightnessLv.Items.Count - 1;
            }
            comboBoxExSeg2BrightnessLv.SelectedIndex = screen.TimingBrightLevel2;
            dateTimePickerBrightBegin3.Value = screen.TimingBrightStart3;
            dateTimePickerBrightBegin4.Value = screen.TimingBrightStart4;

            if (screen.TimingBrightLevel3 >= comboBoxExSeg3BrightnessLv.Items.Count)
            {
                screen.TimingBrightLevel3 = comboBoxExSeg3BrightnessLv.Items.Count - 1;
            }
            if (screen.TimingBrightLevel4 >= comboBoxExSeg4BrightnessLv.Items.Count)
            {
                screen.TimingBrightLevel4 = comboBoxExSeg4BrightnessLv.Items.Count - 1;
            }
            comboBoxExSeg3BrightnessLv.SelectedIndex = screen.TimingBrightLevel3;
            comboBoxExSeg4BrightnessLv.SelectedIndex = screen.TimingBrightLevel4;

            EnableControls();
        }

        #region 写入分时亮度

        /// <summary>
        /// The controls are copied into screen before connecting, because GetTimingBrightData
        /// builds the outgoing data from screen rather than from the controls.
        /// </summary>
        private void WriteClick(object sender, EventArgs e)
        {
            if (InputValid())
            {
                UIToScreen();

                string result;
                VELREVEL.Communication.CommunicationBase commun;
                if (MainTools.InitCommunication(screen, out result, out commun))
                {
                    CardVersionHelper.SetCommunication(commun);
                    CommonCardFunctions.CommonTimingBrightComplete += CommonCardFunctions_CommonTimingBrightComplete;
                    sending = true;
                    // GetTimingBrightData is passed as a callback, so the bytes are built for
                    // whichever card version the transfer reports.
                    CommonCardFunctions.CommonTimingBright(screen.Fj, GetTimingBrightData);
                    EnableBtn(false);
                }
                else
                {
                    MessageBox.Show(result);
                }
            }
            else
            {
                MessageBox.Show(Form1.GetXmlString("InvalidTimingBright"));
            }
        }

        /// <summary>
        /// For V5 the screen's full configuration bytes are sent. For V6 the four slots are packed
        /// by CmdHelperV6. Any other version yields null.
        /// </summary>
        private byte[] GetTimingBrightData(CardVersion ver)
        {
            switch (ver)
            {

                case CardVersion.V5:
                    return screen.GetCfg(ver);
                case CardVersion.V6:
                    var bytes = CmdHelperV6.GetTimingBrightData(screen.TimingBrightEnabled1, screen.TimingBrightEnabled2,
                        screen.TimingBrightEnabled3, screen.TimingBrightEnabled4, screen.TimingBrightStart1,
                        screen.TimingBrightLevel1, screen.TimingBrightStart2, screen.TimingBrightLevel2,
                        screen.TimingBrightStart3, screen.TimingBrightLevel3, screen.TimingBrightStart4,
                        screen.TimingBrightLevel4);
                    return bytes;
            }
            return null;
        }

        /// <summary>
        /// Runs when the write finishes. The message is the version-read error, or the write result
        /// text once the version was read.
        /// </summary>
        void CommonCardFunctions_CommonTimingBrightComplete(CommonWriteDataCompleteArgs obj)
        {
            CommonCardFunctions.CommonTimingBrightComplete -= CommonCardFunctions_CommonTimingBrightComplete;
            sending = false;
            string result = obj.ReadVersionErrorMsg;
            if (obj.ReadVersionResult)
            {
                result = obj.WriteDataResult.ResultData.Text;
            }
            if (Visible)
                this.Invoke(new VELREVEL.Common.Action(
                    () =>
                    {
                        MessageBox.Show(result);
                        EnableBtn(true);
                    }
                    ));
            return;
        }

        #endregion
    }
}
