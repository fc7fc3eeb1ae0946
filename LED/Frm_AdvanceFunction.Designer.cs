namespace LED
{
    partial class Frm_AdvanceFunction
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "1-号屏",
            "1024*32",
            "网络直连",
            "通信成功"}, 1);
            this.checkBoxXSelectall = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.listViewEx1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.buttonXSend = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // checkBoxXSelectall
            // 
            this.checkBoxXSelectall.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXSelectall.Location = new System.Drawing.Point(0, 307);
            this.checkBoxXSelectall.Name = "checkBoxXSelectall";
            this.checkBoxXSelectall.Size = new System.Drawing.Size(100, 23);
            this.checkBoxXSelectall.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXSelectall.TabIndex = 7;
            this.checkBoxXSelectall.Text = "全部选择";
            this.checkBoxXSelectall.CheckedChanged += new System.EventHandler(this.checkBoxXSelectall_CheckedChanged);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "通信状态";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 413;
            // 
            // listViewEx1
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
            this.listViewEx1.Size = new System.Drawing.Size(777, 295);
            this.listViewEx1.TabIndex = 5;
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
            // buttonXSend
            // 
            this.buttonXSend.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSend.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSend.Location = new System.Drawing.Point(699, 301);
            this.buttonXSend.Name = "buttonXSend";
            this.buttonXSend.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.buttonXSend.Size = new System.Drawing.Size(78, 29);
            this.buttonXSend.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSend.TabIndex = 8;
            this.buttonXSend.Text = "发送数据";
            this.buttonXSend.Click += new System.EventHandler(this.buttonXSend_Click);
            // 
            // Frm_AdvanceFunction
            // 
            this.ClientSize = new System.Drawing.Size(777, 333);
            this.Controls.Add(this.checkBoxXSelectall);
            this.Controls.Add(this.listViewEx1);
            this.Controls.Add(this.buttonXSend);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_AdvanceFunction";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frm_AdvanceFunction";
            this.Load += new System.EventHandler(this.Frm_AdvanceFunction_Load);
            this.Shown += new System.EventHandler(this.Frm_AdvanceFunction_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSelectall;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private DevComponents.DotNetBar.ButtonX buttonXSend;
    }
}
