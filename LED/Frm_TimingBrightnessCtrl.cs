/*
 * Edits, reads back and writes an LED screen's two timed brightness periods, with the screen's
 * uiParam as the shared state. UIparamtoControls copies those settings into the controls and
 * RetrieveUIParam copies them back, so the two must stay in step. Reading back sends a card-config
 * request, and the port calls ReadTimingBrightnessInfo with the reply bytes. Writing first reads
 * the card config to check the card number, then adjusts the card time, then sends the brightness
 * settings. Each button handler disables both buttons and pumps Application.DoEvents until the
 * port reports Empty.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.IO.Ports; //串口类所在空间
using LEDTools;
using LEDTypes;
using LEDEntity;
namespace LED
{
    public partial class Frm_TimingBrightnessCtrl : Form, ILanguage
    {        
        /// <summary>
        /// Holds the settings that are edited and the communication settings used for every
        /// request.
        /// </summary>
        private LedScreen screen;
        public Frm_TimingBrightnessCtrl(LedScreen screen)
        {
            InitializeComponent();
            this.screen = screen;
        }
 
        #region ILanguage Members
 
        /// <summary>
        /// Each caption comes from the BrightnessPage node under ScreenConfigForm in the loaded
        /// language XML. The form title and the checkbox share the "Text" key. Both level combos
        /// are refreshed by the same Seg1 helper.
        /// </summary>
        public void ChangeLanguage()
        {
            this.Text = Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ScreenConfigForm)["BrightnessPage"]["Text"].InnerText;
            this.checkBoxXTimingBrightness.Text =
                Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ScreenConfigForm)["BrightnessPage"]["Text"].InnerText;
            this.groupPanel3.Text =
                Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ScreenConfigForm)["BrightnessPage"]["Period1"].InnerText;
            this.groupPanel4.Text =
                Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ScreenConfigForm)["BrightnessPage"]["Period2"].InnerText;
            this.labelX22.Text =
                Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ScreenConfigForm)["BrightnessPage"]["BeginTime"].InnerText;
            this.labelX24.Text =
                Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ScreenConfigForm)["BrightnessPage"]["BeginTime"].InnerText;
            this.labelX23.Text =
                Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ScreenConfigForm)["BrightnessPage"]["Level"].InnerText;
            this.labelX25.Text = 
                Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ScreenConfigForm)["BrightnessPage"]["Level"].InnerText;
            Tools.ChangeSeg1BrightnessLvCboLanguage( comboBoxExSeg1BrightnessLv );
            Tools.ChangeSeg1BrightnessLvCboLanguage( comboBoxExSeg2BrightnessLv );
            this.buttonXConfigCard.Text = Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ScreenConfigForm)["BtnCfg"].InnerText;
            this.buttonXReadInfoBack.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BtnRead"].InnerText;
        }
 
        #endregion
 
 
        private void buttonXReadInfoBack_Click(object sender, EventArgs e)
        {
            // Both buttons stay disabled while DoEvents runs, so a click cannot start a second
            // request while one is still in progress.
            this.buttonXReadInfoBack.Enabled = false;
            this.buttonXConfigCard.Enabled = false;
 
            NewCommunication port = new NewCommunication();
            // The port hands the received bytes to this callback, which parses them into
            // screen.uiParam.
            port.ReadCardInfoProc = ReadTimingBrightnessInfo ;
            port.Type = screen.uiParam.communication;
            port.comNum = screen.uiParam.comPort;
            port.boundRate = 9600;
            port.Parent = this;
            MainTools.SetCommunicationIpInfo(port, screen.uiParam);
 
            port.readCardConfig(screen.uiParam.extensionNum);
            // Blocks the handler until the port has finished, and keeps the UI responsive through
            // DoEvents.
            while (!port.Empty)
            {
                Application.DoEvents();
            }
 
            // On state 4097 the controls are refreshed again, and the enabling rules are applied
            // because the handlers fire only when a value actually changes.
            if (port.State == 4097)
            {
                UIparamtoControls(screen.uiParam);
                TimingBrightnessValidCheck(null, null);
            }
            this.buttonXReadInfoBack.Enabled = true;
            this.buttonXConfigCard.Enabled = true;
        }
        /// <summary>
        /// Rejects a null reply, a reply shorter than 40 bytes or one whose first byte is not 85,
        /// and shows the failure message without changing uiParam. Byte 24 is the enable flag,
        /// where only 1 means on. Bytes 25 to 27 hold hour, minute and level for period one, and
        /// bytes 28 to 30 hold the same for period two. The date part is today, because only the
        /// time of day is stored.
        /// </summary>
        private void ReadTimingBrightnessInfo(byte[] info)
        {
            if (info == null || info.Length < 40 || info[0] != 85)
            {
                MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["Failed"].InnerText,
                    Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            LedScreen.UIParam uiParam = screen.uiParam;
            if (1 == info[24])
            {
                uiParam.timingBrightness = true;
            }
            else
            {
                uiParam.timingBrightness = false;
            }
            uiParam.bright1_begin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day ,
                info[25], info[26], 0);
            // The level byte counts from 1 and the combo index counts from 0, so a byte of 3 gives
            // index 2.
            uiParam.bright1_gradIndex = info[27] - 1;
            uiParam.bright2_begin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                info[28], info[29], 0);
            uiParam.bright2_gradIndex = info[30] - 1;
            UIparamtoControls(uiParam);
            screen.uiParam = uiParam;
            
            MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["ReadInfoSuccess"].InnerText,
                Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Setting these properties can fire the designer-wired ValueChanged and CheckedChanged
        /// handlers, which rerun TimingBrightnessValidCheck.
        /// </summary>
        private void UIparamtoControls(LedScreen.UIParam uiPm)
        {
            this.checkBoxXTimingBrightness.Checked = uiPm.timingBrightness;
            this.dateTimePickerBrightBegin1.Value = uiPm.bright1_begin;
            this.comboBoxExSeg1BrightnessLv.SelectedIndex = uiPm.bright1_gradIndex;
            this.dateTimePickerBrightBegin2.Value = uiPm.bright2_begin;
            this.comboBoxExSeg2BrightnessLv.SelectedIndex = uiPm.bright2_gradIndex;
        }
        private void buttonXConfigCard_Click(object sender, EventArgs e)
        {
            LedScreen.UIParam uiPm = screen.uiParam;
            RetrieveUIParam(ref uiPm);
            // Period one may not start after period two. For example, 08:00 and 18:00 pass, while
            // 19:00 and 18:00 show the warning and stop before any request is sent or
            // screen.uiParam is changed.
            if (uiPm.bright1_begin > uiPm.bright2_begin)
            {
                MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["TimingBrightnessCheck"].InnerText,
                        Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            screen.uiParam = uiPm;
 
            NewCommunication port = new NewCommunication();
            port.MessageType= MsgType.Silent;
            port.Type = screen.uiParam.communication;
            port.comNum = screen.uiParam.comPort;
            port.boundRate = 9600;
            port.Parent = this;
            MainTools.SetCommunicationIpInfo(port, screen.uiParam);
            this.buttonXConfigCard.Enabled = false;
            this.buttonXReadInfoBack.Enabled = false;
            port.readCardConfig(screen.uiParam.extensionNum);
            while (!port.Empty)
            {
                Application.DoEvents();
            }
 
            if (port.State == 4097)
            {
                // The card number is taken from the reply at offset 32. If it does not match
                // LimitInfo.No, the card-type error is shown and nothing is written.
                string str = Tools.GetCardNo( port.ReceivedData , 32 );
                if (str == screen.LimitInfo.No)
                {
                    
                    RetrieveUIParam(ref screen.uiParam);
                    // 通讯类
                    port.adjustTime(screen.uiParam.extensionNum);
                    while (!port.Empty)
                    {
                        Application.DoEvents();
                    }
                    port.MessageType = MsgType.MsgBox;
                    port.timingBright(screen.uiParam.extensionNum, screen.Param);
                    while (!port.Empty)
                    {
                        Application.DoEvents();
                    }
                                        
                }
                else
                {
                    MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["CardTypeError"].InnerText,
                        Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            // The buttons are re-enabled whatever the outcome. The early return above happens
            // before they were disabled.
            this.buttonXConfigCard.Enabled = true;
            this.buttonXReadInfoBack.Enabled = true;
        }
        /// <summary>
        /// Does the reverse of UIparamtoControls. Because the parameter is passed by ref, the
        /// caller's variable or field receives the values.
        /// </summary>
        private void RetrieveUIParam(ref LedScreen.UIParam uiPm)
        {
            uiPm.timingBrightness = this.checkBoxXTimingBrightness.Checked;
            uiPm.bright1_begin = this.dateTimePickerBrightBegin1.Value;
            uiPm.bright1_gradIndex = this.comboBoxExSeg1BrightnessLv.SelectedIndex;
            uiPm.bright2_begin = this.dateTimePickerBrightBegin2.Value;
            uiPm.bright2_gradIndex = this.comboBoxExSeg2BrightnessLv.SelectedIndex;
        }
 
        /// <summary>
        /// Fills the controls from the screen settings, then applies the enabling rules once for
        /// the initial state.
        /// </summary>
        private void Frm_TimingBrightnessCtrl_Load(object sender, EventArgs e)
        {
            UIparamtoControls(screen.uiParam);
            TimingBrightnessValidCheck(null, null);
        }
 
        /// <summary>
        /// Shared handler for the checkbox and both time pickers. It passes all five controls to
        /// Tools, which decides how they are enabled.
        /// </summary>
        private void TimingBrightnessValidCheck(object sender, EventArgs e)
        {
            Tools.TimingBrightnessValidCheck(this.checkBoxXTimingBrightness, this.dateTimePickerBrightBegin1, this.comboBoxExSeg1BrightnessLv, this.dateTimePickerBrightBegin2, this.comboBoxExSeg2BrightnessLv);            
        }
    }
}
