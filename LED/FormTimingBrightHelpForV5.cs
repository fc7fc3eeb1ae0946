/*
 * Fixed-size help dialog with a static explanation and an OK button, localized by DialogLanguage
 * after its controls are built.
 */
using System.Windows.Forms;

namespace LED
{
    /// <summary>
    /// V5 控制卡定时亮度的说明
    /// </summary>
    public class FormTimingBrightHelpForV5 : Form
    {
        private Label labelHelp;
        private Button buttonOK;

        public FormTimingBrightHelpForV5()
        {
            InitializeComponent();
            DialogLanguage.Apply(this);
        }

        private void InitializeComponent()
        {
            this.labelHelp = new Label();
            this.buttonOK = new Button();
            this.SuspendLayout();
            // 
            // labelHelp
            // 
            this.labelHelp.Location = new System.Drawing.Point(12, 12);
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.Size = new System.Drawing.Size(300, 70);
            this.labelHelp.Text = "V5 控制卡只有一个定时亮度开关和两个时段：时段1与时段2共用该开关，时段3与时段4不起作用。";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(237, 88);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.Text = "确定";
            // 
            // FormTimingBrightHelpForV5
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(324, 125);
            this.Controls.Add(this.labelHelp);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTimingBrightHelpForV5";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "V5 定时亮度说明";
            this.ResumeLayout(false);
        }
    }
}
