/*
 * About dialog that fills one label with the software name from Tools and another with the
 * application's product version. ChangeLanguage relabels the controls through DialogLanguage.
 */
using System.Windows.Forms;
using LEDEntity;
using LEDTools;

namespace LED
{
    /// <summary>
    /// 关于：软件名称与版本
    /// </summary>
    public class Frm_About : Form, ILanguage
    {
        private Label labelName;
        private Label labelVersion;
        private Button buttonOK;

        public Frm_About()
        {
            InitializeComponent();
            this.labelName.Text = Tools.GetSoftName();
            this.labelVersion.Text = Application.ProductVersion;
        }

        public void ChangeLanguage()
        {
            DialogLanguage.Apply(this);
        }

        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.labelVersion = new Label();
            this.buttonOK = new Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(260, 20);
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(12, 40);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(260, 20);
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(105, 72);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.Text = "确定";
            // 
            // Frm_About
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(284, 110);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_About";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout(false);
        }
    }
}
