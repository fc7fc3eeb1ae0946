/*
 * Declares the fields of the main editing window, which is a partial class. The fields cover the
 * DotNetBar panels, the tree view, the tab pages for each item kind, the toolbars, the menu bar
 * and the context menus. The class also holds the editing state and a clipboard object. Static
 * fields expose the control-card, Wi-Fi, language-table, text-menu and animation objects so other
 * dialogs can reach them without a Form1 reference. Dispose releases the component container and
 * then the Form base. Nothing in these declarations sets up those objects, so they stay null until
 * something else assigns them.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.ScrollBar;
using LED.Properties;
using LEDEntity;
using LEDTools;
using LEDTypes;
using Yeylol.UsbEject;
using Microsoft.Win32;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Timers;
using System.ComponentModel;

namespace LED
{
    public partial class Form1 : Form, ILanguage, IReceiveObj
    {
        /// <summary>
        /// Container for non-control components such as the image list and the context menus.
        /// Dispose releases it and everything it holds when the form is disposed, so it is the only
        /// owner those components need.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Root layout panel. The other PanelEx fields below are declared separately and take their
        /// nesting and docking from code outside these declarations.
        /// </summary>
        private PanelEx main_panelEx;
        private PanelEx Center_panelEx;
        private PanelEx preview_panelEx;
        private NavigationPane navigationPane1;
        private NavigationPanePanel navigationPanePanel1;
        private TreeView treeView1;
        private ButtonItem buttonItem1;
        private PanelEx attribute_panelEx;
        private PanelEx Tools_panelEx;
        private ExpandableSplitter expandableSplitter1;
        private PanelEx picture_panelEx;
        private PanelEx preview_tools_panelEx1;
        /// <summary>
        /// DotNetBar tab control. Each numbered TabControlPanel and TabItem is declared beside a
        /// page user control (Page_Screen, Page_Item, Page_SubTitle and so on), one per editable
        /// item kind. Keep the numbering in step if a page is added.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabControlPanel tabControlPanel5;
        private TabItem tabItem5;
        private TabControlPanel tabControlPanel4;
        private Page_Richview page_Richview;
        private TabItem tabItem4;
        private TabControlPanel tabControlPanel3;
        private Page_SubTitle page_SubTitle;
        private TabItem tabItem3;
        private TabControlPanel tabControlPanel2;
        private Page_Item page_Item1;
        private TabItem tabItem2;
        private TabControlPanel tabControlPanel1;
        private Page_Screen page_Screen1;
        private TabItem tabItem1;
        private TabControlPanel tabControlPanel6;
        private TabItem tabItem6;
        private Page_DateTime page_DateTime1;
        private TabControlPanel tabControlPanel7;
        private TabItem tabItem7;
        private page_Dial page_Dial1;
        private page_Canlender page_Canlender1;
        private TabControlPanel tabControlPanel8;
        private TabItem tabItem8;
        private page_countTime page_countTime1;
        private TabControlPanel tabControlPanel9;
        private TabItem tabItem9;
        private TabControlPanel tabControlPanel10;
        private TabItem tabItem10;
        private page_staticTxt page_staticTxt1;
        private TabControlPanel tabControlPanel11;
        private page_backItem page_backItem1;
        private TabItem tabItem11;
        private page_Humiture page_Humiture1;
        /// <summary>
        /// Image list held by the components container, so it is released together with the menus
        /// in Dispose.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private TabControlPanel tabControlPanel12;
        private Page_Movie page_Movie1;
        private TabItem tabItem12;
        private TabControlPanel tabControlPanel13;
        private page_DownTime page_DownTime1;
        private TabItem tabItem13;
        /// <summary>
        /// Context menus for the program, screen and partition levels are kept as separate
        /// ContextMenuStrip instances. Each carries its own copies of the delete, copy, cut and
        /// paste items, which is why those item names repeat with suffixes 1 and 2.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripProgram;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 复制ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 剪切ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 粘贴ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripScreen;
        private System.Windows.Forms.ToolStripMenuItem 配置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加节目ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPartition;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem 复制ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 剪切ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 粘贴ToolStripMenuItem1;
        /// <summary>
        /// DotNetBar style manager for the window's visual style.
        /// </summary>
        private StyleManager styleManager1;
        private Negavator negavator1;

         

        /// <summary>
        /// Alignment, sizing, delete and preview toolbar. Its ButtonItem fields mirror several
        /// entries of the menu bar below.
        /// </summary>
        private Bar bar2;
        private ButtonItem toolStripButtonAlignLeft;
        private ButtonItem toolStripButtonAlignRight;
        private ButtonItem toolStripButtonAlignTop;
        private ButtonItem toolStripButtonAlignBottom;
        private ButtonItem toolStripButtonMaxWidth;
        private ButtonItem toolStripButtonMaxHeight;
        private ButtonItem toolStripButtonMaxSize;
        private ButtonItem toolStripButtonDel;
        private ButtonItem toolStripButtonPreview;
        private ButtonItem toolStripButtonStopPreview;

        /// <summary>
        /// Toolbar with one ButtonItem per object type that can be added, plus screen config,
        /// delete, U-flash save and send.
        /// </summary>
        private Bar bar1;
        private ButtonItem buttonItemAddProgram;
        private ButtonItem buttonItemAddBkImage;
        private ButtonItem buttonItemAddSubtitle;
        private ButtonItem buttonItemAddImgText;
        private ButtonItem buttonItemAddTime;
        private ButtonItem buttonItemAddDial;
        private ButtonItem buttonItemAddLunar;
        private ButtonItem buttonItemAddStaticText;
        private ButtonItem buttonItemAddAnimation;
        private ButtonItem buttonItemAddCountingUp;
        private ButtonItem buttonItemAddCountingDown;
        private ButtonItem buttonItemAddHumiture;
        private ButtonItem buttonItemScreenConfig;
        private ButtonItem buttonItemDelete;
        private ButtonItem buttonItemSaveToUflash;
        private ButtonItem buttonItemSend;
        /// <summary>
        /// Menu bar whose top-level ButtonItems (File, Edit, AddObjs, Config, Advance, Language,
        /// Help) hold the sub-items declared after them. Many of these duplicate a toolbar button,
        /// so a change to one action may need both entries updated.
        /// </summary>
        private Bar bar5;
        private ButtonItem ToolStripMenuItemFile;
        private ButtonItem ToolStripMenuItemEdit;
        private ButtonItem ToolStripMenuItemAddObjs;
        private ButtonItem ToolStripMenuItemConfig;
        private ButtonItem ToolStripMenuItemAdvance;
        private ButtonItem ToolStripMenuItemLanguage;
        private ButtonItem ToolStripMenuItemHelp;
        private ButtonItem ToolStripMenuItemNewProj;
        private ButtonItem ToolStripMenuItemOpenProj;
        private ButtonItem ToolStripMenuItemSaveProj;
        private ButtonItem ToolStripMenuItemSaveAs;
        private ButtonItem ToolStripMenuItemQuit;
        private ButtonItem ToolStripMenuItemCut;
        private ButtonItem ToolStripMenuItemCopy;
        private ButtonItem ToolStripMenuItemPaste;
        private ButtonItem ToolStripMenuItemDel;
        private ButtonItem ToolStripMenuItemAlignLeft;
        private ButtonItem ToolStripMenuItemAlignRight;
        private ButtonItem ToolStripMenuItemAlignTop;
        private ButtonItem ToolStripMenuItemAlignBottom;
        private ButtonItem ToolStripMenuItemAddProgram;
        private ButtonItem ToolStripMenuItemAddBackground;
        private ButtonItem ToolStripMenuItemAddSubtitle;
        private ButtonItem ToolStripMenuItemAddImgTxt;
        private ButtonItem ToolStripMenuItemAddAnimation;
        private ButtonItem ToolStripMenuItemAddDatetime;
        private ButtonItem ToolStripMenuItemAddDial;
        private ButtonItem ToolStripMenuItemAddLunar;
        private ButtonItem ToolStripMenuItemAddCountingUp;
        private ButtonItem ToolStripMenuItemAddCountingDown;
        private ButtonItem ToolStripMenuItemAddStaticTxt;
        private ButtonItem ToolStripMenuItemAddHumiture;
        private ButtonItem ToolStripMenuItemSend;
        private ButtonItem UToolStripMenuItemSaveToUFlash;
        private ButtonItem ToolStripMenuItemLignOnScrn;
        private ButtonItem ToolStripMenuItemLightOffScrn;
        private ButtonItem ToolStripMenuItemLigntSwitch;
        private ButtonItem ToolStripMenuItemTimeAdjust;
        private ButtonItem ToolStripMenuItemMacCfg;
        private ButtonItem ToolStripMenuItemTimingPower;
        private ButtonItem ToolStripMenuItemBrightnessCtrl;
        private ButtonItem ToolStripMenuItemAuto;
        /// <summary>
        /// Language menu entries, declared here and further down with Russian, German, Korean and
        /// Spain, so a new language needs a field in both places or in one consistent spot.
        /// </summary>
        private ButtonItem ToolStripMenuItemSimplifiedChinese;
        private ButtonItem ToolStripMenuItemTraditionalChinese;
        private ButtonItem ToolStripMenuItemEnglish;
        private ButtonItem ToolStripMenuItemUserGuide;
        private ButtonItem ToolStripMenuItemTips;
        private ButtonItem ToolStripMenuItemExceptionRecovery;
        private ButtonItem ToolStripMenuItemHardwareUpgring;
        private ButtonItem toolStripMenuItem18;
        private ButtonItem ToolStripMenuItem1About;
        /// <summary>
        /// Zoom buttons for the editing area.
        /// </summary>
        private ButtonItem buttonItemZoomIn;
        private ButtonItem buttonItemZoomOut;
        /// <summary>
        /// Frame panel with its own horizontal and vertical DotNetBar scroll bars.
        /// </summary>
        private PanelEx panelExFrame;
        private HScrollBarAdv hScrollBarAdv1;
        private DevComponents.DotNetBar.VScrollBarAdv vScrollBarAdv1;
        /// <summary>
        /// Context menu with copy, cut, paste, select-all and right-to-left items, matching the
        /// entries the RtfMenu field describes.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCopy;
        private System.Windows.Forms.ToolStripMenuItem 复制ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 剪切ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 粘贴ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 全选ToolStripMenuItem;
        private ButtonItem ToolStripMenuItemRussian;
        private ButtonItem ToolStripMenuItemGerman;
        private ButtonItem ToolStripMenuItemKorean;
        private ButtonItem ToolStripMenuItemSpain;
        private System.Windows.Forms.ToolStripMenuItem 从右到左ToolStripMenuItem;
        #region 界面的成员
        /// <summary>
        /// Project currently being edited. It starts null until a project is created or opened.
        /// </summary>
        private Project project;
        /// <summary>
        /// Array of effect descriptors of type LEDTypes.S_Effects. It is null until assigned.
        /// </summary>
        LEDTypes.S_Effects[] effectAll;       
        /// <summary>
        /// Tree node remembered from an earlier selection so later code can compare it with or
        /// return to the previous choice. It is null before any selection.
        /// </summary>
        private TreeNode lastSelectNode;       
        /// <summary>
        /// Instance flag that starts false.
        /// </summary>
        private bool bkEventFlag = false;

        #endregion

        #region 剪切板
        /// <summary>
        /// Created together with the form, so clipboard operations never meet a null clipboard
        /// object even before the first copy or cut.
        /// </summary>
        S_Clipbord clipbord = new S_Clipbord(); 
	    #endregion

        #region 全局对象
        /// <summary>
        /// 控制卡功能（V5/V6），由Init创建；Wi-Fi、定时开关屏等对话框经它与控制卡通讯
        /// </summary>
        public static VELREVEL.CardFunctions.CardFunctions CF;
        /// <summary>
        /// 无线网络管理，由Init创建
        /// </summary>
        public static VELREVEL.Wifi.WifiManager WifiMgr;
        /// <summary>
        /// 代码中使用的多语言文字表（程序目录下的MultiLanguage.xml），LanguageLabel随界面语言切换
        /// </summary>
        public static QuaraTro.LanguageXml MultiLanguage;
        /// <summary>
        /// 文本框的右键菜单（复制、剪切、粘贴、全选、从右到左）
        /// </summary>
        public static System.Windows.Forms.ContextMenuStrip RtfMenu;
        /// <summary>
        /// 动画特效目录（背景特效编辑用）
        /// </summary>
        public static AnimationEffect.SwfMovieManager SwfMovieMgr;

        /// <summary>
        /// 取MultiLanguage.xml中Strings下label的当前语言文字
        /// </summary>
        public static string GetXmlString(string label)
        {
            // Forwards straight to the shared LanguageXml instance and adds no caching or
            // fallback. The returned text therefore follows whatever language the table currently
            // holds, and calling this before MultiLanguage is assigned fails.
            return MultiLanguage.GetString(label);
        }
        #endregion
        /// <summary>
        /// Standard WinForms dispose pattern. The disposing flag is true from an explicit Dispose
        /// call and false from a finalizer, and only in the first case are managed components
        /// released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose designer never created the container. In that
            // case there is nothing of its own to release and only the base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always reached, so the Form's window handle and child controls are released even
            // when there is no component container.
            base.Dispose(disposing);
        }
    }
}
