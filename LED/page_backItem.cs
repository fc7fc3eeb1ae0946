/*
 * Edits the one content item of a background zone. The item is rich text, a still image, or an
 * animated or tiled GIF, and text and image items also carry a display effect. ReceiveObj binds a
 * Zone_Background and copies its Items into listBox1. Selecting a list entry switches to the tab
 * for that item's type and loads the item into its controls. Edits then return through
 * SubControlsEventHandler or the selector callbacks, which write the item back into both lists and
 * redraw the zone. The add buttons stop and drop any existing item before appending a new
 * S_BackgroundItem to both lists, and InitCtrls must run before ReceiveObj.
 */
namespace LED
{
	using DevComponents.DotNetBar;
	using LEDEntity;
	using LEDTools;
	using PopupControl;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Threading;
	using System.Windows.Forms;

	/// <summary>
	/// Editor page for one background zone. listBox1.Items, background.Items and
	/// background.SelectedIndex are kept in step by index, and most handlers read one list using
	/// the other's index.
	/// </summary>
	public class page_backItem : UserControl, IReceiveObj, ILanguage
	{
		/// <summary>
		/// Every programmatic change to a control is wrapped in DisableEvent/RecoverEvent so the
		/// change handlers do not write it back into the item.
		/// </summary>
		private EventSwitch eventSwitch = new EventSwitch();

		/// <summary>
		/// Write-only. Every handler on this page tests eventSwitch.eventFlag.flag, so the flag
		/// supplied here decides whether user edits reach the zone at all.
		/// </summary>
		public EventEnabledFlag EventFlag
		{
			set
			{
				this.eventSwitch.eventFlag = value;
			}
		}

		/// <summary>
		/// These indices follow the order in which InitializeComponent adds tabItem1, tabItem3 and
		/// tabItem2. The GIF page, tabControlPanel3, is therefore index 1, and the image page,
		/// tabControlPanel2, is index 2.
		/// </summary>
		private const int TextPageIndex      = 0;
		private const int GifPageIndex       = 1;
		private const int ImagePageIndex     = 2;
		/// <summary>
		/// Starting RGB threshold for new image and GIF items; the sliders run 0 to 255.
		/// </summary>
		private const int DefaultRgbThreshold = 100;
		/// <summary>
		/// The zone being edited. It stays null until ReceiveObj runs, which is why most handlers
		/// test it before doing anything.
		/// </summary>
		private Zone_Background background;
		private UpdateNavigationCtrlDelegate updateNavigation;
		/// <summary>
		/// Drag rectangle over pictureBox1 for image items. SelectedRectChange copies its bounds
		/// into the selected item's rect.
		/// </summary>
		private PicSelector picSelector;
		/// <summary>
		/// Drag rectangle over pictureBox2 for animated GIFs. It is hidden for tiled GIFs, and
		/// GifSelectedRectChange stores its bounds.
		/// </summary>
		private PicSelector gifSelector;
		private SynchronizationContext uiSyncContext;
		/// <summary>
		/// Caret position saved on Ctrl+V and read by Pasted after the box has inserted the text.
		/// </summary>
		private int pastStart;
		/// <summary>
		/// The AnimateImage most recently started by a selection. The next GIF selection can then
		/// stop and rewind it before starting its own.
		/// </summary>
		private AnimateImage lastAnimatingImage;

		private IContainer components;
		private PanelEx attribute_Panel;
		private PanelEx panelEx1;
		private ExpandableSplitter expandableSplitter1;
		private PanelEx Pos_panel;
		private NumericUpDown numericUpDownHeight;
		private NumericUpDown numericUpDownWidth;
		private NumericUpDown numericUpDownY;
		private NumericUpDown numericUpDownX;
		private LabelX labelX4;
		private LabelX labelX3;
		private LabelX labelX2;
		private LabelX labelX1;
		private PanelEx panelEx4;
		private DevComponents.DotNetBar.TabControl tabControl1;
		private TabControlPanel tabControlPanel1;
		private PanelEx richview_panel;
		private RichTextBox richTextBox1;
		private ExpandableSplitter expandableSplitter3;
		private PanelEx Font_panel;
		private MyNumericUpDown numericUpDownFontSize;
		private ButtonX buttonXRightAlign;
		private ButtonX buttonXCenterAlign;
		private ButtonX buttonXLeftAlign;
		private ButtonX buttonXBold;
		private ButtonX buttonXUnderline;
		private ButtonX buttonXItalic;
		private GroupBox groupBox1;
		private ColorPickerButton colorPickerButtonTxtColor;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExFont;
		private PanelEx style_panel;
		private DevComponents.DotNetBar.Controls.TextBoxX textBoxXStayTime;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExClearType;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExEffectSpeed;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExEffect;
		private LabelX labelX10;
		private LabelX labelX9;
		private LabelX labelX8;
		private LabelX labelX7;
		private TabItem tabItem1;
		private TabControlPanel tabControlPanel3;
		private TabItem tabItem3;
		private ExpandableSplitter expandableSplitter2;
		private NumericUpDown textBoxLineSpace;
		private TabControlPanel tabControlPanel2;
		private TabItem tabItem2;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
		private DevComponents.DotNetBar.Controls.TextBoxX textBoxXImageStaytime;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExImageClearType;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExImageSpeed;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExImageEffect;
		private LabelX labelX5;
		private LabelX labelX6;
		private LabelX labelX11;
		private LabelX labelX12;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
		private DevComponents.DotNetBar.Controls.Slider sliderBlue;
		private DevComponents.DotNetBar.Controls.Slider sliderGreen;
		private DevComponents.DotNetBar.Controls.Slider sliderRed;
		private DevComponents.DotNetBar.Controls.TextBoxX textBoxXTotalFrameCount;
		private LabelX labelX13;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
		private DevComponents.DotNetBar.Controls.Slider sliderImageBlue;
		private DevComponents.DotNetBar.Controls.Slider sliderImageGreen;
		private DevComponents.DotNetBar.Controls.Slider sliderImageRed;
		private PanelEx panelEx2;
		private PictureBox pictureBox1;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
		private PanelEx panelEx3;
		private PictureBox pictureBox2;
		private PanelEx imagelist_panel;
		private PanelEx tools_panel;
		private PanelEx list_panel;
		private ListBox listBox1;
		private ButtonX buttonXOpen;
		private ButtonX buttonXAddImage;
		private ButtonX buttonXAddText;
		private DevComponents.DotNetBar.Controls.TextBoxX text_zoneName;
		private LabelX labelX14;
		private LabelX labelX15;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExPlaySpeed;
		private LabelX labelX16;

		/// <summary>
		/// Gives callers outside the page the text-tab effect combo. The image-tab effect controls
		/// are reachable only through GetEffectCtrls.
		/// </summary>
		public DevComponents.DotNetBar.Controls.ComboBoxEx CboEffect
		{
			get
			{
				return this.comboBoxExEffect;
			}
		}

		public DevComponents.DotNetBar.Controls.ComboBoxEx CboEffectSpeed
		{
			get
			{
				return this.comboBoxExEffectSpeed;
			}
		}

		public DevComponents.DotNetBar.Controls.ComboBoxEx CboClearType
		{
			get
			{
				return this.comboBoxExClearType;
			}
		}

		/// <summary>
		/// Only the rich text box receives the menu; no other control here is given one.
		/// </summary>
		public void BindMenu(ContextMenuStrip menu)
		{
			this.richTextBox1.ContextMenuStrip = menu;
		}

		public Control[] GetRtfCtrls()
		{
			// Controls sit at fixed slots, and slot 4 is left null. Code reading this array must
			// not assume every entry is set.
			Control[] c = new Control[12];
			// AddRtf passes this whole array to each new RtfText, so moving a control to another
			// slot changes what that object finds at that position.
			c[0] = this.richTextBox1;
			c[1] = this.comboBoxExFont;
			c[2] = this.numericUpDownFontSize;
			c[3] = this.colorPickerButtonTxtColor;
			c[5] = this.buttonXBold;
			c[6] = this.buttonXItalic;
			c[7] = this.buttonXUnderline;
			c[8] = this.buttonXLeftAlign;
			c[9] = this.buttonXCenterAlign;
			c[10] = this.buttonXRightAlign;
			c[11] = this.textBoxLineSpace;

			return c;
		}

		public Control[] GetEffectCtrls()
		{
			// Slots 0 to 3 are the text effect controls and 4 to 7 the image ones, in the same
			// order AddRtf and AddImages use.
			Control[] c = new Control[8];

			// AddRtf and AddImages each build their own four-control arrays, in this same order,
			// rather than calling this method.
			c[0] = this.comboBoxExEffect;
			c[1] = this.comboBoxExEffectSpeed;
			c[2] = this.textBoxXStayTime;
			c[3] = this.comboBoxExClearType;
			c[4] = this.comboBoxExImageEffect;
			c[5] = this.comboBoxExImageSpeed;
			c[6] = this.textBoxXImageStaytime;
			c[7] = this.comboBoxExImageClearType;

			return c;
		}

		/// <summary>
		/// Setting Text raises the position handlers; they act only while the event flag is on.
		/// </summary>
		public void UpdateBackgroundPosAndSizeToTextBox(int x, int y, int width, int height)
		{
			// Each assignment can fire that box's TextChanged handler. With events on, X is
			// therefore applied before Y, and the width handler reads the X value that was just
			// written.
			this.numericUpDownX.Text = x.ToString();
			this.numericUpDownY.Text = y.ToString();
			this.numericUpDownWidth.Text = width.ToString();
			this.numericUpDownHeight.Text = height.ToString();
		}

		/// <summary>
		/// Only the controls are built here. InitCtrls and then ReceiveObj must follow before the
		/// page can edit anything.
		/// </summary>
		public page_backItem()
		{
			this.InitializeComponent();
			// Captured after InitializeComponent, because creating the first control installs the
			// Windows Forms context. The page must be built on the UI thread, or the Post in
			// richTextBox1_KeyDown has no valid context.
			this.uiSyncContext = SynchronizationContext.Current;
		}

		/// <summary>
		/// Imports a stdcall function from a native DLL that takes an int and returns a string
		/// marshalled as Unicode.
		/// </summary>
		[DllImport("GifDialog.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
		private static extern string OpenDialog(int type);

		public void ReceiveObj(object obj)
		{
			// obj must be a Zone_Background; anything else leaves background null and the next
			// line throws.
			this.background = obj as Zone_Background;
			// The zone calls this delegate to ask the page to refresh its selectors.
			// UpdateSelector does that by re-running the selection handler.
			this.background.updatePicSelectorProc = this.UpdateSelector;

			// Only GIF items that hold an AnimateImage are hooked here. Tiled GIFs raise
			// FrameChange instead and get their handler in AddTiledGif.
			for (int i = 0; i < this.background.Items.Count; i++)
			{
				if (this.background.Items[i].itemType == Zone_Background.BackgroundItemType.Gif
					&& this.background.Items[i].animation != null)
				{
					// Removed before it is added, so receiving the same background again leaves
					// one handler per animation, not a growing chain.
					this.background.Items[i].animation.OnFrameChanged -= this.GifFrameChange;
					this.background.Items[i].animation.OnFrameChanged += this.GifFrameChange;
				}
			}

			// Cleared so the GIF branch of listBox1_SelectedIndexChanged does not stop or reset an
			// animation belonging to a previously shown background.
			this.lastAnimatingImage = null;

			// The selectors start at the full display size. The selection handler later clips them
			// to the picture of the selected item.
			this.picSelector.Width = this.background.DisplaySize.Width;
			this.picSelector.Height = this.background.DisplaySize.Height;
			this.gifSelector.Width = this.background.DisplaySize.Width;
			this.gifSelector.Height = this.background.DisplaySize.Height;
			// LoadItems leaves nothing selected, so EnableControl disables the editors here. The
			// SelectedIndex assignment below enables the right page if the zone has a selection.
			this.LoadItems();
			this.EnableControl();
			// Runs with events enabled, so listBox1_SelectedIndexChanged loads the item into the
			// controls. The steps that follow are muted so the X/Y/width/height handlers do not
			// push values back into the partition.
			this.listBox1.SelectedIndex = this.background.SelectedIndex;
			this.eventSwitch.DisableEvent();
			this.ChangeColor();
			this.background.UpdatePosAndSizeToTextBox();
			this.UpdateNameTextBox();
			this.eventSwitch.RecoverEvent();
		}

		/// <summary>
		/// The picker is seeded from the zone's CurrentColor through a shared helper, so it shows
		/// the zone's colour rather than the colour of the text under the caret.
		/// </summary>
		public void ChangeColor()
		{
			LEDTools.Tools.InitColorPickButton(this.background.CurrentColor, this.colorPickerButtonTxtColor);
		}

		/// <summary>
		/// Reads background.Items by list index, whereas ChangeRtfBoxLineMode reads
		/// listBox1.SelectedItem. Both need a selected text item with an effect.
		/// </summary>
		public void ChnangeRtfBoxLineMode()
		{
			// The effect combo must have a selection. Otherwise the cast or the effectCode test
			// below throws.
			LEDTypes.S_Effects eff = (LEDTypes.S_Effects)this.CboEffect.SelectedItem;
			// Muted so reformatting the box does not re-enter SubControlsEventHandler. Bitmaps are
			// rebuilt only after the new line mode is in place.
			this.eventSwitch.DisableEvent();

			// Effect codes 255 and 252 put the text box in single-line mode; every other code
			// wraps at the display width.
			if (eff.effectCode == 255 || eff.effectCode == 252)
			{
				Tools.RtfBoxChangeLineMode(this.richTextBox1, LEDTypes.RtfLineMode.Single, 0, this.SubControlsEventHandler);
			}
			else
			{
				// In multiple-line mode the box wraps at the zone's display width, so line breaks
				// in the box match the width the text is drawn at.
				Tools.RtfBoxChangeLineMode(this.richTextBox1, LEDTypes.RtfLineMode.Multiple, background.DisplaySize.Width, this.SubControlsEventHandler);
			}

			this.eventSwitch.RecoverEvent();
			this.background.Items[this.listBox1.SelectedIndex].rtfText.UpdateBmpList(this.background.Items[this.listBox1.SelectedIndex].effectObj.UIpm.effectCode);
			// Navigation and redraw come after the bitmap rebuild, so both see the new frames.
			this.background.UpdateNavigationCtrl();
			this.background.Redraw();
		}

		public void UpdateObjParamToControls()
		{
		}

		public void ChangeLanguage()
		{
			// Labels are set before muting; only the name box and play-speed combo changes below
			// run with events off.
			this.ChangeLabelLanguage();

			this.eventSwitch.DisableEvent();

			// Changing the font can rewrite the name box, so events stay muted around it.
			this.text_zoneName.Font = Tools.GetControlFontByLanguage(this.text_zoneName.Font.Size);
			this.UpdateNameTextBox();

			Tools.ChangePartitionBorderPlaySpeedCboLanguage(this.comboBoxExPlaySpeed);

			this.eventSwitch.RecoverEvent();
		}

		/// <summary>
		/// Must run before ReceiveObj, which sizes picSelector and gifSelector created here. The
		/// position boxes get their own handlers because Pos_panel lies outside panelEx4.
		/// </summary>
		public void InitCtrls(UpdateNavigationCtrlDelegate updateNavigationCtrl)
		{
			this.InitFontComboBox();
			this.InitFontSize();
			this.InitSizeAndPos();
			// Each selector reports a drag through its own callback, which copies the selector's
			// bounds into the selected item's rect and redraws the zone.
			this.picSelector = new PicSelector(new DragInfo(this.pictureBox1),
				this.IsSelected, null, null, this.SelectedRectChange);
			this.gifSelector = new PicSelector(new DragInfo(this.pictureBox2),
				this.IsSelected, null, null, this.GifSelectedRectChange);
			// panelEx4 holds all three tab pages, so text, font, effect, RGB and play-speed
			// controls all report to SubControlsEventHandler. That handler then routes each change
			// by the parent container of the control.
			Tools.AddSubControlsEventHandler(this.panelEx4, this.SubControlsEventHandler);

			this.numericUpDownX.TextChanged += this.XTextChanged;
			this.numericUpDownY.TextChanged += this.YTextChanged;
			this.numericUpDownWidth.TextChanged += this.WidthTextChanged;
			this.numericUpDownHeight.TextChanged += this.HeightTextChanged;

			this.updateNavigation = updateNavigationCtrl;
		}

		public void DisplayCtrlClientSizeChanged()
		{
			int originSelected = this.listBox1.SelectedIndex;

			for (int i = 0; i < this.listBox1.Items.Count; ++i)
			{
				if (((Zone_Background.S_BackgroundItem)this.listBox1.Items[i]).itemType == Zone_Background.BackgroundItemType.Rtf)
				{
					// Setting -1 first makes the change event fire even when i is already
					// selected. Each text item is reloaded against the new display size, then the
					// original selection is restored.
					this.listBox1.SelectedIndex = -1;
					this.listBox1.SelectedIndex = i;
				}
			}

			// Restoring the original index fires the handler once more for that item if it differs
			// from the last index set. When the original was -1, EnableControl disables the
			// editors again.
			this.listBox1.SelectedIndex = originSelected;
		}

		/// <summary>
		/// The box is left unchanged when no zone or tree node is attached.
		/// </summary>
		private void UpdateNameTextBox()
		{
			if (this.background != null)
			{
				if (this.background.Node != null)
				{
					this.text_zoneName.Text = this.background.Node.Text;
				}
			}
		}

		private bool IsSelected()
		{
			return false;
		}

		private void ChangeLabelLanguage()
		{
			// Name of the section, under the Form1 node of the language XML, that holds this
			// page's strings.
			string language = "BackgroundPage";
			// A missing language node makes these lookups throw.
			this.labelX14.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[language]["zoneName"].InnerText;

			// Only width and height are translated. labelX1 and labelX2, the X and Y labels, keep
			// their designer text.
			this.labelX3.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[language]["Width"].InnerText;
			this.labelX4.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[language]["Height"].InnerText;

			this.buttonXAddText.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[language]["Text"].InnerText;
			this.buttonXAddImage.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[language]["Image"].InnerText;
			this.buttonXOpen.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[language]["Open"].InnerText;

			this.labelX7.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[language]["Effect"].InnerText;
			this.labelX8.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[language]["Speed"].InnerText;
			this.labelX9.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[language]["Residencetime"].InnerText;
			this.labelX10.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[language]["ExitType"].InnerText;
			// The line-space label comes from the SubtitlePage section, not BackgroundPage.
			this.labelX16.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)["SubtitlePage"]["LineSpace"].InnerText;

			// On the GIF page the frame-count label and the three sliders are translated here. The
			// image page's sliders and its effect labels labelX5, labelX6, labelX11 and labelX12
			// keep their designer text.
			this.labelX13.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[language]["FrameCount"].InnerText;

			this.sliderRed.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[language]["R"].InnerText;
			this.sliderGreen.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[language]["G"].InnerText;
			this.sliderBlue.Text = Tools.xmlLang.SelectSingleNode("descendant::" + LEDTypes.XmlNodeText.Form1Str)[language]["B"].InnerText;
		}

		/// <summary>
		/// This handler does not check the event flag, so it also runs while text is loaded with
		/// events muted. It records every new content size on the RtfText as BmpSize.
		/// </summary>
		private void richTextBox1_ContentsResized(object sender, ContentsResizedEventArgs e)
		{
			if (this.background != null && this.listBox1.SelectedIndex >= 0)
			{
				RtfText rtfText = null;

				// An RtfText in the box's Tag takes priority over the selected item's. Tag must be
				// null or an RtfText, or rtfText stays null and the next step throws.
				if (this.richTextBox1.Tag != null)
				{
					rtfText = this.richTextBox1.Tag as RtfText;
				}
				else
				{
					rtfText = this.background.Items[this.listBox1.SelectedIndex].rtfText;
				}

				rtfText.BmpSize = e.NewRectangle.Size;
			}
		}

		/// <summary>
		/// Checking and applying the new X against the display and program is left to MainTools.
		/// Afterwards UpdatePosAndSizeParam is called so the zone takes up the change.
		/// </summary>
		private void XTextChanged(object sender, EventArgs e)
		{
			if (this.background != null)
			{
				if (this.eventSwitch.eventFlag.flag)
				{
					// The zone node's parent Tag must be a LedProgram.
					LedProgram prog = (LedProgram)this.background.Node.Parent.Tag;
					MainTools.PartitionXTextChanged(this.background.DisplayCtrl, prog, this.numericUpDownX);
					this.background.UpdatePosAndSizeParam();
				}
			}
		}

		private void YTextChanged(object sender, EventArgs e)
		{
			if (this.background != null)
			{
				if (this.eventSwitch.eventFlag.flag)
				{
					LedProgram prog = (LedProgram)this.background.Node.Parent.Tag;
					MainTools.PartitionYTextChanged(this.background.DisplayCtrl, prog, this.numericUpDownY);
					this.background.UpdatePosAndSizeParam();
				}
			}
		}

		/// <summary>
		/// A size change goes through ClientChange rather than UpdatePosAndSizeParam. AddRtf also
		/// calls ClientChange to give a new text item the display size.
		/// </summary>
		private void WidthTextChanged(object sender, EventArgs e)
		{
			if (this.background != null)
			{
				if (this.eventSwitch.eventFlag.flag)
				{
					LedProgram prog = (LedProgram)this.background.Node.Parent.Tag;
					// The current X is passed along with the width, and Y with the height, so the
					// helper checks size against position.
					MainTools.PartitionWidthTextChanged(this.background.DisplayCtrl, prog, this.numericUpDownWidth, (int)this.numericUpDownX.Value);
					this.background.ClientChange(null, null);
				}
			}
		}

		private void HeightTextChanged(object sender, EventArgs e)
		{
			if (this.background != null)
			{
				if (this.eventSwitch.eventFlag.flag)
				{
					LedProgram prog = (LedProgram)this.background.Node.Parent.Tag;
					MainTools.PartitionHeightTextChanged(this.background.DisplayCtrl, prog, this.numericUpDownHeight, (int)this.numericUpDownY.Value);
					this.background.ClientChange(null, null);
				}
			}
		}

		/// <summary>
		/// Routes a change by the sender's parent container. Controls under any other parent are
		/// ignored, as is everything while nothing is selected.
		/// </summary>
		private void SubControlsEventHandler(object sender, EventArgs e)
		{
			if (this.background != null)
			{
				if (this.eventSwitch.eventFlag.flag)
				{
					if (this.listBox1.SelectedIndex >= 0)
					{
						// Routing looks only at the immediate parent. A control nested one level
						// deeper inside one of these panels matches no branch and is ignored.
						Control p = ((Control)sender).Parent;

						// Text and image effect controls share one path. Each item's Effect was
						// built over its own four controls, so it recognises the sender.
						if (p == this.style_panel
							|| p == this.groupPanel5)
						{
							this.EffectCtrlsEventProc(sender);
						}
						else if (p == this.groupPanel1)
						{
							this.ImageRgbEventProc();
						}
						else if (p == this.richview_panel || p == this.Font_panel)
						{
							this.RtfCtrlsEventProc(sender);
						}
						else if (p == this.groupPanel3)
						{
							this.GifEventProc();
						}
					}
				}
			}
		}

		/// <summary>
		/// This is the handler hooked to each text item's Effect in AddRtf, so a change of effect
		/// re-runs the single or multiple line choice.
		/// </summary>
		private void ChangeRtfBoxLineMode()
		{
			LEDTypes.S_Effects eff = (LEDTypes.S_Effects)this.comboBoxExEffect.SelectedItem;
			this.eventSwitch.DisableEvent();

			if (eff.effectCode == 255 || eff.effectCode == 252)
			{
				Tools.RtfBoxChangeLineMode(this.richTextBox1, LEDTypes.RtfLineMode.Single, 0, this.SubControlsEventHandler);
			}
			else
			{
				Tools.RtfBoxChangeLineMode(this.richTextBox1, LEDTypes.RtfLineMode.Multiple, background.DisplaySize.Width, this.SubControlsEventHandler);
			}

			this.eventSwitch.RecoverEvent();
			// The selected item must be a text item, because the rebuild below uses its rtfText
			// and its effectObj.
			RtfText rtf = ((Zone_Background.S_BackgroundItem)this.listBox1.SelectedItem).rtfText;
			Effect l = ((Zone_Background.S_BackgroundItem)this.listBox1.SelectedItem).effectObj;
			rtf.UpdateBmpList(l.UIpm.effectCode);

			this.background.UpdateNavigationCtrl();
			this.background.Redraw();
		}

		/// <summary>
		/// All four GIF controls are read whichever one changed, so a single edit rewrites the play
		/// speed and all three thresholds together.
		/// </summary>
		private void GifEventProc()
		{
			Zone_Background.S_BackgroundItem item = (Zone_Background.S_BackgroundItem)this.listBox1.SelectedItem;
			item.gifPlaySpeedIndex = this.comboBoxExPlaySpeed.SelectedIndex;
			item.rThreshold = this.sliderRed.Value;
			item.gThreshold = this.sliderGreen.Value;
			item.bThreshold = this.sliderBlue.Value;
			item.gifPlaySpeedIndex = this.comboBoxExPlaySpeed.SelectedIndex;
			// The edited item is written back into both lists. background.SelectedIndex equals the
			// list index because listBox1_SelectedIndexChanged sets it.
			this.listBox1.Items[listBox1.SelectedIndex] = item;
			this.background.Items[background.SelectedIndex] = item;
			this.background.Redraw();
		}

		/// <summary>
		/// The three image sliders are read together whichever one moved. Effect settings stay in
		/// the item's Effect object and are not touched here.
		/// </summary>
		private void ImageRgbEventProc()
		{
			Zone_Background.S_BackgroundItem item = (Zone_Background.S_BackgroundItem)this.listBox1.SelectedItem;
			item.rThreshold = this.sliderImageRed.Value;
			item.gThreshold = this.sliderImageGreen.Value;
			item.bThreshold = this.sliderImageBlue.Value;
			this.listBox1.Items[listBox1.SelectedIndex] = item;
			this.background.Items[background.SelectedIndex] = item;
			this.background.Redraw();
		}

		/// <summary>
		/// The item's Effect updates itself from the sender, then RetrieveUIParam stores the
		/// control values. Both list entries hold the same Effect reference, so nothing needs
		/// writing back to the lists.
		/// </summary>
		private void EffectCtrlsEventProc(object sender)
		{
			Zone_Background.S_BackgroundItem item = (Zone_Background.S_BackgroundItem)this.listBox1.SelectedItem;
			Effect e = item.effectObj as Effect;
			e.EffectCtrlsEventProc(sender);
			e.RetrieveUIParam();

		}

		private void RtfCtrlsEventProc(object sender)
		{
			// A true result from the font-size helper ends handling before the text item is
			// touched.
			if (sender == this.numericUpDownFontSize)
			{
				bool flag = Tools.RtfFontSizeCtrlEventHandler(sender, null);

				if (flag)
				{
					return;
				}
			}

			// Order matters: read the controls, apply them with events muted so applying does not
			// re-enter here, save, then rebuild bitmaps with the item's current effect code.
			RtfText rtf = this.background.Items[this.listBox1.SelectedIndex].rtfText;
			rtf.RetrieveRtfUIParam();
			this.eventSwitch.DisableEvent();
			rtf.ApplyUIParamToRichTextBox(sender);
			this.eventSwitch.RecoverEvent();
			rtf.SaveFile();

			rtf.UpdateBmpList(this.background.Items[this.listBox1.SelectedIndex].effectObj.UIpm.effectCode);

			// Only edits coming from the text box itself reset the preview to the first frame.
			if (sender == richTextBox1)
				rtf.ShowFirstFrame();

			this.background.UpdateNavigationCtrl();
			this.background.Redraw();

			// The style buttons are refreshed last, from the box's selection after the apply.
			// Events are muted so that setting their state does not re-enter this method.
			this.eventSwitch.DisableEvent();
			LEDTools.Tools.GetRtfBoxSelFontStyle(this.richTextBox1, this.buttonXBold, this.buttonXItalic, this.buttonXUnderline);
			this.eventSwitch.RecoverEvent();
		}

		/// <summary>
		/// The zone holds a single item, so adding replaces everything. The list is emptied and the
		/// change handler is run with -1 before background.Items is cleared.
		/// </summary>
		private void buttonXAddText_Click(object sender, EventArgs e)
		{
			if (listBox1.Items.Count > 0)
			{
				ClearItem();
				this.listBox1_SelectedIndexChanged(null, null);
				this.background.Items.Clear();
			}
			// With a null path, AddRtf builds an RtfText that is not loaded from any file.
			this.AddRtf(null);
		}

		/// <summary>
		/// Only listBox1 is emptied here. Callers clear background.Items themselves after running
		/// the change handler, and LoadItems refills the list from the zone.
		/// </summary>
		private void ClearItem()
		{

			for (int i = 0; i < this.listBox1.Items.Count; i++)
			{
				Zone_Background.S_BackgroundItem item5 = (Zone_Background.S_BackgroundItem)this.listBox1.Items[i];
				// A GIF item plays either its animation or, when that is null, its tiled GIF. The
				// one that exists is stopped before the list is dropped.
				if (item5.itemType == Zone_Background.BackgroundItemType.Gif)
				{
					if (item5.animation != null)
					{
						item5.animation.Stop();
					}
					else
					{
						item5.tiledGif.Stop();
					}
				}
			}
			this.listBox1.Items.Clear();
		}

		private void buttonXAddImage_Click(object sender, EventArgs e)
		{
			if (listBox1.Items.Count > 0)
			{
				ClearItem();
				this.listBox1_SelectedIndexChanged(null, null);
				this.background.Items.Clear();
			}

			// The material dialog is localized before it is shown. Nothing is added unless it
			// returns OK and the chosen file exists.
			Frm_SelectMaterial formSelectMaterial = new Frm_SelectMaterial();
			formSelectMaterial.ChangeLanguage();
			if (DialogResult.OK == formSelectMaterial.ShowDialog() && File.Exists(formSelectMaterial.SelPath))
			{
				string path;
				// Used only to test CanAnimate. A tiled choice overrides it.
				AnimateImage aniImage = new AnimateImage(Image.FromFile(formSelectMaterial.SelPath));

				// GDI+ opens the file itself: under Mono it takes no backslash path (Tools.GetTempDir)
				path = Path.GetFullPath(Tools.CopyToTempDir(formSelectMaterial.SelPath));

				// Tiled GIFs are built from the chosen path, while the other kinds use the
				// temporary copy.
				if (formSelectMaterial.TiledFlag == 1)
				{
					AddTiledGif(formSelectMaterial.SelPath, formSelectMaterial.SelColor, formSelectMaterial.ColorFull);
				}
				else if (aniImage.CanAnimate)
				{
					this.AddAnimation(path);
				}
				else
				{
					this.AddImages(new string[]{path});
				}
			}
		}

		/// <summary>
		/// The TiledGif is built at the display size and coloured with the zone's CurrentColor. The
		/// zone and this page both subscribe to its frame changes, and the page only repaints
		/// pictureBox2.
		/// </summary>
		private void AddTiledGif(string path, Color tiledColor, bool colorfull)
		{
			TiledGif tiledGif = new TiledGif(path, background.DisplaySize, tiledColor,
				colorfull, this.background.CurrentColor);
			this.background.AddTiledGifFrameChangeEvent(tiledGif);
			tiledGif.FrameChange += GifFrameChange;
			Zone_Background.S_BackgroundItem item2 = new Zone_Background.S_BackgroundItem();
			item2.itemType = Zone_Background.BackgroundItemType.Gif;
			item2.animation = null;
			item2.effectObj = null;
			item2.path = path;
			item2.tiledGif = tiledGif;
			// tiledFlag and tiledColor record how the item was built. rect is never set, because a
			// tiled GIF has no crop selector.
			item2.tiledFlag = 1;
			item2.tiledColor = tiledColor;
			item2.rThreshold = DefaultRgbThreshold;
			item2.gThreshold = DefaultRgbThreshold;
			item2.bThreshold = DefaultRgbThreshold;
			item2.gifItems = tiledGif.Bmps;

			this.background.AddItem(item2);
			this.listBox1.Items.Add(item2);
			// Selecting the new item runs listBox1_SelectedIndexChanged, which starts its
			// playback.
			this.listBox1.SelectedIndex = listBox1.Items.Count - 1;

		}

		private void buttonXOpen_Click(object sender, EventArgs e)
		{
			if (listBox1.Items.Count > 0)
			{
				ClearItem();
				this.listBox1_SelectedIndexChanged(null, null);
				this.background.Items.Clear();
			}

			// Multiselect lets one click add several files, each as its own item, after the old
			// ones have been cleared.
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "ImageTxt Files(*.bmp;*.jpg;*.jpeg;*.rtf;*.gif)|*.bmp;*.jpg;*.jpeg;*.rtf;*.gif|Image files (*.bmp;*.jpg;*.jpeg;)|*.bmp;*.jpg;*.jpeg|Txt Files(*.rtf)|*.rtf|Gif files(*.gif)|*.gif";
			dlg.Multiselect = true;

			if (DialogResult.OK == dlg.ShowDialog())
			{
				string extension;

				// Each file is classed by extension, ignoring case. Every .gif becomes an
				// animation, never a tiled GIF, and anything else is loaded as an image.
				foreach (string file in dlg.FileNames)
				{
					extension = Path.GetExtension(file);

					if (String.Compare(extension, ".rtf", true) == 0)
					{
						this.AddRtf(file);
					}
					else if (string.Compare(extension, ".gif", true) == 0)
					{
						this.AddAnimation(file);
					}
					else
					{
						this.AddImages(new string[] { file });
					}
				}
			}
		}

		private void buttonXDel_Click(object sender, EventArgs e)
		{
			if (this.listBox1.SelectedIndex >= 0)
			{
				// Removed from background while SelectedIndex still names the item. RemoveAt then
				// changes the selection, and the last remaining item is selected.
				this.background.RemoveItem(this.listBox1.SelectedIndex);
				this.listBox1.Items.RemoveAt(this.listBox1.SelectedIndex);

				// With an empty list no index is set, so the selection is left as RemoveAt left
				// it.
				if (this.listBox1.Items.Count != 0)
				{
					this.listBox1.SelectedIndex = listBox1.Items.Count - 1;
				}
			}
		}

		private void buttonXUp_Click(object sender, EventArgs e)
		{
			if (this.listBox1.SelectedIndex > 0)
			{
				Zone_Background.S_BackgroundItem temp = (Zone_Background.S_BackgroundItem)this.listBox1.SelectedItem;
				Zone_Background.S_BackgroundItem temp1 = (Zone_Background.S_BackgroundItem)this.listBox1.Items[this.listBox1.SelectedIndex - 1];

				// Swaps background first, then the list entries, then moves the selection with the
				// item. The down button follows the same order.
				this.background.Chang2ItemsPos(this.listBox1.SelectedIndex, this.listBox1.SelectedIndex - 1);

				this.listBox1.Items[this.listBox1.SelectedIndex] = temp1;
				this.listBox1.Items[this.listBox1.SelectedIndex - 1] = temp;
				// Decrementing fires the selection handler, which reloads the moved item and
				// copies the new index into background.SelectedIndex.
				this.listBox1.SelectedIndex--;
			}
		}

		private void buttonXDown_Click(object sender, EventArgs e)
		{
			// The last item cannot move down, and -1 is excluded so nothing happens without a
			// selection.
			if (this.listBox1.SelectedIndex >= 0 && this.listBox1.SelectedIndex < this.listBox1.Items.Count - 1)
			{
				Zone_Background.S_BackgroundItem temp = (Zone_Background.S_BackgroundItem)this.listBox1.SelectedItem;
				Zone_Background.S_BackgroundItem temp1 = (Zone_Background.S_BackgroundItem)this.listBox1.Items[this.listBox1.SelectedIndex + 1];

				this.background.Chang2ItemsPos(this.listBox1.SelectedIndex, this.listBox1.SelectedIndex + 1);

				this.listBox1.Items[this.listBox1.SelectedIndex] = temp1;
				this.listBox1.Items[this.listBox1.SelectedIndex + 1] = temp;
				this.listBox1.SelectedIndex++;
			}
		}

		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// EnableControl runs first, so the right tab is showing and enabled before the item's
			// values are loaded into it.
			this.EnableControl();

			if (this.listBox1.SelectedIndex >= 0)
			{
				// Reads background.Items with the list index, so both lists must be in step.
				Zone_Background.S_BackgroundItem item = this.background.Items[this.listBox1.SelectedIndex];

				switch (item.itemType)
				{
					case Zone_Background.BackgroundItemType.Rtf:
						{
							RtfText rtf = item.rtfText;

							this.eventSwitch.DisableEvent();

							// LoadFile fills the shared richTextBox1, which reached the RtfText
							// through GetRtfCtrls, with this item's text. Every text item uses
							// that same box.
							rtf.LoadFile();

							// An empty box starts with red text, for the same reason as the
							// black-to-red swap in richTextBox1_SelectionChanged.
							if (this.richTextBox1.Text == "")
							{
								richTextBox1.SelectionColor = Color.Red;

								colorPickerButtonTxtColor.SelectedColor = Color.Red;
							}

							// The line mode follows the effect code stored on the item, not the
							// combo, because the combo is refilled from the Effect only after this
							// switch.
							rtf.ChangeLineMode(item.effectObj.UIpm.effectCode, this.SubControlsEventHandler);
							int lineSpace = 0;
							// GetLineSpace writes the spacing found in the loaded text into
							// lineSpace.
							rtf.GetLineSpace(ref lineSpace);

							// The line-space box rejects values below its Minimum of 1, so smaller
							// values read from the text are raised to it.
							if (lineSpace < textBoxLineSpace.Minimum)
							{
								lineSpace = (int)textBoxLineSpace.Minimum;
							}

							textBoxLineSpace.Value = lineSpace;

							this.eventSwitch.RecoverEvent();
						}

						break;
					case Zone_Background.BackgroundItemType.Image:
						// Under Mono a 24-bit picture shown on screen draws nothing: the box shows a 32-bit copy
						this.pictureBox1.Image = item.image.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb ? new Bitmap(item.image) : item.image;
						// The picture box takes the image's own size. panelEx2 has AutoScroll on,
						// so a picture larger than the panel scrolls.
						this.pictureBox1.Width = this.pictureBox1.Image.Width;
						this.pictureBox1.Height = this.pictureBox1.Image.Height;
						// The crop selector is clipped to the smaller of display and image. For
						// example, a 128x32 display and a 100x64 image give a 100x32 selector.
						this.picSelector.Width = Math.Min(background.DisplaySize.Width, this.pictureBox1.Width);
						this.picSelector.Height = Math.Min(background.DisplaySize.Height, this.pictureBox1.Height);

						this.eventSwitch.DisableEvent();

						this.sliderImageRed.Value = item.rThreshold;
						this.sliderImageGreen.Value = item.gThreshold;
						this.sliderImageBlue.Value = item.bThreshold;

						this.eventSwitch.RecoverEvent();

						// Position is restored after sizing, so the saved crop comes back at the
						// same place.
						this.picSelector.Left = item.rect.Left;
						this.picSelector.Top = item.rect.Top;

						break;
					case Zone_Background.BackgroundItemType.Gif:
						{
							// Only one animation plays at a time; the previous one is stopped and
							// rewound. Tiled GIFs are not tracked here.
							if (this.lastAnimatingImage != null)
							{
								this.lastAnimatingImage.Stop();
								this.lastAnimatingImage.Reset();
							}

							var animation = item.animation;

							// The old image is cleared because GIF frames are drawn in
							// pictureBox2_Paint, not through the box's Image.
							this.pictureBox2.Image = null;

							if (animation != null)
							{
								// Takes the same lock as pictureBox2_Paint, which shares this
								// image with the frame changes.
								lock (animation.Image)
								{
									this.pictureBox2.Width = animation.Image.Width;
									this.pictureBox2.Height = animation.Image.Height;
								}

								this.gifSelector.Visible = true;
							}
							else
							{
								// A tiled GIF is built at the display size, so its preview takes
								// that size and has no crop selector.
								this.pictureBox2.Width = background.DisplaySize.Width;
								this.pictureBox2.Height = background.DisplaySize.Height;

								this.gifSelector.Visible = false;
							}


							// For an animation this clips the selector to the smaller size, so a
							// 64x64 GIF on a 128x32 display gives a 64x32 selector. For a tiled
							// GIF the box is already the display size, so the selector equals it
							// and stays hidden.
							this.gifSelector.Width = Math.Min(background.DisplaySize.Width, this.pictureBox2.Width);
							this.gifSelector.Height = Math.Min(background.DisplaySize.Height, this.pictureBox2.Height);
							this.gifSelector.Left = item.rect.Left;
							this.gifSelector.Top = item.rect.Top;

							this.eventSwitch.DisableEvent();

							this.sliderRed.Value = item.rThreshold;
							this.sliderGreen.Value = item.gThreshold;
							this.sliderBlue.Value = item.bThreshold;
							// gifPlaySpeedIndex must be -1 or a valid index into the combo, or
							// this assignment throws.
							this.comboBoxExPlaySpeed.SelectedIndex = item.gifPlaySpeedIndex;

							if (animation != null)
							{
								this.textBoxXTotalFrameCount.Text = animation.FrameCount.ToString();
							}
							else
							{
								// A tiled GIF reports the number of prebuilt bitmaps as its frame
								// count.
								this.textBoxXTotalFrameCount.Text = item.tiledGif.Bmps.Length.ToString();
							}

							this.eventSwitch.RecoverEvent();

							// Playback starts only after the controls are filled with events
							// muted.
							if (animation != null)
							{
								animation.Play();
								this.lastAnimatingImage = animation;
							}
							else
							{
								item.tiledGif.Play();
							}

							break;
						}
				}

				// Effect controls are shared by all items, so the selected item's effect refills
				// them with events muted.
				if (item.effectObj != null)
				{
					this.eventSwitch.DisableEvent();
					item.effectObj.ChangeLanguage();
					item.effectObj.UpdateUIParamToControls();
					this.eventSwitch.RecoverEvent();
				}
			}

			// Mirrored even when nothing is selected (-1), so background never points at a removed
			// item.
			this.background.SelectedIndex = this.listBox1.SelectedIndex;

			// GIF selections skip this explicit Redraw; text and image selections repaint the zone
			// at once.
			if (this.listBox1.SelectedIndex >= 0
				&& ((Zone_Background.S_BackgroundItem)this.listBox1.SelectedItem).itemType != Zone_Background.BackgroundItemType.Gif)
			{
				this.background.Redraw();
			}

			// Navigation is refreshed on every selection change, including a change to -1.
			this.background.UpdateNavigationCtrl();
		}

		/// <summary>
		/// The list is refilled from background.Items in order, so list index i names
		/// background.Items[i]. Nothing is selected afterwards, and events stay muted throughout.
		/// </summary>
		private void LoadItems()
		{
			if (this.background != null)
			{
				this.eventSwitch.DisableEvent();
				ClearItem();

				foreach (Zone_Background.S_BackgroundItem item in this.background.Items)
				{
					this.listBox1.Items.Add(item);
				}

				this.eventSwitch.RecoverEvent();
			}
		}

		private void AddRtf(string rtfPath)
		{
			Control[] rtfControls = this.GetRtfCtrls();
			// Text items always use the text tab's four effect controls, in the same slot order as
			// GetEffectCtrls entries 0 to 3.
			Control[] effControls =
			{
        this.comboBoxExEffect,
        this.comboBoxExEffectSpeed,
        this.textBoxXStayTime,
        this.comboBoxExClearType
      };
			RtfText rtf = null;

			if (rtfPath == null)
			{
				rtf = new RtfText(rtfControls);
			}
			else
			{
				rtf = new RtfText(rtfControls, rtfPath);
			}

			Effect effect = new Effect(effControls);
			// Only text items hook this, so changing their effect re-runs the line-mode switch.
			effect.changeRtfPropertyDelegate += this.ChangeRtfBoxLineMode;
			// Node.Parent.Parent.Tag must be a LedScreen; its limits decide which effects are
			// offered.
			effect.Effects = (this.background.Node.Parent.Parent.Tag as LedScreen).LimitInfo.effects;
			Zone_Background.S_BackgroundItem item = new Zone_Background.S_BackgroundItem();
			item.itemType = Zone_Background.BackgroundItemType.Rtf;
			item.rtfText = rtf;
			item.path = rtf.Path;
			item.effectObj = effect;

			this.background.AddItem(item);
			// As on the image-text page, the zone gives the new text its display size before the text box
			// takes it, so typed text is drawn at once.
			this.background.ClientChange(null, null);
			this.listBox1.Items.Add(item);
			// Selecting the new last entry runs the selection handler, which loads the item into
			// the text box and sets the line mode.
			this.listBox1.SelectedIndex = this.listBox1.Items.Count - 1;
		}

		/// <summary>
		/// Copies the selector's bounds, in pictureBox2 coordinates, into item.rect. The item is
		/// then stored in both lists at the same index and the zone is redrawn.
		/// </summary>
		private void GifSelectedRectChange(object sender, EventArgs e)
		{
			if (this.listBox1.SelectedIndex >= 0)
			{
				Zone_Background.S_BackgroundItem item = (Zone_Background.S_BackgroundItem)this.listBox1.SelectedItem;
				item.rect.X = this.gifSelector.Left;
				item.rect.Y = this.gifSelector.Top;
				item.rect.Width = this.gifSelector.Width;
				item.rect.Height = this.gifSelector.Height;
				this.background.Items[this.listBox1.SelectedIndex] = item;
				this.listBox1.Items[this.listBox1.SelectedIndex] = item;
				this.background.Redraw();
			}
		}

		/// <summary>
		/// item.rect is what the selection handler reads back to place picSelector the next time
		/// this image is selected.
		/// </summary>
		private void SelectedRectChange(object sender, EventArgs e)
		{
			if (this.listBox1.SelectedIndex >= 0)
			{
				Zone_Background.S_BackgroundItem item = (Zone_Background.S_BackgroundItem)this.listBox1.SelectedItem;
				item.rect.X = this.picSelector.Left;
				item.rect.Y = this.picSelector.Top;
				item.rect.Width = this.picSelector.Width;
				item.rect.Height = this.picSelector.Height;
				this.background.Items[this.listBox1.SelectedIndex] = item;
				this.listBox1.Items[this.listBox1.SelectedIndex] = item;
				this.background.Redraw();
			}
		}

		private void AddImages(string[] paths)
		{
			Control[] effControls =
			{
        this.comboBoxExImageEffect,
        this.comboBoxExImageSpeed,
        this.textBoxXImageStaytime,
        this.comboBoxExImageClearType
      };

			// Each file gets its own Effect over the same four image-tab controls, so all image
			// items share those controls and only one fills them at a time.
			foreach (string file in paths)
			{
				Effect effect = new Effect(effControls);
				effect.Effects = (this.background.Node.Parent.Parent.Tag as LedScreen).LimitInfo.effects;
				Zone_Background.S_BackgroundItem item = new Zone_Background.S_BackgroundItem();
				item.itemType = Zone_Background.BackgroundItemType.Image;
				// GDI+ keeps the file open for as long as a Bitmap created from a path is alive.
				item.image = new Bitmap(file);
				item.path = file;
				item.effectObj = effect;
				item.rThreshold = DefaultRgbThreshold;
				item.gThreshold = DefaultRgbThreshold;
				item.bThreshold = DefaultRgbThreshold;
				// The crop starts at the top-left corner, clipped to the display. For example, a
				// 128x32 display and a 200x20 image give a 128x20 crop.
				item.rect = new Rectangle(0, 0, Math.Min(background.DisplaySize.Width, item.image.Width), Math.Min(background.DisplaySize.Height, item.image.Height));
				this.background.AddItem(item);
				this.listBox1.Items.Add(item);
			}

			// Selecting once after the loop shows the last added item. With no paths, the last
			// existing item is selected.
			this.listBox1.SelectedIndex = this.listBox1.Items.Count - 1;
		}

		/// <summary>
		/// Only requests a repaint. pictureBox2_Paint draws the current frame of whichever GIF is
		/// selected, so a frame event from any GIF repaints the selected one.
		/// </summary>
		private void GifFrameChange(object sender, EventArgs e)
		{
			this.pictureBox2.Invalidate();
		}

		/// <summary>
		/// The zone builds the AnimateImage from the path, and the page subscribes only to repaint
		/// its preview.
		/// </summary>
		private void AddAnimation(string path)
		{
			AnimateImage gif = this.background.GenerateAnimation(path);
			gif.OnFrameChanged += this.GifFrameChange;
			Zone_Background.S_BackgroundItem item = new Zone_Background.S_BackgroundItem();
			item.itemType = Zone_Background.BackgroundItemType.Gif;
			item.animation = gif;
			item.effectObj = null;
			item.path = path;
			item.rThreshold = DefaultRgbThreshold;
			item.gThreshold = DefaultRgbThreshold;
			item.bThreshold = DefaultRgbThreshold;
			item.gifItems = gif.Bmps;
			// The initial crop for an animation is clipped to the display the same way as for
			// images.
			item.rect = new Rectangle(0, 0, Math.Min(item.animation.Image.Width, background.DisplaySize.Width), Math.Min(gif.Image.Height, background.DisplaySize.Height));
			this.background.AddItem(item);
			this.listBox1.Items.Add(item);
			this.listBox1.SelectedIndex = this.listBox1.Items.Count - 1;
		}

		/// <summary>
		/// Unlike the other add buttons, this one appends a GIF without first clearing the existing
		/// items.
		/// </summary>
		private void buttonXAddAnimation_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Gif files(*.gif)|*.gif";

			if (DialogResult.OK == dlg.ShowDialog())
			{
				this.AddAnimation(dlg.FileName);
			}
		}

		private void EnableControl()
		{
			// With no selection, everything is disabled and pictureBox2 is repainted; its Paint
			// handler draws nothing when no item is selected.
			if (this.listBox1.Items.Count == 0 || this.listBox1.SelectedIndex < 0)
			{
				this.tabControl1.Enabled = false;
				this.richTextBox1.Visible = false;
				this.richview_panel.Enabled = false;
				this.style_panel.Enabled = false;
				pictureBox1.Image = null;
				pictureBox2.Invalidate();
				pictureBox2.Update();
			}
			else
			{
				if (this.listBox1.SelectedIndex >= 0)
				{
					this.tabControl1.Enabled = true;
					Zone_Background.S_BackgroundItem item = (Zone_Background.S_BackgroundItem)this.listBox1.SelectedItem;

					switch (item.itemType)
					{
						case Zone_Background.BackgroundItemType.Rtf:
							this.richTextBox1.Visible = true;
							this.richview_panel.Enabled = true;
							this.tabControl1.SelectedTabIndex = TextPageIndex;
							break;
						case Zone_Background.BackgroundItemType.Image:
							this.richTextBox1.Visible = false;
							this.richview_panel.Enabled = false;
							this.tabControl1.SelectedTabIndex = ImagePageIndex;
							break;
						case Zone_Background.BackgroundItemType.Gif:
							this.richTextBox1.Visible = false;
							this.tabControl1.SelectedTabIndex = GifPageIndex;
							break;
					}

					// The effect panel is enabled for every item type once something is selected.
					this.style_panel.Enabled = true;
				}
			}
		}

		/// <summary>
		/// The combo is Sorted, so fonts appear in alphabetical order whatever order GetFonts
		/// returns.
		/// </summary>
		private void InitFontComboBox()
		{
			List<string> fonts = VELREVEL.Common.GdiStruct.GetFonts();
			this.comboBoxExFont.Items.Clear();

			foreach (string item in fonts)
			{
				this.comboBoxExFont.Items.Add(item);
			}
		}

		private void InitFontSize()
		{
			// Font sizes from the selection must fall within 8 to 200 to be shown here.
			this.numericUpDownFontSize.Maximum = 200;
			this.numericUpDownFontSize.Minimum = 8;
		}

		private void InitSizeAndPos()
		{
			// Lifts the default Maximum of 100 so setting Text from the zone is never clamped.
			this.numericUpDownX.Maximum = int.MaxValue;
			this.numericUpDownY.Maximum = int.MaxValue;
			this.numericUpDownWidth.Maximum = int.MaxValue;
			this.numericUpDownHeight.Maximum = int.MaxValue;
		}

		private void richTextBox1_SelectionChanged(object sender, EventArgs e)
		{
			if (this.eventSwitch.eventFlag.flag)
			{
				if (this.richTextBox1.SelectionFont != null)
				{
					this.eventSwitch.DisableEvent();

					// Fonts that are not system fonts show the name that was asked for, not the
					// substitute.
					if (this.richTextBox1.SelectionFont.IsSystemFont)
					{
						this.comboBoxExFont.Text = this.richTextBox1.SelectionFont.Name;
					}
					else
					{
						this.comboBoxExFont.Text = this.richTextBox1.SelectionFont.OriginalFontName;
					}

					// The size is clamped to the box's range, so a 6-point selection shows 8 and a
					// 300-point selection shows 200.
					this.numericUpDownFontSize.Value = Math.Max(this.numericUpDownFontSize.Minimum, Math.Min(this.numericUpDownFontSize.Maximum, (decimal)this.richTextBox1.SelectionFont.Size));
					// The text is rewritten and the caret moved to its end, so the box shows the
					// clamped number at once.
					this.numericUpDownFontSize.Text = this.numericUpDownFontSize.Value.ToString();
					this.numericUpDownFontSize.Select(this.numericUpDownFontSize.Text.Length, 0);
					this.colorPickerButtonTxtColor.SelectedColor = this.richTextBox1.SelectionColor;

					// The box's background is black, so black text would be invisible. Black is
					// replaced by red in both the picker and the selection.
					if (this.colorPickerButtonTxtColor.SelectedColor == Color.Black)
					{
						this.colorPickerButtonTxtColor.SelectedColor = Color.Red;
						this.richTextBox1.SelectionColor = Color.Red;
					}

					this.eventSwitch.RecoverEvent();
				}

				// The style buttons are refreshed even when the selection mixes fonts and
				// SelectionFont is null.
				this.eventSwitch.DisableEvent();
				LEDTools.Tools.GetRtfBoxSelFontStyle(this.richTextBox1, this.buttonXBold, this.buttonXItalic, this.buttonXUnderline);
				this.eventSwitch.RecoverEvent();
			}
		}

		/// <summary>
		/// Frames are drawn at the origin with no scaling. The selection handler has already sized
		/// the box to the frame or to the display.
		/// </summary>
		private void pictureBox2_Paint(object sender, PaintEventArgs e)
		{
			if (this.listBox1.SelectedIndex >= 0)
			{
				Zone_Background.S_BackgroundItem item = (Zone_Background.S_BackgroundItem)this.listBox1.SelectedItem;

				if (item.itemType == Zone_Background.BackgroundItemType.Gif)
				{
					if (item.tiledGif != null)
					{
						// Tiled frames are locked one bitmap at a time, indexed by the current
						// frame.
						lock (item.tiledGif.Bmps[item.tiledGif.CurrentFrame])
							e.Graphics.DrawImage(item.tiledGif.Bmps[item.tiledGif.CurrentFrame], 0, 0);
					}
					else
					{
						AnimateImage aniBmp = item.animation;

						lock (aniBmp.Image)
							e.Graphics.DrawImage(aniBmp.Image, 0, 0);
					}
				}
			}
		}

		/// <summary>
		/// Handed to background as updatePicSelectorProc. It re-runs the selection path to refresh
		/// selectors and does nothing when no item is selected.
		/// </summary>
		private void UpdateSelector()
		{
			if (this.listBox1.SelectedIndex >= 0)
			{
				this.listBox1_SelectedIndexChanged(null, null);
			}
		}

		private void richTextBox1_KeyDown(object sender, KeyEventArgs e)
		{
			// The paste has not happened yet when KeyDown fires. The start is saved and Pasted is
			// posted to the UI queue, so it runs after the box has inserted the text.
			if (e.KeyCode == Keys.V)
			{
				if ((ModifierKeys & Keys.Control) == Keys.Control)
				{
					this.pastStart = this.richTextBox1.SelectionStart;

					this.uiSyncContext.Post(Pasted, null);
				}
			}
			else if (e.KeyCode == Keys.Return)
			{
				int save = this.richTextBox1.SelectionStart;
				// Enter forces the effect to the entry at index 1. That can reformat the box, so
				// the caret position is saved and restored.
				this.comboBoxExEffect.SelectedIndex = 1;
				this.richTextBox1.SelectionStart = save;
			}
		}

		private void Pasted(object state)
		{
			// Recolours the pasted range red, using the clipboard's plain-text length. For
			// example, "abc" pasted at 10 recolours characters 10 to 12.
			if (Clipboard.ContainsData(DataFormats.Rtf) || Clipboard.ContainsData(DataFormats.Text))
			{
				// Only the plain-text form is measured. When the clipboard holds RTF with no text
				// form, str is null and nothing is recoloured.
				string str = Clipboard.GetData(DataFormats.Text) as string;

				if (str != null)
				{
					this.richTextBox1.Select(pastStart, str.Length);
					this.richTextBox1.SelectionColor = Color.Red;
					this.richTextBox1.Select(pastStart + str.Length + 1, -1);
				}
			}
		}

		/// <summary>
		/// Disposes the designer's components container, then lets the base class dispose the child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The tab strip is hidden with TabsVisible set to false, so EnableControl switches pages
		/// by index. listBox1 and its panel, the line-space box and its label are created
		/// invisible. The handlers wired here are those of richTextBox1, pictureBox2, listBox1 and
		/// the three add buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(page_backItem));
			this.attribute_Panel = new DevComponents.DotNetBar.PanelEx();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
			this.tabControl1 = new DevComponents.DotNetBar.TabControl();
			this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
			this.richview_panel = new DevComponents.DotNetBar.PanelEx();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.expandableSplitter3 = new DevComponents.DotNetBar.ExpandableSplitter();
			this.Font_panel = new DevComponents.DotNetBar.PanelEx();
			this.labelX16 = new DevComponents.DotNetBar.LabelX();
			this.textBoxLineSpace = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownFontSize = new LED.MyNumericUpDown();
			this.buttonXRightAlign = new DevComponents.DotNetBar.ButtonX();
			this.buttonXCenterAlign = new DevComponents.DotNetBar.ButtonX();
			this.buttonXLeftAlign = new DevComponents.DotNetBar.ButtonX();
			this.buttonXBold = new DevComponents.DotNetBar.ButtonX();
			this.buttonXUnderline = new DevComponents.DotNetBar.ButtonX();
			this.buttonXItalic = new DevComponents.DotNetBar.ButtonX();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.colorPickerButtonTxtColor = new DevComponents.DotNetBar.ColorPickerButton();
			this.comboBoxExFont = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.style_panel = new DevComponents.DotNetBar.PanelEx();
			this.textBoxXStayTime = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.comboBoxExClearType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboBoxExEffectSpeed = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboBoxExEffect = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX10 = new DevComponents.DotNetBar.LabelX();
			this.labelX9 = new DevComponents.DotNetBar.LabelX();
			this.labelX8 = new DevComponents.DotNetBar.LabelX();
			this.labelX7 = new DevComponents.DotNetBar.LabelX();
			this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
			this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.labelX15 = new DevComponents.DotNetBar.LabelX();
			this.comboBoxExPlaySpeed = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.sliderBlue = new DevComponents.DotNetBar.Controls.Slider();
			this.sliderGreen = new DevComponents.DotNetBar.Controls.Slider();
			this.sliderRed = new DevComponents.DotNetBar.Controls.Slider();
			this.textBoxXTotalFrameCount = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX13 = new DevComponents.DotNetBar.LabelX();
			this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
			this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.sliderImageBlue = new DevComponents.DotNetBar.Controls.Slider();
			this.sliderImageGreen = new DevComponents.DotNetBar.Controls.Slider();
			this.sliderImageRed = new DevComponents.DotNetBar.Controls.Slider();
			this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.textBoxXImageStaytime = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.comboBoxExImageClearType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboBoxExImageSpeed = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboBoxExImageEffect = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX5 = new DevComponents.DotNetBar.LabelX();
			this.labelX6 = new DevComponents.DotNetBar.LabelX();
			this.labelX11 = new DevComponents.DotNetBar.LabelX();
			this.labelX12 = new DevComponents.DotNetBar.LabelX();
			this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
			this.expandableSplitter2 = new DevComponents.DotNetBar.ExpandableSplitter();
			this.imagelist_panel = new DevComponents.DotNetBar.PanelEx();
			this.tools_panel = new DevComponents.DotNetBar.PanelEx();
			this.list_panel = new DevComponents.DotNetBar.PanelEx();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.buttonXOpen = new DevComponents.DotNetBar.ButtonX();
			this.buttonXAddImage = new DevComponents.DotNetBar.ButtonX();
			this.buttonXAddText = new DevComponents.DotNetBar.ButtonX();
			this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
			this.Pos_panel = new DevComponents.DotNetBar.PanelEx();
			this.text_zoneName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX14 = new DevComponents.DotNetBar.LabelX();
			this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownY = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownX = new System.Windows.Forms.NumericUpDown();
			this.labelX4 = new DevComponents.DotNetBar.LabelX();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.attribute_Panel.SuspendLayout();
			this.panelEx1.SuspendLayout();
			this.panelEx4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabControlPanel1.SuspendLayout();
			this.richview_panel.SuspendLayout();
			this.Font_panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textBoxLineSpace)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
			this.style_panel.SuspendLayout();
			this.tabControlPanel3.SuspendLayout();
			this.groupPanel4.SuspendLayout();
			this.panelEx3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.groupPanel3.SuspendLayout();
			this.tabControlPanel2.SuspendLayout();
			this.groupPanel2.SuspendLayout();
			this.panelEx2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupPanel1.SuspendLayout();
			this.groupPanel5.SuspendLayout();
			this.imagelist_panel.SuspendLayout();
			this.tools_panel.SuspendLayout();
			this.list_panel.SuspendLayout();
			this.Pos_panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).BeginInit();
			this.SuspendLayout();
			// 
			// attribute_Panel
			// 
			this.attribute_Panel.CanvasColor = System.Drawing.SystemColors.Control;
			this.attribute_Panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.attribute_Panel.Controls.Add(this.panelEx1);
			this.attribute_Panel.Controls.Add(this.expandableSplitter1);
			this.attribute_Panel.Controls.Add(this.Pos_panel);
			this.attribute_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.attribute_Panel.Location = new System.Drawing.Point(0, 0);
			this.attribute_Panel.Name = "attribute_Panel";
			this.attribute_Panel.Size = new System.Drawing.Size(1273, 234);
			this.attribute_Panel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.attribute_Panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.attribute_Panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.attribute_Panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.attribute_Panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.attribute_Panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.attribute_Panel.Style.GradientAngle = 90;
			this.attribute_Panel.TabIndex = 2;
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelEx1.Controls.Add(this.panelEx4);
			this.panelEx1.Controls.Add(this.expandableSplitter2);
			this.panelEx1.Controls.Add(this.imagelist_panel);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(125, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(1148, 234);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 2;
			this.panelEx1.Text = "panelEx1";
			// 
			// panelEx4
			// 
			this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelEx4.Controls.Add(this.tabControl1);
			this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx4.Location = new System.Drawing.Point(82, 0);
			this.panelEx4.Name = "panelEx4";
			this.panelEx4.Size = new System.Drawing.Size(1066, 234);
			this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx4.Style.GradientAngle = 90;
			this.panelEx4.TabIndex = 12;
			this.panelEx4.Text = "panelEx4";
			// 
			// tabControl1
			// 
			this.tabControl1.BackColor = System.Drawing.Color.Transparent;
			this.tabControl1.CanReorderTabs = true;
			this.tabControl1.Controls.Add(this.tabControlPanel1);
			this.tabControl1.Controls.Add(this.tabControlPanel3);
			this.tabControl1.Controls.Add(this.tabControlPanel2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
			this.tabControl1.SelectedTabIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1066, 234);
			this.tabControl1.TabIndex = 1;
			this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
			this.tabControl1.Tabs.Add(this.tabItem1);
			this.tabControl1.Tabs.Add(this.tabItem3);
			this.tabControl1.Tabs.Add(this.tabItem2);
			this.tabControl1.TabsVisible = false;
			this.tabControl1.Text = "tabControl1";
			// 
			// tabControlPanel1
			// 
			this.tabControlPanel1.Controls.Add(this.richview_panel);
			this.tabControlPanel1.Controls.Add(this.style_panel);
			this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
			this.tabControlPanel1.Name = "tabControlPanel1";
			this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel1.Size = new System.Drawing.Size(1066, 208);
			this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
			this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
			this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
			this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
			this.tabControlPanel1.Style.GradientAngle = 90;
			this.tabControlPanel1.TabIndex = 1;
			this.tabControlPanel1.TabItem = this.tabItem1;
			// 
			// richview_panel
			// 
			this.richview_panel.CanvasColor = System.Drawing.SystemColors.Control;
			this.richview_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.richview_panel.Controls.Add(this.richTextBox1);
			this.richview_panel.Controls.Add(this.expandableSplitter3);
			this.richview_panel.Controls.Add(this.Font_panel);
			this.richview_panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richview_panel.Location = new System.Drawing.Point(1, 1);
			this.richview_panel.Name = "richview_panel";
			this.richview_panel.Size = new System.Drawing.Size(891, 206);
			this.richview_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.richview_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.richview_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.richview_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.richview_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.richview_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.richview_panel.Style.GradientAngle = 90;
			this.richview_panel.TabIndex = 13;
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.Color.Black;
			this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox1.HideSelection = false;
			this.richTextBox1.Location = new System.Drawing.Point(0, 32);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(891, 174);
			this.richTextBox1.TabIndex = 2;
			this.richTextBox1.Text = "";
			this.richTextBox1.ContentsResized += new System.Windows.Forms.ContentsResizedEventHandler(this.richTextBox1_ContentsResized);
			this.richTextBox1.SelectionChanged += new System.EventHandler(this.richTextBox1_SelectionChanged);
			this.richTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox1_KeyDown);
			// 
			// expandableSplitter3
			// 
			this.expandableSplitter3.BackColor2 = System.Drawing.Color.FromArgb(93, 108, 122);
			this.expandableSplitter3.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter3.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.expandableSplitter3.Dock = System.Windows.Forms.DockStyle.Top;
			this.expandableSplitter3.ExpandableControl = this.Font_panel;
			this.expandableSplitter3.ExpandFillColor = System.Drawing.Color.FromArgb(93, 108, 122);
			this.expandableSplitter3.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter3.ExpandLineColor = System.Drawing.Color.FromArgb(31, 57, 120);
			this.expandableSplitter3.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter3.GripDarkColor = System.Drawing.Color.FromArgb(31, 57, 120);
			this.expandableSplitter3.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter3.GripLightColor = System.Drawing.Color.FromArgb(220, 232, 246);
			this.expandableSplitter3.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter3.HotBackColor = System.Drawing.Color.FromArgb(246, 200, 103);
			this.expandableSplitter3.HotBackColor2 = System.Drawing.Color.FromArgb(254, 226, 135);
			this.expandableSplitter3.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.expandableSplitter3.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.expandableSplitter3.HotExpandFillColor = System.Drawing.Color.FromArgb(93, 108, 122);
			this.expandableSplitter3.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter3.HotExpandLineColor = System.Drawing.Color.FromArgb(31, 57, 120);
			this.expandableSplitter3.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter3.HotGripDarkColor = System.Drawing.Color.FromArgb(93, 108, 122);
			this.expandableSplitter3.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter3.HotGripLightColor = System.Drawing.Color.FromArgb(220, 232, 246);
			this.expandableSplitter3.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter3.Location = new System.Drawing.Point(0, 26);
			this.expandableSplitter3.Name = "expandableSplitter3";
			this.expandableSplitter3.Size = new System.Drawing.Size(891, 6);
			this.expandableSplitter3.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
			this.expandableSplitter3.TabIndex = 1;
			this.expandableSplitter3.TabStop = false;
			// 
			// Font_panel
			// 
			this.Font_panel.CanvasColor = System.Drawing.SystemColors.Control;
			this.Font_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.Font_panel.Controls.Add(this.labelX16);
			this.Font_panel.Controls.Add(this.textBoxLineSpace);
			this.Font_panel.Controls.Add(this.numericUpDownFontSize);
			this.Font_panel.Controls.Add(this.buttonXRightAlign);
			this.Font_panel.Controls.Add(this.buttonXCenterAlign);
			this.Font_panel.Controls.Add(this.buttonXLeftAlign);
			this.Font_panel.Controls.Add(this.buttonXBold);
			this.Font_panel.Controls.Add(this.buttonXUnderline);
			this.Font_panel.Controls.Add(this.buttonXItalic);
			this.Font_panel.Controls.Add(this.groupBox1);
			this.Font_panel.Controls.Add(this.colorPickerButtonTxtColor);
			this.Font_panel.Controls.Add(this.comboBoxExFont);
			this.Font_panel.Dock = System.Windows.Forms.DockStyle.Top;
			this.Font_panel.Location = new System.Drawing.Point(0, 0);
			this.Font_panel.Name = "Font_panel";
			this.Font_panel.Size = new System.Drawing.Size(891, 26);
			this.Font_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.Font_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.Font_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.Font_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.Font_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.Font_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.Font_panel.Style.GradientAngle = 90;
			this.Font_panel.TabIndex = 0;
			// 
			// labelX16
			// 
			this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX16.Location = new System.Drawing.Point(407, 5);
			this.labelX16.Name = "labelX16";
			this.labelX16.Size = new System.Drawing.Size(75, 17);
			this.labelX16.TabIndex = 40;
			this.labelX16.Text = "labelX16";
			this.labelX16.TextAlignment = System.Drawing.StringAlignment.Far;
			this.labelX16.Visible = false;
			// 
			// textBoxLineSpace
			// 
			this.textBoxLineSpace.Location = new System.Drawing.Point(485, 3);
			this.textBoxLineSpace.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.textBoxLineSpace.Name = "textBoxLineSpace";
			this.textBoxLineSpace.Size = new System.Drawing.Size(67, 21);
			this.textBoxLineSpace.TabIndex = 39;
			this.textBoxLineSpace.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.textBoxLineSpace.Visible = false;
			// 
			// numericUpDownFontSize
			// 
			this.numericUpDownFontSize.Location = new System.Drawing.Point(142, 1);
			this.numericUpDownFontSize.Name = "numericUpDownFontSize";
			this.numericUpDownFontSize.Size = new System.Drawing.Size(57, 21);
			this.numericUpDownFontSize.TabIndex = 36;
			// 
			// buttonXRightAlign
			// 
			this.buttonXRightAlign.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXRightAlign.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
			this.buttonXRightAlign.Image = ((System.Drawing.Image)(resources.GetObject("buttonXRightAlign.Image")));
			this.buttonXRightAlign.Location = new System.Drawing.Point(289, 0);
			this.buttonXRightAlign.Name = "buttonXRightAlign";
			this.buttonXRightAlign.Size = new System.Drawing.Size(21, 24);
			this.buttonXRightAlign.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXRightAlign.TabIndex = 35;
			// 
			// buttonXCenterAlign
			// 
			this.buttonXCenterAlign.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXCenterAlign.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
			this.buttonXCenterAlign.Image = ((System.Drawing.Image)(resources.GetObject("buttonXCenterAlign.Image")));
			this.buttonXCenterAlign.Location = new System.Drawing.Point(265, 0);
			this.buttonXCenterAlign.Name = "buttonXCenterAlign";
			this.buttonXCenterAlign.Size = new System.Drawing.Size(21, 24);
			this.buttonXCenterAlign.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXCenterAlign.TabIndex = 34;
			// 
			// buttonXLeftAlign
			// 
			this.buttonXLeftAlign.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXLeftAlign.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
			this.buttonXLeftAlign.Image = ((System.Drawing.Image)(resources.GetObject("buttonXLeftAlign.Image")));
			this.buttonXLeftAlign.Location = new System.Drawing.Point(241, 0);
			this.buttonXLeftAlign.Name = "buttonXLeftAlign";
			this.buttonXLeftAlign.Size = new System.Drawing.Size(21, 24);
			this.buttonXLeftAlign.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXLeftAlign.TabIndex = 33;
			// 
			// buttonXBold
			// 
			this.buttonXBold.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXBold.AutoCheckOnClick = true;
			this.buttonXBold.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.buttonXBold.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
			this.buttonXBold.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.buttonXBold.Location = new System.Drawing.Point(316, 0);
			this.buttonXBold.Name = "buttonXBold";
			this.buttonXBold.Size = new System.Drawing.Size(21, 27);
			this.buttonXBold.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXBold.TabIndex = 32;
			this.buttonXBold.Text = "B";
			// 
			// buttonXUnderline
			// 
			this.buttonXUnderline.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXUnderline.AutoCheckOnClick = true;
			this.buttonXUnderline.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
			this.buttonXUnderline.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.buttonXUnderline.Location = new System.Drawing.Point(360, 0);
			this.buttonXUnderline.Name = "buttonXUnderline";
			this.buttonXUnderline.Size = new System.Drawing.Size(19, 27);
			this.buttonXUnderline.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXUnderline.TabIndex = 31;
			this.buttonXUnderline.Text = "U";
			// 
			// buttonXItalic
			// 
			this.buttonXItalic.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXItalic.AutoCheckOnClick = true;
			this.buttonXItalic.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
			this.buttonXItalic.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.buttonXItalic.Location = new System.Drawing.Point(337, 0);
			this.buttonXItalic.Name = "buttonXItalic";
			this.buttonXItalic.Size = new System.Drawing.Size(23, 27);
			this.buttonXItalic.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXItalic.TabIndex = 30;
			this.buttonXItalic.Text = "I";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(307, 4);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox1.Size = new System.Drawing.Size(4, 18);
			this.groupBox1.TabIndex = 25;
			this.groupBox1.TabStop = false;
			// 
			// colorPickerButtonTxtColor
			// 
			this.colorPickerButtonTxtColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.colorPickerButtonTxtColor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.colorPickerButtonTxtColor.DisplayMoreColors = false;
			this.colorPickerButtonTxtColor.DisplayThemeColors = false;
			this.colorPickerButtonTxtColor.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButtonTxtColor.Image")));
			this.colorPickerButtonTxtColor.Location = new System.Drawing.Point(205, 2);
			this.colorPickerButtonTxtColor.Margin = new System.Windows.Forms.Padding(4);
			this.colorPickerButtonTxtColor.Name = "colorPickerButtonTxtColor";
			this.colorPickerButtonTxtColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
			this.colorPickerButtonTxtColor.Size = new System.Drawing.Size(35, 21);
			this.colorPickerButtonTxtColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.colorPickerButtonTxtColor.TabIndex = 24;
			// 
			// comboBoxExFont
			// 
			this.comboBoxExFont.DisplayMember = "Text";
			this.comboBoxExFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxExFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExFont.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBoxExFont.FormattingEnabled = true;
			this.comboBoxExFont.ItemHeight = 15;
			this.comboBoxExFont.Location = new System.Drawing.Point(5, 2);
			this.comboBoxExFont.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxExFont.Name = "comboBoxExFont";
			this.comboBoxExFont.Size = new System.Drawing.Size(135, 21);
			this.comboBoxExFont.Sorted = true;
			this.comboBoxExFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExFont.TabIndex = 23;
			// 
			// style_panel
			// 
			this.style_panel.CanvasColor = System.Drawing.SystemColors.Control;
			this.style_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.style_panel.Controls.Add(this.textBoxXStayTime);
			this.style_panel.Controls.Add(this.comboBoxExClearType);
			this.style_panel.Controls.Add(this.comboBoxExEffectSpeed);
			this.style_panel.Controls.Add(this.comboBoxExEffect);
			this.style_panel.Controls.Add(this.labelX10);
			this.style_panel.Controls.Add(this.labelX9);
			this.style_panel.Controls.Add(this.labelX8);
			this.style_panel.Controls.Add(this.labelX7);
			this.style_panel.Dock = System.Windows.Forms.DockStyle.Right;
			this.style_panel.Location = new System.Drawing.Point(892, 1);
			this.style_panel.Name = "style_panel";
			this.style_panel.Size = new System.Drawing.Size(173, 206);
			this.style_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.style_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.style_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.style_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.style_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.style_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.style_panel.Style.GradientAngle = 90;
			this.style_panel.TabIndex = 12;
			// 
			// textBoxXStayTime
			// 
			this.textBoxXStayTime.Border.Class = "TextBoxBorder";
			this.textBoxXStayTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxXStayTime.Location = new System.Drawing.Point(7, 126);
			this.textBoxXStayTime.Name = "textBoxXStayTime";
			this.textBoxXStayTime.Size = new System.Drawing.Size(163, 21);
			this.textBoxXStayTime.TabIndex = 18;
			// 
			// comboBoxExClearType
			// 
			this.comboBoxExClearType.DisplayMember = "Text";
			this.comboBoxExClearType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxExClearType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExClearType.FormattingEnabled = true;
			this.comboBoxExClearType.ItemHeight = 15;
			this.comboBoxExClearType.Location = new System.Drawing.Point(7, 174);
			this.comboBoxExClearType.Name = "comboBoxExClearType";
			this.comboBoxExClearType.Size = new System.Drawing.Size(163, 21);
			this.comboBoxExClearType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExClearType.TabIndex = 15;
			// 
			// comboBoxExEffectSpeed
			// 
			this.comboBoxExEffectSpeed.DisplayMember = "Text";
			this.comboBoxExEffectSpeed.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxExEffectSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExEffectSpeed.FormattingEnabled = true;
			this.comboBoxExEffectSpeed.ItemHeight = 15;
			this.comboBoxExEffectSpeed.Location = new System.Drawing.Point(7, 78);
			this.comboBoxExEffectSpeed.Name = "comboBoxExEffectSpeed";
			this.comboBoxExEffectSpeed.Size = new System.Drawing.Size(163, 21);
			this.comboBoxExEffectSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExEffectSpeed.TabIndex = 16;
			// 
			// comboBoxExEffect
			// 
			this.comboBoxExEffect.DisplayMember = "Text";
			this.comboBoxExEffect.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxExEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExEffect.FormattingEnabled = true;
			this.comboBoxExEffect.ItemHeight = 15;
			this.comboBoxExEffect.Location = new System.Drawing.Point(7, 30);
			this.comboBoxExEffect.Name = "comboBoxExEffect";
			this.comboBoxExEffect.Size = new System.Drawing.Size(163, 21);
			this.comboBoxExEffect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExEffect.TabIndex = 17;
			// 
			// labelX10
			// 
			this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX10.Location = new System.Drawing.Point(7, 153);
			this.labelX10.Name = "labelX10";
			this.labelX10.Size = new System.Drawing.Size(160, 15);
			this.labelX10.TabIndex = 12;
			this.labelX10.Text = "清场方式";
			// 
			// labelX9
			// 
			this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX9.Location = new System.Drawing.Point(7, 105);
			this.labelX9.Name = "labelX9";
			this.labelX9.Size = new System.Drawing.Size(160, 15);
			this.labelX9.TabIndex = 11;
			this.labelX9.Text = "停留时间";
			// 
			// labelX8
			// 
			this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX8.Location = new System.Drawing.Point(7, 57);
			this.labelX8.Name = "labelX8";
			this.labelX8.Size = new System.Drawing.Size(160, 15);
			this.labelX8.TabIndex = 14;
			this.labelX8.Text = "运行速度";
			// 
			// labelX7
			// 
			this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX7.Location = new System.Drawing.Point(7, 9);
			this.labelX7.Name = "labelX7";
			this.labelX7.Size = new System.Drawing.Size(160, 15);
			this.labelX7.TabIndex = 13;
			this.labelX7.Text = "显示特技";
			// 
			// tabItem1
			// 
			this.tabItem1.AttachedControl = this.tabControlPanel1;
			this.tabItem1.Name = "tabItem1";
			this.tabItem1.Text = "tabItem1";
			// 
			// tabControlPanel3
			// 
			this.tabControlPanel3.Controls.Add(this.groupPanel4);
			this.tabControlPanel3.Controls.Add(this.groupPanel3);
			this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel3.Location = new System.Drawing.Point(0, 26);
			this.tabControlPanel3.Name = "tabControlPanel3";
			this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel3.Size = new System.Drawing.Size(1066, 208);
			this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
			this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
			this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
			this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
			this.tabControlPanel3.Style.GradientAngle = 90;
			this.tabControlPanel3.TabIndex = 3;
			this.tabControlPanel3.TabItem = this.tabItem3;
			// 
			// groupPanel4
			// 
			this.groupPanel4.BackColor = System.Drawing.Color.Transparent;
			this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel4.Controls.Add(this.panelEx3);
			this.groupPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupPanel4.Location = new System.Drawing.Point(1, 1);
			this.groupPanel4.Name = "groupPanel4";
			this.groupPanel4.Size = new System.Drawing.Size(878, 206);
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
			this.groupPanel4.TabIndex = 33;
			this.groupPanel4.Text = "取景";
			// 
			// panelEx3
			// 
			this.panelEx3.AutoScroll = true;
			this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelEx3.Controls.Add(this.pictureBox2);
			this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx3.Location = new System.Drawing.Point(0, 0);
			this.panelEx3.Name = "panelEx3";
			this.panelEx3.Size = new System.Drawing.Size(872, 182);
			this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx3.Style.GradientAngle = 90;
			this.panelEx3.TabIndex = 1;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Location = new System.Drawing.Point(5, 5);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(69, 50);
			this.pictureBox2.TabIndex = 1;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
			// 
			// groupPanel3
			// 
			this.groupPanel3.BackColor = System.Drawing.Color.Transparent;
			this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel3.Controls.Add(this.labelX15);
			this.groupPanel3.Controls.Add(this.comboBoxExPlaySpeed);
			this.groupPanel3.Controls.Add(this.sliderBlue);
			this.groupPanel3.Controls.Add(this.sliderGreen);
			this.groupPanel3.Controls.Add(this.sliderRed);
			this.groupPanel3.Controls.Add(this.textBoxXTotalFrameCount);
			this.groupPanel3.Controls.Add(this.labelX13);
			this.groupPanel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.groupPanel3.Location = new System.Drawing.Point(879, 1);
			this.groupPanel3.Name = "groupPanel3";
			this.groupPanel3.Size = new System.Drawing.Size(186, 206);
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
			this.groupPanel3.TabIndex = 31;
			this.groupPanel3.Text = "显示";
			// 
			// labelX15
			// 
			this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX15.Location = new System.Drawing.Point(20, 115);
			this.labelX15.Name = "labelX15";
			this.labelX15.Size = new System.Drawing.Size(55, 23);
			this.labelX15.TabIndex = 35;
			this.labelX15.Text = "速度：";
			this.labelX15.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// comboBoxExPlaySpeed
			// 
			this.comboBoxExPlaySpeed.DisplayMember = "Text";
			this.comboBoxExPlaySpeed.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxExPlaySpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExPlaySpeed.FormattingEnabled = true;
			this.comboBoxExPlaySpeed.ItemHeight = 15;
			this.comboBoxExPlaySpeed.Location = new System.Drawing.Point(78, 115);
			this.comboBoxExPlaySpeed.Name = "comboBoxExPlaySpeed";
			this.comboBoxExPlaySpeed.Size = new System.Drawing.Size(95, 21);
			this.comboBoxExPlaySpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExPlaySpeed.TabIndex = 34;
			// 
			// sliderBlue
			// 
			this.sliderBlue.BackColor = System.Drawing.Color.Transparent;
			this.sliderBlue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.sliderBlue.Location = new System.Drawing.Point(20, 72);
			this.sliderBlue.Maximum = 255;
			this.sliderBlue.Name = "sliderBlue";
			this.sliderBlue.Size = new System.Drawing.Size(150, 23);
			this.sliderBlue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.sliderBlue.TabIndex = 31;
			this.sliderBlue.Text = "蓝：";
			this.sliderBlue.Value = 0;
			// 
			// sliderGreen
			// 
			this.sliderGreen.BackColor = System.Drawing.Color.Transparent;
			this.sliderGreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.sliderGreen.Location = new System.Drawing.Point(20, 40);
			this.sliderGreen.Maximum = 255;
			this.sliderGreen.Name = "sliderGreen";
			this.sliderGreen.Size = new System.Drawing.Size(150, 23);
			this.sliderGreen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.sliderGreen.TabIndex = 32;
			this.sliderGreen.Text = "绿：";
			this.sliderGreen.Value = 0;
			// 
			// sliderRed
			// 
			this.sliderRed.BackColor = System.Drawing.Color.Transparent;
			this.sliderRed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.sliderRed.Location = new System.Drawing.Point(20, 10);
			this.sliderRed.Maximum = 255;
			this.sliderRed.Name = "sliderRed";
			this.sliderRed.Size = new System.Drawing.Size(150, 23);
			this.sliderRed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.sliderRed.TabIndex = 33;
			this.sliderRed.Text = "红：";
			this.sliderRed.Value = 0;
			// 
			// textBoxXTotalFrameCount
			// 
			this.textBoxXTotalFrameCount.Border.Class = "TextBoxBorder";
			this.textBoxXTotalFrameCount.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxXTotalFrameCount.Enabled = false;
			this.textBoxXTotalFrameCount.Location = new System.Drawing.Point(78, 153);
			this.textBoxXTotalFrameCount.Name = "textBoxXTotalFrameCount";
			this.textBoxXTotalFrameCount.ReadOnly = true;
			this.textBoxXTotalFrameCount.Size = new System.Drawing.Size(95, 21);
			this.textBoxXTotalFrameCount.TabIndex = 30;
			// 
			// labelX13
			// 
			this.labelX13.BackColor = System.Drawing.Color.Transparent;
			this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX13.Location = new System.Drawing.Point(0, 156);
			this.labelX13.Name = "labelX13";
			this.labelX13.Size = new System.Drawing.Size(75, 14);
			this.labelX13.TabIndex = 29;
			this.labelX13.Text = "总帧数：";
			this.labelX13.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// tabItem3
			// 
			this.tabItem3.AttachedControl = this.tabControlPanel3;
			this.tabItem3.Name = "tabItem3";
			this.tabItem3.Text = "tabItem3";
			// 
			// tabControlPanel2
			// 
			this.tabControlPanel2.Controls.Add(this.groupPanel2);
			this.tabControlPanel2.Controls.Add(this.groupPanel1);
			this.tabControlPanel2.Controls.Add(this.groupPanel5);
			this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
			this.tabControlPanel2.Name = "tabControlPanel2";
			this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel2.Size = new System.Drawing.Size(1066, 208);
			this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
			this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
			this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
			this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
			this.tabControlPanel2.Style.GradientAngle = 90;
			this.tabControlPanel2.TabIndex = 4;
			this.tabControlPanel2.TabItem = this.tabItem2;
			// 
			// groupPanel2
			// 
			this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
			this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel2.Controls.Add(this.panelEx2);
			this.groupPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupPanel2.Location = new System.Drawing.Point(1, 1);
			this.groupPanel2.Name = "groupPanel2";
			this.groupPanel2.Size = new System.Drawing.Size(697, 206);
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
			this.groupPanel2.TabIndex = 5;
			this.groupPanel2.Text = "取景";
			// 
			// panelEx2
			// 
			this.panelEx2.AutoScroll = true;
			this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelEx2.Controls.Add(this.pictureBox1);
			this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx2.Location = new System.Drawing.Point(0, 0);
			this.panelEx2.Name = "panelEx2";
			this.panelEx2.Size = new System.Drawing.Size(691, 182);
			this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx2.Style.GradientAngle = 90;
			this.panelEx2.TabIndex = 1;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(5, 5);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(100, 50);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// groupPanel1
			// 
			this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
			this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel1.Controls.Add(this.sliderImageBlue);
			this.groupPanel1.Controls.Add(this.sliderImageGreen);
			this.groupPanel1.Controls.Add(this.sliderImageRed);
			this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.groupPanel1.Location = new System.Drawing.Point(698, 1);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new System.Drawing.Size(167, 206);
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
			this.groupPanel1.TabIndex = 4;
			this.groupPanel1.Text = "显示";
			// 
			// sliderImageBlue
			// 
			this.sliderImageBlue.BackColor = System.Drawing.Color.Transparent;
			this.sliderImageBlue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.sliderImageBlue.Location = new System.Drawing.Point(5, 128);
			this.sliderImageBlue.Maximum = 255;
			this.sliderImageBlue.Name = "sliderImageBlue";
			this.sliderImageBlue.Size = new System.Drawing.Size(150, 23);
			this.sliderImageBlue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.sliderImageBlue.TabIndex = 29;
			this.sliderImageBlue.Text = "蓝：";
			this.sliderImageBlue.Value = 0;
			// 
			// sliderImageGreen
			// 
			this.sliderImageGreen.BackColor = System.Drawing.Color.Transparent;
			this.sliderImageGreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.sliderImageGreen.Location = new System.Drawing.Point(5, 80);
			this.sliderImageGreen.Maximum = 255;
			this.sliderImageGreen.Name = "sliderImageGreen";
			this.sliderImageGreen.Size = new System.Drawing.Size(150, 23);
			this.sliderImageGreen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.sliderImageGreen.TabIndex = 30;
			this.sliderImageGreen.Text = "绿：";
			this.sliderImageGreen.Value = 0;
			// 
			// sliderImageRed
			// 
			this.sliderImageRed.BackColor = System.Drawing.Color.Transparent;
			this.sliderImageRed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.sliderImageRed.Location = new System.Drawing.Point(5, 32);
			this.sliderImageRed.Maximum = 255;
			this.sliderImageRed.Name = "sliderImageRed";
			this.sliderImageRed.Size = new System.Drawing.Size(150, 23);
			this.sliderImageRed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.sliderImageRed.TabIndex = 31;
			this.sliderImageRed.Text = "红：";
			this.sliderImageRed.Value = 0;
			// 
			// groupPanel5
			// 
			this.groupPanel5.BackColor = System.Drawing.Color.Transparent;
			this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel5.Controls.Add(this.textBoxXImageStaytime);
			this.groupPanel5.Controls.Add(this.comboBoxExImageClearType);
			this.groupPanel5.Controls.Add(this.comboBoxExImageSpeed);
			this.groupPanel5.Controls.Add(this.comboBoxExImageEffect);
			this.groupPanel5.Controls.Add(this.labelX5);
			this.groupPanel5.Controls.Add(this.labelX6);
			this.groupPanel5.Controls.Add(this.labelX11);
			this.groupPanel5.Controls.Add(this.labelX12);
			this.groupPanel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.groupPanel5.Location = new System.Drawing.Point(865, 1);
			this.groupPanel5.Name = "groupPanel5";
			this.groupPanel5.Size = new System.Drawing.Size(200, 206);
			this.groupPanel5.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.groupPanel5.Style.BackColorGradientAngle = 90;
			this.groupPanel5.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel5.Style.BorderBottomWidth = 1;
			this.groupPanel5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel5.Style.BorderLeftWidth = 1;
			this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel5.Style.BorderRightWidth = 1;
			this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel5.Style.BorderTopWidth = 1;
			this.groupPanel5.Style.CornerDiameter = 4;
			this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanel5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel5.TabIndex = 2;
			this.groupPanel5.Text = "特技";
			// 
			// textBoxXImageStaytime
			// 
			this.textBoxXImageStaytime.Border.Class = "TextBoxBorder";
			this.textBoxXImageStaytime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxXImageStaytime.Location = new System.Drawing.Point(16, 115);
			this.textBoxXImageStaytime.Name = "textBoxXImageStaytime";
			this.textBoxXImageStaytime.Size = new System.Drawing.Size(163, 21);
			this.textBoxXImageStaytime.TabIndex = 26;
			// 
			// comboBoxExImageClearType
			// 
			this.comboBoxExImageClearType.DisplayMember = "Text";
			this.comboBoxExImageClearType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxExImageClearType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExImageClearType.FormattingEnabled = true;
			this.comboBoxExImageClearType.ItemHeight = 15;
			this.comboBoxExImageClearType.Location = new System.Drawing.Point(16, 163);
			this.comboBoxExImageClearType.Name = "comboBoxExImageClearType";
			this.comboBoxExImageClearType.Size = new System.Drawing.Size(163, 21);
			this.comboBoxExImageClearType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExImageClearType.TabIndex = 23;
			// 
			// comboBoxExImageSpeed
			// 
			this.comboBoxExImageSpeed.DisplayMember = "Text";
			this.comboBoxExImageSpeed.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxExImageSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExImageSpeed.FormattingEnabled = true;
			this.comboBoxExImageSpeed.ItemHeight = 15;
			this.comboBoxExImageSpeed.Location = new System.Drawing.Point(16, 67);
			this.comboBoxExImageSpeed.Name = "comboBoxExImageSpeed";
			this.comboBoxExImageSpeed.Size = new System.Drawing.Size(163, 21);
			this.comboBoxExImageSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExImageSpeed.TabIndex = 24;
			// 
			// comboBoxExImageEffect
			// 
			this.comboBoxExImageEffect.DisplayMember = "Text";
			this.comboBoxExImageEffect.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxExImageEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExImageEffect.FormattingEnabled = true;
			this.comboBoxExImageEffect.ItemHeight = 15;
			this.comboBoxExImageEffect.Location = new System.Drawing.Point(16, 19);
			this.comboBoxExImageEffect.Name = "comboBoxExImageEffect";
			this.comboBoxExImageEffect.Size = new System.Drawing.Size(163, 21);
			this.comboBoxExImageEffect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExImageEffect.TabIndex = 25;
			// 
			// labelX5
			// 
			this.labelX5.BackColor = System.Drawing.Color.Transparent;
			this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX5.Location = new System.Drawing.Point(16, 142);
			this.labelX5.Name = "labelX5";
			this.labelX5.Size = new System.Drawing.Size(75, 15);
			this.labelX5.TabIndex = 20;
			this.labelX5.Text = "清场方式";
			// 
			// labelX6
			// 
			this.labelX6.BackColor = System.Drawing.Color.Transparent;
			this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX6.Location = new System.Drawing.Point(16, 94);
			this.labelX6.Name = "labelX6";
			this.labelX6.Size = new System.Drawing.Size(75, 15);
			this.labelX6.TabIndex = 19;
			this.labelX6.Text = "停留时间";
			// 
			// labelX11
			// 
			this.labelX11.BackColor = System.Drawing.Color.Transparent;
			this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX11.Location = new System.Drawing.Point(16, 46);
			this.labelX11.Name = "labelX11";
			this.labelX11.Size = new System.Drawing.Size(75, 15);
			this.labelX11.TabIndex = 22;
			this.labelX11.Text = "运行速度";
			// 
			// labelX12
			// 
			this.labelX12.BackColor = System.Drawing.Color.Transparent;
			this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX12.Location = new System.Drawing.Point(16, 2);
			this.labelX12.Name = "labelX12";
			this.labelX12.Size = new System.Drawing.Size(75, 15);
			this.labelX12.TabIndex = 21;
			this.labelX12.Text = "显示特技";
			// 
			// tabItem2
			// 
			this.tabItem2.AttachedControl = this.tabControlPanel2;
			this.tabItem2.Name = "tabItem2";
			this.tabItem2.Text = "tabItem2";
			// 
			// expandableSplitter2
			// 
			this.expandableSplitter2.BackColor2 = System.Drawing.Color.FromArgb(93, 108, 122);
			this.expandableSplitter2.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter2.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.expandableSplitter2.ExpandableControl = this.imagelist_panel;
			this.expandableSplitter2.ExpandFillColor = System.Drawing.Color.FromArgb(93, 108, 122);
			this.expandableSplitter2.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter2.ExpandLineColor = System.Drawing.Color.FromArgb(31, 57, 120);
			this.expandableSplitter2.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter2.GripDarkColor = System.Drawing.Color.FromArgb(31, 57, 120);
			this.expandableSplitter2.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter2.GripLightColor = System.Drawing.Color.FromArgb(220, 232, 246);
			this.expandableSplitter2.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter2.HotBackColor = System.Drawing.Color.FromArgb(246, 200, 103);
			this.expandableSplitter2.HotBackColor2 = System.Drawing.Color.FromArgb(254, 226, 135);
			this.expandableSplitter2.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.expandableSplitter2.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.expandableSplitter2.HotExpandFillColor = System.Drawing.Color.FromArgb(93, 108, 122);
			this.expandableSplitter2.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter2.HotExpandLineColor = System.Drawing.Color.FromArgb(31, 57, 120);
			this.expandableSplitter2.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter2.HotGripDarkColor = System.Drawing.Color.FromArgb(93, 108, 122);
			this.expandableSplitter2.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter2.HotGripLightColor = System.Drawing.Color.FromArgb(220, 232, 246);
			this.expandableSplitter2.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter2.Location = new System.Drawing.Point(72, 0);
			this.expandableSplitter2.Name = "expandableSplitter2";
			this.expandableSplitter2.Size = new System.Drawing.Size(10, 234);
			this.expandableSplitter2.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
			this.expandableSplitter2.TabIndex = 6;
			this.expandableSplitter2.TabStop = false;
			// 
			// imagelist_panel
			// 
			this.imagelist_panel.CanvasColor = System.Drawing.SystemColors.Control;
			this.imagelist_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.imagelist_panel.Controls.Add(this.tools_panel);
			this.imagelist_panel.Dock = System.Windows.Forms.DockStyle.Left;
			this.imagelist_panel.Location = new System.Drawing.Point(0, 0);
			this.imagelist_panel.Name = "imagelist_panel";
			this.imagelist_panel.Size = new System.Drawing.Size(72, 234);
			this.imagelist_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.imagelist_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.imagelist_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.imagelist_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.imagelist_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.imagelist_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.imagelist_panel.Style.GradientAngle = 90;
			this.imagelist_panel.TabIndex = 5;
			// 
			// tools_panel
			// 
			this.tools_panel.CanvasColor = System.Drawing.SystemColors.Control;
			this.tools_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.tools_panel.Controls.Add(this.list_panel);
			this.tools_panel.Controls.Add(this.buttonXOpen);
			this.tools_panel.Controls.Add(this.buttonXAddImage);
			this.tools_panel.Controls.Add(this.buttonXAddText);
			this.tools_panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tools_panel.Location = new System.Drawing.Point(0, 0);
			this.tools_panel.Name = "tools_panel";
			this.tools_panel.Size = new System.Drawing.Size(72, 234);
			this.tools_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.tools_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.tools_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.tools_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tools_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.tools_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.tools_panel.Style.GradientAngle = 90;
			this.tools_panel.TabIndex = 0;
			// 
			// list_panel
			// 
			this.list_panel.CanvasColor = System.Drawing.SystemColors.Control;
			this.list_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.list_panel.Controls.Add(this.listBox1);
			this.list_panel.Location = new System.Drawing.Point(200, 0);
			this.list_panel.Name = "list_panel";
			this.list_panel.Size = new System.Drawing.Size(76, 234);
			this.list_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.list_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.list_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.list_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.list_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.list_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.list_panel.Style.GradientAngle = 90;
			this.list_panel.TabIndex = 9;
			this.list_panel.Text = "panelEx5";
			this.list_panel.Visible = false;
			// 
			// listBox1
			// 
			this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.ItemHeight = 12;
			this.listBox1.Location = new System.Drawing.Point(0, 0);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(76, 234);
			this.listBox1.TabIndex = 0;
			this.listBox1.Visible = false;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// buttonXOpen
			// 
			this.buttonXOpen.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXOpen.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonXOpen.Image = ((System.Drawing.Image)(resources.GetObject("buttonXOpen.Image")));
			this.buttonXOpen.ImageFixedSize = new System.Drawing.Size(48, 48);
			this.buttonXOpen.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonXOpen.Location = new System.Drawing.Point(3, 157);
			this.buttonXOpen.Name = "buttonXOpen";
			this.buttonXOpen.Size = new System.Drawing.Size(65, 73);
			this.buttonXOpen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXOpen.TabIndex = 3;
			this.buttonXOpen.Text = "自定义";
			this.buttonXOpen.Click += new System.EventHandler(this.buttonXOpen_Click);
			// 
			// buttonXAddImage
			// 
			this.buttonXAddImage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXAddImage.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonXAddImage.Image = ((System.Drawing.Image)(resources.GetObject("buttonXAddImage.Image")));
			this.buttonXAddImage.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonXAddImage.Location = new System.Drawing.Point(3, 3);
			this.buttonXAddImage.Name = "buttonXAddImage";
			this.buttonXAddImage.Size = new System.Drawing.Size(65, 73);
			this.buttonXAddImage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXAddImage.TabIndex = 1;
			this.buttonXAddImage.Text = "背景素材";
			this.buttonXAddImage.Click += new System.EventHandler(this.buttonXAddImage_Click);
			// 
			// buttonXAddText
			// 
			this.buttonXAddText.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXAddText.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonXAddText.Image = ((System.Drawing.Image)(resources.GetObject("buttonXAddText.Image")));
			this.buttonXAddText.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonXAddText.Location = new System.Drawing.Point(3, 80);
			this.buttonXAddText.Name = "buttonXAddText";
			this.buttonXAddText.Size = new System.Drawing.Size(65, 73);
			this.buttonXAddText.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXAddText.TabIndex = 0;
			this.buttonXAddText.Text = "背景文本";
			this.buttonXAddText.Click += new System.EventHandler(this.buttonXAddText_Click);
			// 
			// expandableSplitter1
			// 
			this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(93, 108, 122);
			this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.expandableSplitter1.ExpandableControl = this.Pos_panel;
			this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(93, 108, 122);
			this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(31, 57, 120);
			this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(31, 57, 120);
			this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(220, 232, 246);
			this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(246, 200, 103);
			this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(254, 226, 135);
			this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(93, 108, 122);
			this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(31, 57, 120);
			this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(93, 108, 122);
			this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(220, 232, 246);
			this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter1.Location = new System.Drawing.Point(119, 0);
			this.expandableSplitter1.Name = "expandableSplitter1";
			this.expandableSplitter1.Size = new System.Drawing.Size(6, 234);
			this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
			this.expandableSplitter1.TabIndex = 1;
			this.expandableSplitter1.TabStop = false;
			// 
			// Pos_panel
			// 
			this.Pos_panel.CanvasColor = System.Drawing.SystemColors.Control;
			this.Pos_panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.Pos_panel.Controls.Add(this.text_zoneName);
			this.Pos_panel.Controls.Add(this.labelX14);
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
			this.Pos_panel.Size = new System.Drawing.Size(119, 234);
			this.Pos_panel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.Pos_panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.Pos_panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.Pos_panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.Pos_panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.Pos_panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.Pos_panel.Style.GradientAngle = 90;
			this.Pos_panel.TabIndex = 0;
			// 
			// text_zoneName
			// 
			this.text_zoneName.Border.Class = "TextBoxBorder";
			this.text_zoneName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.text_zoneName.Enabled = false;
			this.text_zoneName.Location = new System.Drawing.Point(18, 28);
			this.text_zoneName.Name = "text_zoneName";
			this.text_zoneName.Size = new System.Drawing.Size(62, 21);
			this.text_zoneName.TabIndex = 3;
			// 
			// labelX14
			// 
			this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX14.Location = new System.Drawing.Point(3, 7);
			this.labelX14.Name = "labelX14";
			this.labelX14.Size = new System.Drawing.Size(53, 23);
			this.labelX14.TabIndex = 2;
			this.labelX14.Text = "名称：";
			// 
			// numericUpDownHeight
			// 
			this.numericUpDownHeight.Location = new System.Drawing.Point(18, 176);
			this.numericUpDownHeight.Name = "numericUpDownHeight";
			this.numericUpDownHeight.Size = new System.Drawing.Size(62, 21);
			this.numericUpDownHeight.TabIndex = 1;
			// 
			// numericUpDownWidth
			// 
			this.numericUpDownWidth.Location = new System.Drawing.Point(18, 142);
			this.numericUpDownWidth.Name = "numericUpDownWidth";
			this.numericUpDownWidth.Size = new System.Drawing.Size(62, 21);
			this.numericUpDownWidth.TabIndex = 1;
			// 
			// numericUpDownY
			// 
			this.numericUpDownY.Location = new System.Drawing.Point(18, 105);
			this.numericUpDownY.Name = "numericUpDownY";
			this.numericUpDownY.Size = new System.Drawing.Size(62, 21);
			this.numericUpDownY.TabIndex = 1;
			// 
			// numericUpDownX
			// 
			this.numericUpDownX.Location = new System.Drawing.Point(18, 67);
			this.numericUpDownX.Name = "numericUpDownX";
			this.numericUpDownX.Size = new System.Drawing.Size(62, 21);
			this.numericUpDownX.TabIndex = 1;
			// 
			// labelX4
			// 
			this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX4.Location = new System.Drawing.Point(3, 163);
			this.labelX4.Name = "labelX4";
			this.labelX4.Size = new System.Drawing.Size(56, 15);
			this.labelX4.TabIndex = 0;
			this.labelX4.Text = "高：";
			// 
			// labelX3
			// 
			this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX3.Location = new System.Drawing.Point(0, 128);
			this.labelX3.Name = "labelX3";
			this.labelX3.Size = new System.Drawing.Size(56, 15);
			this.labelX3.TabIndex = 0;
			this.labelX3.Text = "宽：";
			// 
			// labelX2
			// 
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Location = new System.Drawing.Point(3, 88);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(32, 15);
			this.labelX2.TabIndex = 0;
			this.labelX2.Text = "Y：";
			// 
			// labelX1
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(3, 50);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(32, 15);
			this.labelX1.TabIndex = 0;
			this.labelX1.Text = "X：";
			// 
			// page_backItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.attribute_Panel);
			this.Name = "page_backItem";
			this.Size = new System.Drawing.Size(1273, 234);
			this.attribute_Panel.ResumeLayout(false);
			this.panelEx1.ResumeLayout(false);
			this.panelEx4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabControlPanel1.ResumeLayout(false);
			this.richview_panel.ResumeLayout(false);
			this.Font_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textBoxLineSpace)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
			this.style_panel.ResumeLayout(false);
			this.tabControlPanel3.ResumeLayout(false);
			this.groupPanel4.ResumeLayout(false);
			this.panelEx3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.groupPanel3.ResumeLayout(false);
			this.tabControlPanel2.ResumeLayout(false);
			this.groupPanel2.ResumeLayout(false);
			this.panelEx2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupPanel1.ResumeLayout(false);
			this.groupPanel5.ResumeLayout(false);
			this.imagelist_panel.ResumeLayout(false);
			this.tools_panel.ResumeLayout(false);
			this.list_panel.ResumeLayout(false);
			this.Pos_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
			this.ResumeLayout(false);

        }
    }
}
