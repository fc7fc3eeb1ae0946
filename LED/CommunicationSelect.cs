/*
 * User control for choosing how a screen communicates. The caller sets Communications and UIPm and
 * then calls UiParamToControls, which lists the allowed types and this machine's serial ports and
 * selects UIPm's current values. The selection handlers write changes back into the stored UIPm
 * value, and the port list is enabled only for SerialPort. ChangeLanguage loads the display texts
 * that the Format handler shows in place of the enum names.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml;
using LEDEntity;
using LEDTools;
using LEDTypes;

namespace LED
{
    /// <summary>
    /// 通讯方式选择（多屏设置里弹出）：在控制卡支持的通讯方式中选择，串口时再选端口，结果保存在 UIPm
    /// </summary>
    public class CommunicationSelect : UserControl
    {
        private Label labelCommunication;
        private ComboBox comboBoxCommunication;
        private Label labelComPort;
        private ComboBox comboBoxComPort;

        private LedScreen.UIParam uiPm;
        /// <summary>
        /// The array starts empty, so UiParamToControls lists no types until Communications is set.
        /// </summary>
        private CommunicationType[] communications = new CommunicationType[0];
        /// <summary>
        /// These are the default texts until ChangeLanguage replaces them.
        /// </summary>
        private string serialText = "串口", usbText = "U盘", networkText = "网口";

        public CommunicationSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当前控制卡支持的通讯方式
        /// </summary>
        public CommunicationType[] Communications
        {
            set { communications = value; }
        }

        public LedScreen.UIParam UIPm
        {
            get { return uiPm; }
            set { uiPm = value; }
        }

        public void ChangeLanguage()
        {
            // Requires the language XML to hold the screen config form node with
            // BasicPage/Communication and its Serial, Usb and Network children.
            XmlElement node = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Communication"];
            serialText = node["Serial"].InnerText;
            usbText = node["Usb"].InnerText;
            networkText = node["Network"].InnerText;
            // The port label reuses the serial text.
            labelComPort.Text = serialText;
        }

        /// <summary>
        /// 把 UIPm 的通讯方式与串口号显示到控件上
        /// </summary>
        public void UiParamToControls()
        {
            comboBoxCommunication.Items.Clear();
            foreach (CommunicationType commu in communications)
            {
                comboBoxCommunication.Items.Add(commu);
            }
            // Selecting raises SelectedIndexChanged, which writes the same value back into uiPm. A
            // type missing from the list leaves nothing selected.
            comboBoxCommunication.SelectedItem = uiPm.communication;
            comboBoxComPort.Items.Clear();
            comboBoxComPort.Items.AddRange(SerialPort.GetPortNames());
            // A saved port that this machine lacks leaves no port selected and uiPm.comPort
            // unchanged.
            comboBoxComPort.SelectedItem = uiPm.comPort;
            comboBoxComPort.Enabled = uiPm.communication == CommunicationType.SerialPort;
        }

        private void comboBoxCommunication_Format(object sender, ListControlConvertEventArgs e)
        {
            // Format runs only because FormattingEnabled is set. Every type other than SerialPort
            // and UDisk is shown with the network text.
            switch ((CommunicationType)e.ListItem)
            {
                case CommunicationType.SerialPort:
                    e.Value = serialText;
                    break;
                case CommunicationType.UDisk:
                    e.Value = usbText;
                    break;
                default:
                    e.Value = networkText;
                    break;
            }
        }

        private void comboBoxCommunication_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items drives the index to -1, and returning early avoids casting a
            // missing item.
            if (comboBoxCommunication.SelectedIndex < 0) return;
            uiPm.communication = (CommunicationType)comboBoxCommunication.SelectedItem;
            comboBoxComPort.Enabled = uiPm.communication == CommunicationType.SerialPort;
        }

        private void comboBoxComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxComPort.SelectedIndex < 0) return;
            uiPm.comPort = comboBoxComPort.SelectedItem as string;
            // Both the port name and its list position are stored. The position follows the order
            // returned by GetPortNames.
            uiPm.comPortIndex = comboBoxComPort.SelectedIndex;
        }

        private void InitializeComponent()
        {
            this.labelCommunication = new Label();
            this.comboBoxCommunication = new ComboBox();
            this.labelComPort = new Label();
            this.comboBoxComPort = new ComboBox();
            this.SuspendLayout();
            // 
            // labelCommunication
            // 
            this.labelCommunication.Location = new System.Drawing.Point(8, 11);
            this.labelCommunication.Size = new System.Drawing.Size(70, 20);
            this.labelCommunication.Text = "通讯方式";
            // 
            // comboBoxCommunication
            // 
            this.comboBoxCommunication.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCommunication.FormattingEnabled = true;
            this.comboBoxCommunication.Location = new System.Drawing.Point(80, 8);
            this.comboBoxCommunication.Size = new System.Drawing.Size(120, 21);
            this.comboBoxCommunication.Format += new ListControlConvertEventHandler(this.comboBoxCommunication_Format);
            this.comboBoxCommunication.SelectedIndexChanged += new EventHandler(this.comboBoxCommunication_SelectedIndexChanged);
            // 
            // labelComPort
            // 
            this.labelComPort.Location = new System.Drawing.Point(8, 41);
            this.labelComPort.Size = new System.Drawing.Size(70, 20);
            this.labelComPort.Text = "串口";
            // 
            // comboBoxComPort
            // 
            this.comboBoxComPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxComPort.Location = new System.Drawing.Point(80, 38);
            this.comboBoxComPort.Size = new System.Drawing.Size(120, 21);
            this.comboBoxComPort.SelectedIndexChanged += new EventHandler(this.comboBoxComPort_SelectedIndexChanged);
            // 
            // CommunicationSelect
            // 
            this.Controls.Add(this.labelCommunication);
            this.Controls.Add(this.comboBoxCommunication);
            this.Controls.Add(this.labelComPort);
            this.Controls.Add(this.comboBoxComPort);
            this.Name = "CommunicationSelect";
            this.Size = new System.Drawing.Size(210, 68);
            this.ResumeLayout(false);
        }
    }
}
