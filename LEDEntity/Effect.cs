using System;
using System.Windows.Forms;
using System.Xml;
using LEDTools;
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
        /// <summary>
        /// 文本项的特技改变后调用（切换单行/多行）
        /// </summary>
        [NonSerialized]
        public Action changeRtfPropertyDelegate;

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

        /// <summary>
        /// 静态文本的项：直接显示
        /// </summary>
        public void SetAsStaticEffect()
        {
            uiPm.effectCode = (int)VELREVEL.Common.Effect.ImmediatelyShow;
        }

        /// <summary>
        /// 控件顺序：特技、速度、停留时间、清除方式
        /// </summary>
        private ComboBox EffectBox { get { return (ComboBox)ctrls[0]; } }
        private ComboBox SpeedBox { get { return (ComboBox)ctrls[1]; } }
        private ComboBox ClearTypeBox { get { return (ComboBox)ctrls[3]; } }

        /// <summary>
        /// 按当前语言重填特技（屏幕允许的特技，按代码取特技表中的名称）、速度和清除方式，保留原选择
        /// </summary>
        public void ChangeLanguage()
        {
            if (ctrls == null)
            {
                return;
            }
            int effectIndex = EffectBox.SelectedIndex;
            int speedIndex = SpeedBox.SelectedIndex;
            int clearIndex = ClearTypeBox.SelectedIndex;

            XmlNodeList names = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.EffectStr).ChildNodes;
            XmlNode clear = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ClearType);
            XmlNode shiftOut = Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.ShiftOut);
            string[] clears = new string[] { clear["Clear"].InnerText, clear["WithOutClear"].InnerText };
            string[] shiftOuts = new string[] { shiftOut["ShiftOutAll"].InnerText, shiftOut["ShiftOut34"].InnerText, shiftOut["ShiftOut12"].InnerText, shiftOut["ShiftOut14"].InnerText, shiftOut["WidthOutShiftOut"].InnerText };
            EffectBox.Items.Clear();
            foreach (int code in effects)
            {
                // 特技表的元素以特技枚举的名称命名（如 ContinuousLeft），取与代码同值的那个
                string name = code.ToString();
                foreach (XmlNode node in names)
                {
                    if (Enum.IsDefined(typeof(VELREVEL.Common.Effect), node.Name) && (int)Enum.Parse(typeof(VELREVEL.Common.Effect), node.Name) == code)
                    {
                        name = node.InnerText;
                    }
                }
                EffectBox.Items.Add(new S_Effects(name, code, code == (int)VELREVEL.Common.Effect.ContinuousLeft ? shiftOuts : clears));
            }

            SpeedBox.Items.Clear();
            foreach (XmlNode speed in Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.EffectSpeedStr).ChildNodes)
            {
                SpeedBox.Items.Add(speed.InnerText);
            }

            SelectIndex(EffectBox, effectIndex);
            SelectIndex(SpeedBox, speedIndex);
            FillClearTypes();
            SelectIndex(ClearTypeBox, clearIndex);
        }

        private static void SelectIndex(ComboBox box, int index)
        {
            if (index >= 0 && index < box.Items.Count)
            {
                box.SelectedIndex = index;
            }
        }

        /// <summary>
        /// 清除方式随所选特技而定
        /// </summary>
        private void FillClearTypes()
        {
            ClearTypeBox.Items.Clear();
            if (EffectBox.SelectedIndex >= 0)
            {
                ClearTypeBox.Items.AddRange(((S_Effects)EffectBox.SelectedItem).clearTypes);
            }
        }

        /// <summary>
        /// 把界面参数显示到控件：特技按代码选中
        /// </summary>
        public void UpdateUIParamToControls()
        {
            if (ctrls == null)
            {
                return;
            }
            int effectIndex = uiPm.effectIndex;
            for (int i = 0; i < EffectBox.Items.Count; i++)
            {
                if (((S_Effects)EffectBox.Items[i]).effectCode == uiPm.effectCode)
                {
                    effectIndex = i;
                }
            }
            SelectIndex(EffectBox, effectIndex);
            SelectIndex(SpeedBox, uiPm.effectSpeedIndex);
            ctrls[2].Text = uiPm.stayTime.ToString();
            FillClearTypes();
            SelectIndex(ClearTypeBox, uiPm.clearTypeIndex);
        }

        /// <summary>
        /// 特技改变时重填清除方式，并通知文本项切换单行/多行
        /// </summary>
        public void EffectCtrlsEventProc(object sender)
        {
            if (sender == ctrls[0])
            {
                FillClearTypes();
                SelectIndex(ClearTypeBox, 0);
                RetrieveUIParam();
                if (changeRtfPropertyDelegate != null)
                {
                    changeRtfPropertyDelegate();
                }
            }
        }

        /// <summary>
        /// 从控件读回界面参数
        /// </summary>
        public void RetrieveUIParam()
        {
            if (EffectBox.SelectedIndex >= 0)
            {
                uiPm.effectIndex = EffectBox.SelectedIndex;
                uiPm.effectCode = ((S_Effects)EffectBox.SelectedItem).effectCode;
            }
            uiPm.effectSpeedIndex = SpeedBox.SelectedIndex;
            int.TryParse(ctrls[2].Text, out uiPm.stayTime);
            uiPm.clearTypeIndex = ClearTypeBox.SelectedIndex;
        }

        /// <summary>
        /// 反序列化后重新关联控件和文本项的特技改变处理
        /// </summary>
        public void AfterDeserialize(Control[] ctrls, Action rtfEffectChanged)
        {
            this.ctrls = ctrls;
            changeRtfPropertyDelegate = rtfEffectChanged;
        }
    }
}
