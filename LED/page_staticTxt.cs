/*
 * Provides the editing page for a static text-and-image display zone. A list box mirrors the
 * zone's item collection, buttons replace or reorder that content, and a rich text editor, a
 * border panel and position boxes edit either the selected item or the zone itself. A zone arrives
 * through ReceiveObj or the StaticObj setter, which reload the list. Selecting an item raises
 * listBox1_SelectedIndexChanged, which loads that item into the editor and pushes the index and a
 * redraw back to the zone. Formatting and border edits enter through SubControlsEventHandler,
 * which picks a handler by the sender's parent panel, while the four position boxes have their own
 * TextChanged handlers; the shared eventSwitch is turned off around programmatic control updates
 * so those handlers ignore them.
 */
namespace LED
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using LEDEntity;
    using LEDTools;
    using LEDTypes;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Drawing.Imaging;
    using System.Drawing.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Editor panel for one Zone_StaticText. listBox1.Items and staticObj.Items hold the same items
    /// in the same order, so a list index is used directly as an index into staticObj.Items. Every
    /// add, remove or swap must change both collections together.
    /// </summary>
    public class page_staticTxt : UserControl, IReceiveObj, ILanguage
    {
        private ButtonX buttonXAddImgTxt;
        private ButtonX buttonXAddTxt;
        private ButtonX buttonXBold;
        private ButtonX buttonXCenterAlign;
        private ButtonX buttonXItalic;
        private ButtonX buttonXLeftAlign;
        private ButtonX buttonXOpen;
        private ButtonX buttonXRightAlign;
        private ButtonX buttonXUnderline;
        private IContainer components;
        private PanelEx attribute_Panel;
        private BmpComboBox bmpComboBoxDoubleColor;
        private BmpComboBox bmpComboBoxFullColor;
        private BmpComboBox bmpComboBoxSingleColor;
        private CheckBoxX checkBoxXDoubleColor;
        private CheckBoxX checkBoxXFullColor;
        private CheckBoxX checkBoxXSingleColor;
        private CheckBoxX chkBoxXEnabled;
        private ColorPickerButton colorPickerButtonTxtColor;
        private ComboBoxEx comboBoxExBorderPlaySpeed;
        private ComboBoxEx comboBoxExBorderPlayType;
        private ComboBoxEx comboBoxExFont;
        /// <summary>
        /// Most edit handlers act only while eventSwitch.eventFlag.flag is set. Code that fills
        /// controls from the model brackets the work with DisableEvent and RecoverEvent so its own
        /// changes are not treated as user edits.
        /// </summary>
        private EventSwitch eventSwitch = new EventSwitch();
        private ExpandableSplitter expandableSplitter1;
        private ExpandableSplitter expandableSplitter2;
        private ExpandableSplitter expandableSplitter3;
        /// <summary>
        /// Set to true only by InitEffectCtrls, after it has relabelled the first item's effect
        /// controls.
        /// </summary>
        private bool effectCtrlInited = false;
        private UpdateNavigationCtrlDelegate updateNavigation;
        private LabelX labelX1;
        private LabelX labelX11;
        private LabelX labelX12;
        private LabelX labelX2;
        private LabelX labelX3;
        private LabelX labelX4;
        private LabelX labelX5;
        private LabelX labelX6;
        /// <summary>
        /// Each entry is the same ImgTxtItem object held in staticObj.Items, not a copy, so a cast
        /// of SelectedItem reaches the model's item directly.
        /// </summary>
        private ListBox listBox1;
        private NumericUpDown numericUpDownFontSize;
        private NumericUpDown numericUpDownHeight;
        private NumericUpDown numericUpDownWidth;
        private NumericUpDown numericUpDownX;
        private NumericUpDown numericUpDownY;
        /// <summary>
        /// Despite its name this is a NumericUpDown. The designer gives it a Minimum of 1 and
        /// leaves it hidden together with labelX6.
        /// </summary>
        private NumericUpDown textBoxLineSpace;
        private PanelEx imagelist_panel;
        private PanelEx list_panel;
        private PanelEx panelEx1;
        private PanelEx panelEx3;
        private PanelEx Pos_panel;
        private PanelEx Font_panel;
        private PanelEx Zonerim_panel;
        private PanelEx richview_panel;
        private PanelEx tools_panel;
        private PanelEx txt_panel;
        private RichTextBox richTextBox1;
        private TextBoxX text_zoneName;
        /// <summary>
        /// Stays null until ReceiveObj or the StaticObj setter runs. The TextChanged and
        /// sub-control handlers test for null, but listBox1_SelectedIndexChanged does not.
        /// </summary>
        private Zone_StaticText staticObj;

        /// <summary>
        /// Only the designer controls are built here. InitCtrols must be called afterwards to fill
        /// the font and speed lists and to attach the edit handlers.
        /// </summary>
        public page_staticTxt()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Setting a zone reloads the list and editor state but selects no item.
        /// </summary>
        public Zone_StaticText StaticObj
        {
            // Unlike ReceiveObj, this does not restore the zone's stored selection or push the
            // name, colour mode and position into the controls.
            set
            {
                this.staticObj = value;
                this.LoadItems();
                this.EnableControl();
            }
        }

        /// <summary>
        /// The handlers read eventSwitch.eventFlag.flag, so the object assigned here decides
        /// whether edits are acted on.
        /// </summary>
        public EventEnabledFlag EventFlag
        {
            set
            {
                this.eventSwitch.eventFlag = value;
            }
        }

        /// <summary>
        /// These getters return the control objects themselves, so a caller can change their items
        /// and selection directly.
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
                return this.comboBoxExBorderPlaySpeed;
            }
        }

        /// <summary>
        /// This replaces any existing items with a single blank text item.
        /// </summary>
        public void AddDefaultItem()
        {
            // Null arguments are fine here because the click handler reads neither argument.
            this.buttonXAddTxt_Click(null, null);
        }

        /// <summary>
        /// Each path becomes one Image item, appended to the model and then to the list so both
        /// stay in the same order. If a file cannot be opened as an image, the Bitmap constructor
        /// throws; items from earlier paths stay added and the final selection step is skipped.
        /// </summary>
        private void AddImages(string[] paths)
        {
            Control[] borderCtrls = null;
            foreach (string str in paths)
            {
                Zone_Richview.ImgTxtItem item = new Zone_Richview.ImgTxtItem();
                // Items get an effect with no controls of their own. The zone border is driven
                // through staticObj.BorderObj by the Zonerim_panel controls.
                Effect effect = new Effect(borderCtrls);
                // Items added here and by AddRtf are both set up with SetAsStaticEffect on an
                // Effect built with no controls.
                effect.SetAsStaticEffect();
                // Bitmap(path) keeps the file locked until it is disposed. The pixels are copied
                // into a new bitmap so the source can be disposed at the end of the loop,
                // releasing the file.
                Bitmap img = new Bitmap(str);
                Bitmap image = new Bitmap(img.Width, img.Height);
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    graphics.DrawImage(img, 0, 0);
                }
                item.itemType = ImgTxtItemType.Image;
                // The item owns the copied bitmap; the path is kept separately so the source file
                // can still be found.
                item.obj = image;
                item.path = str;
                item.effectObj = effect;
                this.staticObj.AddItem(item);
                this.listBox1.Items.Add(item);
                img.Dispose();
            }
            // Selecting the last item raises SelectedIndexChanged, which shows that item and
            // redraws the zone.
            this.listBox1.SelectedIndex = this.listBox1.Items.Count - 1;
        }

        /// <summary>
        /// A null path creates a blank text item, and any other path loads that .rtf file. Unlike
        /// AddImages, this calls ClientChange after the add, and then selects the new item so the
        /// selection handler loads it into the editor.
        /// </summary>
        private void AddRtf(string rtfPath)
        {
            Control[] rtfCtrls = this.GetRtfCtrls();
            Control[] borderCtrls = null;
            RtfText obj;
            if (rtfPath == null)
            {
                obj = new RtfText(rtfCtrls);
                // A new blank text item starts with the zone node's text.
                obj.SetInitText(this.staticObj.Node.Text);
            }
            else
            {
                obj = new RtfText(rtfCtrls, rtfPath);
            }
            Effect effect = new Effect(borderCtrls);
            effect.SetAsStaticEffect();
            Zone_Richview.ImgTxtItem item = new Zone_Richview.ImgTxtItem();
            item.itemType = ImgTxtItemType.Text;
            item.obj = obj;
            // The stored path is read back from the RtfText, so for a blank item it is whatever
            // path RtfText chose.
            item.path = obj.Path;
            item.effectObj = effect;
            this.staticObj.AddItem(item);
            this.listBox1.Items.Add(item);
            this.staticObj.ClientChange(null, null);
            this.listBox1.SelectedIndex = this.listBox1.Items.Count - 1;
        }

        /// <summary>
        /// Only the rich text box gets this menu; the other controls keep their own.
        /// </summary>
        public void BindMenu(ContextMenuStrip menu)
        {
            this.richTextBox1.ContextMenuStrip = menu;
        }

        /// <summary>
        /// The border object first handles the control change, then reads its settings back from
        /// the border controls. Only after that is the zone notified and redrawn, so the redraw
        /// sees the updated settings.
        /// </summary>
        private void BorderCtrlsEventProc(object sender)
        {
            this.staticObj.BorderObj.BorderCtrlsEventProc(sender);
            this.staticObj.BorderObj.RetrieveBorderUIParam();
            // Play type and speed only redraw the zone. Other border changes, such as enabling the
            // border or choosing a colour, also go through ClientChange.
            if ((sender != this.comboBoxExBorderPlayType) && (sender != this.comboBoxExBorderPlaySpeed))
            {
                this.staticObj.ClientChange(null, null);
            }
            this.staticObj.Redraw();
        }

        private void buttonXAddImg_Click(object sender, EventArgs e)
        {
            // The zone holds one content set, so adding content first discards every existing
            // item. The handler is called with the list empty so the editor is hidden before the
            // model is cleared.
            if (this.listBox1.Items.Count > 0)
            {
                this.listBox1.Items.Clear();
                this.listBox1_SelectedIndexChanged(null, null);
                this.staticObj.Items.Clear();
            }
            // Several images may be chosen at once. They are added in the order the dialog returns
            // them.
            OpenFileDialog dialog = new OpenFileDialog
            {
                Filter = "Image Files(*.bmp;*.jpg;*.jpeg;*.png)|*.bmp;*.jpg;*.jpeg;*.png",
                Multiselect = true
            };
            // The dialog starts in the material library folder only if that folder exists.
            if (Directory.Exists(Application.StartupPath + @"\素材库\图片"))
            {
                dialog.InitialDirectory = Application.StartupPath + @"\素材库\图片";
            }
            // Existing items are cleared before the dialog opens, so cancelling it leaves the zone
            // with no items.
            if (DialogResult.OK == dialog.ShowDialog())
            {
                this.AddImages(dialog.FileNames);
            }
        }

        private void buttonXAddTxt_Click(object sender, EventArgs e)
        {
            // As with images, adding text replaces everything already in the zone.
            if (this.listBox1.Items.Count > 0)
            {
                this.listBox1.Items.Clear();
                this.listBox1_SelectedIndexChanged(null, null);
                this.staticObj.Items.Clear();
            }
            this.AddRtf(null);
        }

        private void buttonXDel_Click(object sender, EventArgs e)
        {
            if (this.listBox1.SelectedIndex >= 0)
            {
                // The item is removed from the model while SelectedIndex is still valid, then from
                // the list. The last remaining item is then selected. An empty list is left with
                // no selection.
                this.staticObj.RemoveItem(this.listBox1.SelectedIndex);
                this.listBox1.Items.RemoveAt(this.listBox1.SelectedIndex);
                if (this.listBox1.Items.Count != 0)
                {
                    this.listBox1.SelectedIndex = this.listBox1.Items.Count - 1;
                }
            }
        }

        private void buttonXDown_Click(object sender, EventArgs e)
        {
            // Example: with items A, B and C and B selected at index 1, the check 1 < 2 passes,
            // and the result is A, C, B with index 2 selected. With C selected the check fails and
            // nothing moves.
            if ((this.listBox1.SelectedIndex >= 0) && (this.listBox1.SelectedIndex < (this.listBox1.Items.Count - 1)))
            {
                Zone_Richview.ImgTxtItem selectedItem = (Zone_Richview.ImgTxtItem)this.listBox1.SelectedItem;
                Zone_Richview.ImgTxtItem item2 = (Zone_Richview.ImgTxtItem)this.listBox1.Items[this.listBox1.SelectedIndex + 1];
                // The model swap runs first, while SelectedIndex still names the moved item. The
                // list entries are then swapped, and the selection follows the item down by one.
                this.staticObj.Chang2ItemsPos(this.listBox1.SelectedIndex, this.listBox1.SelectedIndex + 1);
                this.listBox1.Items[this.listBox1.SelectedIndex] = item2;
                this.listBox1.Items[this.listBox1.SelectedIndex + 1] = selectedItem;
                this.listBox1.SelectedIndex++;
            }
        }

        private void buttonXOpen_Click(object sender, EventArgs e)
        {
            // Opening files replaces all existing items, the same as the add buttons.
            if (this.listBox1.Items.Count > 0)
            {
                this.listBox1.Items.Clear();
                this.listBox1_SelectedIndexChanged(null, null);
                this.staticObj.Items.Clear();
            }
            OpenFileDialog dialog = new OpenFileDialog
            {
                Filter = "ImageTxt Files(*.bmp;*.jpg;*.jpeg;*.rtf;*.png)|*.bmp;*.jpg;*.jpeg;*.rtf;*.png|Image files (*.bmp;*.jpg;*.jpeg;*.png)|*.bmp;*.jpg;*.jpeg;*.png|Txt Files(*.rtf)|*.rtf",
                Multiselect = true
            };
            // As with the image dialog, cancelling here leaves the zone empty, because the old
            // items were already cleared.
            if (DialogResult.OK == dialog.ShowDialog())
            {
                foreach (string str in dialog.FileNames)
                {
                    // The extension comparison ignores case. Any file not ending in .rtf is loaded
                    // as an image.
                    string extension = Path.GetExtension(str);
                    // The third argument makes the comparison ignore case, so "Notes.RTF" is
                    // loaded as text.
                    if (string.Compare(extension, ".rtf", true) == 0)
                    {
                        this.AddRtf(str);
                    }
                    else
                    {
                        // Files are added one at a time in the order returned by the dialog, so
                        // text and images stay interleaved. Each add leaves the newest item
                        // selected.
                        string[] paths = new string[] { str };
                        this.AddImages(paths);
                    }
                }
            }
        }

        private void buttonXUp_Click(object sender, EventArgs e)
        {
            // Example: with items A, B and C and C selected at index 2, the result is A, C, B with
            // index 1 selected.
            if (this.listBox1.SelectedIndex > 0)
            {
                Zone_Richview.ImgTxtItem selectedItem = (Zone_Richview.ImgTxtItem)this.listBox1.SelectedItem;
                Zone_Richview.ImgTxtItem item2 = (Zone_Richview.ImgTxtItem)this.listBox1.Items[this.listBox1.SelectedIndex - 1];
                // This mirrors buttonXDown_Click one place upward. Index 0 cannot move up.
                this.staticObj.Chang2ItemsPos(this.listBox1.SelectedIndex, this.listBox1.SelectedIndex - 1);
                this.listBox1.Items[this.listBox1.SelectedIndex] = item2;
                this.listBox1.Items[this.listBox1.SelectedIndex - 1] = selectedItem;
                this.listBox1.SelectedIndex--;
            }
        }

        public void ChangeColor(ColorType clrType)
        {
            // Events are off while the colour picker and border colour mode change, so these
            // programmatic updates are not handled as user edits.
            this.eventSwitch.DisableEvent();
            // This calls the Tools version of InitColorPickButton, not the private method of the
            // same name in this class.
            Tools.InitColorPickButton(clrType, this.colorPickerButtonTxtColor);
            // Before a zone has been received, only the colour picker changes.
            if (this.staticObj != null)
            {
                this.staticObj.BorderObj.ColorMode = clrType;
            }
            this.eventSwitch.RecoverEvent();
        }

        public void UpdateObjParamToControls()
        {
        }

        public void ChangeColor()
        {
        }

        /// <summary>
        /// Label text is set first with events still on, because labels have no edit handlers. The
        /// combo boxes are relabelled with events off, since changing their items can change their
        /// selection.
        /// </summary>
        public void ChangeLanguage()
        {
            this.ChangeLabelLanguage();
            this.eventSwitch.DisableEvent();
            this.text_zoneName.Font = Tools.GetControlFontByLanguage(this.text_zoneName.Font.Size);
            this.UpdateNameTextBox();
            // Each call passes its own combo box to Tools, which relabels that box's entries.
            Tools.ChangePartitionBorderPlaySpeedCboLanguage(this.comboBoxExBorderPlaySpeed);
            Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(this.comboBoxExBorderPlayType);
            this.eventSwitch.RecoverEvent();
            // A zone with no items has no effect controls to relabel.
            if (this.staticObj != null)
            {
                this.eventSwitch.DisableEvent();
                if (this.staticObj.Items.Count != 0)
                {
                    // Only the first item's effect controls are relabelled.
                    this.staticObj.Items[0].effectObj.ChangeLanguage();
                }
                this.eventSwitch.RecoverEvent();
            }
        }

        /// <summary>
        /// Each label is looked up by element name under the Form1Str node of Tools.xmlLang. A
        /// missing element makes the indexer return null, and the InnerText read then throws.
        /// labelX6 takes its text from the SubtitlePage section. labelX1 and labelX2 are not looked
        /// up and keep their designer text.
        /// </summary>
        private void ChangeLabelLanguage()
        {
            string name = "StaticPage";
            this.labelX5.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[name]["zoneName"].InnerText;
            this.labelX3.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[name]["Width"].InnerText;
            this.labelX4.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[name]["Height"].InnerText;
            this.labelX6.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)["SubtitlePage"]["LineSpace"].InnerText;
            this.buttonXAddTxt.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[name]["Text"].InnerText;
            this.buttonXAddImgTxt.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[name]["Image"].InnerText;
            this.buttonXOpen.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[name]["Open"].InnerText;
            string str2 = "BorderLabels";
            this.chkBoxXEnabled.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[str2]["Border"].InnerText;
            this.checkBoxXSingleColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[str2]["SingleColor"].InnerText;
            this.checkBoxXDoubleColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[str2]["Bicolor"].InnerText;
            this.checkBoxXFullColor.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[str2]["Ternarycolor"].InnerText;
            this.labelX11.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[str2]["BorderPlayType"].InnerText;
            this.labelX12.Text = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.Form1Str)[str2]["BorderPlaySpeed"].InnerText;
        }

        /// <summary>
        /// Needs a selected item: SelectedItem is cast and dereferenced without a check. The
        /// control change is passed to the item's effect first, and then the effect reads its
        /// parameters back from the UI.
        /// </summary>
        private void EffectCtrlsEventProc(object sender)
        {
            Zone_Richview.ImgTxtItem selectedItem = (Zone_Richview.ImgTxtItem)this.listBox1.SelectedItem;
            selectedItem.effectObj.EffectCtrlsEventProc(sender);
            selectedItem.effectObj.RetrieveUIParam();
        }

        private void EnableControl()
        {
            // An empty list and a list with no selection are handled the same way: the editor is
            // hidden and its panel disabled.
            if ((this.listBox1.Items.Count == 0) || (this.listBox1.SelectedIndex < 0))
            {
                this.richTextBox1.Visible = false;
                this.richview_panel.Enabled = false;
            }
            else if (this.listBox1.SelectedIndex >= 0)
            {
                // The rich text editor is shown and enabled only for a selected Text item. It is
                // hidden for images and when nothing is selected.
                if (((Zone_Richview.ImgTxtItem)this.listBox1.SelectedItem).itemType == ImgTxtItemType.Text)
                {
                    this.richTextBox1.Visible = true;
                    this.richview_panel.Enabled = true;
                }
                else
                {
                    this.richTextBox1.Visible = false;
                    this.richview_panel.Enabled = false;
                }
            }
        }

        public Control[] GetBorderCtrls()
        {
            // This array lists the controls that drive the zone border. All of them sit on
            // Zonerim_panel.
            return new Control[] { this.chkBoxXEnabled, this.checkBoxXSingleColor, this.checkBoxXDoubleColor, this.checkBoxXFullColor, this.bmpComboBoxSingleColor, this.bmpComboBoxDoubleColor, this.bmpComboBoxFullColor, this.comboBoxExBorderPlayType, this.comboBoxExBorderPlaySpeed };
        }

        public Control[] GetRtfCtrls()
        {
            // Keep the order of this array, including the null in slot 4. The RtfText for every
            // text item is built from it.
            return new Control[] { this.richTextBox1, this.comboBoxExFont, this.numericUpDownFontSize, this.colorPickerButtonTxtColor, null, this.buttonXBold, this.buttonXItalic, this.buttonXUnderline, this.buttonXLeftAlign, this.buttonXCenterAlign, this.buttonXRightAlign, this.textBoxLineSpace };
        }

        /// <summary>
        /// Single restricts the picker to red, and Double to red, lime and yellow. Three turns off
        /// the extra palettes but leaves CustomStandardColors as it was. Full restores the full set
        /// by clearing the custom colours. A value not listed changes nothing.
        /// </summary>
        private void InitColorPickButton(ColorType clrType)
        {
            switch (clrType)
            {
                case ColorType.Single:
                    this.colorPickerButtonTxtColor.DisplayMoreColors = false;
                    this.colorPickerButtonTxtColor.DisplayStandardColors = true;
                    this.colorPickerButtonTxtColor.DisplayThemeColors = false;
                    this.colorPickerButtonTxtColor.CustomStandardColors = new ColorItem[][] { new ColorItem[] { new ColorItem("", "", Color.Red) } };
                    break;
                case ColorType.Double:
                    this.colorPickerButtonTxtColor.DisplayMoreColors = false;
                    this.colorPickerButtonTxtColor.DisplayStandardColors = true;
                    this.colorPickerButtonTxtColor.DisplayThemeColors = false;
                    this.colorPickerButtonTxtColor.CustomStandardColors = new ColorItem[][] { new ColorItem[] { new ColorItem("", "", Color.Red), new ColorItem("", "", Color.Lime), new ColorItem("", "", Color.Yellow) } };
                    break;
                case ColorType.Three:
                    this.colorPickerButtonTxtColor.DisplayMoreColors = false;
                    this.colorPickerButtonTxtColor.DisplayStandardColors = true;
                    this.colorPickerButtonTxtColor.DisplayThemeColors = false;
                    break;
                case ColorType.Full:
                    this.colorPickerButtonTxtColor.DisplayMoreColors = true;
                    this.colorPickerButtonTxtColor.DisplayStandardColors = true;
                    this.colorPickerButtonTxtColor.DisplayThemeColors = true;
                    this.colorPickerButtonTxtColor.CustomStandardColors = null;
                    break;
            }
        }

        /// <summary>
        /// Call this once. A second call would add the speed numbers 1 to 255 again and attach each
        /// handler a second time, so every edit would be handled twice.
        /// </summary>
        public void InitCtrols(UpdateNavigationCtrlDelegate updateNavigationCtrl)
        {
            this.InitFontComboBox();
            this.InitFontSize();
            this.InitSizeAndPos();
            // Border play speed choices run from 1 to 255; 0x100 itself is excluded.
            for (int i = 1; i < 0x100; i++)
            {
                this.comboBoxExBorderPlaySpeed.Items.Add(i);
            }
            Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(this.comboBoxExBorderPlayType);
            Tools.ChangePartitionBorderPlaySpeedCboLanguage(this.comboBoxExBorderPlaySpeed);
            // Pos_panel sits on attribute_Panel, outside panelEx1, so the position boxes are not
            // reached by this call and get their own handlers below.
            Tools.AddSubControlsEventHandler(this.panelEx1, new EventHandler(this.SubControlsEventHandler));
            this.numericUpDownX.TextChanged += new EventHandler(this.XTextChanged);
            this.numericUpDownY.TextChanged += new EventHandler(this.YTextChanged);
            this.numericUpDownWidth.TextChanged += new EventHandler(this.WidthTextChanged);
            this.numericUpDownHeight.TextChanged += new EventHandler(this.HeightTextChanged);
            // The delegate is only stored here.
            this.updateNavigation = updateNavigationCtrl;
        }

        private void InitEffectCtrls()
        {
            // This runs once at most, and only when the zone has at least one item.
            if (!this.effectCtrlInited && ((this.staticObj != null) && (this.staticObj.Items.Count != 0)))
            {
                this.eventSwitch.DisableEvent();
                this.staticObj.Items[0].effectObj.ChangeLanguage();
                this.eventSwitch.RecoverEvent();
                this.effectCtrlInited = true;
            }
        }

        /// <summary>
        /// The combo box is cleared before it is filled, so repeated calls do not duplicate fonts.
        /// The designer sets Sorted, so the list shows fonts alphabetically whatever order GetFonts
        /// returns.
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

        private void InitFontSize()
        {
            // Font sizes are limited to the range 8 to 200.
            this.numericUpDownFontSize.Maximum = 200M;
            this.numericUpDownFontSize.Minimum = 8M;
        }

        private void InitSizeAndPos()
        {
            // NumericUpDown defaults to a Maximum of 100. Without these lines a position or size
            // of 101 or more would be rejected. The new limit is int.MaxValue, 2147483647.
            this.numericUpDownX.Maximum = 0x7fffffff;
            this.numericUpDownY.Maximum = 0x7fffffff;
            this.numericUpDownWidth.Maximum = 0x7fffffff;
            this.numericUpDownHeight.Maximum = 0x7fffffff;
        }

        /// <summary>
        /// components holds only designer-created components. The child controls are disposed by
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void HeightTextChanged(object sender, EventArgs e)
        {
            if ((this.staticObj != null) && this.eventSwitch.eventFlag.flag)
            {
                // Node.Parent.Tag must be a LedProgram; any other tag makes this cast throw.
                // Height is checked together with Y, and width together with X.
                LedProgram tag = (LedProgram)this.staticObj.Node.Parent.Tag;
                // The Y value is passed as an int; the box shows whole numbers because its
                // DecimalPlaces is left at 0.
                MainTools.PartitionHeightTextChanged(this.staticObj.DisplayCtrl, tag, this.numericUpDownHeight, (int)this.numericUpDownY.Value);
                this.staticObj.ClientChange(null, null);
            }
        }

        /// <summary>
        /// The designer nesting matters to the code. Border controls sit directly on Zonerim_panel,
        /// the formatting controls on Font_panel, and the rich text box on richview_panel, and
        /// SubControlsEventHandler routes edits by exactly these parents. list_panel, which holds
        /// listBox1, starts hidden, so the selection is mostly driven from code. The zone name box
        /// is disabled and only displays the node's text.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(page_staticTxt));
            this.attribute_Panel = new PanelEx();
            this.panelEx1 = new PanelEx();
            this.panelEx3 = new PanelEx();
            this.txt_panel = new PanelEx();
            this.Zonerim_panel = new PanelEx();
            this.bmpComboBoxFullColor = new BmpComboBox();
            this.bmpComboBoxDoubleColor = new BmpComboBox();
            this.bmpComboBoxSingleColor = new BmpComboBox();
            this.labelX12 = new LabelX();
            this.labelX11 = new LabelX();
            this.comboBoxExBorderPlaySpeed = new ComboBoxEx();
            this.comboBoxExBorderPlayType = new ComboBoxEx();
            this.checkBoxXFullColor = new CheckBoxX();
            this.checkBoxXDoubleColor = new CheckBoxX();
            this.checkBoxXSingleColor = new CheckBoxX();
            this.chkBoxXEnabled = new CheckBoxX();
            this.richview_panel = new PanelEx();
            this.richTextBox1 = new RichTextBox();
            this.expandableSplitter3 = new ExpandableSplitter();
            this.Font_panel = new PanelEx();
            this.labelX6 = new LabelX();
            this.textBoxLineSpace = new NumericUpDown();
            this.buttonXRightAlign = new ButtonX();
            this.buttonXCenterAlign = new ButtonX();
            this.buttonXLeftAlign = new ButtonX();
            this.buttonXBold = new ButtonX();
            this.buttonXUnderline = new ButtonX();
            this.buttonXItalic = new ButtonX();
            this.colorPickerButtonTxtColor = new ColorPickerButton();
            this.numericUpDownFontSize = new NumericUpDown();
            this.comboBoxExFont = new ComboBoxEx();
            this.expandableSplitter2 = new ExpandableSplitter();
            this.imagelist_panel = new PanelEx();
            this.tools_panel = new PanelEx();
            this.list_panel = new PanelEx();
            this.listBox1 = new ListBox();
            this.buttonXOpen = new ButtonX();
            this.buttonXAddImgTxt = new ButtonX();
            this.buttonXAddTxt = new ButtonX();
            this.expandableSplitter1 = new ExpandableSplitter();
            this.Pos_panel = new PanelEx();
            this.text_zoneName = new TextBoxX();
            this.labelX5 = new LabelX();
            this.numericUpDownHeight = new NumericUpDown();
            this.numericUpDownWidth = new NumericUpDown();
            this.numericUpDownY = new NumericUpDown();
            this.numericUpDownX = new NumericUpDown();
            this.labelX4 = new LabelX();
            this.labelX3 = new LabelX();
            this.labelX2 = new LabelX();
            this.labelX1 = new LabelX();
            this.attribute_Panel.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.txt_panel.SuspendLayout();
            this.Zonerim_panel.SuspendLayout();
            this.richview_panel.SuspendLayout();
            this.Font_panel.SuspendLayout();
            this.textBoxLineSpace.BeginInit();
            this.numericUpDownFontSize.BeginInit();
            this.imagelist_panel.SuspendLayout();
            this.tools_panel.SuspendLayout();
            this.list_panel.SuspendLayout();
            this.Pos_panel.SuspendLayout();
            this.numericUpDownHeight.BeginInit();
            this.numericUpDownWidth.BeginInit();
            this.numericUpDownY.BeginInit();
            this.numericUpDownX.BeginInit();
            base.SuspendLayout();
            this.attribute_Panel.CanvasColor = SystemColors.Control;
            this.attribute_Panel.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.attribute_Panel.Controls.Add(this.panelEx1);
            this.attribute_Panel.Controls.Add(this.expandableSplitter1);
            this.attribute_Panel.Controls.Add(this.Pos_panel);
            this.attribute_Panel.Dock = DockStyle.Fill;
            this.attribute_Panel.Location = new Point(0, 0);
            this.attribute_Panel.Name = "attribute_Panel";
            this.attribute_Panel.Size = new Size(0x45e, 0xea);
            this.attribute_Panel.Style.Alignment = StringAlignment.Center;
            this.attribute_Panel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.attribute_Panel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.attribute_Panel.Style.Border = eBorderType.SingleLine;
            this.attribute_Panel.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.attribute_Panel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.attribute_Panel.Style.GradientAngle = 90;
            this.attribute_Panel.TabIndex = 1;
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0x95, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(0x3c9, 0xea);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 3;
            this.panelEx1.Text = "panelEx1";
            this.panelEx3.CanvasColor = SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.txt_panel);
            this.panelEx3.Controls.Add(this.expandableSplitter2);
            this.panelEx3.Controls.Add(this.imagelist_panel);
            this.panelEx3.Dock = DockStyle.Fill;
            this.panelEx3.Location = new Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(0x3c9, 0xea);
            this.panelEx3.Style.Alignment = StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx3.Style.Border = eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 1;
            this.panelEx3.Text = "panelEx3";
            this.txt_panel.CanvasColor = SystemColors.Control;
            this.txt_panel.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.txt_panel.Controls.Add(this.Zonerim_panel);
            this.txt_panel.Controls.Add(this.richview_panel);
            this.txt_panel.Dock = DockStyle.Fill;
            this.txt_panel.Location = new Point(0x4e, 0);
            this.txt_panel.Name = "txt_panel";
            this.txt_panel.Size = new Size(0x37b, 0xea);
            this.txt_panel.Style.Alignment = StringAlignment.Center;
            this.txt_panel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.txt_panel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.txt_panel.Style.Border = eBorderType.SingleLine;
            this.txt_panel.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.txt_panel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.txt_panel.Style.GradientAngle = 90;
            this.txt_panel.TabIndex = 2;
            this.Zonerim_panel.CanvasColor = SystemColors.Control;
            this.Zonerim_panel.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.Zonerim_panel.Controls.Add(this.bmpComboBoxFullColor);
            this.Zonerim_panel.Controls.Add(this.bmpComboBoxDoubleColor);
            this.Zonerim_panel.Controls.Add(this.bmpComboBoxSingleColor);
            this.Zonerim_panel.Controls.Add(this.labelX12);
            this.Zonerim_panel.Controls.Add(this.labelX11);
            this.Zonerim_panel.Controls.Add(this.comboBoxExBorderPlaySpeed);
            this.Zonerim_panel.Controls.Add(this.comboBoxExBorderPlayType);
            this.Zonerim_panel.Controls.Add(this.checkBoxXFullColor);
            this.Zonerim_panel.Controls.Add(this.checkBoxXDoubleColor);
            this.Zonerim_panel.Controls.Add(this.checkBoxXSingleColor);
            this.Zonerim_panel.Controls.Add(this.chkBoxXEnabled);
            this.Zonerim_panel.Dock = DockStyle.Left;
            this.Zonerim_panel.Location = new Point(0x225, 0);
            this.Zonerim_panel.Name = "Zonerim_panel";
            this.Zonerim_panel.Size = new Size(0xf5, 0xea);
            this.Zonerim_panel.Style.Alignment = StringAlignment.Center;
            this.Zonerim_panel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.Zonerim_panel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.Zonerim_panel.Style.Border = eBorderType.SingleLine;
            this.Zonerim_panel.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.Zonerim_panel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.Zonerim_panel.Style.GradientAngle = 90;
            this.Zonerim_panel.TabIndex = 10;
            this.bmpComboBoxFullColor.DisableInternalDrawing = true;
            this.bmpComboBoxFullColor.DisplayMember = "Text";
            this.bmpComboBoxFullColor.DrawMode = DrawMode.OwnerDrawFixed;
            this.bmpComboBoxFullColor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.bmpComboBoxFullColor.FormattingEnabled = true;
            this.bmpComboBoxFullColor.ItemHeight = 0x12;
            this.bmpComboBoxFullColor.Location = new Point(0x62, 0x68);
            this.bmpComboBoxFullColor.Margin = new Padding(3, 2, 3, 2);
            this.bmpComboBoxFullColor.Name = "bmpComboBoxFullColor";
            this.bmpComboBoxFullColor.Size = new Size(0x8e, 0x18);
            this.bmpComboBoxFullColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.bmpComboBoxFullColor.TabIndex = 7;
            this.bmpComboBoxDoubleColor.DisableInternalDrawing = true;
            this.bmpComboBoxDoubleColor.DisplayMember = "Text";
            this.bmpComboBoxDoubleColor.DrawMode = DrawMode.OwnerDrawFixed;
            this.bmpComboBoxDoubleColor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.bmpComboBoxDoubleColor.FormattingEnabled = true;
            this.bmpComboBoxDoubleColor.ItemHeight = 0x12;
            this.bmpComboBoxDoubleColor.Location = new Point(0x62, 0x40);
            this.bmpComboBoxDoubleColor.Margin = new Padding(3, 2, 3, 2);
            this.bmpComboBoxDoubleColor.Name = "bmpComboBoxDoubleColor";
            this.bmpComboBoxDoubleColor.Size = new Size(0x8e, 0x18);
            this.bmpComboBoxDoubleColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.bmpComboBoxDoubleColor.TabIndex = 6;
            this.bmpComboBoxSingleColor.DisableInternalDrawing = true;
            this.bmpComboBoxSingleColor.DisplayMember = "Text";
            this.bmpComboBoxSingleColor.DrawMode = DrawMode.OwnerDrawFixed;
            this.bmpComboBoxSingleColor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.bmpComboBoxSingleColor.FormattingEnabled = true;
            this.bmpComboBoxSingleColor.ItemHeight = 0x12;
            this.bmpComboBoxSingleColor.Location = new Point(0x62, 0x18);
            this.bmpComboBoxSingleColor.Margin = new Padding(3, 2, 3, 2);
            this.bmpComboBoxSingleColor.Name = "bmpComboBoxSingleColor";
            this.bmpComboBoxSingleColor.Size = new Size(0x8e, 0x18);
            this.bmpComboBoxSingleColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.bmpComboBoxSingleColor.TabIndex = 5;
            this.labelX12.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX12.Location = new Point(5, 0xb8);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new Size(0x59, 15);
            this.labelX12.TabIndex = 4;
            this.labelX12.Text = "播放速度：";
            this.labelX12.TextAlignment = StringAlignment.Far;
            this.labelX11.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX11.Location = new Point(5, 0x93);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new Size(0x59, 15);
            this.labelX11.TabIndex = 3;
            this.labelX11.Text = "播放方式：";
            this.labelX11.TextAlignment = StringAlignment.Far;
            this.comboBoxExBorderPlaySpeed.DisplayMember = "Text";
            this.comboBoxExBorderPlaySpeed.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxExBorderPlaySpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxExBorderPlaySpeed.FormattingEnabled = true;
            this.comboBoxExBorderPlaySpeed.ItemHeight = 15;
            this.comboBoxExBorderPlaySpeed.Location = new Point(0x62, 0xb5);
            this.comboBoxExBorderPlaySpeed.Name = "comboBoxExBorderSpeed";
            this.comboBoxExBorderPlaySpeed.Size = new Size(0x8e, 0x15);
            this.comboBoxExBorderPlaySpeed.Style = eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExBorderPlaySpeed.TabIndex = 2;
            this.comboBoxExBorderPlayType.DisplayMember = "Text";
            this.comboBoxExBorderPlayType.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxExBorderPlayType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxExBorderPlayType.FormattingEnabled = true;
            this.comboBoxExBorderPlayType.ItemHeight = 15;
            this.comboBoxExBorderPlayType.Location = new Point(0x62, 0x90);
            this.comboBoxExBorderPlayType.Name = "comboBoxExBorderPlayType";
            this.comboBoxExBorderPlayType.Size = new Size(0x8e, 0x15);
            this.comboBoxExBorderPlayType.Style = eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExBorderPlayType.TabIndex = 2;
            this.checkBoxXFullColor.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxXFullColor.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxXFullColor.Location = new Point(3, 0x6b);
            this.checkBoxXFullColor.Name = "checkBoxXFullColor";
            this.checkBoxXFullColor.RightToLeft = RightToLeft.Yes;
            this.checkBoxXFullColor.Size = new Size(0x59, 0x12);
            this.checkBoxXFullColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXFullColor.TabIndex = 1;
            this.checkBoxXFullColor.Text = "七彩";
            this.checkBoxXDoubleColor.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxXDoubleColor.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxXDoubleColor.Location = new Point(3, 0x43);
            this.checkBoxXDoubleColor.Name = "checkBoxXDoubleColor";
            this.checkBoxXDoubleColor.RightToLeft = RightToLeft.Yes;
            this.checkBoxXDoubleColor.Size = new Size(0x59, 0x12);
            this.checkBoxXDoubleColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXDoubleColor.TabIndex = 1;
            this.checkBoxXDoubleColor.Text = "双色";
            this.checkBoxXSingleColor.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxXSingleColor.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxXSingleColor.Location = new Point(3, 0x1b);
            this.checkBoxXSingleColor.Name = "checkBoxXSingleColor";
            this.checkBoxXSingleColor.RightToLeft = RightToLeft.Yes;
            this.checkBoxXSingleColor.Size = new Size(0x59, 0x12);
            this.checkBoxXSingleColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXSingleColor.TabIndex = 1;
            this.checkBoxXSingleColor.Text = "单色";
            this.chkBoxXEnabled.BackgroundStyle.CornerType = eCornerType.Square;
            this.chkBoxXEnabled.Location = new Point(0, 3);
            this.chkBoxXEnabled.Name = "chkBoxXEnabled";
            this.chkBoxXEnabled.RightToLeft = RightToLeft.Yes;
            this.chkBoxXEnabled.Size = new Size(0x5c, 20);
            this.chkBoxXEnabled.Style = eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxXEnabled.TabIndex = 0;
            this.chkBoxXEnabled.Text = "分区边框";
            this.richview_panel.CanvasColor = SystemColors.Control;
            this.richview_panel.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.richview_panel.Controls.Add(this.richTextBox1);
            this.richview_panel.Controls.Add(this.expandableSplitter3);
            this.richview_panel.Controls.Add(this.Font_panel);
            this.richview_panel.Dock = DockStyle.Left;
            this.richview_panel.Location = new Point(0, 0);
            this.richview_panel.Name = "richview_panel";
            this.richview_panel.Size = new Size(0x225, 0xea);
            this.richview_panel.Style.Alignment = StringAlignment.Center;
            this.richview_panel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.richview_panel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.richview_panel.Style.Border = eBorderType.SingleLine;
            this.richview_panel.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.richview_panel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.richview_panel.Style.GradientAngle = 90;
            this.richview_panel.TabIndex = 7;
            this.richTextBox1.BackColor = Color.Black;
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.HideSelection = false;
            this.richTextBox1.Location = new Point(0, 0x2a);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(0x225, 0xc0);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.Text = "";
            this.richTextBox1.ContentsResized += new ContentsResizedEventHandler(this.richTextBox1_ContentsResized);
            this.richTextBox1.SelectionChanged += new EventHandler(this.richTextBox1_SelectionChanged);
            this.expandableSplitter3.BackColor2 = Color.FromArgb(0x5d, 0x6c, 0x7a);
            this.expandableSplitter3.BackColor2SchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitter3.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.expandableSplitter3.Dock = DockStyle.Top;
            this.expandableSplitter3.ExpandableControl = this.Font_panel;
            this.expandableSplitter3.ExpandFillColor = Color.FromArgb(0x5d, 0x6c, 0x7a);
            this.expandableSplitter3.ExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitter3.ExpandLineColor = Color.FromArgb(0x1f, 0x39, 120);
            this.expandableSplitter3.ExpandLineColorSchemePart = eColorSchemePart.ItemText;
            this.expandableSplitter3.GripDarkColor = Color.FromArgb(0x1f, 0x39, 120);
            this.expandableSplitter3.GripDarkColorSchemePart = eColorSchemePart.ItemText;
            this.expandableSplitter3.GripLightColor = Color.FromArgb(220, 0xe8, 0xf6);
            this.expandableSplitter3.GripLightColorSchemePart = eColorSchemePart.BarBackground;
            this.expandableSplitter3.HotBackColor = Color.FromArgb(0xf6, 200, 0x67);
            this.expandableSplitter3.HotBackColor2 = Color.FromArgb(0xfe, 0xe2, 0x87);
            this.expandableSplitter3.HotBackColor2SchemePart = eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter3.HotBackColorSchemePart = eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter3.HotExpandFillColor = Color.FromArgb(0x5d, 0x6c, 0x7a);
            this.expandableSplitter3.HotExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitter3.HotExpandLineColor = Color.FromArgb(0x1f, 0x39, 120);
            this.expandableSplitter3.HotExpandLineColorSchemePart = eColorSchemePart.ItemText;
            this.expandableSplitter3.HotGripDarkColor = Color.FromArgb(0x5d, 0x6c, 0x7a);
            this.expandableSplitter3.HotGripDarkColorSchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitter3.HotGripLightColor = Color.FromArgb(220, 0xe8, 0xf6);
            this.expandableSplitter3.HotGripLightColorSchemePart = eColorSchemePart.BarBackground;
            this.expandableSplitter3.Location = new Point(0, 0x20);
            this.expandableSplitter3.Name = "expandableSplitter3";
            this.expandableSplitter3.Size = new Size(0x225, 10);
            this.expandableSplitter3.Style = eSplitterStyle.Office2007;
            this.expandableSplitter3.TabIndex = 1;
            this.expandableSplitter3.TabStop = false;
            this.Font_panel.CanvasColor = SystemColors.Control;
            this.Font_panel.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.Font_panel.Controls.Add(this.labelX6);
            this.Font_panel.Controls.Add(this.textBoxLineSpace);
            this.Font_panel.Controls.Add(this.buttonXRightAlign);
            this.Font_panel.Controls.Add(this.buttonXCenterAlign);
            this.Font_panel.Controls.Add(this.buttonXLeftAlign);
            this.Font_panel.Controls.Add(this.buttonXBold);
            this.Font_panel.Controls.Add(this.buttonXUnderline);
            this.Font_panel.Controls.Add(this.buttonXItalic);
            this.Font_panel.Controls.Add(this.colorPickerButtonTxtColor);
            this.Font_panel.Controls.Add(this.numericUpDownFontSize);
            this.Font_panel.Controls.Add(this.comboBoxExFont);
            this.Font_panel.Dock = DockStyle.Top;
            this.Font_panel.Location = new Point(0, 0);
            this.Font_panel.Name = "Font_panel";
            this.Font_panel.Size = new Size(0x225, 0x20);
            this.Font_panel.Style.Alignment = StringAlignment.Center;
            this.Font_panel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.Font_panel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.Font_panel.Style.Border = eBorderType.SingleLine;
            this.Font_panel.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.Font_panel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.Font_panel.Style.GradientAngle = 90;
            this.Font_panel.TabIndex = 0;
            this.labelX6.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX6.Location = new Point(0x166, 7);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new Size(0x4b, 0x12);
            this.labelX6.TabIndex = 0x1d;
            this.labelX6.Text = "labelX6";
            this.labelX6.TextAlignment = StringAlignment.Far;
            this.labelX6.Visible = false;
            this.textBoxLineSpace.Location = new Point(0x1b7, 6);
            this.textBoxLineSpace.Minimum = 1M;
            this.textBoxLineSpace.Name = "textBoxLineSpace";
            this.textBoxLineSpace.Size = new Size(0x41, 0x15);
            this.textBoxLineSpace.TabIndex = 0x1c;
            this.textBoxLineSpace.Value = 1M;
            this.textBoxLineSpace.Visible = false;
            this.buttonXRightAlign.AccessibleRole = AccessibleRole.PushButton;
            this.buttonXRightAlign.ColorTable = eButtonColor.Office2007WithBackground;
            this.buttonXRightAlign.Image = (Image)manager.GetObject("buttonXRightAlign.Image");
            this.buttonXRightAlign.Location = new Point(0xf2, 6);
            this.buttonXRightAlign.Name = "buttonXRightAlign";
            this.buttonXRightAlign.Size = new Size(0x15, 0x18);
            this.buttonXRightAlign.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonXRightAlign.TabIndex = 0x18;
            this.buttonXCenterAlign.AccessibleRole = AccessibleRole.PushButton;
            this.buttonXCenterAlign.ColorTable = eButtonColor.Office2007WithBackground;
            this.buttonXCenterAlign.Image = (Image)manager.GetObject("buttonXCenterAlign.Image");
            this.buttonXCenterAlign.Location = new Point(220, 6);
            this.buttonXCenterAlign.Name = "buttonXCenterAlign";
            this.buttonXCenterAlign.Size = new Size(0x15, 0x18);
            this.buttonXCenterAlign.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonXCenterAlign.TabIndex = 0x17;
            this.buttonXLeftAlign.AccessibleRole = AccessibleRole.PushButton;
            this.buttonXLeftAlign.ColorTable = eButtonColor.Office2007WithBackground;
            this.buttonXLeftAlign.Image = (Image)manager.GetObject("buttonXLeftAlign.Image");
            this.buttonXLeftAlign.Location = new Point(0xc6, 6);
            this.buttonXLeftAlign.Name = "buttonXLeftAlign";
            this.buttonXLeftAlign.Size = new Size(0x15, 0x18);
            this.buttonXLeftAlign.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonXLeftAlign.TabIndex = 0x16;
            this.buttonXBold.AccessibleRole = AccessibleRole.PushButton;
            this.buttonXBold.AutoCheckOnClick = true;
            this.buttonXBold.BackgroundImageLayout = ImageLayout.Center;
            this.buttonXBold.ColorTable = eButtonColor.Office2007WithBackground;
            this.buttonXBold.Font = new Font("Microsoft Sans Serif", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.buttonXBold.Location = new Point(0x108, 5);
            this.buttonXBold.Name = "buttonXBold";
            this.buttonXBold.Size = new Size(0x15, 0x1b);
            this.buttonXBold.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonXBold.TabIndex = 0x15;
            this.buttonXBold.Text = "B";
            this.buttonXUnderline.AccessibleRole = AccessibleRole.PushButton;
            this.buttonXUnderline.AutoCheckOnClick = true;
            this.buttonXUnderline.ColorTable = eButtonColor.Office2007WithBackground;
            this.buttonXUnderline.Font = new Font("Microsoft Sans Serif", 10.5f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0x86);
            this.buttonXUnderline.Location = new Point(310, 5);
            this.buttonXUnderline.Name = "buttonXUnderline";
            this.buttonXUnderline.Size = new Size(0x13, 0x1b);
            this.buttonXUnderline.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonXUnderline.TabIndex = 20;
            this.buttonXUnderline.Text = "U";
            this.buttonXItalic.AccessibleRole = AccessibleRole.PushButton;
            this.buttonXItalic.AutoCheckOnClick = true;
            this.buttonXItalic.ColorTable = eButtonColor.Office2007WithBackground;
            this.buttonXItalic.Font = new Font("Microsoft Sans Serif", 10.5f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0x86);
            this.buttonXItalic.Location = new Point(0x11e, 5);
            this.buttonXItalic.Name = "buttonXItalic";
            this.buttonXItalic.Size = new Size(0x17, 0x1b);
            this.buttonXItalic.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonXItalic.TabIndex = 0x13;
            this.buttonXItalic.Text = "I";
            this.colorPickerButtonTxtColor.AccessibleRole = AccessibleRole.PushButton;
            this.colorPickerButtonTxtColor.ColorTable = eButtonColor.Flat;
            this.colorPickerButtonTxtColor.Image = (Image)manager.GetObject("colorPickerButtonTxtColor.Image");
            this.colorPickerButtonTxtColor.Location = new Point(0xa4, 8);
            this.colorPickerButtonTxtColor.Name = "colorPickerButtonTxtColor";
            this.colorPickerButtonTxtColor.SelectedColorImageRectangle = new Rectangle(2, 2, 12, 12);
            this.colorPickerButtonTxtColor.Size = new Size(0x20, 20);
            this.colorPickerButtonTxtColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerButtonTxtColor.TabIndex = 3;
            this.numericUpDownFontSize.Location = new Point(0x6d, 8);
            this.numericUpDownFontSize.Name = "numericUpDownFontSize";
            this.numericUpDownFontSize.Size = new Size(0x34, 0x15);
            this.numericUpDownFontSize.TabIndex = 1;
            this.comboBoxExFont.DisplayMember = "Text";
            this.comboBoxExFont.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxExFont.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxExFont.FormattingEnabled = true;
            this.comboBoxExFont.ItemHeight = 15;
            this.comboBoxExFont.Location = new Point(2, 8);
            this.comboBoxExFont.Name = "comboBoxExFont";
            this.comboBoxExFont.Size = new Size(0x6a, 0x15);
            this.comboBoxExFont.Sorted = true;
            this.comboBoxExFont.Style = eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExFont.TabIndex = 0;
            this.expandableSplitter2.BackColor2 = Color.FromArgb(0x5d, 0x6c, 0x7a);
            this.expandableSplitter2.BackColor2SchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitter2.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.expandableSplitter2.ExpandableControl = this.imagelist_panel;
            this.expandableSplitter2.ExpandFillColor = Color.FromArgb(0x5d, 0x6c, 0x7a);
            this.expandableSplitter2.ExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitter2.ExpandLineColor = Color.FromArgb(0x1f, 0x39, 120);
            this.expandableSplitter2.ExpandLineColorSchemePart = eColorSchemePart.ItemText;
            this.expandableSplitter2.GripDarkColor = Color.FromArgb(0x1f, 0x39, 120);
            this.expandableSplitter2.GripDarkColorSchemePart = eColorSchemePart.ItemText;
            this.expandableSplitter2.GripLightColor = Color.FromArgb(220, 0xe8, 0xf6);
            this.expandableSplitter2.GripLightColorSchemePart = eColorSchemePart.BarBackground;
            this.expandableSplitter2.HotBackColor = Color.FromArgb(0xf6, 200, 0x67);
            this.expandableSplitter2.HotBackColor2 = Color.FromArgb(0xfe, 0xe2, 0x87);
            this.expandableSplitter2.HotBackColor2SchemePart = eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter2.HotBackColorSchemePart = eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter2.HotExpandFillColor = Color.FromArgb(0x5d, 0x6c, 0x7a);
            this.expandableSplitter2.HotExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotExpandLineColor = Color.FromArgb(0x1f, 0x39, 120);
            this.expandableSplitter2.HotExpandLineColorSchemePart = eColorSchemePart.ItemText;
            this.expandableSplitter2.HotGripDarkColor = Color.FromArgb(0x5d, 0x6c, 0x7a);
            this.expandableSplitter2.HotGripDarkColorSchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotGripLightColor = Color.FromArgb(220, 0xe8, 0xf6);
            this.expandableSplitter2.HotGripLightColorSchemePart = eColorSchemePart.BarBackground;
            this.expandableSplitter2.Location = new Point(0x44, 0);
            this.expandableSplitter2.Name = "expandableSplitter2";
            this.expandableSplitter2.Size = new Size(10, 0xea);
            this.expandableSplitter2.Style = eSplitterStyle.Office2007;
            this.expandableSplitter2.TabIndex = 1;
            this.expandableSplitter2.TabStop = false;
            this.imagelist_panel.CanvasColor = SystemColors.Control;
            this.imagelist_panel.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.imagelist_panel.Controls.Add(this.tools_panel);
            this.imagelist_panel.Dock = DockStyle.Left;
            this.imagelist_panel.Location = new Point(0, 0);
            this.imagelist_panel.Name = "imagelist_panel";
            this.imagelist_panel.Size = new Size(0x44, 0xea);
            this.imagelist_panel.Style.Alignment = StringAlignment.Center;
            this.imagelist_panel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.imagelist_panel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.imagelist_panel.Style.Border = eBorderType.SingleLine;
            this.imagelist_panel.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.imagelist_panel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.imagelist_panel.Style.GradientAngle = 90;
            this.imagelist_panel.TabIndex = 0;
            this.tools_panel.CanvasColor = SystemColors.Control;
            this.tools_panel.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.tools_panel.Controls.Add(this.list_panel);
            this.tools_panel.Controls.Add(this.buttonXOpen);
            this.tools_panel.Controls.Add(this.buttonXAddImgTxt);
            this.tools_panel.Controls.Add(this.buttonXAddTxt);
            this.tools_panel.Dock = DockStyle.Fill;
            this.tools_panel.Location = new Point(0, 0);
            this.tools_panel.Name = "tools_panel";
            this.tools_panel.Size = new Size(0x44, 0xea);
            this.tools_panel.Style.Alignment = StringAlignment.Center;
            this.tools_panel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.tools_panel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.tools_panel.Style.Border = eBorderType.SingleLine;
            this.tools_panel.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.tools_panel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.tools_panel.Style.GradientAngle = 90;
            this.tools_panel.TabIndex = 0;
            this.list_panel.CanvasColor = SystemColors.Control;
            this.list_panel.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.list_panel.Controls.Add(this.listBox1);
            this.list_panel.Location = new Point(110, 0x2b);
            this.list_panel.Name = "list_panel";
            this.list_panel.Size = new Size(0x57, 0x6a);
            this.list_panel.Style.Alignment = StringAlignment.Center;
            this.list_panel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.list_panel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.list_panel.Style.Border = eBorderType.SingleLine;
            this.list_panel.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.list_panel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.list_panel.Style.GradientAngle = 90;
            this.list_panel.TabIndex = 4;
            this.list_panel.Text = "panelEx5";
            this.list_panel.Visible = false;
            this.listBox1.Dock = DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(0x57, 0x6a);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
            this.buttonXOpen.AccessibleRole = AccessibleRole.PushButton;
            this.buttonXOpen.ColorTable = eButtonColor.Flat;
            this.buttonXOpen.Image = (Image)manager.GetObject("buttonXOpen.Image");
            this.buttonXOpen.ImagePosition = eImagePosition.Top;
            this.buttonXOpen.Location = new Point(1, 0x99);
            this.buttonXOpen.Name = "buttonXOpen";
            this.buttonXOpen.Size = new Size(0x41, 0x49);
            this.buttonXOpen.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonXOpen.TabIndex = 3;
            this.buttonXOpen.Text = "打开";
            this.buttonXOpen.Click += new EventHandler(this.buttonXOpen_Click);
            this.buttonXAddImgTxt.AccessibleRole = AccessibleRole.PushButton;
            this.buttonXAddImgTxt.ColorTable = eButtonColor.Flat;
            this.buttonXAddImgTxt.Image = (Image)manager.GetObject("buttonXAddImgTxt.Image");
            this.buttonXAddImgTxt.ImagePosition = eImagePosition.Top;
            this.buttonXAddImgTxt.Location = new Point(1, 3);
            this.buttonXAddImgTxt.Name = "buttonXAddImgTxt";
            this.buttonXAddImgTxt.Size = new Size(0x41, 0x49);
            this.buttonXAddImgTxt.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonXAddImgTxt.TabIndex = 1;
            this.buttonXAddImgTxt.Text = "图文";
            this.buttonXAddImgTxt.Click += new EventHandler(this.buttonXAddImg_Click);
            this.buttonXAddTxt.AccessibleRole = AccessibleRole.PushButton;
            this.buttonXAddTxt.ColorTable = eButtonColor.Flat;
            this.buttonXAddTxt.Image = (Image)manager.GetObject("buttonXAddTxt.Image");
            this.buttonXAddTxt.ImagePosition = eImagePosition.Top;
            this.buttonXAddTxt.Location = new Point(1, 0x4e);
            this.buttonXAddTxt.Name = "buttonXAddTxt";
            this.buttonXAddTxt.Size = new Size(0x41, 0x49);
            this.buttonXAddTxt.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonXAddTxt.TabIndex = 0;
            this.buttonXAddTxt.Text = "文本";
            this.buttonXAddTxt.Click += new EventHandler(this.buttonXAddTxt_Click);
            this.expandableSplitter1.BackColor2 = Color.FromArgb(0x5d, 0x6c, 0x7a);
            this.expandableSplitter1.BackColor2SchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandableControl = this.Pos_panel;
            this.expandableSplitter1.ExpandFillColor = Color.FromArgb(0x5d, 0x6c, 0x7a);
            this.expandableSplitter1.ExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = Color.FromArgb(0x1f, 0x39, 120);
            this.expandableSplitter1.ExpandLineColorSchemePart = eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = Color.FromArgb(0x1f, 0x39, 120);
            this.expandableSplitter1.GripDarkColorSchemePart = eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = Color.FromArgb(220, 0xe8, 0xf6);
            this.expandableSplitter1.GripLightColorSchemePart = eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = Color.FromArgb(0xf6, 200, 0x67);
            this.expandableSplitter1.HotBackColor2 = Color.FromArgb(0xfe, 0xe2, 0x87);
            this.expandableSplitter1.HotBackColor2SchemePart = eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = Color.FromArgb(0x5d, 0x6c, 0x7a);
            this.expandableSplitter1.HotExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = Color.FromArgb(0x1f, 0x39, 120);
            this.expandableSplitter1.HotExpandLineColorSchemePart = eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = Color.FromArgb(0x5d, 0x6c, 0x7a);
            this.expandableSplitter1.HotGripDarkColorSchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = Color.FromArgb(220, 0xe8, 0xf6);
            this.expandableSplitter1.HotGripLightColorSchemePart = eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new Point(0x8f, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new Size(6, 0xea);
            this.expandableSplitter1.Style = eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 1;
            this.expandableSplitter1.TabStop = false;
            this.Pos_panel.CanvasColor = SystemColors.Control;
            this.Pos_panel.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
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
            this.Pos_panel.Dock = DockStyle.Left;
            this.Pos_panel.Location = new Point(0, 0);
            this.Pos_panel.Name = "Pos_panel";
            this.Pos_panel.Size = new Size(0x8f, 0xea);
            this.Pos_panel.Style.Alignment = StringAlignment.Center;
            this.Pos_panel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.Pos_panel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.Pos_panel.Style.Border = eBorderType.SingleLine;
            this.Pos_panel.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.Pos_panel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.Pos_panel.Style.GradientAngle = 90;
            this.Pos_panel.TabIndex = 0;
            this.text_zoneName.Border.Class = "TextBoxBorder";
            this.text_zoneName.Border.CornerType = eCornerType.Square;
            this.text_zoneName.Enabled = false;
            this.text_zoneName.Location = new Point(14, 0x18);
            this.text_zoneName.Name = "text_zoneName";
            this.text_zoneName.Size = new Size(0x47, 0x15);
            this.text_zoneName.TabIndex = 3;
            this.labelX5.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX5.Location = new Point(3, 4);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new Size(0x4b, 0x17);
            this.labelX5.TabIndex = 2;
            this.labelX5.Text = "名称：";
            this.numericUpDownHeight.Location = new Point(15, 0xb2);
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new Size(70, 0x15);
            this.numericUpDownHeight.TabIndex = 1;
            this.numericUpDownWidth.Location = new Point(14, 0x8d);
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new Size(70, 0x15);
            this.numericUpDownWidth.TabIndex = 1;
            this.numericUpDownY.Location = new Point(15, 0x68);
            this.numericUpDownY.Name = "numericUpDownY";
            this.numericUpDownY.Size = new Size(70, 0x15);
            this.numericUpDownY.TabIndex = 1;
            this.numericUpDownX.Location = new Point(15, 0x40);
            this.numericUpDownX.Name = "numericUpDownX";
            this.numericUpDownX.Size = new Size(70, 0x15);
            this.numericUpDownX.TabIndex = 1;
            this.labelX4.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX4.Location = new Point(3, 0xa3);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new Size(0x35, 15);
            this.labelX4.TabIndex = 0;
            this.labelX4.Text = "高：";
            this.labelX3.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX3.Location = new Point(3, 0x7c);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new Size(0x35, 15);
            this.labelX3.TabIndex = 0;
            this.labelX3.Text = "宽：";
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX2.Location = new Point(3, 0x58);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(0x20, 15);
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "Y：";
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Location = new Point(3, 0x32);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(0x20, 15);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "X：";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.attribute_Panel);
            base.Name = "page_staticTxt";
            base.Size = new Size(0x45e, 0xea);
            this.attribute_Panel.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.txt_panel.ResumeLayout(false);
            this.Zonerim_panel.ResumeLayout(false);
            this.richview_panel.ResumeLayout(false);
            this.Font_panel.ResumeLayout(false);
            this.textBoxLineSpace.EndInit();
            this.numericUpDownFontSize.EndInit();
            this.imagelist_panel.ResumeLayout(false);
            this.tools_panel.ResumeLayout(false);
            this.list_panel.ResumeLayout(false);
            this.Pos_panel.ResumeLayout(false);
            this.numericUpDownHeight.EndInit();
            this.numericUpDownWidth.EndInit();
            this.numericUpDownY.EndInit();
            this.numericUpDownX.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// This is also called directly with null arguments to refresh the editor after the list is
        /// cleared. It does not check eventSwitch, so it runs even while events are disabled.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.EnableControl();
            // Image items need no editor loading; for them only the zone's index and redraw below
            // apply.
            if (this.listBox1.SelectedIndex >= 0)
            {
                Zone_Richview.ImgTxtItem selectedItem = (Zone_Richview.ImgTxtItem)this.listBox1.SelectedItem;
                if (selectedItem.itemType == ImgTxtItemType.Text)
                {
                    RtfText obj = (RtfText)selectedItem.obj;
                    // Events stay off while the file loads and the line settings are pushed into
                    // the controls. This keeps the load from being handled as user edits.
                    this.eventSwitch.DisableEvent();
                    obj.LoadFile();
                    // An empty text item starts with red as its colour.
                    if (this.richTextBox1.Text == "")
                    {
                        this.richTextBox1.SelectionColor = Color.Red;
                        this.colorPickerButtonTxtColor.SelectedColor = Color.Red;
                    }
                    obj.ChangeLineMode(selectedItem.effectObj.UIpm.effectCode, new EventHandler(this.SubControlsEventHandler));
                    int lineSpace = 0;
                    // lineSpace starts at 0, so if GetLineSpace leaves it untouched, the box shows
                    // the minimum of 1.
                    obj.GetLineSpace(ref lineSpace);
                    // NumericUpDown.Value throws below Minimum (1), so a stored line space of 0 is
                    // shown as 1.
                    if (lineSpace < this.textBoxLineSpace.Minimum)
                    {
                        lineSpace = (int)this.textBoxLineSpace.Minimum;
                    }
                    // The Maximum of textBoxLineSpace is left at the NumericUpDown default of 100,
                    // so a stored line space above 100 makes this assignment throw.
                    this.textBoxLineSpace.Value = lineSpace;
                    this.eventSwitch.RecoverEvent();
                }
            }
            // This runs even with nothing selected, writing -1 into the zone. staticObj must be
            // set before the list changes.
            this.staticObj.SelectedIndex = this.listBox1.SelectedIndex;
            this.staticObj.Redraw();
            this.staticObj.UpdateNavigationCtrl();
        }

        /// <summary>
        /// With a null zone the list is left as it was. Items are copied in model order, which
        /// keeps the index rule for the whole page.
        /// </summary>
        private void LoadItems()
        {
            if (this.staticObj != null)
            {
                // Events are off while the list is refilled, so adding items does not count as a
                // user change.
                this.eventSwitch.DisableEvent();
                // Disabling events does not stop listBox1_SelectedIndexChanged, because that
                // handler does not check the flag.
                this.listBox1.Items.Clear();
                foreach (Zone_Richview.ImgTxtItem item in this.staticObj.Items)
                {
                    this.listBox1.Items.Add(item);
                }
                this.eventSwitch.RecoverEvent();
            }
        }

        private void richTextBox1_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            // The item is taken from the model by list index. This event has no event-flag check,
            // so it also updates the size while content is being loaded.
            if (((this.staticObj != null) && (this.listBox1.SelectedIndex >= 0)) && (this.staticObj.Items[this.listBox1.SelectedIndex].itemType == ImgTxtItemType.Text))
            {
                RtfText text = (RtfText)this.staticObj.Items[this.listBox1.SelectedIndex].obj;
                // The text item's bitmap size follows the rich text box's content size.
                text.BmpSize = e.NewRectangle.Size;
            }
        }

        private void richTextBox1_SelectionChanged(object sender, EventArgs e)
        {
            // SelectionFont is null when the selection spans more than one font. In that case the
            // font, size and colour controls keep their previous values.
            if ((this.richTextBox1.SelectionFont != null) && this.eventSwitch.eventFlag.flag)
            {
                this.eventSwitch.DisableEvent();
                // For a font that is not a system font, the name originally asked for is shown
                // rather than the name of the face actually used.
                if (this.richTextBox1.SelectionFont.IsSystemFont)
                {
                    this.comboBoxExFont.Text = this.richTextBox1.SelectionFont.Name;
                }
                else
                {
                    this.comboBoxExFont.Text = this.richTextBox1.SelectionFont.OriginalFontName;
                }
                // The size is clamped into the box's range so the Value setter cannot throw. For
                // example, a 6pt selection shows 8, and a 250pt selection shows 200.
                this.numericUpDownFontSize.Value = Math.Max(this.numericUpDownFontSize.Minimum, Math.Min(this.numericUpDownFontSize.Maximum, (decimal)this.richTextBox1.SelectionFont.Size));
                this.numericUpDownFontSize.Text = this.numericUpDownFontSize.Value.ToString();
                // The caret is placed at the end of the size text, so typing continues after the
                // shown number.
                this.numericUpDownFontSize.Select(this.numericUpDownFontSize.Text.Length, 0);
                this.colorPickerButtonTxtColor.SelectedColor = this.richTextBox1.SelectionColor;
                // richTextBox1 has a black background, so black text would be invisible. A black
                // selection is turned red in both the picker and the box.
                if (this.colorPickerButtonTxtColor.SelectedColor == Color.Black)
                {
                    this.colorPickerButtonTxtColor.SelectedColor = Color.Red;
                    this.richTextBox1.SelectionColor = Color.Red;
                }
                // The bold, italic and underline buttons are updated while events are still off,
                // so setting their checked state does not restyle the text.
                Tools.GetRtfBoxSelFontStyle(this.richTextBox1, this.buttonXBold, this.buttonXItalic, this.buttonXUnderline);
                this.eventSwitch.RecoverEvent();
            }
        }

        public void UpdateStaticTxtPosAndSizeToTextBox(int x, int y, int width, int height)
        {
            // Setting Text raises TextChanged on each box. That writes the value back into the
            // zone unless events are disabled. Both position updaters behave the same way.
            this.numericUpDownX.Text = x.ToString();
            this.numericUpDownY.Text = y.ToString();
            this.numericUpDownWidth.Text = width.ToString();
            this.numericUpDownHeight.Text = height.ToString();
        }

        public void UpdateImgTxtPosAndSizeToTextBox(int x, int y, int width, int height)
        {
            this.numericUpDownX.Text = x.ToString();
            this.numericUpDownY.Text = y.ToString();
            this.numericUpDownWidth.Text = width.ToString();
            this.numericUpDownHeight.Text = height.ToString();
        }

        public void ReceiveObj(object obj)
        {
            // The cast throws for any other type. A null argument passes the cast but then fails
            // when staticObj.SelectedIndex is read below.
            this.staticObj = (Zone_StaticText)obj;
            this.LoadItems();
            this.EnableControl();
            // The list has just been reloaded with nothing selected, and EnableControl has hidden
            // the editor. Setting the zone's stored index then raises SelectedIndexChanged, which
            // loads and shows that item.
            this.listBox1.SelectedIndex = this.staticObj.SelectedIndex;
            // Events are off while name, colour and position are pushed into the controls. This
            // stops the position boxes' TextChanged handlers from writing the values back.
            this.eventSwitch.DisableEvent();
            this.UpdateNameTextBox();
            Tools.InitColorPickButton(this.staticObj.CurrentColor, this.colorPickerButtonTxtColor);
            this.staticObj.BorderObj.ColorMode = this.staticObj.CurrentColor;
            this.staticObj.UpdatePosAndSizeToTextBox();
            this.eventSwitch.RecoverEvent();
        }

        /// <summary>
        /// An edit is carried out in this order: read the control values into the item, apply them
        /// to the rich text box with events off, save the file, rebuild the bitmaps using the
        /// item's effect code, refresh navigation and redraw. Finally the caret selection is
        /// restored.
        /// </summary>
        private void RtfCtrlsEventProc(object sender)
        {
            // When Tools.RtfFontSizeCtrlEventHandler returns true, the edit stops here, with no
            // retrieve, save or redraw.
            if (sender == this.numericUpDownFontSize)
            {
                bool flag = Tools.RtfFontSizeCtrlEventHandler(sender, null);
                if (flag)
                {
                    return;
                }
            }
            int selectionStart = this.richTextBox1.SelectionStart;
            int selectionLength = this.richTextBox1.SelectionLength;
            // This relies on listBox1 and staticObj.Items being in the same order, and on a
            // selection existing; SubControlsEventHandler checks for a selection before calling
            // here.
            RtfText obj = (RtfText)this.staticObj.Items[this.listBox1.SelectedIndex].obj;
            obj.RetrieveRtfUIParam();
            // Events are disabled only if they are not already off. RecoverEvent then runs in
            // either case.
            if (!this.eventSwitch.Disabled)
            {
                this.eventSwitch.DisableEvent();
            }
            obj.ApplyUIParamToRichTextBox(sender);
            this.eventSwitch.RecoverEvent();
            obj.SaveFile();
            // The bitmaps are rebuilt with the selected item's effect code, so a change of effect
            // changes how the text is rendered.
            obj.UpdateBmpList(this.staticObj.Items[this.listBox1.SelectedIndex].effectObj.UIpm.effectCode);
            // Only edits made in the text box itself jump the preview to the first frame.
            // Formatting buttons and the font and size controls do not.
            if (sender == this.richTextBox1)
            {
                obj.ShowFirstFrame();
            }
            this.staticObj.UpdateNavigationCtrl();
            this.staticObj.Redraw();
            // The selection is captured before the redraw and restored after it. Its font is
            // reapplied so the caret stays on the same text with the same formatting.
            Font selectionFont = this.richTextBox1.SelectionFont;
            this.richTextBox1.Select(selectionStart, selectionLength);
            if (selectionFont != null)
            {
                this.richTextBox1.SelectionFont = selectionFont;
            }
        }

        private void SubControlsEventHandler(object sender, EventArgs e)
        {
            // Example: a click on chkBoxXEnabled, whose parent is Zonerim_panel, reaches the
            // border handler even with no item selected. A click on buttonXBold, whose parent is
            // Font_panel, is handled only when an item is selected. A sender that is not a Control
            // makes the cast throw.
            if ((this.staticObj != null) && this.eventSwitch.eventFlag.flag)
            {
                // Routing depends on the sender's parent panel. Border controls must sit directly
                // on Zonerim_panel, and text controls on richview_panel or Font_panel. Moving a
                // control to another panel changes which handler it reaches.
                if (((Control)sender).Parent == this.Zonerim_panel)
                {
                    this.BorderCtrlsEventProc(sender);
                }
                else if (this.listBox1.SelectedIndex >= 0)
                {
                    Control parent = ((Control)sender).Parent;
                    if ((parent == this.richview_panel) || (parent == this.Font_panel))
                    {
                        this.RtfCtrlsEventProc(sender);
                    }
                }
            }
        }

        private void UpdateNameTextBox()
        {
            // Without a zone or node, the box keeps its previous text.
            if ((this.staticObj != null) && (this.staticObj.Node != null))
            {
                this.text_zoneName.Text = this.staticObj.Node.Text;
            }
        }

        private void WidthTextChanged(object sender, EventArgs e)
        {
            if ((this.staticObj != null) && this.eventSwitch.eventFlag.flag)
            {
                // As with height, width is passed together with the X origin on the same axis.
                LedProgram tag = (LedProgram)this.staticObj.Node.Parent.Tag;
                MainTools.PartitionWidthTextChanged(this.staticObj.DisplayCtrl, tag, this.numericUpDownWidth, (int)this.numericUpDownX.Value);
                this.staticObj.ClientChange(null, null);
            }
        }

        private void XTextChanged(object sender, EventArgs e)
        {
            if ((this.staticObj != null) && this.eventSwitch.eventFlag.flag)
            {
                // Only the X value itself is passed; the width box is not consulted here.
                LedProgram tag = (LedProgram)this.staticObj.Node.Parent.Tag;
                MainTools.PartitionXTextChanged(this.staticObj.DisplayCtrl, tag, this.numericUpDownX);
                // Position changes call UpdatePosAndSizeParam, while width and height changes call
                // ClientChange.
                this.staticObj.UpdatePosAndSizeParam();
            }
        }

        private void YTextChanged(object sender, EventArgs e)
        {
            if ((this.staticObj != null) && this.eventSwitch.eventFlag.flag)
            {
                LedProgram tag = (LedProgram)this.staticObj.Node.Parent.Tag;
                // Y mirrors X: only the Y box is passed, and the zone then refreshes its stored
                // position and size.
                MainTools.PartitionYTextChanged(this.staticObj.DisplayCtrl, tag, this.numericUpDownY);
                this.staticObj.UpdatePosAndSizeParam();
            }
        }
    }
}
