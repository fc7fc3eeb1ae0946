/*
 * Lists the USB volumes in a drop-down. Save turns the screen tree node given at construction into
 * bytes with CreateUdisk_protocol1_0, using the minute and second correction boxes. It then writes
 * those bytes to UdiskFileName under the chosen drive. Eject ejects the selected volume and
 * rebuilds the list. The same screenNode is reused for every save made while the dialog is open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LEDEntity;
using LEDTools;
using Yeylol.UsbEject;

namespace LED
{
    /// <summary>
    /// 保存数据到 U 盘：选择可移动磁盘，把屏幕的卡号、时间、配置与节目数据（CreateUdisk_protocol1_0）写入盘上，写完可弹出 U 盘
    /// </summary>
    public class Frm_SavetoUdisk : Form, ILanguage
    {
        /// <summary>
        /// U 盘上的数据文件名（初版没有给出该协议的文件名）
        /// </summary>
        public const string UdiskFileName = "PLAY.DAT";
        private Label labelDisk;
        private ComboBox comboBoxDisk;
        private Label labelTimeOffset;
        private NumericUpDown numericUpDownMinute;
        private NumericUpDown numericUpDownSecond;
        private Button buttonSave;
        private Button buttonEject;
        private TreeNode screenNode;

        public Frm_SavetoUdisk(TreeNode screenNode)
        {
            InitializeComponent();
            this.screenNode = screenNode;
            // The combo box must already exist, so the list is filled after InitializeComponent.
            LoadDisks();
        }

        public void ChangeLanguage()
        {
            DialogLanguage.Apply(this);
        }

        private void LoadDisks()
        {
            comboBoxDisk.Items.Clear();
            // Only volumes reporting IsUsb are listed. The first one is preselected so Save works
            // without a choice.
            foreach (Volume volume in new VolumeDeviceClass().Devices)
            {
                if (volume.IsUsb)
                {
                    comboBoxDisk.Items.Add(volume);
                }
            }
            if (comboBoxDisk.Items.Count > 0)
            {
                comboBoxDisk.SelectedIndex = 0;
            }
        }

        private void comboBoxDisk_Format(object sender, ListControlConvertEventArgs e)
        {
            // Shows the volume's LogicalDrive as its text in the list instead of the object's
            // default string.
            e.Value = (e.ListItem as Volume).LogicalDrive;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            Volume volume = comboBoxDisk.SelectedItem as Volume;
            if (volume == null)
            {
                MessageBox.Show(DialogLanguage.Text(this, "NoDisk", "没有找到 U 盘"), Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The boxes allow -1440..1440 minutes and -59..59 seconds, but Shown reads their text,
            // so these bounds apply only to Value.
            CreateUdisk_protocol1_0 creator = new CreateUdisk_protocol1_0(Shown(numericUpDownMinute), Shown(numericUpDownSecond));
            byte[] data = creator.generate_CreateScreenData(screenNode);
            // WriteAllBytes replaces any existing file of that name on the drive.
            File.WriteAllBytes(Path.Combine(volume.LogicalDrive, UdiskFileName), data);
            MessageBox.Show(DialogLanguage.Text(this, "Saved", "保存成功"), Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The number the box shows. Under Mono its Value can stay behind it: the box takes the first
        /// text change after it wrote its own text for its own, so a one-key edit left by Tab is lost.
        /// </summary>
        private static double Shown(NumericUpDown box)
        {
            // Example: the box shows "5" while Value still holds 0, so 5 is returned. If the text
            // does not parse as a number, Value is used. Parsed text is not clamped, so "2000" in
            // the minute box yields 2000.
            decimal shown, value = box.Value; // Value takes an edit the box did see, within its range
            return (double)(decimal.TryParse(box.Text, out shown) ? shown : value);
        }

        private void buttonEject_Click(object sender, EventArgs e)
        {
            Volume volume = comboBoxDisk.SelectedItem as Volume;
            if (volume == null) return;
            // Eject returns a message when it fails and null when it succeeds. Only a message is
            // shown.
            string error = volume.Eject(false);
            if (error != null)
            {
                MessageBox.Show(error, Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Re-reads the volumes so the list reflects the eject attempt.
            LoadDisks();
        }

        private void InitializeComponent()
        {
            this.labelDisk = new Label();
            this.comboBoxDisk = new ComboBox();
            this.labelTimeOffset = new Label();
            this.numericUpDownMinute = new NumericUpDown();
            this.numericUpDownSecond = new NumericUpDown();
            this.buttonSave = new Button();
            this.buttonEject = new Button();
            this.SuspendLayout();
            // 
            // labelDisk
            // 
            this.labelDisk.Location = new System.Drawing.Point(12, 15);
            this.labelDisk.Name = "labelDisk";
            this.labelDisk.Size = new System.Drawing.Size(90, 20);
            this.labelDisk.Text = "U 盘";
            // 
            // comboBoxDisk
            // 
            this.comboBoxDisk.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDisk.FormattingEnabled = true;
            this.comboBoxDisk.Location = new System.Drawing.Point(105, 12);
            this.comboBoxDisk.Name = "comboBoxDisk";
            this.comboBoxDisk.Size = new System.Drawing.Size(170, 21);
            this.comboBoxDisk.Format += new ListControlConvertEventHandler(this.comboBoxDisk_Format);
            // 
            // labelTimeOffset
            // 
            this.labelTimeOffset.Location = new System.Drawing.Point(12, 45);
            this.labelTimeOffset.Name = "labelTimeOffset";
            this.labelTimeOffset.Size = new System.Drawing.Size(90, 20);
            this.labelTimeOffset.Text = "时间修正(分/秒)";
            // 
            // numericUpDownMinute
            // 
            this.numericUpDownMinute.Location = new System.Drawing.Point(105, 43);
            this.numericUpDownMinute.Maximum = 1440;
            this.numericUpDownMinute.Minimum = -1440;
            this.numericUpDownMinute.Name = "numericUpDownMinute";
            this.numericUpDownMinute.Size = new System.Drawing.Size(80, 20);
            // 
            // numericUpDownSecond
            // 
            this.numericUpDownSecond.Location = new System.Drawing.Point(195, 43);
            this.numericUpDownSecond.Maximum = 59;
            this.numericUpDownSecond.Minimum = -59;
            this.numericUpDownSecond.Name = "numericUpDownSecond";
            this.numericUpDownSecond.Size = new System.Drawing.Size(80, 20);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(119, 78);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 25);
            this.buttonSave.Text = "保存";
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonEject
            // 
            this.buttonEject.Location = new System.Drawing.Point(200, 78);
            this.buttonEject.Name = "buttonEject";
            this.buttonEject.Size = new System.Drawing.Size(75, 25);
            this.buttonEject.Text = "弹出 U 盘";
            this.buttonEject.Click += new EventHandler(this.buttonEject_Click);
            // 
            // Frm_SavetoUdisk
            // 
            this.ClientSize = new System.Drawing.Size(290, 115);
            this.Controls.Add(this.labelDisk);
            this.Controls.Add(this.comboBoxDisk);
            this.Controls.Add(this.labelTimeOffset);
            this.Controls.Add(this.numericUpDownMinute);
            this.Controls.Add(this.numericUpDownSecond);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonEject);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_SavetoUdisk";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "保存数据到U盘";
            this.ResumeLayout(false);
        }
    }
}
