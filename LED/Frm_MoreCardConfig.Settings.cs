/*
 * Rebuilds the screen-configuration form's language-dependent lists and keeps the screen width and
 * height inputs within what the selected control card can drive. Values come from the language XML
 * in Tools.xmlLang and from the selected card's size tables. SubControlsEventHandler dispatches
 * each control change to the matching resize, card or color routine. It switches eventSwitch off
 * during those updates, then records the gathered UIParam through ReceiveNewUIParam. That step
 * files the parameters under the selected tree node in newScreenList or modifyScreenList,
 * depending on the state held in that node's S_Tag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using DevComponents.DotNetBar;
using LED;
using LEDTypes;
using System.Media;
using LEDEntity;
using PopupControl;
using LEDTools;


namespace LED
{
    public partial class Frm_MoreCardConfig : Form, ILanguage
    {
        /// <summary>
        /// Each scan tab title is read from ScanPage/Scan/&lt;key&gt;/Text under the form's
        /// language node; a missing element makes the chained indexers yield null and the next
        /// lookup throws.
        /// </summary>
        private void ChangeScanCtrlLanguage()
        {
			superTabItem16Scan.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.ScreenConfigForm + "")["ScanPage"]["Scan"]["Scan16"]["Text"].InnerText;
			superTabItem8Scan.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm + "")["ScanPage"]["Scan"]["Scan8"]["Text"].InnerText;
			superTabItem6Scan.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm + "")["ScanPage"]["Scan"]["Scan6"]["Text"].InnerText;
            superTabItem5Scan.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm + "")["ScanPage"]["Scan"]["Scan5"]["Text"].InnerText;
            superTabItem4Scan.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm + "")["ScanPage"]["Scan"]["Scan4"]["Text"].InnerText;
            superTabItem3Scan.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm + "")["ScanPage"]["Scan"]["Scan3"]["Text"].InnerText;
            superTabItem2Scan.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm + "")["ScanPage"]["Scan"]["Scan2"]["Text"].InnerText;
            superTabItemStaticScan.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm + "")["ScanPage"]["Scan"]["ScanStatic"]["Text"].InnerText;

            // Each list box is relabelled with the same key as its tab, so tab and list stay in
            // the same language.
            ChangeScanListBoxLanguage(listBox16Scan, "Scan16");
            ChangeScanListBoxLanguage(listBox8Scan, "Scan8");
            ChangeScanListBoxLanguage(listBox6Scan, "Scan6");
            ChangeScanListBoxLanguage(listBox5Scan, "Scan5");
            ChangeScanListBoxLanguage(listBox4Scan, "Scan4");
            ChangeScanListBoxLanguage(listBox3Scan, "Scan3");
            ChangeScanListBoxLanguage(listBox2Scan, "Scan2");
            ChangeScanListBoxLanguage(listBoxStaticScan, "ScanStatic");
        }

        /// <summary>
        /// 模组描述列表框多语言修改
        /// </summary>
        private void ChangeModuleCboLanguage()
        {
            // Only the first color code of the selected screen-color entry picks the module group,
            // so the initial Red is always overwritten; a screen color must already be selected or
            // the unboxing cast fails.
            ColorType colorType = ColorType.Red;
            S_ColorComboItem colorCboxSelectedItem = (S_ColorComboItem)comboBoxExScreenColor.SelectedItem;

            colorType = colorCboxSelectedItem.colorType[0];

            // The first child of Module is added as a plain string at index 0; the rest of the
            // form treats index 0 as "no module" and real modules start at 1.
            XmlNodeList items = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm + "")["BasicPage"]["Module"].ChildNodes;
            XmlNodeList subItems;
            // The old index is saved before Clear and restored below, so a language switch keeps
            // the user's module choice when the new list is at least as long.
            int selectedIndex = comboBoxExModule.SelectedIndex;
            comboBoxExModule.Items.Clear();
            if (items.Count > 0)
            {
                comboBoxExModule.Items.Add(items[0].InnerText);

                S_ModuleCboItem moduleCboItem = new S_ModuleCboItem();

                for (int i = 1; i < items.Count; i++)
                {
                    // Each remaining child carries a ColorCode; the one equal to the numeric value
                    // of the color type supplies the module entries for this color.
                    if ((int)colorType == Convert.ToInt32(items[i]["ColorCode"].InnerText))
                    {
                        subItems = items[i]["SubItems"].ChildNodes;
                        for (int j = 0; j < subItems.Count; j++)
                        {
                            moduleCboItem.text = subItems[j]["Text"].InnerText;
                            moduleCboItem.scanTabTag = subItems[j]["ScanTag"].InnerText;
                            moduleCboItem.scanListboxIndex = Convert.ToInt32(subItems[j]["ScanListboxIndex"].InnerText);
                            moduleCboItem.oe = Convert.ToInt32(subItems[j]["OE"].InnerText);
                            moduleCboItem.dataPolar = Convert.ToInt32(subItems[j]["DataPolar"].InnerText);
                            moduleCboItem.width = Convert.ToInt32(subItems[j]["Width"].InnerText);
                            moduleCboItem.height = Convert.ToInt32(subItems[j]["Height"].InnerText);

                            comboBoxExModule.Items.Add(moduleCboItem);
                        }

                        // Only the first matching color group is used; later groups with the same
                        // code are ignored.
                        break;
                    }
                }

                if (selectedIndex < 0)
                {
                    selectedIndex = 0;
                }

                // The list can shrink when the color changes; for example a saved index 5 with
                // only three modules (count 4) falls back to 0, the placeholder entry.
                if (selectedIndex >= comboBoxExModule.Items.Count)
                {
                    selectedIndex = 0;
                }

                comboBoxExModule.SelectedIndex = selectedIndex;
            }
        }

        //根据新型号改变通讯方式
        private void ResetCommunicationType(S_LimitCard newCardInfo)
        {
            // ReceiveNewUIParam reads the selected node's tag, so nothing can be recorded without
            // a selection.
            if (null == treeView1.SelectedNode)
            {
                return;
            }

            LedScreen scr = null;
            LedScreen.UIParam uiParam = GetScreenAndNewUIParam(ref scr);

            // The card's flags are checked in a fixed priority: U-disk first, then serial, then
            // UDP; with none set the communication type is left as it was.
            if (newCardInfo.uDiskComm)
            {
                uiParam.communication = CommunicationType.UDisk;
            }
            else if (newCardInfo.serialComm)
            {
                uiParam.communication = CommunicationType.SerialPort;
                string[] serialNames = Tools.EnumSerialPorts();
                // Serial defaults to the first enumerated port; with no ports the port name is
                // emptied and its index set to -1.
                if (serialNames.Length > 0)
                {
                    uiParam.comPort = serialNames[0];
                    uiParam.comPortIndex = 0;
                }
                else
                {
                    uiParam.comPort = "";
                    uiParam.comPortIndex = -1;
                }
            }
            else if (newCardInfo.udpComm)
            {
                uiParam.communication = CommunicationType.Udp;
            }

            ReceiveNewUIParam(uiParam);
        }

        
        /// <summary>
        /// 根据软件语言改变屏体颜色
        /// </summary>
        private void ChangeScreenColorCboLanguage()
        {
            // The previous selection is remembered before the list is rebuilt and is reapplied,
            // with a negative index mapped to 0.
            int selectedIndex = comboBoxExScreenColor.SelectedIndex;
            comboBoxExScreenColor.Items.Clear();
            XmlNodeList itemNodes = Tools.xmlLang.SelectSingleNode("descendant::ScreenConfigForm")["BasicPage"]["ScreenColor"].ChildNodes;
            if (itemNodes.Count > 0)
            {
                XmlNodeList colorCodeNodes;
                S_ColorComboItem colorItem;
                for (int i = 0; i < itemNodes.Count; i++)
                {
                    colorItem.text = itemNodes[i]["Text"].InnerText;
                    colorCodeNodes = itemNodes[i]["Code"].ChildNodes;
                    // A fresh array per entry matters: S_ColorComboItem is a value type, so each
                    // Add stores a boxed copy; reusing one array would make all copies share their
                    // codes. An entry with several codes is resolved by GetColorType.
                    colorItem.colorType = new ColorType[colorCodeNodes.Count];
                    for (int j = 0; j < colorCodeNodes.Count; j++)
                    {
                        colorItem.colorType[j] = (ColorType)Convert.ToInt32(colorCodeNodes[j].InnerText);
                    }

                    comboBoxExScreenColor.Items.Add(colorItem);
                }

                if (selectedIndex < 0)
                {
                    selectedIndex = 0;
                }
               
                comboBoxExScreenColor.SelectedIndex = selectedIndex;
            }
        }

        private void ChangeCommunicationCboLanguage()
        {

        }

        /// <summary>
        /// Index 0 is the "no module" entry; a real module drives the scan tab, OE, data polarity
        /// and the spin steps, so the arrows move width and height by whole modules. The cell-count
        /// inputs are enabled only for a real module.
        /// </summary>
        private void ModuleChanged()
        {
            if (comboBoxExModule.SelectedIndex > 0)
            {
                S_ModuleCboItem moduleCboItem = (S_ModuleCboItem)comboBoxExModule.SelectedItem;

                SetScanTabIndex(moduleCboItem.scanTabTag, moduleCboItem.scanListboxIndex);

                comboBoxExOe.SelectedIndex = moduleCboItem.oe;
                comboBoxExDataPolar.SelectedIndex = moduleCboItem.dataPolar;

                this.numericUpDownWidth.Increment = moduleCboItem.width;
                this.numericUpDownHeight.Increment = moduleCboItem.height;

				this.numericUpDownModuleCellHeight.Enabled = true;
				this.numericUpDownModuleCellWidth.Enabled = true;
            }
			else
			{
				this.numericUpDownWidth.Increment = 1;
				this.numericUpDownHeight.Increment = 1;
				this.numericUpDownModuleCellHeight.Enabled = false;
				this.numericUpDownModuleCellWidth.Enabled = false;
			}
        }

        //匹配模组
        private int MatchModule(string scanTabTag,int  scanListboxIndex, int oe, int dataPolar, ColorType clrType)
        {
            // Gray256 uses the same module group as FullColor, the Colorful node.
            if (clrType == ColorType.FullColor || clrType == ColorType.Gray256)
            {
                clrType = ColorType.FullColor;
            }

            XmlNodeList subItems = null;
            int s;

            switch (clrType)
            {
                case ColorType.Red:
                    subItems = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm  + "")["BasicPage"]["Module"]["Red"]["SubItems"].ChildNodes;
                    break;
                case ColorType.RedGreen:
                    subItems = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.ScreenConfigForm+"")["BasicPage"]["Module"]["RedGreen"]["SubItems"].ChildNodes;
                    break;
                case ColorType.FullColor:
                    subItems = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm + "")["BasicPage"]["Module"]["Colorful"]["SubItems"].ChildNodes;
                    break;
                default:
                    break;
            }

            // Matching uses scan tab tag, scan list index, OE and data polarity only, not module
            // size. The result is shifted by one to fit the combo box, whose index 0 is the
            // placeholder: a match at subItems[2] returns 3, and no match returns 0 (no module).
            for (s = 0; s < subItems.Count; s++)
            {
                if (
                    scanTabTag == subItems[s]["ScanTag"].InnerText
                    && scanListboxIndex == Convert.ToInt32(subItems[s]["ScanListboxIndex"].InnerText)
                    && oe == Convert.ToInt32(subItems[s]["OE"].InnerText)
                    && dataPolar == Convert.ToInt32(subItems[s]["DataPolar"].InnerText)
                )
                {
                    return s + 1;
                }
            }

            return 0;
        }


        /// <summary>
        /// The card's instruction file name is its wlpName minus the first four characters, plus
        /// .rtf. A name shorter than four characters throws. When the file is missing or fails to
        /// load, default.rtf is shown instead; that fallback load is not guarded.
        /// </summary>
        private void LoadCardInfos()
        {
            if (comboBoxExCardList.SelectedIndex >= 0)
            {
                S_LimitCard limitCard = (S_LimitCard)comboBoxExCardList.SelectedItem;

                string path = Application.StartupPath + "\\ProductInstructions\\" + limitCard.wlpName.Substring(4) + ".rtf";
                if (System.IO.File.Exists(path))
                {
                    try
                    {
                        richTextBoxEx1.LoadFile(path);
                    }
                    catch
                    {
                        path = Application.StartupPath + "\\ProductInstructions\\default.rtf";
                        richTextBoxEx1.LoadFile(path);
                    }
                }
                else
                {
                    path = Application.StartupPath + "\\ProductInstructions\\default.rtf";
                    richTextBoxEx1.LoadFile(path);
                }

            }
        }

        /// <summary>
        /// The selected node's S_Tag state decides where the parameters go. A New screen gets one
        /// entry in newScreenList, added once and replaced afterwards. A Modified screen has its
        /// entry in modifyScreenList replaced. An Orgin screen is added to modifyScreenList and
        /// re-tagged Modified, so later changes take the replace path and each node appears once.
        /// </summary>
        private void ReceiveNewUIParam(LedScreen.UIParam newUIParam)
        {
            S_Tag tag = (S_Tag)treeView1.SelectedNode.Tag;
            if (tag.state == ScreenState.New)
            {
                if (ScreenListContains(treeView1.SelectedNode, newScreenList))
                {
                    UpdateScreenList(treeView1.SelectedNode, newUIParam, newScreenList);
                }
                else
                {
                    S_ScreenConfig screenConfig = new S_ScreenConfig();
                    screenConfig.configFormNode = treeView1.SelectedNode;
                    screenConfig.newUIparam = newUIParam;
                    newScreenList.Add(screenConfig);
                }
            }
            else if (tag.state == ScreenState.Modified)
            {
                UpdateScreenList(treeView1.SelectedNode, newUIParam, modifyScreenList);
            }
            else if (tag.state == ScreenState.Orgin)
            {
                S_ScreenConfig screenConfig = new S_ScreenConfig();
                screenConfig.configFormNode = treeView1.SelectedNode;
                screenConfig.newUIparam = newUIParam;
                modifyScreenList.Add(screenConfig);

                // The changed copy is assigned back to the node's Tag so the new state is stored
                // on the node itself.
                S_Tag newTag = tag;
                newTag.state = ScreenState.Modified;
                treeView1.SelectedNode.Tag = newTag;
            }

            // An empty name box leaves the node's caption unchanged.
            if (textBoxXScreenName.Text != "")
            {
                treeView1.SelectedNode.Text = textBoxXScreenName.Text;
            }
        }

        /// <summary>
        /// 更新通讯方式列表
        /// </summary>
        /// <param name="cardInfo"></param>
        private CommunicationType[] GetCardCommunications(S_LimitCard cardInfo)
        {
            // Communication types are listed in the order serial, U-disk, UDP; a card with no
            // flags set yields an empty array.
            List<CommunicationType> lstCommunication = new List<CommunicationType>();
            if (cardInfo.serialComm)
            {
                lstCommunication.Add(CommunicationType.SerialPort);
            }
            if (cardInfo.uDiskComm)
            {
                lstCommunication.Add(CommunicationType.UDisk);
            }
            if (cardInfo.udpComm)
            {
                lstCommunication.Add(CommunicationType.Udp);
            }

            return lstCommunication.ToArray();
        }
        
        //控制卡型号改变
        private void CardNameChanged()
        {
            // The card choice is stored on the screen first, because the size routines and
            // communication reset below read limits from the selected card.
            LedScreen scr = GetScreenObj();
            scr.LimitInfo = (S_LimitCard)comboBoxExCardList.SelectedItem;
            commuSelectForm.Communications = GetCardCommunications(scr.LimitInfo);

            // With a module, the cell counts drive the size, and those routines call the
            // width/height clamps themselves; without one, the clamps run directly.
            if (comboBoxExModule.SelectedIndex > 0)
            {
                CellWidthChanged();
                CellHeightChanged();
            }
            else
            {
                ScreenWidthChanged();
                ScreenHeightChange();
            }

            LoadCardInfos();

            // The communication type is reset to one the new card supports and recorded before
            // being read back, so the buttons and text box reflect it.
            ResetCommunicationType(scr.LimitInfo);

            LedScreen ledScreen = null;
            commuSelectForm.UIPm = GetScreenAndNewUIParam(ref ledScreen);
            CommunicationChanged(commuSelectForm.UIPm.communication);
            UpdateCommunicationTextBox(commuSelectForm.UIPm.communication, commuSelectForm.UIPm.comPort);
        }
        
        /// <summary>
        /// Shared handler for the form's controls. The eventSwitch flag stops re-entry: setting
        /// Value or Maximum on the inputs below can raise this handler again, and it returns at
        /// once while the switch is off. Changes to the communication text box are never handled
        /// here.
        /// </summary>
        private void SubControlsEventHandler(object sender, EventArgs e)
        {
            if (null == treeView1.SelectedNode || eventSwitch.eventFlag.flag == false || sender == textBoxXCommunication)
            {
                return;
            }

            // ModuleChanged runs before events are disabled, so any handlers triggered by its OE,
            // polarity and scan changes still run.
            if (sender == comboBoxExModule)
            {
                ModuleChanged();
            }

            eventSwitch.DisableEvent();

            if (sender == comboBoxExModule && comboBoxExModule.SelectedIndex > 0)
            {
                CellWidthChanged();
                CellHeightChanged();
            }
            S_Tag tag = (S_Tag)treeView1.SelectedNode.Tag;

            LedScreen scr = null;

            // A new screen keeps its LedScreen in the tag itself; an existing one is reached
            // through the tag's form1Node.
            if (tag.state == ScreenState.New)
            {
                scr = tag.newScreen;
            }
            else
            {
                scr = (LedScreen)tag.form1Node.Tag;
            }

            if (sender == numericUpDownWidth)
            {
                ScreenWidthChanged();
            }
            else if (sender == numericUpDownHeight)
            {
                ScreenHeightChange();
            }
            else if (sender == numericUpDownModuleCellWidth)
            {
                CellWidthChanged();
            }
            else if (sender == numericUpDownModuleCellHeight)
            {
                CellHeightChanged();
            }
            else if (sender == comboBoxExCardList)
            {
                CardNameChanged();
            }
            else if (sender == comboBoxExScreenColor)
            {
                ScreenColorChanged();
            }
            else if (sender == superTabControlScan || sender == comboBoxExOe || sender == comboBoxExDataPolar || (sender as Control).Parent.Parent == superTabControlScan)
            {
                if (sender == superTabControlScan || (sender as Control).Parent.Parent == superTabControlScan)
                {
                    ScreenWidthChanged();
                    ScreenHeightChange();
                }
                comboBoxExModule.SelectedIndex = MatchModule((superTabControlScan.SelectedTab as BaseItem).Tag as string
                                                        , (superTabControlScan.SelectedPanel.Controls[0] as ListBox).SelectedIndex
                                                        , comboBoxExOe.SelectedIndex
                                                        , comboBoxExDataPolar.SelectedIndex
                                                        , ((S_ColorComboItem)comboBoxExScreenColor.SelectedItem).colorType[0]);
                ModuleChanged();
            }

            //获得通讯方式界面的
            LedScreen.UIParam uiParam = commuSelectForm.UIPm;
            // The communication form's parameters are completed from the form's other controls
            // under the screen's node name before being recorded.
            RetrieveUIParam(ref uiParam, scr.Node.Text);
            ReceiveNewUIParam(uiParam);

            eventSwitch.RecoverEvent();
        }

        private void InitSerialPortCbo()
        {
            return;
        }

        /// <summary>
        /// Requested width and height are read from the inputs' text. Entries are checked in order,
        /// and the decision rests on the first entry wide enough. For example, with sizes
        /// (256,64),(512,32), a 300x40 request meets (512,32) first and fails because 40 &gt; 32.
        /// No rows-in-data scaling is applied here.
        /// </summary>
        private bool CurrentScreenSizeValid()
        {
            Size[] sizes = GetCurrentScreenSizes();

            int width = Convert.ToInt32(numericUpDownWidth.Text);
            int height = Convert.ToInt32(numericUpDownHeight.Text);
            for (int i = 0; i < sizes.Length; i++)
            {
                if (width <= sizes[i].Width)
                {
                    if (height <= sizes[i].Height)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }


            return false;
        }


        /// <summary>
        /// A color entry with one code uses it directly; an entry with several codes becomes
        /// FullColor when the selected card supports full color, otherwise Gray256.
        /// </summary>
        private ColorType GetColorType()
        {
            ColorType colorType;
            
            S_ColorComboItem colorCboxSelectedItem = (S_ColorComboItem)comboBoxExScreenColor.SelectedItem;

            if (colorCboxSelectedItem.colorType.Length == 1)
            {
                colorType = colorCboxSelectedItem.colorType[0];
            }
            else if (((S_LimitCard)comboBoxExCardList.SelectedItem).fullColor)
            {
                colorType = ColorType.FullColor;
            }
            else 
            {             
                colorType = ColorType.Gray256;
            
            }
            return colorType;
        }

        /// <summary>
        /// The selected card keeps a separate list of drivable sizes per color type; a type not
        /// listed here returns null.
        /// </summary>
        private Size[] GetCurrentScreenSizes()
        {
            ColorType colorType = GetColorType();
            Size[] sizes = null;

            switch (colorType)
            {
                case ColorType.Red:
                    sizes = ((S_LimitCard)comboBoxExCardList.SelectedItem).singleColorSizes;
                    break;
                case ColorType.RedGreen:
                    sizes = ((S_LimitCard)comboBoxExCardList.SelectedItem).doubleColorSizes;
                    break;
                case ColorType.FullColor:
                    sizes = ((S_LimitCard)comboBoxExCardList.SelectedItem).fullColorSizes;
                    break;
				case ColorType.Gray256:
					sizes = ((S_LimitCard)comboBoxExCardList.SelectedItem).gray256ColorSizes;
					break;
                default:
                    break;
            }
            return sizes;
        }



        /// <summary>
        /// Serial and UDP show the card-configuration and read-back buttons; U-disk hides them and
        /// shows labelX30 instead. Other types change nothing.
        /// </summary>
        private void CommunicationChanged(CommunicationType communication)
        {
            switch (communication)
            {
                case CommunicationType.SerialPort:
                    buttonXConfigCard.Visible = true;
                    buttonXReadInfoBack.Visible = true;
                    labelX30.Visible = false;
                    break;
                case CommunicationType.UDisk:
                    buttonXConfigCard.Visible = false;
                    buttonXReadInfoBack.Visible = false;
                    labelX30.Visible = true;
                    break;
                case CommunicationType.Udp:
                    buttonXConfigCard.Visible = true;
                    buttonXReadInfoBack.Visible = true;
                    labelX30.Visible = false;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Rounds a width down to whole modules, for example 250 with 32-wide modules gives 224; a
        /// zero module size leaves it unchanged.
        /// </summary>
        private int GetMaxWidth(int width, int cellSize)
        {
            if (cellSize != 0)
            {
                return width / cellSize * cellSize;
            }
            
            return width;
        }


        /// <summary>
        /// Scales a card height limit to the scan's rows in data relative to 16, multiplying first
        /// so no precision is lost: 128 with 8 rows gives 64.
        /// </summary>
        private int GetRowInDataHeight(int height, int rowsInData)
        {
            return height * rowsInData / 16;
        }

        /// <summary>
        /// Rounds a height down to whole modules, for example 100 with 16-high modules gives 96;
        /// zero leaves it unchanged.
        /// </summary>
        private int GetMaxHeight(int height, int cellHeight)
        {
            if (cellHeight != 0)
            {
                return height / cellHeight * cellHeight;
            }
            return height;
        }

        /// <summary>
        /// Rounds a height up to whole modules, for example 70 with 16-high modules gives 80; zero
        /// leaves it unchanged.
        /// </summary>
        private int GetActualHeight(int height, int cellHeight)
        {
            if (cellHeight != 0)
            {
                return  (height + cellHeight - 1) / cellHeight * cellHeight;
            }
            return height;
        }



        /// <summary>
        /// Rounds a width up to whole modules, for example 100 with 32-wide modules gives 128; zero
        /// leaves it unchanged.
        /// </summary>
        private int GetActualWidth(int width, int cellWidth)
        {
            if (cellWidth != 0)
            {
                return (width +cellWidth-1)/cellWidth*cellWidth;
            }

            return width;
        }



        /// <summary>
        /// The card list and module list depend on the color, so both are rebuilt first. The first
        /// real module is chosen when one exists; otherwise the module is matched from the current
        /// scan settings. The card step then re-clamps sizes and resets communication for the new
        /// color.
        /// </summary>
        private void ScreenColorChanged()
        {
            
            InitCardListComboBox();
            ChangeModuleCboLanguage();
            if (comboBoxExModule.Items.Count > 1)
            {
                comboBoxExModule.SelectedIndex = 1;
            }
            else
            {
                comboBoxExModule.SelectedIndex = MatchModule((superTabControlScan.SelectedTab as BaseItem).Tag as string
                                , (superTabControlScan.SelectedPanel.Controls[0] as ListBox).SelectedIndex
                                , comboBoxExOe.SelectedIndex
                                , comboBoxExDataPolar.SelectedIndex
                                , ((S_ColorComboItem)comboBoxExScreenColor.SelectedItem).colorType[0]);
            }

            ModuleChanged();
            CardNameChanged();
            // The last color entry selects RGB order index 2; every other entry selects index 0.
            if (comboBoxExScreenColor.SelectedIndex == comboBoxExScreenColor.Items.Count - 1)
            {
                comboBoxExRgbOrder.SelectedIndex = 2;
            }
            else
            {
                comboBoxExRgbOrder.SelectedIndex = 0;
            }
        }

        //根据扫描方式的不同更改数据行数
        private int GetRowsInData()
        {
            // Scans with 10 or 12 rows in data count as 16, so GetRowInDataHeight leaves the card
            // height unscaled for them.
            int rowsInData = ((S_ScanListItem)(superTabControlScan.SelectedPanel.Controls[0] as ListBox).SelectedItem).rowsInData;
            if (10 == rowsInData || 12 == rowsInData)
            {
                rowsInData = 16;
            }

            return rowsInData;
        }

        /// <summary>
        /// Clamps the inputs after a width-side change. The code treats the card's size list as a
        /// trade-off table: supports[0] gives the greatest height, and later entries allow wider
        /// but lower screens. Any failure falls to the catch, which resets both sizes to the first
        /// entry's limits.
        /// </summary>
        private void ScreenWidthChanged()
        {
            Size[] supports = GetCurrentScreenSizes();
            int width = 0;
            int height = 0;

            int rowsInData = GetRowsInData();

            bool nonModule;
            int moduleHeight;
            int moduleWidth;
            // The module dimensions also set the spin steps, so the arrows move by whole modules;
            // with no module the step is 1.
            if (comboBoxExModule.SelectedIndex == 0)
            {
                nonModule = true;
                moduleHeight = 0;
                moduleWidth = 0;
                this.numericUpDownWidth.Increment = 1;
                this.numericUpDownHeight.Increment = 1;
            }
            else
            {
                nonModule = false;
                moduleHeight = ((S_ModuleCboItem)comboBoxExModule.SelectedItem).height;
                moduleWidth = ((S_ModuleCboItem)comboBoxExModule.SelectedItem).width;
                this.numericUpDownWidth.Increment = moduleWidth;
                this.numericUpDownHeight.Increment = moduleHeight;
            }
            try
            {
                // Sizes are read from Text rather than Value, so unparsable or zero text also
                // leads to the reset in the catch.
                height = Convert.ToInt32(this.numericUpDownHeight.Text);
                width = Convert.ToInt32(this.numericUpDownWidth.Text);
                if (width == 0 || height == 0)
                {
                    throw new Exception("宽高不能为0");
                }

                int actualHeight = height;
                if (!nonModule)
                {
                    // With a module, the height is rounded up to whole modules before the limit
                    // check, for example 40 with 16-high modules counts as 48.
                    actualHeight = GetActualHeight(actualHeight, moduleHeight);
                }

                int maxHeight = GetRowInDataHeight(supports[0].Height, rowsInData);

                bool inSupports = actualHeight <= maxHeight;

                if (inSupports)
                {
                    int i;
                    // Searching from the end finds the widest entry whose scaled height still
                    // holds the height; it always stops at a valid index because supports[0]
                    // already passed.
                    for (i = supports.Length - 1; i >= 0; i--)
                    {
                        if (actualHeight <= GetRowInDataHeight(supports[i].Height, rowsInData))
                        {
                            break;
                        }
                    }

                	int maxWidth = supports[i].Width;
					int maxRowInDataHeight = GetRowInDataHeight(supports[i].Height, rowsInData);
                    numericUpDownWidth.Maximum = supports[i].Width;
					numericUpDownHeight.Maximum = maxRowInDataHeight;

					// With a module, the maximums are cut to whole modules, and the cell-count
					// maximums follow from them.
					if (!nonModule)
					{
						maxWidth = GetMaxWidth(maxWidth, moduleWidth);

						this.numericUpDownWidth.Maximum = maxWidth;
						numericUpDownModuleCellWidth.Maximum = maxWidth / moduleWidth;

						maxRowInDataHeight = GetMaxHeight(maxRowInDataHeight, moduleHeight);

						//修改高为模组高的整数倍
						numericUpDownHeight.Maximum = maxRowInDataHeight;
						numericUpDownModuleCellHeight.Maximum = maxRowInDataHeight / moduleHeight;
					}
					
                    //改高时导致宽大于Maximum
                    if (width > maxWidth)
                    {
                        numericUpDownWidth.Value = maxWidth;
                        numericUpDownWidth.Text = maxWidth.ToString();
                    }
                    else
                    {
                        //从新计算高最大值
                        for (i = 0; i < supports.Length; i++)
                        {
                            if ((int)numericUpDownWidth.Value <= supports[i].Width)
                            {
                                break;
                            }
                        }

                        maxRowInDataHeight = GetRowInDataHeight(supports[i].Height, rowsInData);

                        numericUpDownHeight.Maximum = maxRowInDataHeight;

						if (!nonModule)
						{
							maxRowInDataHeight = GetMaxHeight(maxRowInDataHeight, moduleHeight);

							//修改高为模组高的整数倍
							numericUpDownHeight.Maximum = maxRowInDataHeight;
							numericUpDownModuleCellHeight.Maximum = maxRowInDataHeight / moduleHeight;
						}

                        
                    }
                }
                else
                {
                    throw new Exception("宽高不在带载范围内!");
                }
            }
            catch
            {
                //计算高最大值
                int maxRowInDataHeight = GetRowInDataHeight(supports[0].Height, rowsInData);
                if (!nonModule)
                {
                    maxRowInDataHeight = GetMaxHeight(maxRowInDataHeight, moduleHeight);
                }

                numericUpDownHeight.Maximum = maxRowInDataHeight;
                numericUpDownHeight.Value = numericUpDownHeight.Maximum;
                numericUpDownHeight.Text = numericUpDownHeight.Maximum.ToString();

                int maxWidth = supports[0].Width;
                if (!nonModule)
                {
                    maxWidth = GetMaxWidth(maxWidth, moduleWidth);
                }

                numericUpDownWidth.Maximum = maxWidth;
                numericUpDownWidth.Value = numericUpDownWidth.Maximum;
                numericUpDownWidth.Text = numericUpDownWidth.Maximum.ToString();

                if (!nonModule)
                {
                    // With a module, the cell-count maximums follow the reset sizes.
                    numericUpDownModuleCellWidth.Maximum = numericUpDownWidth.Value / moduleWidth;
                    numericUpDownModuleCellHeight.Maximum = numericUpDownHeight.Value / moduleHeight;
                }
            }

            if (!nonModule)
            {
                // The cell count is the width rounded up to whole modules, for example width 200
                // with 32-wide modules gives 224 / 32 = 7.
                numericUpDownModuleCellWidth.Value = GetActualWidth((int)numericUpDownWidth.Value, moduleWidth) / moduleWidth;
            }
        }

        /// <summary>
        /// Converts the module count into a width capped by the current maximum, for example 5
        /// cells of a 32-wide module give 160. ScreenWidthChanged then clamps again against the
        /// card limits. Without a real module nothing happens.
        /// </summary>
        private void CellWidthChanged()
        {
            if (comboBoxExModule.SelectedIndex > 0)
            {
                S_ModuleCboItem moduleItem = (S_ModuleCboItem)comboBoxExModule.SelectedItem;

                int cell = 0;
                try
                {
                    cell = (int)numericUpDownModuleCellWidth.Value;
                }
                catch (Exception)
                {
                    // A failed read of the cell count is treated as one module.
                    cell = 1;
                }

                numericUpDownWidth.Value = Math.Min(cell * moduleItem.width, numericUpDownWidth.Maximum);

                ScreenWidthChanged();
            }
        }

        /// <summary>
        /// Height counterpart of CellWidthChanged: cells times module height, capped at the current
        /// maximum, then clamped by ScreenHeightChange.
        /// </summary>
        private void CellHeightChanged()
        {
            if (comboBoxExModule.SelectedIndex > 0)
            {
                S_ModuleCboItem moduleItem = (S_ModuleCboItem)comboBoxExModule.SelectedItem;

                int cell = 0;
                try
                {
                    cell = (int)numericUpDownModuleCellHeight.Value; ;
                }
                catch
                {
                    cell = 1;
                }

                numericUpDownHeight.Value = Math.Min(cell * moduleItem.height, numericUpDownHeight.Maximum);

			    ScreenHeightChange();
            }
        }

        /// <summary>
        /// Mirror of ScreenWidthChanged for a height-side change, using the same table order. The
        /// width, rounded up to whole modules, must fit the last and widest entry. The first entry
        /// wide enough then sets both maximums. Any failure hands over to ScreenWidthChanged, whose
        /// catch resets both sizes.
        /// </summary>
        private void ScreenHeightChange()
        {
            Size[] supports = GetCurrentScreenSizes();
            int height = 0;
            int width = 0;

            // Same rows-in-data rule as GetRowsInData: 10 and 12 rows count as 16.
            int rowsInData = ((S_ScanListItem)(superTabControlScan.SelectedPanel.Controls[0] as ListBox).SelectedItem).rowsInData;
            if (10 == rowsInData || 12 == rowsInData)
            {
                rowsInData = 16;
            }


            bool nonModule;
            int moduleHeight;
            int moduleWidth;
            if (comboBoxExModule.SelectedIndex == 0)
            {
                nonModule = true;
                moduleHeight = 0;
                moduleWidth = 0;
            }
            else
            {
                nonModule = false;
                moduleHeight = ((S_ModuleCboItem)comboBoxExModule.SelectedItem).height;
                moduleWidth = ((S_ModuleCboItem)comboBoxExModule.SelectedItem).width;
            }
            try
            {
                height = Convert.ToInt32(numericUpDownHeight.Text);
                width = Convert.ToInt32(numericUpDownWidth.Text);
                if (width == 0 || height == 0)
                {
                    throw new Exception("宽高不能为0");
                }

                int actualWidth = width;
                if (!nonModule)
                {
                    actualWidth = GetActualWidth(actualWidth, moduleWidth);
                }

                bool inSupports = actualWidth <= supports[supports.Length - 1].Width;


                if (inSupports)
                {
                    int i;
                    // The first entry wide enough for the width is the tallest one that can hold
                    // it, so it gives the largest allowed height.
                    for (i = 0; i < supports.Length; i++)
                    {
                        if (actualWidth <= supports[i].Width)
                        {
                            break;
                        }
                    }
                	int maxHeight = GetRowInDataHeight(supports[i].Height, rowsInData);
                	int maxWidth = supports[i].Width;
                	numericUpDownHeight.Maximum = maxHeight;
                	numericUpDownWidth.Maximum = maxWidth;

					if (!nonModule)
					{
						maxHeight = GetMaxHeight(maxHeight, moduleHeight);
						numericUpDownHeight.Maximum = maxHeight;
						numericUpDownModuleCellHeight.Maximum = maxHeight / moduleHeight;

						maxWidth = GetMaxWidth(maxWidth, moduleWidth);
						numericUpDownWidth.Maximum = maxWidth;
						numericUpDownModuleCellWidth.Maximum = maxWidth / moduleWidth;
					}


                    // A height above the limit is clamped, and Text is updated too because these
                    // routines read the size from Text.
                    if (height > maxHeight)
                    {
                        numericUpDownHeight.Value = maxHeight;
                        numericUpDownHeight.Text = numericUpDownHeight.Value.ToString();
                    }
                    else
                    {
                    	//设置新宽导致高度可能会产生空隙
						//从高度最大值往回找到在高度范围内的区域，从而设置新宽度最大值
                        for (i = supports.Length - 1; i >= 0; i--)
                        {
                            if ((int)numericUpDownHeight.Value <= GetRowInDataHeight(supports[i].Height, rowsInData))
                            {
                                break;
                            }
                        }

                        // The search stops at the widest entry whose scaled height holds the
                        // current height, which becomes the new width maximum.
                        maxWidth = supports[i].Width;
                        numericUpDownWidth.Maximum = maxWidth;

                        if (!nonModule)
                        {
                            maxWidth = GetMaxWidth(maxWidth, moduleWidth);
                            numericUpDownWidth.Maximum = maxWidth;
                            numericUpDownModuleCellWidth.Maximum = maxWidth / moduleWidth;
                        }

                    }
                }
                else
                {
                    throw new Exception("宽高不在带载范围内!");
                }
            }
            catch
            {
                ScreenWidthChanged();
            }

            // The cell count is the height rounded up to whole modules divided by the module
            // height, for example 40 with 16-high modules gives 3.
            if (!nonModule)
            {
                numericUpDownModuleCellHeight.Value = GetActualHeight((int)numericUpDownHeight.Value, moduleHeight) / moduleHeight;
            }
        }

        /// <summary>
        /// Nodes are matched by reference, so two nodes with the same caption are still distinct
        /// entries.
        /// </summary>
        private bool ScreenListContains(TreeNode node, List<S_ScreenConfig> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].configFormNode == node)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only the first entry for the node is replaced, with a new S_ScreenConfig rather than an
        /// in-place edit; a node not in the list is left out, so callers add new entries
        /// themselves.
        /// </summary>
        private void UpdateScreenList(TreeNode node, LedScreen.UIParam uiParam, List<S_ScreenConfig> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].configFormNode == node)
                {
                    S_ScreenConfig screenConfig = new S_ScreenConfig();
                    screenConfig.configFormNode = node;
                    screenConfig.newUIparam = uiParam;
                    list[i] = screenConfig;
                    break;
                }
            }
        }
    }
}
