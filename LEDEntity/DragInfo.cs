/*
 * Holds a control together with a border height and a zoom count that callers read and set; it
 * does no moving or zooming itself.
 */
using System.Windows.Forms;

namespace LEDEntity
{
    /// <summary>
    /// 控件移动处理类
    /// </summary>
    public class DragInfo
    {
        public DragInfo (Control ctrl)
        {
            // The control is fixed here; Ctrl only exposes it.
            control = ctrl;
        }

        public Control Ctrl
        {
            get
            {
                return control;
            }
        }
        private Control control;

        /// <summary>
        /// 边框高度
        /// </summary>
        public int BorderHeight
        {
            get { return borderHeight; }
            set { borderHeight = value; }
        }
        private int borderHeight;

        /// <summary>
        /// 添加缩放次数
        /// </summary>
        public int ZoomNum
        {
            get { return zoomNum; }
            set { zoomNum = value; }
        }
        private int zoomNum;
    }
}
