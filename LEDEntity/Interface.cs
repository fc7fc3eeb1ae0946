/*
 * Declares the contracts that LEDEntity objects share with the program's forms and tools. Some
 * link an object to the UI: choosing its property page, copying parameters to controls, switching
 * language and reacting to zoom. Others cover persistence, including packing to and from streams
 * and re-attaching controls and callbacks after deserialization. Preview participants receive
 * shared bitmaps, graphics and a Barrier before they start. The remaining interfaces cover overlap
 * tests, frame navigation, zone data generation and item number handling.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using LEDTypes;
using System.Windows.Forms;
using System.Threading;
using LEDTools;

namespace LEDEntity
{
    /// <summary>
    /// 获取对象属性页封装接口
    /// </summary>
    public interface IGetPropertyPageIndex
    {
        int GetPropertyPageIndex();
    }

    /// <summary>
    /// UI参数到控件
    /// </summary>
    public interface IUIParamToControls
    {
        void UpdateUIParamToControls();
    }

    /// <summary>
    /// 预览参与者接口
    /// </summary>
    public interface IPreviewParticipant
    {
        /// <summary>
        /// These members are write-only, so the previewing side injects the participant's shared
        /// background and foreground targets, the preview type, and a shared RefBool previewing
        /// state. It also injects a System.Threading Barrier, which makes each participant wait
        /// until the others reach the same phase.
        /// </summary>
        Bitmap BackgroundBmp { set; }
        Bitmap ForegroundBmp { set; }
        Graphics BackgroundG { set; }
        Graphics ForegroundG { set; }
        PreviewType PvType { set; }
        Barrier MyBarrier { set; }
        RefBool Previewing { set; }

        void Start();
        void PreparePreviewData();
    }

    /// <summary>
    /// 互相交叉接口
    /// </summary>
    public interface IIntersectsWith
    {
        /// <summary>
        /// Rect and ShowLayer are exposed so that an implementer can test overlap against any other
        /// implementer, not just objects of its own type.
        /// </summary>
        Layer ShowLayer { get; }
        Rectangle Rect { get; }
        bool IntersectsWith(IIntersectsWith iIntersect);
    }

    /// <summary>
    /// 接收对象接口
    /// </summary>
    public interface IReceiveObj
    {
        void ReceiveObj(object obj);
        void ChangeColor();
        void UpdateObjParamToControls();
    }

    /// <summary>
    /// 文件打包接口
    /// </summary>
    public interface IPackFile
    {
        void PackFile(System.IO.Stream destStream);
        void UnPackFile(System.IO.Stream sourceStream);
    }

    /// <summary>
    /// 多语言接口
    /// </summary>
    public interface ILanguage
    {
        void ChangeLanguage();
    }

    /// <summary>
    /// 缩放观察者
    /// </summary>
    public interface IZoomObserver
    {
        void Zoom();
    }

    /// <summary>
    /// 分区反序列化后的操作
    /// </summary>
    public interface IPartitionAfterDeserialize
    {
        /// <summary>
        /// Restores what serialization drops, such as PartitionBorder's non-serialized control
        /// reference. The tree node, drag limits, shared EventEnabledFlag, callbacks and control
        /// arrays are handed back to the deserialized partition.
        /// </summary>
        void AfterDeserialize(TreeNode treeNode, DragInfo dragLimitInfo, EventEnabledFlag flag,
            UpdatePartitionPosAndSizeToTextBoxDelegate[] posAndSizeProcs, 
            UpdateNavigationCtrlDelegate updateNavigation,
            Control[][] rtfCtrls,
            Control[][] borderCtrls, 
            Control[][] effectCtrls,
            Action[] rtfEffectChangedProcs,
            KeyEventHandler deleteKeyProc);
    }

    /// <summary>
    /// 图片导航接口
    /// </summary>
    public interface IBmpNavigation
    {
        List<Bitmap> BmpList { get; }
        /// <summary>
        /// Reports whether frame navigation applies to the current BmpList; BmpFrameIndex selects
        /// the frame that is shown.
        /// </summary>
        bool Navigationable { get; }
        int BmpFrameIndex { get; set; }
        void ShowPrevFrame();
        void ShowNextFrame();
        void ShowFirstFrame();
        void ShowLastFrame();
    }

    /// <summary>
    /// 生成区域数据接口
    /// </summary>
    public interface Interface_GenerateZoneData
    {
        /// <summary>
        /// These are the same signatures as PartitionBorder's zoneBorder, getParam and
        /// DrawToItemBmp.
        /// </summary>
        int zoneBorder();
        object getParam();
        void DrawToItemBmp(Graphics g);
    }

    /// <summary>
    /// Interfaces declared without an access modifier are internal to this assembly.
    /// </summary>
    interface ISelect
    {
        bool Selected { get; set; }
    }

    interface IGetColorType
    {
        ColorType CurrentColor { get; }
    }

    interface ICounting
    {
        int Number { get; set; }
    }

    /// <summary>
    /// 子项计数接口
    /// </summary>
    public interface ISubitemCounting
    {
        /// <summary>
        /// RecoverItemNumDelegate matches RecoverItemNum's signature, so that method can be passed
        /// wherever the delegate is expected; all three members deal in plain int item numbers.
        /// </summary>
        int GetNextItemNum();
        void MakeNumUsed(int itemNum);
        void RecoverItemNum(int itemNum);
    }
}
