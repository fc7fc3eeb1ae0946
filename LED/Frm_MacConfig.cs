/*
 * Lets the user enter a six-byte MAC, saves it in the screen's parameters and sends it to the
 * control card at the screen's extension number. The Set handler validates the text, saves it,
 * sends it, then pumps messages until the send queue is empty.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using LEDEntity;
using LEDTools;

namespace LED
{
    /// <summary>
    /// 设置网口卡的 MAC 地址：输入 6 个十六进制字节（用 - 或 : 分隔），保存到屏参并发送给控制卡
    /// </summary>
    public class Frm_MacConfig : Form, ILanguage
    {
        private Label labelMac;
        private TextBox textBoxMac;
        private Button buttonSet;
        private LedScreen screen;

        public Frm_MacConfig(LedScreen screen)
        {
            InitializeComponent();
            this.screen = screen;
            if (screen.uiParam.mac != null)
            {
                // BitConverter gives upper-case hex bytes joined by dashes, which the Set handler
                // parses back.
                textBoxMac.Text = BitConverter.ToString(screen.uiParam.mac);
            }
        }

        public void ChangeLanguage()
        {
            DialogLanguage.Apply(this);
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            // Either separator may be used, even mixed, so "00:1A-2B:3C-4D-5E" gives six parts; a
            // doubled separator leaves an empty part that fails to parse.
            string[] parts = textBoxMac.Text.Trim().Split('-', ':');
            byte[] mac = new byte[6];
            // Exactly six parts are required; with seven, the loop never runs and the error box is
            // shown.
            bool valid = parts.Length == mac.Length;
            for (int i = 0; valid && i < mac.Length; i++)
            {
                // Each part must fit in one byte as hex, so "1FF" fails, and the loop stops at the
                // first bad part.
                valid = byte.TryParse(parts[i], NumberStyles.HexNumber, null, out mac[i]);
            }
            if (!valid)
            {
                MessageBox.Show(DialogLanguage.Text(this, "InvalidMac", "MAC 地址格式错误，例如 00-11-22-33-44-55"), Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The MAC is saved before sending, so it is kept even if the send then fails.
            screen.uiParam.mac = mac;
            Communication communication = new Communication();
            communication.Type = screen.uiParam.communication;
            communication.SerialNum = screen.uiParam.comPort;
            communication.BaudRate = 9600;
            communication.TargetIp = screen.uiParam.currentIP;
            communication.Port = Convert.ToInt32(screen.uiParam.currentPort);
            communication.Parent = this;
            communication.MessageType = MsgType.MsgBox;
            buttonSet.Enabled = false;
            communication.SetMac(screen.uiParam.extensionNum, mac);
            // The window stays responsive while waiting, and Set stays disabled so a second click
            // cannot queue another send.
            while (!communication.Empty)
            {
                Application.DoEvents();
            }
            buttonSet.Enabled = true;
        }

        private void InitializeComponent()
        {
            this.labelMac = new Label();
            this.textBoxMac = new TextBox();
            this.buttonSet = new Button();
            this.SuspendLayout();
            // 
            // labelMac
            // 
            this.labelMac.Location = new System.Drawing.Point(12, 15);
            this.labelMac.Name = "labelMac";
            this.labelMac.Size = new System.Drawing.Size(70, 20);
            this.labelMac.Text = "MAC 地址";
            // 
            // textBoxMac
            // 
            this.textBoxMac.Location = new System.Drawing.Point(85, 12);
            this.textBoxMac.Name = "textBoxMac";
            this.textBoxMac.Size = new System.Drawing.Size(150, 20);
            this.textBoxMac.Text = "00-00-00-00-00-00";
            // 
            // buttonSet
            // 
            this.buttonSet.Location = new System.Drawing.Point(160, 45);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(75, 25);
            this.buttonSet.Text = "设置";
            this.buttonSet.Click += new EventHandler(this.buttonSet_Click);
            // 
            // Frm_MacConfig
            // 
            this.AcceptButton = this.buttonSet;
            this.ClientSize = new System.Drawing.Size(250, 82);
            this.Controls.Add(this.labelMac);
            this.Controls.Add(this.textBoxMac);
            this.Controls.Add(this.buttonSet);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_MacConfig";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "MAC 地址设置";
            this.ResumeLayout(false);
        }
    }
}
