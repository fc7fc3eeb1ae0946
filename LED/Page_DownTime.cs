/*
 * Edits the settings of one countdown zone on an LED program and pushes every user change back
 * into that zone. ReceiveObj stores the Zone_CountingDown in countingDown and copies its UIPm
 * values into the controls, with eventSwitch disabled so the copying does not echo back. InitCtrls
 * fills the combo boxes and wires the handlers, so it has to run before the first ReceiveObj:
 * UpdateObjParamToControls sets comboBoxExFormat.SelectedIndex, and that throws on an empty combo.
 * Changes in panelEx1 go through SubControlsEventHandler, which sends border controls to the
 * zone's Border object and rebuilds the countdown parameters from all the other controls.
 * ChangeLanguage reloads captions and list items from Tools.xmlLang.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

using LED;
using LEDTools;
using LEDTypes;
using LEDEntity;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace LED {
    /// <summary>
    /// The control has no state of its own beyond countingDown and eventSwitch; everything else is
    /// read from or written to the controls.
    /// </summary>
    public class page_DownTime : UserControl, IReceiveObj, ILanguage {
        #region 界面控件
        private System.ComponentModel.IContainer components = null;
        private PanelEx attribute_panel;
        private PanelEx panelEx1;
        private GroupPanel groupPanel2;
        private GroupPanel groupPanel1;
        private CheckBoxX checkBoxXDoubleLine;
        private CheckBoxX checkBoxXSingleLine;
        private ExpandableSplitter expandableSplitter1;
        private PanelEx Pos_panel;
        private NumericUpDown numericUpDownHeight;
        private NumericUpDown numericUpDownWidth;
        private NumericUpDown numericUpDownY;
        private NumericUpDown numericUpDownX;
        private LabelX labelX4;
        private LabelX labelX3;
        private LabelX labelX2;
        private LabelX labelX1;
        private GroupPanel groupPanel3;
        private DateTimePicker dateTimePickerTime;
        private DateTimePicker dateTimePickerDate;
        private ColorPickerButton colorPickerButtonSecond;
        private ColorPickerButton colorPickerButtonMinute;
        private ColorPickerButton colorPickerButtonHour;
        private ColorPickerButton colorPickerButtonDay;
        private CheckBoxX checkBoxXShowSecond;
        private CheckBoxX checkBoxXShowMinute;
        private CheckBoxX checkBoxXShowHour;
        private CheckBoxX checkBoxXShowDay;
        private ComboBoxEx comboBoxExFormat;
        private LabelX labelX6;
        private TextBoxX textBoxXContent;
        private LabelX labelX5;
        private GroupPanel groupPanel4;
        private LabelX labelX12;
        private LabelX labelX11;
        private ComboBoxEx comboBoxExBorderSpeed;
        private ComboBoxEx comboBoxExBorderPlayType;
        private CheckBoxX checkBoxXFullColor;
        private CheckBoxX checkBoxXDoubleColor;
        private CheckBoxX checkBoxXSingleColor;
        private CheckBoxX chkBoxXEnabled;
        private NumericUpDown numericUpDownFontsize;
        private ComboBoxEx comboBoxExFont;
        private BmpComboBox bmpComboBoxFullColor;
        private BmpComboBox bmpComboBoxDoubleColor;
        private BmpComboBox bmpComboBoxSingleColor;
        private TextBoxX text_zoneName;
        private LabelX labelX7;
        private LabelX labelX8;
        #endregion

        /// <summary>
        /// This is the zone being edited. It stays null until ReceiveObj runs, and each handler
        /// checks it for null before touching it.
        /// </summary>
        private Zone_CountingDown countingDown;
        /// <summary>
        /// ReceiveObj and ChangeLanguage call DisableEvent and RecoverEvent around their updates.
        /// The handlers that test eventFlag.flag skip their work while it is off, so filling
        /// controls from the model does not write the model back or redraw it.
        /// </summary>
        private EventSwitch eventSwitch = new EventSwitch();

        /// <summary>
        /// Only the designer layout is built here. Combo contents and event wiring come later from
        /// InitCtrls.
        /// </summary>
        public page_DownTime() {
            InitializeComponent();
        }
        #region 提供的属性
        /// <summary>
        /// 获取单色选择框控件
        /// </summary>
        public BmpComboBox CboSingleColor { get { return this.bmpComboBoxSingleColor; } }
        /// <summary>
        /// 获取双色选择框控件
        /// </summary>
        public BmpComboBox CboDoubleColor { get { return this.bmpComboBoxDoubleColor; } }
        /// <summary>
        /// 获取全彩选择框控件
        /// </summary>
        public BmpComboBox CboFullColor { get { return this.bmpComboBoxFullColor; } }
        /// <summary>
        /// 获取边框播放类型选择框控件
        /// </summary>
        public ComboBoxEx CboBorderPlayType { get { return this.comboBoxExBorderPlayType; } }
        /// <summary>
        /// 获取边框播放速度选择框控件
        /// </summary>
        public ComboBoxEx CboBorderPlaySpeed { get { return this.comboBoxExBorderSpeed; } }
        /// <summary>
        /// 设置事件使能标志
        /// </summary>
        public EventEnabledFlag EventFlag { set { this.eventSwitch.eventFlag = value; } }
        #endregion

        #region 用于获取界面上的边框相关控件组的方法
        /// <summary>
        /// 用于获取界面上的边框相关控件组
        /// </summary>
        /// <returns>控件数组</returns>
        public Control[] GetBorderCtrls() {
            // Index order is fixed: the enable box, three colour radio boxes, three colour combo
            // boxes, then play type and speed. Reordering changes what each index holds for
            // whoever reads the array.
            Control[] ctrls = new Control[9];
            ctrls[0] = this.chkBoxXEnabled;
            ctrls[1] = this.checkBoxXSingleColor;
            ctrls[2] = this.checkBoxXDoubleColor;
            ctrls[3] = this.checkBoxXFullColor;
            ctrls[4] = this.bmpComboBoxSingleColor;
            ctrls[5] = this.bmpComboBoxDoubleColor;
            ctrls[6] = this.bmpComboBoxFullColor;
            ctrls[7] = this.comboBoxExBorderPlayType;
            ctrls[8] = this.comboBoxExBorderSpeed;
            return ctrls;
        }
        #endregion

        #region ILanguage接口方法——用于根据语言环境变化更新界面内容
        /// <summary>
        /// 根据语言环境变化更新界面内容
        /// </summary>
        public void ChangeLanguage() {
            // 1. 修改标签标题
            this.ChangeLabelLanguage();
            // 2. 使界面构件的改变不触发事件
            eventSwitch.DisableEvent();
            // 3. 修改分区名称字体
            this.text_zoneName.Font = Tools.GetControlFontByLanguage(this.text_zoneName.Font.Size);

            // 4. 更新分区边框界面内容
            this.UpdateNameTextBox();
            // 5. 修改格式选择框选项
            this.ChangeFormatCboBoxLanguage();
            //  6. 修改边框播放速度选择框环境
            Tools.ChangePartitionBorderPlaySpeedCboLanguage(this.comboBoxExBorderSpeed);
            // 7. 修改边框播放类型选择框环境
            Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(this.comboBoxExBorderPlayType);

            // 8. 恢复事件
            eventSwitch.RecoverEvent();
        }
        #endregion

        #region 更新倒计时的坐标大小到文本框
        /// <summary>
        /// 更新倒计时的坐标大小到文本框
        /// </summary>
        /// <param name="x">X坐标</param>
        /// <param name="y">Y坐标</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        public void UpdateCountingDownPosAndSizeToTextBox(int x, int y, int width, int height) {
            // The values are written through Text, which raises TextChanged. That runs the
            // position handlers registered in InitCtrls, and those keep the zone's display control
            // in step.
            this.numericUpDownX.Text = x.ToString();
            this.numericUpDownY.Text = y.ToString();
            this.numericUpDownWidth.Text = width.ToString();
            this.numericUpDownHeight.Text = height.ToString();
        }
        #endregion

        #region 接收对象
        /// <summary>
        /// 接收对象
        /// </summary>
        /// <param name="obj">接收的对象</param>
        public void ReceiveObj(object obj) {
            // 1. 保存
            this.countingDown = obj as Zone_CountingDown;
            // 2. 使构件改变不触发事件
            eventSwitch.DisableEvent();
            // 3. 改变部分界面颜色
            ChangeColor();

            // 4. 将倒计时参数更新到界面
            this.UpdateObjParamToControls();
            // 5. 恢复事件
            eventSwitch.RecoverEvent();
        }
        #endregion

        #region 改变部分界面颜色
        /// <summary>
        /// 改变部分界面颜色
        /// </summary>
        public void ChangeColor() {
            //  1. 改变计数天界面颜色按钮颜色
            Tools.InitColorPickButton(
                this.countingDown.CurrentColor, 
                this.colorPickerButtonDay);
            // 2. 改变计数时界面颜色按钮颜色
            Tools.InitColorPickButton(
                this.countingDown.CurrentColor, 
                this.colorPickerButtonHour);
            // 3. 改变计数分界面颜色按钮颜色
            Tools.InitColorPickButton(
                this.countingDown.CurrentColor, 
                this.colorPickerButtonMinute);
            // 4. 改变计数秒界面颜色按钮颜色
            Tools.InitColorPickButton(
                this.countingDown.CurrentColor, 
                this.colorPickerButtonSecond);
        }
        #endregion

        #region 将倒计时参数更新到界面
        /// <summary>
        /// 将倒计时参数更新到界面
        /// </summary>
        public void UpdateObjParamToControls() {
            // 1. 更新分区名称界面
            this.UpdateNameTextBox();
            // 2. 更新分区坐标大小至文本框
            this.countingDown.UpdatePosAndSizeToTextBox();
            // 3. 更新边框参数至界面控件
            (this.countingDown.BorderObj as Border).UpdateUIParamToControls();

            // 4. 更新包含倒计时参数至界面控件
            {
                // 4.1 更新界面控件——日期
                this.dateTimePickerDate.Value = this.countingDown.UIPm.time;
                // 4.2 更新界面控件——时间
                this.dateTimePickerTime.Value = this.countingDown.UIPm.time;
                // 4.3 更新界面控件——颜色（天）
                this.colorPickerButtonDay.SelectedColor = this.countingDown.UIPm.dayColor;
                // 4.4 更新界面控件——颜色（时）
                this.colorPickerButtonHour.SelectedColor = this.countingDown.UIPm.hourColor;
                // 4.5 更新界面控件——颜色（分）
                this.colorPickerButtonMinute.SelectedColor = this.countingDown.UIPm.minuteColor;
                // 4.6 更新界面控件——颜色（秒）
                this.colorPickerButtonSecond.SelectedColor = this.countingDown.UIPm.secondColor;
                // 4.7 更新界面控件——选择（天）
                this.checkBoxXShowDay.Checked = this.countingDown.UIPm.showDay;
                // 4.8 更新界面控件——选择（时）
                this.checkBoxXShowHour.Checked = this.countingDown.UIPm.showHour;
                // 4.9 更新界面控件——选择（分）
                this.checkBoxXShowMinute.Checked = this.countingDown.UIPm.showMinute;
                // 4.10 更新界面控件——选择（秒）
                this.checkBoxXShowSecond.Checked = this.countingDown.UIPm.showSecond;
                // 4.11 更新界面控件——内容
                this.textBoxXContent.Text = this.countingDown.UIPm.content;
                // 4.12 更新界面控件——字体名
                this.comboBoxExFont.Text = this.countingDown.UIPm.fontName;
                // 4.13 更新界面控件——字体大小
                this.numericUpDownFontsize.Value = this.countingDown.UIPm.fontSize;
                // Setting Value throws if fontSize is outside the designer range of 8 to 200. Text
                // is set as well so the edit text matches the new value.
                this.numericUpDownFontsize.Text = this.countingDown.UIPm.fontSize.ToString();
                // 4.14 更新界面控件——格式
                this.comboBoxExFormat.SelectedIndex = this.countingDown.UIPm.formatIndex;

                // 4.15 更新界面控件——分行方式
                if (this.countingDown.UIPm.lineMode == CountingPartition.LineMode.SINGLELINE) {
                    // Both line-mode boxes are radio-style and sit in groupPanel1.
                    // CountingEventProc reads back only the single-line box to decide the mode.
                    this.checkBoxXSingleLine.Checked = true;
                } else {
                    // Any lineMode other than SINGLELINE ends up here as double line.
                    this.checkBoxXDoubleLine.Checked = true;
                }
            }
        }
        #endregion

        #region 初始化各个子空间并为其添加事件处理函数
        /// <summary>
        /// 初始化各个子空间并为其添加事件处理函数
        /// </summary>
        public void InitCtrls() {
            // NumericUpDown defaults to a Maximum of 100, so without this any coordinate or size
            // above 100 would be clamped. Minimum stays at its default of 0.
            this.numericUpDownX.Maximum = Int32.MaxValue;
            this.numericUpDownY.Maximum = Int32.MaxValue;
            this.numericUpDownWidth.Maximum = Int32.MaxValue;
            this.numericUpDownHeight.Maximum = Int32.MaxValue;

            // 1. 修改格式选择框选项环境
            this.ChangeFormatCboBoxLanguage();
            // 2. 初始化字体选择框
            Tools.InitFontComboBox(this.comboBoxExFont);     // 初始化字体选择框
            // 3. 修改边框播放类型选择框环境
            Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(this.comboBoxExBorderPlayType);
            // 4. 修改边框播放速度选择框环境
            Tools.ChangePartitionBorderPlaySpeedCboLanguage(this.comboBoxExBorderSpeed);

            // 5. 为界面上的控件添加事件
            Tools.AddSubControlsEventHandler(this.panelEx1, new EventHandler(this.SubControlsEventHandler));
            // 6. 添加文本框文本改变事件
            this.numericUpDownX.TextChanged += new EventHandler(this.XTextChanged);
            // The position boxes sit in Pos_panel, not panelEx1, so the sub-control wiring above
            // does not reach them. Each one gets its own handler.
            this.numericUpDownY.TextChanged += new EventHandler(this.YTextChanged);
            this.numericUpDownWidth.TextChanged += new EventHandler(this.WidthTextChanged);
            this.numericUpDownHeight.TextChanged += new EventHandler(this.HeightTextChanged);
        }
        #endregion
        #region 更新分区名称界面
        /// <summary>
        /// 更新分区名称界面
        /// </summary>
        void UpdateNameTextBox() {
            // Both the zone and its tree node can be null, for example when ChangeLanguage runs
            // before any zone has been received. In that case the name box is left untouched.
            if ((this.countingDown != null) &&
                (this.countingDown.Node != null))
                this.text_zoneName.Text = this.countingDown.Node.Text;
        }
        #endregion
        #region 登记坐标方式文本框文本改变事件
        /// <summary>
        /// 登记坐标方式文本框文本改变事件
        /// </summary>
        /// <param name="sender">事件发送控件</param>
        /// <param name="e">事件数据</param>
        private void XTextChanged(object sender, EventArgs e) {
            // Unlike the width and height handlers, this one does not test eventFlag, so it also
            // runs when X is written during ReceiveObj.
            if (this.countingDown != null) {
                // The zone's tree node sits under its program's node, and that parent's Tag holds
                // the LedProgram. Node is dereferenced here without the null check used in
                // UpdateNameTextBox.
                LedProgram program = (LedProgram)this.countingDown.Node.Parent.Tag;
                MainTools.PartitionXTextChanged(
                    this.countingDown.DisplayCtrl,
                    program,
                    this.numericUpDownX);
                // MainTools applies the new X to the display control. This call then copies the
                // resulting position and size back into the zone's parameters.
                this.countingDown.UpdatePosAndSizeParam();
            }
        }

        /// <summary>
        /// This mirrors XTextChanged for the Y box, and likewise runs whether or not events are
        /// enabled.
        /// </summary>
        private void YTextChanged(object sender, EventArgs e) {
            if (this.countingDown != null) {
                LedProgram program = (LedProgram)this.countingDown.Node.Parent.Tag;
                MainTools.PartitionYTextChanged(
                    this.countingDown.DisplayCtrl,
                    program,
                    this.numericUpDownY);
                this.countingDown.UpdatePosAndSizeParam();
            }
        }

        /// <summary>
        /// This runs only while events are enabled, so sizes written by
        /// UpdateCountingDownPosAndSizeToTextBox during a ReceiveObj do not reapply themselves.
        /// </summary>
        private void WidthTextChanged(object sender, EventArgs e) {
            if ((this.countingDown != null) && this.eventSwitch.eventFlag.flag) {
                LedProgram program = (LedProgram)this.countingDown.Node.Parent.Tag;
                // The current X value is passed along with the width box.
                MainTools.PartitionWidthTextChanged(
                    this.countingDown.DisplayCtrl,
                    program,
                    this.numericUpDownWidth,
                    (int)this.numericUpDownX.Value);
                // After a size change the zone is told through ClientChange, not
                // UpdatePosAndSizeParam as the X and Y handlers do.
                this.countingDown.ClientChange(null, null);
            }
        }

        private void HeightTextChanged(object sender, EventArgs e) {
            if ((this.countingDown != null) && this.eventSwitch.eventFlag.flag) {
                LedProgram program = (LedProgram)this.countingDown.Node.Parent.Tag;
                // The current Y value is passed with the height box, in the same way as X is for
                // width.
                MainTools.PartitionHeightTextChanged(
                    this.countingDown.DisplayCtrl,
                    program,
                    this.numericUpDownHeight,
                    (int)this.numericUpDownY.Value);
                this.countingDown.ClientChange(null, null);
            }
        }
        #endregion
        #region 子控件事件处理函数
        /// <summary>
        /// 子控件事件处理函数
        /// </summary>
        /// <param name="sender">事件控件</param>
        /// <param name="e">事件参数</param>
        private void SubControlsEventHandler(object sender, EventArgs e) {
            // Both guards are needed: without a zone there is nothing to update, and with events
            // disabled the change came from code rather than from the user.
            if ((this.countingDown != null) && (this.eventSwitch.eventFlag.flag == true)) {
                // Routing uses the direct parent only. For example, chkBoxXEnabled (parent
                // groupPanel4) takes the border path, while textBoxXContent (parent groupPanel3)
                // rebuilds the countdown parameters.
                if ((sender as Control).Parent == this.groupPanel4) {
                    BorderCtrlsEventProc(sender);
                } else {
                    CountingEventProc();
                }
            }
        }
        #endregion
        #region 边框相关的控件事件处理
        /// <summary>
        /// 边框相关的控件事件处理
        /// </summary>
        /// <param name="sender">事件控件</param>
        private void BorderCtrlsEventProc(object sender) {
            (this.countingDown.BorderObj as Border).BorderCtrlsEventProc(sender);
            (this.countingDown.BorderObj as Border).RetrieveBorderUIParam();
            // The Border object first handles the control change and then reads its UI parameters
            // back. Only after that is the zone notified, so it sees the updated border.
            this.countingDown.ClientChange(null, null);
        }
        #endregion
        #region 倒计时的控件事件处理
        /// <summary>
        /// 倒计时的控件事件处理
        /// </summary>
        private void CountingEventProc() {
            // A fresh UIParam is built from every control on each change instead of patching one
            // field. Any field not assigned here keeps the struct or class default.
            CountingPartition.UIParam param = new CountingPartition.UIParam();
            param.content = this.textBoxXContent.Text;
            // The content colour has no control on this page and is always set to red.
            param.contentColor = System.Drawing.Color.Red;
            param.dayColor = this.colorPickerButtonDay.SelectedColor;
            param.hourColor = this.colorPickerButtonHour.SelectedColor;
            param.minuteColor = this.colorPickerButtonMinute.SelectedColor;
            param.secondColor = this.colorPickerButtonSecond.SelectedColor;
            param.showDay = this.checkBoxXShowDay.Checked;
            param.showHour = this.checkBoxXShowHour.Checked;
            param.showMinute = this.checkBoxXShowMinute.Checked;
            param.showSecond = this.checkBoxXShowSecond.Checked;
            param.fontName = this.comboBoxExFont.Text;
            param.fontSize = (int)this.numericUpDownFontsize.Value;
            // The font is built from the combo text and the integer size. For example, Arial with
            // the box at 12 gives a 12-point Font.
            param.font = new System.Drawing.Font(this.comboBoxExFont.Text, (float)(int)this.numericUpDownFontsize.Value);
            if (this.checkBoxXSingleLine.Checked) {
                param.lineMode = CountingPartition.LineMode.SINGLELINE;
            } else {
                param.lineMode = CountingPartition.LineMode.DOUBLELINE;
            }
            // The date picker supplies only the calendar day and the time picker only the time of
            // day. A date picker showing day D at 15:00 and a time picker at 08:30:00 give D
            // 08:30:00.
            DateTime showDate = this.dateTimePickerDate.Value;
            param.time = showDate.Date + this.dateTimePickerTime.Value.TimeOfDay;
            param.formatIndex = this.comboBoxExFormat.SelectedIndex;
            // The format string comes from the selected item, of the type filled by
            // ChangeFormatCboBoxLanguage. This relies on an item being selected.
            param.strFormat =
                    ((page_countTime.S_FormatCboItem)this.comboBoxExFormat.SelectedItem).format;
            // The new parameters are stored on the zone first so that Redraw renders them.
            this.countingDown.UIPm = param;
            this.countingDown.Redraw();
        }
        #endregion
        #region 改变边框控件语言
        /// <summary>
        /// 改变边框控件语言
        /// </summary>
        private void ChangeLabelLanguage() {
            // Captions are taken from the CountingUpPage section of the language file, so this
            // page shares its wording with that page.
            string pageLabel = "CountingUpPage";    // 本页面语言对应结点标记
            string subLevelLabel = "Labels";        // 子级标题对应的节点标记

            // The path runs from the first Form1Str descendant to CountingUpPage and then Labels.
            // The XmlNode indexer returns null for a missing element, so any absent key in this
            // chain makes the following reads throw.
            XmlNode subLevelNode = (XmlNode)Tools.xmlLang.SelectSingleNode(
                    "descendant::" + XmlNodeText.Form1Str)[pageLabel][subLevelLabel];

            // 修改指定标签标题
            this.labelX7.Text = subLevelNode["zoneName"].InnerText;
            // labelX1 and labelX2 are not relabelled and keep their designer text.
            this.labelX8.Text = subLevelNode["Font"].InnerText;
            this.labelX3.Text = subLevelNode["Width"].InnerText;
            this.labelX4.Text = subLevelNode["Height"].InnerText;

            this.groupPanel1.Text = subLevelNode["LineMode"].InnerText;
            this.checkBoxXSingleLine.Text = subLevelNode["SingleLine"].InnerText;
            this.checkBoxXDoubleLine.Text = subLevelNode["DoubleLine"].InnerText;
            this.groupPanel2.Text = subLevelNode["EndTime"].InnerText;
            this.groupPanel3.Text = subLevelNode["Content"].InnerText;
            // The group panel caption and the content label share the same Content entry.
            this.labelX5.Text = subLevelNode["Content"].InnerText;
            this.labelX6.Text = subLevelNode["Format"].InnerText;
            this.checkBoxXShowDay.Text = subLevelNode["Day"].InnerText;
            this.checkBoxXShowHour.Text = subLevelNode["Hour"].InnerText;
            this.checkBoxXShowMinute.Text = subLevelNode["Minute"].InnerText;
            this.checkBoxXShowSecond.Text = subLevelNode["Second"].InnerText;
            // Border captions sit in a BorderLabels section that is a sibling of the page sections
            // under the Form1Str node.
            string subLevelLabelBorder = "BorderLabels";    // 子级标题对应的节点标记(边框节点)

            // Each border caption repeats the same SelectSingleNode lookup from the document root.
            this.groupPanel4.Text = Tools.xmlLang.SelectSingleNode(
                "descendant::" + XmlNodeText.Form1Str)[subLevelLabelBorder]["Border"].InnerText;
            // The enable box reuses the Border entry, so it reads the same as the group panel
            // caption.
            this.chkBoxXEnabled.Text = Tools.xmlLang.SelectSingleNode(
                "descendant::" + XmlNodeText.Form1Str)[subLevelLabelBorder]["Border"].InnerText;
            this.checkBoxXSingleColor.Text = Tools.xmlLang.SelectSingleNode(
                "descendant::" + XmlNodeText.Form1Str)[subLevelLabelBorder]["SingleColor"].InnerText;
            this.checkBoxXDoubleColor.Text = Tools.xmlLang.SelectSingleNode(
                "descendant::" + XmlNodeText.Form1Str)[subLevelLabelBorder]["Bicolor"].InnerText;
            this.checkBoxXFullColor.Text = Tools.xmlLang.SelectSingleNode(
                "descendant::" + XmlNodeText.Form1Str)[subLevelLabelBorder]["Ternarycolor"].InnerText;
            this.labelX11.Text = Tools.xmlLang.SelectSingleNode(
                "descendant::" + XmlNodeText.Form1Str)[subLevelLabelBorder]["BorderPlayType"].InnerText;
            this.labelX12.Text = Tools.xmlLang.SelectSingleNode(
                "descendant::" + XmlNodeText.Form1Str)[subLevelLabelBorder]["BorderPlaySpeed"].InnerText;
        }
        #endregion
        #region 修改格式选择框选项语言
        /// <summary>
        /// 修改格式选择框选项语言
        /// </summary>
        private void ChangeFormatCboBoxLanguage() {
            // Each child of the Format node must hold a Text element, shown in the list, and a
            // Format element, the pattern passed on as strFormat.
            XmlNodeList xnl = Tools.xmlLang.SelectSingleNode(
                "descendant::CountingUpPage")["Format"].ChildNodes;
            // The current index is saved because Items.Clear resets SelectedIndex to -1. This lets
            // a language switch keep the user's chosen format.
            int cboSelectIndex = this.comboBoxExFormat.SelectedIndex;
            this.comboBoxExFormat.Items.Clear();
            // If the language file lists no formats, the combo is left empty with no selection.
            if (xnl.Count > 0) {
                page_countTime.S_FormatCboItem item = new page_countTime.S_FormatCboItem();
                for (int i = 0; i < xnl.Count; i++) {
                    item.text = xnl[i]["Text"].InnerText;
                    item.format = xnl[i]["Format"].InnerText;
                    this.comboBoxExFormat.Items.Add(item);
                }
                // On the first fill nothing was selected (-1), so the first format becomes the
                // default. For example, -1 becomes 0, while an earlier choice of 2 stays 2.
                if (cboSelectIndex < 0) {
                    cboSelectIndex = 0;
                }
                // Restoring the saved index assumes the new list has at least as many entries as
                // before. Setting an index past the end of the list throws.
                this.comboBoxExFormat.SelectedIndex = cboSelectIndex;
            }
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing) {
            // The designer components container is disposed only on an explicit Dispose, not
            // during finalization.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The base class releases the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化界面控件
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(page_DownTime));
            this.attribute_panel = new PanelEx();
            this.panelEx1 = new PanelEx();
            this.groupPanel4 = new GroupPanel();
            this.bmpComboBoxFullColor = new BmpComboBox();
            this.bmpComboBoxDoubleColor = new BmpComboBox();
            this.bmpComboBoxSingleColor = new BmpComboBox();
            this.labelX12 = new LabelX();
            this.labelX11 = new LabelX();
            this.comboBoxExBorderSpeed = new ComboBoxEx();
            this.comboBoxExBorderPlayType = new ComboBoxEx();
            this.checkBoxXFullColor = new CheckBoxX();
            this.checkBoxXDoubleColor = new CheckBoxX();
            this.checkBoxXSingleColor = new CheckBoxX();
            this.chkBoxXEnabled = new CheckBoxX();
            this.groupPanel3 = new GroupPanel();
            this.numericUpDownFontsize = new NumericUpDown();
            this.colorPickerButtonSecond = new ColorPickerButton();
            this.colorPickerButtonMinute = new ColorPickerButton();
            this.colorPickerButtonHour = new ColorPickerButton();
            this.colorPickerButtonDay = new ColorPickerButton();
            this.checkBoxXShowSecond = new CheckBoxX();
            this.checkBoxXShowMinute = new CheckBoxX();
            this.checkBoxXShowHour = new CheckBoxX();
            this.checkBoxXShowDay = new CheckBoxX();
            this.comboBoxExFont = new ComboBoxEx();
            this.comboBoxExFormat = new ComboBoxEx();
            this.labelX6 = new LabelX();
            this.textBoxXContent = new TextBoxX();
            this.labelX5 = new LabelX();
            this.groupPanel2 = new GroupPanel();
            this.dateTimePickerTime = new DateTimePicker();
            this.dateTimePickerDate = new DateTimePicker();
            this.groupPanel1 = new GroupPanel();
            this.checkBoxXDoubleLine = new CheckBoxX();
            this.checkBoxXSingleLine = new CheckBoxX();
            this.expandableSplitter1 = new ExpandableSplitter();
            this.Pos_panel = new PanelEx();
            this.text_zoneName = new TextBoxX();
            this.labelX7 = new LabelX();
            this.numericUpDownHeight = new NumericUpDown();
            this.numericUpDownWidth = new NumericUpDown();
            this.numericUpDownY = new NumericUpDown();
            this.numericUpDownX = new NumericUpDown();
            this.labelX4 = new LabelX();
            this.labelX3 = new LabelX();
            this.labelX2 = new LabelX();
            this.labelX1 = new LabelX();
            this.labelX8 = new LabelX();
            this.attribute_panel.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontsize)).BeginInit();
            this.groupPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.Pos_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).BeginInit();
            this.SuspendLayout();
            // 
            // attribute_panel
            // 
            this.attribute_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.attribute_panel.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.attribute_panel.Controls.Add(this.panelEx1);
            this.attribute_panel.Controls.Add(this.expandableSplitter1);
            this.attribute_panel.Controls.Add(this.Pos_panel);
            this.attribute_panel.Dock = DockStyle.Fill;
            this.attribute_panel.Location = new System.Drawing.Point(0, 0);
            this.attribute_panel.Name = "attribute_panel";
            this.attribute_panel.Size = new System.Drawing.Size(1100, 234);
            this.attribute_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.attribute_panel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.attribute_panel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.attribute_panel.Style.Border = eBorderType.SingleLine;
            this.attribute_panel.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.attribute_panel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.attribute_panel.Style.GradientAngle = 90;
            this.attribute_panel.TabIndex = 1;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.groupPanel4);
            this.panelEx1.Controls.Add(this.groupPanel3);
            this.panelEx1.Controls.Add(this.groupPanel2);
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(149, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(951, 234);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 8;
            // 
            // groupPanel4
            // 
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.bmpComboBoxFullColor);
            this.groupPanel4.Controls.Add(this.bmpComboBoxDoubleColor);
            this.groupPanel4.Controls.Add(this.bmpComboBoxSingleColor);
            this.groupPanel4.Controls.Add(this.labelX12);
            this.groupPanel4.Controls.Add(this.labelX11);
            this.groupPanel4.Controls.Add(this.comboBoxExBorderSpeed);
            this.groupPanel4.Controls.Add(this.comboBoxExBorderPlayType);
            this.groupPanel4.Controls.Add(this.checkBoxXFullColor);
            this.groupPanel4.Controls.Add(this.checkBoxXDoubleColor);
            this.groupPanel4.Controls.Add(this.checkBoxXSingleColor);
            this.groupPanel4.Controls.Add(this.chkBoxXEnabled);
            this.groupPanel4.Dock = DockStyle.Left;
            this.groupPanel4.Location = new System.Drawing.Point(643, 0);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(265, 234);
            this.groupPanel4.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupPanel4.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel4.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = eCornerType.Rounded;
            this.groupPanel4.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel4.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel4.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel4.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel4.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel4.TabIndex = 14;
            this.groupPanel4.Text = "边框";
            // 
            // bmpComboBoxFullColor
            // 
            this.bmpComboBoxFullColor.DisableInternalDrawing = true;
            this.bmpComboBoxFullColor.DisplayMember = "Text";
            this.bmpComboBoxFullColor.DrawMode = DrawMode.OwnerDrawFixed;
            this.bmpComboBoxFullColor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.bmpComboBoxFullColor.FormattingEnabled = true;
            this.bmpComboBoxFullColor.ItemHeight = 15;
            this.bmpComboBoxFullColor.Location = new System.Drawing.Point(111, 98);
            this.bmpComboBoxFullColor.Name = "bmpComboBoxFullColor";
            this.bmpComboBoxFullColor.Size = new System.Drawing.Size(121, 21);
            this.bmpComboBoxFullColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.bmpComboBoxFullColor.TabIndex = 18;
            // 
            // bmpComboBoxDoubleColor
            // 
            this.bmpComboBoxDoubleColor.DisableInternalDrawing = true;
            this.bmpComboBoxDoubleColor.DisplayMember = "Text";
            this.bmpComboBoxDoubleColor.DrawMode = DrawMode.OwnerDrawFixed;
            this.bmpComboBoxDoubleColor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.bmpComboBoxDoubleColor.FormattingEnabled = true;
            this.bmpComboBoxDoubleColor.ItemHeight = 15;
            this.bmpComboBoxDoubleColor.Location = new System.Drawing.Point(111, 63);
            this.bmpComboBoxDoubleColor.Name = "bmpComboBoxDoubleColor";
            this.bmpComboBoxDoubleColor.Size = new System.Drawing.Size(121, 21);
            this.bmpComboBoxDoubleColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.bmpComboBoxDoubleColor.TabIndex = 17;
            // 
            // bmpComboBoxSingleColor
            // 
            this.bmpComboBoxSingleColor.DisableInternalDrawing = true;
            this.bmpComboBoxSingleColor.DisplayMember = "Text";
            this.bmpComboBoxSingleColor.DrawMode = DrawMode.OwnerDrawFixed;
            this.bmpComboBoxSingleColor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.bmpComboBoxSingleColor.FormattingEnabled = true;
            this.bmpComboBoxSingleColor.ItemHeight = 15;
            this.bmpComboBoxSingleColor.Location = new System.Drawing.Point(111, 28);
            this.bmpComboBoxSingleColor.Name = "bmpComboBoxSingleColor";
            this.bmpComboBoxSingleColor.Size = new System.Drawing.Size(121, 21);
            this.bmpComboBoxSingleColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.bmpComboBoxSingleColor.TabIndex = 16;
            // 
            // labelX12
            // 
            this.labelX12.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(7, 168);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(95, 19);
            this.labelX12.TabIndex = 15;
            this.labelX12.Text = "播放速度：";
            this.labelX12.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX11
            // 
            this.labelX11.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(7, 134);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(95, 19);
            this.labelX11.TabIndex = 14;
            this.labelX11.Text = "播放方式：";
            this.labelX11.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxExBorderSpeed
            // 
            this.comboBoxExBorderSpeed.DisplayMember = "Text";
            this.comboBoxExBorderSpeed.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxExBorderSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxExBorderSpeed.FormattingEnabled = true;
            this.comboBoxExBorderSpeed.ItemHeight = 15;
            this.comboBoxExBorderSpeed.Location = new System.Drawing.Point(111, 168);
            this.comboBoxExBorderSpeed.Name = "comboBoxExBorderSpeed";
            this.comboBoxExBorderSpeed.Size = new System.Drawing.Size(121, 21);
            this.comboBoxExBorderSpeed.Style = eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExBorderSpeed.TabIndex = 13;
            // 
            // comboBoxExBorderPlayType
            // 
            this.comboBoxExBorderPlayType.DisplayMember = "Text";
            this.comboBoxExBorderPlayType.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxExBorderPlayType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxExBorderPlayType.FormattingEnabled = true;
            this.comboBoxExBorderPlayType.ItemHeight = 15;
            this.comboBoxExBorderPlayType.Location = new System.Drawing.Point(111, 133);
            this.comboBoxExBorderPlayType.Name = "comboBoxExBorderPlayType";
            this.comboBoxExBorderPlayType.Size = new System.Drawing.Size(121, 21);
            this.comboBoxExBorderPlayType.Style = eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExBorderPlayType.TabIndex = 10;
            // 
            // checkBoxXFullColor
            // 
            this.checkBoxXFullColor.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxXFullColor.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxXFullColor.Location = new System.Drawing.Point(7, 101);
            this.checkBoxXFullColor.Name = "checkBoxXFullColor";
            this.checkBoxXFullColor.RightToLeft = RightToLeft.Yes;
            this.checkBoxXFullColor.Size = new System.Drawing.Size(95, 15);
            this.checkBoxXFullColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXFullColor.TabIndex = 6;
            this.checkBoxXFullColor.Text = "七彩";
            // 
            // checkBoxXDoubleColor
            // 
            this.checkBoxXDoubleColor.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxXDoubleColor.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxXDoubleColor.Location = new System.Drawing.Point(7, 66);
            this.checkBoxXDoubleColor.Name = "checkBoxXDoubleColor";
            this.checkBoxXDoubleColor.RightToLeft = RightToLeft.Yes;
            this.checkBoxXDoubleColor.Size = new System.Drawing.Size(95, 15);
            this.checkBoxXDoubleColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXDoubleColor.TabIndex = 7;
            this.checkBoxXDoubleColor.Text = "双色";
            // 
            // checkBoxXSingleColor
            // 
            this.checkBoxXSingleColor.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxXSingleColor.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxXSingleColor.Location = new System.Drawing.Point(7, 31);
            this.checkBoxXSingleColor.Name = "checkBoxXSingleColor";
            this.checkBoxXSingleColor.RightToLeft = RightToLeft.Yes;
            this.checkBoxXSingleColor.Size = new System.Drawing.Size(95, 15);
            this.checkBoxXSingleColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXSingleColor.TabIndex = 8;
            this.checkBoxXSingleColor.Text = "单色";
            // 
            // chkBoxXEnabled
            // 
            this.chkBoxXEnabled.BackgroundStyle.CornerType = eCornerType.Square;
            this.chkBoxXEnabled.Location = new System.Drawing.Point(6, 3);
            this.chkBoxXEnabled.Name = "chkBoxXEnabled";
            this.chkBoxXEnabled.RightToLeft = RightToLeft.Yes;
            this.chkBoxXEnabled.Size = new System.Drawing.Size(94, 20);
            this.chkBoxXEnabled.Style = eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxXEnabled.TabIndex = 5;
            this.chkBoxXEnabled.Text = "分区边框";
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.labelX8);
            this.groupPanel3.Controls.Add(this.numericUpDownFontsize);
            this.groupPanel3.Controls.Add(this.colorPickerButtonSecond);
            this.groupPanel3.Controls.Add(this.colorPickerButtonMinute);
            this.groupPanel3.Controls.Add(this.colorPickerButtonHour);
            this.groupPanel3.Controls.Add(this.colorPickerButtonDay);
            this.groupPanel3.Controls.Add(this.checkBoxXShowSecond);
            this.groupPanel3.Controls.Add(this.checkBoxXShowMinute);
            this.groupPanel3.Controls.Add(this.checkBoxXShowHour);
            this.groupPanel3.Controls.Add(this.checkBoxXShowDay);
            this.groupPanel3.Controls.Add(this.comboBoxExFont);
            this.groupPanel3.Controls.Add(this.comboBoxExFormat);
            this.groupPanel3.Controls.Add(this.labelX6);
            this.groupPanel3.Controls.Add(this.textBoxXContent);
            this.groupPanel3.Controls.Add(this.labelX5);
            this.groupPanel3.Dock = DockStyle.Left;
            this.groupPanel3.Location = new System.Drawing.Point(309, 0);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(334, 234);
            this.groupPanel3.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel3.TabIndex = 2;
            this.groupPanel3.Text = "显示内容";
            // 
            // numericUpDownFontsize
            // 
            this.numericUpDownFontsize.Location = new System.Drawing.Point(122, 152);
            this.numericUpDownFontsize.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numericUpDownFontsize.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDownFontsize.Name = "numericUpDownFontsize";
            this.numericUpDownFontsize.Size = new System.Drawing.Size(71, 21);
            this.numericUpDownFontsize.TabIndex = 20;
            this.numericUpDownFontsize.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // colorPickerButtonSecond
            // 
            this.colorPickerButtonSecond.AccessibleRole = AccessibleRole.PushButton;
            this.colorPickerButtonSecond.ColorTable = eButtonColor.OrangeWithBackground;
            this.colorPickerButtonSecond.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonSecond.Image")));
            this.colorPickerButtonSecond.Location = new System.Drawing.Point(281, 156);
            this.colorPickerButtonSecond.Name = "colorPickerButtonSecond";
            this.colorPickerButtonSecond.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButtonSecond.Size = new System.Drawing.Size(31, 20);
            this.colorPickerButtonSecond.Style = eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerButtonSecond.TabIndex = 17;
            // 
            // colorPickerButtonMinute
            // 
            this.colorPickerButtonMinute.AccessibleRole = AccessibleRole.PushButton;
            this.colorPickerButtonMinute.ColorTable = eButtonColor.OrangeWithBackground;
            this.colorPickerButtonMinute.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonMinute.Image")));
            this.colorPickerButtonMinute.Location = new System.Drawing.Point(281, 107);
            this.colorPickerButtonMinute.Name = "colorPickerButtonMinute";
            this.colorPickerButtonMinute.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButtonMinute.Size = new System.Drawing.Size(31, 20);
            this.colorPickerButtonMinute.Style = eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerButtonMinute.TabIndex = 16;
            // 
            // colorPickerButtonHour
            // 
            this.colorPickerButtonHour.AccessibleRole = AccessibleRole.PushButton;
            this.colorPickerButtonHour.ColorTable = eButtonColor.OrangeWithBackground;
            this.colorPickerButtonHour.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonHour.Image")));
            this.colorPickerButtonHour.Location = new System.Drawing.Point(281, 58);
            this.colorPickerButtonHour.Name = "colorPickerButtonHour";
            this.colorPickerButtonHour.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButtonHour.Size = new System.Drawing.Size(31, 20);
            this.colorPickerButtonHour.Style = eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerButtonHour.TabIndex = 19;
            // 
            // colorPickerButtonDay
            // 
            this.colorPickerButtonDay.AccessibleRole = AccessibleRole.PushButton;
            this.colorPickerButtonDay.ColorTable = eButtonColor.OrangeWithBackground;
            this.colorPickerButtonDay.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonDay.Image")));
            this.colorPickerButtonDay.Location = new System.Drawing.Point(281, 9);
            this.colorPickerButtonDay.Name = "colorPickerButtonDay";
            this.colorPickerButtonDay.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButtonDay.Size = new System.Drawing.Size(31, 20);
            this.colorPickerButtonDay.Style = eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerButtonDay.TabIndex = 18;
            // 
            // checkBoxXShowSecond
            // 
            this.checkBoxXShowSecond.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxXShowSecond.CheckBoxPosition = eCheckBoxPosition.Right;
            this.checkBoxXShowSecond.Location = new System.Drawing.Point(216, 159);
            this.checkBoxXShowSecond.Name = "checkBoxXShowSecond";
            this.checkBoxXShowSecond.Size = new System.Drawing.Size(61, 15);
            this.checkBoxXShowSecond.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXShowSecond.TabIndex = 14;
            this.checkBoxXShowSecond.Text = "秒";
            // 
            // checkBoxXShowMinute
            // 
            this.checkBoxXShowMinute.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxXShowMinute.CheckBoxPosition = eCheckBoxPosition.Right;
            this.checkBoxXShowMinute.Location = new System.Drawing.Point(216, 110);
            this.checkBoxXShowMinute.Name = "checkBoxXShowMinute";
            this.checkBoxXShowMinute.Size = new System.Drawing.Size(61, 15);
            this.checkBoxXShowMinute.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXShowMinute.TabIndex = 15;
            this.checkBoxXShowMinute.Text = "分";
            // 
            // checkBoxXShowHour
            // 
            this.checkBoxXShowHour.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxXShowHour.CheckBoxPosition = eCheckBoxPosition.Right;
            this.checkBoxXShowHour.Location = new System.Drawing.Point(216, 61);
            this.checkBoxXShowHour.Name = "checkBoxXShowHour";
            this.checkBoxXShowHour.Size = new System.Drawing.Size(61, 15);
            this.checkBoxXShowHour.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXShowHour.TabIndex = 13;
            this.checkBoxXShowHour.Text = "时";
            // 
            // checkBoxXShowDay
            // 
            this.checkBoxXShowDay.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxXShowDay.CheckBoxPosition = eCheckBoxPosition.Right;
            this.checkBoxXShowDay.Location = new System.Drawing.Point(216, 12);
            this.checkBoxXShowDay.Name = "checkBoxXShowDay";
            this.checkBoxXShowDay.Size = new System.Drawing.Size(61, 15);
            this.checkBoxXShowDay.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXShowDay.TabIndex = 12;
            this.checkBoxXShowDay.Text = "天";
            // 
            // comboBoxExFont
            // 
            this.comboBoxExFont.DisplayMember = "Text";
            this.comboBoxExFont.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxExFont.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxExFont.DropDownWidth = 201;
            this.comboBoxExFont.FormattingEnabled = true;
            this.comboBoxExFont.ItemHeight = 15;
            this.comboBoxExFont.Location = new System.Drawing.Point(15, 153);
            this.comboBoxExFont.Name = "comboBoxExFont";
            this.comboBoxExFont.Size = new System.Drawing.Size(101, 21);
            this.comboBoxExFont.Style = eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExFont.TabIndex = 11;
            // 
            // comboBoxExFormat
            // 
            this.comboBoxExFormat.DisplayMember = "Text";
            this.comboBoxExFormat.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxExFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxExFormat.FormattingEnabled = true;
            this.comboBoxExFormat.ItemHeight = 15;
            this.comboBoxExFormat.Location = new System.Drawing.Point(15, 96);
            this.comboBoxExFormat.Name = "comboBoxExFormat";
            this.comboBoxExFormat.Size = new System.Drawing.Size(147, 21);
            this.comboBoxExFormat.Style = eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExFormat.TabIndex = 11;
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(15, 78);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(164, 16);
            this.labelX6.TabIndex = 10;
            this.labelX6.Text = "显示格式：";
            // 
            // textBoxXContent
            // 
            this.textBoxXContent.Border.Class = "TextBoxBorder";
            this.textBoxXContent.Border.CornerType = eCornerType.Square;
            this.textBoxXContent.Location = new System.Drawing.Point(15, 40);
            this.textBoxXContent.Name = "textBoxXContent";
            this.textBoxXContent.Size = new System.Drawing.Size(147, 21);
            this.textBoxXContent.TabIndex = 8;
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(15, 17);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(164, 18);
            this.labelX5.TabIndex = 7;
            this.labelX5.Text = "提示内容：";
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.dateTimePickerTime);
            this.groupPanel2.Controls.Add(this.dateTimePickerDate);
            this.groupPanel2.Dock = DockStyle.Left;
            this.groupPanel2.Location = new System.Drawing.Point(139, 0);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(170, 234);
            this.groupPanel2.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel2.TabIndex = 1;
            this.groupPanel2.Text = "终止时间";
            // 
            // dateTimePickerTime
            // 
            this.dateTimePickerTime.Format = DateTimePickerFormat.Time;
            this.dateTimePickerTime.Location = new System.Drawing.Point(9, 107);
            this.dateTimePickerTime.Name = "dateTimePickerTime";
            this.dateTimePickerTime.ShowUpDown = true;
            this.dateTimePickerTime.Size = new System.Drawing.Size(148, 21);
            this.dateTimePickerTime.TabIndex = 1;
            // 
            // dateTimePickerDate
            // 
            this.dateTimePickerDate.Location = new System.Drawing.Point(9, 41);
            this.dateTimePickerDate.Name = "dateTimePickerDate";
            this.dateTimePickerDate.ShowUpDown = true;
            this.dateTimePickerDate.Size = new System.Drawing.Size(148, 21);
            this.dateTimePickerDate.TabIndex = 0;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.checkBoxXDoubleLine);
            this.groupPanel1.Controls.Add(this.checkBoxXSingleLine);
            this.groupPanel1.Dock = DockStyle.Left;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(139, 234);
            this.groupPanel1.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "显示方式";
            // 
            // checkBoxXDoubleLine
            // 
            this.checkBoxXDoubleLine.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxXDoubleLine.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxXDoubleLine.Location = new System.Drawing.Point(17, 108);
            this.checkBoxXDoubleLine.Name = "checkBoxXDoubleLine";
            this.checkBoxXDoubleLine.Size = new System.Drawing.Size(100, 18);
            this.checkBoxXDoubleLine.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXDoubleLine.TabIndex = 0;
            this.checkBoxXDoubleLine.Text = "双行显示";
            // 
            // checkBoxXSingleLine
            // 
            this.checkBoxXSingleLine.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxXSingleLine.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxXSingleLine.Checked = true;
            this.checkBoxXSingleLine.CheckState = CheckState.Checked;
            this.checkBoxXSingleLine.CheckValue = "Y";
            this.checkBoxXSingleLine.Location = new System.Drawing.Point(17, 42);
            this.checkBoxXSingleLine.Name = "checkBoxXSingleLine";
            this.checkBoxXSingleLine.Size = new System.Drawing.Size(100, 18);
            this.checkBoxXSingleLine.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXSingleLine.TabIndex = 0;
            this.checkBoxXSingleLine.Text = "单行显示";
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter1.BackColor2SchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandableControl = this.Pos_panel;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter1.ExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(31, 57, 120);
            this.expandableSplitter1.ExpandLineColorSchemePart = eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(31, 57, 120);
            this.expandableSplitter1.GripDarkColorSchemePart = eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(220, 232, 246);
            this.expandableSplitter1.GripLightColorSchemePart = eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(246, 200, 103);
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(254, 226, 135);
            this.expandableSplitter1.HotBackColor2SchemePart = eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = eColorSchemePart.ItemCheckedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter1.HotExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(31, 57, 120);
            this.expandableSplitter1.HotExpandLineColorSchemePart = eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(93, 108, 122);
            this.expandableSplitter1.HotGripDarkColorSchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(220, 232, 246);
            this.expandableSplitter1.HotGripLightColorSchemePart = eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(143, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(6, 234);
            this.expandableSplitter1.Style = eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 7;
            this.expandableSplitter1.TabStop = false;
            // 
            // Pos_panel
            // 
            this.Pos_panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.Pos_panel.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.Pos_panel.Controls.Add(this.text_zoneName);
            this.Pos_panel.Controls.Add(this.labelX7);
            this.Pos_panel.Controls.Add(this.numericUpDownHeight);
            this.Pos_panel.Controls.Add(this.numericUpDownWidth);
            this.Pos_panel.Controls.Add(this.numericUpDownY);
            this.Pos_panel.Controls.Add(this.numericUpDownX);
            this.Pos_panel.Controls.Add(this.labelX4);
            this.Pos_panel.Controls.Add(this.labelX3);
            this.Pos_panel.Controls.Add(this.labelX2);
            this.Pos_panel.Controls.Add(this.labelX1);
            this.Pos_panel.Dock = DockStyle.Left;
            this.Pos_panel.Location = new System.Drawing.Point(0, 0);
            this.Pos_panel.Name = "Pos_panel";
            this.Pos_panel.Size = new System.Drawing.Size(143, 234);
            this.Pos_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.Pos_panel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.Pos_panel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.Pos_panel.Style.Border = eBorderType.SingleLine;
            this.Pos_panel.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.Pos_panel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.Pos_panel.Style.GradientAngle = 90;
            this.Pos_panel.TabIndex = 6;
            // 
            // text_zoneName
            // 
            this.text_zoneName.Border.Class = "TextBoxBorder";
            this.text_zoneName.Border.CornerType = eCornerType.Square;
            this.text_zoneName.Enabled = false;
            this.text_zoneName.Location = new System.Drawing.Point(18, 29);
            this.text_zoneName.Name = "text_zoneName";
            this.text_zoneName.Size = new System.Drawing.Size(74, 21);
            this.text_zoneName.TabIndex = 3;
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(3, 3);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(75, 23);
            this.labelX7.TabIndex = 2;
            this.labelX7.Text = "名称：";
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.Location = new System.Drawing.Point(18, 177);
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new System.Drawing.Size(74, 21);
            this.numericUpDownHeight.TabIndex = 1;
            // 
            // numericUpDownWidth
            // 
            this.numericUpDownWidth.Location = new System.Drawing.Point(18, 138);
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new System.Drawing.Size(74, 21);
            this.numericUpDownWidth.TabIndex = 1;
            // 
            // numericUpDownY
            // 
            this.numericUpDownY.Location = new System.Drawing.Point(18, 101);
            this.numericUpDownY.Name = "numericUpDownY";
            this.numericUpDownY.Size = new System.Drawing.Size(74, 21);
            this.numericUpDownY.TabIndex = 1;
            // 
            // numericUpDownX
            // 
            this.numericUpDownX.Location = new System.Drawing.Point(18, 64);
            this.numericUpDownX.Name = "numericUpDownX";
            this.numericUpDownX.Size = new System.Drawing.Size(74, 21);
            this.numericUpDownX.TabIndex = 1;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(0, 160);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(51, 18);
            this.labelX4.TabIndex = 0;
            this.labelX4.Text = "高：";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(3, 119);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(51, 18);
            this.labelX3.TabIndex = 0;
            this.labelX3.Text = "宽：";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(3, 87);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(32, 18);
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "Y：";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(3, 50);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(32, 18);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "X：";
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(15, 130);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(164, 23);
            this.labelX8.TabIndex = 21;
            this.labelX8.Text = "labelX8";
            // 
            // page_DownTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.attribute_panel);
            this.Name = "page_DownTime";
            this.Size = new System.Drawing.Size(1100, 234);
            this.attribute_panel.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontsize)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.Pos_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
