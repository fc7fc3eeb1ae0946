using System.Windows.Forms;

namespace LED
{
    /// <summary>
    /// 屏幕宽高与模组数的数字框；Tools.AddSubControlsEventHandler 按类型名 LED.NumericUpDnEx 为它挂 TextChanged
    /// </summary>
    public class NumericUpDnEx : NumericUpDown
    {
    }
}
