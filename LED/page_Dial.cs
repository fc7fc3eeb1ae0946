/*
 * Edits the settings of one dial-type zone (a Zone_Dial) and keeps its uiParam in step with the
 * controls. ReceiveObj copies the zone's values into the controls while events are switched off.
 * After that, a change to any control under panelEx1 goes through SubControlsEventHandler, which
 * reads every control back into uiParam and redraws the zone. Changes to X, Y, width or height go
 * through their own handlers to MainTools and to the zone's position parameters. Border controls
 * in panelEx2 are handed to the zone's Border object. All handlers are attached in InitControls,
 * so edits have no effect on the zone until it has run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using LEDEntity;
using LEDTools;
using LEDTypes;
using System.Xml;

namespace LED
{
    public partial class page_Dial : UserControl, IReceiveObj, ILanguage
    {
        /// <summary>
        /// Gate shared by every handler here: each one acts only when eventSwitch.eventFlag.flag is
        /// true. DisableEvent and RecoverEvent bracket code that fills controls, so those fills are
        /// not read back into uiParam.
        /// </summary>
        private EventSwitch eventSwitch = new EventSwitch();

        /// <summary>
        /// Stays null until DialObj or ReceiveObj sets it. The handlers and ChangeColor test for
        /// null, so events raised before then do nothing.
        /// </summary>
        private Zone_Dial dialObj = null;

        /// <summary>
        /// Write-only: replaces the flag object that eventSwitch reads.
        /// </summary>
        public EventEnabledFlag EventFlag
        {
            set { eventSwitch.eventFlag = value; }
        }

        /// <summary>
        /// Only stores the zone. Unlike ReceiveObj, it neither refreshes the controls nor changes
        /// the colour palettes.
        /// </summary>
        public Zone_Dial DialObj
        {
            set
            {
                dialObj = value;
            }
        }

        /// <summary>
        /// Read-only access to the border colour combos and the two border play combos, for code
        /// outside this control.
        /// </summary>
        public BmpComboBox CboSingleColor
        {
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

        public page_Dial()
        {
            InitializeComponent();
        }

        #region 公共方法

        /// <summary>
        /// Writes through Text rather than Value. Text changes raise TextChanged, so with events
        /// enabled this also runs XTextChanged, YTextChanged, WidthTextChanged and
        /// HeightTextChanged.
        /// </summary>
        public void UpdateDialPosAndSizeToTextBox(int x, int y, int width, int height)
        {
            this.numericUpDownX.Text = x.ToString();
            this.numericUpDownY.Text = y.ToString();
            this.numericUpDownWidth.Text = width.ToString();
            this.numericUpDownHeight.Text = height.ToString();
        }

        /// <summary>
        /// Returns the nine border controls in a fixed order: the enable box, then the single,
        /// double and full colour radio buttons, then the three bitmap combos, then play type, then
        /// speed. A caller that reads the array by position depends on this order.
        /// </summary>
        public Control[] GetBorderCtrls()
        {
            return new Control[] { this.chkBoxXEnabled,
            this.checkBoxXSingleColor,this.checkBoxXDoubleColor,this.checkBoxXFullColor,
            this.bmpComboBoxSingleColor,this.bmpComboBoxDoubleColor,this.bmpComboBoxFullColor,
            this.comboBoxExBorderPlayType,this.comboBoxExBorderSpeed};
        }

        #endregion

        #region IReceiveObj Members

        /// <summary>
        /// obj must be a non-null Zone_Dial. Anything else fails at the cast, and null fails once
        /// UpdateObjParamToControls reaches dialObj. ChangeColor runs first, so the colour buttons
        /// get the palette for the zone's colour type before their selected colours are set. Events
        /// stay off throughout, so filling the controls does not trigger RetrieveUIParam, which
        /// would overwrite uiParam from half-filled controls.
        /// </summary>
        public void ReceiveObj(object obj)
        {
            this.dialObj = (Zone_Dial)obj;
            eventSwitch.DisableEvent();
            ChangeColor();
            this.UpdateObjParamToControls();
            eventSwitch.RecoverEvent();
        }

        #endregion

        #region ILanguage 成员

        /// <summary>
        /// Order matters here. The combos are filled before the default SelectedIndex values at the
        /// end, which would fail on empty lists. The handlers are attached before those defaults,
        /// so the defaults only reach a zone if one is already set and events are on.
        /// </summary>
        public void InitControls()
        {
            Tools.InitFontComboBox(this.comboBoxExFont);
            this.InitFontSize();

            ChangeLanguage();

            // NumericUpDown caps values at 100 by default, so a width of 128 would be clamped to
            // 100. Raising the maximum leaves any limits to the MainTools handlers.
            this.numericUpDownX.Maximum = int.MaxValue;
            this.numericUpDownY.Maximum = int.MaxValue;
            this.numericUpDownWidth.Maximum = int.MaxValue;
            this.numericUpDownHeight.Maximum = int.MaxValue;

            // All six colour buttons start on the single-colour palette. ChangeColor switches them
            // to the zone's colour type when a zone arrives.
            Tools.InitColorPickButton(ColorType.SingleColor, this.colorPickerButtonHourColor);
            Tools.InitColorPickButton(ColorType.SingleColor, this.colorPickerButtonMinuteColor);
            Tools.InitColorPickButton(ColorType.SingleColor, this.colorPickerButtonSecondColor);
            Tools.InitColorPickButton(ColorType.SingleColor, this.colorPickerButtonHourPointColor);
            Tools.InitColorPickButton(ColorType.SingleColor, this.colorPickerButtonMinutePointColor);
            Tools.InitColorPickButton(ColorType.SingleColor, this.colorPickerButtonPoint369Color);

            ChangeMinutePointCboLanguage();
            ChangeHourPointCboLanguage(comboBoxExHourPointType);
            ChangeHourPointCboLanguage(comboBoxExPoint369Type);

            Tools.ChangePartitionBorderPlaySpeedCboLanguage(this.comboBoxExBorderSpeed);
            Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(this.comboBoxExBorderPlayType);

            // X, Y, width and height sit in Pos_panel, outside panelEx1. That is why they get
            // their own TextChanged handlers below instead of SubControlsEventHandler.
            Tools.AddSubControlsEventHandler(this.panelEx1, new EventHandler(SubControlsEventHandler));
            this.numericUpDownX.TextChanged += new EventHandler(XTextChanged);
            this.numericUpDownY.TextChanged += new EventHandler(YTextChanged);
            this.numericUpDownWidth.TextChanged += new EventHandler(WidthTextChanged);
            this.numericUpDownHeight.TextChanged += new EventHandler(HeightTextChanged);

            // Index 0 of each hand-width list is the item "1". The marker-size lists start at "0",
            // so index 1 also selects size 1.
            this.comboBoxExHourWidth.SelectedIndex = 0;
            this.comboBoxExMinuteWidth.SelectedIndex = 0;
            this.comboBoxExSecondWidth.SelectedIndex = 0;

            this.comboBoxExPoint369Size.SelectedIndex = 1;
            this.comboBoxExMinutePointSize.SelectedIndex = 1;
            this.comboBoxExHourPointSize.SelectedIndex = 1;

        }

        /// <summary>
        /// The labels are renamed first, outside the event bracket. Clearing and refilling the
        /// combos changes their selection, and with events off that does not write back into
        /// uiParam.
        /// </summary>
        public void ChangeLanguage()
        {
            ChangeLabelLanguage();

            eventSwitch.DisableEvent();

            // Swaps to the current language's font but keeps the existing size.
            this.text_zoneName.Font = Tools.GetControlFontByLanguage(this.text_zoneName.Font.Size);
            UpdateNameTextBox();

            ChangeMinutePointCboLanguage();
            ChangeHourPointCboLanguage(comboBoxExHourPointType);
            ChangeHourPointCboLanguage(comboBoxExPoint369Type);

            Tools.ChangeJetLagCboLanguage(comboBoxExJetLagType);
            Tools.ChangePartitionBorderPlaySpeedCboLanguage(this.comboBoxExBorderSpeed);
            Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(this.comboBoxExBorderPlayType);

            eventSwitch.RecoverEvent();
        }

        /// <summary>
        /// Copies dialObj into the controls and needs a non-null dialObj. Each stored index must
        /// fit its list: widths 0–7, hour and 369 marker sizes 0–4, minute marker size 0–3, minute
        /// marker type 0–1. fontSize must be within 8–200. A value out of range makes the
        /// SelectedIndex or Value setter throw.
        /// </summary>
        public void UpdateObjParamToControls()
        {
            UpdateNameTextBox();

            // The zone and its Border object fill the position, size and border controls
            // themselves.
            this.dialObj.UpdatePosAndSizeToTextBox();
            ((Border)dialObj.BorderObj).UpdateUIParamToControls();
            
            // Each uiParam colour is passed by ref together with the zone's colour type, so the
            // helper can replace the stored colour as well as the button's selection.
            Tools.SetColorPickButtonSelectColor(this.colorPickerButtonHourColor, ref dialObj.uiParam.hourColor, dialObj.CurrentColor);
            Tools.SetColorPickButtonSelectColor(this.colorPickerButtonHourPointColor, ref dialObj.uiParam.hourPointColor, dialObj.CurrentColor);
            Tools.SetColorPickButtonSelectColor(this.colorPickerButtonMinuteColor, ref dialObj.uiParam.minuteColor, dialObj.CurrentColor);
            Tools.SetColorPickButtonSelectColor(this.colorPickerButtonMinutePointColor, ref dialObj.uiParam.minutePointColor, dialObj.CurrentColor);
            Tools.SetColorPickButtonSelectColor(this.colorPickerButtonSecondColor, ref dialObj.uiParam.secondColor, dialObj.CurrentColor);
            Tools.SetColorPickButtonSelectColor(this.colorPickerButtonPoint369Color, ref dialObj.uiParam.point369Color, dialObj.CurrentColor);

            this.comboBoxExHourWidth.SelectedIndex = dialObj.uiParam.hourWidthIndex;
            this.comboBoxExMinuteWidth.SelectedIndex = dialObj.uiParam.minuteWidthIndex;
            this.comboBoxExSecondWidth.SelectedIndex = dialObj.uiParam.secondWidthIndex;

            this.comboBoxExHourPointSize.SelectedIndex = dialObj.uiParam.hourPointSizeIndex;
            this.comboBoxExMinutePointSize.SelectedIndex = dialObj.uiParam.minutePointSizeIndex;
            this.comboBoxExPoint369Size.SelectedIndex = dialObj.uiParam.point369SizeIndex;

            this.comboBoxExHourPointType.SelectedIndex = dialObj.uiParam.hourPointType;
            this.comboBoxExPoint369Type.SelectedIndex = dialObj.uiParam.point369Type;
            this.comboBoxExMinutePointType.SelectedIndex = dialObj.uiParam.minutePointType;

            this.checkBoxXShowDate.Checked = dialObj.uiParam.showDate;
            this.checkBoxXShowWeek.Checked = dialObj.uiParam.showWeek;

            this.comboBoxExFont.Text = dialObj.uiParam.fontName;
            this.numericUpDownFontSize.Value = (decimal)dialObj.uiParam.fontSize;

            // The combo index is used as the JetLag value here and cast back in RetrieveUIParam.
            // The list order must therefore match the enum order.
            this.comboBoxExJetLagType.SelectedIndex = (int)dialObj.uiParam.jetLagType;
            this.textBoxXJetLagValue.Text = dialObj.uiParam.jetLagValue.ToString();

            this.textBoxXString.Text = dialObj.uiParam.displayTxt;
        }

        /// <summary>
        /// Does nothing when no zone is set. Otherwise it repopulates all six colour palettes and
        /// sets the border's colour mode from the zone's CurrentColor.
        /// </summary>
        public void ChangeColor()
        {
            ColorType color;
            if (this.dialObj != null)
            {
                color = this.dialObj.CurrentColor;

                Tools.InitColorPickButton(color,this.colorPickerButtonHourColor);
                Tools.InitColorPickButton(color,this.colorPickerButtonHourPointColor);
                Tools.InitColorPickButton(color,this.colorPickerButtonMinuteColor);
                Tools.InitColorPickButton(color,this.colorPickerButtonMinutePointColor);
                Tools.InitColorPickButton(color,this.colorPickerButtonSecondColor);
                Tools.InitColorPickButton(color,this.colorPickerButtonPoint369Color);
               
                ((Border)dialObj.BorderObj).ColorMode = color;
            }
        }

        #endregion

        /// <summary>
        /// Leaves the old name in place when the zone has no tree node.
        /// </summary>
        private void UpdateNameTextBox()
        {
            if (this.dialObj != null && this.dialObj.Node!=null)
            {
                this.text_zoneName.Text = dialObj.Node.Text;
            }
        }

        /// <summary>
        /// Each text is looked up by element name: the first descendant named XmlNodeText.Form1Str,
        /// then the ctrlName child, then the key child. A missing element makes the indexer return
        /// null and InnerText throw. labelX1 and labelX2 (X and Y) are not set here and keep their
        /// designer text.
        /// </summary>
        private void ChangeLabelLanguage()
        {
            string ctrlName = "DialPage";

            this.labelX16.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["zoneName"].InnerText;

            this.labelX3.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["Width"].InnerText;
            this.labelX4.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["Height"].InnerText;
            this.labelX5.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["HourWidth"].InnerText;
            this.labelX6.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["MinuteWidth"].InnerText;
            this.labelX7.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["SecondWidth"].InnerText;
            this.labelX8.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["MinutePoint"].InnerText;
            this.labelX9.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["Hour369"].InnerText;
            this.labelX10.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["HourPoint"].InnerText;

            this.checkBoxXShowDate.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["ShowDate"].InnerText;
            this.checkBoxXShowWeek.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["ShowWeek"].InnerText;
            this.labelX13.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["Text"].InnerText;
            this.labelX14.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["Unit"].InnerText;
            this.labelX15.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["Font"].InnerText;
            this.labelX17.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["JetLag"].InnerText;
            ctrlName = "BorderLabels";

            this.chkBoxXEnabled.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["Border"].InnerText;
            this.checkBoxXSingleColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["SingleColor"].InnerText;
            this.checkBoxXDoubleColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["Bicolor"].InnerText;
            this.checkBoxXFullColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["Ternarycolor"].InnerText;
            this.labelX11.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["BorderPlayType"].InnerText;
            this.labelX12.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[ctrlName]["BorderPlaySpeed"].InnerText;
        }

        #region 控件处理函数

        /// <summary>
        /// The program is taken from the Tag of the parent of the zone's tree node. MainTools
        /// applies the new X to the display control, then the zone refreshes its stored position.
        /// </summary>
        private void XTextChanged(object sender, EventArgs e)
        {
            if (this.dialObj != null && eventSwitch.eventFlag.flag)
            {
                LedProgram program = (LedProgram)dialObj.Node.Parent.Tag;

                MainTools.PartitionXTextChanged(dialObj.DisplayCtrl, program, this.numericUpDownX);
                dialObj.UpdatePosAndSizeParam();                
            }
        }
        private void YTextChanged(object sender, EventArgs e)
        {
            if (this.dialObj != null && eventSwitch.eventFlag.flag)
            {
                LedProgram program = (LedProgram)dialObj.Node.Parent.Tag;

                MainTools.PartitionYTextChanged(dialObj.DisplayCtrl, program, this.numericUpDownY);
                dialObj.UpdatePosAndSizeParam();                
            }
        }
        /// <summary>
        /// The current X is passed along with the new width. Width and height changes end with
        /// ClientChange rather than UpdatePosAndSizeParam.
        /// </summary>
        private void WidthTextChanged(object sender, EventArgs e)
        {
            if (this.dialObj != null && eventSwitch.eventFlag.flag)
            {
                LedProgram program = (LedProgram)dialObj.Node.Parent.Tag;

                MainTools.PartitionWidthTextChanged(dialObj.DisplayCtrl, program, this.numericUpDownWidth, (int)numericUpDownX.Value);
                dialObj.ClientChange(null, null);                
            }
        }
        private void HeightTextChanged(object sender, EventArgs e)
        {
            if (this.dialObj != null && eventSwitch.eventFlag.flag)
            {
                LedProgram program = (LedProgram)dialObj.Node.Parent.Tag;

                MainTools.PartitionHeightTextChanged(dialObj.DisplayCtrl, program, this.numericUpDownHeight, (int)numericUpDownY.Value);
                dialObj.ClientChange(null, null);
            }
        }

        /// <summary>
        /// Shared by the hour-marker and 369-marker type combos. It keeps the selected index,
        /// refills the list from every child of the PointType node and restores that index, so
        /// picking item 2 and switching language still selects item 2. An index of -1 becomes 0. If
        /// the language file has no PointType children, the combo is left empty.
        /// </summary>
        private void ChangeHourPointCboLanguage(ComboBoxEx box)
        {
            int index = box.SelectedIndex;
            box.Items.Clear();
            XmlNodeList hourPointTypeNodes = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.DialPage)["PointType"].ChildNodes;
            if (hourPointTypeNodes.Count > 0)
            {
                for (int i = 0; i < hourPointTypeNodes.Count; i++)
                {
                    box.Items.Add(hourPointTypeNodes[i].InnerText);
                }
                if (index < 0) index = 0;
                box.SelectedIndex = index;
            }           
        }

        /// <summary>
        /// Unlike the hour lists, only the Circle and Rectangle entries are used, so the minute
        /// marker type is always index 0 or 1.
        /// </summary>
        void ChangeMinutePointCboLanguage()
        {
            int index = comboBoxExMinutePointType.SelectedIndex;
            comboBoxExMinutePointType.Items.Clear();
            this.comboBoxExMinutePointType.Items.Add(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.DialPage)["PointType"]["Circle"].InnerText);
            this.comboBoxExMinutePointType.Items.Add(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.DialPage)["PointType"]["Rectangle"].InnerText);
            if (index < 0) index = 0;
            this.comboBoxExMinutePointType.SelectedIndex = index;
        }

        /// <summary>
        /// Font sizes outside 8–200 are rejected by the control, and UpdateObjParamToControls
        /// throws if uiParam holds one.
        /// </summary>
        private void InitFontSize()
        {
            this.numericUpDownFontSize.Maximum = 200;
            numericUpDownFontSize.Minimum = 8;
        }

        /// <summary>
        /// Normalises the jet-lag text before RetrieveUIParam parses it. Text that does not parse
        /// or overflows becomes 0, and values above 23 are capped, so "30" becomes "23" and "abc"
        /// becomes "0". Negative numbers are kept as typed.
        /// </summary>
        private void JetLagValueChanged()
        {
            int value;
            try
            {
                value = Convert.ToInt32(this.textBoxXJetLagValue.Text);
            }
            catch
            {
                value = 0;
            }
            if (value > 23) value = 23;
            this.textBoxXJetLagValue.Text = value.ToString();
        }

        /// <summary>
        /// With a zone set and events on, a panelEx2 child goes to the border code and the jet-lag
        /// box is normalised first. Every event then rereads all controls into uiParam and redraws.
        /// </summary>
        void SubControlsEventHandler(object sender, EventArgs e)
        {
            if (dialObj != null && eventSwitch.eventFlag.flag)
            {
                if (((Control)sender).Parent == this.panelEx2)
                    BorderCtrlsEventProc(sender);
                else if (sender == this.textBoxXJetLagValue)
                    JetLagValueChanged();

                RetrieveUIParam();

                dialObj.Redraw();
            }
        }
        /// <summary>
        /// The Border object updates itself from the sender, its UI parameters are read back, and
        /// the zone is redrawn.
        /// </summary>
        void BorderCtrlsEventProc(object sender)
        {
            ((Border)dialObj.BorderObj).BorderCtrlsEventProc(sender);            
            ((Border)dialObj.BorderObj).RetrieveBorderUIParam();
            dialObj.Redraw();
        }
        /// <summary>
        /// Widths and sizes come from the selected ComboItem text: width index 0 gives "1", so
        /// hourWidth is 1. Each of those combos needs a selection, or SelectedItem is null and the
        /// cast fails. The type combos hold plain strings, so only their index is stored. The
        /// jet-lag value is parsed here with no fallback; it is normalised only when that box
        /// raised the event.
        /// </summary>
        void RetrieveUIParam()
        {
            dialObj.uiParam.hourWidth = Convert.ToInt32(((ComboItem)this.comboBoxExHourWidth.SelectedItem).Text);
            dialObj.uiParam.hourColor = this.colorPickerButtonHourColor.SelectedColor;
            dialObj.uiParam.hourWidthIndex = this.comboBoxExHourWidth.SelectedIndex;

            dialObj.uiParam.minuteWidth = Convert.ToInt32(((ComboItem)this.comboBoxExMinuteWidth.SelectedItem).Text);
            dialObj.uiParam.minuteColor = this.colorPickerButtonMinuteColor.SelectedColor;
            dialObj.uiParam.minuteWidthIndex = this.comboBoxExMinuteWidth.SelectedIndex;

            dialObj.uiParam.secondWidth = Convert.ToInt32(((ComboItem)this.comboBoxExSecondWidth.SelectedItem).Text);
            dialObj.uiParam.secondColor = this.colorPickerButtonSecondColor.SelectedColor;
            dialObj.uiParam.secondWidthIndex = this.comboBoxExSecondWidth.SelectedIndex;

            dialObj.uiParam.hourPointSizeIndex = this.comboBoxExHourPointSize.SelectedIndex;
            dialObj.uiParam.minutePointSizeIndex = this.comboBoxExMinutePointSize.SelectedIndex;
            dialObj.uiParam.point369SizeIndex = this.comboBoxExPoint369Size.SelectedIndex;

            dialObj.uiParam.hourPointType = this.comboBoxExHourPointType.SelectedIndex;
            dialObj.uiParam.point369Type = this.comboBoxExPoint369Type.SelectedIndex;
            dialObj.uiParam.minutePointType = this.comboBoxExMinutePointType.SelectedIndex;

            dialObj.uiParam.minutePointType = this.comboBoxExMinutePointType.SelectedIndex;
            dialObj.uiParam.minutePointSize = Convert.ToInt32(((ComboItem)this.comboBoxExMinutePointSize.SelectedItem).Text);
            dialObj.uiParam.minutePointColor = this.colorPickerButtonMinutePointColor.SelectedColor;

            dialObj.uiParam.point369Type = this.comboBoxExPoint369Type.SelectedIndex;
            dialObj.uiParam.point369Size = Convert.ToInt32(((ComboItem)this.comboBoxExPoint369Size.SelectedItem).Text);
            dialObj.uiParam.point369Color = this.colorPickerButtonPoint369Color.SelectedColor;

            dialObj.uiParam.hourPointType = this.comboBoxExHourPointType.SelectedIndex;
            dialObj.uiParam.hourPointSize = Convert.ToInt32(((ComboItem)this.comboBoxExHourPointSize.SelectedItem).Text);
            dialObj.uiParam.hourPointColor = this.colorPickerButtonHourPointColor.SelectedColor;


            dialObj.uiParam.showDate = this.checkBoxXShowDate.Checked;
            dialObj.uiParam.showWeek = this.checkBoxXShowWeek.Checked;

            dialObj.uiParam.jetLagType = (JetLag)this.comboBoxExJetLagType.SelectedIndex;
            dialObj.uiParam.jetLagValue = Convert.ToInt32(this.textBoxXJetLagValue.Text);

            dialObj.uiParam.fontName = this.comboBoxExFont.Text;
            dialObj.uiParam.fontSize = (int)this.numericUpDownFontSize.Value;
            // A new Font is built on every call from the chosen name and size.
            dialObj.uiParam.txtFont = new Font(dialObj.uiParam.fontName, dialObj.uiParam.fontSize);
            dialObj.uiParam.displayTxt = this.textBoxXString.Text;
            // The weekday text is taken from today's date on every call, not from any control.
            dialObj.uiParam.week = Tools.GetWeekStr(DateTime.Now.DayOfWeek);

            dialObj.Redraw();
        }

        #endregion
    }
}
