/*
 * Sets up the main LED editor window: the constructor builds the designer controls and picks the
 * icon, and Init, run afterwards, registers global callbacks on Tools, prepares the working
 * folders, then restores the last saved project or falls back to a default project in the OS
 * language. Every property page gets the same event flag from eventSwitch and has its border combo
 * boxes filled with bitmaps sorted by height. Language switching fans out from ChangeLanguage to
 * menus, toolbars, pages and each tree node's tag; effect lists come from effectAll, which
 * InitEffectStructArrays builds from the language XML. The menu handlers check the selected screen
 * or a password, then open modal dialogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LED.Properties;
using LEDEntity;
using LEDTools;

using System.Xml;
using LEDTypes;
using System.Drawing;
using System.Diagnostics;
using DevComponents.DotNetBar.Controls;
using PlayType = VELREVEL.Common.Effect;


namespace LED
{
    public partial class Form1 : Form,ILanguage,IReceiveObj
    {
        /// <summary>
        /// InitializeComponent must run first because it creates contextMenuStripCopy, which is
        /// handed to RtfMenu here and later bound to several pages.
        /// </summary>
        public Form1( )
        { 
            InitializeComponent();
            RtfMenu = contextMenuStripCopy;

            // Only LoadWlpIcon is called here, so the window icon is set only in builds where the
            // WLP symbol is defined; otherwise the designer icon stays.
            LoadWlpIcon( );
        }

        /// <summary>
        /// Because of the Conditional attribute, the compiler drops every call to these Load*Icon
        /// methods unless the named symbol is defined for the calling code. This makes the icon a
        /// build-time choice; if several were called and compiled in, the last call would win.
        /// </summary>
        [Conditional( "ZLSD" )]
        private void LoadZLSDIcon( )
        {
            Icon = Resources.ZLSDIcon;
        }

        [Conditional( "WLP" )]
        private void LoadWlpIcon( )
        {
            Icon = Resources.WLPIcon;
        }

        [Conditional( "LC" )]
        private void LoadLCIcon( )
        {
            Icon = Resources.LCIcon;
        }

        [Conditional( "XL" )]
        private void LoadXLIcon( )
        {
            Icon = Resources.XLIcon;
        }

        [Conditional( "BL" )]
        private void LoadBLIcon( )
        {
            Icon = Resources.BLIcon;
        }


        /// <summary>
        /// Holds the single EventEnabledFlag that Init creates. Each Init*Page method passes
        /// eventSwitch.eventFlag to its page, so the flag must exist before InitPages and
        /// InitDialPage run.
        /// </summary>
        private EventSwitch eventSwitch = new EventSwitch( );

        /// <summary>
        /// 进入界面初始化函数
        /// </summary>
        private void Init( )
        {
            // The steps below must stay in this order: Tools and MultiLanguage have to be ready
            // before ChangeLanguage reads them, and the project must exist before LoadLastSaveInfo
            // is called on it.
            InitLanguageMenuItemTag();

            // 交给各部分的全局对象与回调
            Tools.Init( );
            // The language file is read from the application folder, not the working directory.
            // ChangeLanguage later sets its LanguageLabel, so this object must exist before any
            // page is localized.
            MultiLanguage = new QuaraTro.LanguageXml( Application.StartupPath + "\\MultiLanguage.xml" );
            // These assignments give the Tools helpers the form's message lookup and the MainTools
            // card checks, so code that only sees Tools can reach them.
            Tools.GetMsgFunc = GetXmlString;
            Tools.IsNetWorkCard = MainTools.IsNetWorkCard;
            Tools.GetCfgV5Len = MainTools.GetCfgV5Len;
            CF = new VELREVEL.CardFunctions.CardFunctions( );
            WifiMgr = new VELREVEL.Wifi.WifiManager( );
            ListenForUpdate( );

            // Created before InitPages, because each page receives this value through
            // eventSwitch.eventFlag during its initialisation.
            eventSwitch.eventFlag = new LEDEntity.EventEnabledFlag( );

            // Runs before the project is loaded, because it copies the default project file and
            // empties the temp folder that the project code uses.
            InitDirs( );

            project = new Project( );

            treeView1.AfterSelect += new TreeViewEventHandler( treeView1_AfterSelect );
            picture_panelEx.ClientSizeChanged += new EventHandler( picture_panelEx_ClientSizeChanged );

            // The saved project is restored only when LoadLastSaveInfo reports success and the
            // remembered file still exists; any other case takes the default-project path below.
            bool ret = project.LoadLastSaveInfo( );

            if ( ret && File.Exists( project.LastSavePath ) )
            {
                try
                {
                    // Restore order: unpack the file, switch the language manager to the saved
                    // language, build the pages and dial page, localize, then run AfterDeserialize
                    // and refresh the tree node texts.
                    UnpackProject( project.LastSavePath );

                    project.LanguageMgr.ChangeToLanguage( project.LangCode );

                    InitPages( );

                    InitDialPage( );

                    ChangeLanguage( );

                    AfterDeserialize( );

                    ChangeTreeNodesTextLanguage();
                }
                catch ( System.Exception )
                {
                    // Any exception during the restore is caught here. Every screen tag already in
                    // the tree is disposed, from the last node to the first, before the default
                    // project replaces it.
                    for ( int i = treeView1.Nodes.Count - 1; i >= 0; i-- )
                    {
                        ( treeView1.Nodes[i].Tag as LedScreen ).Dispose( );
                    }

                    // Clearing the remembered path means a project that failed to load is not
                    // tried again on the next start.
                    project.EmptyLastSavePath( );

                    project.LangCode = Tools.GetOsLanguage( );

                    project.LanguageMgr.ChangeToLanguage( project.LangCode );

                    InitPages( );

                    InitDialPage( );

                    ChangeLanguage( );

                    AddDefaultProject( );
                }
            }
            else
            {
                // No saved project, or its file is gone: same fallback as the catch branch, minus
                // the disposal, with the OS language and the default project.
                project.EmptyLastSavePath( );

                project.LangCode = Tools.GetOsLanguage( );

                project.LanguageMgr.ChangeToLanguage( project.LangCode );

                InitPages( );

                InitDialPage( );

                ChangeLanguage( );

                AddDefaultProject( );
            }

            // Expanded before selecting so the program and partition nodes are visible.
            treeView1.ExpandAll( );

            if ( treeView1.Nodes.Count > 0 )
            {
                // The first screen is selected, then the last one, so the last screen ends up
                // selected; with a single screen both lines pick the same node.
                treeView1.SelectedNode = treeView1.Nodes[0];

                treeView1.SelectedNode = treeView1.Nodes[treeView1.Nodes.Count - 1];
            }
        }

        /// <summary>
        /// Creates the config, project and temp folders when they are missing. If there is no
        /// default project yet, dft.pj is copied from the application folder; File.Copy throws if
        /// that source file is absent, and nothing here catches it.
        /// </summary>
        private void InitDirs( )
        {
            if ( !Directory.Exists( Tools.GetConfigFileDir( ) ) )
            {
                Directory.CreateDirectory( Tools.GetConfigFileDir( ) );
            }

            if ( !File.Exists( Project.GetDefaultProjectPath( ) ) )
            {
                File.Copy( Application.StartupPath + "\\dft.pj", Project.GetDefaultProjectPath( ) );
            }

            if ( !Directory.Exists( Tools.GetProjectDir( ) ) )
            {
                Directory.CreateDirectory( Tools.GetProjectDir( ) );
            }

            if ( !Directory.Exists( Tools.GetTempDir( ) ) )
            {
                Directory.CreateDirectory( Tools.GetTempDir( ) );
            }
            else
            {
                // An existing temp folder is emptied of its top-level files only; subfolders stay.
                // An exception from File.Delete, for example on a locked file, propagates out of
                // Init.
                string[] files = Directory.GetFiles( Tools.GetTempDir( ) );
                foreach ( string file in files )
                {
                    File.Delete( file );
                }
            }
        }

        #region 实现ILanguage接口

        /// <summary>
        /// 切换所有控件语言
        /// </summary>
        public void ChangeLanguage( )
        {
            // MultiLanguage.xml 只有中文、英文、俄文三种文字
            MultiLanguage.LanguageLabel = project.LangCode == LanguageCode.Chinese || project.LangCode == LanguageCode.ChineseT ? "Chinese"
                                        : project.LangCode == LanguageCode.Russian ? "Russian" : "English";

            // Rebuilds the tree font for the current language but keeps its size. The label chosen
            // above maps both Chinese codes to Chinese, Russian to Russian and every other code to
            // English, so a ChineseT project reads Chinese texts.
            treeView1.Font = Tools.GetControlFontByLanguage( treeView1.Font.Size );

            // Localizes menus, toolbars and the navigator, then the tree node tags, the pages and
            // the context menu; the caption is updated last.
            ChangeMenuLanguage( );
            ChangeRtfMenuLanguage( );
            ChangeToolBarLanguage( );
            ChangeAlignToolBarLanguage( );
            negavator1.ChangeLanguage( );

            ChangeTreeNodesTextLanguage( );

            ChangePagesLanguage( );

            ChangeContextMenuLanguage( );

            #region 主窗口，TreeView控件中根节点的切换

            // Reads the root button text from Form1/TreeView/ScreenList in Tools.xmlLang. If any
            // of those elements is missing, the XmlNode lookup returns null and reading InnerText
            // throws.
            buttonItem1.Text = Tools.xmlLang.SelectSingleNode( "descendant::Form1" )["TreeView"]["ScreenList"].InnerText;
            #endregion

            // Runs after everything else so the window caption also uses the language just chosen.
            UpdateCaption( );
        }

        public void ReceiveObj( object obj )
        {
            // The object is passed straight to UpdateNavigation, which casts it to IBmpNavigation,
            // so callers must send an object that implements that interface or the cast throws.
            UpdateNavigation( obj );
        }

        #endregion

        /// <summary>
        /// 更新参数值在控件中
        /// </summary>
        public void UpdateObjParamToControls( )
        {

        }

        #region 更新舞台颜色
        public void ChangeColor( )
        {
        }
        #endregion


        /// <summary>
        /// Resets the project to the OS language through the same three steps as Init's fallback
        /// path, but keeps the current pages and project content.
        /// </summary>
        private void AutoLanguage( )
        {
            project.LangCode = Tools.GetOsLanguage( );
            project.LanguageMgr.ChangeToLanguage( project.LangCode );
            ChangeLanguage( );
        }

        /// <summary>
        /// Visits exactly three tree levels (screens, their programs, and those programs'
        /// partitions) and localizes each node's tag. Every tag on these levels must implement
        /// ILanguage; the as cast yields null otherwise and the call throws. Nodes below the third
        /// level are not visited.
        /// </summary>
        private void ChangeTreeNodesTextLanguage( )
        {
            ILanguage pLangItf = null;
            for ( int i = 0; i < treeView1.Nodes.Count; i++ )
            {
                pLangItf = treeView1.Nodes[i].Tag as ILanguage;
                pLangItf.ChangeLanguage( );

                for ( int j = 0; j < treeView1.Nodes[i].Nodes.Count; j++ )
                {
                    pLangItf = treeView1.Nodes[i].Nodes[j].Tag as ILanguage;
                    pLangItf.ChangeLanguage( );

                    for ( int k = 0; k < treeView1.Nodes[i].Nodes[j].Nodes.Count; k++ )
                    {
                        pLangItf = treeView1.Nodes[i].Nodes[j].Nodes[k].Tag as ILanguage;
                        pLangItf.ChangeLanguage( );
                    }
                }
            }
        }
        #region 根据左右上下参数，更改相应文本框中的参数值

        /// <summary>
        /// These wrappers each forward a new x, y, width and height to the text boxes of one page,
        /// so a caller only needs the form, not the page.
        /// </summary>
        private void UpdateSubtitlePosAndSizeToTextBox( int x, int y, int width, int height )
        {
            page_SubTitle.UpdateSubtitlePosAndSizeToTextBox( x, y, width, height );
        }

        private void UpdateImgTxtPosAndSizeToTextBox( int x, int y, int width, int height )
        {
            page_Richview.UpdateImgTxtPosAndSizeToTextBox( x, y, width, height );
        }

        private void UpdateDateTimePosAndSizeToTextbox( int x, int y, int width, int height )
        {
            page_DateTime1.UpdateDateTimePosAndSizeToTextBox( x, y, width, height );
        }

        private void UpdateDialPosAndSizeToTextbox( int x, int y, int width, int height )
        {
            page_Dial1.UpdateDialPosAndSizeToTextBox( x, y, width, height );
        }

        private void UpdateLunarPosAndSizeToTextbox( int x, int y, int width, int height )
        {
            page_Canlender1.UpdateLunarPosAndSizeToTextBox( x, y, width, height );
        }

        private void UpdateStaticTextPosAndSizeToTextbox( int x, int y, int width, int height )
        {
            page_staticTxt1.UpdateStaticTxtPosAndSizeToTextBox( x, y, width, height );
        }

        private void UpdateAnimationPosAndSizeToTextbox( int x, int y, int width, int height )
        {
            page_Movie1.UpdateAnimationPosAndSizeToTextBox( x, y, width, height );
        }

        private void UpdateCountingUpPosAndSizeToTextbox( int x, int y, int width, int height )
        {
            page_countTime1.UpdateCountingUpPosAndSizeToTextBox( x, y, width, height );
        }

        private void UpdateCountingDownPosAndSizeToTextbox( int x, int y, int width, int height )
        {
            page_DownTime1.UpdateCountingDownPosAndSizeToTextBox( x, y, width, height );
        }

        private void UpdateHumiturePosAndSizeToTextbox( int x, int y, int width, int height )
        {
            page_Humiture1.UpdateHumiturePosAndSizeToTextBox( x, y, width, height );
        }

        private void UpdateBackgroundPosAndSizeToTextbox( int x, int y, int width, int height )
        {
            page_backItem1.UpdateBackgroundPosAndSizeToTextBox( x, y, width, height );
        }
        #endregion 根据左右上下参数，更改相应文本框中的参数值

        #region 更新边框ComboBox

        /// <summary>
        /// 根据边框BMP目录更新边框下拉列表框控件
        /// </summary>
        /// <param name="borderBmpPath">边框BMP目录</param>
        /// <param name="box">边框下拉列表框控件</param>
        private void UpdateBorderComboBox( string borderBmpPath, BmpComboBox box )
        {
            // Fills a border combo box with every .bmp in a folder. The paths passed in are
            // relative, so they resolve against the current working directory. If the folder
            // cannot be listed, a message box shows the error and the box keeps its old items; an
            // empty folder also leaves it unchanged.
            try
            {
                string[] bmpFileNames = null;
                try
                {
                    bmpFileNames = Directory.GetFiles( borderBmpPath, "*.bmp" );
                }
                catch ( Exception ex )
                {
                    MessageBox.Show( ex.Message );
                }

                if ( bmpFileNames != null && bmpFileNames.Length != 0 )
                {
                    // Items are cleared only once at least one file was found. If loading a bitmap
                    // then fails, the outer catch writes the message to the console and the box
                    // can be left with fewer items or none.
                    box.Items.Clear( );

                    List<Bitmap> bmpList = new List<Bitmap>( );
                    foreach ( string strBmpFile in bmpFileNames )
                    {
                        // 完整路径：Mono 的 GDI+ 按原样打开文件名，认不得 .\bmp\ 这样的相对路径
                        Bitmap bmp = new Bitmap( Path.GetFullPath( strBmpFile ) );
                        // Bitmaps stay open as combo items, because the box displays them
                        // directly.
                        bmpList.Add( bmp );
                    }

                    // Sorted by ascending height, so selecting index 0 picks the thinnest border:
                    // heights 3, 1, 2 become 1, 2, 3 and the 1-pixel bitmap is selected.
                    bmpList.Sort( CompareBmpByHeight );

                    foreach ( Bitmap bmp in bmpList )
                    {
                        box.Items.Add( bmp );
                    }

                    box.SelectedIndex = 0;
                }
            }
            catch ( System.Exception ex )
            {
                System.Console.WriteLine( ex.Message );
            }
        }

        /// <summary>
        /// Comparison used by List.Sort: a null sorts before any bitmap, two nulls are equal, and
        /// otherwise height decides; heights 8 and 16 give a negative result, putting the 8-pixel
        /// bitmap first.
        /// </summary>
        private static int CompareBmpByHeight( Bitmap bmp1, Bitmap bmp2 )
        {
            if ( bmp1 == null )
            {
                if ( bmp2 == null )
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }

            if ( bmp2 == null )
            {
                return 1;
            }

            return bmp1.Height.CompareTo( bmp2.Height );
        }

        #endregion

        /// <summary>
        /// 根据前景特技的情况，更新提示窗帘字符串
        /// </summary>
        /// <param name="effectBox"></param>
        /// <param name="clearTypeBox"></param>
        private void UpdateClearTypeComboBox( ComboBoxEx effectBox, ComboBoxEx clearTypeBox )
        {
            // Does nothing when no effect is selected (index -1). Otherwise it replaces the
            // clear-type list with the selected effect's clearTypes, so the effect box must hold
            // S_Effects items, as InitEffectComboBox fills it. No selection is made in the
            // clear-type box.
            int index = effectBox.SelectedIndex;
            if ( index >= 0 )
            {
                clearTypeBox.Items.Clear( );

                LEDTypes.S_Effects e = (LEDTypes.S_Effects)effectBox.Items[index];

                foreach ( string s in e.clearTypes )
                {
                    clearTypeBox.Items.Add( s );
                }
            }
        }

        #region 页面语言切换

        /// <summary>
        /// Every page except the dial page is localized here, in a fixed order; the dial page is
        /// handled elsewhere.
        /// </summary>
        private void ChangePagesLanguage( )
        {
            page_Screen1.ChangeLanguage( );

            page_Item1.ChangeLanguage( );

            page_SubTitle.ChangeLanguage( );

            page_Richview.ChangeLanguage( );

            page_DateTime1.ChangeLanguage( );

            page_Dial1.ChangeLanguage( );

            page_Canlender1.ChangeLanguage();

            page_staticTxt1.ChangeLanguage();

            page_countTime1.ChangeLanguage();

            page_DownTime1.ChangeLanguage();

            page_Movie1.ChangeLanguage( );

            page_Humiture1.ChangeLanguage();

            page_backItem1.ChangeLanguage( );
        }

        private void ChangeImgtxtPageLanguage( XmlDocument xmlLang )
        {
            // Each box is refilled and then given back its previous index, with -1 turned into 0.
            // The refilled list must have more items than that index; setting an index past the
            // end, or 0 on an empty list, throws.
            int txtEffInx = page_Richview.CboEffect.SelectedIndex;
            InitEffectComboBox( null, page_Richview.CboEffect );
            if ( txtEffInx < 0 )
            {
                txtEffInx = 0;
            }
            page_Richview.CboEffect.SelectedIndex = txtEffInx;

            int txtEffSpdIdx = page_Richview.CboEffectSpeed.SelectedIndex;
            // Effect speed names come from the language XML that is passed in, so the list text
            // follows the new language.
            InitEffectSpeedComboBox( xmlLang, page_Richview.CboEffectSpeed );
            if ( txtEffSpdIdx < 0 )
            {
                txtEffSpdIdx = 0;
            }
            page_Richview.CboEffectSpeed.SelectedIndex = txtEffSpdIdx;

            int txtClrTypeIdx = page_Richview.CboClearType.SelectedIndex;
            // Must run after the effect selection is restored, because the clear-type list is
            // built from whichever effect is selected at that moment.
            UpdateClearTypeComboBox( page_Richview.CboEffect, page_Richview.CboClearType );
            if ( txtClrTypeIdx < 0 )
            {
                txtClrTypeIdx = 0;
            }
            page_Richview.CboClearType.SelectedIndex = txtClrTypeIdx;
        }

        private void ChangeSubtitlePageLanguage( XmlDocument xmlLang )
        {
            // Same restore pattern as the image-text page, applied to the subtitle page's effect,
            // speed and clear-type boxes.
            int subTitleEffIdx = page_SubTitle.CboEffect.SelectedIndex;
            InitEffectComboBox( null, page_SubTitle.CboEffect );
            if ( subTitleEffIdx < 0 )
            {
                subTitleEffIdx = 0;
            }
            page_SubTitle.CboEffect.SelectedIndex = subTitleEffIdx;

            int txtEffSpdIdx = page_SubTitle.CboEffectSpeed.SelectedIndex;
            InitEffectSpeedComboBox( xmlLang, page_SubTitle.CboEffectSpeed );
            if ( txtEffSpdIdx < 0 )
            {
                txtEffSpdIdx = 0;
            }
            page_SubTitle.CboEffectSpeed.SelectedIndex = txtEffSpdIdx;

            int txtClrTypeIdx = page_SubTitle.CboClearType.SelectedIndex;
            UpdateClearTypeComboBox( page_SubTitle.CboEffect, page_SubTitle.CboClearType );
            if ( txtClrTypeIdx < 0 )
            {
                txtClrTypeIdx = 0;
            }
            page_SubTitle.CboClearType.SelectedIndex = txtClrTypeIdx;
        }

        #endregion 页面语言切换

        #region 更新导航栏

        public void UpdateNavigation( object sender )
        {
            // A navigable source replaces the navigator's data; otherwise the navigator is
            // emptied. The first assignment of null means the navigator sees a change even when
            // the same object is passed again.
            IBmpNavigation navigation = (IBmpNavigation)sender;
            if ( navigation.Navigationable )
            {
                negavator1.DataSource = null;
                negavator1.DataSource = navigation;
            }
            else
            {
                negavator1.DataSource = null;
            }
        }

        #endregion 更新导航栏

        /// <summary>
        /// 帧动画改变时，对显示区域的刷新
        /// </summary>
        private void BmpsFrameChanged( )
        {
            // Only a selected partition is redrawn; when a screen or program node is selected, or
            // nothing is selected, nothing happens.
            if ( treeView1.SelectedNode != null )
            {
                Partition p = treeView1.SelectedNode.Tag as Partition;

                if ( p != null )
                {
                    p.Redraw( );
                }
            }
        }

        #region 窗口初始化---------将所有的窗口都进行一次初始化

        /// <summary>
        /// Builds every property page once, with the dial page handled by a separate call in Init.
        /// Each page receives eventSwitch.eventFlag before its own control setup runs.
        /// </summary>
        private void InitPages( )
        {
            #region 页面1:节目

            InitProgramPage( );

            #endregion

            #region 页面10:字幕

            InitSubtitlePage( );

            #endregion

            #region 页面11:图文

            InitImgTxtPage( );

            #endregion

            #region 页面2:日期和时间/日期和星期

            InitDateTimePage( );

            #endregion

            #region 页面8:动画

            InitAnimationPage( );

            #endregion

            #region 页面13:背景
            InitBackGroundPage( );
            #endregion

            #region 页面5:农历公历

            InitLunarPage( );

            #endregion

            #region 页面6:正计时

            InitCountingUpPage( );

            #endregion

            #region 页面7:倒计时

            InitCountingDownPage( );

            #endregion

            #region 页面14:静态文本

            InitStaticTextPage( );

            #endregion

            #region 页面15:温湿度

            InitHumiturePage( );

            #endregion
        }

        private void InitProgramPage( )
        {
            // The shared flag is set before InitCtrols so the page's setup can consult it. The
            // three calls below load single-colour, two-colour and full-colour borders from
            // separate folders.
            page_Item1.EventEnabled = eventSwitch.eventFlag;
            page_Item1.InitCtrols( );

            UpdateBorderComboBox( ".\\bmp\\Single", page_Item1.CboSingleColor );
            UpdateBorderComboBox( ".\\bmp\\Double", page_Item1.CboDoubleColor );
            UpdateBorderComboBox( ".\\bmp\\Seven", page_Item1.CboFullColor );
        }

        private void InitDialPage( )
        {
            page_Dial1.EventFlag = eventSwitch.eventFlag;
            page_Dial1.InitControls( );

            UpdateBorderComboBox( ".\\bmp\\Single", page_Dial1.CboSingleColor );
            UpdateBorderComboBox( ".\\bmp\\Double", page_Dial1.CboDoubleColor );
            UpdateBorderComboBox( ".\\bmp\\Seven", page_Dial1.CboFullColor );
        }

        private void InitDateTimePage( )
        {
            page_DateTime1.EventEnabled = eventSwitch.eventFlag;
            page_DateTime1.InitControls( );

            UpdateBorderComboBox( ".\\bmp\\Single", page_DateTime1.CboSingleColor );
            UpdateBorderComboBox( ".\\bmp\\Double", page_DateTime1.CboDoubleColor );
            UpdateBorderComboBox( ".\\bmp\\Seven", page_DateTime1.CboFullColor );
        }

        private void InitImgTxtPage( )
        {
            // The copy context menu is bound to the rich-text page before its controls are built,
            // and UpdateNavigation is passed as its callback for the navigator.
            page_Richview.BindMenu( contextMenuStripCopy );

            page_Richview.EventEnabled = eventSwitch.eventFlag;
            page_Richview.InitCtrols( UpdateNavigation );

            UpdateBorderComboBox( ".\\bmp\\Single", page_Richview.CboSingleColor );
            UpdateBorderComboBox( ".\\bmp\\Double", page_Richview.CboDoubleColor );
            UpdateBorderComboBox( ".\\bmp\\Seven", page_Richview.CboFullColor );
        }

        private void InitSubtitlePage( )
        {
            page_SubTitle.BindMenu( contextMenuStripCopy );

            page_SubTitle.EventEnabled = eventSwitch.eventFlag;
            page_SubTitle.InitCtrols( );

            UpdateBorderComboBox( ".\\bmp\\Single", page_SubTitle.CboSingleColor );
            UpdateBorderComboBox( ".\\bmp\\Double", page_SubTitle.CboDoubleColor );
            UpdateBorderComboBox( ".\\bmp\\Seven", page_SubTitle.CboFullColor );
        }

        private void InitAnimationPage( )
        {
            page_Movie1.EventFlag = eventSwitch.eventFlag;
            page_Movie1.InitCtrols( );

            UpdateBorderComboBox( ".\\bmp\\Single", page_Movie1.CboSingleColor );
            UpdateBorderComboBox( ".\\bmp\\Double", page_Movie1.CboDoubleColor );
            UpdateBorderComboBox( ".\\bmp\\Seven", page_Movie1.CboFullColor );
        }

        private void InitBackGroundPage( )
        {
            // The background page gets the copy menu and the navigation callback but no border
            // combo boxes.
            page_backItem1.BindMenu( contextMenuStripCopy );

            page_backItem1.EventFlag = eventSwitch.eventFlag;
            page_backItem1.InitCtrls( UpdateNavigation );
        }

        private void InitLunarPage( )
        {
            // On this page, and on the two counting pages, the border combos are filled before the
            // flag is set and InitControls runs, which is the reverse of the other pages.
            UpdateBorderComboBox( ".\\bmp\\Single", page_Canlender1.CboSingleColor );
            UpdateBorderComboBox( ".\\bmp\\Double", page_Canlender1.CboDoubleColor );
            UpdateBorderComboBox( ".\\bmp\\Seven", page_Canlender1.CboFullColor );

            page_Canlender1.EventFlag = eventSwitch.eventFlag;
            page_Canlender1.InitControls( );
        }

        private void InitCountingUpPage( )
        {
            UpdateBorderComboBox( ".\\bmp\\Single", page_countTime1.CboSingleColor );
            UpdateBorderComboBox( ".\\bmp\\Double", page_countTime1.CboDoubleColor );
            UpdateBorderComboBox( ".\\bmp\\Seven", page_countTime1.CboFullColor );

            page_countTime1.EventFlag = eventSwitch.eventFlag;
            page_countTime1.InitCtrls();
        }

        private void InitCountingDownPage( )
        {
            UpdateBorderComboBox( ".\\bmp\\Single", page_DownTime1.CboSingleColor );
            UpdateBorderComboBox( ".\\bmp\\Double", page_DownTime1.CboDoubleColor );
            UpdateBorderComboBox( ".\\bmp\\Seven", page_DownTime1.CboFullColor );

            page_DownTime1.EventFlag = eventSwitch.eventFlag;
            page_DownTime1.InitCtrls();
        }

        private void InitStaticTextPage( )
        {
            page_staticTxt1.BindMenu( contextMenuStripCopy );

            page_staticTxt1.EventFlag = eventSwitch.eventFlag;
            page_staticTxt1.InitCtrols( UpdateNavigation );

            UpdateBorderComboBox( ".\\bmp\\Single", page_staticTxt1.CboSingleColor );
            UpdateBorderComboBox( ".\\bmp\\Double", page_staticTxt1.CboDoubleColor );
            UpdateBorderComboBox( ".\\bmp\\Seven", page_staticTxt1.CboFullColor );
        }

        private void InitHumiturePage( )
        {
            page_Humiture1.EventFlag = eventSwitch.eventFlag;
            page_Humiture1.InitCtrls( );

            UpdateBorderComboBox( ".\\bmp\\Single", page_Humiture1.CboSingleColor );
            UpdateBorderComboBox( ".\\bmp\\Double", page_Humiture1.CboDoubleColor );
            UpdateBorderComboBox( ".\\bmp\\Seven", page_Humiture1.CboFullColor );
        }

        private void InitEffectComboBox( string wlpCardName, ComboBoxEx box )
        {
            // The box is always cleared. If effectAll has not been built yet it stays empty;
            // otherwise each S_Effects entry is added in array order.
            box.Items.Clear( );

            if ( this.effectAll != null )
            {
                foreach ( LEDTypes.S_Effects e in this.effectAll )
                {
                    box.Items.Add( e );
                }
            }
        }

        private void InitEffectSpeedComboBox( XmlDocument xmlLang, ComboBoxEx box )
        {
            box.Items.Clear( );
            // One item is added for each child of the EffectSpeedStr node, in document order,
            // using its inner text. If that node is missing, the lookup returns null and the loop
            // throws.
            for ( int i = 0; i < xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.EffectSpeedStr ).ChildNodes.Count; i++ )
            {
                box.Items.Add( xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.EffectSpeedStr ).ChildNodes[i].InnerText );
            }
        }

        private void InitEffectStructArrays( XmlDocument xmlLang )
        {
            // Two clear choices and five shift-out choices, with all texts read from the current
            // language XML.
            string[] clears              = new string[] 
            {
                  xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ClearType )["Clear"].InnerText
                , xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ClearType )["WithOutClear"].InnerText
            };

            string[] shiftOuts = new string[]
            {
                  xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ShiftOut )["ShiftOutAll"].InnerText
                , xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ShiftOut )["ShiftOut34"].InnerText
                , xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ShiftOut )["ShiftOut12"].InnerText
                , xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ShiftOut )["ShiftOut14"].InnerText
                , xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.ShiftOut )["WidthOutShiftOut"].InnerText
            };

            // The array order is the order of the effect combo boxes, so index 0 is Random and
            // index 6 is ContinuousLeft. ContinuousLeft carries the five shift-out choices; the
            // other eight carry the two clear choices, so UpdateClearTypeComboBox lists five or
            // two items depending on the selected effect.
            this.effectAll = new LEDTypes.S_Effects[]
            {
                new LEDTypes.S_Effects( xmlLang.SelectSingleNode( "descendant::"+XmlNodeText.EffectStr )["Random"].InnerText                                       , (int)PlayType.Random       , clears )
               ,new LEDTypes.S_Effects( xmlLang.SelectSingleNode( "descendant::"+XmlNodeText.EffectStr )["Static"].InnerText                                       , (int)PlayType.Static       , clears )
               ,new LEDTypes.S_Effects( xmlLang.SelectSingleNode( "descendant::"+XmlNodeText.EffectStr )["MoveUp"].InnerText                                       , (int)PlayType.MoveUp       , clears )
               ,new LEDTypes.S_Effects( xmlLang.SelectSingleNode( "descendant::"+XmlNodeText.EffectStr )["MoveDown"].InnerText                                     , (int)PlayType.MoveDown     , clears )
               ,new LEDTypes.S_Effects( xmlLang.SelectSingleNode( "descendant::"+XmlNodeText.EffectStr )["MoveLeft"].InnerText                                     , (int)PlayType.MoveLeft     , clears )
               ,new LEDTypes.S_Effects( xmlLang.SelectSingleNode( "descendant::"+XmlNodeText.EffectStr )["MoveRight"].InnerText                                    , (int)PlayType.MoveRight    , clears )
               ,new LEDTypes.S_Effects( xmlLang.SelectSingleNode( "descendant::"+XmlNodeText.EffectStr )["ContinuousLeft"].InnerText                                , (int)PlayType.ContinuousLeft, shiftOuts )
               ,new LEDTypes.S_Effects( xmlLang.SelectSingleNode( "descendant::"+XmlNodeText.EffectStr )["ContinuousRight"].InnerText                               , (int)PlayType.ContinuousRight, clears )
               ,new LEDTypes.S_Effects( xmlLang.SelectSingleNode( "descendant::"+XmlNodeText.EffectStr )["ContinuousUp"].InnerText                                 , (int)PlayType.ContinuousUp, clears )
            };
        }
        #endregion 窗口初始化---------将所有的窗口都进行一次初始化



        #region 关于ToolStripMenuItem1_Click

        private void 关于ToolStripMenuItem1_Click( object sender, EventArgs e )
        {
            // ChangeLanguage is called before ShowDialog so the dialog opens already localized.
            Frm_About frm = new Frm_About( );
            frm.ChangeLanguage( );
            frm.ShowDialog( );
        }
        #endregion

        #region 固件升级ToolStripMenuItem_Click  病毒库升级卡

        private void 固件升级ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // Needs a selected screen, and the password dialog must return OK before the card
            // update dialog opens for that screen.
            LedScreen screen = GetSelectedScreen( );
            if ( screen == null )
            {
                return;
            }

            Frm_PasswordInput pswFrm = new Frm_PasswordInput( );
            pswFrm.ChangeLanguage( );
            if ( DialogResult.OK == pswFrm.ShowDialog( ) )
            {
                Frm_UpdataCard frm = new Frm_UpdataCard( screen );
                frm.ChangeLanguage( );
                frm.ShowDialog( );
            }
        }
        #endregion

        #region 异常恢复

        private void ToolStripMenuItemExceptionRecovery_Click( object sender, EventArgs e )
        {
            // Quietly does nothing when no screen is selected; otherwise it opens the recovery
            // dialog for that screen.
            LedScreen screen = GetSelectedScreen( );
            if ( screen == null )
            {
                return;
            }

            Frm_ExceptionsRecovery frm = new Frm_ExceptionsRecovery( screen );
            frm.ChangeLanguage( );
            frm.ShowDialog( );
        }
        #endregion

        #region 保存数据到U盘ToolStripMenuItem_Click

        private void 保存数据到UToolStripMenuItem_Click( object sender, EventArgs e )
        {
            TreeNode screenNode = null;

            // Finds the screen node from a selection at screen, program or partition level. A null
            // selection throws here, and any other level leaves screenNode null, which makes the
            // loop below throw.
            switch ( treeView1.SelectedNode.Level )
            {
                case (int)LED.TreeNodeLevel.LevelScreen:
                    screenNode = treeView1.SelectedNode;
                    break;
                case (int)LED.TreeNodeLevel.LevelProgram:
                    screenNode = treeView1.SelectedNode.Parent;
                    break;
                case (int)LED.TreeNodeLevel.LevelPartition:
                    screenNode = treeView1.SelectedNode.Parent.Parent;
                    break;
            }

            // Each program of the screen is checked. The first program with overlapping partitions
            // stops the export without opening the dialog.
            for ( int i = 0; i < screenNode.Nodes.Count; i++ )
            {
                if ( ( screenNode.Nodes[i].Tag as LedProgram ).IsPartitionOverlapped( ) )
                {
                    return;
                }

                for ( int j = 0; j < screenNode.Nodes[i].Nodes.Count; j++ )
                {
                    if ( !( screenNode.Nodes[i].Nodes[j].Tag as Partition ).SizeValid( ) )
                    {
                        // The size message takes the screen, program and partition names as
                        // arguments 0, 1 and 2; for example screen S1, program P2, partition A3
                        // fill those slots in the localized text.
                        string msg = string.Format( Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.MessageLabel )["SizeValid"].InnerText
                                                       , screenNode.Text
                                                       , screenNode.Nodes[i].Text
                                                       , screenNode.Nodes[i].Nodes[j].Text );

                        MessageBox.Show( msg, Tools.GetSoftName( ), MessageBoxButtons.OK, MessageBoxIcon.Information );
                        return;
                    }
                }
            }

            // Reached only when no program overlaps and every partition size is valid.
            Frm_SavetoUdisk frm = new Frm_SavetoUdisk( screenNode );
            frm.ChangeLanguage( );

            frm.ShowDialog( );

        }

        #endregion 保存数据到U盘ToolStripMenuItem_Click

        #region 设置屏参ToolStripMenuItem_Click

        private void 设置屏参ToolStripMenuItem_Click( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// 获取单元格边框相关的参数
        /// </summary>
        /// <returns></returns>
        private Control[] GetProgramBorderCtrls( )
        {
            // Returns the program page's border controls in a fixed order: enable check box, the
            // three colour check boxes, the three colour combos, then play type and play speed.
            Control[] ctrls;
            ctrls = new Control[] { 
                    this.page_Item1.ChkBoxBorderEnabled,this.page_Item1.ChkBoxSingleColor
                    ,this.page_Item1.ChkBoxDoubleColor,this.page_Item1.ChkBoxFullColor
                    ,this.page_Item1.CboSingleColor    ,this.page_Item1.CboDoubleColor
                    ,this.page_Item1.CboFullColor      ,this.page_Item1.CboBorderPlayType
                    ,this.page_Item1.CboBorderPlaySpeed 
            };

            return ctrls;
        }
        #endregion 设置屏参ToolStripMenuItem_Click

        #region 多屏设置ToolStripMenuItem_Click

        private void 多屏设置ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            //弹出输入密码的提示框

            Frm_PasswordInput pswFrm = new Frm_PasswordInput( );
            pswFrm.ChangeLanguage( );
            // Nothing happens unless the password is accepted. In initial-configuration mode the
            // user must also confirm, and answering No cancels.
            if ( DialogResult.OK == pswFrm.ShowDialog( ) )
            {
                Frm_MoreCardConfig frmConfig;
                if ( pswFrm.Mode == ConfigMode.InitialConfig )
                {
                    if ( DialogResult.No == MessageBox.Show( Tools.xmlLang.SelectSingleNode( "descendant::" + XmlNodeText.MessageLabel )["InitialCfg"].InnerText, Tools.GetSoftName( ),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1 ) )
                    {
                        return;
                    }
                }

                frmConfig = new Frm_MoreCardConfig( project, GetScreenNodes( ), GetCurrentSelectedScreenIndex( ), pswFrm.Mode );
                frmConfig.ChangeLanguage( );
                // The lists read below are processed after the dialog closes, whatever its result.
                frmConfig.ShowDialog( );
                LedScreen newScreen = null;
                TreeNode screenNode = null;
                TreeNode partitionNode = null;
                //新增的多屏设置
                for ( int i = 0; i < frmConfig.NewScreenList.Count; i++ )
                {
                    // Each new screen comes from its config node's S_Tag. It receives its UI
                    // parameters, is added to the tree with its icon, and gets a default program
                    // whose display control starts hidden.
                    newScreen = ( ( Frm_MoreCardConfig.S_Tag )frmConfig.NewScreenList[i].configFormNode.Tag ).newScreen;
                    newScreen.uiParam = frmConfig.NewScreenList[i].newUIparam;
                    //在TreeView里面添加配置参数，在右侧显示界面中添加默认节目
                    screenNode = MainTools.AddExistScreen( newScreen, treeView1 );
                    screenNode.ImageIndex = newScreen.TreeImgIndex;
                    screenNode.SelectedImageIndex = newScreen.TreeImgIndex;
                    partitionNode = AddProgram( newScreen, screenNode, panelExFrame, eventSwitch.eventFlag, GetProgramBorderCtrls( ) );
                    ( (LedProgram)partitionNode.Tag ).DisplayCtrl.Visible = false;

                }
                newScreen = null;
                //对已经存在的参数进行修改
                for ( int i = 0; i < frmConfig.ModifiedScreenList.Count; i++ )
                {
                    // Modified entries reach the existing screen through form1Node on the config
                    // node's tag.
                    newScreen = (LedScreen)( ( Frm_MoreCardConfig.S_Tag )frmConfig.ModifiedScreenList[i].configFormNode.Tag ).form1Node.Tag;

                    // A change of card index, width, height or colour type discards all programs
                    // and adds a fresh default program; changing a 64-wide screen to 128, for
                    // example, clears its content. Any other change only replaces uiParam.
                    if ( newScreen.uiParam.cardNameIndex != frmConfig.ModifiedScreenList[i].newUIparam.cardNameIndex ||
                         newScreen.uiParam.width != frmConfig.ModifiedScreenList[i].newUIparam.width ||
                         newScreen.uiParam.height != frmConfig.ModifiedScreenList[i].newUIparam.height ||
                         newScreen.uiParam.colorType != frmConfig.ModifiedScreenList[i].newUIparam.colorType
                       )
                    {
                        newScreen.ClearPrograms( );
                        newScreen.uiParam = frmConfig.ModifiedScreenList[i].newUIparam;
                        AddProgram( newScreen, ( (Frm_MoreCardConfig.S_Tag)frmConfig.ModifiedScreenList[i].configFormNode.Tag ).form1Node, panelExFrame, eventSwitch.eventFlag, GetProgramBorderCtrls( ) );
                    }
                    else
                    {
                        newScreen.uiParam = frmConfig.ModifiedScreenList[i].newUIparam;
                    }

                    newScreen.UpdateNodeText( );
                    // After each modified screen the view is refreshed: the first screen is
                    // selected if nothing is selected, otherwise the selection handler runs again
                    // with null arguments, so it must tolerate null sender and args.
                    if ( treeView1.SelectedNode == null && treeView1.Nodes.Count > 0 )
                    {
                        treeView1.SelectedNode = treeView1.Nodes[0];//设置默认显示界面
                    }
                    else
                    {
                        treeView1_AfterSelect( null, null );
                    }
                }
                // After all changes, the tree is expanded and the first screen is selected when
                // nothing is selected.
                treeView1.ExpandAll( );
                if ( treeView1.SelectedNode == null && treeView1.Nodes.Count != 0 )
                {
                    treeView1.SelectedNode = treeView1.Nodes[0];
                }
            }
        }
        #endregion 多屏设置ToolStripMenuItem_Click

        #region 添加窗口-重命名 ToolStrip

        #region 添加节目ToolStripMenuItem_Click

        /// <summary>
        /// These menu items reuse the matching toolbar button handlers, passing null sender and
        /// args, so those handlers must not rely on either argument.
        /// </summary>
        private void 添加节目ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            buttonItemAddProgram_Click( null, null );
        }
        #endregion

        #region 添加图文ToolStripMenuItem_Click

        private void 添加图文ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            buttonItem5_Click( null, null );
        }
        #endregion

        #region 添加动画AddAnimationToolStripMenuItem_Click

        private void AddAnimationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonItemAddAnimation_Click( null, null );
        }
        #endregion

        #region 添加时间ToolStripMenuItem_Click

        private void 添加时间ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            buttonItem6_Click( null, null );
        }
        #endregion

        #region 添加表盘ToolStripMenuItem_Click

        private void 添加表盘ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonItem7_Click(null, null);
        }
        #endregion

        #region 添加农历ToolStripMenuItem_Click

        private void 添加农历ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            buttonItemAddLunar_Click( null, null );
        }
        #endregion

        #region 添加正计时ToolStripMenuItem_Click

        private void 添加正计时ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            buttonItemAddCountingUp_Click( null, null );
        }
        #endregion

        #region 添加倒计时ToolStripMenuItem_Click

        private void 添加倒计时ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            buttonItem4_Click( null, null );
        }
        #endregion

        #region 添加静态文件ToolStripMenuItem_Click

        private void 添加静态文本ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            buttonItemAddStaticText_Click( null, null );
        }
        #endregion

        #region 添加温湿度ToolStripMenuItem_Click

        private void 添加温湿度ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            buttonItemAddHumiture_Click( null, null );
        }
        #endregion


        #region 添加背景ToolStripMenuItem_Click
        private void 添加背景ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // The background menu item adds a background image through the same handler as its
            // toolbar button.
            buttonItemAddBkImage_Click( null, null );
        }
        #endregion
        #endregion
    }
}
