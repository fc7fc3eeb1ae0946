/*
 * A WinForms property page for one counting-up zone. ReceiveObj takes the zone and copies its
 * UIPm, colours, name and border settings into the controls, with events switched off so that this
 * load is not read back as an edit. After InitCtrls has wired the handlers, edits in the position
 * boxes go to MainTools and back into the zone. Edits to other controls in panelEx1 go either to
 * the zone's BorderObj or into a freshly built CountingPartition.UIParam, followed by a redraw.
 * Every handler does nothing until a zone has been received and while eventSwitch is disabled.
 * Captions and format choices come from the Tools.xmlLang language document.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using LEDEntity;
using LEDTools;
using LEDTypes;
using System.Xml;

namespace LED
{
    public class page_countTime : UserControl,IReceiveObj,ILanguage
    {
        /// <summary>
        /// Item stored in comboBoxExFormat; ToString returns text, so the combo shows the localized
        /// caption while format carries the string copied into UIParam.strFormat.
        /// </summary>
        public struct S_FormatCboItem
        {
            public string text;
            public string format;

            public override string ToString()
            {
                return text;
            }
        };

        /// <summary>
        /// Every handler tests eventSwitch.eventFlag.flag; DisableEvent/RecoverEvent bracket
        /// programmatic control updates so that they are not treated as user edits.
        /// </summary>
        private EventSwitch eventSwitch = new EventSwitch();
        /// <summary>
        /// Null until ReceiveObj; the "as" cast also leaves it null when the received object is not
        /// a Zone_CountingUp, and then the handlers skip all work.
        /// </summary>
        private Zone_CountingUp countingUp;

        public BmpComboBox CboSingleColor
        {
            get{return bmpComboBoxSingleColor;}
        }
        public BmpComboBox CboDoubleColor
        {
            get{return bmpComboBoxDoubleColor;}
        }
        public BmpComboBox CboFullColor
        {
            get{return bmpComboBoxFullColor;}
        }
        public ComboBoxEx CboBorderPlayType
        {
            get{return comboBoxExBorderPlayType;}
        }

        public ComboBoxEx CboBorderPlaySpeed
        {
            get{return comboBoxExBorderSpeed;}
        }

        /// <summary>
        /// Replaces the flag object that the handlers test, so the caller controls when this page's
        /// handlers are active.
        /// </summary>
        public EventEnabledFlag EventFlag
        {
            set{eventSwitch.eventFlag = value;}
        }

        /// <summary>
        /// Order is fixed: enable box, single/double/full colour options, their three bitmap
        /// combos, play type, then speed; anything indexing the array relies on these positions.
        /// </summary>
        public Control[] GetBorderCtrls()
        {
            Control[] ctrlAry = new Control[9];
            ctrlAry[0] = this.chkBoxXEnabled;
            ctrlAry[1] = this.checkBoxXSingleColor;
            ctrlAry[2] = this.checkBoxXDoubleColor;
            ctrlAry[3] = this.checkBoxXFullColor;
            ctrlAry[4] = this.bmpComboBoxSingleColor;
            ctrlAry[5] = this.bmpComboBoxDoubleColor;
            ctrlAry[6] = this.bmpComboBoxFullColor;
            ctrlAry[7] = this.comboBoxExBorderPlayType;
            ctrlAry[8] = this.comboBoxExBorderSpeed;
            return ctrlAry;
        }

        public page_countTime()
        {
            InitializeComponent();
        }

        #region 权限代码
        #region ILanguage 成员

        /// <summary>
        /// Labels are set before events are disabled; the name box and the rebuilt combo boxes
        /// change while the switch is off, so clearing and refilling them cannot reach
        /// SubControlsEventHandler as an edit.
        /// </summary>
        public void ChangeLanguage()
        {
            ChangeLabelLanguage();
            this.eventSwitch.DisableEvent();
            this.text_zoneName.Font = Tools.GetControlFontByLanguage(this.text_zoneName.Font.Size);
            this.UpdateNameTextBox();
		    ChangeFormatCboBoxLanguage();	
		    Tools.ChangePartitionBorderPlaySpeedCboLanguage(comboBoxExBorderSpeed);
		    Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(comboBoxExBorderPlayType);
            this.eventSwitch.RecoverEvent();
        }

        // 更新分区的位置和尺寸到文本框中显示
        public void UpdateCountingUpPosAndSizeToTextBox(int x, int y, int width, int height)
        {
            this.numericUpDownX.Text = x.ToString();
            this.numericUpDownY.Text = y.ToString();
            this.numericUpDownWidth.Text = width.ToString();
            this.numericUpDownHeight.Text = height.ToString();
        }
        #endregion

        #region IReceiveObj 成员

        /// <summary>
        /// Color pickers are initialized before values are copied, and both happen with events off;
        /// a null or wrong-typed obj makes ChangeColor throw because countingUp is then null.
        /// </summary>
        public void ReceiveObj(object obj)
        {
            this.countingUp = obj as Zone_CountingUp;
            this.eventSwitch.DisableEvent();
            this.ChangeColor();
            this.UpdateObjParamToControls();
            this.eventSwitch.RecoverEvent();
        }

        /// <summary>
        /// The zone's CurrentColor is applied to all four day/hour/minute/second pickers alike;
        /// countingUp must already be set.
        /// </summary>
        public void ChangeColor()
        {
            Tools.InitColorPickButton(this.countingUp.CurrentColor, this.colorPickerButtonDay);
            Tools.InitColorPickButton(this.countingUp.CurrentColor, this.colorPickerButtonHour);
            Tools.InitColorPickButton(this.countingUp.CurrentColor, this.colorPickerButtonMinute);
            Tools.InitColorPickButton(this.countingUp.CurrentColor, this.colorPickerButtonSecond);
        }

        #endregion

        // 将计时分区的参数更新到界面控件中
        public void UpdateObjParamToControls()
        {
            this.UpdateNameTextBox();
            this.countingUp.UpdatePosAndSizeToTextBox();
            this.countingUp.BorderObj.UpdateUIParamToControls();

            this.colorPickerButtonDay.SelectedColor = this.countingUp.UIPm.dayColor;
            this.colorPickerButtonHour.SelectedColor = this.countingUp.UIPm.hourColor;
            this.colorPickerButtonMinute.SelectedColor = this.countingUp.UIPm.minuteColor;
            this.colorPickerButtonSecond.SelectedColor = this.countingUp.UIPm.secondColor;
            this.dateTimePickerDate.Value = this.countingUp.UIPm.time;
            this.dateTimePickerTime.Value = this.countingUp.UIPm.time;
            this.checkBoxXShowDay.Checked = this.countingUp.UIPm.showDay;
            this.checkBoxXShowHour.Checked = this.countingUp.UIPm.showHour;
            this.checkBoxXShowMinute.Checked = this.countingUp.UIPm.showMinute;
            this.checkBoxXShowSecond.Checked = this.countingUp.UIPm.showSecond;

            this.textBoxXContent.Text = this.countingUp.UIPm.content;
			this.comboBoxExFont.Text = this.countingUp.UIPm.fontName;
            this.numericUpDownFontsize.Value = this.countingUp.UIPm.fontSize;
			this.numericUpDownFontsize.Text = this.countingUp.UIPm.fontSize.ToString();
            this.comboBoxExFormat.SelectedIndex = this.countingUp.UIPm.formatIndex;

            // Only the matching option is set to true; any mode other than SingleLine selects the
            // double-line box.
            if (this.countingUp.UIPm.lineMode == CountingPartition.LineMode.SingleLine)
                this.checkBoxXSingleLine.Checked = true;
            else
                this.checkBoxXDoubleLine.Checked = true;
        }

        // 初始化控件
        public void InitCtrls()
        {
            // Raises the upper bound so that large coordinates are not clamped; the lower bound
            // stays at the control's default.
            this.numericUpDownX.Maximum = int.MaxValue;
            this.numericUpDownY.Maximum = int.MaxValue;
            this.numericUpDownWidth.Maximum = int.MaxValue;
            this.numericUpDownHeight.Maximum = int.MaxValue;

            this.ChangeFormatCboBoxLanguage();
            // 初始化字体下拉框
            Tools.InitFontComboBox(this.comboBoxExFont);
		    Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(comboBoxExBorderPlayType);
		    Tools.ChangePartitionBorderPlaySpeedCboLanguage(comboBoxExBorderSpeed);
            // 添加子控件事件处理函数
            Tools.AddSubControlsEventHandler(this.panelEx1, new EventHandler(SubControlsEventHandler));
            this.numericUpDownX.TextChanged += new EventHandler(XTextChanged);
            this.numericUpDownY.TextChanged += new EventHandler(YTextChanged);
            this.numericUpDownWidth.TextChanged += new EventHandler(WidthTextChanged);
            this.numericUpDownHeight.TextChanged += new EventHandler(HeightTextChanged);
        }
        #endregion

        // 更新分区节点的名称
        void UpdateNameTextBox()
        {
            // Leaves the box unchanged when no zone or tree node is attached, so calling it before
            // ReceiveObj is harmless.
            if ((this.countingUp != null) && (this.countingUp.Node != null))
                this.text_zoneName.Text = this.countingUp.Node.Text;
        }

        private void XTextChanged(object sender,EventArgs e)
        {
            if ((this.countingUp != null) && this.eventSwitch.eventFlag.flag)
            {
                // The zone's tree node must have a parent whose Tag holds a LedProgram, or this
                // cast throws.
                LedProgram program = (LedProgram)this.countingUp.Node.Parent.Tag;
                MainTools.PartitionXTextChanged(this.countingUp.DisplayCtrl,
                    program, this.numericUpDownX);
                // Position edits store the new values with UpdatePosAndSizeParam, while size edits
                // below go through ClientChange instead.
                this.countingUp.UpdatePosAndSizeParam();
            }
        }

        private void YTextChanged(object sender,EventArgs e)
        {
            if ((this.countingUp != null) && this.eventSwitch.eventFlag.flag)
            {
                LedProgram program = (LedProgram)this.countingUp.Node.Parent.Tag;
                MainTools.PartitionYTextChanged(this.countingUp.DisplayCtrl,
                    program, this.numericUpDownY);
                this.countingUp.UpdatePosAndSizeParam();
            }
        }

        private void WidthTextChanged(object sender,EventArgs e)
        {
            if ((this.countingUp != null) && this.eventSwitch.eventFlag.flag)
            {
                LedProgram program = (LedProgram)this.countingUp.Node.Parent.Tag;
                // The width change is passed along with the current X value, and the height change
                // below with the current Y value, so each resize uses the matching position.
                MainTools.PartitionWidthTextChanged(this.countingUp.DisplayCtrl,
                    program, this.numericUpDownWidth, (int)this.numericUpDownX.Value);
                this.countingUp.ClientChange(null,null);
            }
        }

        private void HeightTextChanged(object sender,EventArgs e)
        {
            if ((this.countingUp != null) && this.eventSwitch.eventFlag.flag)
            {
                LedProgram program = (LedProgram)this.countingUp.Node.Parent.Tag;
                MainTools.PartitionHeightTextChanged(this.countingUp.DisplayCtrl,
                    program, this.numericUpDownHeight, (int)this.numericUpDownY.Value);
                this.countingUp.ClientChange(null,null);
            }
        }

        #region 私有函数
        // 子控件事件处理函数
        void SubControlsEventHandler(object sender, EventArgs e)
        {
            if ((this.countingUp != null) && this.eventSwitch.eventFlag.flag)
            {
                // Only controls whose immediate parent is groupPanel4 count as border controls; a
                // control nested one level deeper would fall through to CountingEventProc.
                Control parentCtrl = (sender as Control).Parent;
                
                if (parentCtrl == this.groupPanel4)
                    BorderCtrlsEventProc(sender); // 边框的处理函数
                else
                    this.CountingEventProc(); // 计时计数分区的处理函数
            }
        }

        void ChangeLabelLanguage()
        {
            string nodeName = "CountingUpPage";
            string childName = "Labels";
            // Each caption is the text of Form1Str → CountingUpPage → Labels → key in the language
            // document; a missing element yields a null node and a NullReferenceException.
            this.labelX7.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName][childName]["zoneName"].InnerText;
            this.labelX8.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName][childName]["Font"].InnerText;
            this.labelX3.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName][childName]["Width"].InnerText;
            this.labelX4.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName][childName]["Height"].InnerText;
            this.groupPanel1.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName][childName]["LineMode"].InnerText;
            this.checkBoxXSingleLine.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName][childName]["SingleLine"].InnerText;
            this.checkBoxXDoubleLine.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName][childName]["DoubleLine"].InnerText;
            this.groupPanel2.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName][childName]["StartTime"].InnerText;
            this.groupPanel3.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName][childName]["Format"].InnerText;
            // Drops the last character of the group caption, for example "Format:" becomes
            // "Format"; labelX6 reads the same key and keeps it whole. An empty caption would make
            // Substring throw.
            this.groupPanel3.Text = this.groupPanel3.Text.Substring(0,this.groupPanel3.Text.Length-1);
            this.labelX5.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName][childName]["Content"].InnerText;
            this.labelX6.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName][childName]["Format"].InnerText;
            this.checkBoxXShowDay.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName][childName]["Day"].InnerText;
            this.checkBoxXShowHour.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName][childName]["Hour"].InnerText;
            this.checkBoxXShowMinute.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName][childName]["Minute"].InnerText;
            this.checkBoxXShowSecond.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName][childName]["Second"].InnerText;
			
			// Border captions sit directly under BorderLabels, without a Labels level; the group
			// title and the enable box share the "Border" key.
			nodeName = "BorderLabels";
			this.groupPanel4.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName]["Border"].InnerText;
			this.chkBoxXEnabled.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName]["Border"].InnerText;
			this.checkBoxXSingleColor.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName]["SingleColor"].InnerText;
			this.checkBoxXDoubleColor.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName]["Bicolor"].InnerText;
			this.checkBoxXFullColor.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName]["Ternarycolor"].InnerText;
			this.labelX11.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName]["BorderPlayType"].InnerText;
			this.labelX12.Text = Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.Form1Str)[nodeName]["BorderPlaySpeed"].InnerText;
            
        }

        // 边框属性页中的控件事件处理函数集合
        void BorderCtrlsEventProc(object sender)
        {
            // Order matters: the border object first applies the change from the sender, then
            // reads back its full parameters from the controls, and only then is the zone told to
            // refresh.
            this.countingUp.BorderObj.BorderCtrlsEventProc(sender);
            this.countingUp.BorderObj.RetrieveBorderUIParam();
            this.countingUp.ClientChange(null, null);
        }

        // 计时计数分区属性页中的控件事件处理函数集合
        void CountingEventProc()
        {
            // UIParam is rebuilt from scratch, so every field of UIPm is replaced on each edit;
            // contentColor is always Red, whatever the zone held before.
            CountingPartition.UIParam uiParam = new CountingPartition.UIParam();

            uiParam.content = this.textBoxXContent.Text;
            uiParam.contentColor = Color.Red;
            uiParam.dayColor = this.colorPickerButtonDay.SelectedColor;
            uiParam.hourColor = this.colorPickerButtonHour.SelectedColor;
            uiParam.minuteColor = this.colorPickerButtonMinute.SelectedColor;
            uiParam.secondColor = this.colorPickerButtonSecond.SelectedColor;

            uiParam.showDay = this.checkBoxXShowDay.Checked;
            uiParam.showHour = this.checkBoxXShowHour.Checked;
            uiParam.showMinute = this.checkBoxXShowMinute.Checked;
            uiParam.showSecond = this.checkBoxXShowSecond.Checked;
            uiParam.fontName = this.comboBoxExFont.Text;
            uiParam.fontSize = (int)this.numericUpDownFontsize.Value;
            // A new Font is created on every edit from the current combo text and the size
            // truncated to int.
            uiParam.font = new Font(this.comboBoxExFont.Text, (int)this.numericUpDownFontsize.Value);

            if (this.checkBoxXSingleLine.Checked)
                uiParam.lineMode = CountingPartition.LineMode.SingleLine;
            else
                uiParam.lineMode = CountingPartition.LineMode.DoubleLine;

            // Combines the date part of one picker with the time of day of the other, e.g. a date
            // at midnight plus 08:30:15 gives that day at 08:30:15.
            uiParam.time = this.dateTimePickerDate.Value.Date + this.dateTimePickerTime.Value.TimeOfDay;
            uiParam.formatIndex = this.comboBoxExFormat.SelectedIndex;
            // Unboxes the selected item, so the format combo must have a selection; with no item
            // selected this throws.
            uiParam.strFormat = ((S_FormatCboItem)this.comboBoxExFormat.SelectedItem).format;
            this.countingUp.UIPm = uiParam;
            this.countingUp.Redraw();
        }

        /// <summary>
        /// 根据语言修改时间格式下拉框的内容
        /// </summary>
        void ChangeFormatCboBoxLanguage()
        {
            // Reads the first CountingUpPage element anywhere in the document, not under Form1Str
            // as ChangeLabelLanguage does; each child must have Text and Format elements.
            XmlNodeList nodeList = Tools.xmlLang.SelectSingleNode("descendant::CountingUpPage")
                                            ["Format"].ChildNodes;
            // The previous selection index is kept across the rebuild, so every language must list
            // at least as many formats as the old index requires, or setting it back throws.
            int index = this.comboBoxExFormat.SelectedIndex;
            this.comboBoxExFormat.Items.Clear();
            // With no format nodes the combo is left empty and unselected, which CountingEventProc
            // cannot handle.
            if (nodeList.Count > 0)
            {
                S_FormatCboItem item = new S_FormatCboItem();
                for (int i = 0; i < nodeList.Count; i++)
                {
                    item.text = nodeList[i]["Text"].InnerText;
                    item.format = nodeList[i]["Format"].InnerText;
                    this.comboBoxExFormat.Items.Add(item);
                }
                // A first fill (nothing selected yet, index -1) selects the first format.
                if (index < 0)
                    index = 0;
                this.comboBoxExFormat.SelectedIndex = index;
            }
        }
        #endregion
        
            #region 组件设计器生成的代码
            /// <summary> 
            /// 清理所有正在使用的资源。
            /// </summary>
            protected override void Dispose( bool disposing )
            {
                // Managed components are released only when disposing is true; the base class
                // handles the rest in both cases.
                if( disposing )
                {
                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }

		#region 组件设计器生成的代码
            /// <summary> 
            /// 设计器支持所需的方法 - 不要使用代码编辑器修改
            /// 此方法的内容。
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(page_countTime));
                this.attribute_panel = new DevComponents.DotNetBar.PanelEx();
                this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
                this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
                this.bmpComboBoxFullColor = new LEDEntity.BmpComboBox();
                this.bmpComboBoxDoubleColor = new LEDEntity.BmpComboBox();
                this.bmpComboBoxSingleColor = new LEDEntity.BmpComboBox();
                this.labelX12 = new DevComponents.DotNetBar.LabelX();
                this.labelX11 = new DevComponents.DotNetBar.LabelX();
                this.comboBoxExBorderSpeed = new DevComponents.DotNetBar.Controls.ComboBoxEx();
                this.comboBoxExBorderPlayType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
                this.checkBoxXFullColor = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.checkBoxXDoubleColor = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.checkBoxXSingleColor = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.chkBoxXEnabled = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
                this.labelX8 = new DevComponents.DotNetBar.LabelX();
                this.numericUpDownFontsize = new System.Windows.Forms.NumericUpDown();
                this.comboBoxExFont = new DevComponents.DotNetBar.Controls.ComboBoxEx();
                this.colorPickerButtonSecond = new DevComponents.DotNetBar.ColorPickerButton();
                this.comboBoxExFormat = new DevComponents.DotNetBar.Controls.ComboBoxEx();
                this.colorPickerButtonMinute = new DevComponents.DotNetBar.ColorPickerButton();
                this.labelX5 = new DevComponents.DotNetBar.LabelX();
                this.colorPickerButtonHour = new DevComponents.DotNetBar.ColorPickerButton();
                this.textBoxXContent = new DevComponents.DotNetBar.Controls.TextBoxX();
                this.colorPickerButtonDay = new DevComponents.DotNetBar.ColorPickerButton();
                this.checkBoxXShowSecond = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.labelX6 = new DevComponents.DotNetBar.LabelX();
                this.checkBoxXShowMinute = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.checkBoxXShowDay = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.checkBoxXShowHour = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
                this.dateTimePickerTime = new System.Windows.Forms.DateTimePicker();
                this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
                this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
                this.checkBoxXDoubleLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.checkBoxXSingleLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
                this.Pos_panel = new DevComponents.DotNetBar.PanelEx();
                this.text_zoneName = new DevComponents.DotNetBar.Controls.TextBoxX();
                this.labelX7 = new DevComponents.DotNetBar.LabelX();
                this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
                this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
                this.numericUpDownY = new System.Windows.Forms.NumericUpDown();
                this.numericUpDownX = new System.Windows.Forms.NumericUpDown();
                this.labelX4 = new DevComponents.DotNetBar.LabelX();
                this.labelX3 = new DevComponents.DotNetBar.LabelX();
                this.labelX2 = new DevComponents.DotNetBar.LabelX();
                this.labelX1 = new DevComponents.DotNetBar.LabelX();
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
                this.attribute_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.attribute_panel.Controls.Add(this.panelEx1);
                this.attribute_panel.Controls.Add(this.expandableSplitter1);
                this.attribute_panel.Controls.Add(this.Pos_panel);
                this.attribute_panel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.attribute_panel.Location = new System.Drawing.Point(0, 0);
                this.attribute_panel.Name = "attribute_panel";
                this.attribute_panel.Size = new System.Drawing.Size(1100, 234);
                // 
                // 
                // 
                this.attribute_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.attribute_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.attribute_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                this.attribute_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.attribute_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.attribute_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.attribute_panel.Style.GradientAngle = 90;
                this.attribute_panel.TabIndex = 0;
                // 
                // panelEx1
                // 
                this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
                this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.panelEx1.Controls.Add(this.groupPanel4);
                this.panelEx1.Controls.Add(this.groupPanel3);
                this.panelEx1.Controls.Add(this.groupPanel2);
                this.panelEx1.Controls.Add(this.groupPanel1);
                this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panelEx1.Location = new System.Drawing.Point(149, 0);
                this.panelEx1.Name = "panelEx1";
                this.panelEx1.Size = new System.Drawing.Size(951, 234);
                // 
                // 
                // 
                this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.panelEx1.Style.GradientAngle = 90;
                this.panelEx1.TabIndex = 8;
                // 
                // groupPanel4
                // 
                this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
                this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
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
                this.groupPanel4.Dock = System.Windows.Forms.DockStyle.Left;
                this.groupPanel4.Location = new System.Drawing.Point(666, 0);
                this.groupPanel4.Name = "groupPanel4";
                this.groupPanel4.Size = new System.Drawing.Size(224, 234);
                // 
                // 
                // 
                this.groupPanel4.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                this.groupPanel4.Style.BackColorGradientAngle = 90;
                this.groupPanel4.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.groupPanel4.Style.BorderBottomWidth = 1;
                this.groupPanel4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.groupPanel4.Style.BorderLeftWidth = 1;
                this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.groupPanel4.Style.BorderRightWidth = 1;
                this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.groupPanel4.Style.BorderTopWidth = 1;
                this.groupPanel4.Style.CornerDiameter = 4;
                this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                this.groupPanel4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
                this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
                this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.groupPanel4.TabIndex = 34;
                this.groupPanel4.Text = "边框";
                // 
                // bmpComboBoxFullColor
                // 
                this.bmpComboBoxFullColor.DisableInternalDrawing = true;
                this.bmpComboBoxFullColor.DisplayMember = "Text";
                this.bmpComboBoxFullColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                this.bmpComboBoxFullColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.bmpComboBoxFullColor.FormattingEnabled = true;
                this.bmpComboBoxFullColor.ItemHeight = 15;
                this.bmpComboBoxFullColor.Location = new System.Drawing.Point(85, 106);
                this.bmpComboBoxFullColor.Name = "bmpComboBoxFullColor";
                this.bmpComboBoxFullColor.Size = new System.Drawing.Size(121, 21);
                this.bmpComboBoxFullColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.bmpComboBoxFullColor.TabIndex = 18;
                // 
                // bmpComboBoxDoubleColor
                // 
                this.bmpComboBoxDoubleColor.DisableInternalDrawing = true;
                this.bmpComboBoxDoubleColor.DisplayMember = "Text";
                this.bmpComboBoxDoubleColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                this.bmpComboBoxDoubleColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.bmpComboBoxDoubleColor.FormattingEnabled = true;
                this.bmpComboBoxDoubleColor.ItemHeight = 15;
                this.bmpComboBoxDoubleColor.Location = new System.Drawing.Point(85, 70);
                this.bmpComboBoxDoubleColor.Name = "bmpComboBoxDoubleColor";
                this.bmpComboBoxDoubleColor.Size = new System.Drawing.Size(121, 21);
                this.bmpComboBoxDoubleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.bmpComboBoxDoubleColor.TabIndex = 17;
                // 
                // bmpComboBoxSingleColor
                // 
                this.bmpComboBoxSingleColor.DisableInternalDrawing = true;
                this.bmpComboBoxSingleColor.DisplayMember = "Text";
                this.bmpComboBoxSingleColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                this.bmpComboBoxSingleColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.bmpComboBoxSingleColor.FormattingEnabled = true;
                this.bmpComboBoxSingleColor.ItemHeight = 15;
                this.bmpComboBoxSingleColor.Location = new System.Drawing.Point(85, 34);
                this.bmpComboBoxSingleColor.Name = "bmpComboBoxSingleColor";
                this.bmpComboBoxSingleColor.Size = new System.Drawing.Size(121, 21);
                this.bmpComboBoxSingleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.bmpComboBoxSingleColor.TabIndex = 16;
                // 
                // labelX12
                // 
                this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelX12.Location = new System.Drawing.Point(0, 179);
                this.labelX12.Name = "labelX12";
                this.labelX12.Size = new System.Drawing.Size(81, 19);
                this.labelX12.TabIndex = 15;
                this.labelX12.Text = "播放速度：";
                this.labelX12.TextAlignment = System.Drawing.StringAlignment.Far;
                // 
                // labelX11
                // 
                this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelX11.Location = new System.Drawing.Point(0, 143);
                this.labelX11.Name = "labelX11";
                this.labelX11.Size = new System.Drawing.Size(81, 19);
                this.labelX11.TabIndex = 14;
                this.labelX11.Text = "播放方式：";
                this.labelX11.TextAlignment = System.Drawing.StringAlignment.Far;
                // 
                // comboBoxExBorderSpeed
                // 
                this.comboBoxExBorderSpeed.DisplayMember = "Text";
                this.comboBoxExBorderSpeed.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                this.comboBoxExBorderSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.comboBoxExBorderSpeed.FormattingEnabled = true;
                this.comboBoxExBorderSpeed.ItemHeight = 15;
                this.comboBoxExBorderSpeed.Location = new System.Drawing.Point(85, 178);
                this.comboBoxExBorderSpeed.Name = "comboBoxExBorderSpeed";
                this.comboBoxExBorderSpeed.Size = new System.Drawing.Size(121, 21);
                this.comboBoxExBorderSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.comboBoxExBorderSpeed.TabIndex = 13;
                // 
                // comboBoxExBorderPlayType
                // 
                this.comboBoxExBorderPlayType.DisplayMember = "Text";
                this.comboBoxExBorderPlayType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                this.comboBoxExBorderPlayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.comboBoxExBorderPlayType.FormattingEnabled = true;
                this.comboBoxExBorderPlayType.ItemHeight = 15;
                this.comboBoxExBorderPlayType.Location = new System.Drawing.Point(85, 142);
                this.comboBoxExBorderPlayType.Name = "comboBoxExBorderPlayType";
                this.comboBoxExBorderPlayType.Size = new System.Drawing.Size(121, 21);
                this.comboBoxExBorderPlayType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.comboBoxExBorderPlayType.TabIndex = 10;
                // 
                // checkBoxXFullColor
                // 
                this.checkBoxXFullColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.checkBoxXFullColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                this.checkBoxXFullColor.Location = new System.Drawing.Point(0, 108);
                this.checkBoxXFullColor.Name = "checkBoxXFullColor";
                this.checkBoxXFullColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.checkBoxXFullColor.Size = new System.Drawing.Size(81, 17);
                this.checkBoxXFullColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.checkBoxXFullColor.TabIndex = 6;
                this.checkBoxXFullColor.Text = "七彩";
                // 
                // checkBoxXDoubleColor
                // 
                this.checkBoxXDoubleColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.checkBoxXDoubleColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                this.checkBoxXDoubleColor.Location = new System.Drawing.Point(0, 72);
                this.checkBoxXDoubleColor.Name = "checkBoxXDoubleColor";
                this.checkBoxXDoubleColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.checkBoxXDoubleColor.Size = new System.Drawing.Size(81, 17);
                this.checkBoxXDoubleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.checkBoxXDoubleColor.TabIndex = 7;
                this.checkBoxXDoubleColor.Text = "双色";
                // 
                // checkBoxXSingleColor
                // 
                this.checkBoxXSingleColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.checkBoxXSingleColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                this.checkBoxXSingleColor.Location = new System.Drawing.Point(0, 36);
                this.checkBoxXSingleColor.Name = "checkBoxXSingleColor";
                this.checkBoxXSingleColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.checkBoxXSingleColor.Size = new System.Drawing.Size(81, 17);
                this.checkBoxXSingleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.checkBoxXSingleColor.TabIndex = 8;
                this.checkBoxXSingleColor.Text = "单色";
                // 
                // chkBoxXEnabled
                // 
                this.chkBoxXEnabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.chkBoxXEnabled.Location = new System.Drawing.Point(6, 10);
                this.chkBoxXEnabled.Name = "chkBoxXEnabled";
                this.chkBoxXEnabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.chkBoxXEnabled.Size = new System.Drawing.Size(75, 19);
                this.chkBoxXEnabled.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.chkBoxXEnabled.TabIndex = 5;
                this.chkBoxXEnabled.Text = "分区边框";
                // 
                // groupPanel3
                // 
                this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
                this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
                this.groupPanel3.Controls.Add(this.labelX8);
                this.groupPanel3.Controls.Add(this.numericUpDownFontsize);
                this.groupPanel3.Controls.Add(this.comboBoxExFont);
                this.groupPanel3.Controls.Add(this.colorPickerButtonSecond);
                this.groupPanel3.Controls.Add(this.comboBoxExFormat);
                this.groupPanel3.Controls.Add(this.colorPickerButtonMinute);
                this.groupPanel3.Controls.Add(this.labelX5);
                this.groupPanel3.Controls.Add(this.colorPickerButtonHour);
                this.groupPanel3.Controls.Add(this.textBoxXContent);
                this.groupPanel3.Controls.Add(this.colorPickerButtonDay);
                this.groupPanel3.Controls.Add(this.checkBoxXShowSecond);
                this.groupPanel3.Controls.Add(this.labelX6);
                this.groupPanel3.Controls.Add(this.checkBoxXShowMinute);
                this.groupPanel3.Controls.Add(this.checkBoxXShowDay);
                this.groupPanel3.Controls.Add(this.checkBoxXShowHour);
                this.groupPanel3.Dock = System.Windows.Forms.DockStyle.Left;
                this.groupPanel3.Location = new System.Drawing.Point(318, 0);
                this.groupPanel3.Name = "groupPanel3";
                this.groupPanel3.Size = new System.Drawing.Size(348, 234);
                // 
                // 
                // 
                this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                this.groupPanel3.Style.BackColorGradientAngle = 90;
                this.groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.groupPanel3.Style.BorderBottomWidth = 1;
                this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.groupPanel3.Style.BorderLeftWidth = 1;
                this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.groupPanel3.Style.BorderRightWidth = 1;
                this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.groupPanel3.Style.BorderTopWidth = 1;
                this.groupPanel3.Style.CornerDiameter = 4;
                this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
                this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
                this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.groupPanel3.TabIndex = 33;
                this.groupPanel3.Text = "显示内容";
                // 
                // numericUpDownFontsize
                // 
                this.numericUpDownFontsize.Location = new System.Drawing.Point(112, 164);
                this.numericUpDownFontsize.Maximum = new decimal(new int[] {
        200,
        0,
        0,
        0});
                this.numericUpDownFontsize.Minimum = new decimal(new int[] {
        8,
        0,
        0,
        0});
                this.numericUpDownFontsize.Name = "numericUpDownFontsize";
                this.numericUpDownFontsize.Size = new System.Drawing.Size(68, 21);
                this.numericUpDownFontsize.TabIndex = 46;
                this.numericUpDownFontsize.Value = new decimal(new int[] {
        8,
        0,
        0,
        0});
                // 
                // comboBoxExFont
                // 
                this.comboBoxExFont.DisplayMember = "Text";
                this.comboBoxExFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                this.comboBoxExFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.comboBoxExFont.DropDownWidth = 191;
                this.comboBoxExFont.FormattingEnabled = true;
                this.comboBoxExFont.ItemHeight = 15;
                this.comboBoxExFont.Location = new System.Drawing.Point(15, 164);
                this.comboBoxExFont.Name = "comboBoxExFont";
                this.comboBoxExFont.Size = new System.Drawing.Size(91, 21);
                this.comboBoxExFont.Sorted = true;
                this.comboBoxExFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.comboBoxExFont.TabIndex = 45;
                // 
                // colorPickerButtonSecond
                // 
                this.colorPickerButtonSecond.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.colorPickerButtonSecond.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.colorPickerButtonSecond.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonSecond.Image")));
                this.colorPickerButtonSecond.Location = new System.Drawing.Point(273, 166);
                this.colorPickerButtonSecond.Name = "colorPickerButtonSecond";
                this.colorPickerButtonSecond.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
                this.colorPickerButtonSecond.Size = new System.Drawing.Size(41, 20);
                this.colorPickerButtonSecond.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.colorPickerButtonSecond.TabIndex = 42;
                // 
                // comboBoxExFormat
                // 
                this.comboBoxExFormat.DisplayMember = "Text";
                this.comboBoxExFormat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                this.comboBoxExFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.comboBoxExFormat.FormattingEnabled = true;
                this.comboBoxExFormat.ItemHeight = 15;
                this.comboBoxExFormat.Location = new System.Drawing.Point(15, 108);
                this.comboBoxExFormat.Name = "comboBoxExFormat";
                this.comboBoxExFormat.Size = new System.Drawing.Size(137, 21);
                this.comboBoxExFormat.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.comboBoxExFormat.TabIndex = 36;
                // 
                // colorPickerButtonMinute
                // 
                this.colorPickerButtonMinute.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.colorPickerButtonMinute.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.colorPickerButtonMinute.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonMinute.Image")));
                this.colorPickerButtonMinute.Location = new System.Drawing.Point(273, 115);
                this.colorPickerButtonMinute.Name = "colorPickerButtonMinute";
                this.colorPickerButtonMinute.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
                this.colorPickerButtonMinute.Size = new System.Drawing.Size(41, 20);
                this.colorPickerButtonMinute.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.colorPickerButtonMinute.TabIndex = 41;
                // 
                // labelX5
                // 
                this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelX5.Location = new System.Drawing.Point(15, 27);
                this.labelX5.Name = "labelX5";
                this.labelX5.Size = new System.Drawing.Size(75, 15);
                this.labelX5.TabIndex = 33;
                this.labelX5.Text = "提示内容：";
                // 
                // colorPickerButtonHour
                // 
                this.colorPickerButtonHour.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.colorPickerButtonHour.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.colorPickerButtonHour.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonHour.Image")));
                this.colorPickerButtonHour.Location = new System.Drawing.Point(273, 64);
                this.colorPickerButtonHour.Name = "colorPickerButtonHour";
                this.colorPickerButtonHour.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
                this.colorPickerButtonHour.Size = new System.Drawing.Size(41, 20);
                this.colorPickerButtonHour.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.colorPickerButtonHour.TabIndex = 44;
                // 
                // textBoxXContent
                // 
                // 
                // 
                // 
                this.textBoxXContent.Border.Class = "TextBoxBorder";
                this.textBoxXContent.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.textBoxXContent.Location = new System.Drawing.Point(15, 47);
                this.textBoxXContent.Name = "textBoxXContent";
                this.textBoxXContent.Size = new System.Drawing.Size(137, 21);
                this.textBoxXContent.TabIndex = 34;
                // 
                // colorPickerButtonDay
                // 
                this.colorPickerButtonDay.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.colorPickerButtonDay.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.colorPickerButtonDay.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonDay.Image")));
                this.colorPickerButtonDay.Location = new System.Drawing.Point(273, 13);
                this.colorPickerButtonDay.Name = "colorPickerButtonDay";
                this.colorPickerButtonDay.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
                this.colorPickerButtonDay.Size = new System.Drawing.Size(41, 20);
                this.colorPickerButtonDay.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.colorPickerButtonDay.TabIndex = 43;
                // 
                // checkBoxXShowSecond
                // 
                this.checkBoxXShowSecond.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.checkBoxXShowSecond.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Left;
                this.checkBoxXShowSecond.Checked = true;
                this.checkBoxXShowSecond.CheckState = System.Windows.Forms.CheckState.Checked;
                this.checkBoxXShowSecond.CheckValue = "Y";
                this.checkBoxXShowSecond.Location = new System.Drawing.Point(198, 168);
                this.checkBoxXShowSecond.Name = "checkBoxXShowSecond";
                this.checkBoxXShowSecond.Size = new System.Drawing.Size(68, 16);
                this.checkBoxXShowSecond.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.checkBoxXShowSecond.TabIndex = 39;
                this.checkBoxXShowSecond.Text = "秒";
                // 
                // labelX6
                // 
                this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelX6.Location = new System.Drawing.Point(15, 87);
                this.labelX6.Name = "labelX6";
                this.labelX6.Size = new System.Drawing.Size(75, 15);
                this.labelX6.TabIndex = 35;
                this.labelX6.Text = "显示格式：";
                // 
                // checkBoxXShowMinute
                // 
                this.checkBoxXShowMinute.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.checkBoxXShowMinute.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Left;
                this.checkBoxXShowMinute.Checked = true;
                this.checkBoxXShowMinute.CheckState = System.Windows.Forms.CheckState.Checked;
                this.checkBoxXShowMinute.CheckValue = "Y";
                this.checkBoxXShowMinute.Location = new System.Drawing.Point(198, 119);
                this.checkBoxXShowMinute.Name = "checkBoxXShowMinute";
                this.checkBoxXShowMinute.Size = new System.Drawing.Size(68, 13);
                this.checkBoxXShowMinute.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.checkBoxXShowMinute.TabIndex = 40;
                this.checkBoxXShowMinute.Text = "分";
                // 
                // checkBoxXShowDay
                // 
                this.checkBoxXShowDay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.checkBoxXShowDay.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Left;
                this.checkBoxXShowDay.Checked = true;
                this.checkBoxXShowDay.CheckState = System.Windows.Forms.CheckState.Checked;
                this.checkBoxXShowDay.CheckValue = "Y";
                this.checkBoxXShowDay.Location = new System.Drawing.Point(198, 17);
                this.checkBoxXShowDay.Name = "checkBoxXShowDay";
                this.checkBoxXShowDay.Size = new System.Drawing.Size(68, 13);
                this.checkBoxXShowDay.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.checkBoxXShowDay.TabIndex = 37;
                this.checkBoxXShowDay.Text = "天";
                // 
                // checkBoxXShowHour
                // 
                this.checkBoxXShowHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.checkBoxXShowHour.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Left;
                this.checkBoxXShowHour.Checked = true;
                this.checkBoxXShowHour.CheckState = System.Windows.Forms.CheckState.Checked;
                this.checkBoxXShowHour.CheckValue = "Y";
                this.checkBoxXShowHour.Location = new System.Drawing.Point(198, 68);
                this.checkBoxXShowHour.Name = "checkBoxXShowHour";
                this.checkBoxXShowHour.Size = new System.Drawing.Size(68, 13);
                this.checkBoxXShowHour.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.checkBoxXShowHour.TabIndex = 38;
                this.checkBoxXShowHour.Text = "时";
                // 
                // groupPanel2
                // 
                this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
                this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
                this.groupPanel2.Controls.Add(this.dateTimePickerTime);
                this.groupPanel2.Controls.Add(this.dateTimePickerDate);
                this.groupPanel2.Dock = System.Windows.Forms.DockStyle.Left;
                this.groupPanel2.Location = new System.Drawing.Point(129, 0);
                this.groupPanel2.Name = "groupPanel2";
                this.groupPanel2.Size = new System.Drawing.Size(189, 234);
                // 
                // 
                // 
                this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                this.groupPanel2.Style.BackColorGradientAngle = 90;
                this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.groupPanel2.Style.BorderBottomWidth = 1;
                this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.groupPanel2.Style.BorderLeftWidth = 1;
                this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.groupPanel2.Style.BorderRightWidth = 1;
                this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.groupPanel2.Style.BorderTopWidth = 1;
                this.groupPanel2.Style.CornerDiameter = 4;
                this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
                this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
                this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.groupPanel2.TabIndex = 1;
                this.groupPanel2.Text = "起始时间";
                // 
                // dateTimePickerTime
                // 
                this.dateTimePickerTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
                this.dateTimePickerTime.Location = new System.Drawing.Point(9, 104);
                this.dateTimePickerTime.Name = "dateTimePickerTime";
                this.dateTimePickerTime.ShowUpDown = true;
                this.dateTimePickerTime.Size = new System.Drawing.Size(149, 21);
                this.dateTimePickerTime.TabIndex = 3;
                // 
                // dateTimePickerDate
                // 
                this.dateTimePickerDate.Location = new System.Drawing.Point(9, 52);
                this.dateTimePickerDate.Name = "dateTimePickerDate";
                this.dateTimePickerDate.ShowUpDown = true;
                this.dateTimePickerDate.Size = new System.Drawing.Size(149, 21);
                this.dateTimePickerDate.TabIndex = 2;
                // 
                // groupPanel1
                // 
                this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
                this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
                this.groupPanel1.Controls.Add(this.checkBoxXDoubleLine);
                this.groupPanel1.Controls.Add(this.checkBoxXSingleLine);
                this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Left;
                this.groupPanel1.Location = new System.Drawing.Point(0, 0);
                this.groupPanel1.Name = "groupPanel1";
                this.groupPanel1.Size = new System.Drawing.Size(129, 234);
                // 
                // 
                // 
                this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                this.groupPanel1.Style.BackColorGradientAngle = 90;
                this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.groupPanel1.Style.BorderBottomWidth = 1;
                this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.groupPanel1.Style.BorderLeftWidth = 1;
                this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.groupPanel1.Style.BorderRightWidth = 1;
                this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.groupPanel1.Style.BorderTopWidth = 1;
                this.groupPanel1.Style.CornerDiameter = 4;
                this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
                this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
                this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.groupPanel1.TabIndex = 0;
                this.groupPanel1.Text = "显示方式";
                // 
                // checkBoxXDoubleLine
                // 
                this.checkBoxXDoubleLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.checkBoxXDoubleLine.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                this.checkBoxXDoubleLine.Location = new System.Drawing.Point(22, 103);
                this.checkBoxXDoubleLine.Name = "checkBoxXDoubleLine";
                this.checkBoxXDoubleLine.Size = new System.Drawing.Size(100, 23);
                this.checkBoxXDoubleLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.checkBoxXDoubleLine.TabIndex = 0;
                this.checkBoxXDoubleLine.Text = "双行显示";
                // 
                // checkBoxXSingleLine
                // 
                this.checkBoxXSingleLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.checkBoxXSingleLine.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                this.checkBoxXSingleLine.Checked = true;
                this.checkBoxXSingleLine.CheckState = System.Windows.Forms.CheckState.Checked;
                this.checkBoxXSingleLine.CheckValue = "Y";
                this.checkBoxXSingleLine.Location = new System.Drawing.Point(22, 51);
                this.checkBoxXSingleLine.Name = "checkBoxXSingleLine";
                this.checkBoxXSingleLine.Size = new System.Drawing.Size(100, 23);
                this.checkBoxXSingleLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.checkBoxXSingleLine.TabIndex = 0;
                this.checkBoxXSingleLine.Text = "单行显示";
                // 
                // expandableSplitter1
                // 
                this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
                this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.expandableSplitter1.ExpandableControl = this.Pos_panel;
                this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
                this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
                this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
                this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
                this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
                this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
                this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
                this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(200)))), ((int)(((byte)(103)))));
                this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(226)))), ((int)(((byte)(135)))));
                this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
                this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
                this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
                this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
                this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
                this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
                this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
                this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
                this.expandableSplitter1.Location = new System.Drawing.Point(143, 0);
                this.expandableSplitter1.Name = "expandableSplitter1";
                this.expandableSplitter1.Size = new System.Drawing.Size(6, 234);
                this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
                this.expandableSplitter1.TabIndex = 7;
                this.expandableSplitter1.TabStop = false;
                // 
                // Pos_panel
                // 
                this.Pos_panel.CanvasColor = System.Drawing.SystemColors.Control;
                this.Pos_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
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
                this.Pos_panel.Dock = System.Windows.Forms.DockStyle.Left;
                this.Pos_panel.Location = new System.Drawing.Point(0, 0);
                this.Pos_panel.Name = "Pos_panel";
                this.Pos_panel.Size = new System.Drawing.Size(143, 234);
                // 
                // 
                // 
                this.Pos_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.Pos_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.Pos_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                this.Pos_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.Pos_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.Pos_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.Pos_panel.Style.GradientAngle = 90;
                this.Pos_panel.TabIndex = 6;
                // 
                // text_zoneName
                // 
                // 
                // 
                // 
                this.text_zoneName.Border.Class = "TextBoxBorder";
                this.text_zoneName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.text_zoneName.Enabled = false;
                this.text_zoneName.Location = new System.Drawing.Point(16, 23);
                this.text_zoneName.Name = "text_zoneName";
                this.text_zoneName.Size = new System.Drawing.Size(70, 21);
                this.text_zoneName.TabIndex = 3;
                // 
                // labelX7
                // 
                this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelX7.Location = new System.Drawing.Point(3, 3);
                this.labelX7.Name = "labelX7";
                this.labelX7.Size = new System.Drawing.Size(75, 23);
                this.labelX7.TabIndex = 2;
                this.labelX7.Text = "名称：";
                // 
                // numericUpDownHeight
                // 
                this.numericUpDownHeight.Location = new System.Drawing.Point(16, 181);
                this.numericUpDownHeight.Name = "numericUpDownHeight";
                this.numericUpDownHeight.Size = new System.Drawing.Size(70, 21);
                this.numericUpDownHeight.TabIndex = 1;
                // 
                // numericUpDownWidth
                // 
                this.numericUpDownWidth.Location = new System.Drawing.Point(16, 140);
                this.numericUpDownWidth.Name = "numericUpDownWidth";
                this.numericUpDownWidth.Size = new System.Drawing.Size(70, 21);
                this.numericUpDownWidth.TabIndex = 1;
                // 
                // numericUpDownY
                // 
                this.numericUpDownY.Location = new System.Drawing.Point(16, 101);
                this.numericUpDownY.Name = "numericUpDownY";
                this.numericUpDownY.Size = new System.Drawing.Size(70, 21);
                this.numericUpDownY.TabIndex = 1;
                // 
                // numericUpDownX
                // 
                this.numericUpDownX.Location = new System.Drawing.Point(16, 59);
                this.numericUpDownX.Name = "numericUpDownX";
                this.numericUpDownX.Size = new System.Drawing.Size(70, 21);
                this.numericUpDownX.TabIndex = 1;
                // 
                // labelX4
                // 
                this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelX4.Location = new System.Drawing.Point(3, 165);
                this.labelX4.Name = "labelX4";
                this.labelX4.Size = new System.Drawing.Size(57, 16);
                this.labelX4.TabIndex = 0;
                this.labelX4.Text = "高：";
                // 
                // labelX3
                // 
                this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelX3.Location = new System.Drawing.Point(3, 124);
                this.labelX3.Name = "labelX3";
                this.labelX3.Size = new System.Drawing.Size(57, 16);
                this.labelX3.TabIndex = 0;
                this.labelX3.Text = "宽：";
                // 
                // labelX2
                // 
                this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelX2.Location = new System.Drawing.Point(3, 85);
                this.labelX2.Name = "labelX2";
                this.labelX2.Size = new System.Drawing.Size(32, 16);
                this.labelX2.TabIndex = 0;
                this.labelX2.Text = "Y：";
                // 
                // labelX1
                // 
                this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelX1.Location = new System.Drawing.Point(3, 50);
                this.labelX1.Name = "labelX1";
                this.labelX1.Size = new System.Drawing.Size(32, 16);
                this.labelX1.TabIndex = 0;
                this.labelX1.Text = "X：";
                // 
                // labelX8
                // 
                this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelX8.Location = new System.Drawing.Point(15, 141);
                this.labelX8.Name = "labelX8";
                this.labelX8.Size = new System.Drawing.Size(75, 23);
                this.labelX8.TabIndex = 47;
                this.labelX8.Text = "字体:";
                // 
                // page_countTime
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.attribute_panel);
                this.Name = "page_countTime";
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

            /// <summary>
            /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
            /// </summary>
            private System.ComponentModel.IContainer components;
            private DevComponents.DotNetBar.PanelEx attribute_panel;
            private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
            private DevComponents.DotNetBar.PanelEx Pos_panel;
            /// <summary>
            /// Maximum raised to int.MaxValue in InitCtrls; TextChanged on these four drives the
            /// position and size handlers.
            /// </summary>
            private System.Windows.Forms.NumericUpDown numericUpDownHeight;
            private System.Windows.Forms.NumericUpDown numericUpDownWidth;
            private System.Windows.Forms.NumericUpDown numericUpDownY;
            private System.Windows.Forms.NumericUpDown numericUpDownX;
            private DevComponents.DotNetBar.LabelX labelX4;
            private DevComponents.DotNetBar.LabelX labelX3;
            private DevComponents.DotNetBar.LabelX labelX2;
            private DevComponents.DotNetBar.LabelX labelX1;
            private DevComponents.DotNetBar.PanelEx panelEx1;
            private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
            private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
            private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXDoubleLine;
            private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSingleLine;
            /// <summary>
            /// Immediate parent of the border controls; SubControlsEventHandler compares against it
            /// to choose border handling.
            /// </summary>
            private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
            private LEDEntity.BmpComboBox bmpComboBoxFullColor;
            private LEDEntity.BmpComboBox bmpComboBoxDoubleColor;
            private LEDEntity.BmpComboBox bmpComboBoxSingleColor;
            private DevComponents.DotNetBar.LabelX labelX12;
            private DevComponents.DotNetBar.LabelX labelX11;
            private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExBorderSpeed;
            private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExBorderPlayType;
            private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXFullColor;
            private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXDoubleColor;
            private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSingleColor;
            private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxXEnabled;
            private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
            private System.Windows.Forms.NumericUpDown numericUpDownFontsize;
            private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExFont;
            private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonSecond;
            /// <summary>
            /// Holds S_FormatCboItem values; its index is stored as formatIndex and its item's
            /// format string as strFormat.
            /// </summary>
            private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExFormat;
            private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonMinute;
            private DevComponents.DotNetBar.LabelX labelX5;
            private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonHour;
            private DevComponents.DotNetBar.Controls.TextBoxX textBoxXContent;
            private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonDay;
            private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXShowSecond;
            private DevComponents.DotNetBar.LabelX labelX6;
            private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXShowMinute;
            private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXShowDay;
            private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXShowHour;
            /// <summary>
            /// Supplies only the time of day; dateTimePickerDate supplies only the date.
            /// </summary>
            private System.Windows.Forms.DateTimePicker dateTimePickerTime;
            private System.Windows.Forms.DateTimePicker dateTimePickerDate;
            /// <summary>
            /// Disabled in the designer, so it only mirrors the tree node's text and is never read
            /// back.
            /// </summary>
            private DevComponents.DotNetBar.Controls.TextBoxX text_zoneName;
            private DevComponents.DotNetBar.LabelX labelX7;
            private DevComponents.DotNetBar.LabelX labelX8;
            #endregion
    }
}
