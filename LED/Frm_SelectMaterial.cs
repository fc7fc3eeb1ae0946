/*
 * Dialog for choosing a background image. The user picks either a file name from the picture
 * folder under the program directory or any image file through Browse, plus a tiled flag, a tile
 * colour and a colour-full flag. SelPath is the result: selecting a list entry sets it, and OK or
 * a double-click close the dialog only once it is set. Browse sets it and closes the dialog at
 * once.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LEDEntity;
using LED.UI.Ctrls;

namespace LED
{
    /// <summary>
    /// 选择背景素材：素材库图片或任选的图片文件，可选平铺、平铺颜色与是否彩色
    /// </summary>
    public class Frm_SelectMaterial : Form, ILanguage
    {
        /// <summary>
        /// The trailing backslash lets a bare file name be appended directly when a list entry is
        /// selected.
        /// </summary>
        private static readonly string MaterialDir = Application.StartupPath + "\\素材库\\图片\\";
        private ListBox listBoxMaterial;
        private Button buttonBrowse;
        private CheckBox checkBoxTiled;
        private ColorButton colorButtonTiled;
        private CheckBox checkBoxColorFull;
        private Button buttonOK;
        private Button buttonCancel;

        public Frm_SelectMaterial()
        {
            InitializeComponent();
            // The tile colour offers the full-colour list and also the colour dialog.
            colorButtonTiled.SetColors(ColorComboBox.GetColors(VELREVEL.Common.ColorType.FullColor, false), true);
            // When the folder is missing the list stays empty, and only Browse can produce a path.
            if (Directory.Exists(MaterialDir))
            {
                foreach (string file in Directory.GetFiles(MaterialDir))
                {
                    listBoxMaterial.Items.Add(Path.GetFileName(file));
                }
            }
        }

        /// <summary>
        /// Null until a list entry is selected or a file is browsed.
        /// </summary>
        public string SelPath { get; private set; }

        /// <summary>
        /// 1 为平铺，0 为不平铺
        /// </summary>
        public int TiledFlag
        {
            get { return checkBoxTiled.Checked ? 1 : 0; }
        }

        public Color SelColor
        {
            get { return colorButtonTiled.Color; }
        }

        public bool ColorFull
        {
            get { return checkBoxColorFull.Checked; }
        }

        public void ChangeLanguage()
        {
            DialogLanguage.Apply(this);
        }

        private void listBoxMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxMaterial.SelectedItem != null)
            {
                SelPath = MaterialDir + listBoxMaterial.SelectedItem;
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Image Files|*.bmp;*.jpg;*.jpeg;*.png;*.gif|All Files|*.*";
                if (DialogResult.OK == dlg.ShowDialog(this))
                {
                    SelPath = dlg.FileName;
                    // Unlike a list choice, a browsed file closes the dialog immediately with OK.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With nothing chosen, OK or a double-click on the list do nothing and the dialog
            // stays open.
            if (SelPath != null)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.listBoxMaterial = new ListBox();
            this.buttonBrowse = new Button();
            this.checkBoxTiled = new CheckBox();
            this.colorButtonTiled = new ColorButton();
            this.checkBoxColorFull = new CheckBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // listBoxMaterial
            // 
            this.listBoxMaterial.Location = new System.Drawing.Point(12, 12);
            this.listBoxMaterial.Name = "listBoxMaterial";
            this.listBoxMaterial.Size = new System.Drawing.Size(260, 160);
            this.listBoxMaterial.SelectedIndexChanged += new EventHandler(this.listBoxMaterial_SelectedIndexChanged);
            this.listBoxMaterial.DoubleClick += new EventHandler(this.buttonOK_Click);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(12, 180);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(75, 25);
            this.buttonBrowse.Text = "浏览...";
            this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
            // 
            // checkBoxTiled
            // 
            this.checkBoxTiled.Location = new System.Drawing.Point(100, 182);
            this.checkBoxTiled.Name = "checkBoxTiled";
            this.checkBoxTiled.Size = new System.Drawing.Size(60, 20);
            this.checkBoxTiled.Text = "平铺";
            // 
            // colorButtonTiled
            // 
            this.colorButtonTiled.Color = System.Drawing.Color.Red;
            this.colorButtonTiled.Location = new System.Drawing.Point(162, 180);
            this.colorButtonTiled.MoreColors = "更多颜色...";
            this.colorButtonTiled.Name = "colorButtonTiled";
            this.colorButtonTiled.Size = new System.Drawing.Size(40, 25);
            // 
            // checkBoxColorFull
            // 
            this.checkBoxColorFull.Location = new System.Drawing.Point(210, 182);
            this.checkBoxColorFull.Name = "checkBoxColorFull";
            this.checkBoxColorFull.Size = new System.Drawing.Size(62, 20);
            this.checkBoxColorFull.Text = "彩色";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(116, 215);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(197, 215);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.Text = "取消";
            // 
            // Frm_SelectMaterial
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 252);
            this.Controls.Add(this.listBoxMaterial);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.checkBoxTiled);
            this.Controls.Add(this.colorButtonTiled);
            this.Controls.Add(this.checkBoxColorFull);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_SelectMaterial";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "背景素材";
            this.ResumeLayout(false);
        }
    }
}
