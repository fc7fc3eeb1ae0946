/*
 * Edits an RTF file in a RichTextBox and writes every formatting or text change straight back to
 * the same path, then raises RtfChanged. Font name, size, style, vertical font, alignment and
 * colors are applied to the selection through RtfEventHelper and AlignHelper, followed by SaveRtf.
 * Line spacing, word spacing and background color are not written into the RTF: their handlers
 * only raise RtfChanged, and callers read LineSpace, WordSpace and BgColor. Every handler except
 * the KeyDown path checks eventSwitchex, and the selection handler switches it off while it copies
 * the selection's format onto the toolbar, so those updates don't reapply formatting and save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VELREVEL.Cmd;
using LED.UIEvent;
using VELREVEL.Common;

namespace LED
{
    public partial class FormRtfEdit : Form
    {
        #region fields

        /// <summary>
        /// Backing delegate for RtfChanged, invoked only through OnRtfChanged.
        /// </summary>
        private VELREVEL.Common.Action cs;

        private string path;
        /// <summary>
        /// Caret position taken at Ctrl+V keydown, before the paste happens; Pasted reads it later
        /// as the start of the pasted text.
        /// </summary>
        private int pastStart;
        /// <summary>
        /// Captured after InitializeComponent has created controls on this thread, so it is the UI
        /// context that Pasted is posted to.
        /// </summary>
        private System.Threading.SynchronizationContext uiSyncContext;
        /// <summary>
        /// Backs BgColor; set by the constructor and by colorButtonBg, and never stored in the RTF
        /// file.
        /// </summary>
        private Color ct;
        /// <summary>
        /// Backs EnterPressed; after the constructor it is only ever set to true, by the Return
        /// key.
        /// </summary>
        private bool cu;

        private EventSwitchEx eventSwitchex = new EventSwitchEx();

        #endregion

        public event VELREVEL.Common.Action RtfChanged { add { cs += value; } remove { cs -= value; } }

        public Color BgColor { get { return ct; } set { ct = value; } }
        /// <summary>
        /// Casting the decimal Value to int drops any fraction.
        /// </summary>
        public int LineSpace { get { return (int)myNumericUpDownLineSpace.Value; } }
        public int WordSpace { get { return (int)myNumericUpDownWordSpace.Value; } }
        public bool EnterPressed { get { return cu; } private set { cu = value; } }

        public FormRtfEdit(string path, ColorType clrType, int grayLevel, int lineSpace, int wordSpace, Color bg, int rtfInputWidth)
        {
            InitializeComponent();
            QuaraTro.ResourceHelper.ApplyResource(this);
            InitFontComboBox();
            InitFontSize();
            MainTools.SetColorMode(colorButtonText, clrType, BITools.HasGrayLevel(grayLevel), false);
            MainTools.SetColorMode(colorButtonTextBg, clrType, BITools.HasGrayLevel(grayLevel), true);
            MainTools.SetColorMode(colorButtonBg, clrType, BITools.HasGrayLevel(grayLevel), true);
            uiSyncContext = System.Threading.SynchronizationContext.Current;
            this.path = path;
            EnterPressed = false;
            // The file must already exist and hold RTF; exceptions from LoadFile leave the
            // constructor.
            richTextBox1.LoadFile(path, RichTextBoxStreamType.RichText);
            richTextBox1.ContextMenuStrip = Form1.RtfMenu;
            int borderLen = 4;
            // Example with MaximumSize.Width 800: threshold is 800 - 8 = 792, so width 900 gives
            // RightMargin 0 (no margin) and 300 stays 300. With a zero MaximumSize width every
            // non-negative width becomes 0.
            richTextBox1.RightMargin = rtfInputWidth > MaximumSize.Width - borderLen * 2 ? 0 : rtfInputWidth;
            // Values outside the controls' limits (line space minimum 1, word space -1000 to 1000)
            // make these setters throw.
            myNumericUpDownLineSpace.Value = lineSpace;
            myNumericUpDownWordSpace.Value = wordSpace;
            // Handlers are not registered yet, so this and the value settings above raise no
            // change events.
            BgColor = colorButtonBg.Color = bg;
            // Must stay last in the constructor; registering earlier would let the initial value
            // assignments trigger saves and RtfChanged.
            RegisterEvents();
        }

        void OnRtfChanged()
        {
            if (cs != null) cs();
        }

        #region MISC

        private void InitFontComboBox()
        {
            // The combo is Sorted, so the order returned here does not matter.
            List<string> ds = GdiStruct.GetFonts();
            comboBoxExFont.Items.Clear();
            foreach (string d in ds)
            {
                comboBoxExFont.Items.Add(d);
            }
        }

        private void InitFontSize()
        {
            // Font size range is 8 to 200; the Increment of 5 comes from the designer.
            numericUpDownFontSize.Maximum = 200;
            numericUpDownFontSize.Minimum = 8;
        }

        /// <summary>
        /// Only a successful save reaches OnRtfChanged; choosing Cancel returns without raising it.
        /// </summary>
        private void SaveRtf()
        {
            // When SaveFile throws IOException the user is asked whether to retry the save.
            // Any other exception propagates.
            while (true)
            {
                try
                {
                    richTextBox1.SaveFile(path, RichTextBoxStreamType.RichText);
                }
                catch (System.IO.IOException ex)
                {
                    if (MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                    {
                        continue;
                    }
                    return;
                }
                break;
            }
            OnRtfChanged();
        }

        #endregion

        #region Event Handler

        private void RegisterEvents()
        {
            myNumericUpDownWordSpace.TextChanged += WordSpaceChange;
            myNumericUpDownLineSpace.TextChanged += LineSpaceChange;
            toolStripButtonBold.Click += FontStyleChanged;
            toolStripButtonItalic.Click += FontStyleChanged;
            toolStripButtonUnderline.Click += FontStyleChanged;
            toolStripButtonVFont.Click += toolStripButtonVFont_Click;
            toolStripButtonLeft.Click += AlignButtonClick;
            toolStripButtonCenter.Click += AlignButtonClick;
            toolStripButtonRight.Click += AlignButtonClick;
            comboBoxExFont.SelectedIndexChanged += comboBoxExFont_SelectedIndexChanged;
            numericUpDownFontSize.TextChanged += numericUpDownFontSize_TextChanged;
            colorButtonText.Changed += colorPickerTextColor_SelectedColorChanged;
            richTextBox1.SelectionChanged += richTextBox1_SelectionChanged;
            richTextBox1.KeyDown += richTextBox1_KeyDown;
            richTextBox1.TextChanged += richTextBox1_TextChanged;
            colorButtonBg.Changed += BgColorChanged;
            colorButtonTextBg.Changed += TextBgColorChanged;
        }

        /// <summary>
        /// With no selection the whole text is selected first, and it stays selected afterwards.
        /// </summary>
        private void TextBgColorChanged(object sender, EventArgs e)
        {
            if (eventSwitchex.Enabled)
            {
                if (richTextBox1.SelectionLength == 0)
                {
                    richTextBox1.SelectAll();
                }
                richTextBox1.SelectionBackColor = colorButtonTextBg.Color;
                SaveRtf();
            }
        }

        /// <summary>
        /// NumericUpDown TextChanged fires on each typed character, so RtfChanged can be raised
        /// several times while a number is typed.
        /// </summary>
        private void LineSpaceChange(object sender, EventArgs e)
        {
            if (eventSwitchex.Enabled)
            {
                OnRtfChanged();
            }
        }
        private void WordSpaceChange(object sender, EventArgs e)
        {
            if (eventSwitchex.Enabled)
            {
                OnRtfChanged();
            }
        }
        private void BgColorChanged(object sender, EventArgs e)
        {
            if (eventSwitchex.Enabled)
            {
                BgColor = colorButtonBg.Color;
                OnRtfChanged();
            }
        }
        /// <summary>
        /// Every edit rewrites the whole file through SaveRtf.
        /// </summary>
        void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            if (eventSwitchex.Enabled)
            {
                SaveRtf();
            }
        }
        /// <summary>
        /// The style is rebuilt from all three buttons, not only the clicked one; e.g. Bold and
        /// Underline checked gives Bold | Underline applied to the selection.
        /// </summary>
        void FontStyleChanged(object sender, EventArgs e)
        {
            if (eventSwitchex.Enabled)
            {
                FontStyle fs = FontStyle.Regular;
                if (toolStripButtonBold.Checked)
                {
                    fs |= FontStyle.Bold;
                }
                if (toolStripButtonItalic.Checked)
                {
                    fs |= FontStyle.Italic;
                }
                if (toolStripButtonUnderline.Checked)
                {
                    fs |= FontStyle.Underline;
                }
                RtfEventHelper.ChangeFontStyle(fs, richTextBox1);
                SaveRtf();
            }
        }
        void toolStripButtonVFont_Click(object sender, EventArgs e)
        {
            if (eventSwitchex.Enabled)
            {
                string fontName = comboBoxExFont.Text;
                if (string.IsNullOrEmpty(fontName))
                {
                    fontName = "宋体";
                }
                // This handler is only attached to toolStripButtonVFont, so sender is that button.
                ToolStripButton tsb = sender as ToolStripButton;
                bool isVertical = tsb.Checked;
                if (isVertical)
                {
                    if (!fontName.StartsWith("@")) fontName = "@" + fontName;
                }
                else
                {
                    fontName = fontName.Replace("@", "");
                }
                RtfEventHelper.ChangeVFont(fontName, isVertical, richTextBox1);
                SaveRtf();
            }
        }
        private void AlignButtonClick(object sender, EventArgs e)
        {
            if (eventSwitchex.Enabled)
            {
                AlignHelper.LineMode(sender, toolStripButtonLeft, toolStripButtonCenter, toolStripButtonRight, richTextBox1);
                SaveRtf();
            }
        }
        /// <summary>
        /// Choosing a name that starts with '@' also applies the font as vertical.
        /// </summary>
        void comboBoxExFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (eventSwitchex.Enabled)
            {
                if (comboBoxExFont.Text.StartsWith("@"))
                {
                    RtfEventHelper.ChangeVFont(comboBoxExFont.Text, true, richTextBox1);
                }
                else
                {
                    RtfEventHelper.ChangeFontName(comboBoxExFont.Text, richTextBox1);
                }
                SaveRtf();
            }
        }
        /// <summary>
        /// Non-numeric or empty text throws in Convert and is ignored. While typing "12", the
        /// interim "1" is below the minimum of 8 and is skipped until the full value arrives.
        /// </summary>
        void numericUpDownFontSize_TextChanged(object sender, EventArgs e)
        {
            if (eventSwitchex.Enabled)
            {
                int size;
                try
                {
                    size = Convert.ToInt32(numericUpDownFontSize.Text);
                }
                catch
                {
                    return;
                }
                if (size < numericUpDownFontSize.Minimum) return;
                RtfEventHelper.ChangeFontSize(size, richTextBox1);
                SaveRtf();
            }
        }
        void colorPickerTextColor_SelectedColorChanged(object sender, EventArgs e)
        {
            if (eventSwitchex.Enabled)
            {
                RtfEventHelper.ChangeFontColor(colorButtonText.Color, richTextBox1);
                SaveRtf();
            }
        }
        /// <summary>
        /// SelectionFont is null when the selection mixes fonts; the toolbar is then left
        /// unchanged.
        /// </summary>
        void richTextBox1_SelectionChanged(object sender, EventArgs e)
        {
            if (eventSwitchex.Enabled)
            {
                if (richTextBox1.SelectionFont != null)
                {
                    // Re-enabled below only when TryDisable returned true, so a switch that was
                    // already off stays off.
                    bool eEnableBack = eventSwitchex.TryDisable();
                    comboBoxExFont.Text = MainTools.GetOrginFontName(richTextBox1.SelectionFont);
                    // Clamped to the control's range before assignment, since Value throws outside
                    // it; e.g. size 6 shows 8 and size 250 shows 200.
                    numericUpDownFontSize.Value = Math.Max(numericUpDownFontSize.Minimum, Math.Min(numericUpDownFontSize.Maximum, (decimal)richTextBox1.SelectionFont.Size));
                    numericUpDownFontSize.Text = numericUpDownFontSize.Value.ToString();
                    // Places the caret after the last character of the size box.
                    numericUpDownFontSize.Select(numericUpDownFontSize.Text.Length, 0);
                    colorButtonText.Color = richTextBox1.SelectionColor;

                    toolStripButtonBold.Checked = (richTextBox1.SelectionFont.Style & FontStyle.Bold) == FontStyle.Bold;
                    toolStripButtonItalic.Checked = (richTextBox1.SelectionFont.Style & FontStyle.Italic) == FontStyle.Italic;
                    toolStripButtonUnderline.Checked = (richTextBox1.SelectionFont.Style & FontStyle.Underline) == FontStyle.Underline;
                    if (eEnableBack)
                    {
                        eventSwitchex.Enable();
                    }
                }
            }
        }
        /// <summary>
        /// Not gated by eventSwitchex, so Enter and paste tracking always run.
        /// </summary>
        private void richTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                EnterPressed = true;
            }
            else if (e.KeyCode == Keys.V && (ModifierKeys & Keys.Control) == Keys.Control)
            {
                // Post queues Pasted to run after this key message is handled, by which time the
                // pasted text has been inserted after pastStart.
                pastStart = richTextBox1.SelectionStart;
                uiSyncContext.Post(Pasted, null);
            }
        }
        /// <summary>
        /// Runs on the UI context and recolors the pasted text starting at pastStart.
        /// </summary>
        private void Pasted(object state)
        {
            LED.UIEvent.RtfPasteHelper.ResetPastedTextColor(pastStart, richTextBox1);
        }
        #endregion
    }
}
