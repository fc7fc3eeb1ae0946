namespace LED
{
    partial class Frm_Grid
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Grid));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOpenXls = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBoxFont = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripTextBoxFontSize = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonBold = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonItalic = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUnderline = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLeft = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCenter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonTop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCenterV = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBottom = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddRow = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAddColumn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDelRow = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelColumn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonMergeCells = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSplitCells = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.细ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中等ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.粗ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxCellWidth = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxCellHeight = new System.Windows.Forms.ToolStripComboBox();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.colorPickerButton1 = new LED.ColorComboBox(this.components);
            this.colorPickerButtonCell = new LED.ColorComboBox(this.components);
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpenXls,
            this.toolStripSeparator8,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripSeparator1,
            this.toolStripComboBoxFont,
            this.toolStripTextBoxFontSize,
            this.toolStripLabel2,
            this.toolStripSeparator2,
            this.toolStripButtonBold,
            this.toolStripButtonItalic,
            this.toolStripButtonUnderline,
            this.toolStripSeparator3,
            this.toolStripButtonLeft,
            this.toolStripButtonCenter,
            this.toolStripButtonRight,
            this.toolStripSeparator4,
            this.toolStripButtonTop,
            this.toolStripButtonCenterV,
            this.toolStripButtonBottom});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonOpenXls
            // 
            this.toolStripButtonOpenXls.Image = global::LED.Properties.Resources.excel24;
            resources.ApplyResources(this.toolStripButtonOpenXls, "toolStripButtonOpenXls");
            this.toolStripButtonOpenXls.Name = "toolStripButtonOpenXls";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::LED.Properties.Resources.cpy;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = global::LED.Properties.Resources.cut;
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = global::LED.Properties.Resources.paste;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripComboBoxFont
            // 
            this.toolStripComboBoxFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFont.Name = "toolStripComboBoxFont";
            resources.ApplyResources(this.toolStripComboBoxFont, "toolStripComboBoxFont");
            this.toolStripComboBoxFont.Sorted = true;
            this.toolStripComboBoxFont.SelectedIndexChanged += new System.EventHandler(this.CellFontChange);
            // 
            // toolStripTextBoxFontSize
            // 
            this.toolStripTextBoxFontSize.Items.AddRange(new object[] {
            resources.GetString("toolStripTextBoxFontSize.Items"),
            resources.GetString("toolStripTextBoxFontSize.Items1"),
            resources.GetString("toolStripTextBoxFontSize.Items2"),
            resources.GetString("toolStripTextBoxFontSize.Items3"),
            resources.GetString("toolStripTextBoxFontSize.Items4"),
            resources.GetString("toolStripTextBoxFontSize.Items5"),
            resources.GetString("toolStripTextBoxFontSize.Items6"),
            resources.GetString("toolStripTextBoxFontSize.Items7"),
            resources.GetString("toolStripTextBoxFontSize.Items8"),
            resources.GetString("toolStripTextBoxFontSize.Items9"),
            resources.GetString("toolStripTextBoxFontSize.Items10"),
            resources.GetString("toolStripTextBoxFontSize.Items11"),
            resources.GetString("toolStripTextBoxFontSize.Items12"),
            resources.GetString("toolStripTextBoxFontSize.Items13"),
            resources.GetString("toolStripTextBoxFontSize.Items14")});
            this.toolStripTextBoxFontSize.Name = "toolStripTextBoxFontSize";
            resources.ApplyResources(this.toolStripTextBoxFontSize, "toolStripTextBoxFontSize");
            this.toolStripTextBoxFontSize.TextChanged += new System.EventHandler(this.CellFontChange);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButtonBold
            // 
            this.toolStripButtonBold.Image = global::LED.Properties.Resources.bold24;
            resources.ApplyResources(this.toolStripButtonBold, "toolStripButtonBold");
            this.toolStripButtonBold.Name = "toolStripButtonBold";
            this.toolStripButtonBold.Click += new System.EventHandler(this.toolStripButtonBold_Click);
            // 
            // toolStripButtonItalic
            // 
            this.toolStripButtonItalic.Image = global::LED.Properties.Resources.italic24;
            resources.ApplyResources(this.toolStripButtonItalic, "toolStripButtonItalic");
            this.toolStripButtonItalic.Name = "toolStripButtonItalic";
            this.toolStripButtonItalic.Click += new System.EventHandler(this.toolStripButtonItalic_Click);
            // 
            // toolStripButtonUnderline
            // 
            this.toolStripButtonUnderline.Image = global::LED.Properties.Resources.underline24;
            resources.ApplyResources(this.toolStripButtonUnderline, "toolStripButtonUnderline");
            this.toolStripButtonUnderline.Name = "toolStripButtonUnderline";
            this.toolStripButtonUnderline.Click += new System.EventHandler(this.toolStripButtonUnderline_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButtonLeft
            // 
            this.toolStripButtonLeft.Image = global::LED.Properties.Resources.left24;
            resources.ApplyResources(this.toolStripButtonLeft, "toolStripButtonLeft");
            this.toolStripButtonLeft.Name = "toolStripButtonLeft";
            this.toolStripButtonLeft.Click += new System.EventHandler(this.toolStripButtonLeft_Click);
            // 
            // toolStripButtonCenter
            // 
            this.toolStripButtonCenter.Image = global::LED.Properties.Resources.center24;
            resources.ApplyResources(this.toolStripButtonCenter, "toolStripButtonCenter");
            this.toolStripButtonCenter.Name = "toolStripButtonCenter";
            this.toolStripButtonCenter.Click += new System.EventHandler(this.toolStripButtonCenter_Click);
            // 
            // toolStripButtonRight
            // 
            this.toolStripButtonRight.Image = global::LED.Properties.Resources.right24;
            resources.ApplyResources(this.toolStripButtonRight, "toolStripButtonRight");
            this.toolStripButtonRight.Name = "toolStripButtonRight";
            this.toolStripButtonRight.Click += new System.EventHandler(this.toolStripButtonRight_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButtonTop
            // 
            this.toolStripButtonTop.Image = global::LED.Properties.Resources.top;
            resources.ApplyResources(this.toolStripButtonTop, "toolStripButtonTop");
            this.toolStripButtonTop.Name = "toolStripButtonTop";
            this.toolStripButtonTop.Click += new System.EventHandler(this.toolStripButtonTop_Click);
            // 
            // toolStripButtonCenterV
            // 
            this.toolStripButtonCenterV.Image = global::LED.Properties.Resources.vcenter;
            resources.ApplyResources(this.toolStripButtonCenterV, "toolStripButtonCenterV");
            this.toolStripButtonCenterV.Name = "toolStripButtonCenterV";
            this.toolStripButtonCenterV.Click += new System.EventHandler(this.toolStripButtonCenterV_Click);
            // 
            // toolStripButtonBottom
            // 
            this.toolStripButtonBottom.Image = global::LED.Properties.Resources.vdown;
            resources.ApplyResources(this.toolStripButtonBottom, "toolStripButtonBottom");
            this.toolStripButtonBottom.Name = "toolStripButtonBottom";
            this.toolStripButtonBottom.Click += new System.EventHandler(this.toolStripButtonBottom_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddRow,
            this.toolStripButtonAddColumn,
            this.toolStripSeparator5,
            this.toolStripButtonDelRow,
            this.toolStripButtonDelColumn,
            this.toolStripSeparator6,
            this.toolStripButtonMergeCells,
            this.toolStripButtonSplitCells,
            this.toolStripSeparator7,
            this.toolStripSplitButton1,
            this.toolStripLabel1,
            this.toolStripComboBoxCellWidth,
            this.toolStripLabel3,
            this.toolStripComboBoxCellHeight});
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.MouseEnter += new System.EventHandler(this.toolStrip2_MouseEnter);
            // 
            // toolStripButtonAddRow
            // 
            this.toolStripButtonAddRow.Image = global::LED.Properties.Resources.addrow;
            resources.ApplyResources(this.toolStripButtonAddRow, "toolStripButtonAddRow");
            this.toolStripButtonAddRow.Name = "toolStripButtonAddRow";
            this.toolStripButtonAddRow.Click += new System.EventHandler(this.toolStripButtonAddRow_Click);
            // 
            // toolStripButtonAddColumn
            // 
            this.toolStripButtonAddColumn.Image = global::LED.Properties.Resources.addcol;
            resources.ApplyResources(this.toolStripButtonAddColumn, "toolStripButtonAddColumn");
            this.toolStripButtonAddColumn.Name = "toolStripButtonAddColumn";
            this.toolStripButtonAddColumn.Click += new System.EventHandler(this.toolStripButtonAddColumn_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripButtonDelRow
            // 
            this.toolStripButtonDelRow.Image = global::LED.Properties.Resources.delrow;
            resources.ApplyResources(this.toolStripButtonDelRow, "toolStripButtonDelRow");
            this.toolStripButtonDelRow.Name = "toolStripButtonDelRow";
            this.toolStripButtonDelRow.Click += new System.EventHandler(this.toolStripButtonDelRow_Click);
            // 
            // toolStripButtonDelColumn
            // 
            this.toolStripButtonDelColumn.Image = global::LED.Properties.Resources.delcol;
            resources.ApplyResources(this.toolStripButtonDelColumn, "toolStripButtonDelColumn");
            this.toolStripButtonDelColumn.Name = "toolStripButtonDelColumn";
            this.toolStripButtonDelColumn.Click += new System.EventHandler(this.toolStripButtonDelColumn_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripButtonMergeCells
            // 
            this.toolStripButtonMergeCells.Image = global::LED.Properties.Resources.mergecell;
            resources.ApplyResources(this.toolStripButtonMergeCells, "toolStripButtonMergeCells");
            this.toolStripButtonMergeCells.Name = "toolStripButtonMergeCells";
            this.toolStripButtonMergeCells.Click += new System.EventHandler(this.toolStripButtonMergeCells_Click);
            // 
            // toolStripButtonSplitCells
            // 
            this.toolStripButtonSplitCells.Image = global::LED.Properties.Resources.split;
            resources.ApplyResources(this.toolStripButtonSplitCells, "toolStripButtonSplitCells");
            this.toolStripButtonSplitCells.Name = "toolStripButtonSplitCells";
            this.toolStripButtonSplitCells.Click += new System.EventHandler(this.toolStripButtonSplitCells_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.细ToolStripMenuItem,
            this.中等ToolStripMenuItem,
            this.粗ToolStripMenuItem});
            this.toolStripSplitButton1.Image = global::LED.Properties.Resources.line;
            resources.ApplyResources(this.toolStripSplitButton1, "toolStripSplitButton1");
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            // 
            // 细ToolStripMenuItem
            // 
            this.细ToolStripMenuItem.Name = "细ToolStripMenuItem";
            resources.ApplyResources(this.细ToolStripMenuItem, "细ToolStripMenuItem");
            this.细ToolStripMenuItem.Click += new System.EventHandler(this.细ToolStripMenuItem_Click);
            // 
            // 中等ToolStripMenuItem
            // 
            this.中等ToolStripMenuItem.Name = "中等ToolStripMenuItem";
            resources.ApplyResources(this.中等ToolStripMenuItem, "中等ToolStripMenuItem");
            this.中等ToolStripMenuItem.Click += new System.EventHandler(this.中等ToolStripMenuItem_Click);
            // 
            // 粗ToolStripMenuItem
            // 
            this.粗ToolStripMenuItem.Name = "粗ToolStripMenuItem";
            resources.ApplyResources(this.粗ToolStripMenuItem, "粗ToolStripMenuItem");
            this.粗ToolStripMenuItem.Click += new System.EventHandler(this.粗ToolStripMenuItem_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripComboBoxCellWidth
            // 
            resources.ApplyResources(this.toolStripComboBoxCellWidth, "toolStripComboBoxCellWidth");
            this.toolStripComboBoxCellWidth.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBoxCellWidth.Items"),
            resources.GetString("toolStripComboBoxCellWidth.Items1"),
            resources.GetString("toolStripComboBoxCellWidth.Items2"),
            resources.GetString("toolStripComboBoxCellWidth.Items3"),
            resources.GetString("toolStripComboBoxCellWidth.Items4"),
            resources.GetString("toolStripComboBoxCellWidth.Items5"),
            resources.GetString("toolStripComboBoxCellWidth.Items6"),
            resources.GetString("toolStripComboBoxCellWidth.Items7"),
            resources.GetString("toolStripComboBoxCellWidth.Items8")});
            this.toolStripComboBoxCellWidth.Name = "toolStripComboBoxCellWidth";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
            // 
            // toolStripComboBoxCellHeight
            // 
            resources.ApplyResources(this.toolStripComboBoxCellHeight, "toolStripComboBoxCellHeight");
            this.toolStripComboBoxCellHeight.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBoxCellHeight.Items"),
            resources.GetString("toolStripComboBoxCellHeight.Items1"),
            resources.GetString("toolStripComboBoxCellHeight.Items2"),
            resources.GetString("toolStripComboBoxCellHeight.Items3"),
            resources.GetString("toolStripComboBoxCellHeight.Items4"),
            resources.GetString("toolStripComboBoxCellHeight.Items5"),
            resources.GetString("toolStripComboBoxCellHeight.Items6"),
            resources.GetString("toolStripComboBoxCellHeight.Items7"),
            resources.GetString("toolStripComboBoxCellHeight.Items8")});
            this.toolStripComboBoxCellHeight.Name = "toolStripComboBoxCellHeight";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.ClientSizeChanged += new System.EventHandler(this.panelEx1_ClientSizeChanged);
            // 
            // colorPickerButton1
            // 
            this.colorPickerButton1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.colorPickerButton1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerButton1.FormattingEnabled = true;
            this.colorPickerButton1.Items.AddRange(new object[] {
            resources.GetString("colorPickerButton1.Items"),
            resources.GetString("colorPickerButton1.Items1"),
            resources.GetString("colorPickerButton1.Items2"),
            resources.GetString("colorPickerButton1.Items3"),
            resources.GetString("colorPickerButton1.Items4"),
            resources.GetString("colorPickerButton1.Items5"),
            resources.GetString("colorPickerButton1.Items6"),
            resources.GetString("colorPickerButton1.Items7"),
            resources.GetString("colorPickerButton1.Items8"),
            resources.GetString("colorPickerButton1.Items9"),
            resources.GetString("colorPickerButton1.Items10"),
            resources.GetString("colorPickerButton1.Items11"),
            resources.GetString("colorPickerButton1.Items12"),
            resources.GetString("colorPickerButton1.Items13"),
            resources.GetString("colorPickerButton1.Items14"),
            resources.GetString("colorPickerButton1.Items15"),
            resources.GetString("colorPickerButton1.Items16"),
            resources.GetString("colorPickerButton1.Items17"),
            resources.GetString("colorPickerButton1.Items18"),
            resources.GetString("colorPickerButton1.Items19"),
            resources.GetString("colorPickerButton1.Items20"),
            resources.GetString("colorPickerButton1.Items21")});
            resources.ApplyResources(this.colorPickerButton1, "colorPickerButton1");
            this.colorPickerButton1.Name = "colorPickerButton1";
            this.colorPickerButton1.SelectedColor = System.Drawing.Color.Red;
            // 
            // colorPickerButtonCell
            // 
            this.colorPickerButtonCell.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.colorPickerButtonCell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerButtonCell.FormattingEnabled = true;
            this.colorPickerButtonCell.Items.AddRange(new object[] {
            resources.GetString("colorPickerButtonCell.Items"),
            resources.GetString("colorPickerButtonCell.Items1"),
            resources.GetString("colorPickerButtonCell.Items2"),
            resources.GetString("colorPickerButtonCell.Items3"),
            resources.GetString("colorPickerButtonCell.Items4"),
            resources.GetString("colorPickerButtonCell.Items5"),
            resources.GetString("colorPickerButtonCell.Items6"),
            resources.GetString("colorPickerButtonCell.Items7"),
            resources.GetString("colorPickerButtonCell.Items8"),
            resources.GetString("colorPickerButtonCell.Items9"),
            resources.GetString("colorPickerButtonCell.Items10"),
            resources.GetString("colorPickerButtonCell.Items11"),
            resources.GetString("colorPickerButtonCell.Items12"),
            resources.GetString("colorPickerButtonCell.Items13"),
            resources.GetString("colorPickerButtonCell.Items14"),
            resources.GetString("colorPickerButtonCell.Items15"),
            resources.GetString("colorPickerButtonCell.Items16"),
            resources.GetString("colorPickerButtonCell.Items17"),
            resources.GetString("colorPickerButtonCell.Items18"),
            resources.GetString("colorPickerButtonCell.Items19"),
            resources.GetString("colorPickerButtonCell.Items20"),
            resources.GetString("colorPickerButtonCell.Items21")});
            resources.ApplyResources(this.colorPickerButtonCell, "colorPickerButtonCell");
            this.colorPickerButtonCell.Name = "colorPickerButtonCell";
            this.colorPickerButtonCell.SelectedColor = System.Drawing.Color.Red;
            // 
            // FormGrid
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.colorPickerButtonCell);
            this.Controls.Add(this.colorPickerButton1);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormGrid";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_Grid_FormClosed);
            this.Shown += new System.EventHandler(this.Frm_Grid_Shown);
            this.MouseEnter += new System.EventHandler(this.Frm_Grid_MouseEnter);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFont;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonBold;
        private System.Windows.Forms.ToolStripButton toolStripButtonItalic;
        private System.Windows.Forms.ToolStripButton toolStripButtonUnderline;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonLeft;
        private System.Windows.Forms.ToolStripButton toolStripButtonCenter;
        private System.Windows.Forms.ToolStripButton toolStripButtonRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonTop;
        private System.Windows.Forms.ToolStripButton toolStripButtonCenterV;
        private System.Windows.Forms.ToolStripButton toolStripButtonBottom;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddRow;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelRow;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddColumn;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelColumn;
        private System.Windows.Forms.ToolStripButton toolStripButtonMergeCells;
        private System.Windows.Forms.ToolStripButton toolStripButtonSplitCells;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem 细ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 中等ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 粗ToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripTextBoxFontSize;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private ColorComboBox colorPickerButton1;
        private ColorComboBox colorPickerButtonCell;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpenXls;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxCellWidth;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxCellHeight;
    }
}
