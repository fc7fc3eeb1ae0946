/*
 * Edits an LED screen's scan settings in a dialog: the scan pattern comes from the chosen tab (one
 * tab per row count) and that tab's list entry, and six drop-downs set polarity, OE, RGB order,
 * scan frequency, disappear time and mirror. The constructor maps row counts to pages, removes
 * pages for which ScanUIHelper.HasItems is false, and fills the lists and drop-downs. It then
 * copies the screen's current values into the controls with the responseEvent gate closed, and
 * only after that attaches handlers. Each handler writes the new choice straight into the screen
 * object and sets ScreenAttributeChanged, which the caller can read after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LEDEntity;
using VELREVEL.Common;
using QuaraTro;

namespace LED
{
    public class FormScanCfg : Form
    {
        /// <summary>
        /// Source of groups that GetScanItemsText searches by id.
        /// </summary>
        private List<ScanGroup> scanList;
        /// <summary>
        /// The screen being edited; every handler below assigns into this object as soon as a
        /// selection changes.
        /// </summary>
        private LedScreen screen;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Maps each scan page to its group id and list box; Dictionary.Add rejects duplicate keys,
        /// so InitTabDictionary can run only once per form.
        /// </summary>
        private Dictionary<TabPage, IDAndBox> tabDictionary = new Dictionary<TabPage, IDAndBox>();

        /// <summary>
        /// Gate shared by ScreenToUI and every handler: while it is disabled, selection changes
        /// made by code do not write back into screen or mark it changed.
        /// </summary>
        private EventSwitchEx responseEvent = new EventSwitchEx();
        /// <summary>
        /// Set to true by any handler that runs while the gate is enabled; nothing shown resets it
        /// to false.
        /// </summary>
        public bool ScreenAttributeChanged { get; private set; } = false;
        #region

        #region
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a table with the tab control in row 0 and a panel of six drop-downs and their
        /// labels in row 1. Each of the eight tab pages holds one list box, and sizes and texts
        /// come from the form's resources. Layout is suspended while controls are added and resumed
        /// at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScanCfg));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.listBox16 = new System.Windows.Forms.ListBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.listBox8 = new System.Windows.Forms.ListBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.listBox6 = new System.Windows.Forms.ListBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.listBox5 = new System.Windows.Forms.ListBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.tabPageStatic = new System.Windows.Forms.TabPage();
            this.listBoxStatic = new System.Windows.Forms.ListBox();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.comboBoxExDisappearTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExMirror = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExOe = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExScanFrequency = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExRgbOrder = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExDataPolar = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel9 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem7 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel11 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem9 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel12 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem10 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem11 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel15 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage16.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPageStatic.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelEx1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage16);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPageStatic);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage16
            // 
            this.tabPage16.Controls.Add(this.listBox16);
            resources.ApplyResources(this.tabPage16, "tabPage16");
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // listBox16
            // 
            resources.ApplyResources(this.listBox16, "listBox16");
            this.listBox16.FormattingEnabled = true;
            this.listBox16.Name = "listBox16";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.listBox8);
            resources.ApplyResources(this.tabPage8, "tabPage8");
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // listBox8
            // 
            resources.ApplyResources(this.listBox8, "listBox8");
            this.listBox8.FormattingEnabled = true;
            this.listBox8.Name = "listBox8";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.listBox6);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // listBox6
            // 
            resources.ApplyResources(this.listBox6, "listBox6");
            this.listBox6.FormattingEnabled = true;
            this.listBox6.Name = "listBox6";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.listBox5);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // listBox5
            // 
            resources.ApplyResources(this.listBox5, "listBox5");
            this.listBox5.FormattingEnabled = true;
            this.listBox5.Name = "listBox5";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.listBox4);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // listBox4
            // 
            resources.ApplyResources(this.listBox4, "listBox4");
            this.listBox4.FormattingEnabled = true;
            this.listBox4.Name = "listBox4";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.listBox3);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // listBox3
            // 
            resources.ApplyResources(this.listBox3, "listBox3");
            this.listBox3.FormattingEnabled = true;
            this.listBox3.Name = "listBox3";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.listBox2);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // listBox2
            // 
            resources.ApplyResources(this.listBox2, "listBox2");
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Name = "listBox2";
            // 
            // tabPageStatic
            // 
            this.tabPageStatic.Controls.Add(this.listBoxStatic);
            resources.ApplyResources(this.tabPageStatic, "tabPageStatic");
            this.tabPageStatic.Name = "tabPageStatic";
            this.tabPageStatic.UseVisualStyleBackColor = true;
            // 
            // listBoxStatic
            // 
            resources.ApplyResources(this.listBoxStatic, "listBoxStatic");
            this.listBoxStatic.FormattingEnabled = true;
            this.listBoxStatic.Name = "listBoxStatic";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.comboBoxExDisappearTime);
            this.panelEx1.Controls.Add(this.comboBoxExMirror);
            this.panelEx1.Controls.Add(this.comboBoxExOe);
            this.panelEx1.Controls.Add(this.comboBoxExScanFrequency);
            this.panelEx1.Controls.Add(this.comboBoxExRgbOrder);
            this.panelEx1.Controls.Add(this.comboBoxExDataPolar);
            this.panelEx1.Controls.Add(this.labelX17);
            this.panelEx1.Controls.Add(this.labelX16);
            this.panelEx1.Controls.Add(this.labelX15);
            this.panelEx1.Controls.Add(this.labelX14);
            this.panelEx1.Controls.Add(this.labelX13);
            this.panelEx1.Controls.Add(this.labelX12);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            // 
            // comboBoxExDisappearTime
            // 
            this.comboBoxExDisappearTime.DisplayMember = "Text";
            this.comboBoxExDisappearTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExDisappearTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExDisappearTime.DropDownWidth = 163;
            this.comboBoxExDisappearTime.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxExDisappearTime, "comboBoxExDisappearTime");
            this.comboBoxExDisappearTime.Name = "comboBoxExDisappearTime";
            this.comboBoxExDisappearTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // comboBoxExMirror
            // 
            this.comboBoxExMirror.DisplayMember = "Text";
            this.comboBoxExMirror.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExMirror.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExMirror.DropDownWidth = 163;
            this.comboBoxExMirror.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxExMirror, "comboBoxExMirror");
            this.comboBoxExMirror.Name = "comboBoxExMirror";
            this.comboBoxExMirror.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // comboBoxExOe
            // 
            this.comboBoxExOe.DisplayMember = "Text";
            this.comboBoxExOe.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExOe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExOe.DropDownWidth = 163;
            this.comboBoxExOe.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxExOe, "comboBoxExOe");
            this.comboBoxExOe.Name = "comboBoxExOe";
            this.comboBoxExOe.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // comboBoxExScanFrequency
            // 
            this.comboBoxExScanFrequency.DisplayMember = "Text";
            this.comboBoxExScanFrequency.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExScanFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExScanFrequency.DropDownWidth = 163;
            this.comboBoxExScanFrequency.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxExScanFrequency, "comboBoxExScanFrequency");
            this.comboBoxExScanFrequency.Name = "comboBoxExScanFrequency";
            this.comboBoxExScanFrequency.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // comboBoxExRgbOrder
            // 
            this.comboBoxExRgbOrder.DisplayMember = "Text";
            this.comboBoxExRgbOrder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExRgbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExRgbOrder.DropDownWidth = 163;
            this.comboBoxExRgbOrder.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxExRgbOrder, "comboBoxExRgbOrder");
            this.comboBoxExRgbOrder.Name = "comboBoxExRgbOrder";
            this.comboBoxExRgbOrder.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // comboBoxExDataPolar
            // 
            this.comboBoxExDataPolar.DisplayMember = "Text";
            this.comboBoxExDataPolar.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExDataPolar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExDataPolar.DropDownWidth = 163;
            this.comboBoxExDataPolar.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxExDataPolar, "comboBoxExDataPolar");
            this.comboBoxExDataPolar.Name = "comboBoxExDataPolar";
            this.comboBoxExDataPolar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // labelX17
            // 
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX17, "labelX17");
            this.labelX17.Name = "labelX17";
            this.labelX17.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX16
            // 
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX16, "labelX16");
            this.labelX16.Name = "labelX16";
            this.labelX16.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX15
            // 
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX15, "labelX15");
            this.labelX15.Name = "labelX15";
            this.labelX15.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX14
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX14, "labelX14");
            this.labelX14.Name = "labelX14";
            this.labelX14.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX13
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX13, "labelX13");
            this.labelX13.Name = "labelX13";
            this.labelX13.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX12
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX12, "labelX12");
            this.labelX12.Name = "labelX12";
            this.labelX12.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // superTabControlPanel5
            // 
            resources.ApplyResources(this.superTabControlPanel5, "superTabControlPanel5");
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            // 
            // superTabItem1
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel9;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            resources.ApplyResources(this.superTabItem1, "superTabItem1");
            // 
            // superTabControlPanel9
            // 
            resources.ApplyResources(this.superTabControlPanel9, "superTabControlPanel9");
            this.superTabControlPanel9.Name = "superTabControlPanel9";
            this.superTabControlPanel9.TabItem = this.superTabItem1;
            // 
            // superTabItem7
            // 
            this.superTabItem7.AttachedControl = this.superTabControlPanel11;
            this.superTabItem7.GlobalItem = false;
            this.superTabItem7.Name = "superTabItem7";
            resources.ApplyResources(this.superTabItem7, "superTabItem7");
            // 
            // superTabControlPanel11
            // 
            resources.ApplyResources(this.superTabControlPanel11, "superTabControlPanel11");
            this.superTabControlPanel11.Name = "superTabControlPanel11";
            this.superTabControlPanel11.TabItem = this.superTabItem7;
            // 
            // superTabItem9
            // 
            this.superTabItem9.AttachedControl = this.superTabControlPanel12;
            this.superTabItem9.GlobalItem = false;
            this.superTabItem9.Name = "superTabItem9";
            resources.ApplyResources(this.superTabItem9, "superTabItem9");
            // 
            // superTabControlPanel12
            // 
            resources.ApplyResources(this.superTabControlPanel12, "superTabControlPanel12");
            this.superTabControlPanel12.Name = "superTabControlPanel12";
            this.superTabControlPanel12.TabItem = this.superTabItem9;
            // 
            // superTabItem10
            // 
            this.superTabItem10.AttachedControl = this.superTabControlPanel4;
            this.superTabItem10.GlobalItem = false;
            this.superTabItem10.Name = "superTabItem10";
            resources.ApplyResources(this.superTabItem10, "superTabItem10");
            // 
            // superTabControlPanel4
            // 
            resources.ApplyResources(this.superTabControlPanel4, "superTabControlPanel4");
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.TabItem = this.superTabItem10;
            // 
            // superTabItem11
            // 
            this.superTabItem11.AttachedControl = this.superTabControlPanel15;
            this.superTabItem11.GlobalItem = false;
            this.superTabItem11.Name = "superTabItem11";
            resources.ApplyResources(this.superTabItem11, "superTabItem11");
            // 
            // superTabControlPanel15
            // 
            resources.ApplyResources(this.superTabControlPanel15, "superTabControlPanel15");
            this.superTabControlPanel15.Name = "superTabControlPanel15";
            this.superTabControlPanel15.TabItem = this.superTabItem11;
            // 
            // FormScanCfg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormScanCfg";
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage16.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPageStatic.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        private TableLayoutPanel tableLayoutPanel1;

        #region
        /// <summary>
        /// Filled by InitUIHelper in the constructor; its entry order is the order in which
        /// ScreenToUI and ScanChanged search for a match.
        /// </summary>
        private ScanUI uiHelper = new ScanUI();
        #endregion
        #region UI
        /// <summary>
        /// Ordered collection of row-count entries, which callers enumerate through Items.
        /// </summary>
        private class ScanUI
        {
            private List<ScanUIItem> items = new List<ScanUIItem>();
            public IEnumerable<ScanUIItem> Items
            {
                get { return items; }
            }

            public void Add(ScanUIItem item)
            {
                items.Add(item);
            }

            /// <summary>
            /// Linear search that returns the first entry with a matching row count, or null; for
            /// example, FindByRows(7) returns null because no entry registers 7 rows.
            /// </summary>
            public ScanUIItem FindByRows(int rows)
            {
                foreach (var item in items)
                {
                    if (item.Rows == rows)
                        return item;
                }
                return null;
            }
        }
        /// <summary>
        /// Links a row count to its tab page and list box; the values are fixed at construction.
        /// </summary>
        private class ScanUIItem
        {
            public int Rows { get; private set; }
            public TabPage Page { get; private set; }
            public ListBox Box { get; private set; }
            public ScanUIItem(int rows, TabPage page, ListBox box)
            {
                Rows = rows;
                Page = page;
                Box = box;
            }
        }
        #endregion
        private TabPage tabPage16;
        private ListBox listBox16;
        private TabPage tabPage8;
        private ListBox listBox8;
        private TabPage tabPage6;
        private ListBox listBox6;
        private TabPage tabPage5;
        private ListBox listBox5;
        private TabPage tabPage4;
        private ListBox listBox4;
        private TabPage tabPage3;
        private ListBox listBox3;
        private TabPage tabPage2;
        private ListBox listBox2;
        private TabPage tabPageStatic;
        private ListBox listBoxStatic;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExDisappearTime;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExMirror;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExOe;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExScanFrequency;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExRgbOrder;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExDataPolar;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX12;
        private TabControl tabControl1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel9;
        private DevComponents.DotNetBar.SuperTabItem superTabItem7;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel12;
        private DevComponents.DotNetBar.SuperTabItem superTabItem9;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel11;
        private DevComponents.DotNetBar.SuperTabItem superTabItem10;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.SuperTabItem superTabItem11;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel15;

        /// <summary>
        /// The order matters: drop-downs must hold their items before ScreenToUI sets
        /// SelectedIndex, and screen must be assigned before ScreenToUI reads it.
        /// </summary>
        public FormScanCfg(LEDEntity.LedScreen screen)
        {
            InitializeComponent();
            ResourceHelper.ApplyResource(this);
            InitUIHelper();
            foreach (var item in uiHelper.Items)
            {
                // A page whose row count has no items is detached by setting Parent to null, which
                // removes it from tabControl1; its entry still stays in uiHelper.
                if (ScanUIHelper.HasItems(item.Rows))
                {
                    ScanUIHelper.InitListBox(item.Rows, item.Box);
                }
                else
                {
                    item.Page.Parent = null;
                }
            }

            #region
            LoadDataPolar();
            LoadOE();
            LoadMirror();
            LoadScanFrequency();
            LoadDissappearTime();
            LoadRgbOrder();
            #endregion


            this.screen = screen;
            ScreenToUI();
            // Handlers are attached only after the initial values are shown, so loading the form
            // does not mark the screen as changed.
            RegisterEvent();
        }

        private void InitUIHelper()
        {
            // Row count 1 is linked to the static page.
            uiHelper.Add(new ScanUIItem(16, tabPage16, listBox16));
            uiHelper.Add(new ScanUIItem(8, tabPage8, listBox8));
            uiHelper.Add(new ScanUIItem(6, tabPage6, listBox6));
            uiHelper.Add(new ScanUIItem(5, tabPage5, listBox5));
            uiHelper.Add(new ScanUIItem(4, tabPage4, listBox4));
            uiHelper.Add(new ScanUIItem(3, tabPage3, listBox3));
            uiHelper.Add(new ScanUIItem(2, tabPage2, listBox2));
            uiHelper.Add(new ScanUIItem(1, tabPageStatic, listBoxStatic));
        }
        private void LoadLanguage()
        {
        }

        /// <summary>
        /// enabled holds the result of TryDisable, and Enable runs again only when that result is
        /// true, so a caller that had already disabled the gate keeps it disabled.
        /// </summary>
        private void ScreenToUI()
        {
            bool enabled = responseEvent.TryDisable();

            // Tab and list selection are restored only in ByControlCard9 mode. For example, with
            // ScanLines 8 the loop selects tabPage8 and picks the list entry that GetScanText
            // builds from the decoder, wrap and table values. If ScanLines matches no entry, no
            // tab is selected here.
            if (screen.ScanMode == ScanMode.ByControlCard9)
            {
                foreach (var item in uiHelper.Items)
                {
                    if (screen.ScanLines == item.Rows)
                    {
                        tabControl1.SelectedTab = item.Page;
                        item.Box.SelectedItem = ScanUIHelper.GetScanText(
                            screen.ScanLines,
                            screen.Decoder138,
                            screen.Wrap,
                            screen.Table);
                        break;
                    }
                }
            }

            // Each drop-down index is taken to equal the stored value, with enums cast to int, so
            // the item order loaded for each list must follow its value order.
            comboBoxExDataPolar.SelectedIndex = (int)screen.DataPola;
            comboBoxExOe.SelectedIndex = (int)screen.OE;
            comboBoxExRgbOrder.SelectedIndex = (int)screen.RgbOrder;
            comboBoxExScanFrequency.SelectedIndex = screen.ScanFrequency;
            comboBoxExDisappearTime.SelectedIndex = screen.DisappearTime;
            comboBoxExMirror.SelectedIndex = screen.Mirror;

            if (enabled)
            {
                responseEvent.Enable();
            }
        }

        /// <summary>
        /// All eight list boxes share one handler, and a tab change goes through the same
        /// ScanChanged path.
        /// </summary>
        private void RegisterEvent()
        {
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            listBox16.SelectedIndexChanged += BoxSelectedIndexChanged;
            listBox8.SelectedIndexChanged += BoxSelectedIndexChanged;
            listBox6.SelectedIndexChanged += BoxSelectedIndexChanged;
            listBox5.SelectedIndexChanged += BoxSelectedIndexChanged;
            listBox4.SelectedIndexChanged += BoxSelectedIndexChanged;
            listBox3.SelectedIndexChanged += BoxSelectedIndexChanged;
            listBox2.SelectedIndexChanged += BoxSelectedIndexChanged;
            listBoxStatic.SelectedIndexChanged += BoxSelectedIndexChanged;

            comboBoxExDataPolar.SelectedIndexChanged += comboBoxExDataPolar_SelectedIndexChanged;
            comboBoxExOe.SelectedIndexChanged += comboBoxExOe_SelectedIndexChanged;
            comboBoxExMirror.SelectedIndexChanged += comboBoxExMirror_SelectedIndexChanged;
            comboBoxExRgbOrder.SelectedIndexChanged += comboBoxExRgbOrder_SelectedIndexChanged;
            comboBoxExScanFrequency.SelectedIndexChanged += comboBoxExScanFrequency_SelectedIndexChanged;
            comboBoxExDisappearTime.SelectedIndexChanged += comboBoxExDisappearTime_SelectedIndexChanged;
        }

        /// <summary>
        /// Switching tabs applies whatever entry is already selected in the newly shown page's
        /// list.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ScanChanged();
        }

        private void comboBoxExDisappearTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (responseEvent.Enabled)
            {
                // The index is stored as the value, because LoadDissappearTime adds the items "0"
                // to "31" in order.
                screen.DisappearTime = comboBoxExDisappearTime.SelectedIndex;
                ScreenAttributeChanged = true;
            }
        }

        private void comboBoxExScanFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (responseEvent.Enabled)
            {
                screen.ScanFrequency = comboBoxExScanFrequency.SelectedIndex;
                ScreenAttributeChanged = true;
            }
        }

        private void comboBoxExRgbOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (responseEvent.Enabled)
            {
                // The index is cast directly to the enum, which depends on ComboBoxItemsHelper
                // loading the items in enum order.
                screen.RgbOrder = (RGBOrder)comboBoxExRgbOrder.SelectedIndex;
                ScreenAttributeChanged = true;
            }
        }

        private void comboBoxExMirror_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (responseEvent.Enabled)
            {
                screen.Mirror = comboBoxExMirror.SelectedIndex;
                ScreenAttributeChanged = true;
            }
        }

        private void comboBoxExOe_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (responseEvent.Enabled)
            {
                screen.OE = (OE)comboBoxExOe.SelectedIndex;
                ScreenAttributeChanged = true;
            }
        }

        private void comboBoxExDataPolar_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (responseEvent.Enabled)
            {
                screen.DataPola = (DataPolar)comboBoxExDataPolar.SelectedIndex;
                ScreenAttributeChanged = true;
            }
        }

        private void BoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ScanChanged();
        }

        /// <summary>
        /// Finds the entry whose page is selected and asks ScanUIHelper.GetScanItem for the pattern
        /// matching its row count and selected text. It then copies that pattern's fields into
        /// screen and forces ByControlCard9 mode. If the list has no selection, SelectedItem is
        /// null and null is passed on.
        /// </summary>
        private void ScanChanged()
        {
            if (!responseEvent.Enabled)
                return;

            foreach (var item in uiHelper.Items)
            {
                if (item.Page == tabControl1.SelectedTab)
                {
                    var si = ScanUIHelper.GetScanItem(item.Rows, item.Box.SelectedItem as string);
                    screen.ScanMode = ScanMode.ByControlCard9;
                    screen.Decoder138 = si.Decoder138;
                    screen.ScanLines = si.Rows;
                    screen.Table = si.Table;
                    screen.Snake = si.Snake;
                    screen.Wrap = si.Wrap;
                    screen.ScanNumber = si.ScanNum;
                    screen.RowsInData = si.RowsInData;
                    // The description is stored as text from the current language, not as an id.
                    screen.ScanDescription = Form1.MultiLanguage.GetText(si.Texts);
                    break;
                }
            }

            // Runs even when no page matched the loop above.
            ScreenAttributeChanged = true;
        }
        /// <summary>
        /// Adds 32 items, "0" to "31", so item index i stands for value i.
        /// </summary>
        private void LoadDissappearTime()
        {
            comboBoxExDisappearTime.Items.Clear();
            for (int i = 0; i < 32; i++)
            {
                comboBoxExDisappearTime.Items.Add(i.ToString());
            }
        }

        private void LoadDataPolar()
        {
            // The item set for this drop-down is chosen by key.
            ComboBoxItemsHelper.Load("DataPolar", comboBoxExDataPolar);
        }

        private void LoadRgbOrder()
        {
            ComboBoxItemsHelper.Load("RgbOrder", comboBoxExRgbOrder);
        }

        private void LoadMirror()
        {
            ComboBoxItemsHelper.Load("Mirror", comboBoxExMirror);
        }

        private void LoadOE()
        {
            ComboBoxItemsHelper.Load("OE", comboBoxExOe);
        }

        private void LoadScanFrequency()
        {
            // Frequency items come from SpeedHelper rather than ComboBoxItemsHelper.
            SpeedHelper.LoadSpeed("ScanFrequency", comboBoxExScanFrequency);
        }
        /// <summary>
        /// A single IDAndBox local is reused for every entry. Because it is a struct, each Add
        /// stores a copy, so later changes do not alter earlier entries.
        /// </summary>
        private void InitTabDictionary()
        {
            IDAndBox item;
            item.id = "Scan16";
            item.box = listBox16;
            tabDictionary.Add(tabPage16, item);

            item.id = "Scan8";
            item.box = listBox8;
            tabDictionary.Add(tabPage8, item);

            item.id = "Scan6";
            item.box = listBox6;
            tabDictionary.Add(tabPage6, item);

            item.id = "Scan5";
            item.box = listBox5;
            tabDictionary.Add(tabPage5, item);

            item.id = "Scan4";
            item.box = listBox4;
            tabDictionary.Add(tabPage4, item);

            item.id = "Scan3";
            item.box = listBox3;
            tabDictionary.Add(tabPage3, item);

            item.id = "Scan2";
            item.box = listBox2;
            tabDictionary.Add(tabPage2, item);

            item.id = "ScanStatic";
            item.box = listBoxStatic;
            tabDictionary.Add(tabPageStatic, item);
        }

        /// <summary>
        /// Collects the item texts of the first group whose id matches, then stops. If no group
        /// matches, it returns an empty array.
        /// </summary>
        private string[] GetScanItemsText(string id)
        {
            List<string> texts = new List<string>();
            foreach (ScanGroup group in scanList)
            {
                if (group.id != id) continue;
                foreach (ScanItem item in group.items)
                {
                    texts.Add(item.text);
                }
                break;
            }

            return texts.ToArray();
        }
        /// <summary>
        /// Replaces the box contents and selects the first entry. Setting SelectedIndex raises
        /// SelectedIndexChanged, so a handler that is attached will run; an empty list leaves
        /// nothing selected.
        /// </summary>
        private void ChangeListBoxTexts(ListBox box, string[] texts)
        {
            box.Items.Clear();
            foreach (var text in texts)
            {
                box.Items.Add(text);
            }

            if (box.Items.Count > 0)
            {
                box.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Pairs a scan group id with the list box that displays it; used as the value type in
        /// tabDictionary.
        /// </summary>
        private struct IDAndBox
        {
            public string id;
            public ListBox box;
        }


    }
}
