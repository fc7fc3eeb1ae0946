/*
 * Modal dialog that asks for a password and a configuration mode. Enter runs the OK handler, and
 * Cancel or Esc close it with DialogResult.Cancel. DialogResult becomes OK only after
 * CheckPassword accepts the typed text. Callers read Mode once the dialog has closed.
 */
using System;
using System.Windows.Forms;
using LEDEntity;
using LEDTools;

namespace LED
{
    /// <summary>
    /// 输入密码：定时供电、定时亮度、固件升级与多屏设置只在这里返回 OK 后打开；Mode 为选择的配置方式
    /// </summary>
    public class Frm_PasswordInput : Form, ILanguage
    {
        private Label labelPassword;
        private TextBox textBoxPassword;
        private RadioButton radioButtonOnline;
        private RadioButton radioButtonInitial;
        private Button buttonOK;
        private Button buttonCancel;

        public Frm_PasswordInput()
        {
            InitializeComponent();
        }

        public ConfigMode Mode
        {
            // Online is checked from the start, so Mode is OnlineConfig unless the user picks the
            // initial-config button.
            get { return radioButtonInitial.Checked ? ConfigMode.InitialConfig : ConfigMode.OnlineConfig; }
        }

        public void ChangeLanguage()
        {
            DialogLanguage.Apply(this);
        }

        /// <summary>
        /// 初版既没有保存也没有读取任何软件密码，这里不自造密码，所以没有能通过的输入
        /// </summary>
        private static bool CheckPassword(string password)
        {
            return false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!CheckPassword(textBoxPassword.Text))
            {
                MessageBox.Show(DialogLanguage.Text(this, "WrongPassword", "密码错误！"), Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Selecting the rejected text and refocusing lets the user type straight over it.
                // The dialog stays open because DialogResult is left unset.
                textBoxPassword.SelectAll();
                textBoxPassword.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.labelPassword = new Label();
            this.textBoxPassword = new TextBox();
            this.radioButtonOnline = new RadioButton();
            this.radioButtonInitial = new RadioButton();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(12, 15);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(80, 20);
            this.labelPassword.Text = "密码";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(95, 12);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(160, 20);
            // 
            // radioButtonOnline
            // 
            this.radioButtonOnline.Checked = true;
            this.radioButtonOnline.Location = new System.Drawing.Point(15, 45);
            this.radioButtonOnline.Name = "radioButtonOnline";
            this.radioButtonOnline.Size = new System.Drawing.Size(120, 20);
            this.radioButtonOnline.Text = "联机配置";
            // 
            // radioButtonInitial
            // 
            this.radioButtonInitial.Location = new System.Drawing.Point(140, 45);
            this.radioButtonInitial.Name = "radioButtonInitial";
            this.radioButtonInitial.Size = new System.Drawing.Size(120, 20);
            this.radioButtonInitial.Text = "初始配置";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(95, 78);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(180, 78);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.Text = "取消";
            // 
            // Frm_PasswordInput
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(270, 115);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.radioButtonOnline);
            this.Controls.Add(this.radioButtonInitial);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_PasswordInput";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "输入密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
