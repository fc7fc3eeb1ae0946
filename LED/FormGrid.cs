#define run_under_C 
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VELREVEL.Common;
using QuaraTro;
using LEDEntity;
using QuaraTro.Office;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace LED
{
    public partial class Frm_Grid : Form,ILanguage
    {
        

        //1.Api Function
        [DllImport("Grid.dll", CharSet = CharSet.Unicode,CallingConvention = CallingConvention.StdCall)]
        static extern IntPtr NewCtrl();
        [DllImport("Grid.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern void SetBinPath(string binPath);

        [DllImport("Grid.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern void SetBmpPath(string bmpPath);
        [DllImport("Grid.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern void LoadFile();
        [DllImport("Grid.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern void Save();

        [DllImport("Grid.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern void SetSize(int width, int height);
        [DllImport("Grid.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern void SetCellWidth(int width);
        [DllImport("Grid.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern void SetCellHeight(int height);
        [DllImport("Grid.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern void MergeCells(int col, int row, int spanX, int spanY);


        const int Msg_MergeCells = 0x400 + 2;
        const int Msg_SplitCells = 0x400 + 3;

        const int Msg_AddRow = 0x400 + 4;
        const int Msg_DelRow = 0x400 + 5;
        const int Msg_AddColumn = 0x400 + 6;
        const int Msg_DelColumn = 0x400 + 7;

        const int Msg_LineWidth = Msg_DelColumn + 1;
        const int Msg_LineColor = Msg_LineWidth + 1;
        const int Msg_CellWidth = Msg_LineColor + 1;
        const int Msg_CellHeight = Msg_CellWidth + 1;
        const int Msg_Copy = Msg_CellHeight + 1;
        const int Msg_Paste = Msg_Copy + 1;
        const int Msg_Cut = Msg_Paste + 1;

        const int Msg_Font = Msg_Cut + 1;

        const int AlignH_Left = 1;
        const int AlignH_Center = 2;
        const int AlignH_Right = 3;
        const int AlignV_Top = 1;
        const int AlignV_Center = 2;
        const int AlignV_Bottom = 3;

        const int WM_COPYDATA = 0x4A;

        #region Message
        struct FontParam
        {
            public int mask;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string name;
            public int size;
            public int bold;
            public int italic;
            public int underline;
            public int alignH;
            public int alignV;
            public int cellColor;
            public int gridLineColor;
        }

        [DllImport("user32", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, ref FontParam wParam, int lParam);


        [DllImport("user32", CharSet = CharSet.Auto)]
        private static extern IntPtr SetFocus(IntPtr hWnd);
#endregion
        public enum Mode
        { 
            New,
            Load,
        }

        Mode mode;

        System.Drawing.Size sz;
        ColorType clrType;
        string binPath;
        string bmpPath;

        bool shown = false;
        IntPtr gridCtrlHandle;

        EventSwitchEx eventSwitchex = new EventSwitchEx();
         
        public Frm_Grid( Mode mode,string binPath ,string bmpPath,Size sz, ColorType clrType)
        {
            InitializeComponent();

            QuaraTro.ResourceHelper.ApplyResource(this);

            

            this.mode = mode;
            this.binPath = binPath;
            this.bmpPath = bmpPath;
            this.sz = sz;
            this.clrType = clrType;

            var enabled = eventSwitchex.TryDisable();

            colorPickerButtonCell.SetMode(clrType, true);
            colorPickerButton1.SetMode(clrType, true);
            colorPickerButtonCell.SelectedColor = Color.Red;
            colorPickerButton1.SelectedColor = Color.Red;

            colorPickerButtonCell.SelectedIndexChanged += new EventHandler(CellFontChange);
            colorPickerButton1.SelectedIndexChanged += new EventHandler(CellFontChange);

            this.toolStripButtonOpenXls.Click += new EventHandler(OpenXlsClick);
            
              
            toolStripComboBoxCellWidth.TextChanged += new EventHandler(CellWidthChange);
            toolStripComboBoxCellHeight.TextChanged += new EventHandler(CellHeightChange);            

            if (enabled)
            {
                eventSwitchex.Enable();
            }

            InitFontCbo();
        }
                
        private void CellWidthChange(object sender, EventArgs e)
        {
            int width = 50;
            try
            {
                width = int.Parse(this.toolStripComboBoxCellWidth.Text);
            }
            catch { width = 50; }
            if (width > 500 || width < 0)
            {
                width = 50;
            }
            SetCellWidth( width);
        }
        private void CellHeightChange(object sender, EventArgs e)
        {

            int height = 50;
            try
            {
                height = int.Parse(this.toolStripComboBoxCellHeight.Text);
            }
            catch { height = 50; }
            if (height > 500 || height < 0)
            {
                height = 50;
            }
            SetCellHeight( height);
        }
        private void OpenXlsClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = Properties.Resources.ExcelFileFilter;
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    string msg;
                    bool bRet = ExcelHelper.OpenExcel(dlg.FileName, out msg);
                    if (!bRet)
                    {
                        MessageBox.Show(string.Format("{0}:\n\n{1}", Form1.GetXmlString("OpenFileFail"), msg));
                        return;
                    }
                    FormSelectExcelSheet frm = new FormSelectExcelSheet(ExcelHelper.GetSheetNames());
                    if (DialogResult.OK == frm.ShowDialog())
                    {
                        string text = ExcelHelper.GetSheetStringContent(frm.SheetName);
                        if (string.IsNullOrEmpty(text))
                        {
                            MessageBox.Show(Form1.GetXmlString("EmptyExcelSheet"));
                        }
                        else
                        {
                            Clipboard.SetText(text);
                            toolStripButton3_Click(null, EventArgs.Empty);

                            ISheet sheet = ExcelHelper.GetSheet(frm.SheetName);
                            if (sheet != null)
                            {
                                for (int i = 0; i < sheet.NumMergedRegions; i++)
                                {
                                    CellRangeAddress cra = sheet.GetMergedRegion(i);
                                    MergeCells(cra.FirstColumn, cra.FirstRow, cra.LastColumn - cra.FirstColumn + 1, cra.LastRow - cra.FirstRow + 1);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void InitFontCbo()
        {
            int backup = this.toolStripComboBoxFont.SelectedIndex;
            this.toolStripComboBoxFont.Items.Clear();
            List<string> fonts = GdiStruct.GetFonts();
            foreach (string str in fonts)
            {
                this.toolStripComboBoxFont.Items.Add(str);
            }
            if (backup < 0) backup = 0;
            this.toolStripComboBoxFont.SelectedIndex = backup;
        }
        private void CellFontChange(object sender, EventArgs e)
        {            
            if (eventSwitchex.Enabled)
            {
                FontParam param=new FontParam();

                if (sender == toolStripComboBoxFont)
                {
                    param.mask = 1;
                }
                else if (sender == toolStripTextBoxFontSize)
                {
                    param.mask = 2;
                }
                else if (sender == toolStripButtonBold || sender == toolStripButtonItalic || sender == toolStripButtonUnderline)
                {
                    param.mask = 3;
                }
                else if (sender == toolStripButtonLeft || sender == toolStripButtonCenter || sender == toolStripButtonRight)
                {
                    param.mask = 4;
                }
                else if (sender == toolStripButtonTop || sender == toolStripButtonCenterV || sender == toolStripButtonBottom)
                {
                    param.mask = 5;
                }
                else if (sender == colorPickerButtonCell )
                {
                    param.mask = 6;
                }
                else if (sender == colorPickerButton1)
                {
                    param.mask = 7;
                }

                param.name = this.toolStripComboBoxFont.Text;
                try
                {
                    param.size = Convert.ToInt32(this.toolStripTextBoxFontSize.Text);
                }
                catch
                {
                    param.size = 9;
                    this.toolStripTextBoxFontSize.Text = "9";
                }
                if (this.toolStripButtonBold.Checked)
                    param.bold = 1;
                else
                    param.bold = 0;


                if (this.toolStripButtonItalic.Checked)
                    param.italic = 1;
                else
                    param.italic = 0;


                if (this.toolStripButtonUnderline.Checked)
                    param.underline = 1;
                else
                    param.underline = 0;


                if (this.toolStripButtonLeft.Checked)
                    param.alignH = 1;
                else if (this.toolStripButtonCenter.Checked)
                    param.alignH = 2;
                else if (this.toolStripButtonRight.Checked)
                    param.alignH = 3;

                if (this.toolStripButtonTop.Checked)
                    param.alignV = 1;
                else if (this.toolStripButtonCenterV.Checked)
                    param.alignV = 2;
                else if (this.toolStripButtonBottom.Checked)
                    param.alignV = 3;               


                param.cellColor = this.colorPickerButtonCell.SelectedColor.ToArgb();
                param.gridLineColor = this.colorPickerButton1.SelectedColor.ToArgb();

                GdiStruct.COPYDATASTRUCT copyData = new GdiStruct.COPYDATASTRUCT();
                int size = Marshal.SizeOf(typeof(FontParam));
                byte[] bytes = new byte[size];
                var hander = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                IntPtr waparm = hander.AddrOfPinnedObject();
                
                Marshal.StructureToPtr(param, waparm, false);

                copyData.lpData = waparm;
                copyData.cbData = size;
                GdiStruct.SendMessage(gridCtrlHandle.ToInt32(), WM_COPYDATA, 0, ref copyData);
                hander.Free();
            }
            
        }
             

        private void toolStripButtonMergeCells_Click(object sender, EventArgs e)
        {
            GdiStruct.SendMessage(gridCtrlHandle, Msg_MergeCells, 0, (IntPtr)0);
        }

        private void toolStripButtonSplitCells_Click(object sender, EventArgs e)
        {
            GdiStruct.SendMessage(gridCtrlHandle, Msg_SplitCells, 0, (IntPtr)0);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            GdiStruct.SendMessage(gridCtrlHandle, Msg_Copy, 0, (IntPtr)0);
        }
        private void toolStripButtonAddColumn_Click(object sender, EventArgs e)
        {
            GdiStruct.SendMessage(gridCtrlHandle, Msg_AddColumn, 0, (IntPtr)0);
        }

        private void toolStripButtonDelColumn_Click(object sender, EventArgs e)
        {
            GdiStruct.SendMessage(gridCtrlHandle, Msg_DelColumn, 0, (IntPtr)0);
        }

        private void toolStripButtonAddRow_Click(object sender, EventArgs e)
        {
            GdiStruct.SendMessage(gridCtrlHandle, Msg_AddRow, 0, (IntPtr)0);
        }

        private void toolStripButtonDelRow_Click(object sender, EventArgs e)
        {
            GdiStruct.SendMessage(gridCtrlHandle, Msg_DelRow, 0, (IntPtr)0);
        }
        private void toolStripButtonBold_Click(object sender, EventArgs e)
        {
            this.toolStripButtonBold.Checked = !this.toolStripButtonBold.Checked;
            CellFontChange(sender, null);
        }

        private void toolStripButtonItalic_Click(object sender, EventArgs e)
        {
            this.toolStripButtonItalic.Checked = !this.toolStripButtonItalic.Checked;
            CellFontChange(sender, null);
        }

        private void toolStripButtonUnderline_Click(object sender, EventArgs e)
        {
            this.toolStripButtonUnderline.Checked = !this.toolStripButtonUnderline.Checked;
            CellFontChange(sender, null);
        }

        private void toolStripButtonLeft_Click(object sender, EventArgs e)
        {
            this.toolStripButtonLeft.Checked = true;
            this.toolStripButtonCenter.Checked = false;
            this.toolStripButtonRight.Checked = false;

            CellFontChange(sender, null);
        }

        private void toolStripButtonCenter_Click(object sender, EventArgs e)
        {
            this.toolStripButtonCenter.Checked = true;
            this.toolStripButtonLeft.Checked = false;
            this.toolStripButtonRight.Checked = false;

            CellFontChange(sender, null);
        }

        private void toolStripButtonRight_Click(object sender, EventArgs e)
        {
            this.toolStripButtonRight.Checked = true;
            this.toolStripButtonCenter.Checked = false;
            this.toolStripButtonLeft.Checked = false;

            CellFontChange(sender, null);
        }

        private void toolStripButtonTop_Click(object sender, EventArgs e)
        {
            this.toolStripButtonTop.Checked = true;
            this.toolStripButtonCenterV.Checked = false;
            this.toolStripButtonBottom.Checked = false;

            CellFontChange(sender, null);
        }

        private void toolStripButtonCenterV_Click(object sender, EventArgs e)
        {
            this.toolStripButtonCenterV.Checked = true;
            this.toolStripButtonTop.Checked = false;
            this.toolStripButtonBottom.Checked = false;

            CellFontChange(sender, null);
        }

        private void toolStripButtonBottom_Click(object sender, EventArgs e)
        {
            this.toolStripButtonBottom.Checked = true;
            this.toolStripButtonCenterV.Checked = false;
            this.toolStripButtonTop.Checked = false;

            CellFontChange(sender, null);
        }
        
        private void Frm_Grid_FormClosed(object sender, FormClosedEventArgs e)
        {
            Save();
        }

        private void Frm_Grid_MouseEnter(object sender, EventArgs e)
        {
        }

        private void toolStrip2_MouseEnter(object sender, EventArgs e)
        { 
            
        }

        private void 细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GdiStruct.SendMessage(gridCtrlHandle, Msg_LineWidth, 1, (IntPtr)1);
        }

        private void 中等ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GdiStruct.SendMessage(gridCtrlHandle, Msg_LineWidth, 2, (IntPtr)2);
        }

        private void 粗ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GdiStruct.SendMessage(gridCtrlHandle, Msg_LineWidth, 3, (IntPtr)3);
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            GdiStruct.SendMessage(gridCtrlHandle, Msg_Cut, 0, (IntPtr)0);
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            GdiStruct.SendMessage(gridCtrlHandle, Msg_Paste, 0, (IntPtr)0);
        }

        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            int msg = m.Msg;
            switch (msg)
            {
                case WM_COPYDATA:
                    {

                        var cd = (GdiStruct.COPYDATASTRUCT)m.GetLParam(typeof(GdiStruct.COPYDATASTRUCT));
                        var param = (FontParam)Marshal.PtrToStructure(cd.lpData, typeof(FontParam));
                                                
                        var backup = eventSwitchex.TryDisable();
                        this.toolStripComboBoxFont.Text = param.name;
                        this.toolStripTextBoxFontSize.Text = param.size.ToString();
                        this.toolStripButtonBold.Checked = param.bold == 1;
                        this.toolStripButtonItalic.Checked = param.italic == 1;
                        this.toolStripButtonUnderline.Checked = param.underline == 1;
                        this.toolStripButtonLeft.Checked = param.alignH == 1;
                        this.toolStripButtonCenter.Checked = param.alignH == 2;
                        this.toolStripButtonRight.Checked = param.alignH == 3;
                        this.toolStripButtonTop.Checked = param.alignV == 1;
                        this.toolStripButtonCenterV.Checked = param.alignV == 2;
                        this.toolStripButtonBottom.Checked = param.alignV == 3;

                        byte r = (byte)(param.cellColor);
                        byte g = (byte)(param.cellColor >> 8);
                        byte b = (byte)(param.cellColor >> 16);
                        this.colorPickerButtonCell.SelectedColor = Color.FromArgb(unchecked((int)0xff000000) + (r << 16) + (g << 8) + b);

                        if (backup)
                        {
                            eventSwitchex.Enable();
                        }
                    } break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }
        
        public void ChangeLanguage()
        {
        }

        private void Frm_Grid_Shown(object sender, EventArgs e)
        {                        
            

            gridCtrlHandle = NewCtrl();
            var bRet = GdiStruct.SetParent(gridCtrlHandle, panelEx1.Handle);

#if run_under_C

            
            SetBmpPath(this.bmpPath);
            SetBinPath(this.binPath);
            GridSizeChange();

            if (mode == Mode.Load)
            {
                LoadFile();
            }
#endif
            shown = true;
        }

        private void panelEx1_ClientSizeChanged(object sender, EventArgs e)
        {
            if (shown) GridSizeChange();
        }
        private void GridSizeChange()
        {
#if run_under_C
            SetSize(panelEx1.Width, panelEx1.Height);
#endif    
        }
    }
}
