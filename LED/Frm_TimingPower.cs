/*
 * Lets the user set two daily screen on/off periods, send them to a screen's control card and read
 * them back from it. The constructor loads the screen's uiParam into the controls. The configure
 * button reads the card config and checks the card number against screen.LimitInfo.No; on a match
 * it writes the controls into screen.uiParam, then calls adjustTime and timingOpenOrClose. The
 * read-back button reads the config, and ReadTimingPowerInfo decodes the returned bytes into
 * uiParam and the controls. Each handler disables both buttons and pumps messages until the
 * communication object reports Empty.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LEDTools;
using LEDEntity;
using LEDTypes;

namespace LED
{
    public partial class Frm_TimingPower : Form,ILanguage
    {
        /// <summary>
        /// The form keeps this for its lifetime; handlers read its uiParam for connection settings
        /// and store the edited or read-back values in it.
        /// </summary>
        LedScreen screen;

        /// <summary>
        /// Both periods share the PowerOn and PowerOff label entries. A missing child node makes
        /// the indexer return null, so InnerText would throw NullReferenceException.
        /// </summary>
        public void ChangeLanguage()
        {
            this.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["PowerOnPage"]["Text"].InnerText;
            this.checkBoxX1.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["PowerOnPage"]["Period1"].InnerText;
            this.checkBoxX2.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["PowerOnPage"]["Period2"].InnerText;
            this.labelX18.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["PowerOnPage"]["PowerOn"].InnerText;
            this.labelX20.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["PowerOnPage"]["PowerOn"].InnerText;
            this.labelX19.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["PowerOnPage"]["PowerOff"].InnerText;
            this.labelX21.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["PowerOnPage"]["PowerOff"].InnerText;
            this.buttonXConfigCard.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BtnCfg"].InnerText;
            this.buttonXReadInfoBack.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BtnRead"].InnerText;
        }

        public Frm_TimingPower(LedScreen screen)
        {
            // Must run before UIparamtoControls, because it creates the controls that method sets.
            InitializeComponent();
            this.screen = screen;
            UIparamtoControls(screen.uiParam);
        }


        private void buttonXConfigCard_Click(object sender, EventArgs e)
        {
            NewCommunication communication = new NewCommunication();
            // Silent is used for the card-number check; the type is switched to MsgBox only for
            // the final timing command.
            communication.MessageType = MsgType.Silent;
            communication.Type = screen.uiParam.communication;
            communication.comNum = screen.uiParam.comPort;
            communication.boundRate = 9600;
            communication.Parent = this;
            MainTools.SetCommunicationIpInfo(communication, screen.uiParam);
            // Both buttons stay disabled while DoEvents pumps messages, so a second click cannot
            // start an overlapping exchange.
            this.buttonXConfigCard.Enabled = false;
            this.buttonXReadInfoBack.Enabled = false;
            communication.readCardConfig(screen.uiParam.extensionNum);
            // Busy-waits with DoEvents so the window keeps repainting until the request is done.
            while (!communication.Empty)
            {
                Application.DoEvents();
            }
            // Only state 4097 goes on; any other state just re-enables the buttons without sending
            // anything.
            if (communication.State == 4097)
            {
                string controlCardNo = LEDTools.Tools.GetCardNo(communication.ReceivedData, 32);
                // A card whose number differs from the screen's stored number is refused with the
                // CardTypeError message, and nothing is written to it.
                if (controlCardNo == screen.LimitInfo.No)
                {
                    // Writes the edited values into screen.uiParam before sending, so the screen
                    // holds them whatever the later commands return.
                    RetrieveUIParam(ref screen.uiParam);
                    communication.adjustTime(screen.uiParam.extensionNum);
                    while (!communication.Empty)
                        Application.DoEvents();
                    communication.MessageType = MsgType.MsgBox;
                    communication.timingOpenOrClose(screen.uiParam.extensionNum, screen.Param);
                    while (!communication.Empty)
                        Application.DoEvents();


                }
                else
                {
                    MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["CardTypeError"].InnerText,
                        Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // Reached on the match, mismatch and non-4097 paths alike.
            this.buttonXConfigCard.Enabled = true;
            this.buttonXReadInfoBack.Enabled = true;

        }

        private void buttonXReadInfoBack_Click(object sender, EventArgs e)
        {

            this.buttonXReadInfoBack.Enabled = false;
            this.buttonXConfigCard.Enabled = false;
            NewCommunication communication = new NewCommunication();
            // The received config bytes are handed to ReadTimingPowerInfo; unlike the configure
            // path, MessageType is left unset here.
            communication.ReadCardInfoProc = ReadTimingPowerInfo;
            communication.Type = screen.uiParam.communication;
            communication.comNum = screen.uiParam.comPort;
            communication.boundRate = 9600;
            communication.Parent = this;
            MainTools.SetCommunicationIpInfo(communication, screen.uiParam);
            communication.readCardConfig(screen.uiParam.extensionNum);
            while (!communication.Empty)
            {
                Application.DoEvents();
            }
            this.buttonXReadInfoBack.Enabled = true;
            this.buttonXConfigCard.Enabled = true;
        }

        /// <summary>
        /// Rejects null data, fewer than 40 bytes, or a first byte other than 0x55. Byte 15 is the
        /// period mode, and bytes 16 to 23 are hour/minute pairs for period one on, period one off,
        /// period two on and period two off. For example, info[16]=8 and info[17]=30 give today's
        /// date at 08:30. An hour above 23 or a minute above 59 makes the DateTime constructor
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        private void ReadTimingPowerInfo(byte[] info)
        {
            if (info == null || info.Length < 40 || info[0] != 0x55)
            {
                MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["Failed"].InnerText,
                    Tools.GetSoftName(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
           
            // Edits a local copy, shows it, and only then assigns it back to screen.uiParam.
            LedScreen.UIParam uiPm = screen.uiParam;
            uiPm.timingPower = info[15];
            uiPm.seg1OnTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, info[16], info[17], 0);
            uiPm.seg1OffTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, info[18], info[19], 0);
            uiPm.seg2OnTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, info[20], info[21], 0);
            uiPm.seg2OffTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, info[22], info[23], 0);
            UIparamtoControls(uiPm);
            screen.uiParam = uiPm;
            MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["ReadInfoSuccess"].InnerText,
                Tools.GetSoftName(),
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
        //将界面中的数据转换为便于理解的方式显示，不具有牵连性。
        private void UIparamtoControls(LedScreen.UIParam uiPm)
        {
            // Bit 0 enables period one and bit 1 enables period two. A value outside 0 to 3
            // matches no case and leaves the controls as they are. Times are loaded only for
            // enabled periods, so disabled pickers keep their previous values.
            switch (uiPm.timingPower)
            {
                case 0x00:
                    this.checkBoxX1.Checked = false;
                    this.checkBoxX2.Checked = false;
                    this.dateTimePickerPowerOn1.Enabled = false;
                    this.dateTimePickerPowerOff1.Enabled = false;
                    this.dateTimePickerPowerOn2.Enabled = false;
                    this.dateTimePickerPowerOff2.Enabled = false;
                    break;
                case 0x01:
                    this.checkBoxX1.Checked = true;
                    this.checkBoxX2.Checked = false;
                    this.dateTimePickerPowerOn1.Enabled = true;
                    this.dateTimePickerPowerOff1.Enabled = true;
                    this.dateTimePickerPowerOn2.Enabled = false;
                    this.dateTimePickerPowerOff2.Enabled = false;
                    this.dateTimePickerPowerOn1.Value = uiPm.seg1OnTime;
                    this.dateTimePickerPowerOff1.Value = uiPm.seg1OffTime;
                    break;
                case 0x02:
                    this.checkBoxX1.Checked = false;
                    this.checkBoxX2.Checked = true;
                    this.dateTimePickerPowerOn1.Enabled = false;
                    this.dateTimePickerPowerOff1.Enabled = false;
                    this.dateTimePickerPowerOn2.Enabled = true;
                    this.dateTimePickerPowerOff2.Enabled = true;
                    this.dateTimePickerPowerOn2.Value = uiPm.seg2OnTime;
                    this.dateTimePickerPowerOff2.Value = uiPm.seg2OffTime;
                    break;
                case 0x03:
                    this.checkBoxX1.Checked = true;
                    this.checkBoxX2.Checked = true;
                    this.dateTimePickerPowerOn1.Enabled = true;
                    this.dateTimePickerPowerOff1.Enabled = true;
                    this.dateTimePickerPowerOn2.Enabled = true;
                    this.dateTimePickerPowerOff2.Enabled = true;
                    this.dateTimePickerPowerOn1.Value = uiPm.seg1OnTime;
                    this.dateTimePickerPowerOff1.Value = uiPm.seg1OffTime;
                    this.dateTimePickerPowerOn2.Value = uiPm.seg2OnTime;
                    this.dateTimePickerPowerOff2.Value = uiPm.seg2OffTime;
                    break;
            }
        }
        /// <summary>
        /// The inverse of UIparamtoControls: checkbox one alone gives 0x01, checkbox two alone
        /// gives 0x02, both give 0x03 and neither gives 0x00.
        /// </summary>
        private void RetrieveUIParam(ref LedScreen.UIParam uiPm)
        {
            if (checkBoxX1.Checked && checkBoxX2.Checked)
            {
                uiPm.timingPower = 0x03;
            }
            else if (!checkBoxX1.Checked && !checkBoxX2.Checked)
            {
                uiPm.timingPower = 0x00;
            }
            else
            {
                // In this branch exactly one box is checked, so only one of these assignments
                // runs.
                if (checkBoxX1.Checked)
                    uiPm.timingPower = 0x01;
                if (checkBoxX2.Checked)
                    uiPm.timingPower = 0x02;
            }
            // All four times are copied even for disabled periods, so whatever the pickers hold is
            // saved.
            uiPm.seg1OnTime = dateTimePickerPowerOn1.Value;
            uiPm.seg1OffTime = dateTimePickerPowerOff1.Value;
            uiPm.seg2OnTime = dateTimePickerPowerOn2.Value;
            uiPm.seg2OffTime = dateTimePickerPowerOff2.Value;
        }

        //控件valueChanged事件发生时进行执行。
        private void TimingPowerValidCheck(object sender, EventArgs e)
        {
            // Wired to both checkboxes and all four pickers, so it also runs when
            // UIparamtoControls sets their values. The shared Tools method receives every control,
            // so it can judge the two periods together.
            LEDTools.Tools.TimingPowerValidCheck(this.checkBoxX1, this.checkBoxX2, this.dateTimePickerPowerOn1, this.dateTimePickerPowerOff1, this.dateTimePickerPowerOn2, this.dateTimePickerPowerOff2);
        }
    }
}
