/*
 * Binds one date/time zone object to this editing page and keeps the two in step in both
 * directions. ReceiveObj stores the zone and copies its stored settings into the controls while
 * events are switched off. After that, user edits reach the handlers wired in InitControls:
 * position and size boxes go to the partition helpers, and other edits are read back into the
 * zone's uiParam before the zone is redrawn. Border controls are passed to the zone's Border
 * object instead. InitControls must run once before any zone is received, because it fills the
 * format lists and attaches the handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using LEDTools;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using LEDTypes;
using LEDEntity;

namespace LED
{
	/// <summary>
	/// Description of Page_DateTime.
	/// </summary>
	public partial class Page_DateTime : System.Windows.Forms.UserControl, ILanguage, IReceiveObj
	{
		/// <summary>
		/// Gate checked by every handler in this class; DisableEvent and RecoverEvent bracket
		/// programmatic updates so that setting control values does not write back into the zone.
		/// </summary>
		private EventSwitch eventSwitch = new EventSwitch();
		
		public EventEnabledFlag EventEnabled{
			// Replaces the flag object the switch reads, so whoever supplies it also decides
			// whether this page's handlers run.
			set {eventSwitch.eventFlag = value;}
		}
		
		private Zone_DateTime dateObj = null;
		
		public Zone_DateTime DateObj{
			// Only stores the reference; unlike ReceiveObj it neither refreshes the controls nor
			// switches events off.
			set {dateObj = value;}
		}
		
		/// <summary>
		/// These five accessors expose the border controls of the border group to outside code.
		/// </summary>
		public BmpComboBox CboSingleColor {
			get {return this.bmpComboBoxSingleColor;}
		}
		
		public BmpComboBox CboDoubleColor {
			get {return this.bmpComboBoxDoubleColor;}
		}
		
		public BmpComboBox CboFullColor {
			get {return this.bmpComboBoxFullColor;}
		}
		
		public DevComponents.DotNetBar.Controls.ComboBoxEx CboBorderPlayType {
			get {return this.comboBoxExBorderPlayType;}
		}
		
		public DevComponents.DotNetBar.Controls.ComboBoxEx CboBorderPlaySpeed {
			get {return this.comboBoxExBorderSpeed;}
		}
		
		/// <summary>
		/// Create page_DateTime Class
		/// </summary>
		public Page_DateTime()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each format list item carries its display text and its format string; ToString returns
		/// the text, so the combo boxes show the text while RetrieveUIParam reads the format.
		/// </summary>
		private struct DateFormat
		{
			public string text;
			public string format;
			
			public override string ToString(){
				return this.text;
			}
			
			public DateFormat(string txt, string fmt){
				this.text = txt;
				this.format = fmt;
			}
		}
		
		/// <summary>
		/// Initialize Controls.
		/// </summary>
		public void InitControls(){
			// The font list and both format lists are filled before any zone arrives, so the
			// SelectedIndex values restored later point at existing items.
			Tools.InitFontComboBox(this.comboBoxExFont);
			InitFontSize();
			InitDateFormatComboBox();
			InitTimeFormatComboBox();
			// NumericUpDown has a default maximum of 100, so these limits are raised to let a
			// partition be placed or sized beyond 100.
			this.numericUpDownX.Maximum = int.MaxValue;
			this.numericUpDownY.Maximum = int.MaxValue;
			this.numericUpDownWidth.Maximum = int.MaxValue;
			this.numericUpDownHeight.Maximum = int.MaxValue;
			// The week list holds only the single item added by the designer, so index 0 is its
			// only valid choice.
			this.comboBoxExWeek.SelectedIndex = 0;
			Tools.InitColorPickButton(ColorType.colormodeText, this.colorPickerButtonDate);
			Tools.InitColorPickButton(ColorType.colormodeText, this.colorPickerButtonTime);
			Tools.InitColorPickButton(ColorType.colormodeText, this.colorPickerButtonWeek);
			Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(this.comboBoxExBorderPlayType);
			Tools.ChangePartitionBorderPlaySpeedCboLanguage(this.comboBoxExBorderSpeed);
			// Handlers are attached last, after the defaults above are set. Calling this method a
			// second time would attach every handler twice.
			Tools.AddSubControlsEventHandler(this.panelEx3, new EventHandler(SubControlsEventHandler));
			this.numericUpDownX.TextChanged += new EventHandler(XTextChanged);
			this.numericUpDownY.TextChanged += new EventHandler(YTextChanged);
			this.numericUpDownWidth.TextChanged += new EventHandler(WidthTextChanged);
			this.numericUpDownHeight.TextChanged += new EventHandler(HeightTextChanged);
		}
		
		/// <summary>
		/// Change Language.
		/// </summary>
		public void ChangeLanguage(){
			ChangeLabelLanguage();
			// Label texts are changed first. The combo boxes are rebuilt only while events are
			// off, because clearing and refilling them changes the selection and would otherwise
			// be saved back into the zone.
			this.eventSwitch.DisableEvent();
			this.text_zoneName.Font = Tools.GetControlFontByLanguage(this.text_zoneName.Font.Size);
			UpdateNameTextBox();
			ChangeDoubleLineStyleCboLanguage();
			Tools.ChangeJetLagCboLanguage(this.comboBoxExJetLagType);
			Tools.ChangePartitionBorderPlaySpeedCboLanguage(this.comboBoxExBorderSpeed);
			Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(this.comboBoxExBorderPlayType);
			this.eventSwitch.RecoverEvent();
		}
		
		/// <summary>
		/// Receive Data Object.
		/// </summary>
		/// <param name="obj"></param>
		public void ReceiveObj(object obj){
			// The cast throws if obj is not a Zone_DateTime. A null passes the cast, and the null
			// checks below then leave the controls unchanged.
			this.dateObj = (Zone_DateTime)obj;
			this.eventSwitch.DisableEvent();
			// Color buttons are switched to the zone's color mode before UpdateObjParamToControls
			// assigns the stored colors to them.
			ChangeColor();
			UpdateObjParamToControls();
			this.eventSwitch.RecoverEvent();
		}
		
		/// <summary>
		/// Update DateTime Parameters to Textbox.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		public void UpdateDateTimePosAndSizeToTextBox(int x, int y, int width, int height){
			// Events are not switched off here, so each assignment fires the matching TextChanged
			// handler whenever the flag is on.
			this.numericUpDownX.Text = x.ToString();
			this.numericUpDownY.Text = y.ToString();
			this.numericUpDownWidth.Text = width.ToString();
			this.numericUpDownHeight.Text = height.ToString();
		}
		
		/// <summary>
		/// Update Object Parameters to UIAttribute Control.
		/// </summary>
		public void UpdateObjParamToControls(){
			if(this.dateObj != null){
				UpdateNameTextBox();
				// Position, size and border controls are refreshed by the zone and its Border
				// object rather than by this page.
				this.dateObj.UpdatePosAndSizeToTextBox();
				((Border)this.dateObj.BorderObj).UpdateUIParamToControls();
				
				this.checkBoxXDate.Checked = this.dateObj.uiParam.showDate;
				this.checkBoxXTime.Checked = this.dateObj.uiParam.showTime;
				this.checkBoxXWeek.Checked = this.dateObj.uiParam.showWeek;
				// Assigning a stored index outside the current list, or a font size outside 8 to
				// 200, throws ArgumentOutOfRangeException.
				this.comboBoxExDate.SelectedIndex = this.dateObj.uiParam.dateFormatIndex;
				this.comboBoxExTime.SelectedIndex = this.dateObj.uiParam.timeFormatIndex;
				this.comboBoxExWeek.SelectedIndex = this.dateObj.uiParam.weekFormatIndex;
				this.comboBoxExFont.Text = this.dateObj.uiParam.fontName;
				this.colorPickerButtonDate.SelectedColor = this.dateObj.uiParam.dateColor;
				this.colorPickerButtonTime.SelectedColor = this.dateObj.uiParam.timeColor;
				this.colorPickerButtonWeek.SelectedColor = this.dateObj.uiParam.weekColor;
				this.numericUpDownFontSize.Value = this.dateObj.uiParam.fontSize;
				this.comboBoxExDoubleLineStyle.SelectedIndex = (int)this.dateObj.uiParam.dblLineStyle;
				this.comboBoxExJetLagType.SelectedIndex = (int)this.dateObj.uiParam.jetLagType;
				this.textBoxXJetLagValue.Text = this.dateObj.uiParam.jetLagValue.ToString();
				// A line mode or alignment value outside the three listed cases leaves the radio
				// buttons as they were.
				switch(this.dateObj.uiParam.lineMode){
					case Zone_DateTime.LineMode.singleLine:
						this.checkBoxXSingleLine.Checked = true;
						break;
					case Zone_DateTime.LineMode.doubleLine:
						this.checkBoxXDoubleLine.Checked = true;
						break;
					case Zone_DateTime.LineMode.trebleLine:
						this.checkBoxXTrebleLine.Checked = true;
						break;
				}
				
				switch(this.dateObj.uiParam.align){
					case Zone_DateTime.AlignMode.alignLeft:
						this.checkBoxXAlignLeft.Checked = true;
						break;
					case Zone_DateTime.AlignMode.alignCenter:
						this.checkBoxXAlignCenter.Checked = true;
						break;
					case Zone_DateTime.AlignMode.alignRight:
						this.checkBoxXAlignRight.Checked = true;
						break;
				}
				// Counts the shown parts; for example, with date and time checked and week
				// unchecked the count is 2, so double-line is enabled and treble-line is disabled.
				int count = (this.checkBoxXDate.Checked ? 1 : 0) + (this.checkBoxXTime.Checked ? 1 : 0) + (this.checkBoxXWeek.Checked ? 1 : 0);
				this.checkBoxXDoubleLine.Enabled = count >= 2;
				this.checkBoxXTrebleLine.Enabled = count == 3;
				EnableAlignPanel();
				EnableDoubleLineStyleCboBox();
			}
		}
		
		public void ChangeColor(){
			if(this.dateObj != null){
				// All three color buttons and the border share the zone's current color mode.
				Tools.InitColorPickButton(this.dateObj.CurrentColor, this.colorPickerButtonDate);
				Tools.InitColorPickButton(this.dateObj.CurrentColor, this.colorPickerButtonTime);
				Tools.InitColorPickButton(this.dateObj.CurrentColor, this.colorPickerButtonWeek);
				((Border)this.dateObj.BorderObj).ColorMode = this.dateObj.CurrentColor;
			}
		}
		
		/// <summary>
		/// Get Border Controls.
		/// </summary>
		/// <returns></returns>
		public Control[] GetBorderCtrls(){
			// The array holds nine controls in a fixed order: the enable box, the three color-mode
			// radios, the three bitmap combos, then play type and speed.
			Control[] controls = new Control[]{this.chkBoxXEnabled, this.checkBoxXSingleColor, this.checkBoxXDoubleColor, this.checkBoxXFullColor, 
				this.bmpComboBoxSingleColor, this.bmpComboBoxDoubleColor, this.bmpComboBoxFullColor, this.comboBoxExBorderPlayType, this.comboBoxExBorderSpeed};
			return controls;
		}
		
		#region Private Methods
		
		private void EnableAlignPanel(){
			// Alignment can be chosen only in treble-line mode.
			if(this.checkBoxXTrebleLine.Checked){
				this.groupPanel4.Enabled = true;
			}
			else{
				this.groupPanel4.Enabled = false;
			}
		}
		
		private void EnableDoubleLineStyleCboBox(){
			// Double-line style can be chosen only in double-line mode with all three parts shown.
			if(this.checkBoxXDoubleLine.Checked && this.checkBoxXDate.Checked && this.checkBoxXTime.Checked && this.checkBoxXWeek.Checked){
				this.comboBoxExDoubleLineStyle.Enabled = true;
			}
			else{
				this.comboBoxExDoubleLineStyle.Enabled = false;
			}
		}
		
		private void UpdateNameTextBox(){
			// The name box stays unchanged when there is no zone or the zone has no tree node.
			if(this.dateObj != null && this.dateObj.Node != null){
				this.text_zoneName.Text = this.dateObj.Node.Text;
			}
		}
		
		/// <summary>
		/// @Change Label Language
		/// </summary>
		private void ChangeLabelLanguage(){
			// Every lookup below goes through the same language node and throws if the page key or
			// an entry key is missing.
			string page="DateTimePage";
			this.labelX9.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[page]["zoneName"].InnerText;
			this.labelX3.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["Width"].InnerText;
			this.labelX4.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["Height"].InnerText;
			this.groupPanel2.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["Format"].InnerText;
			this.checkBoxXDate.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["Date"].InnerText;
			this.checkBoxXTime.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["Time"].InnerText;
			this.checkBoxXWeek.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["Week"].InnerText;
			this.labelX6.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["Font"].InnerText;
			this.groupPanel3.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["LineMode"].InnerText;
			this.checkBoxXSingleLine.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["SingleLine"].InnerText;
			this.checkBoxXDoubleLine.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["DoubleLine"].InnerText;
			this.checkBoxXTrebleLine.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["TrebleLine"].InnerText;
			this.labelX7.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["DoubleLineStyleLabel"].InnerText;
			this.groupPanel4.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["Align"].InnerText;
			this.checkBoxXAlignLeft.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["Left"].InnerText;
			this.checkBoxXAlignCenter.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["Center"].InnerText;
			this.checkBoxXAlignRight.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["Right"].InnerText;
			this.groupPanel1.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["JetLag"].InnerText;
			this.labelX8.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["JetLagType"].InnerText;
			this.labelX5.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["Hour"].InnerText;
			
			page = "BorderLabels";
			this.groupPanel5.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["Border"].InnerText;
			// The group title and the enable box both use the same Border entry.
			this.chkBoxXEnabled.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["Border"].InnerText;
			this.checkBoxXSingleColor.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["SingleColor"].InnerText;
			this.checkBoxXDoubleColor.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["Bicolor"].InnerText;
			this.checkBoxXFullColor.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["Ternarycolor"].InnerText;
			this.labelX11.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["BorderPlayType"].InnerText;
			this.labelX12.Text = Tools.xmlLang.SelectSingleNode("descendant::"+ XmlNodeText.Form1Str)[page]["BorderPlaySpeed"].InnerText;
		}
		
		/// <summary>
		/// X text changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void XTextChanged(object sender, EventArgs e){
			// The zone's tree node must have a parent whose Tag is the LedProgram; otherwise the
			// cast throws.
			if(this.dateObj != null && this.eventSwitch.eventFlag.flag){
				LedProgram pro = (LedProgram)this.dateObj.Node.Parent.Tag;
				MainTools.PartitionXTextChanged(dateObj.DisplayCtrl, pro , this.numericUpDownX);
				this.dateObj.UpdatePosAndSizeParam();
			}
		}

		/// <summary>
		/// Y text changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void YTextChanged(object sender, EventArgs e){
			if(this.dateObj != null && this.eventSwitch.eventFlag.flag){
				LedProgram pro = (LedProgram)this.dateObj.Node.Parent.Tag;
				MainTools.PartitionYTextChanged(this.dateObj.DisplayCtrl, pro , this.numericUpDownY);
				this.dateObj.UpdatePosAndSizeParam();
			}
		}

		/// <summary>
		/// Width text changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WidthTextChanged(object sender, EventArgs e){
			if(this.dateObj != null && this.eventSwitch.eventFlag.flag){
				LedProgram pro = (LedProgram)this.dateObj.Node.Parent.Tag;
				// The width helper also receives the current X value, and the height helper below
				// receives Y. Size changes then call ClientChange, while X and Y changes call
				// UpdatePosAndSizeParam.
				MainTools.PartitionWidthTextChanged(this.dateObj.DisplayCtrl, pro, this.numericUpDownWidth, (int)this.numericUpDownX.Value);
				this.dateObj.ClientChange(null,null);
			}
		}

		/// <summary>
		///  Height text changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HeightTextChanged(object sender, EventArgs e){
			if(this.dateObj != null && this.eventSwitch.eventFlag.flag){
				LedProgram pro = (LedProgram)this.dateObj.Node.Parent.Tag;
				MainTools.PartitionHeightTextChanged(this.dateObj.DisplayCtrl, pro, this.numericUpDownHeight, (int)this.numericUpDownY.Value);
				this.dateObj.ClientChange(null,null);
			}
		}
		
		/// <summary>
		/// @ Change DoubleLineStyleCboBox Language
		/// </summary>
		private void ChangeDoubleLineStyleCboLanguage(){
			XmlNodeList nodes = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.DateTimePage)["DoubleLineStyle"].ChildNodes;//read xml file
			// The selection is saved before Clear so that the same entry stays selected in the new
			// language; an earlier index of -1 becomes 0.
			int index = this.comboBoxExDoubleLineStyle.SelectedIndex;
			this.comboBoxExDoubleLineStyle.Items.Clear();
			// An empty node list leaves the box with no items, and RetrieveUIParam would then
			// store -1 as the style.
			if(nodes.Count > 0){
				for(int i = 0; i < nodes.Count; i++){
					this.comboBoxExDoubleLineStyle.Items.Add(nodes[i].InnerText);
				}
				if(index < 0) index = 0;
				this.comboBoxExDoubleLineStyle.SelectedIndex = index;
			}
		}
		
		/// <summary>
		/// Initialize Fontsize.
		/// </summary>
		private void InitFontSize(){
			// These bounds also limit the stored fontSize values that UpdateObjParamToControls may
			// assign.
			this.numericUpDownFontSize.Maximum = 200;
			this.numericUpDownFontSize.Minimum = 8;
		}
		
		/// <summary>
		/// Initialize Date Format Combobox.
		/// </summary>
		private void InitDateFormatComboBox(){
			XmlNodeList nodes = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.DateTimePage)["DateFormat"].ChildNodes;//read xml file
			int index = this.comboBoxExDate.SelectedIndex;
			this.comboBoxExDate.Items.Clear();
			if(nodes.Count > 0){
				// The struct is reused across iterations, but Items.Add boxes a copy, so each list
				// item keeps its own text and format.
				DateFormat dataFmt = new DateFormat();
				for(int i = 0; i < nodes.Count; i++){
					dataFmt.text = nodes[i]["Text"].InnerText;
					dataFmt.format = nodes[i]["Format"].InnerText;
					this.comboBoxExDate.Items.Add(dataFmt);
				}
				if(index < 0) index = 0;
				this.comboBoxExDate.SelectedIndex = index;
			}
		}
		
		/// <summary>
		/// Initialize Time Format Combobox.
		/// </summary>
		private void InitTimeFormatComboBox(){
			XmlNodeList nodes = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.DateTimePage)["TimeFormat"].ChildNodes;//read xml file
			int index = this.comboBoxExTime.SelectedIndex;
			this.comboBoxExTime.Items.Clear();
			if(nodes.Count > 0){
				DateFormat dataFmt = new DateFormat();
				for(int i = 0; i < nodes.Count; i++){
					dataFmt.text = nodes[i]["Text"].InnerText;
					dataFmt.format = nodes[i]["Format"].InnerText;
					this.comboBoxExTime.Items.Add(dataFmt);
				}
				if(index < 0) index = 0;
				this.comboBoxExTime.SelectedIndex = index;
			}
		}
		
		/// <summary>
		/// SubControlsEventHandler.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SubControlsEventHandler(object sender, EventArgs e){
			// Nothing runs without a zone or while events are switched off.
			if(this.dateObj != null && this.eventSwitch.eventFlag.flag){
				// Set Border.
				if(((Control)sender).Parent == this.groupPanel5){
					// Border controls are handled apart and return early, so the date/time
					// parameters are not read back for them.
					BorderCtrlsEventProc(sender);
					return;
				}
				// Shift different show mode automatically.
				if(sender == this.checkBoxXDate  ||  sender == this.checkBoxXTime  ||  sender == this.checkBoxXWeek){
					int count = 0;
					if(this.checkBoxXDate.Checked){
						count++;
					}
					if(this.checkBoxXTime.Checked){
						count++;
					}
					if(this.checkBoxXWeek.Checked){
						count++;
					}
					// The line mode follows how many parts are shown: 0 or 1 gives single line, 2
					// gives double line and 3 gives treble line. Each case except 2 also forces
					// centered alignment, and the enable states of the double and treble radios
					// follow the same count rule as UpdateObjParamToControls.
					switch(count){
						case 0:
						case 1:
							this.checkBoxXSingleLine.Checked = true;
							this.checkBoxXDoubleLine.Enabled = false;
							this.checkBoxXTrebleLine.Enabled = false;
							this.checkBoxXAlignCenter.Checked = true;
							break;
						case 2:
							this.checkBoxXDoubleLine.Checked = true;
							if(!this.checkBoxXAlignCenter.Checked){
								this.checkBoxXAlignCenter.Checked = true;
							}
							this.checkBoxXDoubleLine.Enabled = true;
							this.checkBoxXTrebleLine.Enabled = false;
							break;
						case 3:
							this.checkBoxXTrebleLine.Checked = true;
							this.checkBoxXAlignCenter.Checked = true;
							this.checkBoxXDoubleLine.Enabled = true;
							this.checkBoxXTrebleLine.Enabled = true;
							break;
						default:
							break;
					}
				}
				else if(sender == this.textBoxXJetLagValue){
					JetLagValueChanged();
				}
				// This block repeats EnableAlignPanel and EnableDoubleLineStyleCboBox.
				if(this.checkBoxXTrebleLine.Checked){
					this.groupPanel4.Enabled = true;
				}
				else{
					this.groupPanel4.Enabled = false;
				}
				if(this.checkBoxXDate.Checked && this.checkBoxXTime.Checked && this.checkBoxXWeek.Checked && this.checkBoxXDoubleLine.Checked){
					this.comboBoxExDoubleLineStyle.Enabled = true;
				}
				else{
					this.comboBoxExDoubleLineStyle.Enabled = false;
				}
				// Reading the parameters comes after the automatic mode changes above, so the zone
				// gets the adjusted modes before it redraws.
				RetrieveUIParam();
				this.dateObj.Redraw();
			}
		}
		
		/// <summary>
		/// @ Jet Lag value change.
		/// </summary>
		private void JetLagValueChanged(){
			int value;
			try{
				// Text that is not a number becomes 0, and values above 23 are capped. For
				// example, "abc" becomes 0 and "30" becomes 23. Negative values are kept
				// unchanged.
				value = Convert.ToInt32(this.textBoxXJetLagValue.Text);
			}
			catch{
				value = 0;
			}
			if(value > 23) value = 23;
			this.textBoxXJetLagValue.Text = value.ToString();
		}
		
		/// <summary>
		/// Retrieve User Interface parameters from controls.
		/// </summary>
		private void RetrieveUIParam(){
			this.dateObj.uiParam.showDate = this.checkBoxXDate.Checked;
			this.dateObj.uiParam.showTime = this.checkBoxXTime.Checked;
			this.dateObj.uiParam.showWeek = this.checkBoxXWeek.Checked;
			// Unboxing SelectedItem requires a selected item in the list; with no selection the
			// cast throws.
			this.dateObj.uiParam.dateFormat = ((DateFormat)this.comboBoxExDate.SelectedItem).format;
			this.dateObj.uiParam.dateFormatIndex = this.comboBoxExDate.SelectedIndex;
			this.dateObj.uiParam.timeFormat = ((DateFormat)this.comboBoxExTime.SelectedItem).format;
			this.dateObj.uiParam.timeFormatIndex = this.comboBoxExTime.SelectedIndex;
			this.dateObj.uiParam.weekFormatIndex = this.comboBoxExWeek.SelectedIndex;
			this.dateObj.uiParam.dateColor = this.colorPickerButtonDate.SelectedColor;
			this.dateObj.uiParam.timeColor = this.colorPickerButtonTime.SelectedColor;
			this.dateObj.uiParam.weekColor = this.colorPickerButtonWeek.SelectedColor;
			this.dateObj.uiParam.fontName = this.comboBoxExFont.Text;
			this.dateObj.uiParam.fontSize = (int)this.numericUpDownFontSize.Value;
			// A new Font is built from the font name and size on every read-back.
			this.dateObj.uiParam.font = new Font(this.comboBoxExFont.Text, (float)this.numericUpDownFontSize.Value);
			// If no line-mode or alignment radio is checked, the zone keeps its previous value.
			if(this.checkBoxXSingleLine.Checked){
				this.dateObj.uiParam.lineMode = Zone_DateTime.LineMode.singleLine;
			}
			else if(this.checkBoxXDoubleLine.Checked){
				this.dateObj.uiParam.lineMode = Zone_DateTime.LineMode.doubleLine;
			}
			else if(this.checkBoxXTrebleLine.Checked){
				this.dateObj.uiParam.lineMode = Zone_DateTime.LineMode.trebleLine;
			}
			if(this.checkBoxXAlignLeft.Checked){
				this.dateObj.uiParam.align = Zone_DateTime.AlignMode.alignLeft;
			}
			else if(this.checkBoxXAlignCenter.Checked){
				this.dateObj.uiParam.align = Zone_DateTime.AlignMode.alignCenter;
			}
			else if(this.checkBoxXAlignRight.Checked){
				this.dateObj.uiParam.align = Zone_DateTime.AlignMode.alignRight;
			}
			// The enum values are taken from the list positions, so the item order must match the
			// enum order.
			this.dateObj.uiParam.dblLineStyle = (Zone_DateTime.DoubleLineStyle)this.comboBoxExDoubleLineStyle.SelectedIndex;
			this.dateObj.uiParam.jetLagType = (JetLag)this.comboBoxExJetLagType.SelectedIndex;
			// Conversion throws if the text is not numeric. JetLagValueChanged cleans the text
			// only when the jet-lag box itself raised the event.
			this.dateObj.uiParam.jetLagValue = Convert.ToInt32(this.textBoxXJetLagValue.Text);
		}

		/// <summary>
		/// @ Border Controls event processing.
		/// </summary>
		/// <param name="sender"></param>
		private void BorderCtrlsEventProc(object sender){
			((Border)this.dateObj.BorderObj).BorderCtrlsEventProc(sender);
			((Border)this.dateObj.BorderObj).RetrieveBorderUIParam();
			// The Border object handles the control and reads back its own parameters before the
			// zone is redrawn.
			this.dateObj.Redraw();
		}

		#endregion
	}
}
