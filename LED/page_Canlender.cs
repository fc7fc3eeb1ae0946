/*
 * Edits one lunar-calendar zone: its position and size, which parts are shown with their colors
 * and font, the line layout, the alignment, and a border section. ReceiveObj stores the zone. It
 * then prepares the colour pickers and copies the zone's values into the controls. InitControls
 * must run before edits are acted on, because it sets the numeric ranges, fills the combos and
 * attaches every handler. Edits under panelEx1 go either to the zone's Border object or through
 * RetrieveUIParam into lunar.uiParam, and each is followed by a redraw. The position and size
 * boxes go through MainTools helpers instead. All handlers share the lunar field and the
 * eventSwitch flag, and do nothing until a zone is received or while the flag is off.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LEDEntity;
using LEDTools;
using LEDTypes;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace LED
{
	/// <summary>
	/// Property page for one lunar-calendar zone. ReceiveObj binds the zone, and the control
	/// handlers write edits back to it only while the event switch flag is on.
	/// </summary>
	public class page_Canlender : System.Windows.Forms.UserControl,IReceiveObj,ILanguage
	{
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.PanelEx attribute_panel;
		private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
		private DevComponents.DotNetBar.PanelEx Pos_panel;
		private System.Windows.Forms.NumericUpDown numericUpDownHeight;
		private System.Windows.Forms.NumericUpDown numericUpDownWidth;
		private System.Windows.Forms.NumericUpDown numericUpDownY;
		private System.Windows.Forms.NumericUpDown numericUpDownX;
		private DevComponents.DotNetBar.LabelX labelX4;
		private DevComponents.DotNetBar.LabelX labelX3;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
		/// <summary>
		/// The three BmpComboBoxes and the two border combos are exposed through the Cbo properties
		/// and GetBorderCtrls, and are also handled through the zone's Border object.
		/// </summary>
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
		/// <summary>
		/// Sits directly in groupPanel4, so SubControlsEventHandler routes its changes to the
		/// border handler rather than the lunar handler.
		/// </summary>
		private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxXEnabled;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXAlignRight;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXAlignCenter;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXAlignLeft;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXTrebleLine;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXDoubleLine;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSingleLine;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
		private System.Windows.Forms.NumericUpDown numericUpDownFontSize;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExFont;
		private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonSolarTerm;
		private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonMonthDay;
		private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonYear;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXShowSolarTerm;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXShowMonthday;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXShowYear;
		/// <summary>
		/// Disabled in the designer, so the zone name is display-only and is filled from the zone's
		/// tree node text.
		/// </summary>
		private DevComponents.DotNetBar.Controls.TextBoxX text_zoneName;
		private DevComponents.DotNetBar.LabelX labelX5;
		//***********************************************
		//事件开关
		private EventSwitch eventSwitch=new EventSwitch();
		//
		#region 构造
		public page_Canlender()
		{
			//
			// Required for Designer support
			//
			InitializeComponent();
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the base control always gets its own
			// cleanup.
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(page_Canlender));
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
			this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.checkBoxXAlignRight = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkBoxXAlignCenter = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkBoxXAlignLeft = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.checkBoxXTrebleLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkBoxXDoubleLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkBoxXSingleLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.numericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
			this.comboBoxExFont = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.colorPickerButtonSolarTerm = new DevComponents.DotNetBar.ColorPickerButton();
			this.colorPickerButtonMonthDay = new DevComponents.DotNetBar.ColorPickerButton();
			this.colorPickerButtonYear = new DevComponents.DotNetBar.ColorPickerButton();
			this.checkBoxXShowSolarTerm = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkBoxXShowMonthday = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkBoxXShowYear = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
			this.Pos_panel = new DevComponents.DotNetBar.PanelEx();
			this.text_zoneName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX5 = new DevComponents.DotNetBar.LabelX();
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
			this.groupPanel2.SuspendLayout();
			this.groupPanel1.SuspendLayout();
			this.groupPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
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
			this.attribute_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.attribute_panel.Controls.Add(this.panelEx1);
			this.attribute_panel.Controls.Add(this.expandableSplitter1);
			this.attribute_panel.Controls.Add(this.Pos_panel);
			this.attribute_panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.attribute_panel.Location = new System.Drawing.Point(0, 0);
			this.attribute_panel.Name = "attribute_panel";
			this.attribute_panel.Size = new System.Drawing.Size(1100, 234);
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
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelEx1.Controls.Add(this.groupPanel4);
			this.panelEx1.Controls.Add(this.groupPanel2);
			this.panelEx1.Controls.Add(this.groupPanel1);
			this.panelEx1.Controls.Add(this.groupPanel3);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(149, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(951, 234);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 11;
			// 
			// groupPanel4
			// 
			this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			// 
			// 
			// 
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
			this.groupPanel4.Location = new System.Drawing.Point(502, 0);
			this.groupPanel4.Name = "groupPanel4";
			this.groupPanel4.Size = new System.Drawing.Size(260, 234);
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
			// 
			// 
			// 
			this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel4.TabIndex = 19;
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
			this.bmpComboBoxFullColor.Location = new System.Drawing.Point(104, 99);
			this.bmpComboBoxFullColor.Name = "bmpComboBoxFullColor";
			this.bmpComboBoxFullColor.Size = new System.Drawing.Size(147, 21);
			this.bmpComboBoxFullColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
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
			this.bmpComboBoxDoubleColor.Location = new System.Drawing.Point(105, 65);
			this.bmpComboBoxDoubleColor.Name = "bmpComboBoxDoubleColor";
			this.bmpComboBoxDoubleColor.Size = new System.Drawing.Size(147, 21);
			this.bmpComboBoxDoubleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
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
			this.bmpComboBoxSingleColor.Location = new System.Drawing.Point(104, 31);
			this.bmpComboBoxSingleColor.Name = "bmpComboBoxSingleColor";
			this.bmpComboBoxSingleColor.Size = new System.Drawing.Size(147, 21);
			this.bmpComboBoxSingleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.bmpComboBoxSingleColor.TabIndex = 16;
			// 
			// labelX12
			// 
			// 
			// 
			// 
			this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX12.Location = new System.Drawing.Point(11, 168);
			this.labelX12.Name = "labelX12";
			this.labelX12.Size = new System.Drawing.Size(88, 19);
			this.labelX12.TabIndex = 15;
			this.labelX12.Text = "播放速度：";
			this.labelX12.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// labelX11
			// 
			// 
			// 
			// 
			this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX11.Location = new System.Drawing.Point(11, 134);
			this.labelX11.Name = "labelX11";
			this.labelX11.Size = new System.Drawing.Size(88, 19);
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
			this.comboBoxExBorderSpeed.Location = new System.Drawing.Point(105, 167);
			this.comboBoxExBorderSpeed.Name = "comboBoxExBorderSpeed";
			this.comboBoxExBorderSpeed.Size = new System.Drawing.Size(147, 21);
			this.comboBoxExBorderSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExBorderSpeed.TabIndex = 13;
			// 
			// comboBoxExBorderPlayType
			// 
			this.comboBoxExBorderPlayType.DisplayMember = "Text";
			this.comboBoxExBorderPlayType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxExBorderPlayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExBorderPlayType.FormattingEnabled = true;
			this.comboBoxExBorderPlayType.ItemHeight = 15;
			this.comboBoxExBorderPlayType.Location = new System.Drawing.Point(105, 133);
			this.comboBoxExBorderPlayType.Name = "comboBoxExBorderPlayType";
			this.comboBoxExBorderPlayType.Size = new System.Drawing.Size(147, 21);
			this.comboBoxExBorderPlayType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExBorderPlayType.TabIndex = 10;
			// 
			// checkBoxXFullColor
			// 
			// 
			// 
			// 
			this.checkBoxXFullColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXFullColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXFullColor.Location = new System.Drawing.Point(11, 102);
			this.checkBoxXFullColor.Name = "checkBoxXFullColor";
			this.checkBoxXFullColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.checkBoxXFullColor.Size = new System.Drawing.Size(88, 15);
			this.checkBoxXFullColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXFullColor.TabIndex = 6;
			this.checkBoxXFullColor.Text = "七彩";
			// 
			// checkBoxXDoubleColor
			// 
			// 
			// 
			// 
			this.checkBoxXDoubleColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXDoubleColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXDoubleColor.Location = new System.Drawing.Point(11, 68);
			this.checkBoxXDoubleColor.Name = "checkBoxXDoubleColor";
			this.checkBoxXDoubleColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.checkBoxXDoubleColor.Size = new System.Drawing.Size(88, 15);
			this.checkBoxXDoubleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXDoubleColor.TabIndex = 7;
			this.checkBoxXDoubleColor.Text = "双色";
			// 
			// checkBoxXSingleColor
			// 
			// 
			// 
			// 
			this.checkBoxXSingleColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXSingleColor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXSingleColor.Location = new System.Drawing.Point(11, 34);
			this.checkBoxXSingleColor.Name = "checkBoxXSingleColor";
			this.checkBoxXSingleColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.checkBoxXSingleColor.Size = new System.Drawing.Size(88, 15);
			this.checkBoxXSingleColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXSingleColor.TabIndex = 8;
			this.checkBoxXSingleColor.Text = "单色";
			// 
			// chkBoxXEnabled
			// 
			// 
			// 
			// 
			this.chkBoxXEnabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkBoxXEnabled.Location = new System.Drawing.Point(3, 5);
			this.chkBoxXEnabled.Name = "chkBoxXEnabled";
			this.chkBoxXEnabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chkBoxXEnabled.Size = new System.Drawing.Size(99, 17);
			this.chkBoxXEnabled.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkBoxXEnabled.TabIndex = 5;
			this.chkBoxXEnabled.Text = "分区边框";
			// 
			// groupPanel2
			// 
			this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			// 
			// 
			// 
			this.groupPanel2.Controls.Add(this.checkBoxXAlignRight);
			this.groupPanel2.Controls.Add(this.checkBoxXAlignCenter);
			this.groupPanel2.Controls.Add(this.checkBoxXAlignLeft);
			this.groupPanel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupPanel2.Location = new System.Drawing.Point(353, 0);
			this.groupPanel2.Name = "groupPanel2";
			this.groupPanel2.Size = new System.Drawing.Size(149, 234);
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
			// 
			// 
			// 
			this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel2.TabIndex = 17;
			this.groupPanel2.Text = "对齐方式";
			// 
			// checkBoxXAlignRight
			// 
			// 
			// 
			// 
			this.checkBoxXAlignRight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXAlignRight.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXAlignRight.Location = new System.Drawing.Point(34, 142);
			this.checkBoxXAlignRight.Name = "checkBoxXAlignRight";
			this.checkBoxXAlignRight.Size = new System.Drawing.Size(100, 23);
			this.checkBoxXAlignRight.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXAlignRight.TabIndex = 2;
			this.checkBoxXAlignRight.Text = "居右";
			// 
			// checkBoxXAlignCenter
			// 
			// 
			// 
			// 
			this.checkBoxXAlignCenter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXAlignCenter.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXAlignCenter.Checked = true;
			this.checkBoxXAlignCenter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxXAlignCenter.CheckValue = "Y";
			this.checkBoxXAlignCenter.Location = new System.Drawing.Point(34, 86);
			this.checkBoxXAlignCenter.Name = "checkBoxXAlignCenter";
			this.checkBoxXAlignCenter.Size = new System.Drawing.Size(100, 23);
			this.checkBoxXAlignCenter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXAlignCenter.TabIndex = 1;
			this.checkBoxXAlignCenter.Text = "居中";
			// 
			// checkBoxXAlignLeft
			// 
			// 
			// 
			// 
			this.checkBoxXAlignLeft.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXAlignLeft.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXAlignLeft.Location = new System.Drawing.Point(34, 30);
			this.checkBoxXAlignLeft.Name = "checkBoxXAlignLeft";
			this.checkBoxXAlignLeft.Size = new System.Drawing.Size(100, 23);
			this.checkBoxXAlignLeft.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXAlignLeft.TabIndex = 0;
			this.checkBoxXAlignLeft.Text = "居左";
			// 
			// groupPanel1
			// 
			this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			// 
			// 
			// 
			this.groupPanel1.Controls.Add(this.checkBoxXTrebleLine);
			this.groupPanel1.Controls.Add(this.checkBoxXDoubleLine);
			this.groupPanel1.Controls.Add(this.checkBoxXSingleLine);
			this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupPanel1.Location = new System.Drawing.Point(213, 0);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new System.Drawing.Size(140, 234);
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
			// 
			// 
			// 
			this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel1.TabIndex = 16;
			this.groupPanel1.Text = "排列方式";
			// 
			// checkBoxXTrebleLine
			// 
			// 
			// 
			// 
			this.checkBoxXTrebleLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXTrebleLine.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXTrebleLine.Location = new System.Drawing.Point(31, 140);
			this.checkBoxXTrebleLine.Name = "checkBoxXTrebleLine";
			this.checkBoxXTrebleLine.Size = new System.Drawing.Size(100, 23);
			this.checkBoxXTrebleLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXTrebleLine.TabIndex = 2;
			this.checkBoxXTrebleLine.Text = "多行";
			// 
			// checkBoxXDoubleLine
			// 
			// 
			// 
			// 
			this.checkBoxXDoubleLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXDoubleLine.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXDoubleLine.Location = new System.Drawing.Point(31, 84);
			this.checkBoxXDoubleLine.Name = "checkBoxXDoubleLine";
			this.checkBoxXDoubleLine.Size = new System.Drawing.Size(100, 23);
			this.checkBoxXDoubleLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXDoubleLine.TabIndex = 1;
			this.checkBoxXDoubleLine.Text = "双行";
			// 
			// checkBoxXSingleLine
			// 
			// 
			// 
			// 
			this.checkBoxXSingleLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXSingleLine.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxXSingleLine.Checked = true;
			this.checkBoxXSingleLine.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxXSingleLine.CheckValue = "Y";
			this.checkBoxXSingleLine.Location = new System.Drawing.Point(31, 28);
			this.checkBoxXSingleLine.Name = "checkBoxXSingleLine";
			this.checkBoxXSingleLine.Size = new System.Drawing.Size(100, 23);
			this.checkBoxXSingleLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXSingleLine.TabIndex = 0;
			this.checkBoxXSingleLine.Text = "单行";
			// 
			// groupPanel3
			// 
			this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel3.Controls.Add(this.numericUpDownFontSize);
			this.groupPanel3.Controls.Add(this.comboBoxExFont);
			this.groupPanel3.Controls.Add(this.colorPickerButtonSolarTerm);
			this.groupPanel3.Controls.Add(this.colorPickerButtonMonthDay);
			this.groupPanel3.Controls.Add(this.colorPickerButtonYear);
			this.groupPanel3.Controls.Add(this.checkBoxXShowSolarTerm);
			this.groupPanel3.Controls.Add(this.checkBoxXShowMonthday);
			this.groupPanel3.Controls.Add(this.checkBoxXShowYear);
			this.groupPanel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupPanel3.Location = new System.Drawing.Point(0, 0);
			this.groupPanel3.Name = "groupPanel3";
			this.groupPanel3.Size = new System.Drawing.Size(213, 234);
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
			// 
			// 
			// 
			this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel3.TabIndex = 15;
			this.groupPanel3.Text = "显示";
			// 
			// numericUpDownFontSize
			// 
			this.numericUpDownFontSize.Location = new System.Drawing.Point(149, 168);
			this.numericUpDownFontSize.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.numericUpDownFontSize.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.numericUpDownFontSize.Name = "numericUpDownFontSize";
			this.numericUpDownFontSize.Size = new System.Drawing.Size(52, 21);
			this.numericUpDownFontSize.TabIndex = 21;
			this.numericUpDownFontSize.Value = new decimal(new int[] {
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
			this.comboBoxExFont.FormattingEnabled = true;
			this.comboBoxExFont.ItemHeight = 15;
			this.comboBoxExFont.Location = new System.Drawing.Point(26, 168);
			this.comboBoxExFont.Name = "comboBoxExFont";
			this.comboBoxExFont.Size = new System.Drawing.Size(121, 21);
			this.comboBoxExFont.Sorted = true;
			this.comboBoxExFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExFont.TabIndex = 20;
			// 
			// colorPickerButtonSolarTerm
			// 
			this.colorPickerButtonSolarTerm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.colorPickerButtonSolarTerm.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.colorPickerButtonSolarTerm.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonSolarTerm.Image")));
			this.colorPickerButtonSolarTerm.Location = new System.Drawing.Point(143, 120);
			this.colorPickerButtonSolarTerm.Name = "colorPickerButtonSolarTerm";
			this.colorPickerButtonSolarTerm.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
			this.colorPickerButtonSolarTerm.Size = new System.Drawing.Size(35, 26);
			this.colorPickerButtonSolarTerm.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.colorPickerButtonSolarTerm.TabIndex = 18;
			// 
			// colorPickerButtonMonthDay
			// 
			this.colorPickerButtonMonthDay.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.colorPickerButtonMonthDay.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.colorPickerButtonMonthDay.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonMonthDay.Image")));
			this.colorPickerButtonMonthDay.Location = new System.Drawing.Point(143, 64);
			this.colorPickerButtonMonthDay.Name = "colorPickerButtonMonthDay";
			this.colorPickerButtonMonthDay.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
			this.colorPickerButtonMonthDay.Size = new System.Drawing.Size(35, 26);
			this.colorPickerButtonMonthDay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.colorPickerButtonMonthDay.TabIndex = 19;
			// 
			// colorPickerButtonYear
			// 
			this.colorPickerButtonYear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.colorPickerButtonYear.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.colorPickerButtonYear.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonYear.Image")));
			this.colorPickerButtonYear.Location = new System.Drawing.Point(143, 8);
			this.colorPickerButtonYear.Name = "colorPickerButtonYear";
			this.colorPickerButtonYear.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
			this.colorPickerButtonYear.Size = new System.Drawing.Size(35, 26);
			this.colorPickerButtonYear.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.colorPickerButtonYear.TabIndex = 17;
			// 
			// checkBoxXShowSolarTerm
			// 
			// 
			// 
			// 
			this.checkBoxXShowSolarTerm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXShowSolarTerm.Location = new System.Drawing.Point(36, 122);
			this.checkBoxXShowSolarTerm.Name = "checkBoxXShowSolarTerm";
			this.checkBoxXShowSolarTerm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.checkBoxXShowSolarTerm.Size = new System.Drawing.Size(107, 23);
			this.checkBoxXShowSolarTerm.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXShowSolarTerm.TabIndex = 14;
			this.checkBoxXShowSolarTerm.Text = "显示节气";
			// 
			// checkBoxXShowMonthday
			// 
			// 
			// 
			// 
			this.checkBoxXShowMonthday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXShowMonthday.Location = new System.Drawing.Point(36, 66);
			this.checkBoxXShowMonthday.Name = "checkBoxXShowMonthday";
			this.checkBoxXShowMonthday.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.checkBoxXShowMonthday.Size = new System.Drawing.Size(107, 23);
			this.checkBoxXShowMonthday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXShowMonthday.TabIndex = 15;
			this.checkBoxXShowMonthday.Text = "显示农历";
			// 
			// checkBoxXShowYear
			// 
			// 
			// 
			// 
			this.checkBoxXShowYear.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxXShowYear.Location = new System.Drawing.Point(36, 10);
			this.checkBoxXShowYear.Name = "checkBoxXShowYear";
			this.checkBoxXShowYear.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.checkBoxXShowYear.Size = new System.Drawing.Size(107, 23);
			this.checkBoxXShowYear.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxXShowYear.TabIndex = 16;
			this.checkBoxXShowYear.Text = "显示天干";
			// 
			// expandableSplitter1
			// 
			this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(93)), ((System.Byte)(108)), ((System.Byte)(122)));
			this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.expandableSplitter1.ExpandableControl = this.Pos_panel;
			this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((System.Byte)(93)), ((System.Byte)(108)), ((System.Byte)(122)));
			this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((System.Byte)(31)), ((System.Byte)(57)), ((System.Byte)(120)));
			this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((System.Byte)(31)), ((System.Byte)(57)), ((System.Byte)(120)));
			this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(232)), ((System.Byte)(246)));
			this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(200)), ((System.Byte)(103)));
			this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(226)), ((System.Byte)(135)));
			this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((System.Byte)(93)), ((System.Byte)(108)), ((System.Byte)(122)));
			this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((System.Byte)(31)), ((System.Byte)(57)), ((System.Byte)(120)));
			this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((System.Byte)(93)), ((System.Byte)(108)), ((System.Byte)(122)));
			this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(232)), ((System.Byte)(246)));
			this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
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
			this.Pos_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.Pos_panel.Controls.Add(this.text_zoneName);
			this.Pos_panel.Controls.Add(this.labelX5);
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
			this.text_zoneName.Location = new System.Drawing.Point(18, 26);
			this.text_zoneName.Name = "text_zoneName";
			this.text_zoneName.Size = new System.Drawing.Size(65, 21);
			this.text_zoneName.TabIndex = 3;
			// 
			// labelX5
			// 
			// 
			// 
			// 
			this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX5.Location = new System.Drawing.Point(3, 3);
			this.labelX5.Name = "labelX5";
			this.labelX5.Size = new System.Drawing.Size(75, 23);
			this.labelX5.TabIndex = 2;
			this.labelX5.Text = "名称：";
			// 
			// numericUpDownHeight
			// 
			this.numericUpDownHeight.Location = new System.Drawing.Point(18, 177);
			this.numericUpDownHeight.Name = "numericUpDownHeight";
			this.numericUpDownHeight.Size = new System.Drawing.Size(65, 21);
			this.numericUpDownHeight.TabIndex = 1;
			// 
			// numericUpDownWidth
			// 
			this.numericUpDownWidth.Location = new System.Drawing.Point(18, 141);
			this.numericUpDownWidth.Name = "numericUpDownWidth";
			this.numericUpDownWidth.Size = new System.Drawing.Size(65, 21);
			this.numericUpDownWidth.TabIndex = 1;
			// 
			// numericUpDownY
			// 
			this.numericUpDownY.Location = new System.Drawing.Point(18, 105);
			this.numericUpDownY.Name = "numericUpDownY";
			this.numericUpDownY.Size = new System.Drawing.Size(65, 21);
			this.numericUpDownY.TabIndex = 1;
			// 
			// numericUpDownX
			// 
			this.numericUpDownX.Location = new System.Drawing.Point(18, 67);
			this.numericUpDownX.Name = "numericUpDownX";
			this.numericUpDownX.Size = new System.Drawing.Size(65, 21);
			this.numericUpDownX.TabIndex = 1;
			// 
			// labelX4
			// 
			// 
			// 
			// 
			this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX4.Location = new System.Drawing.Point(3, 163);
			this.labelX4.Name = "labelX4";
			this.labelX4.Size = new System.Drawing.Size(80, 18);
			this.labelX4.TabIndex = 0;
			this.labelX4.Text = "高：";
			// 
			// labelX3
			// 
			// 
			// 
			// 
			this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX3.Location = new System.Drawing.Point(3, 123);
			this.labelX3.Name = "labelX3";
			this.labelX3.Size = new System.Drawing.Size(80, 18);
			this.labelX3.TabIndex = 0;
			this.labelX3.Text = "宽：";
			// 
			// labelX2
			// 
			// 
			// 
			// 
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Location = new System.Drawing.Point(3, 89);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(32, 18);
			this.labelX2.TabIndex = 0;
			this.labelX2.Text = "Y：";
			// 
			// labelX1
			// 
			// 
			// 
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(3, 50);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(32, 18);
			this.labelX1.TabIndex = 0;
			this.labelX1.Text = "X：";
			// 
			// page_Canlender
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.attribute_panel);
			this.Name = "page_Canlender";
			this.Size = new System.Drawing.Size(1100, 234);
			this.attribute_panel.ResumeLayout(false);
			this.panelEx1.ResumeLayout(false);
			this.groupPanel4.ResumeLayout(false);
			this.groupPanel2.ResumeLayout(false);
			this.groupPanel1.ResumeLayout(false);
			this.groupPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
			this.Pos_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The handlers test this flag object's state, so setting it changes when they act.
		/// </summary>
		public EventEnabledFlag EventFlag
		{
			set{eventSwitch.eventFlag=value;}
		}
		//*********************************************************		
		#region 边框属性页接口

		public BmpComboBox CboSingleColor
		{
			// Returns the designer control itself, so a caller that fills or reads it acts on what
			// this page shows.
			get{return this.bmpComboBoxSingleColor;}
		}
		public BmpComboBox CboDoubleColor
		{
			get{return this.bmpComboBoxDoubleColor;}
		}
		public BmpComboBox CboFullColor
		{
			get{return this.bmpComboBoxFullColor;}
		}
		public ComboBoxEx CboBorderPlayType
		{
			get{return this.comboBoxExBorderPlayType;}
		}
		public ComboBoxEx CboBorderPlaySpeed
		{
			get{return this.comboBoxExBorderSpeed;}
		}
		public Control[] GetBorderCtrls()
		{
			// A new array is built on each call, in this order: the enable box, the three
			// colour-mode radios, their three BmpComboBoxes, then play type and play speed.
			return new Control[]{chkBoxXEnabled,
									checkBoxXSingleColor,
									checkBoxXDoubleColor,
									checkBoxXFullColor,
									bmpComboBoxSingleColor,
									bmpComboBoxDoubleColor,
									bmpComboBoxFullColor,
									comboBoxExBorderPlayType,
									comboBoxExBorderSpeed};
		}
		#endregion
		/// <summary>
		/// Setting Text raises TextChanged. The position handlers will run unless the event flag is
		/// off.
		/// </summary>
		public void UpdateLunarPosAndSizeToTextBox(int x,int y,int width,int height )
		{
			// X and Y are set before width and height; the width and height handlers read the X
			// and Y boxes when they check the zone's extent.
			numericUpDownX.Text=x.ToString();
			numericUpDownY.Text=y.ToString();
			numericUpDownWidth.Text=width.ToString();
			numericUpDownHeight.Text=height.ToString();
		}
		#region IReceiveObj 成员

		/// <summary>
		/// The zone being edited, shared by every handler; it stays null until ReceiveObj runs, and
		/// each handler checks it before acting.
		/// </summary>
		private Zone_LunarCalendar lunar=null;
		public void ReceiveObj(object obj)
		{
			// The as cast leaves lunar null for any object that is not a Zone_LunarCalendar.
			lunar=obj as Zone_LunarCalendar;
			// Color mode goes to the picker buttons before UpdateObjParamToControls assigns their
			// selected colors.
			ChangeColor();
			// Events are off while values are pushed into the controls, so the change handlers do
			// not write the same values back or redraw.
			eventSwitch.DisableEvent();
			UpdateObjParamToControls();
			eventSwitch.RecoverEvent();
		}		

		public void ChangeColor()
		{
			// Does nothing before a zone has been received.
			if(lunar!=null)
			{
				eventSwitch.DisableEvent();
				// All three pickers take the same colour mode from lunar.CurrentColor, and the
				// border object is given that mode too, so text and border colours follow one
				// setting.
				Tools.InitColorPickButton(lunar.CurrentColor,colorPickerButtonYear);
				Tools.InitColorPickButton(lunar.CurrentColor,colorPickerButtonMonthDay);
				Tools.InitColorPickButton(lunar.CurrentColor,colorPickerButtonSolarTerm);
				((Border)lunar.BorderObj).ColorMode=lunar.CurrentColor;
				eventSwitch.RecoverEvent();
			}
		}
		/// <summary>
		/// 将对象参数更新到控件上
		/// </summary>
		/// 
		public void UpdateObjParamToControls()
		{
			// Callers must have set lunar first, because this method dereferences it directly.
			UpdateNameTextBox();
			((Border)lunar.BorderObj).UpdateUIParamToControls();
			// When reached through ReceiveObj, events are already off, so filling the position
			// boxes does not start the position handlers.
			lunar.UpdatePosAndSizeToTextBox();
			// Value must lie in the designer range of 8 to 200, or NumericUpDown throws. Text is
			// then set so the shown text matches immediately.
			numericUpDownFontSize.Value=(decimal)lunar.uiParam.fontSize;
			numericUpDownFontSize.Text=lunar.uiParam.fontSize.ToString();
			this.comboBoxExFont.Text=lunar.uiParam.fontName;
			checkBoxXShowYear.Checked=lunar.uiParam.showYear;
			checkBoxXShowMonthday.Checked=lunar.uiParam.showMonthDay;
			checkBoxXShowSolarTerm.Checked=lunar.uiParam.showSolarTerms;
			colorPickerButtonMonthDay.SelectedColor=lunar.uiParam.monthDayColor;
			colorPickerButtonSolarTerm.SelectedColor=lunar.uiParam.solarTermsColor;
			colorPickerButtonYear.SelectedColor=lunar.uiParam.yearColor;
			// If lineMode holds any other value, no box is checked here and the previous selection
			// stays. The same holds for alignMode below.
			switch(lunar.uiParam.lineMode)
			{
				case Zone_LunarCalendar.LineMode.Single:
					checkBoxXSingleLine.Checked=true;
					break;
				case Zone_LunarCalendar.LineMode.Double:
					checkBoxXDoubleLine.Checked=true;
					break;
				case Zone_LunarCalendar.LineMode.Treble:
					checkBoxXTrebleLine.Checked=true;
					break;
			}
			// Same visibility count as LunarEventProc, but here it only enables boxes and forces
			// no selection. For example, with year and month-day shown and solar terms hidden,
			// count is 2: double line is enabled and treble line is disabled.
			int count=(lunar.uiParam.showYear?1:0)+(lunar.uiParam.showMonthDay?1:0)+(lunar.uiParam.showSolarTerms?1:0);
			checkBoxXDoubleLine.Enabled=count>=2;
			checkBoxXTrebleLine.Enabled=count>=3;
			// Alignment can be edited only while treble line is checked, which matches the rule
			// LunarEventProc applies after an edit.
			groupPanel2.Enabled=checkBoxXTrebleLine.Checked;
			switch(lunar.uiParam.alignMode)
			{
				case Zone_LunarCalendar.AlignMode.Left:
					checkBoxXAlignLeft.Checked=true;
					break;
				case Zone_LunarCalendar.AlignMode.Center:
					checkBoxXAlignCenter.Checked=true;
					break;
				case Zone_LunarCalendar.AlignMode.Right:
					checkBoxXAlignRight.Checked=true;
					break;
			}
		}
		#endregion
		#region ILanguage 成员

		public void ChangeLanguage()
		{
			// Labels are translated before the event switch is turned off; setting label text
			// raises no edit handlers.
			ChangeLabelLanguage();
			// Refilling the combos and setting the name happen with events off, so they do not
			// count as user edits.
			eventSwitch.DisableEvent();
			// Only the font face follows the language. The current point size is kept.
			text_zoneName.Font=Tools.GetControlFontByLanguage(text_zoneName.Font.Size);
			UpdateNameTextBox();
			// These combos sit inside panelEx1, whose controls InitControls hooks to
			// SubControlsEventHandler, so refilling them here must stay inside the disabled
			// section.
			Tools.ChangePartitionBorderPlaySpeedCboLanguage(comboBoxExBorderSpeed);
			Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(comboBoxExBorderPlayType);
			eventSwitch.RecoverEvent();
		}
		#endregion
		//***********************************************************************
		/// <summary>
		/// 初始化控件，只在界面第一次显示时执行一次
		/// </summary>
		public void InitControls()
		{
			// NumericUpDown defaults to a maximum of 100. Without this, zone positions or sizes
			// above 100 would be clamped.
			numericUpDownX.Maximum=int.MaxValue;
			numericUpDownY.Maximum=int.MaxValue;
			numericUpDownWidth.Maximum=int.MaxValue;
			numericUpDownHeight.Maximum=int.MaxValue;
			// The designer sets Sorted on this combo, so the font names it receives are listed
			// alphabetically.
			Tools.InitFontComboBox(this.comboBoxExFont);//初始化字体
			// The same language helpers that ChangeLanguage calls also do the first fill here, so
			// both paths produce the same items.
			Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(comboBoxExBorderPlayType);
			Tools.ChangePartitionBorderPlaySpeedCboLanguage(comboBoxExBorderSpeed);
			// Every control under panelEx1 reports through SubControlsEventHandler. Position and
			// size boxes live in Pos_panel and use their own handlers.
			Tools.AddSubControlsEventHandler(this.panelEx1,new EventHandler(SubControlsEventHandler));
			// These hook TextChanged, not ValueChanged, so they fire on typing too.
			// UpdateLunarPosAndSizeToTextBox also triggers them unless events are disabled.
			this.numericUpDownX.TextChanged+=new EventHandler(XTextChanged);
			this.numericUpDownY.TextChanged+=new EventHandler(YTextChanged);
			this.numericUpDownWidth.TextChanged+=new EventHandler(WidthTextChanged);
			this.numericUpDownHeight.TextChanged+=new EventHandler(HeightTextChanged);
		}
		//事件控制

		#region 私有方法
		private void UpdateNameTextBox()
		{
			// If there is no zone or no tree node, the box keeps its previous text.
			if(lunar!=null && lunar.Node!=null)
				text_zoneName.Text=lunar.Node.Text;
		}
		//坐标改变
		private void XTextChanged(object sender, System.EventArgs e)
		{
			// Nothing happens before a zone is received or while events are disabled.
			if(lunar!=null && eventSwitch.eventFlag.flag ) 
			{
				// The zone's tree node must have a parent whose Tag is a LedProgram, or this cast
				// throws.
				LedProgram program=(LedProgram)lunar.Node.Parent.Tag;
				// The helper receives the zone's display control, its program and the edited box.
				MainTools.PartitionXTextChanged(lunar.DisplayCtrl,program,numericUpDownX);
				// The X and Y handlers follow up with UpdatePosAndSizeParam. The width and height
				// handlers call ClientChange instead.
				lunar.UpdatePosAndSizeParam();
			}
		}
		private void YTextChanged(object sender, EventArgs e)
		{
			if(lunar!=null && eventSwitch.eventFlag.flag ) 
			{
				// Same flow as the X handler, applied to the Y box.
				LedProgram program=(LedProgram)lunar.Node.Parent.Tag;
				MainTools.PartitionYTextChanged(lunar.DisplayCtrl,program,numericUpDownY);
				lunar.UpdatePosAndSizeParam();
			}
		}
		private void WidthTextChanged(object sender, System.EventArgs e)
		{
			if(lunar!=null &&  eventSwitch.eventFlag.flag)
			{
				LedProgram program=(LedProgram)lunar.Node.Parent.Tag;
				// Width is checked together with the current X, since the right edge depends on
				// both. The height handler pairs with Y in the same way.
				MainTools.PartitionWidthTextChanged(lunar.DisplayCtrl,program,numericUpDownWidth,(int)numericUpDownX.Value);
				// ClientChange is called directly, with null for both the sender and the event
				// arguments.
				lunar.ClientChange(null,null);
			}
		}
		private void HeightTextChanged(object sender, System.EventArgs e)
		{
			if(lunar!=null &&  eventSwitch.eventFlag.flag)
			{
				LedProgram program=(LedProgram)lunar.Node.Parent.Tag;
				MainTools.PartitionHeightTextChanged(lunar.DisplayCtrl,program,numericUpDownHeight,(int)numericUpDownY.Value);
				lunar.ClientChange(null,null);
			}
		}
		//子控件事件处理，统一处理过程
		private void SubControlsEventHandler(object sender,EventArgs e)
		{
			// Both guards apply to every control under panelEx1, including the border group.
			if(lunar!=null && eventSwitch.eventFlag.flag)
			{
				// Only controls whose direct parent is groupPanel4 count as border controls. If
				// one moves into a nested container, it would go to the lunar handler.
				if(((Control)sender).Parent==groupPanel4)					//边框控件
					BorderCtrlsEventProc(sender);
				else
					LunarEventProc(sender);
			}
		}
		//边框事件
		private void BorderCtrlsEventProc(object sender)
		{
			((Border)lunar.BorderObj).BorderCtrlsEventProc(sender);
			((Border)lunar.BorderObj).RetrieveBorderUIParam();
			// The border object handles the control first and then reads its parameters back, so
			// the redraw uses the updated border values.
			lunar.Redraw();
		}
		/// <summary>
		/// 农历页面事件处理
		/// </summary>
		/// <param name="sender"></param>
		private void LunarEventProc(object sender)
		{
			// The number of visible parts limits the line layout. With 0 or 1 part, only single
			// line is allowed. With 2, up to double. With 3, all three.
			if(sender==checkBoxXShowYear||sender==checkBoxXShowMonthday||sender==checkBoxXShowSolarTerm)
			{
				int count=0;
				if(checkBoxXShowYear.Checked)
					count += 1;
				if(checkBoxXShowMonthday.Checked)
					count += 1;
				if(checkBoxXShowSolarTerm.Checked)
					count += 1;
				// Example: year and month-day are checked, treble line was selected, and the user
				// unchecks solar terms. Count becomes 2, so double line and center alignment get
				// checked and treble line is disabled. Below, groupPanel2 is then disabled, and
				// RetrieveUIParam stores Double and Center.
				switch(count)
				{
					case 0:
					case 1:
						// This forces single line and centered alignment, so stored settings never
						// keep a layout the zone cannot fill.
						checkBoxXSingleLine.Checked=true;
						this.checkBoxXDoubleLine.Enabled=false;
						this.checkBoxXTrebleLine.Enabled=false;
						checkBoxXAlignCenter.Checked=true;
						break;
					case 2:
						// Treble line cannot hold two parts, so the choice drops back to double.
						if(checkBoxXTrebleLine.Checked)
							checkBoxXDoubleLine.Checked=true;
						if(!checkBoxXAlignCenter.Checked)
							checkBoxXAlignCenter.Checked=true;
						this.checkBoxXDoubleLine.Enabled=true;
						this.checkBoxXTrebleLine.Enabled=false;
						break;
					case 3:
						this.checkBoxXDoubleLine.Enabled=true;
						this.checkBoxXTrebleLine.Enabled=true;
						break;
				}
			}
			// Alignment is editable only in treble-line mode. In other modes it stays at whatever
			// the rules above set.
			if(checkBoxXTrebleLine.Checked)
				groupPanel2.Enabled=true;
			else
				groupPanel2.Enabled=false;	
			// This reads back after the forced changes above, so the adjusted line and alignment
			// values are what get stored and redrawn.
			RetrieveUIParam();
			// The redraw comes after RetrieveUIParam, so it uses the values just stored.
			lunar.Redraw();
		}
		/// <summary>
		/// 从控件中取得界面参数
		/// </summary>
		private void RetrieveUIParam()
		{
			// This check repeats the one in SubControlsEventHandler, so the method is also
			// harmless if it is called before a zone is received.
			if(lunar!=null)
			{
				// If no alignment box is checked, the stored alignMode stays unchanged. The same
				// holds for lineMode.
				if(checkBoxXAlignLeft.Checked)
					lunar.uiParam.alignMode =	Zone_LunarCalendar.AlignMode.Left;
				else if(checkBoxXAlignCenter.Checked)
					lunar.uiParam.alignMode =	Zone_LunarCalendar.AlignMode.Center;
				else if(checkBoxXAlignRight.Checked)
					lunar.uiParam.alignMode =	Zone_LunarCalendar.AlignMode.Right;
				// The line checks go in the order single, double, treble, and the first checked
				// box wins.
				if(checkBoxXSingleLine.Checked)
					lunar.uiParam.lineMode =	Zone_LunarCalendar.LineMode.Single;
				else if(checkBoxXDoubleLine.Checked)
					lunar.uiParam.lineMode =	Zone_LunarCalendar.LineMode.Double;
				else if(checkBoxXTrebleLine.Checked)
					lunar.uiParam.lineMode =	Zone_LunarCalendar.LineMode.Treble;
				// The show flags are copied as they are, including any changes LunarEventProc
				// forced just before.
				lunar.uiParam.showYear=checkBoxXShowYear.Checked;
				lunar.uiParam.showMonthDay=checkBoxXShowMonthday.Checked;
				lunar.uiParam.showSolarTerms=checkBoxXShowSolarTerm.Checked;
				lunar.uiParam.yearColor = colorPickerButtonYear.SelectedColor;
				lunar.uiParam.monthDayColor = colorPickerButtonMonthDay.SelectedColor;
				lunar.uiParam.solarTermsColor = colorPickerButtonSolarTerm.SelectedColor;
				// The font name is whatever text the font combo shows at the moment of the edit.
				lunar.uiParam.fontName = comboBoxExFont.Text;
				// The font is rebuilt from the combo text and size on every edit, so fontName,
				// fontSize and font stay consistent.
				lunar.uiParam.fontSize = (int)numericUpDownFontSize.Value;
				lunar.uiParam.font=new System.Drawing.Font(comboBoxExFont.Text,(int)numericUpDownFontSize.Value);
			}
		}
		private void ChangeLabelLanguage()
		{
			// Each label is read from the LunarPage child of the Form1Str node. A missing element
			// returns null here and the InnerText access throws.
			string nodeName = "LunarPage";
			// Each line repeats the same lookup. SelectSingleNode with the descendant:: axis
			// returns the first matching element in document order, and the XmlNode indexer then
			// picks its first child element with the given name.
			labelX5.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName]["zoneName"].InnerText;
			labelX3.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName]["Width"].InnerText;
			labelX4.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName]["Height"].InnerText;
			groupPanel3.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName]["Display"].InnerText;
			checkBoxXShowYear.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName]["ShowYear"].InnerText;
			checkBoxXShowMonthday.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName]["ShowDate"].InnerText;
			checkBoxXShowSolarTerm.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName]["ShowSolarTerm"].InnerText;
			groupPanel1.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName]["LineMode"].InnerText;
			checkBoxXSingleLine.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName]["SingleLine"].InnerText;
			checkBoxXDoubleLine.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName]["DoubleLine"].InnerText;
			checkBoxXTrebleLine.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName]["TrebleLine"].InnerText;

			groupPanel2.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName]["Align"].InnerText;
			checkBoxXAlignLeft.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName]["Left"].InnerText;
			checkBoxXAlignCenter.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName]["Center"].InnerText;
			checkBoxXAlignRight.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName]["Right"].InnerText;
			// Border labels come from a second section, BorderLabels, under the same Form1Str
			// element.
			const string nodeName2="BorderLabels";
			groupPanel4.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName2]["Border"].InnerText;
			// The enable box uses the same "Border" text as the group title.
			chkBoxXEnabled.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName2]["Border"].InnerText;
			checkBoxXSingleColor.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName2]["SingleColor"].InnerText;
			checkBoxXDoubleColor.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName2]["Bicolor"].InnerText;
			// The full-colour radio takes its text from the Ternarycolor key.
			checkBoxXFullColor.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName2]["Ternarycolor"].InnerText;
			// Play type and play speed label the two border combos, whose items ChangeLanguage
			// refills separately.
			labelX11.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName2]["BorderPlayType"].InnerText;
			labelX12.Text=Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[nodeName2]["BorderPlaySpeed"].InnerText;
		}
		#endregion
	}
}
