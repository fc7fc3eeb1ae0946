/*
 * Edits one Zone_Richview: its ordered list of items (RTF text, pictures and grid files), each
 * item carrying its own Effect object, plus the zone's border, position and size. ReceiveObj hands
 * over a zone; the ImgTxtObj setter fills listBox1 with the zone's item references, and selecting
 * an entry loads that item's text and effect parameters into the editor controls, which all items
 * share. InitCtrols must run first: it fills the font list, sets numeric ranges and registers
 * SubControlsEventHandler under panelEx1. That handler routes each edit by the sender's parent
 * panel to the border, effect or RTF path. Each path writes the change back to the zone, then
 * calls Redraw and usually UpdateNavigationCtrl. eventSwitch gates the handlers, so the page's own
 * updates to controls are not taken as user edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;

using LEDTools;
using LEDTypes;
using LEDEntity;

using Yeylol.UsbEject;
namespace LED
{
    public partial class Page_Richview : UserControl, IReceiveObj,ILanguage
    {
        /// <summary>
        /// Shared gate for the event handlers, which return early unless eventFlag.flag is set.
        /// DisableEvent/RecoverEvent pairs surround every place where this page writes into
        /// controls, so those writes are not fed back into the zone as edits.
        /// </summary>
        EventSwitch eventSwitch = new EventSwitch();

        /// <summary>
        /// The zone being edited. It is null until ImgTxtObj is set. listBox1.Items and its Items
        /// list hold the same ImgTxtItem references at the same indices, and every add, remove and
        /// move below updates both.
        /// </summary>
        private Zone_Richview imgTxtObj;
        private UpdateNavigationCtrlDelegate updateNavigation;

        /// <summary>
        /// Write-only property. LoadItems clears and refills listBox1, which leaves no entry
        /// selected. EnableControl therefore disables the text and effect panels until something
        /// selects an entry, as ReceiveObj does next.
        /// </summary>
        public Zone_Richview ImgTxtObj
        {
            set{
                this.imgTxtObj = value;
                LoadItems();
                EnableControl();
            }
        }

        /// <summary>
        /// Replaces the flag object that eventSwitch and every handler test, so the caller decides
        /// which EventEnabledFlag this page obeys.
        /// </summary>
        public EventEnabledFlag EventEnabled
        {
            set
            {
                this.eventSwitch.eventFlag = value;
            }
        }
        /// <summary>
        /// These getters expose designer controls for the border and effect groups to code outside
        /// the page, which fills and reads them.
        /// </summary>
        public BmpComboBox CboSingleColor
        {
            get
            {
                return this.bmpComboBoxSingleColor;
            }
        }

        public BmpComboBox CboDoubleColor
        {
            get
            {
                return this.bmpComboBoxDoubleColor;
            }
        }

        public BmpComboBox CboFullColor
        {
            get
            {
                return this.bmpComboBoxFullColor;
            }
        }

        public ComboBoxEx CboBorderPlayType
        {
            get
            {
                return this.comboBoxExBorderPlayType;
            }
        }

        public ComboBoxEx CboBorderPlaySpeed
        {
            get
            {
                return this.comboBoxExBorderSpeed;
            }
        }

        public ComboBoxEx CboEffect
        {
            get
            {
                return this.comboBoxExEffect;
            }
        }
        public ComboBoxEx CboEffectSpeed
        {
            get
            {
                return this.comboBoxExEffectSpeed;
            }
        }

        public ComboBoxEx CboClearType
        {
            get
            {
                return this.comboBoxExClearType;
            }
        }
        /// <summary>
        /// Only the rich text box receives the caller's context menu; the list and the other
        /// controls keep none.
        /// </summary>
        public void BindMenu(ContextMenuStrip menu)
        {
            this.richTextBox1.ContextMenuStrip = menu;
        }

        /// <summary>
        /// Captures the UI thread's SynchronizationContext. The Ctrl+V handling posts Pasted
        /// through it, so the page must be constructed on the UI thread.
        /// </summary>
        public Page_Richview()
        {
            InitializeComponent();
            this.uiSyncContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// Order matters here. The setter loads the list first. Then, with events off, the colour
        /// palette, zone name, position/size boxes and border controls are refreshed from the zone.
        /// Last, with events back on, the zone's remembered SelectedIndex is restored. If that
        /// index is not -1, the change raises listBox1_SelectedIndexChanged, which loads that item
        /// into the editors.
        /// </summary>
        public void ReceiveObj(object obj)
        {
            this.ImgTxtObj = (Zone_Richview)obj;
            
            eventSwitch.DisableEvent();
            this.ChangeColor();
            this.UpdateNameTextBox();
            this.imgTxtObj.UpdatePosAndSizeToTextBox();
            this.imgTxtObj.BorderObj.UpdateUIParamToControls();
            eventSwitch.RecoverEvent();

            listBox1.SelectedIndex = this.imgTxtObj.SelectedIndex;
        }

        /// <summary>
        /// Adds one new text item exactly as the Text button does, using null sender and event
        /// args.
        /// </summary>
        public void AddDefaultItem()
        {
            this.buttonX1_Click(null,null);
        }

        /// <summary>
        /// Builds a fresh 12-element array each call; slot 4 is left null. AddRtf passes it
        /// unchanged to the RtfText constructor, so the positions are fixed and must stay as they
        /// are.
        /// </summary>
        public Control[] GetRtfCtrls()
        {
            Control[] ctrls = new Control[12]{
                this.richTextBox1,
                this.comboBoxExFont,
                this.numericUpDownFontSize,
                this.colorPickerButtonTxtColor,
                null,
                this.buttonXBold,
                this.buttonXItalic,
                this.buttonXUnderline,
                this.buttonXLeftAlign,
                this.buttonXCenterAlign,
                this.buttonXRightAlign,
                this.textBoxLineSpace
            };
            return ctrls;
        }

        /// <summary>
        /// Nine border controls in a fixed order: the enable check box, the three colour-mode
        /// radios, the three matching picture combos, then play type and speed.
        /// </summary>
        public Control[] GetBorderCtrls()
        {
            Control[] ctrls = new Control[9]{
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
            return ctrls;
        }

        /// <summary>
        /// Each call makes a new array, but over the same four controls. Every Effect built from it
        /// therefore drives the same combos and text box, and whichever item is selected writes its
        /// values into them.
        /// </summary>
        public Control[] GetEffectCtrls()
        {
            Control[] ctrls = new Control[4]{
                this.comboBoxExEffect,
                this.comboBoxExEffectSpeed,
                this.textBoxXStayTime,
                this.comboBoxExClearType,
            };
            return ctrls;
        }

        /// <summary>
        /// Writes through Text rather than Value. This raises the TextChanged handlers that
        /// InitCtrols attaches, and those handlers push the values back into the zone unless
        /// eventSwitch is disabled.
        /// </summary>
        public void UpdateImgTxtPosAndSizeToTextBox (int x, int y, int width, int height)
        {
            this.numericUpDownX.Text = x.ToString();
            this.numericUpDownY.Text = y.ToString();
            this.numericUpDownWidth.Text = width.ToString();
            this.numericUpDownHeight.Text = height.ToString();
        }

        /// <summary>
        /// Call once, before ReceiveObj. A second call would attach every handler below a second
        /// time, since += adds rather than replaces.
        /// </summary>
        public void InitCtrols(UpdateNavigationCtrlDelegate updateNavigationCtrl)
        {
            InitFontComboBox();
            InitFontSize();
            InitSizeAndPos();

            Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(this.comboBoxExBorderPlayType);
            Tools.ChangePartitionBorderPlaySpeedCboLanguage(this.comboBoxExBorderSpeed);

            // panelEx1 contains the border, effect, text and font panels. Pos_panel sits beside it
            // under attribute_Panel, so the four position/size boxes are not covered here and get
            // their own TextChanged handlers below.
            Tools.AddSubControlsEventHandler(this.panelEx1, SubControlsEventHandler);

            this.numericUpDownX.TextChanged += XTextChanged;
            this.numericUpDownY.TextChanged += YTextChanged;
            this.numericUpDownWidth.TextChanged += WidthTextChanged;
            this.numericUpDownHeight.TextChanged += HeightTextChanged;

            this.updateNavigation = updateNavigationCtrl;
        }

        /// <summary>
        /// The zone's tree node sits under a program node whose Tag is the LedProgram; its parent's
        /// Tag is the LedScreen used in AddRtf. MainTools applies the typed X to the display
        /// control within that program, and UpdatePosAndSizeParam then reads the new geometry back
        /// into the zone.
        /// </summary>
        private void XTextChanged(object sender, EventArgs e)
        {
            if (this.imgTxtObj != null&&this.eventSwitch.eventFlag.flag)
            {
                LedProgram prog = (LedProgram)imgTxtObj.Node.Parent.Tag;
                MainTools.PartitionXTextChanged(this.imgTxtObj.DisplayCtrl, prog, this.numericUpDownX);
                this.imgTxtObj.UpdatePosAndSizeParam();
            }
        }

        private void YTextChanged(object sender, EventArgs e)
        {
            if (this.imgTxtObj != null && this.eventSwitch.eventFlag.flag)
            {
                LedProgram prog = (LedProgram)imgTxtObj.Node.Parent.Tag;
                MainTools.PartitionYTextChanged(this.imgTxtObj.DisplayCtrl, prog, this.numericUpDownY);
                this.imgTxtObj.UpdatePosAndSizeParam();
            }
        }

        /// <summary>
        /// Width and height changes also pass the current left (X) or top (Y) value as an int.
        /// Unlike X and Y, they end in ClientChange, so the zone rebuilds its content for the new
        /// size instead of only updating its position parameters.
        /// </summary>
        private void WidthTextChanged(object sender, EventArgs e)
        {
            if (this.imgTxtObj != null && this.eventSwitch.eventFlag.flag)
            {
                LedProgram prog = (LedProgram)imgTxtObj.Node.Parent.Tag;
                MainTools.PartitionWidthTextChanged(this.imgTxtObj.DisplayCtrl, prog, this.numericUpDownWidth, (int)this.numericUpDownX.Value);
                this.imgTxtObj.ClientChange(null, null);
            }
        }

        private void HeightTextChanged(object sender, EventArgs e)
        {
            if (this.imgTxtObj != null && this.eventSwitch.eventFlag.flag)
            {
                LedProgram prog = (LedProgram)imgTxtObj.Node.Parent.Tag;
                MainTools.PartitionHeightTextChanged(this.imgTxtObj.DisplayCtrl, prog, this.numericUpDownHeight, (int)this.numericUpDownY.Value);
                this.imgTxtObj.ClientChange(null, null);
            }
        }

        /// <summary>
        /// Re-selects each RTF item in turn, so listBox1_SelectedIndexChanged reloads its file and
        /// line mode for the new display size. Setting -1 first forces a change event even when i
        /// is already selected. Example: items [RTF, Pic, RTF] with index 1 selected gives the
        /// sequence -1, 0, -1, 2, then 1 again. Each step also updates the zone's SelectedIndex and
        /// redraws.
        /// </summary>
        public void DisplayCtrlClientSizeChanged()
        {
            int txtobjIndex = listBox1.SelectedIndex;

            for (int i = 0; i < listBox1.Items.Count; i++)
            {
                if (((Zone_Richview.ImgTxtItem)listBox1.Items[i]).itemType ==
                    ImgTxtItemType.RTF)
                {
                    //reset alignment parameter
                    listBox1.SelectedIndex = -1;
                    listBox1.SelectedIndex = i;
                }
            }

            listBox1.SelectedIndex = txtobjIndex;
        }

        /// <summary>
        /// Fills the list with events off, so no edit handler reacts. Clear drops any selection,
        /// and the added items stay unselected.
        /// </summary>
        private void LoadItems()
        {
            if (this.imgTxtObj != null)
            {
                eventSwitch.DisableEvent();
                listBox1.Items.Clear();
                foreach (Zone_Richview.ImgTxtItem item in this.imgTxtObj.Items)
                {
                    listBox1.Items.Add(item);
                }
                eventSwitch.RecoverEvent();
            }
        }

        /// <summary>
        /// With no selection, the text panel (including its font bar) and the effect panel are
        /// disabled and the text box is hidden. A selected RTF item enables both panels; a picture
        /// or grid item enables only the effect panel. The border panel is never touched here,
        /// because the border belongs to the zone rather than to an item.
        /// </summary>
        private void EnableControl()
        {
            if (this.listBox1.Items.Count == 0 || this.listBox1.SelectedIndex < 0)
            {
                this.richview_panel.Enabled = false;
                this.richTextBox1.Visible = false;
                this.style_panel.Enabled = false;
            }
            else
            {
                if (this.listBox1.SelectedIndex >= 0)
                {
                    ImgTxtItemType curSelItemType
                        = ((Zone_Richview.ImgTxtItem)listBox1.SelectedItem).itemType;
                    if (curSelItemType == ImgTxtItemType.RTF)
                    {
                        this.richTextBox1.Visible = true;
                        this.richview_panel.Enabled = true;
                    }
                    else
                    {
                        this.richTextBox1.Visible = false;
                        this.richview_panel.Enabled = false;
                    }
                    this.style_panel.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Only the sender's direct parent is compared. Border edits apply even with nothing
        /// selected; effect and text edits need a selected item, because they write into that item.
        /// </summary>
        private void SubControlsEventHandler(object sender, EventArgs e)
        {
            if (this.imgTxtObj != null&&this.eventSwitch.eventFlag.flag)
            {
                if (((Control)sender).Parent == Zonerim_panel)
                {
                    BorderCtrlsEventProc(sender);
                }
                else if (this.listBox1.SelectedIndex >= 0)
                {
                    Control parentCtrl = ((Control)sender).Parent;

                    if (parentCtrl == this.style_panel)
                    {
                        EffectCtrlsEventProc(sender);
                    }
                    else if (parentCtrl == this.richview_panel || parentCtrl == this.Font_panel)
                    {
                        RtfCtrlsEventProc(sender);
                    }
                }

            }
        }

        /// <summary>
        /// The border object reads the changed control and then its whole UI parameter set. Changes
        /// of play type or speed skip ClientChange. Enable and colour changes go through
        /// ClientChange before the redraw.
        /// </summary>
        private void BorderCtrlsEventProc(object sender)
        {
            this.imgTxtObj.BorderObj.BorderCtrlsEventProc(sender);
            this.imgTxtObj.BorderObj.RetrieveBorderUIParam();

            if (sender != comboBoxExBorderPlayType && sender != comboBoxExBorderSpeed)
            {
                this.imgTxtObj.ClientChange(null, null);
            }
            this.imgTxtObj.Redraw();
        }


        /// <summary>
        /// 为了以后方便扩展，不直接将方法定义在这儿
        /// </summary>
        /// <param name="sender"></param>
        private void EffectCtrlsEventProc(object sender)
        {
            // SelectedItem is the same reference as imgTxtObj.Items at that index, so the Effect
            // updated here is the one stored in the zone.
            Zone_Richview.ImgTxtItem item = (Zone_Richview.ImgTxtItem)listBox1.SelectedItem;
            item.effectObj.EffectCtrlsEventProc(sender);
            item.effectObj.RetrieveUIParam();

            // Only a change of the effect combo on a text item re-flows the text. The line mode
            // and the rendered page bitmaps both depend on the effect code; speed, stay time and
            // clear type leave them alone.
            if (sender == this.comboBoxExEffect && item.itemType == ImgTxtItemType.RTF)
            {
                RtfText itemObj = item.obj as RtfText;
                itemObj.ChangeLineMode(item.effectObj.UIpm.effectCode, SubControlsEventHandler);
                itemObj.UpdateBmpList(item.effectObj.UIpm.effectCode);
            }
        }

        /// <summary>
        /// 处理富文本控件事件
        /// </summary>
        /// <param name="sender">引发事件的控件</param>
        /// <param name="e"></param>
        private void RtfCtrlsEventProc(object sender)
        {
            // The font-size helper can consume the event by itself. In that case nothing is saved
            // or redrawn.
            if (sender == this.numericUpDownFontSize)
            {
                bool handled = Tools.RtfFontSizeCtrlEventHandler(sender, null);
                if(handled){return;}
            }

            // The selection is saved because applying the parameters and saving can move it. It is
            // restored at the end, so the user keeps editing the same range.
            int selectionStartBK = this.richTextBox1.SelectionStart;
            int selectionLengthBK = this.richTextBox1.SelectionLength;
            RtfText rtfTxt = (RtfText)this.imgTxtObj.Items[listBox1.SelectedIndex].obj;
            
            // Sequence: read the controls into the RtfText, apply them to the box with events off,
            // save the file, rebuild the page bitmaps for the item's current effect code, and
            // refresh the navigator and preview. Events stay off while applying because
            // SelectionChanged would otherwise copy the box's formatting back into the very
            // controls being read.
            rtfTxt.RetrieveRtfUIParam();

            //禁用事件处理 不应在文件改变时重新载入
            if (!eventSwitch.Disabled)  
            {
                eventSwitch.DisableEvent();
            }            

            rtfTxt.ApplyUIParamToRichTextBox(sender);

            //重新启用事件处理
            eventSwitch.RecoverEvent();

            rtfTxt.SaveFile();
            rtfTxt.UpdateBmpList(this.imgTxtObj.Items[listBox1.SelectedIndex].effectObj.UIpm.effectCode);
           
            // Only typing in the text itself jumps the preview to the first frame. Font and
            // alignment changes leave the displayed frame as it is.
            if (sender == this.richTextBox1)
            {
                rtfTxt.ShowFirstFrame();
            }

            this.imgTxtObj.UpdateNavigationCtrl();
            this.imgTxtObj.Redraw();

            // SelectionFont is null when the range mixes fonts. In that case only the range is
            // restored, not a font.
            Font bakFont = (Font)this.richTextBox1.SelectionFont;
            this.richTextBox1.Select(selectionStartBK, selectionLengthBK);
            if (bakFont != null)
            {
                this.richTextBox1.SelectionFont = bakFont;
            }
        }

        /// <summary>
        /// Limits the text colour picker to what each colour type allows. Single colour offers only
        /// red; double colour offers red, lime and yellow; full colour opens all palettes and drops
        /// the custom list. TriColor changes only the display flags and keeps whatever custom
        /// colours were set before.
        /// </summary>
        private void InitColorPickButton(ColorType clrType)
        {
            switch (clrType)
            {
                case ColorType.SingleColor:
                    this.colorPickerButtonTxtColor.DisplayMoreColors = false;
                    this.colorPickerButtonTxtColor.DisplayStandardColors = true;
                    this.colorPickerButtonTxtColor.DisplayThemeColors = false;
                    this.colorPickerButtonTxtColor.CustomStandardColors = new DevComponents.DotNetBar.ColorItem[1][]{
                        new DevComponents.DotNetBar.ColorItem[]{new DevComponents.DotNetBar. ColorItem("", "", Color.Red)}
                    };
                    break;

                case ColorType.DoubleColor:
                    this.colorPickerButtonTxtColor.DisplayMoreColors = false;
                    this.colorPickerButtonTxtColor.DisplayStandardColors = true;
                    this.colorPickerButtonTxtColor.DisplayThemeColors = false;
                    this.colorPickerButtonTxtColor.CustomStandardColors = new DevComponents.DotNetBar.ColorItem[1][]{
                        new DevComponents.DotNetBar.ColorItem[]{
                            new DevComponents.DotNetBar.ColorItem("", "", Color.Red),
                            new DevComponents.DotNetBar.ColorItem("", "", Color.Lime),
                            new DevComponents.DotNetBar.ColorItem("", "", Color.Yellow)
                        }
                    };
                    break;

                case ColorType.TriColor:
                    this.colorPickerButtonTxtColor.DisplayMoreColors = false;
                    this.colorPickerButtonTxtColor.DisplayStandardColors = true;
                    this.colorPickerButtonTxtColor.DisplayThemeColors = false;
                    break;
                case ColorType.FullColor:
                    this.colorPickerButtonTxtColor.DisplayMoreColors = true;
                    this.colorPickerButtonTxtColor.DisplayStandardColors = true;
                    this.colorPickerButtonTxtColor.DisplayThemeColors = true;
                    this.colorPickerButtonTxtColor.CustomStandardColors = null;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The designer sets Sorted on this combo, so names appear alphabetically whatever order
        /// GetFonts returns.
        /// </summary>
        private void InitFontComboBox()
        {
            List<string> fonts = VELREVEL.Common.GdiStruct.GetFonts();
            this.comboBoxExFont.Items.Clear();
            foreach (string str in fonts)
            {
                this.comboBoxExFont.Items.Add(str);
            }
        }

        /// <summary>
        /// Font sizes are limited to 8–200. SelectionChanged clamps the box's size into this range:
        /// a 6 pt selection shows as 8, and a 300 pt selection shows as 200.
        /// </summary>
        private void InitFontSize()
        {
            this.numericUpDownFontSize.Maximum = 200;
            this.numericUpDownFontSize.Minimum = 8;
        }

        /// <summary>
        /// NumericUpDown defaults to a maximum of 100, which would cap positions and sizes. Raising
        /// the maximum to Int32.MaxValue lets any zone geometry show; the minimum stays at its
        /// default of 0.
        /// </summary>
        private void InitSizeAndPos()
        {
            this.numericUpDownX.Maximum = Int32.MaxValue;
            this.numericUpDownY.Maximum = Int32.MaxValue;
            this.numericUpDownWidth.Maximum = Int32.MaxValue;
            this.numericUpDownHeight.Maximum = Int32.MaxValue;
        }

        /// <summary>
        /// A null path creates new text seeded with the zone's node text; otherwise the RTF file at
        /// rtfPath is loaded. The Effect is limited to the effects the screen (two tree levels up)
        /// allows, and its changeRtfPropertyDelegate re-flows the text box when the effect changes.
        /// </summary>
        private void AddRtf(string rtfPath)
        {
            Control[] rtfCtrls = GetRtfCtrls();
            Control[] effectCtrls = GetEffectCtrls();

            RtfText rtfTxt = null;

            if (rtfPath == null)
            {
                rtfTxt = new RtfText(rtfCtrls);
                rtfTxt.SetInitText(this.imgTxtObj.Node.Text);
            }
            else
            {
                rtfTxt = new RtfText(rtfCtrls, rtfPath);
            }

            Effect effect = new Effect(effectCtrls);
            effect.changeRtfPropertyDelegate += this.ChangeRtfBoxLineMode;
            effect.Effects = (imgTxtObj.Node.Parent.Parent.Tag as LedScreen).LimitInfo.effects;

            Zone_Richview.ImgTxtItem item = new Zone_Richview.ImgTxtItem();
            item.itemType = ImgTxtItemType.RTF;
            item.obj = rtfTxt;
            item.path = rtfTxt.Path;
            item.effectObj = effect;

            // New text starts on effect code 255. ChangeRtfBoxLineMode treats that code, like 252,
            // as automatic line mode.
            effect.SetEffectCode(255);
            this.imgTxtObj.AddItem(item);

            listBox1.Items.Add(item);
            // Selecting the new entry runs listBox1_SelectedIndexChanged, which loads the item
            // into the editors before the zone lays it out below.
            listBox1.SelectedIndex = listBox1.Items.Count - 1;

            // As on the static text page, the zone gives the new text its display size and draws
            // its pages for that effect; the navigator then counts them.
            this.imgTxtObj.ClientChange(null, null);
            this.imgTxtObj.UpdateNavigationCtrl();
        }

        /// <summary>
        /// 改变特技界面
        /// </summary>
        public void ChangeRtfBoxLineMode()
        {
            // Called through the Effect's delegate. It reads the effect straight from the shared
            // combo rather than from the item.
            LEDTypes.S_Effects effect = (LEDTypes.S_Effects)this.CboEffect.SelectedItem;

            eventSwitch.DisableEvent();
            // Codes 255 and 252 wrap lines automatically, with width 0. Any other code keeps the
            // original lines, laid out at the zone's display width. The rewrite is done with
            // events off, so it is not saved back as a user edit.
            if (effect.effectCode == 255 || effect.effectCode == 252)
            {
                Tools.RtfBoxChangeLineMode(this.richTextBox1, RtfLineMode.Auto, 0, this.SubControlsEventHandler);
            }
            else
            {
                Tools.RtfBoxChangeLineMode(this.richTextBox1, RtfLineMode.Orgi, this.imgTxtObj.DisplaySize.Width, this.SubControlsEventHandler);
            }
            eventSwitch.RecoverEvent();
            RtfText rtf = ((Zone_Richview.ImgTxtItem)listBox1.SelectedItem).obj as RtfText;
            Effect effectObj = ((Zone_Richview.ImgTxtItem)listBox1.SelectedItem).effectObj;
            rtf.UpdateBmpList(effectObj.UIpm.effectCode);
            
            imgTxtObj.UpdateNavigationCtrl();
            this.imgTxtObj.Redraw();
        }

        public void UpdateObjParamToControls()
        {
        }

        /// <summary>
        /// Restricts the colour picker to the zone's current colour type and gives the border the
        /// same colour mode.
        /// </summary>
        public void ChangeColor()
        {
            Tools.InitColorPickButton(this.imgTxtObj.CurrentColor, this.colorPickerButtonTxtColor);

            if (this.imgTxtObj != null)
            {
                this.imgTxtObj.BorderObj.ColorMode = this.imgTxtObj.CurrentColor;
            }
        }

        /// <summary>
        /// Combo texts are refilled with events off, so their changed selections are not applied as
        /// edits. Only the first item's Effect is relabelled. All items' Effects share the same
        /// four controls, and selecting an entry relabels the selected item's Effect anyway.
        /// </summary>
        public void ChangeLanguage()
        {
            this.ChangeLabelLanguage();

            eventSwitch.DisableEvent();
            this.text_zoneName.Font = Tools.GetControlFontByLanguage(this.text_zoneName.Font.Size);

            UpdateNameTextBox();

            Tools.ChangePartitionBorderPlaySpeedCboLanguage(this.comboBoxExBorderSpeed);
            Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(this.comboBoxExBorderPlayType);
            eventSwitch.RecoverEvent();

            if (this.imgTxtObj != null)
            {
                eventSwitch.DisableEvent();
                if (this.imgTxtObj.Items.Count != 0)
                {
                    this.imgTxtObj.Items[0].effectObj.ChangeLanguage();
                }
                eventSwitch.RecoverEvent();
            }
        }

        private void UpdateNameTextBox()
        {
            if (this.imgTxtObj != null && this.imgTxtObj.Node != null)
            {
                this.text_zoneName.Text = this.imgTxtObj.Node.Text;
            }
        }

        /// <summary>
        /// Every text comes from Tools.xmlLang, under the Form1Str element, from the ImageTextPage
        /// section and then BorderLabels; the line-space label comes from SubtitlePage. XmlNode's
        /// indexer returns null for a missing child, so a missing key throws a
        /// NullReferenceException. The X and Y labels keep their designer text.
        /// </summary>
        private void ChangeLabelLanguage()
        {
            string str = "ImageTextPage";
            labelX5.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[str]["zoneName"].InnerText;
            labelX3.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[str]["Width"].InnerText;
            labelX4.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[str]["Height"].InnerText;
            labelX7.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[str]["Effect"].InnerText;
            labelX8.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[str]["Speed"].InnerText;
            labelX9.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[str]["Residencetime"].InnerText;
            labelX10.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[str]["ExitType"].InnerText;
            labelX6.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)["SubtitlePage"]["LineSpace"].InnerText;
            
            // 组内选择控件语言
            buttonXAddTxt.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[str]["Text"].InnerText;
            buttonXAddImgTxt.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[str]["Image"].InnerText;
            buttonXAddGrid.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[str]["Grid"].InnerText;
            buttonXOpen.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[str]["Open"].InnerText;
            buttonXDel.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[str]["Del"].InnerText;
            buttonXUp.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[str]["Up"].InnerText;
            buttonXDown.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[str]["Down"].InnerText;

            str = "BorderLabels";
            chkBoxXEnabled.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[str]["Border"].InnerText;
            checkBoxXSingleColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[str]["SingleColor"].InnerText;
            checkBoxXDoubleColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[str]["Bicolor"].InnerText;
            checkBoxXFullColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[str]["Ternarycolor"].InnerText;
            labelX11.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[str]["BorderPlayType"].InnerText;
            labelX12.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[str]["BorderPlaySpeed"].InnerText;


        }


        /// <summary>
        /// 添加文本
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            AddRtf(null);
        }


        /// <summary>
        /// 删除选中项
        /// </summary>
        private void buttonXDel_Click(object sender, EventArgs e)
        {
            // The zone is changed first, while SelectedIndex still names the removed entry, and
            // then the list. Afterwards the last remaining entry is selected, not a neighbour.
            // Example: deleting index 0 of three selects the new index 1, the former third item.
            if (listBox1.SelectedIndex >= 0)
            {
                imgTxtObj.RemoveItem(listBox1.SelectedIndex);
                listBox1.Items.RemoveAt(listBox1.SelectedIndex);

                if (listBox1.Items.Count != 0)
                {
                    listBox1.SelectedIndex = listBox1.Items.Count - 1;
                }
            }
        }

        /// <summary>
        /// Runs on every selection change, including the page's own, because it does not test
        /// eventSwitch. With the new index, including -1, it updates the zone's SelectedIndex,
        /// redraws and refreshes the navigator.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.EnableControl();
            if (listBox1.SelectedIndex >= 0)
            {
                Zone_Richview.ImgTxtItem itemObj = (Zone_Richview.ImgTxtItem)listBox1.SelectedItem;

                switch (itemObj.itemType)
                {
                    // With events off: relabel the shared effect controls, load this item's effect
                    // values, set the line mode for its effect code, and load its RTF into the
                    // box. An empty document starts typing in red.
                    case ImgTxtItemType.RTF:
                        RtfText rtfTxt = (RtfText)itemObj.obj;
                        eventSwitch.DisableEvent();
                        itemObj.effectObj.ChangeLanguage();
                        itemObj.effectObj.UpdateUIParamToControls();
                        rtfTxt.ChangeLineMode(itemObj.effectObj.UIpm.effectCode, this.SubControlsEventHandler);
                        rtfTxt.LoadFile();
                        if (richTextBox1.Text == "")
                        {
                            richTextBox1.SelectionColor = Color.Red;
                            colorPickerButtonTxtColor.SelectedColor = Color.Red;
                        }
                        int lineSpace = 0;
                        rtfTxt.GetLineSpace(ref lineSpace);
                        // Clamps a line space below the box's minimum of 1 up to that minimum. For
                        // example, a stored 0 shows as 1, because assigning a Value below Minimum
                        // would throw.
                        if (lineSpace < (int)this.textBoxLineSpace.Minimum)
                        {
                            lineSpace = (int)this.textBoxLineSpace.Minimum;
                        }
                        this.textBoxLineSpace.Value = lineSpace;
                        eventSwitch.RecoverEvent();
                        break;

                    case ImgTxtItemType.Pic:
                        eventSwitch.DisableEvent();
                        itemObj.effectObj.ChangeLanguage();
                        itemObj.effectObj.UpdateUIParamToControls();
                        eventSwitch.RecoverEvent();
                        break;

                    case ImgTxtItemType.GridFile:
                        eventSwitch.DisableEvent();
                        itemObj.effectObj.ChangeLanguage();
                        itemObj.effectObj.UpdateUIParamToControls();
                        eventSwitch.RecoverEvent();
                        break;
                    default:
                        break;
                }
            }

            imgTxtObj.SelectedIndex = listBox1.SelectedIndex;
            this.imgTxtObj.Redraw();
            imgTxtObj.UpdateNavigationCtrl();
        }

        /// <summary>
        /// Each image gets its own Effect over the shared controls. Unlike AddRtf, no effect code
        /// is set. Only the last added entry is selected, so the selection handler runs once for
        /// the whole batch. If a file cannot be read as a bitmap, the Bitmap constructor throws,
        /// and images already added stay in the list.
        /// </summary>
        private void AddImages(string[] paths)
        {
            Control[] effectCtrls = GetEffectCtrls();

            foreach (string path in paths)
            {
                Zone_Richview.ImgTxtItem item = new Zone_Richview.ImgTxtItem();
                Effect effect = new Effect(effectCtrls);
                effect.Effects = (imgTxtObj.Node.Parent.Parent.Tag as LedScreen).LimitInfo.effects;

                item.itemType = ImgTxtItemType.Pic;
                item.obj = new Bitmap(path);
                item.path = path;
                item.effectObj = effect;

                this.imgTxtObj.AddItem(item);

                listBox1.Items.Add(item);
            }

            listBox1.SelectedIndex = listBox1.Items.Count - 1;
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Image Files(*.bmp;*.jpg;*.jpeg;*.png)|*.bmp;*.jpg;*.jpeg;*.png";
            dialog.InitialDirectory = Application.StartupPath + "\\素材库\\图片\\";
            dialog.Multiselect = true;
            if (DialogResult.OK == dialog.ShowDialog())
            {
                AddImages(dialog.FileNames);
            }
        }

        /// <summary>
        /// Moves the selected item one place up; the first item cannot move. Example: with index 2
        /// selected, items 1 and 2 swap in the zone and in the list, and the selection follows to
        /// index 1.
        /// </summary>
        private void buttonX6_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex > 0)
            {
                Zone_Richview.ImgTxtItem oldItem =
                    (Zone_Richview.ImgTxtItem)listBox1.SelectedItem;
                Zone_Richview.ImgTxtItem newItem =
                    (Zone_Richview.ImgTxtItem)listBox1.Items[listBox1.SelectedIndex - 1];

                this.imgTxtObj.Chang2ItemsPos(listBox1.SelectedIndex, listBox1.SelectedIndex - 1);

                listBox1.Items[listBox1.SelectedIndex] = newItem;
                listBox1.Items[listBox1.SelectedIndex - 1] = oldItem;
                listBox1.SelectedIndex -= 1;
            }
        }

        /// <summary>
        /// Moves the selected item one place down; the last item cannot move.
        /// </summary>
        private void buttonX7_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex >= 0 && listBox1.SelectedIndex < listBox1.Items.Count - 1)
            {
                Zone_Richview.ImgTxtItem oldItem =
                    (Zone_Richview.ImgTxtItem)listBox1.SelectedItem;
                Zone_Richview.ImgTxtItem newItem =
                    (Zone_Richview.ImgTxtItem)listBox1.Items[listBox1.SelectedIndex + 1];

                this.imgTxtObj.Chang2ItemsPos(listBox1.SelectedIndex, listBox1.SelectedIndex + 1);

                listBox1.Items[listBox1.SelectedIndex] = newItem;
                listBox1.Items[listBox1.SelectedIndex + 1] = oldItem;
                listBox1.SelectedIndex += 1;
            }
        }


        /// <summary>
        /// Sorts each chosen file by a case-insensitive extension test: .rtf becomes a text item,
        /// and anything else is loaded as a picture. Each add selects its own entry, so the last
        /// file chosen ends up selected.
        /// </summary>
        private void buttonX4_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "ImageTxt Files(*.bmp;*.jpg;*.jpeg;*.rtf)|*.bmp;*.jpg;*.jpeg;*.rtf"
                            + "|Image files (*.bmp;*.jpg;*.jpeg;)|*.bmp;*.jpg;*.jpeg"
                            + "|Txt Files(*.rtf)|*.rtf";
            dialog.Multiselect = true;

            if (DialogResult.OK == dialog.ShowDialog())
            {
                string[] filesName = dialog.FileNames;
                string ext;
                foreach (string fileName in filesName)
                {
                    ext = System.IO.Path.GetExtension(fileName);
                    if (string.Compare(ext, ".rtf", true) == 0)
                    {
                        AddRtf(fileName);
                    }
                    else
                    {
                        string[] path = new string[1] { fileName };
                        AddImages(path);
                    }
                }
            }
        }

        /// <summary>
        /// 更新文本的位置和大小
        /// </summary>
        private void richTextBox1_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            // Records the box's content size on the selected text item as its bitmap size. It does
            // not test eventSwitch, so it also fires while the page itself loads or re-flows text.
            if (imgTxtObj != null && listBox1.SelectedIndex >= 0 &&
                imgTxtObj.Items[listBox1.SelectedIndex].itemType == ImgTxtItemType.RTF)
            {
                RtfText rtfTxt = (RtfText)this.imgTxtObj.Items[listBox1.SelectedIndex].obj;
                rtfTxt.BmpSize = e.NewRectangle.Size;
            }
        }

        /// <summary>
        /// 设置特技属性界面变化
        /// </summary>
        private void richTextBox1_SelectionChanged(object sender, EventArgs e)
        {
            // Mirrors the formatting at the caret into the font, size and colour controls with
            // events off, so showing the values does not apply them back to the text.
            if (this.eventSwitch.eventFlag.flag)
            {
                if (richTextBox1.SelectionFont != null)
                {
                    eventSwitch.DisableEvent();
                    //set font
                    if (richTextBox1.SelectionFont.IsSystemFont)
                    {
                        //systemfont
                        this.comboBoxExFont.Text = richTextBox1.SelectionFont.Name;
                    }
                    else
                    {
                        //privatefont
                        this.comboBoxExFont.Text = richTextBox1.SelectionFont.OriginalFontName;
                    }

                    // The size is clamped into the numeric range. Text is set again and the caret
                    // moved to its end, so the box shows the clamped value.
                    this.numericUpDownFontSize.Value = Math.Max(this.numericUpDownFontSize.Minimum, Math.Min(this.numericUpDownFontSize.Maximum, (decimal)richTextBox1.SelectionFont.Size));
                    this.numericUpDownFontSize.Text = this.numericUpDownFontSize.Value.ToString();
                    this.numericUpDownFontSize.Select(this.numericUpDownFontSize.Text.Length, 0);

                    this.colorPickerButtonTxtColor.SelectedColor = richTextBox1.SelectionColor;

                    // The editor background is black (set in the designer), so black text is shown
                    // as red in both the picker and the selection.
                    if (this.colorPickerButtonTxtColor.SelectedColor == Color.Black) {
                        this.colorPickerButtonTxtColor.SelectedColor = Color.Red;
                        this.richTextBox1.SelectionColor = Color.Red;
                    }

                    eventSwitch.RecoverEvent();
                }

                // The bold, italic and underline buttons are updated even when SelectionFont is
                // null for a mixed selection.
                eventSwitch.DisableEvent();
                //set bold italic underline
                Tools.GetRtfBoxSelFontStyle(richTextBox1, buttonXBold, buttonXItalic, buttonXUnderline);

                eventSwitch.RecoverEvent();
            }
        }

        private void buttonXAddGrid_Click(object sender, EventArgs e)
        {
            // Two fresh temporary paths: one for the grid definition the editor saves, and one for
            // the bitmap it renders. The item keeps the definition path, so a double-click can
            // reopen it.
            string xmlPath = Tools.GetTempFileFullPath(LEDTools.Tools.GenerateNewFileName());
            string bmpPath = Tools.GetTempFileFullPath(LEDTools.Tools.GenerateNewFileName());

            Frm_Grid frm_grid = new Frm_Grid(Frm_Grid.Mode.New, xmlPath, bmpPath, imgTxtObj.DisplaySize, (VELREVEL.Common.ColorType)imgTxtObj.CurrentColor);
            frm_grid.ChangeLanguage();
            frm_grid.ShowDialog();

            Zone_Richview.ImgTxtItem item = new Zone_Richview.ImgTxtItem();
            // The bitmap is opened from the copy returned by CopyToTempDir, not from bmpPath
            // itself. Its full path: under Mono (MONO_IOMAP) that turns the backslashes into the
            // slashes GDI+ reads the file by.
            Bitmap bmp = new Bitmap(System.IO.Path.GetFullPath(Tools.CopyToTempDir(bmpPath)));

            item.itemType = ImgTxtItemType.GridFile;
            item.obj = bmp;
            item.path = xmlPath;
            item.effectObj = new Effect(GetEffectCtrls());
            item.effectObj.Effects = (imgTxtObj.Node.Parent.Parent.Tag as LedScreen).LimitInfo.effects;

            this.imgTxtObj.AddItem(item);

            listBox1.Items.Add(item);
            listBox1.SelectedIndex = listBox1.Items.Count - 1;
        }

        /// <summary>
        /// Only grid items react. The editor reopens in Load mode on the item's saved definition
        /// and renders into a new temporary bitmap, which replaces the item's picture. The item
        /// reference stays the same, and reassigning the list entry refreshes its display.
        /// </summary>
        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex >= 0)
            {
                Zone_Richview.ImgTxtItem item =
                    (Zone_Richview.ImgTxtItem)listBox1.Items[listBox1.SelectedIndex];
                if (item.itemType == ImgTxtItemType.GridFile)
                {
                    string bmpPath = Tools.GetTempFileFullPath(LEDTools.Tools.GenerateNewFileName());

                    Frm_Grid frm_grid = new Frm_Grid(Frm_Grid.Mode.Load, item.path, bmpPath, imgTxtObj.DisplaySize, (VELREVEL.Common.ColorType)imgTxtObj.CurrentColor);
                    frm_grid.ChangeLanguage();
                    frm_grid.ShowDialog();
                    System.Drawing.Bitmap newbitmap = new System.Drawing.Bitmap(System.IO.Path.GetFullPath(Tools.CopyToTempDir(bmpPath)));

                    item.itemType = ImgTxtItemType.GridFile;
                    item.obj = newbitmap;

                    imgTxtObj.Items[listBox1.SelectedIndex] = item;
                    listBox1.Items[listBox1.SelectedIndex]=item;
                }
            }

        }
        SynchronizationContext uiSyncContext = null;
        /// <summary>
        /// Caret position at the moment Ctrl+V was pressed; Pasted reads it once the paste has been
        /// inserted.
        /// </summary>
        int pastStart;
        private void richTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown runs before the box inserts the pasted text. Posting Pasted to the UI
            // context runs it after that insertion, once the message queue is processed.
            if (e.KeyCode ==Keys.V && (ModifierKeys & Keys.Control) == Keys.Control)
            {
                this.pastStart = this.richTextBox1.SelectionStart;
                uiSyncContext.Post(Pasted, null);
            }
            else if (e.KeyCode == Keys.Return)
            {
                int selectionBK = this.richTextBox1.SelectionStart;
                // Enter forces the effect combo to index 1. The combo's change can run the effect
                // handlers, which re-flow the box, so the caret is put back afterwards.
                this.comboBoxExEffect.SelectedIndex = 1;
                this.richTextBox1.SelectionStart = selectionBK;
            }
        }

        /// <summary>
        /// Colours the pasted range red, using the length of the clipboard's plain text from the
        /// remembered start. Example: pasting "abc" at caret 5 colours characters 5 to 7. The
        /// selection is then moved past the pasted range.
        /// </summary>
        private void Pasted(object state)
        {
            if (Clipboard.ContainsData(DataFormats.Rtf) || Clipboard.ContainsData(DataFormats.Text))
            {
                string pastedText = Clipboard.GetData(System.Windows.Forms.DataFormats.Text) as string;
                if (pastedText != null)
                {
                    this.richTextBox1.Select(this.pastStart, pastedText.Length);
                    this.richTextBox1.SelectionColor = Color.Red;

                    this.richTextBox1.Select(this.pastStart + pastedText.Length + 1, -1);
                }
            }
        }
    }
}
