using System;
using System.Windows.Forms;
using LEDTypes;

namespace LEDEntity
{
    /// <summary>
    /// 分区项的播放特效：界面参数及可选的特效列表
    /// </summary>
    [Serializable]
    public class Effect
    {
        private EffectUIParam uiPm;
        private int[] effects;
        [NonSerialized]
        private Control[] ctrls;

        public Effect(Control[] ctrls)
        {
            this.ctrls = ctrls;
        }

        public Control[] Ctrls
        {
            get { return ctrls; }
        }

        public EffectUIParam UIpm
        {
            get { return uiPm; }
            set { uiPm = value; }
        }

        public int[] Effects
        {
            get { return effects; }
            set { effects = value; }
        }

        public void SetEffectCode(int code)
        {
            uiPm.effectCode = code;
        }
    }
}
