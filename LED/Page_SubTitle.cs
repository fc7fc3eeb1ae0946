/*
 * Binds a subtitle zone object to its editing panel, filling the controls from the zone and
 * writing user edits back to it. ReceiveObj stores the zone and copies its settings into the
 * controls. Handlers then route each edit to the zone's border, effect or rich-text object,
 * reparse, and redraw. Code that fills controls is bracketed by
 * eventSwitch.DisableEvent/RecoverEvent. The handlers act only while eventSwitch.eventFlag.flag is
 * true, so programmatic updates are not treated as user edits. InitCtrols must run before the
 * panel is used, since it sets value ranges and attaches every change handler except the three
 * rich-text ones set by the designer.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using LEDTypes;
using LEDTools;
using LEDEntity;

namespace LED
{
    // 字幕控制面板
    public partial class Page_SubTitle : UserControl, IReceiveObj, ILanguage
    {
        #region Properties
        public EventEnabledFlag EventEnabled
        {
            // Write-only: replaces the flag object every handler checks before acting on a control
            // change.
            set { this.eventSwitch.eventFlag = value; }
        }
        /// <summary>
        /// Shared gate for all handlers in this class; ReceiveObj, ChangeLanguage and the event
        /// procedures disable it while they change control values themselves.
        /// </summary>
        EventSwitch eventSwitch = new EventSwitch();

        /// <summary>
        /// Read-only accessors that hand the inner combo boxes to other classes, which fill them
        /// and read their selections.
        /// </summary>
        public ComboBoxEx CboFont
        {
            get { return comboBoxExFont; }
        }
        public BmpComboBox CboSingleColor
        {
            get { return bmpComboBoxSingleColor; }
        }
        public BmpComboBox CboDoubleColor
        {
            get { return bmpComboBoxDoubleColor; }
        }
        public BmpComboBox CboFullColor
        {
            get { return bmpComboBoxFullColor; }
        }
        public ComboBoxEx CboBorderPlayType
        {
            get { return comboBoxExBorderPlayType; }
        }
        public ComboBoxEx CboBorderPlaySpeed
        {
            get { return comboBoxExBorderSpeed; }
        }
        public ComboBoxEx CboEffect
        {
            get { return comboBoxExEffect; }
        }
        public ComboBoxEx CboEffectSpeed
        {
            get { return comboBoxExEffectSpeed; }
        }
        public ComboBoxEx CboClearType
        {
            get { return comboBoxExClearType; }
        }

        #endregion

        #region Fields
        /// <summary>
        /// Zone being edited; null until ReceiveObj runs, and most handlers do nothing while it is
        /// null.
        /// </summary>
        private Zone_SubTitle subTitle;
        /// <summary>
        /// Caret position captured on Ctrl+V so Pasted knows where the pasted text begins.
        /// </summary>
        private int pastStart;
        /// <summary>
        /// UI-thread context used to queue Pasted so it runs after the current key message has been
        /// handled.
        /// </summary>
        private System.Threading.SynchronizationContext uiSyncContext;
        private bool bkEventFlag;
        #endregion

        #region Methods
        public Page_SubTitle()
        {
            InitializeComponent();
            // Captured after InitializeComponent, on the thread that builds the control, so Post
            // later returns work to that thread's message loop.
            this.uiSyncContext = System.Threading.SynchronizationContext.Current;
        }
        public void BindMenu(ContextMenuStrip menu)
        {
            this.richTextBox1.ContextMenuStrip = menu;
        }
        public Control[] GetRtfCtrls()
        {
            // Callers index this array by position, so the order is a contract: 13 entries, with
            // null placeholders at 4 and 12 that must stay to keep the later indexes stable.
            return new Control[]
            {
                this.richTextBox1,          //0
                this.comboBoxExFont,        //1
                this.numericUpDownFontSize, //2
                this.colorPickerTextColor,  //3
                null,
                this.buttonXBold,           //5
                this.buttonXItalic,         //6
                this.buttonXUnderline,      //7
                this.buttonXLeftAlign,      //8
                this.buttonXCenterAlign,    //9
                this.buttonXRightAlign,     //10                                            
                this.textBoxLineSpace,      //11  
                null
            };
        }
        //分区边框控件
        public Control[] GetBorderCtrls()
        {
            //  0   {DevComponents.DotNetBar.Controls.CheckBoxX, Checked: True}	System.Windows.Forms.CheckBox {DevComponents.DotNetBar.Controls.CheckBoxX}
            //  1   {DevComponents.DotNetBar.Controls.CheckBoxX, Checked: True}	System.Windows.Forms.CheckBox {DevComponents.DotNetBar.Controls.CheckBoxX}
            //  2   {DevComponents.DotNetBar.Controls.CheckBoxX, Checked: True}	System.Windows.Forms.CheckBox {DevComponents.DotNetBar.Controls.CheckBoxX}
            //  3   {DevComponents.DotNetBar.Controls.CheckBoxX, Checked: True}	System.Windows.Forms.CheckBox {DevComponents.DotNetBar.Controls.CheckBoxX}
            //  4   {LEDEntity.BmpComboBox, Text:  }
            //  5   {LEDEntity.BmpComboBox, Text:  }
            //  6   {LEDEntity.BmpComboBox, Text:  }
            //  7   {DevComponents.DotNetBar.Controls.ComboBoxEx, Text: 左右交替运行 }
            //  8   {DevComponents.DotNetBar.Controls.ComboBoxEx, Text: 慢 }
            return new Control[]
            {
                this.chkBoxXEnabled,        //0
                this.checkBoxXSingleColor,  //1
                this.checkBoxXDoubleColor,  //2
                this.checkBoxXFullColor,    //3 
                this.bmpComboBoxSingleColor,//4
                this.bmpComboBoxDoubleColor,//5
                this.bmpComboBoxFullColor,  //6
                this.comboBoxExBorderPlayType,//7
                this.comboBoxExBorderSpeed  //8
            };
        }
        //分区特技控件
        public Control[] GetEffectCtrls()
        {
            // Four entries in fixed order: effect, speed, stay time, clear type; positions are
            // relied on by index.
            return new Control[]
            {
                this.comboBoxExEffect,      //0
                this.comboBoxExEffectSpeed, //1
                this.textBoxXStayTime,      //2                                            
                this.comboBoxExClearType,   //3
            };
        }

        public void ReceiveObj(Object obj)
        {
            // obj must be a Zone_SubTitle: as yields null for any other type, and the EffectObj
            // access below would then throw.
            this.subTitle = obj as Zone_SubTitle;
            // Events are off while the controls are refilled, so ChangeColor and
            // UpdateObjParamToControls do not echo their own changes back into the zone.
            this.eventSwitch.DisableEvent();
            this.ChangeColor();
            this.subTitle.EffectObj.ChangeLanguage();
            this.UpdateObjParamToControls();
            this.eventSwitch.RecoverEvent();
        }
        public void UpdateSubtitlePosAndSizeToTextBox(int x, int y, int width, int height)
        {
            // Setting Text raises TextChanged on each box; those handlers change the zone only if
            // the event flag is on at the time.
            this.numericUpDownX.Text = x.ToString();
            this.numericUpDownY.Text = y.ToString();
            this.numericUpDownWidth.Text = width.ToString();
            this.numericUpDownHeight.Text = height.ToString();
        }
        public void SetMaxValue()
        {
            // After InitSizeAndPos this reports int.MaxValue, the limit set there.
            MessageBox.Show(numericUpDownX.Maximum.ToString());
        }

        public void ChangeColor()
        {
            // Does nothing before a zone is bound; otherwise the zone's colour type drives both
            // the text colour picker and the border's colour mode.
            if (this.subTitle != null)
            {
                Tools.InitColorPickButton(this.subTitle.CurrentColor,
                    this.colorPickerTextColor);
                //切换边框颜色模式
                ((Border)this.subTitle.BorderObj).ColorMode = this.subTitle.CurrentColor;
            }
        }
        //控件显示初始化
        public void InitCtrols()
        {
            //文本框控件初始化
            Tools.InitFontComboBox(this.comboBoxExFont);
            // The two empty initialisers below leave those controls at their designer settings.
            InitFontSize();
            InitLineSpace();
            InitCharSpace();
            InitSizeAndPos();
            //分区边框和特技控件初始化，参见"基类的PartitionEffect类"
            Tools.ChangePartitionBorderPlaySpeedCboLanguage(this.comboBoxExBorderSpeed);
            //文本框颜色
            Tools.InitColorPickButton(ColorType.Single, this.colorPickerTextColor);
            // Font size range, position limits, combo texts and colour picker are set before
            // handlers are attached, so none of this setup reaches a zone.
            Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(this.comboBoxExBorderPlayType);
            // Hooks SubControlsEventHandler to the controls under panelEx1, which holds the text
            // toolbar, effect and border panels; the position boxes are outside panelEx1 and get
            // their own handlers next. Calling this method twice would attach every handler twice.
            Tools.AddSubControlsEventHandler(this.panelEx1, new EventHandler(this.SubControlsEventHandler));
            //坐标文本框
            this.numericUpDownX.TextChanged += new EventHandler(this.XTextChanged);
            this.numericUpDownY.TextChanged += new EventHandler(this.YTextChanged);
            this.numericUpDownWidth.TextChanged += new EventHandler(this.WidthTextChanged);
            this.numericUpDownHeight.TextChanged += new EventHandler(this.HeightTextChanged);
        }

        public void ChangeRtfBoxLineMode()
        {
            // Reads the effect now shown in the combo, so the effect combo must already reflect
            // the zone before this runs.
            S_Effects effectUI = (S_Effects)this.CboEffect.SelectedItem;
            bool flag = false;
            // Disables events only if they are on, and re-enables only in that case, so a caller
            // that already disabled them keeps them off.
            if (!this.eventSwitch.Disabled)
            {
                this.eventSwitch.DisableEvent();
                flag = true;
            }
            //转换效果特技对象，考虑多行特技移动无效
            if (effectUI.effectCode == 0xff || effectUI.effectCode == 0xfc)
            {
                //单行
                Tools.RtfBoxChangeLineMode(this.richTextBox1,
                    RtfLineMode.IsSingleLine, 0,
                    new EventHandler(this.SubControlsEventHandler));
            }
            else
            {
                //多行
                Tools.RtfBoxChangeLineMode(this.richTextBox1,
                    RtfLineMode.IsMultiLine, this.subTitle.Width,
                    new EventHandler(this.SubControlsEventHandler));
            }
            // Effect codes 0xff and 0xfc put the box in single-line mode; any other code wraps
            // lines at the zone's width.
            if (flag)
            {
                this.eventSwitch.RecoverEvent();
            }
        }
        public void ChangeLanguage()
        {
            this.ChangeLabelLanguage();

            // Events stay off while the name box, fonts and combo texts are replaced, because
            // rebuilding combo items can change their selection.
            this.eventSwitch.DisableEvent();
            //文本框控件初始化

            this.text_zoneName.Font = Tools.GetControlFontByLanguage(
                this.text_zoneName.Font.Size);  
            this.UpdateNameTextBox();

            //分区边框和特技控件初始化                                                                                      
            Tools.ChangePartitionBorderPlaySpeedCboLanguage(this.comboBoxExBorderSpeed);
            Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(this.comboBoxExBorderPlayType);
            this.eventSwitch.RecoverEvent();
            //如果不为空
            if (this.subTitle != null)
            {
                // Effect controls are relabelled only when a zone is bound, since EffectObj
                // belongs to the zone.
                this.eventSwitch.DisableEvent();
                this.subTitle.EffectObj.ChangeLanguage();
                this.eventSwitch.RecoverEvent();
            }
        }

        public void UpdateObjParamToControls()
        {
            // Order matters: the effect controls are filled before ChangeRtfBoxLineMode reads the
            // effect combo, and the line mode and right margin are set before the file is loaded
            // into the box.
            this.UpdateNameTextBox();
            this.subTitle.UpdatePosAndSizeToTextBox();
            ((Border)this.subTitle.BorderObj).UpdateUIParamToControls();
            this.subTitle.EffectObj.UpdateUIParamToControls();
            ChangeRtfBoxLineMode();
            this.subTitle.UpdateRtfBoxRightMargin();
            this.subTitle.RtfObj.LoadFile();
            // An empty box gets red as the starting colour in both the box and the picker,
            // matching the black-to-red substitution in richTextBox1_SelectionChanged.
            if (this.richTextBox1.Text == "")
            {
                this.richTextBox1.SelectionColor = Color.Red;
                this.colorPickerTextColor.SelectedColor = Color.Red;//取色为黑后,改为红
            }
            int lineSpace = 0;
            this.subTitle.RtfObj.GetLineSpace(ref lineSpace);
            // NumericUpDown.Value throws when set below Minimum, which the designer sets to 1; a
            // stored spacing of 0 is shown as 1.
            if (lineSpace < this.textBoxLineSpace.Minimum)
            {
                lineSpace = (int)this.textBoxLineSpace.Minimum;
            }
            this.textBoxLineSpace.Value = lineSpace;
        }
        private void UpdateNameTextBox()
        {
            // The zone name comes from its tree node text; with no zone or no node, the box keeps
            // its previous text.
            if (this.subTitle != null
                    && this.subTitle.Node != null)
            {
                this.text_zoneName.Text = this.subTitle.Node.Text;
            }
        }

        /// <summary>
        /// 当语言切换时，修改控件文本
        /// </summary>
        private void ChangeLabelLanguage()
        {
            // Every label text is read from the language XML under the Form1Str node, first from
            // its SubtitlePage child, then from BorderLabels.
            string FormName = "SubtitlePage";

            labelX5.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[FormName]["zoneName"].InnerText;
            labelX3.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[FormName]["Width"].InnerText;
            labelX4.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[FormName]["Height"].InnerText;
            labelX6.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[FormName]["LineSpace"].InnerText;
            labelX7.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[FormName]["Effect"].InnerText;
            labelX8.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[FormName]["Speed"].InnerText;
            labelX9.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[FormName]["Residencetime"].InnerText;
            labelX10.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[FormName]["ExitType"].InnerText;

            FormName = "BorderLabels";
            this.chkBoxXEnabled.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[FormName]["Border"].InnerText;
            this.checkBoxXSingleColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[FormName]["SingleColor"].InnerText;
            this.checkBoxXDoubleColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[FormName]["Bicolor"].InnerText;
            this.checkBoxXFullColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[FormName]["Ternarycolor"].InnerText;
            this.labelX11.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[FormName]["BorderPlayType"].InnerText;
            this.labelX12.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[FormName]["BorderPlaySpeed"].InnerText;
        }

        #region 界面控件的特殊显示处理
        //字体文本框控件初始化
        private void InitFontSize()
        {
            // Range 8 to 200; richTextBox1_SelectionChanged clamps the selection font size into
            // this same range before showing it.
            this.numericUpDownFontSize.Maximum = 200;
            this.numericUpDownFontSize.Minimum = 8;
        }
        //行距文本框控件初始化
        private void InitLineSpace()
        {
        }
        //字距文本框控件初始化
        private void InitCharSpace()
        {
        }
        //坐标和大小对话框
        private void InitSizeAndPos()
        {
            //调整分区

            this.numericUpDownX.Maximum = int.MaxValue;
            // Raised to int.MaxValue so positions and sizes past the control's default maximum of
            // 100 are not clamped; the minimum stays at its default of 0.
            this.numericUpDownY.Maximum = int.MaxValue;
            this.numericUpDownWidth.Maximum = int.MaxValue;
            this.numericUpDownHeight.Maximum = int.MaxValue;
        }
        #endregion

        #region 响应界面控件事件
        //字幕控件事件处理
        private void SubControlsEventHandler(object sender, EventArgs e)
        {
            // Routes by the sender's parent panel: border panel, effect panel, or anything else,
            // which covers the font toolbar and the rich text box.
            if (this.subTitle != null && this.eventSwitch.eventFlag.flag)
            {
                //如果是分区边框控件
                if (((Control)sender).Parent == this.Zonerim_panel)
                {
                    this.BorderCtrlsEventProc(sender);
                }
                //如果是文本框特技控件
                else if (((Control)sender).Parent == this.style_panel)
                {
                    this.EffectCtrlsEventProc(sender);
                }
                //字体控件
                else
                {
                    this.RtfCtrlsEventProc(sender);
                }
            }
        }
        //响应分区边框控件事件
        private void BorderCtrlsEventProc(object sender)
        {
            // The border object reads the changed control and its UI parameters; the text display
            // size and the client area are then recomputed before the zone is redrawn.
            this.subTitle.BorderObj.BorderCtrlsEventProc(sender);
            this.subTitle.BorderObj.RetrieveBorderUIParam();
            this.subTitle.UpdateRtfDisplaySize();
            this.subTitle.UpdateRtfDisplaySize();
            this.subTitle.ClientChange(null, null);
            this.subTitle.Redraw();
        }

        //响应分区特技控件事件
        private void EffectCtrlsEventProc(object sender)
        {
            // Every effect control updates the effect parameters; only a change of effect also
            // changes the text layout.
            this.subTitle.EffectObj.EffectCtrlsEventProc(sender);
            this.subTitle.EffectObj.RetrieveUIParam();
            //如果变换特技，调整富文本行模式
            if (sender == this.comboBoxExEffect)
            {
                // Line-mode switching edits the rich text box, which would otherwise fire
                // SubControlsEventHandler again in the middle of the reparse.
                this.eventSwitch.DisableEvent();
                this.subTitle.RtfObj.ChangeLineMode(this.subTitle.EffectObj.UIpm.effectCode,
                    this.SubControlsEventHandler);
                this.subTitle.ReParse();
                this.subTitle.UpdateNavigationCtrl();
                this.eventSwitch.RecoverEvent();
                this.subTitle.Redraw();
            }
        }

        //处理富文本框
        private void RtfCtrlsEventProc(object sender)
        {
            // Selection is saved first because applying parameters and reparsing can move it; it
            // is restored at the end.
            int selectStart = this.richTextBox1.SelectionStart;
            int selectLength = this.richTextBox1.SelectionLength;
            //修正字体大小
            if (sender == this.numericUpDownFontSize)
            {
                // When this helper returns true, the font size change is complete and nothing is
                // saved or reparsed.
                bool ret = Tools.RtfFontSizeCtrlEventHandler(sender, null);
                if (ret == true)
                {
                    return;
                }
            }

            // Reads the toolbar state, applies it to the box with events off, saves the box
            // content, and reparses it into the zone's character data before re-enabling events.
            this.subTitle.RtfObj.RetrieveRtfUIParam();
            if(!this.eventSwitch.Disabled)
            {
                this.eventSwitch.DisableEvent();//如果事件没禁止，先禁止
            }
            this.subTitle.RtfObj.ApplyUIParamToRichTextBox(sender);
            this.subTitle.RtfObj.SaveFile();
            this.subTitle.Parse();//解析富文本内容为字符标签数组
            this.eventSwitch.RecoverEvent();
            // Only edits to the text itself restart the preview at the first frame; toolbar
            // changes keep the current frame.
            if (sender == this.richTextBox1)
            {
                this.subTitle.ShowFirstFrame();
            }
            this.subTitle.UpdateNavigationCtrl();
            this.subTitle.Redraw();

            //应该自动还原一下位置，不还原光标会自动调整上次操作处的字体大小
            Font fo = this.richTextBox1.SelectionFont;
            // Reapplying the font captured before Select keeps the box from carrying a different
            // font into the next typing position.
            this.richTextBox1.Select(selectStart, selectLength);
            if (fo != null)
            {
                this.richTextBox1.SelectionFont = fo;
            }
        }
        //富文本框内容发生变化后,通过改变下面图片控件来自动调节窗体大小
        private void richTextBox1_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            // The new content size becomes the bitmap size used for the zone's rendering.
            if (this.subTitle != null)
                this.subTitle.RtfObj.BmpSize = e.NewRectangle.Size;
        }

        //鼠标放开或光标失去后发生
        private void richTextBox1_SelectionChanged(object sender, EventArgs e)
        {
            // Mirrors the selection's formatting into the toolbar with events off, so showing a
            // value does not apply it back to the text.
            if (this.eventSwitch.eventFlag.flag)
            {
                //第一次点字符时SelectionFont为null;之后SelectionFont变化后有值要高亮显示,光标选中的第一个字符为准
                if (this.richTextBox1.SelectionFont != null)
                {
                    this.eventSwitch.DisableEvent();
                    // Non-system fonts are shown by OriginalFontName so the font list can match
                    // them.
                    if (this.richTextBox1.SelectionFont.IsSystemFont)
                    {
                        this.comboBoxExFont.Text = this.richTextBox1.SelectionFont.Name;
                    }
                    else
                    {
                        //解决显示字体目录找不到当前字体的问题
                        this.comboBoxExFont.Text = this.richTextBox1.SelectionFont.OriginalFontName;
                    }
                    // Clamped to the 8–200 range: a 6-point selection shows 8, a 250-point one
                    // shows 200; Value would throw outside the range.
                    this.numericUpDownFontSize.Value = Math.Max(this.numericUpDownFontSize.Minimum, Math.Min(this.numericUpDownFontSize.Maximum, (decimal)this.richTextBox1.SelectionFont.Size));
                    this.numericUpDownFontSize.Text = this.numericUpDownFontSize.Value.ToString();
                    this.numericUpDownFontSize.Select(this.numericUpDownFontSize.Text.Length, 0);
                    this.colorPickerTextColor.SelectedColor = this.richTextBox1.SelectionColor;//取色工具取出来的颜色是SelectionColor
                    // Black selection colour is treated as unset and replaced by red in both the
                    // picker and the text.
                    if (this.colorPickerTextColor.SelectedColor == Color.Black)
                    {
                        this.colorPickerTextColor.SelectedColor = Color.Red;
                        this.richTextBox1.SelectionColor = Color.Red;//默认颜色变化前是红色
                    }
                    this.eventSwitch.RecoverEvent();
                }
                //正粗斜下

                this.eventSwitch.DisableEvent();
                // Bold, italic and underline buttons are updated even when SelectionFont is null,
                // as happens with mixed formatting.
                Tools.GetRtfBoxSelFontStyle(this.richTextBox1,
                    this.buttonXBold, this.buttonXItalic, this.buttonXUnderline);
                this.eventSwitch.RecoverEvent();
            }
        }

        //代表分区的坐标
        private void XTextChanged(object sender, EventArgs e)
        {
            if (this.subTitle != null && this.eventSwitch.eventFlag.flag)
            {
                // The zone's parent tree node carries the program, which MainTools uses to check
                // the new X against the screen.
                LedProgram ledPm = (LedProgram)(subTitle.Node.Parent.Tag);
                MainTools.PartitionXTextChanged(this.subTitle.DisplayCtrl, ledPm, numericUpDownX);
                // Writes the checked position back into the zone after MainTools has validated it.
                this.subTitle.UpdatePosAndSizeParam();
            }
        }
        private void YTextChanged(object sender, EventArgs e)
        {
            if (this.subTitle != null && this.eventSwitch.eventFlag.flag)
            {
                LedProgram ledPm = (LedProgram)(subTitle.Node.Parent.Tag);
                MainTools.PartitionYTextChanged(this.subTitle.DisplayCtrl, ledPm, numericUpDownY);
                this.subTitle.UpdatePosAndSizeParam();
            }
        }
        private void WidthTextChanged(object sender, EventArgs e)
        {
            if (this.subTitle != null && this.eventSwitch.eventFlag.flag)
            {
                LedProgram ledPm = (LedProgram)(subTitle.Node.Parent.Tag);
                // Width is checked together with the current X, so a width that fits depends on
                // where the zone starts.
                MainTools.PartitionWidthTextChanged(this.subTitle.DisplayCtrl, ledPm, numericUpDownWidth, (int)numericUpDownX.Value);
                this.subTitle.UpdatePosAndSizeParam(); //先写控制类
                // A size change also resizes the client area, unlike an X or Y change.
                this.subTitle.ClientChange(null, null);
            }
        }
        private void HeightTextChanged(object sender, EventArgs e)
        {
            if (this.subTitle != null && this.eventSwitch.eventFlag.flag)
            {
                LedProgram ledPm = (LedProgram)(subTitle.Node.Parent.Tag);
                // Height is checked together with the current Y, in the same way as width with X.
                MainTools.PartitionHeightTextChanged(this.subTitle.DisplayCtrl, ledPm, numericUpDownHeight, (int)numericUpDownY.Value);
                this.subTitle.UpdatePosAndSizeParam(); //先写控制类
                this.subTitle.ClientChange(null, null);
            }
        }
        #endregion

        private void richTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // The paste itself has not happened yet during KeyDown, so the start is recorded and
            // the recolouring is posted to run after it.
            if (e.KeyCode == Keys.V && (Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                this.pastStart = this.richTextBox1.SelectionStart;
                this.uiSyncContext.Post(new System.Threading.SendOrPostCallback(this.Pasted), null);
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Pressing Enter selects the second effect in the combo, which may switch the
                // box's line mode; the caret position is saved and put back afterwards.
                int start = this.richTextBox1.SelectionStart;
                this.comboBoxExEffect.SelectedIndex = 1;
                this.richTextBox1.SelectionStart = start;
            }
        }
        private void Pasted(object state)
        {
            // Only plain text is read, even when RTF is present; its length decides how much of
            // the box, counted from the recorded start, is recoloured.
            if (Clipboard.ContainsData(DataFormats.Rtf) || Clipboard.ContainsData(DataFormats.Text))
            {
                string str = Clipboard.GetData(DataFormats.Text) as string;
                if (str != null)
                {
                    // The pasted span is turned red, then the selection is moved past it so later
                    // typing does not inherit the selection.
                    this.richTextBox1.Select(this.pastStart, str.Length);
                    this.richTextBox1.SelectionColor = Color.Red;
                    this.richTextBox1.Select(this.pastStart + str.Length + 1, -1);
                }
            }
        }
        #endregion
    }
}
