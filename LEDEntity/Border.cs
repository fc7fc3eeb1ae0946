using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using LEDTypes;

namespace LEDEntity
{
    /// <summary>
    /// 边框：节目边框及分区边框的基类。控件顺序：启用, 单色/双色/全彩选择, 单色/双色/全彩图片框, 播放方式, 播放速度
    /// </summary>
    [Serializable]
    public class Border
    {
        [Serializable]
        public struct UIParam
        {
            public bool enabled;            //是否启用
            public int bmpIndex;            //边框图片索引
            public int playTypeIndex;       //播放方式 0 随机 1 顺时针 2 逆时针
            public int playSpeedIndex;      //播放速度
            public Bitmap bmp;              //边框图片
        }

        public UIParam uiParam;
        private ColorType colorMode;
        [NonSerialized]
        protected EventEnabledFlag eventFlag;
        [NonSerialized]
        protected Control[] ctrls;
        [NonSerialized]
        protected ComboBoxEx cboPlayType;
        [NonSerialized]
        protected ComboBoxEx cboPlaySpeed;

        public Border(EventEnabledFlag flag, Control[] ctrls)
        {
            AfterDeserialize(flag, ctrls);
        }

        public Control[] Ctrls
        {
            get { return ctrls; }
        }

        public UIParam UIPm
        {
            get { return uiParam; }
            set { uiParam = value; }
        }

        public bool Enabled
        {
            get { return uiParam.enabled && uiParam.bmp != null; }
        }

        public Bitmap Bmp
        {
            get { return uiParam.bmp; }
        }

        /// <summary>
        /// 边框高度：边框图片竖起放置，图片高度即边框宽度；未启用为0
        /// </summary>
        public int BorderHeight
        {
            get { return Enabled ? uiParam.bmp.Height : 0; }
        }

        public ColorType ColorMode
        {
            get { return colorMode; }
            set { colorMode = value; }
        }

        public int Count()
        {
            return Enabled ? 1 : 0;
        }

        /// <summary>
        /// 节目边框参数
        /// </summary>
        public object getParam()
        {
            S_ProgramBorder pb = new S_ProgramBorder();
            pb.width = Bmp.Width;
            pb.height = Bmp.Height;
            pb.count = 1;
            pb.effect = uiParam.playTypeIndex;
            pb.speed = Math.Min(uiParam.playSpeedIndex + 1, 255);
            pb.step = 1;
            pb.bmps = new Bitmap[] { Bmp };
            return pb;
        }

        /// <summary>
        /// 反序列化后重新关联控件
        /// </summary>
        public void AfterDeserialize(EventEnabledFlag flag, Control[] ctrls)
        {
            this.eventFlag = flag;
            this.ctrls = ctrls;
            if (ctrls != null && ctrls.Length > 8)
            {
                cboPlayType = ctrls[7] as ComboBoxEx;
                cboPlaySpeed = ctrls[8] as ComboBoxEx;
            }
        }

        /// <summary>
        /// 当前颜色使用的边框图片选择框
        /// </summary>
        private ComboBox CurrentBmpCbo()
        {
            int i = colorMode == ColorType.SingleColor ? 4 : (colorMode == ColorType.DoubleColor ? 5 : 6);
            return ctrls[i] as ComboBox;
        }

        /// <summary>
        /// 边框控件事件：启用框决定其余控件是否可用
        /// </summary>
        public void BorderCtrlsEventProc(object sender)
        {
            bool enabled = ((CheckBox)ctrls[0]).Checked;
            for (int i = 1; i < ctrls.Length; i++)
            {
                ctrls[i].Enabled = enabled;
            }
        }

        /// <summary>
        /// 从控件读取边框参数
        /// </summary>
        public void RetrieveBorderUIParam()
        {
            ComboBox cbo = CurrentBmpCbo();
            uiParam.enabled = ((CheckBox)ctrls[0]).Checked;
            uiParam.bmpIndex = cbo.SelectedIndex;
            uiParam.bmp = cbo.SelectedItem as Bitmap;
            uiParam.playTypeIndex = cboPlayType.SelectedIndex;
            uiParam.playSpeedIndex = cboPlaySpeed.SelectedIndex;
        }

        /// <summary>
        /// 把边框参数写回控件，写入时关闭事件
        /// </summary>
        public void UpdateUIParamToControls()
        {
            bool bk = eventFlag.flag;
            eventFlag.flag = false;
            ((CheckBox)ctrls[0]).Checked = uiParam.enabled;
            ComboBox cbo = CurrentBmpCbo();
            if (uiParam.bmpIndex < cbo.Items.Count)
            {
                cbo.SelectedIndex = uiParam.bmpIndex;
            }
            cboPlayType.SelectedIndex = uiParam.playTypeIndex;
            cboPlaySpeed.SelectedIndex = uiParam.playSpeedIndex;
            BorderCtrlsEventProc(null);
            eventFlag.flag = bk;
        }
    }
}
