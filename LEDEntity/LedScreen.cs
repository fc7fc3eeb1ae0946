/*
 * Holds one LED screen's settings in the UIParam struct that the UI edits. The Param getter
 * converts them into an S_Screen, and GetCfg packs that S_Screen into a V5 card's configuration
 * bytes. The screen owns a TreeNode whose children carry LedProgram objects in Tag, and those
 * nodes' children carry Partition objects; adding, numbering, zooming, clearing and disposing all
 * walk this two-level tree. Program numbers come from a SubItemCounting built with
 * MAX_PROGRAM_COUNT, and programs return them through their recoverNum delegate, which is wired to
 * RecoverItemNum. The tree-walking members need node to be set first.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using LEDTools;
using LEDTypes;
using System;

namespace LEDEntity
{
    /// <summary>
    /// 显示屏类，保存一块屏幕的所有配置属性，并操作program列表
    /// </summary>
    [Serializable]
    public class LedScreen : ISubitemCounting, IGetPropertyPageIndex, IUIParamToControls,IBmpNavigation, IDisposable,IGetColorType,ILanguage
    {        
        /// <summary>
        /// The count passed to the SubItemCounting that issues program numbers.
        /// </summary>
        private const int MAX_PROGRAM_COUNT = 1000;                        ///<节目的最大数量

        public enum Version
        {
            Ver1 = 1,
        }
        /// <summary>
        /// Static, so one value is shared by every screen; Ver only reads it.
        /// </summary>
        private static Version ver;                             ///<版本信息

        /// <summary>
        /// The tree node is skipped by serialization, so after deserialization node is null until
        /// Node is set, and every member that walks node.Nodes depends on that.
        /// </summary>
        [NonSerialized]
        private TreeNode node;                                  ///<节点

        /// <summary>
        /// Guards Dispose(bool) so the teardown runs once.
        /// </summary>
        private bool disposed = false;

        private bool selected;                                  ///<节点是否选中

        private SubItemCounting subItemCounting;                ///<节目序号生成工具

        /// <summary>
        /// A public struct field, so callers change settings in place through it
        /// (screen.uiParam.width = ...); a struct returned from a property would be a copy.
        /// </summary>
        public UIParam uiParam;                                 ///<UI参数

        /// <summary>
        /// Rebuilt from uiParam on every read of Param, so its contents always reflect the last
        /// conversion.
        /// </summary>
        private S_Screen param;                                 ///<屏幕参数

        /// <summary>
        /// Skipped by serialization; Dispose(true) calls it with the extension number, so it must
        /// be assigned before a screen with a node is disposed.
        /// </summary>
        [NonSerialized]
        public RecoverItemNumDelegate deleteEvent;              ///<删除显示屏时的回调

        public S_Screen Param                                   ///<获取参数
        {
            get
            {
                // Refreshes param from uiParam before returning it, which also parses the network
                // strings and can therefore throw on malformed text.
                UIParamToParam();
                return param;
            }
        }
        public string Text
        {
            get
            {
                // Looks up the first descendant element named XmlNodeText.LedObj in the language
                // document, takes its ScreenStr child text and appends "-" and the extension
                // number, e.g. the label followed by "-3" for extension 3.
                XmlNode ScreenUISubWindow = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.LedObj);
                return ScreenUISubWindow["ScreenStr"].InnerText + "-" + uiParam.extensionNum;
            }
        }   ///<返回节点应该显示的文字
        public S_LimitCard LimitInfo  { get; set; }            ///<控制卡的限制信息
        public int TreeImgIndex                                         ///<返回节点的图标类型
        {
            get
            {
                return (int)TreeImgIndexEnum.ScreenIco;
            }
        }
        public static  Version Ver
        {
            get { return LedScreen.ver; }                          ///<获取版本信息
        }
        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }                                ///<标识节点是否选中
        public bool Navigationable { get { return false; } }    ///<是否可导航
        /// <summary>
        /// The navigation members are inert: there are no bitmaps, the frame index is always -1 and
        /// its setter ignores the value.
        /// </summary>
        public List<Bitmap> BmpList { get { return null; } }
        public int BmpFrameIndex { get { return -1; } set { /* Doing Nothing*/ } }
        /// <summary>
        /// Setting the zoom immediately rescales every program and partition through Zoom, which
        /// walks node.Nodes.
        /// </summary>
        public int ZoomNum { get { return zoomNum; } set { zoomNum = value; Zoom(); } }   ///<显示缩放数
        private int zoomNum = 1;                                                          ///<默认缩放系数                                                     

        public TreeNode Node { get { return node; } set { node = value; } }  ///<节点


        /// <summary>
        /// 默认宽度
        /// </summary>
        public int DefaultWidth
        {
            get 
            {
                // Checks the color types in the fixed order single, double, full, gray256 and
                // returns the width of the first size listed for the first one the card supports;
                // for example, a card supporting only full and gray256 gets
                // fullColorSizes[0].Width. It returns -1 when no color type is supported.
                if (LimitInfo.singleColor)
                {
                    return LimitInfo.singleColorSizes[0].Width;
                } 
                else if (LimitInfo.doubleColor)
                {
                    return LimitInfo.doubleColorSizes[0].Width;
                }
                else if (LimitInfo.fullColor)
                {
                    return LimitInfo.fullColorSizes[0].Width;
                } 
                else if (LimitInfo.gray256Color)
                {
                    return LimitInfo.gray256ColorSizes[0].Width;
                }
                return -1;
            }
        }
        public int DefaultHeight
        {
            get
            {
                // Uses the same order as DefaultWidth, so both dimensions come from the same Size
                // entry; it returns -1 when no color type is supported.
                if (LimitInfo.singleColor)
                {
                    return LimitInfo.singleColorSizes[0].Height;
                }
                else if (LimitInfo.doubleColor)
                {
                    return LimitInfo.doubleColorSizes[0].Height;
                }
                else if (LimitInfo.fullColor)
                {
                    return LimitInfo.fullColorSizes[0].Height;
                }
                else if (LimitInfo.gray256Color)
                {
                    return LimitInfo.gray256ColorSizes[0].Height;
                }
                return -1;
            }
        }
        public ColorType CurrentColor
        {
            get { return uiParam.colorType; }
        }

        #region 控制卡设置（定时开关屏、定时亮度、扫描、Wi-Fi）
        /// <summary>
        /// 控制卡地址（FJ），即扩展编号
        /// </summary>
        public int Fj { get { return uiParam.extensionNum; } set { uiParam.extensionNum = value; } }
        public CommunicationType Communication { get { return uiParam.communication; } }
        /// <summary>
        /// 控制卡支持Wi-Fi通讯
        /// </summary>
        public bool Wifi { get { return LimitInfo.wifiComm; } }
        /// <summary>
        /// Wi-Fi用户密码
        /// </summary>
        public string UserPsw { get; set; }

        //定时开关屏：第1、2时段即uiParam的定时供电（timingPower按位：1 第一时段，2 第二时段），第3、4时段仅V6卡有
        public bool TimingPowerEnabled1 { get { return (uiParam.timingPower & 0x01) != 0; } set { uiParam.timingPower = (byte)(value ? uiParam.timingPower | 0x01 : uiParam.timingPower & ~0x01); } }
        /// <summary>
        /// Periods 1 and 2 share the timingPower byte as independent bits: setting ORs in 0x02 and
        /// clearing ANDs with ~0x02, so timingPower 1 becomes 3 when period 2 is enabled and 3 goes
        /// back to 1 when it is disabled.
        /// </summary>
        public bool TimingPowerEnabled2 { get { return (uiParam.timingPower & 0x02) != 0; } set { uiParam.timingPower = (byte)(value ? uiParam.timingPower | 0x02 : uiParam.timingPower & ~0x02); } }
        /// <summary>
        /// Periods 3 and 4 are plain auto-properties outside uiParam; UIParamToParam and GetCfg
        /// never read them.
        /// </summary>
        public bool TimingPowerEnabled3 { get; set; }
        public bool TimingPowerEnabled4 { get; set; }
        public DateTime PowerOn1 { get { return uiParam.seg1OnTime; } set { uiParam.seg1OnTime = value; } }
        public DateTime PowerOff1 { get { return uiParam.seg1OffTime; } set { uiParam.seg1OffTime = value; } }
        public DateTime PowerOn2 { get { return uiParam.seg2OnTime; } set { uiParam.seg2OnTime = value; } }
        public DateTime PowerOff2 { get { return uiParam.seg2OffTime; } set { uiParam.seg2OffTime = value; } }
        public DateTime PowerOn3 { get; set; }
        public DateTime PowerOff3 { get; set; }
        public DateTime PowerOn4 { get; set; }
        public DateTime PowerOff4 { get; set; }

        //定时亮度：第1、2时段即uiParam的定时亮度（等级为选择框索引），第3、4时段仅V6卡有
        public bool TimingBrightEnabled1 { get { return uiParam.timingBrightness; } set { uiParam.timingBrightness = value; } }
        /// <summary>
        /// Only period 1's enable maps onto uiParam.timingBrightness, which UIParamToParam turns
        /// into the single autoBrightnessControlEnable flag; the other enables are stored
        /// separately.
        /// </summary>
        public bool TimingBrightEnabled2 { get; set; }
        public bool TimingBrightEnabled3 { get; set; }
        public bool TimingBrightEnabled4 { get; set; }
        public DateTime TimingBrightStart1 { get { return uiParam.bright1_begin; } set { uiParam.bright1_begin = value; } }
        public DateTime TimingBrightStart2 { get { return uiParam.bright2_begin; } set { uiParam.bright2_begin = value; } }
        public DateTime TimingBrightStart3 { get; set; }
        public DateTime TimingBrightStart4 { get; set; }
        /// <summary>
        /// Levels are selection-box indexes: UIParamToParam adds 1 when building S_Screen (index 0
        /// becomes level 1), while GetCfg passes the raw index.
        /// </summary>
        public int TimingBrightLevel1 { get { return uiParam.bright1_gradIndex; } set { uiParam.bright1_gradIndex = value; } }
        public int TimingBrightLevel2 { get { return uiParam.bright2_gradIndex; } set { uiParam.bright2_gradIndex = value; } }
        public int TimingBrightLevel3 { get; set; }
        public int TimingBrightLevel4 { get; set; }

        //扫描设置：极性、OE、RGB顺序、镜像、消隐、扫描频率、S型走线和扫描描述即uiParam中的对应项
        public VELREVEL.Common.ScanMode ScanMode { get; set; }
        public int ScanLines { get; set; }
        public int Decoder138 { get; set; }
        public int Wrap { get; set; }
        public byte[] Table { get; set; }
        public int ScanNumber { get; set; }
        public int RowsInData { get; set; }
        public int Snake { get { return uiParam.snake; } set { uiParam.snake = value; } }
        public string ScanDescription { get { return uiParam.scanDescribe; } set { uiParam.scanDescribe = value; } }
        /// <summary>
        /// Converts the integer kept in uiParam to and from the VELREVEL.Common enum, so uiParam
        /// continues to store plain ints.
        /// </summary>
        public VELREVEL.Common.DataPolar DataPola { get { return (VELREVEL.Common.DataPolar)uiParam.dataPola; } set { uiParam.dataPola = (int)value; } }
        public VELREVEL.Common.OE OE { get { return (VELREVEL.Common.OE)uiParam.oe; } set { uiParam.oe = (int)value; } }
        public VELREVEL.Common.RGBOrder RgbOrder { get { return (VELREVEL.Common.RGBOrder)uiParam.rgbOrder; } set { uiParam.rgbOrder = (int)value; } }
        public int Mirror { get { return uiParam.mirror; } set { uiParam.mirror = value; } }
        public int DisappearTime { get { return uiParam.dissapearTime; } set { uiParam.dissapearTime = value; } }
        public int ScanFrequency { get { return uiParam.scanFrequency; } set { uiParam.scanFrequency = value; } }

        /// <summary>
        /// V5卡的整块配置数据（屏参、定时开关屏、定时亮度、网络参数）；其他版本没有整块配置，返回null
        /// </summary>
        public byte[] GetCfg(VELREVEL.Common.CardVersion ver)
        {
            // Only V5 yields a byte block; callers must handle null for any other card version.
            if (ver != VELREVEL.Common.CardVersion.V5)
                return null;
            // Reading Param reruns UIParamToParam first, so the packed values match the current
            // uiParam.
            S_Screen p = Param;
            // Sources are mixed: size, color, scan, blanking, frequency, baud rate and port come
            // from the fresh S_Screen; OE, polarity, RGB order and timing go through the
            // properties over uiParam; IP, mask and gateway strings come straight from uiParam;
            // and the center IP bytes are turned back into a dotted string.
            return VELREVEL.CmdV5.CmdHelperV5.GetCfg(Fj, p.width, p.height, (VELREVEL.Common.ColorType)p.colorType, OE, p.scanType, p.snakeType, p.dataMirror,
                DataPola, RgbOrder, p.blankTime, p.scanFrequency, TimingPowerEnabled1, TimingPowerEnabled2, PowerOn1, PowerOff1, PowerOn2, PowerOff2,
                TimingBrightEnabled1, TimingBrightStart1, TimingBrightLevel1, TimingBrightStart2, TimingBrightLevel2, p.baudRate,
                uiParam.newIP, p.portNum, uiParam.newSubnetMask, uiParam.newGateway, new IPAddress(p.centerIp).ToString(), p.centerPortNum, p.mac);
        }
        #endregion


        /// <summary>
        /// 判断当前像素是否可以添加背景分区
        /// </summary>
        /// <returns></returns>        
        public bool CanAddBackground()
        {
            Size[] limitSizes = null;
            // Chooses the size table for the screen's current color type; an unmatched color type
            // leaves it null, and the method then returns false.
            switch (CurrentColor)
            {
                case ColorType.SingleColor: limitSizes = LimitInfo.singleColorSizes; break;
                case ColorType.DoubleColor: limitSizes = LimitInfo.doubleColorSizes; break;
                case ColorType.fullColor: limitSizes = LimitInfo.fullColorSizes; break;
                case ColorType.gray256Color: limitSizes = LimitInfo.gray256ColorSizes; break;
                default:break;
            }
            // A background is allowed only when the screen area is at most half the area of the
            // first size for that color type. For a 512x256 limit, half is 65536, so 256x256
            // passes and 256x257 fails.
            return limitSizes != null 
                && (uiParam.width * uiParam.height <= (limitSizes[0].Width * limitSizes[0].Height / 2));
        }

        /// <summary>
        /// 切换语言
        /// </summary>
        public void ChangeLanguage()
        {
            // Changing language only re-derives the node text; programs are not touched here.
            UpdateNodeText();
        }


        #region 构造析构函数以及属性访问函数
        public LedScreen(TreeNode scrnNode)
        {
            // Creates the program-number counter and fills uiParam with defaults; members that
            // walk the tree need scrnNode to be non-null.
            this.node = scrnNode;           
            subItemCounting = new SubItemCounting(MAX_PROGRAM_COUNT);
            
            // The default MAC; UIParamToParam recognises its first four bytes and overwrites the
            // last two with the extension number.
            uiParam.mac = new byte[]{0x00,0x0e,0x1e,0x2e,0x00,0x01};                                                    //mac地址
            // The timing defaults use today's date at construction time with fixed hours.
            uiParam.bright1_begin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 8, 0, 0);    //亮度开始时间1,用dateTime来表示
            uiParam.bright2_begin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 18, 0, 0);   //亮度开始时间2,用dateTime来表示
            uiParam.seg1OnTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 8, 0, 0);//分段供电开启时间1(时间格式使用DateTime来保存)
            uiParam.seg1OffTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 18, 0, 0);//分段供电关闭时间1
            uiParam.seg2OnTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 8, 0, 0);//分段供电开启时间2
            uiParam.seg2OffTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 18, 0, 0);//分段供电关闭时间2
            // V6 卡的第3、4时段同样以今天为日期
            PowerOn3 = PowerOff3 = PowerOn4 = PowerOff4 = TimingBrightStart3 = TimingBrightStart4 = uiParam.seg1OnTime;
            // Reads the DefaultCardIp app setting; a missing key yields null, which
            // IPAddress.Parse in UIParamToParam rejects by throwing.
            uiParam.currentIP = System.Configuration.ConfigurationManager.AppSettings["DefaultCardIp"];                  //当前IP地址
            uiParam.currentPort = "5000";                       //当前端口号
            uiParam.newSubnetMask = "255.255.255.0";            //新子网掩码
            uiParam.newGateway = "192.168.0.1";                 //新网关
            uiParam.newPort = "5000";                           //新ip端口号
            uiParam.newIP = System.Configuration.ConfigurationManager.AppSettings["DefaultCardIp"];                      //配置新显示屏IP

            uiParam.scanTag = "Scan16";                         // 动态扫描模块扫描标志位(默认为"Scan16",因为配置比较多)
        }
        #endregion
        #region 接口方法
        //取得属性页索引
        public int GetPropertyPageIndex()
        {
            // Screens always use property page 0.
            return 0;
        }

        //得到下一个节目的ID号
        public int GetNextItemNum()
        {
            // Delegates to the shared counter; the number is not reserved until MakeNumUsed is
            // called.
            return subItemCounting.GetNextItemNum();
        }

        //恢复某个节目子项的数字标记
        public void RecoverItemNum(int itemNum)
        {
            subItemCounting.RecoverItemNum(itemNum);
        }
   

        public void MakeNumUsed(int itemNum)
        {
            // Marks the number as taken in the counter so it is not handed out again.
            subItemCounting.MakeNumUsed(itemNum);
        }

        //节目恢复数字标记方法
        public void AddProgramRecoverNumProc(LedProgram programObj)
        {
            // Adds this screen's RecoverItemNum to the program's recoverNum delegate so the
            // program can return its number to this screen's counter.
            programObj.recoverNum += new RecoverItemNumDelegate(this.RecoverItemNum);
        }

        //添加已存在的节目
        public void AddExistedProgram(LedProgram program)
        {
            // A loaded program gets a fresh number from this screen instead of keeping its old
            // one; the number is marked used before the recover callback is wired.
            int num = GetNextItemNum();
            program.Number = num;
            MakeNumUsed(num);
            AddProgramRecoverNumProc(program);
            // Text is refreshed before the program node is attached; then the program and each
            // partition are zoomed to this screen's current zoom.
            program.ChangeLanguage();
            node.Nodes.Add(program.Node);
            program.Zoom();
            // Every child of a program node is expected to hold a Partition in Tag.
            foreach (TreeNode partitionNode in program.Node.Nodes)
            {
                (partitionNode.Tag as Partition).Zoom();
            }
        }
        #endregion

        #region 具体方法
        /// <summary>
        /// 增加一个节目
        /// </summary>
        /// <param name="displayPanel">节目显示区域</param>
        /// <param name="eventFlag">节目的显示区域发生鼠标事件的标志位</param>
        /// <param name="borderControls">边框的相关控件</param>
        /// <returns>增加的节目节点引用</returns>
        public TreeNode AddProgram(Control displayPanel, EventEnabledFlag eventFlag, Control[] borderControls)
        {
            // The number is taken first, then the node and program are created, the number is
            // assigned and marked used, and the recover callback is wired.
            int num = GetNextItemNum();
            TreeNode programNode = node.Nodes.Add("");
            // The new program is sized to the screen's width and height.
            LedProgram program = new LedProgram(programNode, displayPanel, uiParam.width, uiParam.height, eventFlag, borderControls);                   
            program.BorderObj.ColorMode = uiParam.colorType;           
            program.Number = num;
            MakeNumUsed(num);
            program.ChangeLanguage();
            // Same wiring as AddProgramRecoverNumProc.
            program.recoverNum += new RecoverItemNumDelegate(this.RecoverItemNum);
            // Storing the program in Tag is what lets Zoom, ClearPrograms, Dispose and
            // MultiProgramDefaultPlayTypeCheck find it from the tree.
            programNode.Tag = program;
            return programNode;
            
        }

        /// <summary>
        /// 修改默认插播模式 如果一个节目，修改为不限播放次数；如果超过1个节目，修改为按播放次数播放
        /// </summary>
        public void MultiProgramDefaultPlayTypeCheck()
        {
            // With several programs, each one in Fail mode switches to PlayByCount with a count of
            // 1, and other modes are kept; a single program always becomes EndlessPlay; with none,
            // nothing changes.
            if (node.Nodes.Count > 1)
            {
                LedProgram program = null;
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    program = node.Nodes[i].Tag as LedProgram;
                    if(program.uiParam.playCountMode == PLayCountMode.Fail)
                    {
                        program.uiParam.playCountMode = PLayCountMode.PlayByCount;
                        program.uiParam.playCount = 1;
                    }
                }
            }
            else if (node.Nodes.Count == 1)
            {
                LedProgram program = node.Nodes[0].Tag as LedProgram;
                program.uiParam.playCountMode = PLayCountMode.EndlessPlay;
            }
        }

        /// <summary>
        /// 添加分区节点
        /// </summary>
        /// <param name="programNode">节目节点</param>
        /// <param name="obj">实现了IRecover接口的分区实例</param>
        /// <returns>添加的分区节点</returns>
        public TreeNode AddPartition(TreeNode programNode, Partition obj)
        {
            // The partition and its node point at each other through Tag and Node.
            TreeNode partitionNode = programNode.Nodes.Add("");            
            partitionNode.Tag = obj;
            obj.Node = partitionNode;
            
            LedProgram program = (LedProgram)programNode.Tag;
            Size dispAreaSize = program.DisplayCtrl.Size;
            
            // Takes the border off both sides: border height times 2 times the cell width for the
            // current zoom, so a border of 1 at a cell width of 4 removes 8 pixels.
            dispAreaSize.Height -= program.BorderObj.BorderHeight * 2 * Tools.ZoomNumToCellWidth(zoomNum);       //高度要扣除边框的高度
            dispAreaSize.Width -= program.BorderObj.BorderHeight * 2 * Tools.ZoomNumToCellWidth(zoomNum);        //宽度扣除掉上下边框

            // Display size is the smaller of the inner area and the partition's default size
            // scaled to the zoom; posAndSize is then stored in LED units through
            // Tools.GetActualSize.
            int width = Math.Min(dispAreaSize.Width, obj.DefaultSize.Width * Tools.ZoomNumToCellWidth(zoomNum));
            int height = Math.Min(dispAreaSize.Height, obj.DefaultSize.Height * Tools.ZoomNumToCellWidth(zoomNum));
            obj.posAndSize.width = Tools.GetActualSize(width, zoomNum);                 //设置初始宽度
            obj.posAndSize.height = Tools.GetActualSize(height, zoomNum);               //设置初始高度

            obj.DisplayCtrl.Width = width;
            obj.DisplayCtrl.Height = height;

            // Places the partition at the top-left corner just inside the border.
            obj.DisplayCtrl.Left = program.BorderObj.BorderHeight * Tools.ZoomNumToCellWidth(zoomNum);
            obj.DisplayCtrl.Top = program.BorderObj.BorderHeight * Tools.ZoomNumToCellWidth(zoomNum);
            // Called after the control's size and position are set so the stored parameters follow
            // them.
            obj.UpdatePosAndSizeParam();

            partitionNode.ImageIndex = obj.TreeImgIndex;
            partitionNode.SelectedImageIndex = obj.TreeImgIndex;
            return partitionNode;
        }
        #endregion

        #region 接口实现
        /// <summary>
        /// 更新UI参数到控件
        /// </summary>
        public void UpdateUIParamToControls()
        {
            
        }

        //更新导航控件位置
        public void UpdateNavigationCtrl()
        {            
            //无需实现,只是为了实现接口定义            
        }

        //显示前一帧
        public void ShowPrevFrame()
        {                
            //无需实现,只是为了实现接口定义
        }

        //显示下一帧
        public void ShowNextFrame()
        {
            //无需实现,只是为了实现接口定义
        }

        //显示首帧
        public void ShowFirstFrame()
        {
            //无需实现,只是为了实现接口定义
        }

        //显示最末帧
        public void ShowLastFrame()
        {
            //无需实现,只是为了实现接口定义
        }

        public void Dispose()
        {
            // The standard dispose pattern; suppressing finalization stops the runtime from
            // calling a finalizer for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// 更新树节点文本
        /// </summary>
        public void UpdateNodeText()           //更新树节点文本
        {
            // A non-empty network-screen address takes precedence over the localized Text; a null
            // node makes this do nothing.
            if (node != null)
            {
                if (uiParam.address != null && uiParam.address != "")
                {
                    node.Text = uiParam.address;
                }
                else
                {
                    node.Text = Text;
                }
            }
        }

        /// <summary>
        /// 是否D卡或者E卡
        /// </summary>
        /// <returns></returns>
        public bool IsDCardOrECard()
        {
            // Exact, case-sensitive matches against four card names.
            return LimitInfo.wlpName == "WLP-5D"
                || LimitInfo.wlpName == "WLP-5E"
                || LimitInfo.wlpName == "WLP-5D1"
                || LimitInfo.wlpName == "WLP-5E1";
        }

        /// <summary>
        /// 清除所有节目
        /// </summary>
        public void ClearPrograms()
        {
            LedProgram program = null;
            // Iterating from the end stays valid even if a program's Dispose removes its node from
            // node.Nodes.
            for (int i = node.Nodes.Count - 1; i >= 0; i--)
            {
                program = (LedProgram)node.Nodes[i].Tag;
                program.Dispose();
            }
        }

        /// <summary>
        /// 释放资源：通知删除，释放所有节目并移除节点
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Runs once; later calls do nothing.
            if (!disposed)
            {
                if (disposing && node != null)
                {
                    // The deletion callback fires before the programs are disposed and the screen
                    // node is removed.
                    deleteEvent(uiParam.extensionNum);
                    LedProgram program = null;
                    for (int i = node.Nodes.Count - 1; i >= 0; i--)
                    {
                        program = (LedProgram)node.Nodes[i].Tag;
                        program.Dispose();
                    }
                    node.Remove();
                }
                // Cleared even when disposing is false, so the tree members cannot be used after
                // disposal.
                node = null;
                disposed = true;
            }
        }

        /// <summary>
        /// 缩放所有节目及其分区
        /// </summary>
        private void Zoom()
        {
            // Zooms each program and then its partitions, reaching both through Tag as
            // IZoomObserver.
            foreach (TreeNode programNode in node.Nodes)
            {
                (programNode.Tag as IZoomObserver).Zoom();
                foreach (TreeNode partitionNode in programNode.Nodes)
                {
                    (partitionNode.Tag as IZoomObserver).Zoom();
                }
            }
        }

        /// <summary>
        /// 将UI参数转换为屏幕参数
        /// </summary>
        private void UIParamToParam()
        {
            // Copies the UI values field by field into the S_Screen sent to the card.
            param.extensionNum = uiParam.extensionNum;
            param.width = uiParam.width;
            param.height = uiParam.height;
            param.colorType = (int)uiParam.colorType;
            param.oe = uiParam.oe;
            // scanType is fed from uiParam.scan.
            param.scanType = uiParam.scan;
            param.snakeType = uiParam.snake;
            param.dataPolar = uiParam.dataPola;
            param.dataMirror = uiParam.mirror;
            param.rgbOrder = uiParam.rgbOrder;
            param.blankTime = uiParam.dissapearTime;
            param.scanFrequency = uiParam.scanFrequency;

            // The bitmask is copied unchanged: 0 means off, bit 0 is period 1 and bit 1 is period
            // 2.
            param.timerSwitchEnable = uiParam.timingPower;             //定时供电
            param.seg1OnTime = uiParam.seg1OnTime;
            param.seg1OffTime = uiParam.seg1OffTime;
            param.seg2OnTime = uiParam.seg2OnTime;
            param.seg2OffTime = uiParam.seg2OffTime;

            if (uiParam.timingBrightness)                              //定时亮度
            {
                // The bool becomes 1 or 0 for the card.
                param.autoBrightnessControlEnable = 1;
            }
            else
            {
                param.autoBrightnessControlEnable = 0;
            }
            param.seg1BrightStartTime = uiParam.bright1_begin;
            // Converts the zero-based box index to a one-based level.
            param.seg1BrightStartLv = uiParam.bright1_gradIndex + 1;
            param.seg2BrightStartTime = uiParam.bright2_begin;
            param.seg2BrightStartLv = uiParam.bright2_gradIndex + 1;

            // The center IP and port are fixed constants, not taken from uiParam.
            param.centerIp = new byte[] { 192, 168, 0, 1 };            //网络参数
            param.centerPortNum = 5000;
            // Parsing throws FormatException on malformed text and ArgumentNullException on null.
            param.ip = IPAddress.Parse(uiParam.newIP).GetAddressBytes();
            param.subnetMask = IPAddress.Parse(uiParam.newSubnetMask).GetAddressBytes();
            param.gateway = IPAddress.Parse(uiParam.newGateway).GetAddressBytes();
            // The port string must hold a valid integer, or Convert.ToInt32 throws.
            param.portNum = Convert.ToInt32(uiParam.newPort);

            // Array assignment copies only the reference, so writing mac[4] and mac[5] also
            // changes uiParam.mac.
            param.mac = uiParam.mac;                                   //默认mac地址的后两位由扩展编号决定
            if (param.mac[0] == 0x00 && param.mac[1] == 0x0e && param.mac[2] == 0x1e && param.mac[3] == 0x2e)
            {
                // Splits the extension number into high and low bytes: 300 gives mac[4]=1 and
                // mac[5]=44. The byte cast keeps only the low 8 bits of the high part, so numbers
                // above 65535 wrap.
                param.mac[4] = (byte)(param.extensionNum / 256);
                param.mac[5] = (byte)(param.extensionNum % 256);
            }
        }

        #region UI参数结构体
        /// <summary>
        /// Serializable so the settings can be saved together with the screen.
        /// </summary>
        [Serializable]
        public struct UIParam
        {
            public int extensionNum;                                // 扩展编号
            public int cardNameIndex;                               // 控制卡名称选择框索引 
            /// <summary>
            /// When non-empty, UpdateNodeText shows this as the node text.
            /// </summary>
            public string address;                                  // 网口屏名称，当COM输出没有打开时出现
            public int width;                                       ///<最大宽度
            public int height;                                      ///<最大高度           
            public ColorType colorType;                             ///<颜色类型
            public int colorCboIndex;                               ///<颜色选择框的索引                              
            public CommunicationType communication;                 ///<通讯模式    
            public String comPort;                                  ///<通讯端口
            public int comPortIndex;                                ///<通讯端口选择框的索引
            public int moduleIndex;                                 ///<驱动模式选择框的索引
            public string scanTag;                                  // 驱动模式扫描标志
            public string scanDescribe;                             // 驱动模式选择框的解释信息
            public int scanListBoxIndex;                            // 驱动方式类型选择框的索引（动态部分）
            public int scan;                                        ///<驱动方式的扫描通道数选择框的索引(已废弃)
            public int snake;                                       //是否支持S型驱动选择框的索引
            public int dataPola;                                    ///<扫描数据极性选择框的索引
            public int oe;                                          ///<OE有效信号极性
            public int rgbOrder;                                    ///<数据点RGB顺序选择框的索引 (通过暴力手段，取消此选项)
            public int mirror;			                            ///<数据镜像选择框的索引
            public int dissapearTime;			                    ///<消隐时间选择框的索引
            public int scanFrequency;		                        ///<刷新扫描频率选择框的索引

            public Netmode netType;                                 //新的网口类型（单机模式 or 级联模式）
            public string currentIP;                                //当前IP地址
            public string currentPort;                              //当前端口号
            public string newIP;                                    //新ip地址
            public string newPort;                                  //新ip端口号
            public string newSubnetMask;                            ///新子网掩码
            public string newGateway;                               //新网关

            /// <summary>
            /// The TimingPowerEnabled1 and TimingPowerEnabled2 properties read and write bits 0 and
            /// 1 of this value.
            /// </summary>
            public byte timingPower;                                //定时供电开关设置-关闭供电 0：关闭供电；1：定时供电1；2：定时供电2；3：定时供电都选中
            public DateTime seg1OnTime;                             //第一时段定时供电开启时间
            public DateTime seg1OffTime;                            //第一时段定时供电关闭时间
            public DateTime seg2OnTime;                             //第二时段定时供电开启时间
            public DateTime seg2OffTime;                            //第二时段定时供电关闭时间

            public  bool timingBrightness;                          //定时亮度开关设置
            public DateTime bright1_begin;                          //第一时段亮度调节起始时间
            public int bright1_gradIndex;                           //第一时段亮度调节的等级
            public DateTime bright2_begin;                          //第二时段亮度调节起始时间
            public int bright2_gradIndex;                           //第二时段亮度调节的等级

            public byte[] mac;                                      //mac地址

            /// <summary>
            /// 禁用定时供电选项
            /// </summary>
            public void DisableTimingPower()
            {
                // Clears both period bits at once.
                timingPower = 0; //禁用
            }

            /// <summary>
            /// 禁用定时亮度调节选项
            /// </summary>
            public void DisableTimingBrightnessCtrl()
            {
                // Turns off the only brightness enable flag that UIParamToParam reads.
                timingBrightness = false;
            }
        }
        #endregion

        public enum Netmode
        {
            SingleMachine = 0,                                      //单机模式 
            MultiMachine = 1,                                       //级联模式
            /// <summary>
            /// AUTO has the same value as SingleMachine, so a netType compares equal to both.
            /// </summary>
            AUTO = SingleMachine,                                   //自动：未设置时的单机模式
        }
    }
}
