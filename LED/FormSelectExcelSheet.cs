/*
 * Modal picker that lists the given sheet names, preselects the first one and exposes the chosen
 * name through SheetName. OK or a double-click closes the dialog with DialogResult.OK only when an
 * item is selected, while Cancel closes it through CancelButton.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LED
{
    /// <summary>
    /// 选择要导入的 Excel 工作表
    /// </summary>
    public class FormSelectExcelSheet : Form
    {
        private ListBox listBoxSheets;
        private Button buttonOK;
        private Button buttonCancel;

        public FormSelectExcelSheet(IEnumerable<string> sheetNames)
        {
            InitializeComponent();
            foreach (string name in sheetNames)
            {
                listBoxSheets.Items.Add(name);
            }
            if (listBoxSheets.Items.Count > 0)
            {
                listBoxSheets.SelectedIndex = 0;
            }
            DialogLanguage.Apply(this);
        }

        public string SheetName
        {
            get { return listBoxSheets.SelectedItem as string; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With an empty list nothing is selected, so OK leaves the dialog open.
            if (SheetName != null)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.listBoxSheets = new ListBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // listBoxSheets
            // 
            this.listBoxSheets.Location = new System.Drawing.Point(12, 12);
            this.listBoxSheets.Name = "listBoxSheets";
            this.listBoxSheets.Size = new System.Drawing.Size(200, 134);
            this.listBoxSheets.DoubleClick += new EventHandler(this.buttonOK_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(56, 155);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(137, 155);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.Text = "取消";
            // 
            // FormSelectExcelSheet
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(224, 192);
            this.Controls.Add(this.listBoxSheets);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectExcelSheet";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择工作表";
            this.ResumeLayout(false);
        }
    }
}
