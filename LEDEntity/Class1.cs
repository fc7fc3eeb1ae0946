/*
 * Defines a partition's decorative border and the small shared types used around it.
 * PartitionBorder reads the position and size of its partition control and scales them by zoomNum
 * through Tools.GetActualSize. It then either packs them, with the play type and speed, into an
 * S_PartitionBorder for export, or draws Bmp as four edge strips into a Graphics. EventEnabledFlag
 * is a shared on/off object that EventSwitch turns off and later restores. The remaining delegates
 * and enums are shared callback signatures and index sets.
 */
using System;
using System.Linq;
using System.Drawing;
using LEDTools;
using LEDTypes;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;

namespace LEDEntity
{
    [Serializable]
    public class PartitionBorder : Border
    {
        private S_PartitionBorder param;
        /// <summary>
        /// Not serialized, so after deserialization it stays null until PartitionCtrl is set again;
        /// getParam and DrawToItemBmp both dereference it.
        /// </summary>
        [NonSerialized]
        private Control partitionCtrl;
        /// <summary>
        /// Zoom factor used to convert on-screen control coordinates into actual sizes; set it
        /// through ZoomNum before calling getParam or DrawToItemBmp.
        /// </summary>
        private int zoomNum;

        public int ZoomNum
        {
            set
            {
                zoomNum = value;
            }
        }

        public Control PartitionCtrl
        {
            set
            {
                partitionCtrl = value;
            }
        }

        public PartitionBorder(Control partitionCtrl, EventEnabledFlag flag, Control[] ctrls) : base(flag, ctrls)
        {
            this.partitionCtrl = partitionCtrl;
        }

        /// <summary>
        /// Relabels the play speed and play type combo boxes for the current language; each one is
        /// checked for null, since either may not exist.
        /// </summary>
        public void ChangeLanguage()
        {
            if (cboPlaySpeed != null)
            {
                Tools.ChangePartitionBorderPlaySpeedCboLanguage(cboPlaySpeed);
            }
            if (cboPlayType != null)
            {
                Tools.ChangePartitionBorderPlayTypeCboBoxLanguage(cboPlayType);
            }
        }

        /// <summary>
        /// Has the same signature as Interface_GenerateZoneData.zoneBorder; here it returns the
        /// constant 0.
        /// </summary>
        public int zoneBorder()
        {
            return 0;
        }

        /// <summary>
        /// Refreshes param from the current control geometry and UI settings before returning it,
        /// so the result matches the latest layout and selections.
        /// </summary>
        public object getParam()
        {
            UIParamToParam();
            return param;
        }

        private void UIParamToParam()
        {
            param.flag = 11;
            param.x = Tools.GetActualSize(partitionCtrl.Left, zoomNum);
            param.y = Tools.GetActualSize(partitionCtrl.Top, zoomNum);
            param.width = Tools.GetActualSize(partitionCtrl.Width, zoomNum);
            param.height = Tools.GetActualSize(partitionCtrl.Height, zoomNum);
            param.picItemWidth = Bmp.Width;
            param.picItemHeight = Bmp.Height;
            param.picItemCount = 4;
            param.effect = uiParam.playTypeIndex;
            // Speed is stored one-based and capped at 255: an index of 0 gives 1, and an index of
            // 254 or more gives 255.
            param.speed = Math.Min(uiParam.playSpeedIndex + 1, 255);
        }

        /// <summary>
        /// 绘制到修改的边框图片中
        /// </summary>
        /// <param name="g">修改的边框图片</param>
        public void DrawToItemBmp(Graphics g)
        {
            // A disabled border draws nothing and leaves g untouched.
            if (this.Enabled == false)
                return;

            int borderHeight = this.BorderHeight;
            int picBorderX;
            int picBorderY;
            int picBorderWidth;
            int picBorderHeight;
            int picBorderRight;
            int picBorderBottom;
            picBorderX = Tools.GetActualSize(partitionCtrl.Left, zoomNum);
            picBorderY = Tools.GetActualSize(partitionCtrl.Top, zoomNum);
            picBorderWidth = Tools.GetActualSize(partitionCtrl.Width, zoomNum);
            picBorderHeight = Tools.GetActualSize(partitionCtrl.Height, zoomNum);
            picBorderRight = Tools.GetActualSize(partitionCtrl.Right, zoomNum);
            picBorderBottom = Tools.GetActualSize(partitionCtrl.Bottom, zoomNum);
            // Despite their names, the four strips tile the frame without overlapping. The
            // rectangle named left is the full-width top strip; right is the right edge below it;
            // bottom is the bottom edge, stopping short of the right strip; top is the left edge
            // between the top and bottom strips. For a partition at (0,0,64,32) with borderHeight
            // 2 they are (0,0,64,2), (62,2,2,30), (0,30,62,2) and (0,2,2,28).
            Rectangle left = new Rectangle(
                picBorderX, picBorderY, picBorderWidth, borderHeight);
            Rectangle right = new Rectangle(
                picBorderRight - borderHeight, picBorderY + borderHeight,
                borderHeight, picBorderHeight - borderHeight);
            Rectangle bottom = new Rectangle(
                picBorderX, picBorderBottom - borderHeight,
                picBorderWidth - borderHeight, borderHeight);
            Rectangle top = new Rectangle(
                picBorderX, picBorderY + borderHeight, borderHeight,
                picBorderHeight - borderHeight * 2);

            // The angle argument steps by 90 clockwise round the frame, with 0 for the top edge,
            // 90 for the right, 180 for the bottom and 270 for the left; each call uses the same
            // Bmp.
            Tools.ShowSingleBorder(g, left, 0, Bmp);
            Tools.ShowSingleBorder(g, right, 90, Bmp);
            Tools.ShowSingleBorder(g, bottom, 180, Bmp);
            Tools.ShowSingleBorder(g, top, 270, Bmp);
        }
    }

    /// <summary>
    /// Held by reference, so every holder of the same instance sees one on/off state;
    /// PartitionBorder passes its flag to the base class, and EventSwitch flips it off and back.
    /// </summary>
    [Serializable]
    public class EventEnabledFlag
    {
        public bool flag = true;
    }

    [Serializable]
    public class EventSwitch
    {
        private bool disabled;
        private bool bkEventFlag;
        public EventEnabledFlag eventFlag;

        /// <summary>
        /// 返回事件是否已被禁止
        /// </summary>
        public bool Disabled
        {
            get
            {
                return disabled;
            }
        }

        /// <summary>
        /// 禁止事件
        /// </summary>
        public void DisableEvent()
        {
            // A second disable would overwrite the saved value with false, so a repeated call
            // throws instead; eventFlag must be assigned before the first call.
            if (disabled)
                throw new Exception("事件不允许重复禁止!");
            bkEventFlag = eventFlag.flag;
            eventFlag.flag = false;
            disabled = true;
        }

        /// <summary>
        /// 恢复事件
        /// </summary>
        public void RecoverEvent()
        {
            // Restores the value saved by the last DisableEvent rather than forcing true, so a
            // flag that was already off stays off.
            disabled = false;
            eventFlag.flag = bkEventFlag;
        }
    }

    /// <summary>
    /// Callback that pushes a partition's x, y, width and height into text boxes;
    /// IPartitionAfterDeserialize receives an array of these.
    /// </summary>
    public delegate void UpdatePartitionPosAndSizeToTextBoxDelegate(
        int x,
        int y,
        int width,
        int height);

    [Serializable]
    public struct S_PosAndSize
    {
        public int x;
        public int y;
        public int width;
        public int height;
    }

    public delegate bool IsSelectedDelegate();
    public delegate bool CreateBorderQueryDelegate();
    public delegate void UpdateNavigationCtrlDelegate(object sender);
    public delegate void RecoverItemNumDelegate(int itemNum);

    public enum PreviewType
    {
        Foreground,
        Background,
        /// <summary>
        /// 全窗口预览：画在前景上
        /// </summary>
        FullWindow,
        /// <summary>
        /// Alias that has the same value as Foreground.
        /// </summary>
        FOREGROUND = Foreground
    }

    /// <summary>
    /// 树节点图标
    /// </summary>
    public enum TreeImgIndexEnum
    {
        ScreenIco = 0,
        ProgramIco = 1
    }

    /// <summary>
    /// 属性页序号，与主窗口属性页的顺序一致
    /// </summary>
    public enum PropertyPageIndex
    {
        /// <summary>
        /// Values are explicit page indexes, not declaration order: Lunar (7) is declared after
        /// Animation (9), and gaps such as 4 and 8 have no member.
        /// </summary>
        Bg = 2,
        Subtitle = 3,
        DateTime = 5,
        Dial = 6,
        Animation = 9,
        Lunar = 7,
        CountingUp = 10,
        CountingDown = 11,
        Humiture = 12
    }

    public delegate void RecoverPartitionNumDelegate(Partition par);


    internal delegate void PaintDelegate(Graphics g);

    enum Direction
    {
        Up,
        Down,
        Left,
        Right,
        BottomRight,
        TopRight,
        TopLeft,
        BottomLeft
    }

    enum SideToCenterDirection
    {
        Horizontal,
        Vertical,
        Both
    }
}
