/*
 * Edits one LED program's play settings and keeps them in step with a LedProgram's uiParam. The
 * settings are the play mode (endless, or a count from 1 to 255), date, time and weekday
 * conditions, and border options. InitCtrols must run first: it fills the count list, sets enabled
 * states and attaches SubControlsEventHandler to attribute_panel's controls. ReceiveObj then binds
 * a program and pushes its values into the controls with events switched off, so the loading
 * itself writes nothing back. After that, each user edit goes through SubControlsEventHandler:
 * border edits go to the program's Border object and trigger a redraw, and all other edits refresh
 * enabled states, correct reversed ranges and copy every control back into uiParam.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using LEDEntity;
using LEDTypes;

namespace LED
{
    public partial class Page_Item : UserControl, IReceiveObj, ILanguage
    {
        /// <summary>
        /// These three combo boxes are created and laid out in InitializeComponent, but their
        /// fields are declared in this part of the class.
        /// </summary>
        private BmpComboBox bmpComboBoxFullColor;
        private BmpComboBox bmpComboBoxDoubleColor;
        private BmpComboBox bmpComboBoxSingleColor;
        /// <summary>
        /// Replaces the flag object held by eventSwitch, so the caller decides which flag
        /// SubControlsEventHandler checks before acting on an event.
        /// </summary>
        public LEDEntity.EventEnabledFlag EventEnabled { set { eventSwitch.eventFlag = value; } }
        /// <summary>
        /// These properties expose the border group's controls so that code outside this control
        /// can read and set them directly.
        /// </summary>
        public CheckBoxX ChkBoxBorderEnabled { get { return chkBoxXEnabled; } }
        public CheckBoxX ChkBoxSingleColor { get { return checkBoxXSingleColor; } }
        public CheckBoxX ChkBoxDoubleColor { get { return checkBoxXDoubleColor; } }
        public CheckBoxX ChkBoxFullColor {  get { return checkBoxXFullColor; }}
        public BmpComboBox CboSingleColor { get { return bmpComboBoxSingleColor; } }
        public BmpComboBox CboDoubleColor { get { return bmpComboBoxDoubleColor; } }
        public BmpComboBox CboFullColor {  get { return bmpComboBoxFullColor; }}
        public ComboBoxEx CboBorderPlayType { get { return comboBoxExBorderPlayType; } }
        public ComboBoxEx CboBorderPlaySpeed { get { return comboBoxExBorderSpeed; } }

        /// <summary>
        /// Stays null until ReceiveObj runs; UpdateObjParamToControls and SubControlsEventHandler
        /// do nothing while it is null.
        /// </summary>
        private LedProgram programObj = null;
        /// <summary>
        /// DisableEvent and RecoverEvent wrap any code that sets controls, so
        /// SubControlsEventHandler ignores the change events those writes raise.
        /// </summary>
        private EventSwitch eventSwitch = new EventSwitch();
        private bool bkEventFlag = false;
        public Page_Item()
        {
            InitializeComponent();
        }
        #region interface IReceiveObj implement
        /// <summary>
        /// The cast throws InvalidCastException if obj is not a LedProgram.
        /// </summary>
        public void ReceiveObj(object obj)
        {
            programObj = (LedProgram)obj;
            // Without this, each Checked or Value assignment below could reach RetrieveUIParam and
            // write half-loaded control state into the newly bound program.
            eventSwitch.DisableEvent();

            UpdateObjParamToControls();
            ((Border)programObj.BorderObj).UpdateUIParamToControls();

            eventSwitch.RecoverEvent();
        }
        #endregion


        #region interface ILanguage implement

        /// <summary>
        /// Label texts are set before events are disabled, and only the refill of the border combos
        /// is wrapped. Any selection-change events raised by rebuilding those item lists are then
        /// not treated as border edits.
        /// </summary>
        public void ChangeLanguage()
        {
            ChangeLabelLanguage();
            eventSwitch.DisableEvent();
            LEDTools.Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(comboBoxExBorderPlayType);
            LEDTools.Tools.ChangePartitionBorderPlaySpeedCboLanguage(comboBoxExBorderSpeed);
            eventSwitch.RecoverEvent();
        }
        #endregion

        /// <summary>
        /// The handler is attached last, so the default selection and enabled states set here do
        /// not go through SubControlsEventHandler.
        /// </summary>
        public void InitCtrols()
        {
            InitPlayCountCbo();

            EnablePlayCount();
            EnablePlayDate();
            EnablePlayTime();
            EnableWeek();

            LEDTools.Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(comboBoxExBorderPlayType);
            LEDTools.Tools.ChangePartitionBorderPlaySpeedCboLanguage(comboBoxExBorderSpeed);

            // 遍历页面所有控件，添加事件
            LEDTools.Tools.AddSubControlsEventHandler(attribute_panel, new EventHandler(SubControlsEventHandler));

        }



        //update programObj param to controls
        public void UpdateObjParamToControls()
        {
            // A call made before ReceiveObj leaves every control untouched.
            if (null != programObj)
            {
                // update border class param to controls
                ((Border)programObj.BorderObj).UpdateUIParamToControls();


                //update playcount mode
                if (PLayCountMode.PlayForever == programObj.uiParam.playCountMode)
                {
                    // Both radio-style boxes are set explicitly, in both branches, so the pair
                    // never shows two checked or two unchecked boxes.
                    checkBoxXEndlessPLay.Checked = true;
                    checkBoxXPlayByCount.Checked = false;
                }
                else
                {
                    checkBoxXEndlessPLay.Checked = false;
                    checkBoxXPlayByCount.Checked = true;
                }                
                // Runs after the boxes are set so the count combo's Enabled state matches the
                // loaded mode. The count is then shown by giving the combo text that matches one
                // of the 1–255 items added in InitPlayCountCbo.
                EnablePlayCount();            
                //update playcount combo
                comboBoxExPlayCount.Text = programObj.uiParam.playCount.ToString();

                //update play by date
                checkBoxXPlayByDate.Checked = programObj.uiParam.playByDate;
                EnablePlayDate();    //设置控件“可用、不可用”
                //update date time picker
                dateTimePickerBeginDate.Value = programObj.uiParam.dateBegin;
                // The stored range is loaded as is: DateTimeValidCheck does not run here, so a
                // reversed range stays on screen until the next user edit.
                dateTimePickerEndDate.Value = programObj.uiParam.dateEnd;

                //update play by time
                checkBoxXPlayByTime.Checked = programObj.uiParam.playByTime;
                EnablePlayTime();
                //update date time picker
                dateTimePickerBeginTime.Value = programObj.uiParam.timeBegin;
                dateTimePickerEndTime.Value = programObj.uiParam.timeEnd;

                //update play by week
                checkBoxXPlayByWeek.Checked = programObj.uiParam.playByWeek;
                EnableWeek();
                //update check boxes
                checkBoxXMonday.Checked = programObj.uiParam.monday;
                checkBoxXTuesday.Checked = programObj.uiParam.tuesday;
                checkBoxXWednesday.Checked = programObj.uiParam.wednesday;
                checkBoxXThursday.Checked = programObj.uiParam.thursday;
                checkBoxXFriday.Checked = programObj.uiParam.friday;
                checkBoxXSaturday.Checked = programObj.uiParam.saturday;
                checkBoxXSunday.Checked = programObj.uiParam.sunday;
            }
        }

        public void ChangeColor()
        {
        }




        //初始化播放数量下拉列表
        private void InitPlayCountCbo()
        {
            // Items are the ints 1 to 255, and index 0 selects 1. Because the items are numbers,
            // RetrieveUIParam can later parse the combo's Text back with Convert.ToInt32.
            comboBoxExPlayCount.Items.Clear();
            for (int i = 1; i < 256; i++)
            {
                comboBoxExPlayCount.Items.Add(i);
            }
            comboBoxExPlayCount.SelectedIndex = 0;
        }



        /// <summary>
        /// Each text is found by selecting the Form1Str node in the language XML, then the
        /// ProgramPage or BorderLabels child, then the named element. If any of these nodes is
        /// missing, the lookup throws NullReferenceException.
        /// </summary>
        private void ChangeLabelLanguage()
        {
            string programPage = "ProgramPage";
            this.groupPanel1.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["Mode"].InnerText;       //播放模式
            this.checkBoxXEndlessPLay.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["EndlessPlay"].InnerText;     //无限循环
            this.checkBoxXPlayByCount.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["PlayByCount"].InnerText;  //按次数播放


            this.groupPanel2.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["Condition"].InnerText;   //播放条件
            this.checkBoxXPlayByDate.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["PlayByDate"].InnerText; //按日期播放
            this.labelX1.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["BeginDate"].InnerText;    //起始日期
            this.labelX2.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["EndDate"].InnerText;       //终止日期

            this.checkBoxXPlayByTime.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["PlayByTime"].InnerText; //按时间播放
            this.labelX3.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["BeginTime"].InnerText;    //起始时间
            this.labelX4.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["EndTime"].InnerText;       //终止时间

            this.checkBoxXPlayByWeek.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["PlayByWeek"].InnerText;  //按星期播放
            this.checkBoxXMonday.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["Monday"].InnerText;      //按星期播放 - 星期一
            this.checkBoxXTuesday.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["Tuesday"].InnerText;    //按星期播放 - 星期二
            this.checkBoxXWednesday.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["Wednesday"].InnerText;  //按星期播放 - 星期三
            this.checkBoxXThursday.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["Thursday"].InnerText;   //按星期播放 - 星期四
            this.checkBoxXFriday.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["Friday"].InnerText;      //按星期播放 - 星期五
            this.checkBoxXSaturday.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["Saturday"].InnerText;    //按星期播放 - 星期六
            this.checkBoxXSunday.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[programPage]["Sunday"].InnerText;      //按星期播放 - 星期天

            string borderPage = "BorderLabels";
            this.groupPanelBorder.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[borderPage]["Border"].InnerText;             //边框
            // Uses the same Border key as the group caption, so the enable checkbox and the group
            // show the same text.
            this.chkBoxXEnabled.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[borderPage]["Border"].InnerText;           //边框
            this.checkBoxXSingleColor.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[borderPage]["SingleColor"].InnerText; //边框单色
            this.checkBoxXDoubleColor.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[borderPage]["Bicolor"].InnerText;     //边框双色
            this.checkBoxXFullColor.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[borderPage]["Ternarycolor"].InnerText;      //边框七彩
            this.labelX5.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[borderPage]["BorderPlayType"].InnerText;             //边框播放方式
            this.labelX6.Text = LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[borderPage]["BorderPlaySpeed"].InnerText;            //边框播放速度
        }



        /// <summary>
        /// Sends each user edit down one of two paths. Border controls let the Border object take
        /// the change, then redraw the program. Every other control refreshes the enabled state
        /// linked to the box that changed, checks both ranges, and copies the whole page into
        /// uiParam.
        /// </summary>
        private void SubControlsEventHandler(object sender, System.EventArgs e)
        {
            // Edits are ignored until a program is bound, and also while the shared event flag is
            // off.
            if ((null != programObj) && eventSwitch.eventFlag.flag)
            {
                // Only direct children of groupPanelBorder take the border path. The date, time
                // and weekday controls sit inside panelEx1–3, so their parent is a sub-panel and
                // they fall to the else branch.
                if (((Control)sender).Parent == this.groupPanelBorder)           //边框事件
                {
                    this.BorderCtrlsEventProc(sender);
                    programObj.Redraw();
                }
                else
                {
                    if ((sender == checkBoxXEndlessPLay) || (sender == checkBoxXPlayByCount))
                    {
                        EnablePlayCount();
                    }
                    else if (sender == checkBoxXPlayByDate)
                    {
                        EnablePlayDate();
                    }
                    else if (sender == checkBoxXPlayByTime)
                    {
                        EnablePlayTime();
                    }
                    else if (sender == checkBoxXPlayByWeek)
                    {
                        EnableWeek();
                    }
                    // Runs for every non-border edit, including a single weekday box, so both
                    // ranges are checked again each time.
                    DateTimeValidCheck();
                    this.RetrieveUIParam();
                }
            }
        }



        #region 播放条件的几个函数
        /// <summary>
        /// If neither radio box is checked, the combo's Enabled state is left as it was.
        /// </summary>
        private void EnablePlayCount()
        {
            if (checkBoxXEndlessPLay.Checked)
            {
                comboBoxExPlayCount.Enabled = false;
            }
            else if (checkBoxXPlayByCount.Checked)
            {
                comboBoxExPlayCount.Enabled = true;
            }
        }
        private void EnablePlayDate()
        {
            if (checkBoxXPlayByDate.Checked)
            {
                dateTimePickerBeginDate.Enabled = true;
                dateTimePickerEndDate.Enabled = true;
            }
            else
            {
                dateTimePickerBeginDate.Enabled = false;
                dateTimePickerEndDate.Enabled = false; 
            }
        }
        private void EnablePlayTime()
        {
            if (checkBoxXPlayByTime.Checked)
            {
                dateTimePickerBeginTime.Enabled = true;
                dateTimePickerEndTime.Enabled = true;
            }
            else
            {
                dateTimePickerBeginTime.Enabled = false;
                dateTimePickerEndTime.Enabled = false;
            }
        }
        /// <summary>
        /// Each reversed range is corrected by moving its end up to its begin, after a localized
        /// message. The check runs even when play-by-date or play-by-time is switched off.
        /// </summary>
        private void DateTimeValidCheck()
        {
            if (0 < System.DateTime.Compare(dateTimePickerBeginDate.Value, dateTimePickerEndDate.Value))
            {
                MessageBox.Show(LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["DateCheck"].InnerText);
                dateTimePickerEndDate.Value = dateTimePickerBeginDate.Value;
            }

            // The time pickers show only HH:mm, but Compare uses the full DateTime values, date
            // part included. For example, begin 10:00 and end 09:30 on the same day shows
            // TimeCheck and sets end to 10:00.
            if (0 < System.DateTime.Compare(dateTimePickerBeginTime.Value, dateTimePickerEndTime.Value))
            {
                MessageBox.Show(LEDTools.Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["TimeCheck"].InnerText);
                dateTimePickerEndTime.Value = dateTimePickerBeginTime.Value;
            }
        }        
        private void EnableWeek()
        {
            if (checkBoxXPlayByWeek.Checked)
            {
                checkBoxXMonday.Enabled = true;
                checkBoxXTuesday.Enabled = true;
                checkBoxXWednesday.Enabled = true;
                checkBoxXThursday.Enabled = true;
                checkBoxXFriday.Enabled = true;
                checkBoxXSaturday.Enabled = true;
                checkBoxXSunday.Enabled = true;
            }
            else
            {
                checkBoxXMonday.Enabled = false;
                checkBoxXTuesday.Enabled = false;
                checkBoxXWednesday.Enabled = false;
                checkBoxXThursday.Enabled = false;
                checkBoxXFriday.Enabled = false;
                checkBoxXSaturday.Enabled = false;
                checkBoxXSunday.Enabled = false;
            }
        }

        /// <summary>
        /// Copies every condition control into uiParam, including disabled date, time and weekday
        /// controls, so their values are saved even while their condition is switched off.
        /// </summary>
        private void RetrieveUIParam()
        {
            //play count
            if (checkBoxXEndlessPLay.Checked)
            {
                programObj.uiParam.playCountMode = PLayCountMode.PlayForever;
            }
            else if (checkBoxXPlayByCount.Checked)
            {
                programObj.uiParam.playCountMode = PLayCountMode.PlayCount;
                // playCount is written only in count mode. After a switch to endless play, the old
                // count stays in uiParam and is shown again if count mode is chosen later.
                programObj.uiParam.playCount = Convert.ToInt32(comboBoxExPlayCount.Text);
            }

            programObj.uiParam.playByDate = checkBoxXPlayByDate.Checked;
            programObj.uiParam.playByTime = checkBoxXPlayByTime.Checked;
            programObj.uiParam.playByWeek = checkBoxXPlayByWeek.Checked;

            programObj.uiParam.dateBegin = dateTimePickerBeginDate.Value;
            programObj.uiParam.dateEnd = dateTimePickerEndDate.Value;
            programObj.uiParam.timeBegin = dateTimePickerBeginTime.Value;
            programObj.uiParam.timeEnd = dateTimePickerEndTime.Value;

            programObj.uiParam.monday = checkBoxXMonday.Checked;
            programObj.uiParam.tuesday = checkBoxXTuesday.Checked;
            programObj.uiParam.wednesday = checkBoxXWednesday.Checked;
            programObj.uiParam.thursday = checkBoxXThursday.Checked;
            programObj.uiParam.friday = checkBoxXFriday.Checked;
            programObj.uiParam.saturday = checkBoxXSaturday.Checked;
            programObj.uiParam.sunday = checkBoxXSunday.Checked;
        }
        #endregion

        /// <summary>
        /// The Border object first reacts to the changed control, and only then reads its border
        /// settings back. Reading first would capture the state from before the change.
        /// </summary>
        private void BorderCtrlsEventProc(object sender)
        {
            ((Border)programObj.BorderObj).BorderCtrlsEventProc(sender);
            ((Border)programObj.BorderObj).RetrieveBorderUIParam();
        }
    }
}
