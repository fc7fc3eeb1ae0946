/*
 * Property page for one Zone_Animation. ReceiveObj stores the object and copies its values into
 * the controls; afterwards, user edits in the controls are written back to it. The X, Y, width and
 * height boxes go through MainTools along with the LedProgram held in the Tag of the zone node's
 * parent. Every other editable control under panelEx1 goes through one shared handler that picks
 * its action by sender. Every handler first checks eventSwitch's flag, so values set from code
 * between DisableEvent and RecoverEvent are not taken as edits. No handler is attached until
 * InitCtrols runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using LEDEntity;
using LEDTools;
using LEDTypes;
namespace LED
{
    public partial class Page_Movie : System.Windows.Forms.UserControl, IReceiveObj, ILanguage
    {
        /// <summary>
        /// Shared gate for every handler on this page. Code that fills controls calls DisableEvent
        /// first and RecoverEvent after, and the handlers act only while eventFlag.flag is set.
        /// </summary>
        private EventSwitch eventSwitch = new EventSwitch();

        /// <summary>
        /// The zone being edited. It is null until ReceiveObj runs, and most handlers do nothing
        /// while it is null.
        /// </summary>
        Zone_Animation animation;

        /// <summary>
        /// Replaces the flag object that eventSwitch checks, so the caller that supplies it decides
        /// whether this page's handlers run.
        /// </summary>
        public EventEnabledFlag EventFlag
        {
            set
            {
                this.eventSwitch.eventFlag = value;
            }
        }

        public Page_Movie()
        {
            InitializeComponent();
        }
       
        /// <summary>
        /// Values are written through Text, and TextChanged is hooked in InitCtrols. While events
        /// are enabled, each assignment can therefore start the matching position or size handler.
        /// </summary>
        public void UpdateAnimationPosAndSizeToTextBox(int x, int y, int width, int height)
        {
 
            numericUpDownX.Text = x.ToString();
            numericUpDownY.Text = y.ToString();
            numericUpDownWidth.Text = width.ToString();
            numericUpDownHeight.Text = height.ToString();

        }
        /// <summary>
        /// obj must be a Zone_Animation: the next line reads its members with no null check.
        /// </summary>
        public void ReceiveObj(Object obj)
        {
            this.animation = obj as Zone_Animation;
            // Copies the animation's current colour mode into its border object before the
            // controls are filled.
            animation.BorderObj.ColorMode = animation.CurrentColor;

            // Events are off while controls are filled, so those values are not written back as
            // user edits.
            this.eventSwitch.DisableEvent();
            this.ChangeColor();
            this.UpdateObjParamToControls();
            this.eventSwitch.RecoverEvent();
           
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        public void InitCtrols()
        {
            // NumericUpDown's default Maximum is 100. Raising it lets positions and sizes beyond
            // 100 be entered.
            numericUpDownX.Maximum = Int32.MaxValue;
            numericUpDownY.Maximum = Int32.MaxValue;
            numericUpDownWidth.Maximum = Int32.MaxValue;
            numericUpDownHeight.Maximum = Int32.MaxValue;
            Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(this.comboBoxExBorderPlayType);
            Tools.ChangePartitionBorderPlaySpeedCboLanguage(this.comboBoxExBorderSpeed);

            // Routes events from the property and border groups inside panelEx1 to
            // SubControlsEventHandler.
            Tools.AddSubControlsEventHandler(this.panelEx1, new EventHandler(this.SubControlsEventHandler));

            // The numeric boxes sit in Pos_panel, not panelEx1, so they are hooked separately,
            // each to its own handler.
            numericUpDownX.TextChanged +=new EventHandler(this.XTextChanged);
            numericUpDownY.TextChanged += new EventHandler(this.YTextChanged);
            numericUpDownWidth.TextChanged +=new EventHandler(this.WidthTextChanged);
            numericUpDownHeight.TextChanged +=new EventHandler(this.HeightTextChanged);

            
        }
        public void ChangeColor()
        {

        }
        /// <summary>
        /// 更新控件值为对象值
        /// </summary>
        public void UpdateObjParamToControls()
        {
            // Does nothing when no animation is set. SelectedIndex must be -1 or a valid item
            // index, or the combo throws. The sliders accept 0–255, their designer Maximum.
            if (this.animation != null)
            {
                this.UpdateNameTextBox();
                this.animation.UpdatePosAndSizeToTextBox();
                this.textBoxXPath.Text = this.animation.uiParam.path;
                this.comboBoxExPlaySpeed.SelectedIndex = this.animation.uiParam.playSpeedIndex;
             
                this.sliderRed.Value = this.animation.uiParam.rThreshold;
                this.sliderGreen.Value = this.animation.uiParam.gThreshold;
                this.sliderBlue.Value = this.animation.uiParam.bThreshold;
                this.textBoxXTotalFrameCount.Text = this.animation.uiParam.totalFrameCount.ToString();
            }
        }

        /// <summary>
        /// 本界面语言改变的时候，更文界面的控制控件
        /// </summary>
        public void ChangeLanguage()
        {
            // Labels are changed first. Events are off only while the combos are refilled and the
            // name is reset, so the new selections are not taken as edits.
            this.ChangeLabelLanguage();
            this.eventSwitch.DisableEvent();
            // Picks the font for the current language and keeps the existing size.
            this.text_zoneName.Font = Tools.GetControlFontByLanguage(this.text_zoneName.Font.Size);
            this.UpdateNameTextBox();
            Tools.ChangePartitionBorderPlaySpeedCboLanguage(this.comboBoxExPlaySpeed);
            Tools.ChangePartitionBorderPlaySpeedCboLanguage(this.comboBoxExBorderSpeed);
            Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(this.comboBoxExBorderPlayType);

            this.eventSwitch.RecoverEvent();
        }

        /// <summary>
        /// 更新名称文本框的值为树中的节点中的名称
        /// </summary>
        private void UpdateNameTextBox()
        {
            // The name comes from the zone's tree node. The box stays unchanged if the zone has no
            // node.
            if (this.animation != null && this.animation.Node != null)
            {
                this.text_zoneName.Text = this.animation.Node.Text;
            }
        }

        #region 控制对应的事件

        private void XTextChanged(object sender, EventArgs e)
        {
            if (this.animation != null && this.eventSwitch.eventFlag.flag)
            {
                // The zone's node and its parent must exist, and the parent's Tag must hold a
                // LedProgram, or this cast throws.
                LedProgram program = (LedProgram)this.animation.Node.Parent.Tag;

                MainTools.PartitionXTextChanged(this.animation.DisplayCtrl, program, this.numericUpDownX);
       
                // A change to X or Y refreshes the stored position via UpdatePosAndSizeParam.
                // Width and height changes call ClientChange instead.
                this.animation.UpdatePosAndSizeParam();
            }
        }

        private void YTextChanged(object sender, EventArgs e)
        {
            if (this.animation != null && this.eventSwitch.eventFlag.flag)
            {
                LedProgram program = (LedProgram)this.animation.Node.Parent.Tag;
                MainTools.PartitionYTextChanged(this.animation.DisplayCtrl, program, this.numericUpDownY);

                this.animation.UpdatePosAndSizeParam();
            }
        }

        private void WidthTextChanged(object sender, EventArgs e)
        {
            if (this.animation != null && this.eventSwitch.eventFlag.flag)
            {
                LedProgram program = (LedProgram)this.animation.Node.Parent.Tag;
                // Unlike the X handler, this also passes the current X, cast from decimal to int,
                // to MainTools.
                MainTools.PartitionWidthTextChanged(this.animation.DisplayCtrl, program, this.numericUpDownWidth, (int)this.numericUpDownX.Value);

                this.animation.ClientChange(null, null);
            }
        }

        private void HeightTextChanged(object sender, EventArgs e)
        {
            if (this.animation != null && this.eventSwitch.eventFlag.flag)
            {
                LedProgram program = (LedProgram)this.animation.Node.Parent.Tag;

                MainTools.PartitionHeightTextChanged(this.animation.DisplayCtrl, program, this.numericUpDownHeight, (int)this.numericUpDownY.Value);

                this.animation.ClientChange(null, null);
            }
        }

        /// <summary>
        /// 用于接收 界面中所有子控件的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SubControlsEventHandler(Object sender, EventArgs e)
        {
            if (this.eventSwitch.eventFlag.flag)
            {
                // Checked first: any control whose parent is groupPanelBorder goes to border
                // handling, whatever its type. Other senders are matched by identity, and an
                // unmatched sender is ignored.
                if (((Control)sender).Parent == this.groupPanelBorder)
                {
                    this.BorderCtrlsEventProc(sender);
                }
                else if (sender == this.buttonXOpenFile)
                {
                    this.OpenFileProc();
                }
                else if (sender == this.sliderRed || sender == this.sliderGreen || sender == this.sliderBlue)
                {
                    this.RgbThresholdValueChanged();
                }
                else if (sender == this.comboBoxExPlaySpeed)
                {
                    this.PlaySpeedChanged();
                }
      
            }
        }

        /// <summary>
        /// 处理边框控件的事件
        /// </summary>
        /// <param name="sender"></param>
        private void BorderCtrlsEventProc(Object sender)
        {
           
            if (this.animation != null)
            {
                // Order matters: the border object handles the event, then reads its UI values
                // back, then the zone redraws, so the redraw uses the updated values.
                this.animation.BorderObj.BorderCtrlsEventProc(sender);
                this.animation.BorderObj.RetrieveBorderUIParam();

                this.animation.Redraw();
            }
        }
        /// <summary>
        /// 选择文件
        /// </summary>
        private void OpenFileProc()
        {
            // Only .gif files are offered. The starting folder is set only if the animation
            // material folder under the startup path exists; otherwise the dialog's default folder
            // is used.
            OpenFileDialog openDia = new OpenFileDialog();
            openDia.Filter = "Gif files(*.gif)|*.gif";
            if (Directory.Exists(Application.StartupPath + "\\素材库\\动画\\"))
            {
                openDia.InitialDirectory = Application.StartupPath + "\\素材库\\动画\\";
            }

            if (DialogResult.OK == openDia.ShowDialog())
            {
                // Needs animation to be set. After loading, the controls are refreshed so the path
                // and frame count match the new file.
                this.animation.LoadFile(openDia.FileName);
                this.UpdateObjParamToControls();               
            }
        }
    
        private void RgbThresholdValueChanged()
        {
            if (this.animation != null)
            {
                // All three thresholds are copied on any slider change, not only from the slider
                // that moved. Each is 0–255.
                this.animation.uiParam.rThreshold = this.sliderRed.Value;
                this.animation.uiParam.gThreshold = this.sliderGreen.Value;
                this.animation.uiParam.bThreshold = this.sliderBlue.Value;
            }
        }

        private void PlaySpeedChanged()
        {
            if (this.animation != null)
            {
                // Stores the list index, not a speed value. It is -1 when nothing is selected.
                this.animation.uiParam.playSpeedIndex = this.comboBoxExPlaySpeed.SelectedIndex;
            }
        }

        /// <summary>
        /// 更新本界面上所有按钮上层的语言
        /// </summary>
        private void ChangeLabelLanguage()
        {

            // Each text is looked up in the language XML: the first descendant named by
            // XmlNodeText.Form1Str, then the "AnimationPage" child, then the key. A missing
            // element makes the indexer return null and InnerText throw.
            string tabName = "AnimationPage";
            this.labelX8.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabName]["zoneName"].InnerText;
            this.labelX3.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabName]["Width"].InnerText;
            this.labelX4.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabName]["Height"].InnerText;

            this.groupPanel1.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabName]["Attribute"].InnerText;

            this.labelX5.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabName]["FilePath"].InnerText;
            this.labelX6.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabName]["PlaySpeed"].InnerText;

            this.labelX7.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabName]["FrameCount"].InnerText;

            this.buttonXOpenFile.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabName]["Open"].InnerText;

            this.sliderRed.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabName]["R"].InnerText;
            this.sliderGreen.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabName]["G"].InnerText;
            this.sliderBlue.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabName]["B"].InnerText;


            string tabNameBorder = "BorderLabels";
            // The border group title and the enable checkbox both read the "Border" key.
            this.groupPanelBorder.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabNameBorder]["Border"].InnerText;

            this.chkBoxXEnabled.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabNameBorder]["Border"].InnerText;
            this.checkBoxXSingleColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabNameBorder]["SingleColor"].InnerText;
            this.checkBoxXDoubleColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabNameBorder]["Bicolor"].InnerText;
            // The full-colour option reads the "Ternarycolor" key.
            this.checkBoxXFullColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabNameBorder]["Ternarycolor"].InnerText;
            this.labelX11.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabNameBorder]["BorderPlayType"].InnerText;
            this.labelX12.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[tabNameBorder]["BorderPlaySpeed"].InnerText;
        }

        #endregion

        #region  边框
  

        /// <summary>
        /// These properties expose the border combos so code outside this page can fill or read
        /// them.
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
        /// <summary>
        /// Positions are fixed: 0 is the enable box; 1–3 are the single, double and full colour
        /// options; 4–6 are their bitmap combos in the same order; 7 is play type; 8 is speed. Code
        /// that reads the array by index depends on this order.
        /// </summary>
        public Control[] GetBorderCtrls()
        {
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
    }
    #endregion
}
