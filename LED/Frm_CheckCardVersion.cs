/*
 * For each screen in the given tree nodes, compares the control card named in its settings with
 * the card actually read from the hardware. buttonCheck_Click handles the screens in turn: it
 * builds a silent communication from the screen's parameters at 9600 baud, requests the card
 * configuration and pumps messages until the request finishes. It then fills the read-card and
 * result columns. A card number read back is shown as its agent name when cardMgr knows it.
 */
using System;
using System.Windows.Forms;
using LEDEntity;
using LEDTools;

namespace LED
{
    /// <summary>
    /// 检查控制卡型号：逐屏读取卡配置，比较卡上的卡号与屏幕设定的控制卡
    /// </summary>
    public class Frm_CheckCardVersion : Form, ILanguage
    {
        /// <summary>
        /// State value treated as success; any other state is turned into text by
        /// Tools.GetCommunicationResultStr.
        /// </summary>
        private const int CommunicationSuccess = 4097;
        private ListView listViewScreens;
        private ColumnHeader columnScreen;
        private ColumnHeader columnSetCard;
        private ColumnHeader columnReadCard;
        private ColumnHeader columnResult;
        private Button buttonCheck;
        private CardManager cardMgr;

        public Frm_CheckCardVersion(TreeNodeCollection nodes, CardManager cardMgr)
        {
            InitializeComponent();
            this.cardMgr = cardMgr;
            foreach (TreeNode node in nodes)
            {
                ListViewItem item = listViewScreens.Items.Add(node.Text);
                item.Tag = node.Tag;
                // Column 1 shows the configured card's agent name; columns 2 and 3 start blank and
                // are filled in by the check.
                item.SubItems.Add((node.Tag as LedScreen).LimitInfo.agentName);
                item.SubItems.Add("");
                item.SubItems.Add("");
            }
        }

        public void ChangeLanguage()
        {
            DialogLanguage.Apply(this);
            columnScreen.Text = DialogLanguage.Text(this, "columnScreen", columnScreen.Text);
            columnSetCard.Text = DialogLanguage.Text(this, "columnSetCard", columnSetCard.Text);
            columnReadCard.Text = DialogLanguage.Text(this, "columnReadCard", columnReadCard.Text);
            columnResult.Text = DialogLanguage.Text(this, "columnResult", columnResult.Text);
        }

        private void buttonCheck_Click(object sender, EventArgs e)
        {
            buttonCheck.Enabled = false;
            foreach (ListViewItem item in listViewScreens.Items)
            {
                LedScreen screen = item.Tag as LedScreen;
                NewCommunication communication = new NewCommunication();
                communication.MessageType = MsgType.Silent;
                communication.Type = screen.uiParam.communication;
                communication.comNum = screen.uiParam.comPort;
                communication.boundRate = 9600;
                communication.Parent = this;
                MainTools.SetCommunicationIpInfo(communication, screen.uiParam);
                communication.readCardConfig(screen.uiParam.extensionNum);
                // Busy-waits with DoEvents so the form keeps handling messages while the request
                // is pending. The button was disabled earlier so it cannot be clicked during this
                // wait.
                while (!communication.Empty)
                {
                    Application.DoEvents();
                }
                if (communication.State == CommunicationSuccess)
                {
                    string cardNo = Tools.GetCardNo(communication.ReceivedData, 32);
                    item.SubItems[2].Text = cardMgr.GetCardAgentName(cardNo) ?? cardNo;
                    // The match is decided on the raw card number, not on the displayed agent
                    // name.
                    item.SubItems[3].Text = cardNo == screen.LimitInfo.No
                        ? DialogLanguage.Text(this, "Same", "一致")
                        : DialogLanguage.Text(this, "Different", "不一致");
                }
                else
                {
                    item.SubItems[2].Text = "";
                    item.SubItems[3].Text = Tools.GetCommunicationResultStr(communication.State);
                }
            }
            buttonCheck.Enabled = true;
        }

        private void InitializeComponent()
        {
            this.listViewScreens = new ListView();
            this.columnScreen = new ColumnHeader();
            this.columnSetCard = new ColumnHeader();
            this.columnReadCard = new ColumnHeader();
            this.columnResult = new ColumnHeader();
            this.buttonCheck = new Button();
            this.SuspendLayout();
            // 
            // listViewScreens
            // 
            this.listViewScreens.Columns.AddRange(new ColumnHeader[] { this.columnScreen, this.columnSetCard, this.columnReadCard, this.columnResult });
            this.listViewScreens.FullRowSelect = true;
            this.listViewScreens.Location = new System.Drawing.Point(12, 12);
            this.listViewScreens.Name = "listViewScreens";
            this.listViewScreens.Size = new System.Drawing.Size(460, 200);
            this.listViewScreens.View = View.Details;
            this.columnScreen.Text = "显示屏";
            this.columnScreen.Width = 110;
            this.columnSetCard.Text = "设定的控制卡";
            this.columnSetCard.Width = 110;
            this.columnReadCard.Text = "实际的控制卡";
            this.columnReadCard.Width = 110;
            this.columnResult.Text = "结果";
            this.columnResult.Width = 120;
            // 
            // buttonCheck
            // 
            this.buttonCheck.Location = new System.Drawing.Point(397, 222);
            this.buttonCheck.Name = "buttonCheck";
            this.buttonCheck.Size = new System.Drawing.Size(75, 25);
            this.buttonCheck.Text = "检查";
            this.buttonCheck.Click += new EventHandler(this.buttonCheck_Click);
            // 
            // Frm_CheckCardVersion
            // 
            this.ClientSize = new System.Drawing.Size(484, 259);
            this.Controls.Add(this.listViewScreens);
            this.Controls.Add(this.buttonCheck);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_CheckCardVersion";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "检查控制卡";
            this.ResumeLayout(false);
        }
    }
}
