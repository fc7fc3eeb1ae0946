/*
 * Static helpers for the LED editing forms. They pick the interface language and fill combo boxes
 * with localized text read from the loaded language XML. They enable or disable pickers, or
 * subscribe one handler to many controls. They strip line breaks from rich text, or render a
 * character range of it into a bitmap. They also compute display data sizes, 16-byte blocks and
 * 256-byte packets, and widen or slice a rendered image into frames for continuous scrolling. The
 * lang field and the xmlLang document are shared state that callers set; every localized lookup
 * reads xmlLang directly, so it must be loaded first. Init must run before GetColorCode, because
 * the color-name table inside MapColor is empty until it is loaded.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using DevComponents.DotNetBar;
using LEDTypes;
using System.Configuration;

namespace LEDTools
{
    /// <summary>
    /// Holds no instance state; callers reach everything through static members, and the static
    /// fields below act as process-wide settings.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// Current interface language, read by GetControlFontByLanguage; it keeps the enum's
        /// default value until a caller assigns it.
        /// </summary>
        public static LanguageCode lang;
        /// <summary>
        /// 当前语言的文字表
        /// </summary>
        public static System.Xml.XmlDocument xmlLang;
        /// <summary>
        /// Delegate hooks that this class declares but never invokes itself; as static fields they
        /// stay null until a caller assigns them, so any use must check for null.
        /// </summary>
        public static VELREVEL.Common.Func<string, string> GetMsgFunc;
        public static VELREVEL.Common.Func<string, bool> IsNetWorkCard;
        public static VELREVEL.Common.Func<string, int> GetCfgV5Len;

        public static void Init()
        {
            // Fills the color-name table; until this has run, GetColorCode(Color) shows a message
            // box and rethrows.
            MapColor.Load();
        }

        public static string GetSoftName()
        {
            return Application.ProductName;
        }

        public static string GetConfigFileDir()
        {
            // Builds the per-user configuration folder from LocalApplicationData and the
            // CfgDirName app setting; GetTempDir and GetProjectDir append subfolders to it, and
            // none of these methods create the directory.
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" + ConfigurationManager.AppSettings["CfgDirName"];
        }

        // 获得操作系统语言
        public static LanguageCode GetOsLanguage()
        {
            // Maps the current thread's culture name to a LanguageCode; an empty name and any
            // unlisted language fall through to Chinese at the end.
            string cul = Thread.CurrentThread.CurrentCulture.Name;
            if (cul.Length >= 2)
            {
                if (cul.Substring(0, 2) == "zh")
                {
                    // Only zh-CN and zh-Hans count as Chinese; every other zh culture, for example
                    // zh-TW or zh-HK, selects ChineseT.
                    switch (cul)
                    {
                        case "zh-CN":
                        case "zh-Hans":
                            return LanguageCode.Chinese;
                        default:
                            return LanguageCode.ChineseT;
                    }
                }

                if (cul.Substring(0, 2) == "en")
                {
                    return LanguageCode.English;
                }

                // Korean is matched by full name, so only ko or ko-KR select it, unlike the
                // two-letter prefix tests used for the other languages.
                if (cul == "ko" || cul == "ko-KR")
                {
                    return LanguageCode.Korea;
                }

                if (cul.Substring(0, 2) == "de")
                {
                    return LanguageCode.German;
                }

                if (cul.Substring(0, 2) == "ru")
                {
                    return LanguageCode.Russian;
                }

                if (cul.Substring(0, 2) == "es")
                {
                        return LanguageCode.Spanish;
                }
            }
            
            return LanguageCode.Chinese;
        }

        public static Font GetControlFontByLanguage(float fontSize)
        {
            // Korean uses the 宋体 face and every other language uses Arial; each call returns a new
            // Font, which the caller must dispose.
            if (lang == LanguageCode.Korea) return new Font("宋体", fontSize);
            return new Font("Arial", fontSize);
        }

        public static void GetRtfBoxSelFontStyle(RichTextBox box, ButtonX bold, ButtonX italic, ButtonX underline)
        {
            // SelectionFont is null when the selection mixes fonts; the three buttons then keep
            // their previous Checked states.
            if (box.SelectionFont != null)
            {
                bold.Checked = (box.SelectionFont.Style & System.Drawing.FontStyle.Bold) == System.Drawing.FontStyle.Bold;
                italic.Checked = (box.SelectionFont.Style & System.Drawing.FontStyle.Italic) == System.Drawing.FontStyle.Italic;
                underline.Checked = (box.SelectionFont.Style & System.Drawing.FontStyle.Underline) == System.Drawing.FontStyle.Underline;
            }
        }

        public static void TimingBrightnessValidCheck(CheckBox checkBoxXTimingBrightness,
            DateTimePicker dateTimePickerBrightBegin1, DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExSeg1BrightnessLv,
            DateTimePicker dateTimePickerBrightBegin2, DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExSeg2BrightnessLv)
        {

            // Both time pickers and both level boxes follow the checkbox together.
            if (checkBoxXTimingBrightness.Checked)
            {
                dateTimePickerBrightBegin1.Enabled = true;
                dateTimePickerBrightBegin2.Enabled = true;
                comboBoxExSeg1BrightnessLv.Enabled = true;
                comboBoxExSeg2BrightnessLv.Enabled = true;
            }
            else
            {
                dateTimePickerBrightBegin1.Enabled = false;
                dateTimePickerBrightBegin2.Enabled = false;
                comboBoxExSeg1BrightnessLv.Enabled = false;
                comboBoxExSeg2BrightnessLv.Enabled = false;
            }

            // Runs whether or not the checkbox is checked and keeps segment 2 from starting before
            // segment 1. Segment 2 moves to one hour after segment 1, unless that hour crosses
            // midnight, in which case it is set equal to segment 1. For a 10:00 start, d is 11:00
            // and nd2 equals d, so segment 2 becomes 11:00. For 23:30, d is 00:30 on the next day
            // while nd2 is 00:30 on the same day, so nd2 < d and segment 2 becomes 23:30.
            if (dateTimePickerBrightBegin1.Value > dateTimePickerBrightBegin2.Value)
            {
                DateTime d = dateTimePickerBrightBegin1.Value;
                DateTime nd1 = d;
                d = d.AddHours(1);
                DateTime nd2 = new DateTime(nd1.Year, nd1.Month, nd1.Day, d.Hour, d.Minute, d.Second);
                if (nd2 < d)
                {
                    dateTimePickerBrightBegin2.Value = nd1;
                }
                else
                {
                    dateTimePickerBrightBegin2.Value = d;
                }
            }
        }

        public static void TimingPowerValidCheck(DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1,
            DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX2, DateTimePicker dateTimePickerPowerOn1,
            DateTimePicker dateTimePickerPowerOff1, DateTimePicker dateTimePickerPowerOn2, DateTimePicker dateTimePickerPowerOff2)
        {
            // Each on/off pair is enabled by its own checkbox.
            dateTimePickerPowerOn1.Enabled = checkBoxX1.Checked;
            dateTimePickerPowerOff1.Enabled = checkBoxX1.Checked;

            dateTimePickerPowerOn2.Enabled = checkBoxX2.Checked;
            dateTimePickerPowerOff2.Enabled = checkBoxX2.Checked;
            // With both segments on, the four times are pushed into the order on1 ≤ off1 ≤ on2 ≤
            // off2. The steps must run in this order because each compares against a value the
            // step before may have raised. For example, on1 09:00, off1 08:00 and on2 07:00 end
            // with off1 and on2 both at 09:00.
            if (checkBoxX1.Checked && checkBoxX2.Checked)
            {
                if (dateTimePickerPowerOn1.Value > dateTimePickerPowerOff1.Value)
                {
                    dateTimePickerPowerOff1.Value = dateTimePickerPowerOn1.Value;
                }
                if (dateTimePickerPowerOff1.Value > dateTimePickerPowerOn2.Value)
                {
                    dateTimePickerPowerOn2.Value = dateTimePickerPowerOff1.Value;
                }
                if (dateTimePickerPowerOn2.Value > dateTimePickerPowerOff2.Value)
                {
                    dateTimePickerPowerOff2.Value = dateTimePickerPowerOn2.Value;
                }
            }
            else
            {
                // With only one segment on, only that segment's off time is raised to its on time;
                // the two segments are not compared with each other.
                if (checkBoxX1.Checked && dateTimePickerPowerOn1.Value > dateTimePickerPowerOff1.Value)
                {
                    dateTimePickerPowerOff1.Value = dateTimePickerPowerOn1.Value;
                }
                if (checkBoxX2.Checked && dateTimePickerPowerOn2.Value > dateTimePickerPowerOff2.Value)
                {
                    dateTimePickerPowerOff2.Value = dateTimePickerPowerOn2.Value;
                }
            }
        }

        /// <summary>
        /// Maps a zoom level to the on-screen width of one LED cell: 1 stays 1, 5 becomes 10, and
        /// any other value n becomes n + 1, so 2 gives 3.
        /// </summary>
        public static int ZoomNumToCellWidth(int zoomNum)
        {
            if (zoomNum == 1) return zoomNum;
            if (zoomNum == 5)
                return 10;
            return zoomNum + 1;
        }

        public static int GetActualSize(int size, int zoomNum)
        {
            // Converts a screen size back to LED units by integer division and drops the
            // remainder: 31 pixels at zoom 2 gives 31 / 3 = 10.
            return size / ZoomNumToCellWidth(zoomNum);
        }

        public static int GetARgb(byte a, byte r, byte g, byte b)
        {
            // Packs the bytes into one int with alpha highest; they are promoted to int before
            // shifting, so an alpha of 128 or more sets the sign bit and the result is negative.
            return (a << 24) + (r << 16) + (g << 8) + b;
        }

        public static int GetABgr(byte a, byte b, byte g, byte r)
        {
            // Same packing, with blue in bits 16–23 and red in the lowest byte.
            return (a << 24) + (b << 16) + (g << 8) + r;
        }

        public static int GetFrameDataSize(VELREVEL.Common.ColorType clrType, int x, int width, int height, bool isDOrECard)
        {
            // Counts a frame's bytes for the region that starts at column x, widened outward on
            // both sides to whole bytes of eight columns.
            int l1 = x;
            int l2 = x + width;
            switch (clrType)
            {
                case VELREVEL.Common.ColorType.SingleColor:
                case VELREVEL.Common.ColorType.DoubleColor:
                case VELREVEL.Common.ColorType.TrueColor:
                    // x is rounded down and x + width rounded up to multiples of 8; for example, x
                    // = 3 and width = 10 give l1 = 0 and l2 = 16, so 16 columns are counted.
                    if (l1 % 8 != 0)
                    {
                        l1 = x - x % 8;
                    }
                    if (l2 % 8 != 0)
                    {
                        l2 = (l2 + 7) / 8 * 8;
                    }
                    // Continuing the example with height 8: 16 * 8 / 8 = 16 bytes per plane,
                    // multiplied by the enum value plus one. For D or E cards, the per-plane
                    // figure is first turned into a count of 16-byte blocks, here 1.
                    if (isDOrECard) return GetQuotientOf16((l2 - l1) * height / 8) * ((int)clrType + 1);
                    return (l2 - l1) * height / 8 * ((int)clrType + 1);
                case VELREVEL.Common.ColorType.NumColor:
                    // NumColor ignores x and takes three bytes per pixel; a color type not listed
                    // returns 0.
                    return width * height * 3;
            }
            return 0;
        }


        public static string[] EnumSerialPorts()
        {
            // Keeps only names that contain COM anywhere; a null or empty port list gives an empty
            // array.
            string[] serialPorts = SerialPort.GetPortNames();
            List<string> portName = new List<string>();
            if (serialPorts != null)
            {
                for (int i = 0; i < serialPorts.Length; i++)
                {
                    if (serialPorts[i].IndexOf("COM") > -1)
                    {
                        portName.Add(serialPorts[i]);
                    }
                }
            }
            return portName.ToArray();
        }

        public static void RtfBoxClearNewLineChar(RichTextBox box)
        {
            // Removes every CR and LF. Each assignment to Text can raise TextChanged, and when
            // RtfBoxTextChanged is attached this method is re-entered; the recursion ends once a
            // call finds no line break left.
            if (box.Text.Contains(Environment.NewLine) ||
                    box.Text.Contains("\r") ||
                    box.Text.Contains("\n") ||
                    box.Text.Contains("\r\n"))
            {
                box.Text = box.Text.Replace(Environment.NewLine, "");
                box.Text = box.Text.Replace("\r\n", "");
                box.Text = box.Text.Replace("\r", "");
                box.Text = box.Text.Replace("\n", "");
            }
        }

        public static void AddSubControlsEventHandler(Control ctrl, EventHandler handler)
        {
            // Walks the direct children of ctrl and recurses only into the listed container types;
            // any other child, including an unlisted container, is skipped together with its
            // descendants.
            foreach (Control ctl in ctrl.Controls)
            {
                // Dispatch is on the exact runtime type name, so a subclass of a listed type is
                // missed unless its own name appears here. The LED.* and LEDEntity.* entries
                // require those types to derive from the type they are converted to. Calling this
                // twice on the same form subscribes the handler twice.
                switch (ctl.GetType().ToString())
                {
                    case "DevComponents.DotNetBar.Controls.ComboBoxEx":
                        ((DevComponents.DotNetBar.Controls.ComboBoxEx)ctl).SelectedIndexChanged += handler;
                        break;
                    case "System.Windows.Forms.NumericUpDown":
                    case "LED.MyNumericUpDown":
                    case "LED.NumericUpDnEx":
                        ((NumericUpDown)ctl).TextChanged += handler;
                        break;
                    case "DevComponents.DotNetBar.ColorPickerButton":
                        ((DevComponents.DotNetBar.ColorPickerButton)ctl).SelectedColorChanged += handler;
                        break;
                    // Rich text boxes report both text edits and RightToLeft changes through the
                    // same handler.
                    case "System.Windows.Forms.RichTextBox":
                        ((RichTextBox)ctl).TextChanged += handler;
                        ((RichTextBox)ctl).RightToLeftChanged += handler;
                        break;
                    case "DevComponents.DotNetBar.Controls.TextBoxX":
                        ((DevComponents.DotNetBar.Controls.TextBoxX)ctl).TextChanged += handler;
                        break;
                    case "DevComponents.DotNetBar.Controls.CheckBoxX":
                        ((DevComponents.DotNetBar.Controls.CheckBoxX)ctl).CheckedChanged += handler;
                        break;
                    // These containers recurse, so controls nested to any depth inside them are
                    // wired too.
                    case "DevComponents.DotNetBar.PanelEx":
                    case "DevComponents.DotNetBar.Controls.GroupPanel":
                    case "DevComponents.DotNetBar.SuperTabControl":
                    case "DevComponents.DotNetBar.SuperTabControlPanel":
                    case "DevComponents.DotNetBar.TabControl":
                    case "DevComponents.DotNetBar.TabControlPanel":
                        AddSubControlsEventHandler((Control)ctl, handler);
                        break;
                    case "LEDEntity.BmpComboBox":
                        ((DevComponents.DotNetBar.Controls.ComboBoxEx)ctl).SelectedIndexChanged += handler;
                        break;
                    case "System.Windows.Forms.ListBox":
                        (ctl as ListBox).SelectedIndexChanged += handler;
                        break;
                    case "LED.TipListBox":
                        (ctl as ListBox).SelectedIndexChanged += handler;
                        break;
                    case "System.Windows.Forms.CheckBox":
                        ((CheckBox)ctl).CheckedChanged += handler;
                        break;
                    case "DevComponents.DotNetBar.ButtonX":
                        ((DevComponents.DotNetBar.ButtonX)ctl).Click += handler;
                        break;
                    case "System.Windows.Forms.DateTimePicker":
                        ((DateTimePicker)ctl).ValueChanged += handler;
                        break;
                    case "DevComponents.DotNetBar.Controls.Slider":
                        (ctl as DevComponents.DotNetBar.Controls.Slider).ValueChanged += handler;
                        break;
                    case "System.Windows.Forms.TextBox":
                        (ctl as TextBox).TextChanged += handler;
                        break;
                    case "DevComponents.Editors.IpAddressInput":
                        (ctl as DevComponents.Editors.IpAddressInput).ValueChanged += handler;
                        break;
                    case "System.Windows.Forms.ComboBox":
                        (ctl as System.Windows.Forms.ComboBox).SelectedIndexChanged += handler;
                        break;
                }
            }
        }

        public static void SetRtfBoxLineMode(RtfLineMode mode, RichTextBox rtfBox, int rtfInputWidth)
        {
            switch (mode)
            {
                // Solo mode strips the existing line breaks once and turns wrapping off; unlike
                // RtfBoxChangeLineMode it attaches no handler, so breaks typed later stay in the
                // text.
                case RtfLineMode.solo:
                    RtfBoxClearNewLineChar(rtfBox);
                    rtfBox.RightMargin = 0;
                    rtfBox.WordWrap = false;
                    break;
                case RtfLineMode.wrap:
                    rtfBox.WordWrap = true;
                    // Wrap mode wraps at rtfInputWidth through RightMargin and leaves the text as
                    // it is.
                    rtfBox.RightMargin = rtfInputWidth;
                    break;
            }
        }

        public static void RtfBoxChangeLineMode(RichTextBox box, RtfLineMode mode, int rightMargin, EventHandler orginTextChanged)
        {
            switch (mode)
            {
                case RtfLineMode.solo:
                    RtfBoxClearNewLineChar(box);
                    // Both handlers are removed and then re-added so that each is attached exactly
                    // once and the stripping handler runs first. Event handlers run in
                    // subscription order, so orginTextChanged sees text already stripped of line
                    // breaks. Removing a handler that is not attached does nothing, and delegates
                    // to the same static method compare equal, so repeated calls do not pile up
                    // subscriptions.
                    box.TextChanged -= orginTextChanged;
                    box.TextChanged -= new EventHandler(RtfBoxTextChanged);
                    box.TextChanged += new EventHandler(RtfBoxTextChanged);
                    box.TextChanged += orginTextChanged;

                    box.RightMargin = 0;
                    box.WordWrap = false;
                    break;
                case RtfLineMode.wrap:
                    // Wrap mode detaches only the stripping handler; the caller's handler stays
                    // subscribed.
                    box.TextChanged -= new EventHandler(RtfBoxTextChanged);
                    box.RightMargin = rightMargin;
                    box.WordWrap = true;
                    break;
            }
        }

        static bool GetRtfBoxSelFontStyleHelper(RichTextBox box, int start, int end, System.Drawing.FontStyle cmpFontStyle)
        {
            // Reports whether the whole range from start to end carries cmpFontStyle, and moves
            // the box's selection as a side effect. When the range mixes fonts, SelectionFont is
            // null, so the range is split at its midpoint and both halves are tested, the second
            // only if the first passes. For example, a mixed range 0–10 tests 0–5 and then 5–10.
            box.Select(start, end - start);
            if (box.SelectionFont != null)
            {
                return (box.SelectionFont.Style & cmpFontStyle) == cmpFontStyle;
            }
            else
            {
                int mid = (start + end) / 2;
                if (GetRtfBoxSelFontStyleHelper(box, start, mid, cmpFontStyle))
                {
                    return GetRtfBoxSelFontStyleHelper(box, mid, end, cmpFontStyle);
                }
                else
                {
                    return false;
                }
            }
        }

        static void RtfBoxTextChanged(object sender, EventArgs e)
        {
            // Attached by RtfBoxChangeLineMode in solo mode; the sender must be a RichTextBox.
            RtfBoxClearNewLineChar((RichTextBox)sender);
        }

        /// <summary>
        /// Private lookup from a color's name to a numeric code, from Red at 0 through Black at 7;
        /// the table is empty until Load runs.
        /// </summary>
        class MapColor
        {
            static Dictionary<string, int> colorPares = new Dictionary<string, int>();

            public static void Load()
            {
                // Clearing first lets Load run more than once without Add throwing on a duplicate
                // key.
                colorPares.Clear();
                colorPares.Add("Red", (int)0);
                colorPares.Add("Lime", (int)1);
                colorPares.Add("Yellow", (int)2);
                colorPares.Add("Aqua", (int)3);
                colorPares.Add("Blue", (int)4);
                colorPares.Add("Fuchsia", (int)5);
                colorPares.Add("White", (int)6);
                colorPares.Add("Black", (int)7);
            }

            public static int GetColorCode(string name)
            {
                // An unknown name shows a message box and then rethrows the KeyNotFoundException,
                // so callers still see the failure.
                try
                {
                    return colorPares[name];
                }
                catch (KeyNotFoundException)
                {
                    MessageBox.Show(string.Format("key not found:{0}", name));
                    throw;
                }
            }
        };

        public static int GetJetLag(VELREVEL.Common.JetLag jetLag, int jetLagValue)
        {
            // Encodes a time-zone offset. 0 stays 0 whatever the direction, East n stays n, and
            // West n becomes n + 128, so West 8 gives 136. Any other JetLag value gives 0.
            if (0 == jetLagValue)
            {
                return 0;
            }
            switch (jetLag)
            {
                case VELREVEL.Common.JetLag.East:
                    return jetLagValue;
                case VELREVEL.Common.JetLag.West:
                    return jetLagValue + 128;
            }
            return 0;
        }

        /// <summary>
        /// 分区的颜色类型（LEDTypes.ColorType，数值相同）
        /// </summary>
        public static void SetColorPickButtonSelectColor(ColorPickerButton btn, ref Color selColor, LEDTypes.ColorType clrType)
        {
            // Converts by numeric value only, so the LEDTypes and VELREVEL enums must keep
            // matching values.
            SetColorPickButtonSelectColor(btn, ref selColor, (VELREVEL.Common.ColorType)clrType);
        }

        public static void InitColorPickButton(LEDTypes.ColorType clrType, ColorPickerButton btn)
        {
            InitColorPickButton((VELREVEL.Common.ColorType)clrType, btn);
        }

        public static void SetColorPickButtonSelectColor(ColorPickerButton btn, ref Color selColor, VELREVEL.Common.ColorType clrType)
        {
            // NumColor accepts any color. The other types accept only a color in the first row of
            // CustomStandardColors, so InitColorPickButton must have set that palette first. A
            // color not in that row resets both the button and the caller's selColor, through the
            // ref parameter, to red.
            if (clrType == VELREVEL.Common.ColorType.NumColor)
            {
                btn.SelectedColor = selColor;
            }
            else
            {
                bool findEqual = false;
                foreach (ColorItem item in btn.CustomStandardColors[0])
                {
                    if (item.Color == selColor)
                    {
                        btn.SelectedColor = selColor;
                        findEqual = true;
                        break;
                    }
                }
                if (!findEqual)
                {
                    btn.SelectedColor = Color.Red;
                    selColor = Color.Red;
                }
            }
        }

        public static void InitColorPickButton(VELREVEL.Common.ColorType clrType, ColorPickerButton btn)
        {
            // Single, double and true color get fixed one-row palettes of 1, 3 and 8 colors, with
            // the more-colors and theme panels hidden; NumColor turns all panels on and leaves
            // CustomStandardColors as it was.
            switch (clrType)
            {
                case VELREVEL.Common.ColorType.SingleColor:
                    btn.DisplayMoreColors = false;
                    btn.DisplayStandardColors = true;
                    btn.DisplayThemeColors = false;
                    btn.CustomStandardColors = new ColorItem[][]
                    {
                        new ColorItem[]
                        {
                            new ColorItem("", "", Color.Red)
                        }
                    };
                    break;
                case VELREVEL.Common.ColorType.DoubleColor:
                    btn.DisplayMoreColors = false;
                    btn.DisplayStandardColors = true;
                    btn.DisplayThemeColors = false;
                    btn.CustomStandardColors = new ColorItem[][]
                    {
                        new ColorItem[]
                        {
                            new ColorItem("", "", Color.Red),
                            new ColorItem("", "", Color.Lime),
                            new ColorItem("", "", Color.Yellow)
                        }
                    };
                    break;
                case VELREVEL.Common.ColorType.TrueColor:
                    btn.DisplayMoreColors = false;
                    btn.DisplayStandardColors = true;
                    btn.DisplayThemeColors = false;
                    btn.CustomStandardColors = new ColorItem[][]
                    {
                        new ColorItem[]
                        {
                            new ColorItem("", "", Color.Red),
                            new ColorItem("", "", Color.Lime),
                            new ColorItem("", "", Color.Yellow),
                            new ColorItem("", "", Color.Blue),
                            new ColorItem("", "", Color.Aqua),
                            new ColorItem("", "", Color.Fuchsia),
                            new ColorItem("", "", Color.White),
                            new ColorItem("", "", Color.Black)
                        }
                    };
                    break;
                case VELREVEL.Common.ColorType.NumColor:
                    btn.DisplayMoreColors = true;
                    btn.DisplayStandardColors = true;
                    btn.DisplayThemeColors = true;
                    break;
            }
        }

        public static void InitFontSizeComboBox(ComboBox cboBox)
        {
            // Sizes run from 8 to 11 in steps of one, 12 to 98 in steps of two and 100 to 200 in
            // steps of ten, 59 entries in all.
            cboBox.Items.Clear();

            for (int i = 8; i < 12; i++)
            {
                cboBox.Items.Add(i.ToString());
            }
            for (int i = 12; i < 99; i += 2)
            {
                cboBox.Items.Add(i.ToString());
            }
            for (int i = 100; i < 201; i += 10)
            {
                cboBox.Items.Add(i.ToString());
            }

            cboBox.SelectedItem = "13";
        }
        public static void InitFontComboBox(ComboBox cboBox)
        {
            // Fills the list from GdiStruct.GetFonts, then tries to select 宋体, falls back to Arial
            // and then to the first entry; SelectedIndex stays below zero while no item matches
            // the assigned text.
            List<string> la = VELREVEL.Common.GdiStruct.GetFonts();
            cboBox.Items.Clear();
            foreach (string s in la)
            {
                cboBox.Items.Add(s);
            }
            cboBox.Text = "宋体";
            if (cboBox.SelectedIndex < 0)
            {
                cboBox.Text = "Arial";
                if (cboBox.SelectedIndex < 0)
                {
                    cboBox.SelectedIndex = 0;
                }
            }
        }

        public static int GetDataLength(VELREVEL.Common.ColorType color, Size sz)
        {
            switch (color)
            {
                // Mono planes pad each row to whole bytes, one byte per plane per 8 pixels;
                // NumColor takes 3 bytes per pixel. For 10×16, a row needs 2 bytes, so single
                // color is 32, double 64, true color 96 and NumColor 480; other types give 0.
                case VELREVEL.Common.ColorType.SingleColor: return ((sz.Width + 7) / 8) * sz.Height;
                case VELREVEL.Common.ColorType.DoubleColor: return ((sz.Width + 7) / 8) * sz.Height * 2;
                case VELREVEL.Common.ColorType.TrueColor: return ((sz.Width + 7) / 8) * sz.Height * 3;
                case VELREVEL.Common.ColorType.NumColor: return sz.Width * sz.Height * 3;
                default: return 0;
            }
        }

        public static int GetMultiplesOf16(int value)
        {
            // Rounds up to the next multiple of 16: 17 gives 32, while 32 and 0 stay as they are.
            return (value + 16 - 1) / 16 * 16;
        }

        public static int GetQuotientOf16(int value)
        {
            // Number of 16-byte blocks needed, rounded up: 17 gives 2 and 16 gives 1.
            return (value + 16 - 1) / 16;
        }

        public static string GetCardNo(byte[] no, int startIndex)
        {
            // Reads exactly eight bytes from startIndex and turns each into the char with the same
            // code, so no must hold at least eight bytes from startIndex on.
            string strno = "";
            for (int i = startIndex; i < startIndex + 8; i++)
            {
                strno += Convert.ToChar(no[i]);
            }
            return strno;
        }

        public static string GetMultiplesOf16(string data)
        {
            // Pads with char 0xFF until the length is a multiple of 16, so 20 chars gain 12 to
            // reach 32; an empty or already aligned string comes back unchanged.
            int len = data.Length;
            if (len < GetMultiplesOf16(len))
            {
                for (int i = 0; i < GetMultiplesOf16(len) - len; i++)
                {
                    data += Convert.ToChar(0xff);
                }
            }
            return data;
        }

        /// <summary>
        /// Packet count rounded up: 600 bytes need 3 packets and an empty array gives 0.
        /// </summary>
        public static int GetDataPackageCount(byte[] data)
        {
            //每包上限256字节
            return (data.Length + 255) / 256;
        }

        /// <summary>
        /// Raises value to the power times by repeated multiplication in a long, so Pow(2, 10) is
        /// 1024. A times of 0 or below returns 1, and an overflowing result wraps in the default
        /// unchecked context.
        /// </summary>
        public static long Pow(int value, int times)
        {
            if (0 == times)
            {
                return 1;
            }
            long v = 1;
            for (int i = 0; i < times; i++)
            {
                v *= value;
            }
            return v;
        }

        public static string GetWeekStr(DayOfWeek day)
        {
            // Returns the Chinese weekday name whatever lang is; a value outside the enum yields
            // an empty string.
            string v = "";
            switch (day)
            {
                case DayOfWeek.Monday:
                    v = "星期一";
                    break;
                case DayOfWeek.Tuesday:
                    v = "星期二";
                    break;
                case DayOfWeek.Wednesday:
                    v = "星期三";
                    break;
                case DayOfWeek.Thursday:
                    v = "星期四";
                    break;
                case DayOfWeek.Friday:
                    v = "星期五";
                    break;
                case DayOfWeek.Saturday:
                    v = "星期六";
                    break;
                case DayOfWeek.Sunday:
                    v = "星期日";
                    break;
            }
            return v;
        }


        public static DateTime GetDatetime(VELREVEL.Common.JetLag jetLagType, int jetLagValue)
        {
            // Shifts local time by whole hours, adding for East and subtracting for West, so 10:00
            // with West 3 becomes 07:00; any other type returns local time unchanged. Unlike
            // GetJetLag, West here is a plain negative shift rather than an offset by 128.
            DateTime time = DateTime.Now;
            switch (jetLagType)
            {
                case VELREVEL.Common.JetLag.East:
                    time = time.AddHours(jetLagValue);
                    break;
                case VELREVEL.Common.JetLag.West:
                    time = time.AddHours(-jetLagValue);
                    break;
            }
            return time;
        }

        public static int TimingPowerValid(DateTime seg1Begin, DateTime seg1End, DateTime seg2Begin, DateTime seg2End)
        {
            // Returns a bit mask of the usable segments: bit 0 when segment 1 begins before it
            // ends, bit 1 likewise for segment 2. Both segments give 3, and equal begin and end
            // times leave that segment's bit at 0.
            bool isUsePowerTime1 = seg1Begin < seg1End;
            bool isUsePowerTime2 = seg2Begin < seg2End;
            int param1, param2;
            if (isUsePowerTime1) param1 = 1; else param1 = 0;
            if (isUsePowerTime2) param2 = 2; else param2 = 0;
            return param1 | param2;
        }

        public static string GenerateNewFileName()
        {
            // A fresh GUID name on every call; CopyToTempDir uses it for its copies.
            return Guid.NewGuid().ToString() + ".dat";
        }

        public static string GenerateNewFileName(string prefix, string extension)
        {
            // Builds prefix + time as HH_mm_ss_ffff + extension; prefix img, time 14:05:09.1234
            // and extension .bmp give img14_05_09_1234.bmp. The extension must carry its own dot.
            return string.Format("{0}{1}{2}", prefix, DateTime.Now.ToString("HH_mm_ss_ffff"), extension);
        }

        public static string GetTempFileFullPath(string name)
        {
            // Only joins strings; the Temp folder is not created here.
            return GetTempDir() + "\\" + name;
        }

        public static string GetTempDir()
        {
            return GetConfigFileDir() + "\\" + "Temp";
        }

        public static int GetColorCode(Color color)
        {
            // Goes through Color.Name, so only named colors such as Color.Red resolve; a color
            // built from ARGB values has a hex name and takes the key-not-found path.
            return MapColor.GetColorCode(color.Name);
        }

        public static string ToSBC(string input)
        {
            // 半角转全角：
            char[] c = input.ToCharArray();
            // Space 32 becomes the ideographic space 12288, line feeds stay, and every other char
            // below 127 moves up by 65248 into the Unicode full-width block, so 'A' (65) becomes
            // 65313.
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 32)
                {
                    c[i] = (char)12288;
                    continue;
                }
                if (c[i] == '\n') continue;
                if (c[i] < 127)
                    c[i] = (char)(c[i] + 65248);
            }
            return new string(c);
        }

        public static string ToDBC(string input)
        {
            char[] c = input.ToCharArray();
            // Reverses ToSBC: 12288 becomes a space, chars 65281 through 65374 move down by 65248
            // to 33 through 126 (65313 goes back to 'A'), and everything else is kept.
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    continue;
                }
                if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }

        public static Bitmap GetContinuousLeftRightBmp(Bitmap bmp, int clearType, int partitionWidth, int effectCode)
        {
            // Widens the image with a black gap for continuous horizontal scrolling. clearType 0–3
            // give all, three quarters, half or a quarter of partitionWidth, 4 gives 20 pixels,
            // and any other value gives no gap. For example, width 100, partitionWidth 64 and
            // clearType 2 give a gap of 32 and a result 132 wide.
            int dataGap = 0;
            switch (clearType)
            {
                case 0: dataGap = partitionWidth; break;
                case 1: dataGap = partitionWidth * 3 / 4; break;
                case 2: dataGap = partitionWidth / 2; break;
                case 3: dataGap = partitionWidth / 4; break;
                case 4: dataGap = 20; break;
            }

            Bitmap dstBmp = new Bitmap(bmp.Width + dataGap, bmp.Height);
            using (Graphics g = Graphics.FromImage(dstBmp))
            {
                g.Clear(Color.Black);
                // Effect 0xFF puts the image at the left so the gap trails on the right; any other
                // effect draws the image after the gap.
                if (effectCode == 0xFF)
                {
                    g.DrawImage(bmp, 0, 0);
                }
                else
                {
                    g.DrawImage(bmp, dataGap, 0);
                }
            }
            return dstBmp;
        }

        public static Bitmap GetContinuousUpDownBmp(Bitmap bmp, int clearType, int partitionHeight, int effectCode)
        {
            // Adds the gap below the image for vertical scrolling, with the same clearType
            // fractions of partitionHeight and 4 meaning no gap.
            int dataGap = 0;
            switch (clearType)
            {
                case 0: dataGap = partitionHeight; break;
                case 1: dataGap = partitionHeight * 3 / 4; break;
                case 2: dataGap = partitionHeight / 2; break;
                case 3: dataGap = partitionHeight / 4; break;
                case 4: dataGap = 0; break;
            }
            // tmpv1 is 1 when the new height's remainder over partitionHeight is odd and 0 when it
            // is even, so one extra row is added in the odd case. For example, height 37,
            // partitionHeight 16 and clearType 2 give a gap of 8; 45 % 16 = 13, so tmpv1 = 14 − 13
            // = 1 and the result is 46 rows.
            int tmpv = (bmp.Height + dataGap) % partitionHeight;
            int tmpv1 = (tmpv + 1) / 2 * 2 - tmpv;

            Bitmap dstBmp = new Bitmap(bmp.Width, bmp.Height + dataGap + tmpv1);
            using (Graphics g = Graphics.FromImage(dstBmp))
            {
                g.Clear(Color.Black);
                g.DrawImage(bmp, 0, 0);
            }
            return dstBmp;
        }

        public static IEnumerable<VELREVEL.Common.Frame> CutContinuousUpDownBmp(Bitmap bmp, int partitionHeight, int effectCode, int speed)
        {
            // Slices the image from top to bottom into frames that are each partitionHeight tall;
            // a null bmp gives an empty list, and the frame bitmaps are new and owned by the
            // caller.
            List<VELREVEL.Common.Frame> ret = new List<VELREVEL.Common.Frame>();
            VELREVEL.Common.Frame frame = new VELREVEL.Common.Frame();
            if (bmp != null)
            {
                int originHeight = bmp.Height;
                while (originHeight > 0)
                {
                    Bitmap tempBmp = null;
                    Graphics g = null;
                    int cutHeight = 0;
                    int tempOriginHeight = originHeight;
                    // Full slices get reserved 0. The last slice takes the else branch even when
                    // it is exactly partitionHeight tall, and stores half its height. Height 40
                    // with partitionHeight 16 gives slices of 16, 16 and 8, the last with reserved
                    // 4; height 32 gives 16 and 16, the second with reserved 8.
                    if (originHeight > partitionHeight)
                    {
                        cutHeight = partitionHeight;
                        originHeight -= partitionHeight;
                        frame.attr.reserved = 0;
                    }
                    else
                    {
                        cutHeight = originHeight;
                        originHeight = 0;
                        frame.attr.reserved = (byte)(cutHeight / 2);
                    }

                    // Every frame bitmap is a full partitionHeight tall; a short last slice draws
                    // only into its top cutHeight rows.
                    tempBmp = new Bitmap(bmp.Width, partitionHeight);
                    g = Graphics.FromImage(tempBmp);
                    Rectangle dstRc = new Rectangle(0, 0, tempBmp.Width, cutHeight);
                    // The source top is the number of rows already consumed: bmp.Height minus what
                    // remained before this slice.
                    Rectangle srcRc = new Rectangle(0, bmp.Height - tempOriginHeight, bmp.Width, cutHeight);
                    g.DrawImage(bmp, dstRc, srcRc, GraphicsUnit.Pixel);

                    frame.bmp = tempBmp;
                    frame.attr.effect = (byte)effectCode;
                    frame.attr.speed = (byte)speed;
                    frame.attr.stayTime = 0;
                    frame.attr.exitType = 1;
                    ret.Add(frame);
                }
            }
            return ret;
        }

        public static string GetProjectDir()
        {
            return GetConfigFileDir() + "\\" + "Project";
        }

        public static int RtfToBmp(RichTextBox box, Bitmap bmp, int cpMin, int cpMax)
        {
            int result = 0;
            using (Graphics graphics = Graphics.FromImage(bmp))
            {
                // Renders characters cpMin to cpMax into the bitmap's device context through the
                // rich edit EM_FORMATRANGE message, using the same context as both render and
                // target device.
                IntPtr hdc = graphics.GetHdc();
                VELREVEL.Common.GdiStruct.RECT cr = new VELREVEL.Common.GdiStruct.RECT();
                cr.Top = 0;
                cr.Left = 0;
                cr.Bottom = (int)(bmp.Height + bmp.Height * (bmp.VerticalResolution / 100) * 14.4);
                cr.Right = (int)(bmp.Width + bmp.Width * (bmp.HorizontalResolution / 100) * 14.4);

                VELREVEL.Common.GdiStruct.FORMATRANGE formatRange = new VELREVEL.Common.GdiStruct.FORMATRANGE();
                formatRange.chrg.cpMin = cpMin;
                formatRange.chrg.cpMax = cpMax;
                formatRange.hdc = hdc;
                formatRange.hdcTarget = hdc;
                formatRange.rc = cr;
                formatRange.rcPage = cr;

                int WM_USER = 1024;
                int EM_FORMATRANGE = 57;
                // A nonzero wParam makes the control draw rather than only measure; the result is
                // the index of the first character that did not fit, which a caller can pass as
                // the next cpMin.
                int wParam = 0x0001;
                // FORMATRANGE is marshalled into unmanaged memory for SendMessage and freed
                // straight after the call.
                IntPtr lParam = Marshal.AllocCoTaskMem(Marshal.SizeOf(formatRange));
                Marshal.StructureToPtr(formatRange, lParam, false);
                result = VELREVEL.Common.GdiStruct.SendMessage(box.Handle, WM_USER + EM_FORMATRANGE, wParam, lParam);
                Marshal.FreeCoTaskMem(lParam);
                // A second call with a null lParam makes the control release its cached formatting
                // data.
                VELREVEL.Common.GdiStruct.SendMessage(box.Handle, WM_USER + EM_FORMATRANGE, wParam, new IntPtr(0));

                // The HDC must be released before the Graphics is disposed, because GetHdc keeps
                // the Graphics locked until then.
                graphics.ReleaseHdc(hdc);
                return result;
            }
        }

        public static bool RtfFontSizeCtrlEventHandler(object sender, EventArgs e)
        {
            // Returns true when the typed font size should be rejected: text that is not an
            // integer, or a value below Minimum. Values above Maximum are not checked here, and
            // the sender must be a NumericUpDown.
            NumericUpDown numUpDn = (NumericUpDown)sender;
            int value = 0;
            try
            {
                value = Convert.ToInt32(numUpDn.Text);
            }
            catch
            {
                return true;
            }
            if ((decimal)value < numUpDn.Minimum) return true;

            return false;
        }

        public static void ShowSingleBorder(Graphics g, Rectangle rc, int angle, Bitmap borderBmp)
        {
            // Fills a temporary bitmap the size of rc with the brush that
            // BmpTools.GetBorderTextureBrush builds from borderBmp and angle, then draws it onto g
            // at rc's top-left corner; brush, bitmap and graphics are all disposed on return.
            using (TextureBrush tb = BmpTools.GetBorderTextureBrush(borderBmp, angle))
            {
                using (Bitmap bmp = new Bitmap(rc.Width, rc.Height))
                {
                    using (Graphics gp = Graphics.FromImage(bmp))
                    {
                        gp.FillRectangle(tb, new Rectangle(0, 0, bmp.Width, bmp.Height));
                        g.DrawImage(bmp, rc.Left, rc.Top);
                    }
                }
            }
        }

        /// <summary>
        /// 分区边框播放速度选择框：选项取自语言文件的特效速度表，保留原选择
        /// </summary>
        public static void ChangePartitionBorderPlaySpeedCboLanguage(ComboBox box)
        {
            FillCboFromLanguage(box, XmlNodeText.EffectSpeedStr);
        }

        /// <summary>
        /// 分区边框播放方式选择框（随机、顺时针、逆时针）：选项取自语言文件，保留原选择
        /// </summary>
        public static void ChangePartitionBorderPlayTypeCboBoxLanguage(ComboBox box)
        {
            FillCboFromLanguage(box, "PartitionBorderPlayType");
        }

        /// <summary>
        /// 时差类型选择框（东区、西区，顺序同 JetLag）：选项取自语言文件，保留原选择
        /// </summary>
        public static void ChangeJetLagCboLanguage(ComboBox box)
        {
            FillCboFromLanguage(box, "JetLagTypes");
        }

        /// <summary>
        /// 定时亮度等级选择框：选项取自语言文件，保留原选择
        /// </summary>
        public static void ChangeSeg1BrightnessLvCboLanguage(ComboBox box)
        {
            FillCboFromLanguage(box, "BrightnessLevel");
        }

        /// <summary>
        /// 通讯结果码（4096 串口打开失败，4097 成功 … 4106 无响应）的提示文字，取自语言文件 Message 下的 CommResult+结果码；没有该项时返回结果码本身
        /// </summary>
        public static string GetCommunicationResultStr(int overFlag)
        {
            // The indexer returns the first child element with that name, or null, and null
            // triggers the numeric fallback; the Message element itself must exist in the language
            // file.
            System.Xml.XmlNode node = xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["CommResult" + overFlag];
            return node != null ? node.InnerText : overFlag.ToString();
        }

        /// <summary>
        /// 通讯方式的显示文字（串口、U盘、网口），取自语言文件 ScreenConfigForm/BasicPage/Communication
        /// </summary>
        public static string GetCommunicationStr(CommunicationType type)
        {
            // Each nested element must exist in the language file; any type other than the three
            // listed returns its enum name.
            System.Xml.XmlNode node = xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ScreenConfigForm)["BasicPage"]["Communication"];
            switch (type)
            {
                case CommunicationType.SerialPort:
                    return node["Serial"].InnerText;
                case CommunicationType.UDisk:
                    return node["Usb"].InnerText;
                case CommunicationType.Net:
                    return node["Network"].InnerText;
            }
            return type.ToString();
        }

        private static void FillCboFromLanguage(ComboBox box, string nodeName)
        {
            // Rebuilds the items from the child nodes of the first element named nodeName, then
            // restores the old selection clamped to the new last index. A selection at 5 with 3
            // new items becomes 2, no previous selection (-1) stays -1, and an empty list leaves
            // -1.
            int index = box.SelectedIndex;
            box.Items.Clear();
            foreach (System.Xml.XmlNode item in xmlLang.SelectSingleNode("descendant::" + nodeName).ChildNodes)
            {
                box.Items.Add(item.InnerText);
            }
            box.SelectedIndex = Math.Min(index, box.Items.Count - 1);
        }

        public static string CopyToTempDir(string path)
        {
            // Copies the file into the temp folder under a fresh GUID name, overwriting any file
            // of that name, and returns the copy's path; the temp folder must already exist.
            string newPath = GetTempFileFullPath(GenerateNewFileName());
            System.IO.File.Copy(path, newPath, true);
            return newPath;
        }

        public static string GetFileName(string path)
        {
            // Returns the text after the last backslash; with no backslash, LastIndexOf gives -1
            // and the whole string comes back, and forward slashes are not treated as separators.
            int index = path.LastIndexOf('\\');
            return path.Substring(index + 1);
        }
    }
}
