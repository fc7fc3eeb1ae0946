/*
 * Shows the properties of one LedScreen in a panel of labels. ReceiveObj stores the screen and
 * calls UpdateObjParamToControls, which fills the value labels from the screen's uiParam and
 * LimitInfo and takes every display word from the Tools.xmlLang language document. ChangeLanguage
 * refreshes the fixed captions and then, if a screen is held, refills the values. The screen field
 * is the only state shared between these methods.
 */
using System.Windows.Forms;
using LEDEntity;
using LEDTypes;
using LEDTools;

/// <summary>
/// 主页面控制屏幕对象的页面
/// </summary>
namespace LED
{
    public partial class Page_Screen : UserControl, IReceiveObj, ILanguage
    {
        /// <summary>
        /// 屏幕对象
        /// </summary>
        private LedScreen screen;

        /// <summary>
        /// Until ReceiveObj is called, the labels keep the sample texts set in InitializeComponent.
        /// </summary>
        public Page_Screen()
        {
            InitializeComponent();
        }

        public void ReceiveObj(object obj)
        {
            // UpdateObjParamToControls reads only this field, so it is assigned before the
            // refresh.
            screen = obj as LedScreen;
            UpdateObjParamToControls();
        }

        /// <summary>
        /// 将LedScreen对象参数更新给界面控件
        /// </summary>
        public void UpdateObjParamToControls()
        {
            // Scan text, further down, joins the Text of the scanTag entry with the Text of the
            // More child at scanListBoxIndex, with that child's first four characters removed.
            labelXCardName.Text = screen.LimitInfo.agentName;
            // Builds "width * height, " and the colour switch appends the colour name: width 1024
            // and height 128 give "1024 * 128, " plus the localized name, for example "1024 * 128,
            // single colour".
            labelXCardSizeAndColor.Text = screen.uiParam.width.ToString() + " * " + screen.uiParam.height.ToString() + ", ";
            //颜色
            switch (screen.uiParam.colorType)
            {
                case ColorType.SingleColor:
                    labelXCardSizeAndColor.Text += Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["ScreenColor"]["SingleColor"]["Text"].InnerText;
                    break;
                case ColorType.DoubleColor:
                    labelXCardSizeAndColor.Text += Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["ScreenColor"]["DoubleColor"]["Text"].InnerText;
                    break;
                case ColorType.Colorful:
                    labelXCardSizeAndColor.Text += Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["ScreenColor"]["Colorful"]["Text"].InnerText;
                    break;
                // TwoG appends the same Colorful text as the case above; a colour value matched by
                // no case leaves the text ending in ", ".
                case ColorType.TwoG:
                    labelXCardSizeAndColor.Text += Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["ScreenColor"]["Colorful"]["Text"].InnerText;
                    break;
            }
            //通讯方式
            switch (screen.uiParam.communication)
            {
                // The IP and port labels are shared between network and serial screens, so each
                // case rewrites their captions as well as their values.
                case CommunicationType.Network:
                    labelXCommunication.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Communication"]["Network"].InnerText;
                    labelXIpLabel.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)["ScreenPage"]["ip"].InnerText;
                    labelXPortLabel.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)["ScreenPage"]["Port"].InnerText;
                    labelXIp.Text = screen.uiParam.currentIP;
                    labelXPort.Text = screen.uiParam.currentPort;
                    labelXIpLabel.Visible = true;
                    labelXPortLabel.Visible = true;
                    labelXIp.Visible = true;
                    labelXPort.Visible = true;
                    break;
                case CommunicationType.Serial:
                    labelXCommunication.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Communication"]["Serial"].InnerText;
                    labelXIpLabel.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)["ScreenPage"]["Serial"].InnerText;
                    labelXPortLabel.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)["ScreenPage"]["BaudRate"].InnerText;
                    labelXIp.Text = screen.uiParam.comPort;
                    // The baud rate shown is this fixed text, not a value read from the screen.
                    labelXPort.Text = "9600";
                    labelXIpLabel.Visible = true;
                    labelXPortLabel.Visible = true;
                    labelXIp.Visible = true;
                    labelXPort.Visible = true;
                    break;
                case CommunicationType.Usb:
                    labelXCommunication.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Communication"]["Usb"].InnerText;
                    // USB hides both caption and value pairs; the network and serial cases set
                    // them visible again, so the page recovers after a USB screen is shown.
                    labelXIpLabel.Visible = false;
                    labelXPortLabel.Visible = false;
                    labelXIp.Visible = false;
                    labelXPort.Visible = false;
                    break;
            }
            //扫描方式
            labelXScan.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["Scan"][screen.uiParam.scanTag]["Text"].InnerText 
                + " "
                + Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["Scan"][screen.uiParam.scanTag]["More"].ChildNodes[screen.uiParam.scanListBoxIndex]["Text"].InnerText.Substring(4);
            //扩展号
            labelXExtentionNum.Text = screen.uiParam.extensionNum.ToString();
        }

        #region ILanguage 成员

        /// <summary>
        /// Part of ILanguage; it changes nothing on this page.
        /// </summary>
        public void ChangeColor()
        {
            
        }

        public void ChangeLanguage()
        {
            // Captions must be set before the values, because for network and serial screens
            // UpdateObjParamToControls overwrites the IP and port captions set here.
            ChangeLabelLanguage();
            // Before the first ReceiveObj there is no screen, so only the captions are translated.
            if (screen != null)
            {
                UpdateObjParamToControls();
            }
        }

        private void ChangeLabelLanguage()
        {
            // All fixed captions come from the ScreenPage node under the Form1Str section of the
            // language document.
            string xmlNodeName = "ScreenPage";
            labelX1.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[xmlNodeName]["CardName"].InnerText;
            labelX2.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[xmlNodeName]["CardSize"].InnerText;
            labelX3.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[xmlNodeName]["Communication"].InnerText;
            labelX7.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[xmlNodeName]["ScanMode"].InnerText;
            // For serial screens, these two captions are replaced by the serial and baud-rate
            // texts when the values are refilled.
            labelXIpLabel.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[xmlNodeName]["ip"].InnerText;
            labelXPortLabel.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[xmlNodeName]["Port"].InnerText;
            labelX13.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[xmlNodeName]["ExtNumber"].InnerText;
        }

        #endregion
    }
}
