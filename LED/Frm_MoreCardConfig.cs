/*
 * Edits the settings of a set of LED screens in one dialog, with a tree of screens and tabbed
 * basic, scan and advanced pages. The constructor fills the tree from the caller's nodes and wires
 * one shared handler to every control inside the main tab control and to scan-tab switches. It
 * also builds a popup for choosing how the card is reached. Added, changed and removed screens
 * collect in three lists that callers read through the public properties. Visible texts and the
 * scan drop-down entries come from the loaded language XML, so ChangeLanguage rebuilds them while
 * eventSwitch keeps the change handlers quiet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using LEDTools;
using LEDEntity;
using LEDTypes;
using PopupControl;

namespace LED
{
    public partial class Frm_MoreCardConfig : Form, ILanguage
    {
        #region 接口

        /// <summary>
        /// Returns the field itself, not a copy, so any change the caller makes to the list is seen
        /// by the form, and the reverse.
        /// </summary>
        public List<S_ScreenConfig> NewScreenList
        {
            get { return newScreenList; }
        }

        public List<S_ScreenConfig> ModifiedScreenList
        {
            get { return modifyScreenList; }
        }

        /// <summary>
        /// Deleted screens are recorded by their tree node, unlike the other two lists, which hold
        /// screen configs.
        /// </summary>
        public List<TreeNode> DeletedScreenList
        {
            get { return deleteScreenList; }
        }
        #endregion
        #region 成员变量

        /// <summary>
        /// Brackets bulk updates of the controls: DisableEvent before and RecoverEvent after. Its
        /// eventFlag is assigned in the constructor, which must happen before the first
        /// DisableEvent call.
        /// </summary>
        private EventSwitch eventSwitch = new EventSwitch();

        List<S_ScreenConfig> newScreenList = new List<S_ScreenConfig>();

        List<S_ScreenConfig> modifyScreenList = new List<S_ScreenConfig>();

        List<TreeNode> deleteScreenList = new List<TreeNode>();
        #endregion

        //工程数据
        private Project project;
        //通讯选择控件
        private CommunicationSelect commuSelectForm;
        //通讯选择窗口
        private Popup commuSelectTip;

        //进入显示屏配置窗体的模式
        private ConfigMode mode;

        #region 控件

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx tree_panelEx;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ButtonX buttonXDelScreen;
        private DevComponents.DotNetBar.ButtonX buttonXAddScreen;
        private DevComponents.DotNetBar.PanelEx panelEx7;
        private System.Windows.Forms.TreeView treeView1;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.PanelEx panelEx8;
        private DevComponents.DotNetBar.SuperTabControl superTabControlScan;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private DevComponents.DotNetBar.SuperTabItem superTabItem16Scan;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel12;
        private DevComponents.DotNetBar.SuperTabItem superTabItemStaticScan;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel11;
        private DevComponents.DotNetBar.SuperTabItem superTabItem2Scan;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel10;
        private DevComponents.DotNetBar.SuperTabItem superTabItem3Scan;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel9;
        private DevComponents.DotNetBar.SuperTabItem superTabItem4Scan;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel8;
        private DevComponents.DotNetBar.SuperTabItem superTabItem5Scan;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel7;
        private DevComponents.DotNetBar.SuperTabItem superTabItem6Scan;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel6;
        private System.Windows.Forms.ListBox listBox2;
        private DevComponents.DotNetBar.SuperTabItem superTabItemScan;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.SuperTabItem superTabItemBasic;
        private DevComponents.DotNetBar.Controls.RichTextBoxEx richTextBoxEx1;
        private DevComponents.DotNetBar.ButtonX buttonXConfigCard;
        private DevComponents.DotNetBar.ButtonX buttonXReadInfoBack;
        private DevComponents.DotNetBar.SuperTabItem superTabItem5;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel13;
        private DevComponents.DotNetBar.SuperTabItem superTabItem6;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel14;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel15;
        private DevComponents.DotNetBar.SuperTabItem superTabItem8Scan;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel16;
        private DevComponents.DotNetBar.SuperTabItem superTabItemAdvance;
        private DevComponents.DotNetBar.PanelEx panelEx9;
        /// <summary>
        /// One list box per scan tab, from 16-scan down to static. ChangeLanguage gives them all
        /// the tree's font.
        /// </summary>
        private TipListBox listBox16Scan;
        private TipListBox listBox8Scan;
        private TipListBox listBox6Scan;
        private TipListBox listBox5Scan;
        private TipListBox listBox4Scan;
        private TipListBox listBox3Scan;
        private TipListBox listBox2Scan;
        private TipListBox listBoxStaticScan;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXExtensionNum;
        private DevComponents.DotNetBar.LabelX labelX29;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExScreenColor;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExCardList;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXScreenName;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel8;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExModule;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX32;
        private DevComponents.DotNetBar.LabelX labelX33;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel9;
        private DevComponents.DotNetBar.LabelX labelX35;
        private DevComponents.DotNetBar.LabelX labelX34;
        private DevComponents.DotNetBar.LabelX labelX37;
        private DevComponents.DotNetBar.LabelX labelX36;
        private DevComponents.DotNetBar.LabelX labelX39;
        private DevComponents.DotNetBar.LabelX labelX30;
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
        private NumericUpDnEx numericUpDownHeight;
        private NumericUpDnEx numericUpDownWidth;
        private NumericUpDnEx numericUpDownModuleCellHeight;
        private NumericUpDnEx numericUpDownModuleCellWidth;
        /// <summary>
        /// Holds at most one item, the current communication method, written by
        /// UpdateCommunicationTextBox. The choice itself is made in the popup.
        /// </summary>
        private NoDropDownCboBox textBoxXCommunication;
        private System.Windows.Forms.ImageList imageList1;
        #endregion

        /// <summary>
        /// selIndex picks which top-level tree node starts selected. A negative value leaves none
        /// selected, and any other value must be below the node count after InitTree, or the Nodes
        /// indexer throws. mode is stored for later use.
        /// </summary>
        public Frm_MoreCardConfig(Project proj, TreeNodeCollection screenNodes, int selIndex, ConfigMode mode)
        {
            // Must run first, because every statement below touches controls created by the
            // designer.
            InitializeComponent();
            this.mode = mode;
            eventSwitch.eventFlag = new EventEnabledFlag();
            project = proj;

            // Each scan tab is tagged with its scan type by position, so this order must match the
            // designer's tab order: index 0 is the 16-scan tab, down to index 7 for static.
            superTabControlScan.Tabs[0].Tag = "Scan16";
            superTabControlScan.Tabs[1].Tag = "Scan8";
            superTabControlScan.Tabs[2].Tag = "Scan6";
            superTabControlScan.Tabs[3].Tag = "Scan5";
            superTabControlScan.Tabs[4].Tag = "Scan4";
            superTabControlScan.Tabs[5].Tag = "Scan3";
            superTabControlScan.Tabs[6].Tag = "Scan2";
            superTabControlScan.Tabs[7].Tag = "ScanStatic";

            // The blank-time list is plain numbers and does not depend on language, so it is
            // filled once here rather than in ChangeLanguage.
            InitDissappearTimeCboBox();
            InitTree(screenNodes);
            // Every sub-control of the main tab control reports to one handler. Scan-tab switches
            // are routed to the same handler, so picking a scan type counts like any other edit.
            Tools.AddSubControlsEventHandler(superTabControl1, SubControlsEventHandler);
            this.superTabControlScan.SelectedTabChanged += new EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(SubControlsEventHandler);

            // One CommunicationSelect instance is reused for every opening. Opening loads the
            // current screen's parameters into it, and Closed reads them back.
            commuSelectForm = new CommunicationSelect();
            commuSelectTip = new Popup(commuSelectForm);
            commuSelectTip.Opening += new System.ComponentModel.CancelEventHandler(commuSelectTip_Opening);
            commuSelectTip.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(commuSelectTip_Closed);
            // The selection is set last, once InitTree has filled the tree.
            if (selIndex >= 0)
            {
                this.treeView1.SelectedNode = this.treeView1.Nodes[selIndex];
            }
        }

        #region 界面切换语言
        //切换显示窗体语言
        public void ChangeLanguage()
        {
            //窗体语言
            this.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["Caption"].InnerText;

            //按钮文字
            this.buttonXConfigCard.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BtnCfg"].InnerText;
            this.buttonXReadInfoBack.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BtnRead"].InnerText;
            this.buttonXAddScreen.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BtnAddScreen"].InnerText;
            this.buttonXDelScreen.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BtnDelScreen"].InnerText;

            // The advanced tab's caption sits one level deeper than the button captions, under its
            // own Text element.
            this.superTabItemAdvance.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["AdvancePage"]["Text"].InnerText;

            // Each tab control gets the language's font at its current point size. The
            // selected-tab font is set to the same font so the active tab looks like the others.
            this.superTabControl1.TabFont = Tools.GetControlFontByLanguage(this.superTabControl1.TabFont.Size) as Font;
            this.superTabControl1.SelectedTabFont = this.superTabControl1.TabFont;

            this.superTabControlScan.TabFont = Tools.GetControlFontByLanguage(this.superTabControlScan.TabFont.Size) as Font;
            this.superTabControlScan.SelectedTabFont = this.superTabControlScan.TabFont;
            this.treeView1.Font = Tools.GetControlFontByLanguage(treeView1.Font.Size);

            // The scan lists reuse the tree's new font instead of asking Tools again.
            this.listBox16Scan.Font = treeView1.Font;
            this.listBox8Scan.Font = treeView1.Font;
            this.listBox6Scan.Font = treeView1.Font;
            this.listBox5Scan.Font = treeView1.Font;
            this.listBox4Scan.Font = treeView1.Font;
            this.listBox3Scan.Font = treeView1.Font;
            this.listBox2Scan.Font = treeView1.Font;
            this.listBoxStaticScan.Font = treeView1.Font;

            // Rebuilding the drop-downs clears them, refills them and sets SelectedIndex. Without
            // the switch, those changes could reach the shared handler as if the user had edited
            // the screen. Every page update must stay between DisableEvent and RecoverEvent.
            eventSwitch.DisableEvent();
            ChangeBasicPageLanguage();
            ChangeScanPageLanguage();
            
            ChangeNetworkPageLanguage();
            eventSwitch.RecoverEvent();
            // Runs after the texts change, because the drop-down width depends on the current
            // language.
            AutoDropDownWidth();
        }
        //调整下拉框的宽度
        void AutoDropDownWidth()
        {
            // Only English doubles the width; any other language resets it to the box's own width,
            // so leaving English undoes the doubling. Example: a 100-pixel combo gets a 200-pixel
            // list in English and a 100-pixel list otherwise.
            if (Tools.lang == LanguageCode.english)
            {
                comboBoxExOe.DropDownWidth = comboBoxExOe.Width * 2;
                comboBoxExDataPolar.DropDownWidth = comboBoxExDataPolar.Width * 2;
                comboBoxExRgbOrder.DropDownWidth = comboBoxExRgbOrder.Width * 2;
                comboBoxExDisappearTime.DropDownWidth = comboBoxExDisappearTime.Width * 2;
                comboBoxExScanFrequency.DropDownWidth = comboBoxExScanFrequency.Width * 2;
                comboBoxExMirror.DropDownWidth = comboBoxExMirror.Width * 2;
            }
            else
            {
                comboBoxExOe.DropDownWidth = comboBoxExOe.Width;
                comboBoxExDataPolar.DropDownWidth = comboBoxExDataPolar.Width;
                comboBoxExRgbOrder.DropDownWidth = comboBoxExRgbOrder.Width;
                comboBoxExDisappearTime.DropDownWidth = comboBoxExDisappearTime.Width;
                comboBoxExScanFrequency.DropDownWidth = comboBoxExScanFrequency.Width;
                comboBoxExMirror.DropDownWidth = comboBoxExMirror.Width;
            }
        }
        //修改通讯方式文本框的内容
        void UpdateCommunicationTextBox(CommunicationType commu, string serialPort)
        {
            // The box is cleared and given exactly one item, the localized name of the method. For
            // serial, the port name follows after a space. Any other CommunicationType leaves the
            // box as it was.
            switch (commu)
            {
                case CommunicationType.serailPort:
                    textBoxXCommunication.Items.Clear();
                    textBoxXCommunication.Items.Add(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Communication"]["Serial"].InnerText + " " + serialPort);
                    // Selecting index 0 makes the single item show as the box's text.
                    textBoxXCommunication.SelectedIndex = 0;
                    break;
                case CommunicationType.usb:
                    textBoxXCommunication.Items.Clear();
                    textBoxXCommunication.Items.Add(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Communication"]["Usb"].InnerText);
                    textBoxXCommunication.SelectedIndex = 0;
                    break;
                case CommunicationType.network:
                    textBoxXCommunication.Items.Clear();
                    textBoxXCommunication.Items.Add(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Communication"]["Network"].InnerText);
                    textBoxXCommunication.SelectedIndex = 0;
                    break;
                default:
                    break;
            }
        }

        void commuSelectTip_Closed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
        {
            // The popup's result is applied only when a screen is selected in the tree; otherwise
            // it is dropped. The three calls below all read commuSelectForm.UIPm, which Opening
            // set and the popup may have changed.
            if (treeView1.SelectedNode != null)
            {
                ReceiveNewUIParam(commuSelectForm.UIPm);
                UpdateCommunicationTextBox(commuSelectForm.UIPm.communication, commuSelectForm.UIPm.comPort);
                CommunicationChanged(commuSelectForm.UIPm.communication);
            }
        }

        void commuSelectTip_Opening(object sender, CancelEventArgs e)
        {
            // screen starts null and is filled by reference by GetScreenAndNewUIParam. The
            // parameters for the current screen go to the popup after its language is refreshed,
            // so its texts match the form before UiParamToControls fills its controls.
            LedScreen screen = null;
            LedScreen.UIParam uipm = GetScreenAndNewUIParam(ref screen);
            this.commuSelectForm.ChangeLanguage();
            commuSelectForm.UIPm = uipm;
            commuSelectForm.UiParamToControls();
        }

        void ChangeNetworkPageLanguage()
        {
        }

        //更改配置界面基本设置页面语言
        void ChangeBasicPageLanguage()
        {
            //页标签语言
            this.superTabItemBasic.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Text"].InnerText;

            // Every label reads from BasicPage/Labels. Each named element must exist in the
            // language file, since its InnerText is read directly.
            this.labelX1.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Labels"]["Name"].InnerText;
            this.labelX4.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Labels"]["Type"].InnerText;
            this.labelX5.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Labels"]["Width"].InnerText;
            this.labelX6.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Labels"]["Height"].InnerText;
            this.labelX9.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Labels"]["Color"].InnerText;
            this.labelX11.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Labels"]["Module"].InnerText;
            this.labelX29.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Labels"]["ExtensionNum"].InnerText;
            this.labelX30.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Labels"]["UDiskTip"].InnerText;
            this.labelX33.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Labels"]["CellWidth"].InnerText;
            this.labelX32.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Labels"]["CellHeight"].InnerText;
            // The two cell labels share the CellUnit text, and the two size labels share Unit.
            this.labelX34.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Labels"]["CellUnit"].InnerText;
            this.labelX35.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Labels"]["CellUnit"].InnerText;
            this.labelX36.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Labels"]["Unit"].InnerText;
            this.labelX37.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Labels"]["Unit"].InnerText;
            this.labelX39.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Labels"]["Communication"].InnerText;
            // These combo rebuilds run inside ChangeLanguage's event-suppressed block, so
            // restoring their selections raises no edits.
            ChangeScreenColorCboLanguage();  //实时更新显示屏颜色下拉框的语言
            ChangeCommunicationCboLanguage();//实时更新通讯格式换下拉框的语言
            ChangeModuleCboLanguage();       //实时更新模组换下拉框的语言
        }
        //修改配置界面中扫描设置页面语言
        private void ChangeScanPageLanguage()
        {
            // Scan-page labels read from ScanPage/Labels, the same way the basic page does.
            this.superTabItemScan.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["Text"].InnerText;
            this.labelX12.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["Labels"]["DataPolar"].InnerText;
            this.labelX13.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["Labels"]["OE"].InnerText;
            this.labelX14.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["Labels"]["RGBorder"].InnerText;
            this.labelX15.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["Labels"]["Mirror"].InnerText;
            this.labelX16.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["Labels"]["ScanFrequency"].InnerText;
            this.labelX17.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["Labels"]["BlankTime"].InnerText;

            // The per-tab scan lists are refreshed before the scan drop-downs.
            ChangeScanCtrlLanguage();
            //下拉列表
            ChangeDataPolarCboLanguage();
            ChangeOECboLanguage();
            ChangeRgbOrderCboLanguage();
            ChangeMirrorCboLanguage();
            ChangeScanFrequencyCboLanguage();
        }

        

        //初始化空白时间下拉框
        private void InitDissappearTimeCboBox()
        {
            // Clearing first keeps repeated calls from adding duplicates. The items are the ints 0
            // to 31, so an item's index equals its value, and 0 is selected.
            comboBoxExDisappearTime.Items.Clear();
            for (int i = 0; i < 32; i++)
            {
                comboBoxExDisappearTime.Items.Add(i);
            }
            comboBoxExDisappearTime.SelectedIndex = 0;
        }

        //修改扫描界面中扫描频率下拉框语言
        private void ChangeScanFrequencyCboLanguage()
        {
            // The index, not the text, is saved, because the texts change with the language while
            // their positions are kept.
            int sel = comboBoxExScanFrequency.SelectedIndex;
            comboBoxExScanFrequency.Items.Clear();
            // Min and Max must be integer text, or Convert.ToInt32 throws FormatException.
            int frequencyMin = Convert.ToInt32(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["ScanFrequency"]["Min"].InnerText);
            int frequencyMax = Convert.ToInt32(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["ScanFrequency"]["Max"].InnerText);
            string minText = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["ScanFrequency"]["MinText"].InnerText;
            string maxText = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["ScanFrequency"]["MaxText"].InnerText;
            // The Min end gets a text label, the integers strictly between follow, and the Max end
            // gets a label. Example with Min 1 and Max 5: minText, 2, 3, 4, maxText, giving five
            // entries where index i stands for Min + i.
            comboBoxExScanFrequency.Items.Add(minText);
            for (int i = frequencyMin + 1; i < frequencyMax; i++)
            {
                comboBoxExScanFrequency.Items.Add(i);
            }
            comboBoxExScanFrequency.Items.Add(maxText);
            
            // -1 means nothing was selected, so the first entry is chosen.
            if (sel < 0) sel = 0;
            comboBoxExScanFrequency.SelectedIndex = sel;
        }

        //修改扫描界面中镜像下拉框语言
        private void ChangeMirrorCboLanguage()
        {
            // Each child element of ScanPage/Mirror becomes one entry in document order, so an
            // entry's index is its position in the XML.
            XmlNodeList nodeList = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["Mirror"].ChildNodes;
            int sel = comboBoxExMirror.SelectedIndex;
            comboBoxExMirror.Items.Clear();
            // With no child elements the box is left empty and no selection is set.
            if (nodeList.Count > 0)
            {
                for (int i = 0; i < nodeList.Count; i++)
                {
                    comboBoxExMirror.Items.Add(nodeList[i].InnerText);
                }
                if (sel < 0) sel = 0;
                comboBoxExMirror.SelectedIndex = sel;
            }
        }

        //修改扫描界面中颜色顺序下拉框语言
        private void ChangeRgbOrderCboLanguage()
        {
            // The selection is kept by index. A chosen color order therefore survives a language
            // switch only if every language file lists the orders in the same positions.
            XmlNodeList nodeList = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["RgbOrder"].ChildNodes;
            int sel = comboBoxExRgbOrder.SelectedIndex;
            comboBoxExRgbOrder.Items.Clear();
            if (nodeList.Count > 0)
            {
                for (int i = 0; i < nodeList.Count; i++)
                {
                    comboBoxExRgbOrder.Items.Add(nodeList[i].InnerText);
                }
                if (sel < 0) sel = 0;
                comboBoxExRgbOrder.SelectedIndex = sel;
            }
        }

        //更改OE下拉框内容
        private void ChangeOECboLanguage()
        {
            // Like the other scan drop-downs, the OE entries come from the child elements of
            // ScanPage/OE, and the old index is restored.
            XmlNodeList nodeList = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["OE"].ChildNodes;
            int sel = comboBoxExOe.SelectedIndex;
            comboBoxExOe.Items.Clear();
            if (nodeList.Count > 0)
            {
                for (int i = 0; i < nodeList.Count; i++)
                {
                    comboBoxExOe.Items.Add(nodeList[i].InnerText);
                }
                if (sel < 0) sel = 0;
                comboBoxExOe.SelectedIndex = sel;
            }
        }

        //修改扫描界面中数据极性下拉框语言
        private void ChangeDataPolarCboLanguage()
        {
            // The data-polarity entries are rebuilt the same way, from ScanPage/DataPolar.
            XmlNodeList nodeList = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["DataPolar"].ChildNodes;
            int sel = comboBoxExDataPolar.SelectedIndex;
            comboBoxExDataPolar.Items.Clear();
            if (nodeList.Count > 0)
            {
                for (int i = 0; i < nodeList.Count; i++)
                {
                    comboBoxExDataPolar.Items.Add(nodeList[i].InnerText);
                }
                if (sel < 0) sel = 0;
                comboBoxExDataPolar.SelectedIndex = sel;
            }
        }

        //更改扫描列表
        private void ChangeScanListBoxLanguage(ListBox box, string xmlLabel)
        {
            // xmlLabel selects a child of ScanPage/Scan, and its More element holds one child per
            // list entry. Each entry must carry Text, Scan, Snake and RowsInData elements, and the
            // last three must be integer text.
            XmlNodeList nodeList = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["ScanPage"]["Scan"][xmlLabel]["More"].ChildNodes;
            int sel = box.SelectedIndex;
            box.Items.Clear();
            if (nodeList.Count > 0)
            {
                // Each pass overwrites all four fields before the item is added, so no value from
                // an earlier entry is carried into the next.
                S_ScanListItem item = new S_ScanListItem();
                for (int i = 0; i < nodeList.Count; i++)
                {
                    item.text = nodeList[i]["Text"].InnerText;
                    item.scan = Convert.ToInt32(nodeList[i]["Scan"].InnerText);
                    item.snake = Convert.ToInt32(nodeList[i]["Snake"].InnerText);
                    item.rowsInData = Convert.ToInt32(nodeList[i]["RowsInData"].InnerText);
                    box.Items.Add(item);
                }
                // As with the drop-downs, an empty selection falls back to the first entry. The
                // restored index relies on the list keeping the same positions across languages.
                if (sel < 0) sel = 0;
                box.SelectedIndex = sel;
            }
        }

        #endregion

    }
}
