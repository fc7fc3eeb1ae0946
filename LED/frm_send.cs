/*
 * Shows a dialog that lists LED screens and sends generated display data to each one that is
 * checked. The screens come from a single tree node or a node collection passed to a constructor.
 * On load the list is filled and every row is checked, and if there is only one row the send runs
 * by itself once the form is shown. Each send click uses one NewCommunication object: for each
 * checked screen it reads the card config, pumps messages until the object reports Empty, checks
 * the returned card bytes against the screen's settings, then sets the time and sends the data
 * while the progress bar counts packages. Separate helpers hook serial and UDP communication
 * objects to handlers that move the progress bar and show result boxes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LED;
using LEDEntity;
using LEDTools;
using LEDTypes;
using Melrivex.Led.Communication;
namespace LED
{
	/// <summary>
	/// 发送数据窗口窗口
	/// </summary>
	public class Frm_send :Form ,ILanguage
	{
        /// <summary>
        /// 语言更换
        /// </summary>
        public void ChangeLanguage()
        {
            // Every caption is read from the first element named SendForm found anywhere in the
            // language XML, using the descendant axis. A missing child element makes the indexer
            // return null, and reading InnerText from it then throws.
            string formName="SendForm";
            this.Text = Tools.xmlLang.SelectSingleNode("descendant::" + formName)["Caption"].InnerText;
            this.checkBoxXSelectall.Text = Tools.xmlLang.SelectSingleNode("descendant::" + formName)["CheckboxSelectAll"].InnerText;
            this.buttonXSend.Text = Tools.xmlLang.SelectSingleNode("descendant::" + formName)["BtnText"].InnerText;

            this.columnHeader1.Text = Tools.xmlLang.SelectSingleNode("descendant::" + formName)["ListviewLabels"]["Name"].InnerText;
            this.columnHeader2.Text = Tools.xmlLang.SelectSingleNode("descendant::" + formName)["ListviewLabels"]["Size"].InnerText;
            this.columnHeader3.Text = Tools.xmlLang.SelectSingleNode("descendant::" + formName)["ListviewLabels"]["Communication"].InnerText;
            this.columnHeader4.Text = Tools.xmlLang.SelectSingleNode("descendant::" + formName)["ListviewLabels"]["State"].InnerText;
        }
		//
		// 私有变量定义
		//
        /// <summary>
        /// 通信成功标志
        /// </summary>
        const int CommunicationSuccess = 4097;
        /// <summary>
        /// 必要的变量
        /// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Each list row's Tag holds the TreeNode it was built from, and that node's Tag holds the
		/// LedScreen. Sending follows both links to reach the screen.
		/// </summary>
		DevComponents.DotNetBar.Controls.ListViewEx listViewEx1;
		System.Windows.Forms.ColumnHeader columnHeader1;
		System.Windows.Forms.ColumnHeader columnHeader2;
		System.Windows.Forms.ColumnHeader columnHeader3;
		System.Windows.Forms.ColumnHeader columnHeader4;
		DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
		DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSelectall;
		DevComponents.DotNetBar.ButtonX buttonXSend;
        //
        TreeNode _screenNode;//当前屏
        Melrivex.Led.Communication.SerialCommunication scomm;
        Melrivex.Led.Communication.UdpSocketCommunication udpcomm;
        //
        TreeNodeCollection nodes;//可发送屏集合
        /// <summary>
        /// Filled only through the ReadCardInfo callback that the communication object calls.
        /// CompareCardParam then reads it after a card config read has finished.
        /// </summary>
        byte[] cardParam;//读取到的卡参数

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "1-号屏",
            "1024*32",
            "网络直连",
            "通信成功"}, 1);
            this.listViewEx1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.checkBoxXSelectall = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonXSend = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // listViewEx1
            // 
            // 
            // 
            // 
            this.listViewEx1.Border.Class = "ListViewBorder";
            this.listViewEx1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewEx1.CheckBoxes = true;
            this.listViewEx1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listViewEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.listViewEx1.FullRowSelect = true;
            listViewItem1.StateImageIndex = 0;
            this.listViewEx1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listViewEx1.Location = new System.Drawing.Point(0, 0);
            this.listViewEx1.Name = "listViewEx1";
            this.listViewEx1.ShowItemToolTips = true;
            this.listViewEx1.Size = new System.Drawing.Size(779, 283);
            this.listViewEx1.TabIndex = 1;
            this.listViewEx1.UseCompatibleStateImageBehavior = false;
            this.listViewEx1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "显示屏名称";
            this.columnHeader1.Width = 124;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "显示屏规格";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 86;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "通信方式";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 140;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "通信状态";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 413;
            // 
            // progressBarX1
            // 
            // 
            // 
            // 
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBarX1.Location = new System.Drawing.Point(0, 338);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(779, 23);
            this.progressBarX1.TabIndex = 2;
            this.progressBarX1.Text = "progressBarX1";
            // 
            // checkBoxXSelectall
            // 
            // 
            // 
            // 
            this.checkBoxXSelectall.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXSelectall.Location = new System.Drawing.Point(0, 289);
            this.checkBoxXSelectall.Name = "checkBoxXSelectall";
            this.checkBoxXSelectall.Size = new System.Drawing.Size(100, 23);
            this.checkBoxXSelectall.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXSelectall.TabIndex = 3;
            this.checkBoxXSelectall.Text = "全部选择";
            this.checkBoxXSelectall.CheckedChanged += new System.EventHandler(this.checkBoxXSelectall_CheckedChanged);
            // 
            // buttonXSend
            // 
            this.buttonXSend.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSend.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSend.Location = new System.Drawing.Point(689, 303);
            this.buttonXSend.Name = "buttonXSend";
            this.buttonXSend.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.buttonXSend.Size = new System.Drawing.Size(78, 29);
            this.buttonXSend.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSend.TabIndex = 4;
            this.buttonXSend.Text = "发送数据";
            this.buttonXSend.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // Frm_send
            // 
            this.ClientSize = new System.Drawing.Size(779, 361);
            this.Controls.Add(this.buttonXSend);
            this.Controls.Add(this.checkBoxXSelectall);
            this.Controls.Add(this.progressBarX1);
            this.Controls.Add(this.listViewEx1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_send";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Frm_send";
            this.Load += new System.EventHandler(this.Frm_send_Load);
            this.Shown += new System.EventHandler(this.Frm_send_Shown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 发送界面
        /// </summary>
        public Frm_send()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 发送界面参数
        /// </summary>
        /// <param name="screenNode"></param>
		public Frm_send(TreeNode screenNode)
		{
			// Only the node is stored here. The list is built later in LoadScreensInfo, so the
			// node's Tag is not read until the form loads.
			this._screenNode=screenNode;
			//
			// SharpDevelop 管理的窗体的必需调用
			//
			InitializeComponent();
		}

        /// <summary>
        /// 发送界面参数
        /// </summary>
        /// <param name="nodes"></param>
        public Frm_send(TreeNodeCollection nodes)
        {
            //
            // SharpDevelop 管理的窗体的必需调用
            //
            InitializeComponent();
            // When a collection is set, LoadScreensInfo uses it ahead of any single screen node.
            this.nodes = nodes;
        }

        /// <summary>
        /// 加载屏幕信息
        /// </summary>
        void LoadScreensInfo()
        {
            // Clearing removes the sample row that InitializeComponent adds before the real
            // screens are listed.
            listViewEx1.Items.Clear();
            ListViewItem item = null;
            LedScreen screen = null;
            // Uses the node collection first, then the single node, and otherwise an empty array.
            // With the parameterless constructor the list therefore stays empty.
            TreeNode[] screenNodes = this.nodes != null ? this.nodes.Cast<TreeNode>().ToArray() : this._screenNode != null ? new[] { this._screenNode } : new TreeNode[0];
            for (int i = 0; i < screenNodes.Length; i++)
            {
                screen=screenNodes[i].Tag as LedScreen;
                // Screens whose communication type is decode get no row, so they can never be
                // checked or sent to.
                if(screen.uiParam.communication !=CommunicationType.decode)//排除解码器
                {
                    item = listViewEx1.Items.Add(screenNodes[i].Text);
                    item.Tag = screenNodes[i];
                    item.SubItems.Add(screen.uiParam.width.ToString()+" * "+screen.uiParam.height.ToString());
                    item.SubItems.Add(Tools.GetCommunicationStr(screen.uiParam.communication));
                    // Every row starts with the ready text in the state column, which is column
                    // index 3. buttonX1_Click later overwrites that column with the send result.
                    item.SubItems.Add(Tools.xmlLang.SelectSingleNode("descendant::SendForm")["Rdy"].InnerText);
                }
            }
        }

        /// <summary>
        /// 取得卡参数
        /// </summary>
        /// <param name="info"></param>
        void ReadCardInfo(byte[] info)
        {
            this.cardParam = info;
        }

        /// <summary>
        /// 比较卡参数与显示屏参数是否一致
        /// </summary>
        /// <param name="info"></param>
        /// <param name="screen"></param>
        /// <returns></returns>
        bool CompareCardParam(byte[] info,LedScreen screen)
        {
            // Each test runs only if the one before it passed, so a null array returns false
            // without reading any index.
            bool r = info!=null;
            if(r)
            {
                #region 比较扩展卡编号
                r=info[1]==screen.uiParam.extensionNum;
                #endregion
                if(r)
                {
                    #region 比较显示屏宽度与高度
                    // Width and height are stored low byte first. For example, info[2]=0 and
                    // info[3]=4 give 0+4*256=1024, which must equal uiParam.width.
                    r=(info[2]+info[3]*256==screen.uiParam.width) && (info[4]+info[5]*256==screen.uiParam.height);
                    #endregion
                    if(r)
                    {
                        #region 比较显示屏颜色类型
                        r=info[6]==(int)screen.uiParam.colorType;
                        #endregion
                        if(r)
                        {
                            #region 比较显示屏接收卡类型
                            // Runs only after the extension number, size and colour type have all
                            // matched. It compares against screen.LimitInfo.No.
                            r=Tools.GetCardNo(info,32)==screen.LimitInfo.No;
                            #endregion
                        }
                    }
                }
            }
            return r;
        }

        void buttonX1_Click(object sender, EventArgs e)
        {
            // The button stays disabled while Application.DoEvents pumps messages below, so a
            // second click cannot start another send loop halfway through. It is enabled again
            // after the loop.
            this.buttonXSend.Enabled=false;
            bool select=false;
            LedScreen screen=null;
            int selectCnt=0;
            NewCommunication sendObj=new NewCommunication();
            // The card bytes come back through this delegate into cardParam, which
            // CompareCardParam reads after the config read finishes.
            sendObj.ReadCardInfoProc=ReadCardInfo;
            sendObj.boundRate=9600;
            sendObj.Parent=this;
            sendObj.MessageType=MsgType.Silent;
            // Becomes false if any checked screen fails to communicate or its card parameters
            // differ. It is used only for the final success box.
            bool notDifference=true;
            for (int i = 0; i < this.listViewEx1.Items.Count; i++) 
            {
                #region 发送屏数据
                if(this.listViewEx1.Items[i].Checked) 
                {
                    select=true;
                    selectCnt++;
                    screen=(this.listViewEx1.Items[i].Tag as TreeNode).Tag as LedScreen;
                    sendObj.Type=screen.uiParam.communication;
                    sendObj.comNum=screen.uiParam.comPort;
                    MainTools.SetCommunicationIpInfo(sendObj,screen.uiParam);
                    // Starts an operation that does not block. The loop below waits for
                    // sendObj.Empty, keeping the UI responsive with DoEvents, before State is
                    // read.
                    sendObj.readCardConfig(screen.uiParam.extensionNum);
                    this.listViewEx1.Items[i].SubItems[3].Text=Tools.xmlLang.SelectSingleNode("descendant::SendForm")["Sending"].InnerText;
                    //
                    while (!sendObj.Empty) {
                        Application.DoEvents();
                    }
                    // State is compared with the constant 4097. Any other value is turned into
                    // text by Tools.GetCommunicationResultStr and shown in the row.
                    if(sendObj.State==CommunicationSuccess) {
                        bool r=CompareCardParam(this.cardParam,screen);
                        if(r) {
                            // Time is set only for screens whose card parameters matched. The data
                            // send waits until this operation also reports Empty.
                            sendObj.adjustTime(screen.uiParam.extensionNum);
                            //
                            while (!sendObj.Empty) {
                                Application.DoEvents();
                            }
                            //
                            CreateSingleData_50 data=new CreateSingleData_50();
                            byte[] tmp=data.generate_CreateScreenDataToString(this.listViewEx1.Items[i].Tag as TreeNode);
                            sendObj.ProgressBar=this.progressBarX1;
                            progressBarX1.Minimum=0;
                            // The bar's maximum is the package count of the generated data.
                            // sendObj then moves the bar as packages go out.
                            progressBarX1.Maximum=Tools.GetDataPackageCount(tmp);
                            progressBarX1.Value=0;
                            sendObj.data=tmp;
                            sendObj.send2Card(screen.uiParam.extensionNum);
                            //
                            while (!sendObj.Empty) {
                                Application.DoEvents();
                            }
                            this.listViewEx1.Items[i].SubItems[3].Text=Tools.GetCommunicationResultStr(sendObj.State);
                            this.listViewEx1.Items[i].ToolTipText=this.listViewEx1.Items[i].SubItems[3].Text;
                        }
                        else {
                            // A mismatch leaves the card as it is: no time setting and no data.
                            // The message is also copied to the row tooltip.
                            this.listViewEx1.Items[i].SubItems[3].Text=Tools.xmlLang.SelectSingleNode("descendant::"+LEDTypes.XmlNodeText.MessageLabel)["DifferentCardParams"].InnerText;
                            this.listViewEx1.Items[i].ToolTipText=this.listViewEx1.Items[i].SubItems[3].Text;
                            notDifference=false;
                        }
                    }
                    else {
                        this.listViewEx1.Items[i].SubItems[3].Text=Tools.GetCommunicationResultStr(sendObj.State);
                        this.listViewEx1.Items[i].ToolTipText=this.listViewEx1.Items[i].SubItems[3].Text;
                        notDifference=false;
                    }
                }
                #endregion
            }
            // Shown only when no row was checked. No communication took place in that case.
            if(!select) {
                MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::"+LEDTypes.XmlNodeText.MessageLabel)["SendFormNoScreenSelected"].InnerText,Tools.GetSoftName() ,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
            this.buttonXSend.Enabled=true;
            // The success box and DialogResult.OK happen only when exactly one screen was sent.
            // With that one screen, State comes from its last operation, so the dialog closes only
            // if that screen fully succeeded.
            if(selectCnt==1)
            {
                if(sendObj.State==CommunicationSuccess)
                {
                    if(notDifference)
                    {
                        MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::"+LEDTypes.XmlNodeText.MessageLabel)["SendFinished"].InnerText,Tools.GetSoftName() ,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                        this.DialogResult=DialogResult.OK;
                    }
                }
            }
        }

        void testCreateDataBySerialComm() {
        }

        /// <summary>
        /// Creates a serial connection on com1 at 9600 baud and hooks its three events to the
        /// handlers below. The progress bar's maximum is taken from totalPackage before
        /// updataCard(1) starts.
        /// </summary>
        void serialComm() {
            scomm = new SerialCommunication();
            scomm.comNum = "com1";
            scomm.boundRate = 9600;
            scomm.CommunicationOver+=new Melrivex.Led.Communication.CommOverEventHandler(OnCommunicationOver);
            scomm.ResultCardParam+=new SerialCommunication.ResultCardParamEventHandler(OnResultCardParam);
            scomm.CommProgress+=new SerialCommunication.CommProgressEventHandler(OnCommProgress);

            progressBarX1.Minimum = 0;
            progressBarX1.Maximum = scomm.totalPackage;
            progressBarX1.Value = 0;
            scomm.updataCard(1);
        }

        void netComm() {
            // Any earlier UDP object is disposed before a new one is created, so each call leaves
            // only one UDP object in use.
            if (udpcomm != null) {
                udpcomm.Dispose();
            }
            // Targets Consts.DefaultTargetIp on port 5000 and starts checkCard(1). Results arrive
            // through the same handlers the serial path uses.
            udpcomm = new UdpSocketCommunication(LEDTypes.Consts.DefaultTargetIp, 5000);
            udpcomm.CommunicationOver+=new Melrivex.Led.Communication.CommOverEventHandler(OnCommunicationOver);
            udpcomm.ResultCardParam+=new UdpSocketCommunication.ResultCardParamEventHandler(OnResultCardParam);
            udpcomm.CommProgress+=new UdpSocketCommunication.CommProgressEventHandler(OnCommProgress);
            udpcomm.checkCard(1);
        }
        void OnCommProgress(int n) {
            // Progress events may be raised off the UI thread. In that case the update is sent to
            // the progress bar's thread through the ProgressSafe delegate before Value is set.
            if (this.progressBarX1.InvokeRequired) {
                ProgressSafe pgs = new ProgressSafe(progress);
                this.progressBarX1.Invoke(pgs, new object[]{n});
            }
            else {
                progress(n);
            }
        }
        void progress(int n) {
            progressBarX1.Value = n;
        }

        void OnResultCardParam(int overFlag, string cardParam) {
            switch (overFlag) {
                case CommunicationSuccess:
                    // On success the card parameter string is encoded as big-endian UTF-16 and
                    // each byte is written as two hex digits. For example, the character 'A'
                    // becomes bytes 00 41 and shows as "0041".
                    byte[] bb = Encoding.BigEndianUnicode.GetBytes(cardParam);
                    string str = "";
                    for (int i = 0; i < bb.Length; i++) {
                        str += bb[i].ToString("X2");
                    }
                    MessageBox.Show(str);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The success text appears only for overFlag 4097. Any other value shows the failure text.
        /// </summary>
        void OnCommunicationOver(int overFlag) {
            switch (overFlag) {
                case CommunicationSuccess:
                    MessageBox.Show("成功");
                    break;
                default:
                    MessageBox.Show("失败");
                    break;
            }
        }

        /// <summary>
        /// Reads the file into a byte array and decodes it as big-endian UTF-16, then encodes it
        /// back to bytes. The bytes from index strat up to Length-strat are turned one by one into
        /// characters. For example, with strat=2 and 10 bytes, indices 2 to 7 are kept and give 6
        /// characters.
        /// </summary>
        string bigEncodeFile(string filePath, int strat) {
            string str = "";
            using (System.IO.FileStream file = new System.IO.FileStream(filePath, System.IO.FileMode.Open)) {
                int offset = 0;
                byte[] bs = new byte[file.Length];
                int b = (int)file.Length;
                //读取文件内容
                while (b > 0) {
                    // A zero-byte read ends the loop early, so a file that returns no data leaves
                    // str empty.
                    int al = file.Read(bs, offset, b);
                    if (al == 0) {
                        break;
                    }
                    else {
                        str += Encoding.BigEndianUnicode.GetString(bs);
                        offset += bs.Length;
                        b = b - al;
                    }
                }
            }
            string str_ff = "";
            byte[] b_ff = Encoding.BigEndianUnicode.GetBytes(str);
            for (int i = strat; i < b_ff.Length - strat; i++) {
                str_ff += Convert.ToChar(b_ff[i]);
            }
            return str_ff;
        }
        /// <summary>
        /// 加载屏参，默认全部选择
        /// </summary>
        void Frm_send_Load(object sender, EventArgs e)
        {
            LoadScreensInfo();
            // Setting Checked to true raises CheckedChanged, which checks every row just loaded.
            // This is how all screens start selected.
            this.checkBoxXSelectall.Checked=true;
        }
        /// <summary>
        /// 全部选择
        /// </summary>
        void checkBoxXSelectall_CheckedChanged(object sender, EventArgs e)
        {
            bool btl=true;
            // The rows always follow the checkbox. Unchecking it clears every row, including rows
            // the user checked by hand.
            if(!this.checkBoxXSelectall.Checked) btl=false;
            for (int i = 0; i < this.listViewEx1.Items.Count; i++) {
                this.listViewEx1.Items[i].Checked=btl;
            }
        }

        /// <summary>
        /// 单屏自动按发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Frm_send_Shown(object sender, EventArgs e)
        {
            // Load has already filled and checked the list by the time Shown fires. A single row
            // is therefore sent at once, and if it succeeds the dialog closes with OK.
            if(this.listViewEx1.Items.Count==1) {
                buttonX1_Click(null,null);
            }
        }
    }
}
