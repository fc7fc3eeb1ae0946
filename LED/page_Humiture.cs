/*
 * Edits one zone object's settings: its position and size, its border, and its display options
 * (sensor number, unit, digit counts, text, color, font, line mode). InitCtrls fills the lists and
 * attaches the handlers, and it has to run before ReceiveObj, because ReceiveObj sets the sensor
 * list's SelectedIndex, which needs those items to exist. ReceiveObj binds the zone and copies its
 * stored parameters into the controls while the shared event switch is off, so those writes
 * trigger no handlers. After that, each user edit passes through a handler that writes the control
 * values back into the zone and redraws it. The handlers do nothing while no zone is bound or
 * while the switch is off.
 */
namespace LED
{
    using System;
    using System.Windows.Forms;
    using LED;
    using LEDEntity;
    using LEDTools;
    using LEDTypes;
    using DevComponents.DotNetBar.Controls;

    public partial class page_Humiture : System.Windows.Forms.UserControl, IReceiveObj, ILanguage
    {
        /// <summary>
        /// The zone being edited. It is null until ReceiveObj runs, and every handler checks for
        /// null before touching it.
        /// </summary>
        private Zone_Humiture humiture;

        //-------------边框按钮相关控件

        public BmpComboBox CboSingleColor
        {
            // Exposes the designer combo so border code outside this control can fill and read it.
            // The four properties below do the same for the other border combos.
            get { return this.bmpComboBoxSingleColor; }
        }

        public BmpComboBox CboDoubleColor
        {
            get { return this.bmpComboBoxDoubleColor; }
        }

        public BmpComboBox CboFullColor
        {
            get { return this.bmpComboBoxFullColor; }
        }

        public ComboBoxEx CboBorderPlayType
        {
            get { return this.comboBoxExBorderPlayType; }
        }

        public ComboBoxEx CboBorderPlaySpeed
        {
            get { return this.comboBoxExBorderSpeed; }
        }

        /// <summary>
        /// 获得边框控件列表
        /// </summary>
        public System.Windows.Forms.Control[] GetBorderCtrls()
        {
            // Builds a new array on each call, in a fixed order: the enable box, the three
            // color-mode radios, the three matching bitmap combos, then play type and play speed.
            System.Windows.Forms.Control[] controlArray = new System.Windows.Forms.Control[]
            {
                this.chkBoxXEnabled,
                this.checkBoxXSingleColor,
                this.checkBoxXDoubleColor,
                this.checkBoxXFullColor,
                this.bmpComboBoxSingleColor,
                this.bmpComboBoxDoubleColor,
                this.bmpComboBoxFullColor,
                this.comboBoxExBorderPlayType,
                this.comboBoxExBorderSpeed
            };
            return controlArray;
        }

        /// <summary>
        /// 更新位置和大小文本框
        /// </summary>
        public void UpdateHumiturePosAndSizeToTextBox(int x, int y, int width, int height)
        {
            // Setting Text raises TextChanged, which reaches XTextChanged and the handlers like it
            // whenever the event switch is on.
            numericUpDownX.Text = x.ToString();
            numericUpDownY.Text = y.ToString();
            numericUpDownWidth.Text = width.ToString();
            numericUpDownHeight.Text = height.ToString();
        }

        public page_Humiture()
        {
            InitializeComponent();
        }
        
        public void ReceiveObj(object obj)
        {
            // obj must be a Zone_Humiture, because anything else leaves humiture null and the next
            // line dereferences it.
            this.humiture = obj as Zone_Humiture;
            // Syncs the border's color mode with the zone's current color before the border
            // controls are filled from it.
            this.humiture.BorderObj.ColorMode = this.humiture.CurrentColor;
            // Turns events off while the controls are filled, so the programmatic changes are not
            // written back into the zone and do not cause redraws. RecoverEvent turns them back on
            // afterwards.
            this.eventSwitch.DisableEvent();
            this.ChangeColor();
            this.UpdateObjParamToControls();
            this.eventSwitch.RecoverEvent();
        }

        public void ChangeColor()
        {
            Tools.InitColorPickButton(this.humiture.CurrentColor, this.colorPickerButtonTextColor);
        }

        public void UpdateObjParamToControls()
        {
            this.UpdateNameTextBox();
            this.humiture.UpdatePosAndSizeToTextBox();
            humiture.BorderObj.UpdateUIParamToControls();
            // The index must be -1 or within the 255 items added by InitSensorNoCboBox, or the
            // combo throws.
            this.comboBoxExSensorNo.SelectedIndex = humiture.uiParam.sensorNumIndex;
            this.textBoxXText.Text = humiture.uiParam.displayTxt;
            this.colorPickerButtonTextColor.SelectedColor = humiture.uiParam.txtColor;
            // Each list stores its index separately from its parsed value. Index 0..2 selects the
            // items "0".."2" here.
            this.comboBoxExFloatBits.SelectedIndex = humiture.uiParam.floatBitIndex;
            this.comboBoxExIntBits.SelectedIndex = humiture.uiParam.intBitIndex;
            this.comboBoxExUnit.SelectedIndex = humiture.uiParam.unitIndex;
            this.comboBoxExFont.Text = humiture.uiParam.fontName;
            // The value must lie in the designer range of 8..200, or NumericUpDown throws.
            this.numericUpDownFontSize.Value = humiture.uiParam.fontSize;

            // Any line mode other than Single_Line checks the double-line radio.
            if (humiture.uiParam.lineMode == Zone_Humiture.LineMode.Single_Line)
            {
                checkBoxXSingleLine.Checked = true;
            }
            else
            {
                checkBoxXDoubleLine.Checked = true;
            }
        }


        //-------------与控件相关的代码

        public void ChangeLanguage()
        {
            //更新标签文字
            ChangeLabelLanguage();
            //更新文本框文字
            eventSwitch.DisableEvent();
            // Swaps in the font for the current language while keeping the existing size. Events
            // are still off here, so rewriting the name box triggers nothing.
            text_zoneName.Font = Tools.GetControlFontByLanguage(text_zoneName.Font.Size);
            UpdateNameTextBox();
            //更新下拉列表框选项
            Tools.ChangePartitionBorderPlaySpeedCboLanguage(comboBoxExBorderSpeed);
            Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(comboBoxExBorderPlayType);
            eventSwitch.RecoverEvent();
        }

        public void InitCtrls()
        {
            // Raises the maximum from the NumericUpDown default of 100 so that coordinates and
            // sizes above 100 are accepted. The minimum stays 0.
            numericUpDownX.Maximum = Int32.MaxValue;
            numericUpDownY.Maximum = Int32.MaxValue;
            numericUpDownWidth.Maximum = Int32.MaxValue;
            numericUpDownHeight.Maximum = Int32.MaxValue;

            InitSensorNoCboBox();
            Tools.InitFontComboBox(comboBoxExFont);
            Tools.ChangePartitionBorderPlaySpeedCboLanguage(comboBoxExBorderSpeed);
            Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(comboBoxExBorderPlayType);

            // The position boxes sit in Pos_panel, outside panelEx1, so they get their own
            // handlers below. Calling InitCtrls more than once would subscribe every handler
            // again.
            Tools.AddSubControlsEventHandler(panelEx1, SubControlsEventHandler);
            numericUpDownX.TextChanged += XTextChanged;
            numericUpDownY.TextChanged += YTextChanged;
            numericUpDownWidth.TextChanged += WidthTextChanged;
            numericUpDownHeight.TextChanged += HeightTextChanged;
        }

        private void UpdateNameTextBox() 
        {
            // When the zone has no tree node, the name box keeps whatever text it already showed.
            if (humiture != null && humiture.Node!=null)
            {
                text_zoneName.Text = humiture.Node.Text;
            }
        }

        private void ChangeLabelLanguage()
        {
            string lang = "HumiturePage";
            // Each label reads one child of the HumiturePage section. A missing key makes the
            // indexer return null, and then InnerText throws.
            labelX13.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["zoneName"].InnerText;
            labelX3.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["Width"].InnerText;
            labelX4.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["Height"].InnerText;
            groupPanel1.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["Attribute"].InnerText;
            labelX5.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["SensorNo"].InnerText;
            labelX6.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["Unit"].InnerText;
            labelX7.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["IntDigits"].InnerText;
            labelX8.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["DecimalDigits"].InnerText;
            checkBoxXSingleLine.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["SingleLine"].InnerText;
            checkBoxXDoubleLine.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["DoubleLine"].InnerText;
            labelX10.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["Font"].InnerText;
            labelX9.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["Text"].InnerText;
            // Switches to the BorderLabels section. The same "Border" key captions both the group
            // and the enable box.
            lang = "BorderLabels";
            groupPanelBorder.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["Border"].InnerText;
            chkBoxXEnabled.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["Border"].InnerText;
            checkBoxXSingleColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["SingleColor"].InnerText;
            checkBoxXDoubleColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["Bicolor"].InnerText;
            checkBoxXFullColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["Ternarycolor"].InnerText;
            labelX11.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["BorderPlayType"].InnerText;
            labelX12.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[lang]["BorderPlaySpeed"].InnerText;
        }

        private void XTextChanged(object sender, EventArgs e)
        {
            if (humiture != null && eventSwitch.eventFlag.flag)
            {
                // Assumes the parent node's Tag holds the LedProgram, since the cast throws
                // otherwise. MainTools applies the new X to the display control, and then the zone
                // stores its position and size.
                LedProgram program = (LedProgram)humiture.Node.Parent.Tag;
                MainTools.PartitionXTextChanged(humiture.DisplayCtrl, program, numericUpDownX);
                humiture.UpdatePosAndSizeParam();
            }
        }

        private void YTextChanged(object sender, EventArgs e)
        {
            if (humiture != null && eventSwitch.eventFlag.flag)
            {
                LedProgram program = (LedProgram)humiture.Node.Parent.Tag;
                MainTools.PartitionYTextChanged(humiture.DisplayCtrl, program, numericUpDownY);
                humiture.UpdatePosAndSizeParam();
            }
        }

        private void WidthTextChanged(object sender, EventArgs e)
        {
            if (humiture != null && eventSwitch.eventFlag.flag)
            {
                LedProgram program = (LedProgram)humiture.Node.Parent.Tag;
                // The width and height handlers also pass the matching origin (X or Y). They
                // finish with ClientChange(null, null) instead of UpdatePosAndSizeParam.
                MainTools.PartitionWidthTextChanged(humiture.DisplayCtrl, program, numericUpDownWidth, (int)numericUpDownX.Value);
                humiture.ClientChange(null, null);
            }
        }

        private void HeightTextChanged(object sender, EventArgs e)
        {
            if (humiture != null && eventSwitch.eventFlag.flag)
            {
                LedProgram program = (LedProgram)humiture.Node.Parent.Tag;
                MainTools.PartitionHeightTextChanged(humiture.DisplayCtrl, program, numericUpDownHeight, (int)numericUpDownY.Value);
                humiture.ClientChange(null, null);
            }
        }

        private void InitSensorNoCboBox()
        {
            this.comboBoxExSensorNo.Items.Clear();
            // Adds the numbers 1..255, so index i holds sensor i+1. For example, sensorNumIndex 0
            // means sensor 1 and 254 means sensor 255. The combo is disabled in the designer, so
            // only code changes its selection.
            for (int i = 1; i < 256; i++)
            {
                this.comboBoxExSensorNo.Items.Add(i);
            }
        }

        private void SubControlsEventHandler(object sender, EventArgs e)
        {
            if (humiture != null && eventSwitch.eventFlag.flag)
            {
                //边框按钮相关的事件
                if ((sender as Control).Parent == this.groupPanelBorder)
                {
                    // A border control hands the event to the border object, which then re-reads
                    // its UI parameters before the zone redraws.
                    this.humiture.BorderObj.BorderCtrlsEventProc(sender);
                    this.humiture.BorderObj.RetrieveBorderUIParam();
                    this.humiture.Redraw();
                }
                //温湿度属性控件
                else
                {
                    // Re-reads every property control, not only the sender, so one edit leaves the
                    // zone's parameters matching the whole panel.
                    humiture.uiParam.sensorNumIndex = this.comboBoxExSensorNo.SelectedIndex;
                    humiture.uiParam.displayTxt = this.textBoxXText.Text;
                    humiture.uiParam.txtColor = this.colorPickerButtonTextColor.SelectedColor;
                    if (comboBoxExFloatBits.SelectedItem != null)
                    {
                        // Parses the item text into the digit count. For example, selecting "2"
                        // gives floatBit 2 at index 2. The integer list holds "1".."4", so intBit
                        // is its index plus one. With no selection, the old value stays and the
                        // index becomes -1.
                        humiture.uiParam.floatBit = Convert.ToInt32(((DevComponents.Editors.ComboItem)comboBoxExFloatBits.SelectedItem).Text);
                    }
                    humiture.uiParam.floatBitIndex = comboBoxExFloatBits.SelectedIndex;
                    if (comboBoxExIntBits.SelectedItem != null)
                    {
                        humiture.uiParam.intBit = Convert.ToInt32(((DevComponents.Editors.ComboItem)comboBoxExIntBits.SelectedItem).Text);
                    }
                    humiture.uiParam.intBitIndex = comboBoxExIntBits.SelectedIndex;
                    // The unit combo is editable (it is not a DropDownList), so its Text can be
                    // typed freely. Typed text that matches no item gives unitIndex -1.
                    humiture.uiParam.unit = this.comboBoxExUnit.Text;
                    humiture.uiParam.unitIndex = this.comboBoxExUnit.SelectedIndex;
                    // The size comes from the up-down value truncated to an int and then used as a
                    // float. For example, a value of 12 gives a 12-point font named by the combo
                    // text.
                    humiture.uiParam.font = new System.Drawing.Font(comboBoxExFont.Text, (float)(int)numericUpDownFontSize.Value);
                    humiture.uiParam.fontName = comboBoxExFont.Text;
                    humiture.uiParam.fontSize = (int)this.numericUpDownFontSize.Value;
                    // Single-line is stored only when that radio is checked. Otherwise the mode
                    // falls to double-line.
                    if (checkBoxXSingleLine.Checked)
                    { 
                        humiture.uiParam.lineMode = Zone_Humiture.LineMode.Single_Line;
                    }
                    else
                    {
                        humiture.uiParam.lineMode = Zone_Humiture.LineMode.Double_Line;
                    }
                    // Redraws once, after all the fields are updated.
                    humiture.Redraw();
                }
            }
        }
    }
}
