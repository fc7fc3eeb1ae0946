/*
 * Lists the LED screens held in a tree node collection and, for each checked row, sends one of
 * three commands (adjust time, light on or light off), chosen by the Mode given to the
 * constructor. Load fills the list from each node's LedScreen tag, skipping screens whose
 * communication type is newCommunication, then checks every row; Shown sends at once when exactly
 * one row is listed. The send handler reuses one NewCommunication object for each checked screen
 * in turn and waits for it to finish before moving on. Status text from the language XML goes into
 * the fourth column.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using LED;
using LEDEntity;
using LEDTools;

namespace LED
{
    public partial class Frm_AdvanceFunction : Form, ILanguage
    {
        #region 属性

        /// <summary>
        /// Picks both the command sent by buttonXSend_Click and the caption text chosen in
        /// ChangeLanguage.
        /// </summary>
        public enum Mode
        {
            AdjustTime = 0,
            LightOn,
            LightOff
        }

        /// <summary>
        /// Each node's Tag is read as a LedScreen by LoadScreensInfo; rows are built from this
        /// collection only on Load.
        /// </summary>
        TreeNodeCollection nodes;
        Mode mode;

        #endregion

        #region 构造

        public Frm_AdvanceFunction(Mode mode, TreeNodeCollection nodes)
        {
            InitializeComponent();
            this.mode = mode;
            this.nodes = nodes;
        }

        #endregion

        #region 接口实现

        /// <summary>
        /// The window title and the send button get the same text, read from the child of
        /// AdvanceFunctionForm named after the mode; column and checkbox labels come from SendForm.
        /// </summary>
        public void ChangeLanguage()
        {
            string xmlNodePath = "AdvanceFunctionForm";
            switch (mode)
            {
                case Mode.AdjustTime:
                    this.Text = Tools.xmlLang.SelectSingleNode("descendant::" + xmlNodePath)["AdjustTime"].InnerText;
                    this.buttonXSend.Text = Tools.xmlLang.SelectSingleNode("descendant::" + xmlNodePath)["AdjustTime"].InnerText;
                    break;
                case Mode.LightOn:
                    this.Text = Tools.xmlLang.SelectSingleNode("descendant::" + xmlNodePath)["LightOn"].InnerText;
                    this.buttonXSend.Text = Tools.xmlLang.SelectSingleNode("descendant::" + xmlNodePath)["LightOn"].InnerText;
                    break;
                case Mode.LightOff:
                    this.Text = Tools.xmlLang.SelectSingleNode("descendant::" + xmlNodePath)["LightOff"].InnerText;
                    this.buttonXSend.Text = Tools.xmlLang.SelectSingleNode("descendant::" + xmlNodePath)["LightOff"].InnerText;
                    break;
                default:
                    break;
            }

            this.checkBoxXSelectall.Text = Tools.xmlLang.SelectSingleNode("descendant::SendForm")["CheckboxSelectAll"].InnerText;
            this.columnHeader1.Text = Tools.xmlLang.SelectSingleNode("descendant::SendForm")["ListviewLabels"]["Name"].InnerText;
            this.columnHeader2.Text = Tools.xmlLang.SelectSingleNode("descendant::SendForm")["ListviewLabels"]["Size"].InnerText;
            this.columnHeader3.Text = Tools.xmlLang.SelectSingleNode("descendant::SendForm")["ListviewLabels"]["Communication"].InnerText;
            this.columnHeader4.Text = Tools.xmlLang.SelectSingleNode("descendant::SendForm")["ListviewLabels"]["State"].InnerText;
        }

        #endregion

        #region 自定义方法

        /// <summary>
        /// 载入显示屏基本信息
        /// </summary>
        private void LoadScreensInfo()
        {
            //清空原有数据
            this.listViewEx1.Items.Clear();
            //声明要操作的对象
            ListViewItem listItem = null;
            LedScreen ledScreen = null;

            //添加显示屏节点
            for (int i = 0; i < nodes.Count; i++)
            {
                // The next line dereferences ledScreen, so every node's Tag must be a LedScreen.
                ledScreen = nodes[i].Tag as LedScreen;
                //新编号卡除外
                if (ledScreen.uiParam.communication == LEDTypes.CommunicationType.newCommunication)
                {
                    continue;
                }

                // The row keeps the node's LedScreen in Tag so the send handler can read it back;
                // the sub items fill the other columns in order, e.g. width 1024 and height 32
                // give "1024 * 32", and the state column starts with the "Rdy" text.
                listItem = this.listViewEx1.Items.Add(nodes[i].Text);
                listItem.Tag = nodes[i].Tag;
                listItem.SubItems.Add(ledScreen.uiParam.width.ToString() + " * " + ledScreen.uiParam.height.ToString());
                listItem.SubItems.Add(Tools.GetCommunicationStr(ledScreen.uiParam.communication));
                listItem.SubItems.Add(Tools.xmlLang.SelectSingleNode("descendant::SendForm")["Rdy"].InnerText);
            }
        }
        
        #endregion

        #region 界面控件事件

        private void checkBoxXSelectall_CheckedChanged(object sender, EventArgs e)
        {
            // Every row follows the checkbox, so unchecking it clears all rows, not just the ones
            // it checked.
            bool allChecked = true;
            if (this.checkBoxXSelectall.Checked == false)
            {
                allChecked = false;
            }

            for (int i = 0; i < this.listViewEx1.Items.Count; i++)
            {
                this.listViewEx1.Items[i].Checked = allChecked;
            }
        }

        private void buttonXSend_Click(object sender, EventArgs e)
        {
            // The button stays disabled through the DoEvents loop below, so a second click cannot
            // start another pass over the list.
            this.buttonXSend.Enabled = false;

            //是否至少有一个显示屏被选择
            bool selected = false;
            //缓存当前操作的显示屏
            LedScreen ledScreen = null;
            // One object serves every screen; its type, port and IP fields are overwritten for
            // each checked row before the command is issued.
            NewCommunication comm = new LED.NewCommunication();
            comm.MessageType = MsgType.Silent;

            //遍历所选项
            for (int i = 0; i < this.listViewEx1.Items.Count; i++)
            {
                if (this.listViewEx1.Items[i].Checked)
                {
                    selected = true;

                    //执行发送
                    ledScreen = this.listViewEx1.Items[i].Tag as LedScreen;
                    comm.Type = ledScreen.uiParam.communication;
                    comm.comNum = ledScreen.uiParam.comPort;
                    // The baud rate is fixed at 9600 for every screen, whatever the screen's
                    // settings.
                    comm.boundRate = 9600;
                    comm.Parent = this;
                    MainTools.SetCommunicationIpInfo(comm, ledScreen.uiParam);

                    //修改状态
                    this.listViewEx1.Items[i].SubItems[3].Text = Tools.xmlLang.SelectSingleNode("descendant::SendForm")["Sending"].InnerText;

                    // Each command takes the screen's extensionNum.
                    switch (this.mode)
                    {
                        case Mode.AdjustTime:
                            comm.adjustTime(ledScreen.uiParam.extensionNum);
                            break;
                        case Mode.LightOn:
                            comm.openScreen(ledScreen.uiParam.extensionNum);
                            break;
                        case Mode.LightOff:
                            comm.closeScreen(ledScreen.uiParam.extensionNum);
                            break;

                        default:
                            break;
                    }

                    // Screens are handled one at a time: this loop spins until the comm object
                    // reports Empty, pumping messages so the form keeps repainting and the
                    // "Sending" text shows.
                    while(!comm.Empty)   //等待发送完成
                    {
                        Application.DoEvents();
                    }

                    // The result text replaces the "Sending" text written above.
                    this.listViewEx1.Items[i].SubItems[3].Text = Tools.GetCommunicationResultStr(comm.State);
                }               
            }

            // The notice appears only after the whole list has been scanned and no row was
            // checked.
            if (!selected)
            {
                MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.MessageLabel)["SendFormNoScreenSelected"].InnerText, Tools.GetSoftName(),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            this.buttonXSend.Enabled = true;
        }
        #endregion

        private void Frm_AdvanceFunction_Load(object sender, EventArgs e)
        {
            LoadScreensInfo();
            // Setting Checked raises CheckedChanged, which checks every row, so this must come
            // after LoadScreensInfo has filled the list.
            this.checkBoxXSelectall.Checked = true;

        }

        /// <summary>
        /// 仅有一个显示屏受控时，即刻进行操作
        /// </summary>
        private void Frm_AdvanceFunction_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so the list is already filled and checked; the handler
            // ignores its arguments, so null is passed.
            if (listViewEx1.Items.Count == 1)
            {
                buttonXSend_Click(null, null);
            }
        }
    }
}
