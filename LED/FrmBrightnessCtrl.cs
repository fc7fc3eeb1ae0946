/*
 * Sends one brightness level to each screen taken from the tree node tags, one screen at a time.
 * Each send starts only after the previous completion callback, chained through SendNext and the
 * shared index current. Each row's second column receives either the connection error or the
 * result text. The Send button stays disabled until the index passes the last row.
 */
using System;
using System.Windows.Forms;
using LEDEntity;
using VELREVEL.CardFunctions;
using VELREVEL.Communication;

namespace LED
{
    /// <summary>
    /// 亮度调节：把选定的亮度等级依次发送给列表中的每个显示屏，结果显示在各屏一行
    /// </summary>
    public class FrmBrightnessCtrl : Form, ILanguage
    {
        private ListView listViewScreens;
        private ColumnHeader columnScreen;
        private ColumnHeader columnResult;
        private ComboBox comboBoxBright;
        private Label labelBright;
        private Button buttonSend;
        /// <summary>
        /// Index of the row being sent; it is -1 before the first SendNext and is shared with the
        /// completion callback.
        /// </summary>
        private int current;

        public FrmBrightnessCtrl(TreeNodeCollection nodes)
        {
            InitializeComponent();
            foreach (TreeNode node in nodes)
            {
                ListViewItem item = listViewScreens.Items.Add(node.Text);
                item.Tag = node.Tag;
                item.SubItems.Add("");
            }
            for (int i = 1; i <= 16; i++)
            {
                comboBoxBright.Items.Add(i.ToString());
            }
            // Index 15 is the entry "16". The byte sent is the index itself, so the shown levels 1
            // to 16 go out as 0 to 15.
            comboBoxBright.SelectedIndex = 15;
        }

        public void ChangeLanguage()
        {
            DialogLanguage.Apply(this);
            columnScreen.Text = DialogLanguage.Text(this, "columnScreen", columnScreen.Text);
            columnResult.Text = DialogLanguage.Text(this, "columnResult", columnResult.Text);
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            buttonSend.Enabled = false;
            current = -1;
            SendNext();
        }

        /// <summary>
        /// 发送给下一个屏，全部发完后按钮恢复可用
        /// </summary>
        private void SendNext()
        {
            current++;
            if (current >= listViewScreens.Items.Count)
            {
                buttonSend.Enabled = true;
                return;
            }
            LedScreen screen = listViewScreens.Items[current].Tag as LedScreen;
            string error;
            CommunicationBase comm;
            if (!MainTools.InitCommunication(screen, out error, out comm))
            {
                listViewScreens.Items[current].SubItems[1].Text = error;
                // A failed connection is recorded in the row, and the method recurses to move on
                // to the next screen.
                SendNext();
                return;
            }
            CardVersionHelper.SetCommunication(comm);
            // The handler is attached for each send and detached in the callback, so it fires once
            // per screen.
            CommonCardFunctions.CommonAdjustBrightComplete += CommonAdjustBrightComplete;
            byte level = (byte)comboBoxBright.SelectedIndex;
            CommonCardFunctions.CommonAdjustBright(screen.Fj, delegate(VELREVEL.Common.CardVersion version) { return new byte[] { level }; });
        }

        private void CommonAdjustBrightComplete(CommonWriteDataCompleteArgs args)
        {
            CommonCardFunctions.CommonAdjustBrightComplete -= CommonAdjustBrightComplete;
            string error;
            MainTools.CloseCommunication(null, out error);
            string text = args.ReadVersionResult ? args.WriteDataResult.ResultData.Text : args.ReadVersionErrorMsg;
            // The callback posts back to the form's thread before it updates the list and starts
            // the next send.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                listViewScreens.Items[current].SubItems[1].Text = text;
                SendNext();
            }));
        }

        private void InitializeComponent()
        {
            this.listViewScreens = new ListView();
            this.columnScreen = new ColumnHeader();
            this.columnResult = new ColumnHeader();
            this.comboBoxBright = new ComboBox();
            this.labelBright = new Label();
            this.buttonSend = new Button();
            this.SuspendLayout();
            this.columnScreen.Text = "显示屏";
            this.columnScreen.Width = 150;
            this.columnResult.Text = "结果";
            this.columnResult.Width = 200;
            this.listViewScreens.Columns.AddRange(new ColumnHeader[] { this.columnScreen, this.columnResult });
            this.listViewScreens.FullRowSelect = true;
            this.listViewScreens.View = View.Details;
            this.listViewScreens.Location = new System.Drawing.Point(12, 12);
            this.listViewScreens.Name = "listViewScreens";
            this.listViewScreens.Size = new System.Drawing.Size(370, 180);
            this.labelBright.Location = new System.Drawing.Point(12, 205);
            this.labelBright.Name = "labelBright";
            this.labelBright.Size = new System.Drawing.Size(80, 20);
            this.labelBright.Text = "亮度等级";
            this.comboBoxBright.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBright.Location = new System.Drawing.Point(95, 202);
            this.comboBoxBright.Name = "comboBoxBright";
            this.comboBoxBright.Size = new System.Drawing.Size(80, 21);
            this.buttonSend.Location = new System.Drawing.Point(292, 200);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(90, 25);
            this.buttonSend.Text = "发送";
            this.buttonSend.Click += new EventHandler(this.buttonSend_Click);
            this.ClientSize = new System.Drawing.Size(394, 237);
            this.Controls.Add(this.listViewScreens);
            this.Controls.Add(this.labelBright);
            this.Controls.Add(this.comboBoxBright);
            this.Controls.Add(this.buttonSend);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBrightnessCtrl";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "亮度调节";
            this.ResumeLayout(false);
        }
    }
}
