/*
 * Runs a recovery session for one screen's control card. Start builds a silent connection from the
 * screen's saved parameters and blocks in recoverIniParam, then reports the connection's final
 * State. Stop, and also closing the form, end that same loop.
 */
using System;
using System.Windows.Forms;
using LEDEntity;

namespace LED
{
    /// <summary>
    /// 异常恢复：反复发送恢复初始参数命令，直到控制卡应答或用户停止
    /// </summary>
    public class Frm_ExceptionsRecovery : Form, ILanguage
    {
        /// <summary>
        /// The State value shown as success; any other final State is reported as stopped.
        /// </summary>
        private const int CommunicationSuccess = 4097;
        private Label labelTip;
        private Label labelResult;
        private Button buttonStart;
        private Button buttonStop;
        private LedScreen screen;
        private NewCommunication communication;

        public Frm_ExceptionsRecovery(LedScreen screen)
        {
            InitializeComponent();
            this.screen = screen;
        }

        public void ChangeLanguage()
        {
            DialogLanguage.Apply(this);
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Each Start creates a new connection and keeps it in the field, so the Stop handler
            // reaches the one that is running.
            communication = new NewCommunication();
            communication.MessageType = MsgType.Silent;
            communication.Type = screen.uiParam.communication;
            communication.comNum = screen.uiParam.comPort;
            communication.boundRate = 9600;
            communication.Parent = this;
            MainTools.SetCommunicationIpInfo(communication, screen.uiParam);
            // The buttons are switched before the blocking call, so only Stop can be pressed
            // during recovery.
            buttonStart.Enabled = false;
            buttonStop.Enabled = true;
            labelResult.Text = DialogLanguage.Text(this, "Recovering", "正在恢复，请给控制卡重新上电……");
            // recoverIniParam 在这里循环处理消息，直到卡应答或点击停止
            communication.recoverIniParam();
            labelResult.Text = communication.State == CommunicationSuccess
                ? DialogLanguage.Text(this, "Success", "恢复成功")
                : DialogLanguage.Text(this, "Stopped", "已停止");
            buttonStart.Enabled = true;
            buttonStop.Enabled = false;
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            // This handler is also wired to FormClosing, and the field is null if the form closes
            // before Start was ever clicked.
            if (communication != null) communication.StopRecover();
        }

        private void InitializeComponent()
        {
            this.labelTip = new Label();
            this.labelResult = new Label();
            this.buttonStart = new Button();
            this.buttonStop = new Button();
            this.SuspendLayout();
            // 
            // labelTip
            // 
            this.labelTip.Location = new System.Drawing.Point(12, 12);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(300, 40);
            this.labelTip.Text = "点击开始后给控制卡重新上电，卡将恢复初始参数。";
            // 
            // labelResult
            // 
            this.labelResult.Location = new System.Drawing.Point(12, 55);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(300, 20);
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(156, 85);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(75, 25);
            this.buttonStart.Text = "开始";
            this.buttonStart.Click += new EventHandler(this.buttonStart_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Enabled = false;
            this.buttonStop.Location = new System.Drawing.Point(237, 85);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(75, 25);
            this.buttonStop.Text = "停止";
            this.buttonStop.Click += new EventHandler(this.buttonStop_Click);
            this.FormClosing += new FormClosingEventHandler(this.buttonStop_Click);
            // 
            // Frm_ExceptionsRecovery
            // 
            this.ClientSize = new System.Drawing.Size(324, 122);
            this.Controls.Add(this.labelTip);
            this.Controls.Add(this.labelResult);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonStop);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ExceptionsRecovery";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "异常恢复";
            this.ResumeLayout(false);
        }
    }
}
