/*
 * Declares encoders that each turn one display element's parameter value into a byte array. Screen
 * context is supplied separately, through the ledScreen setter and setScreenParam.
 */
using System.Windows.Forms;
using DevComponents.AdvTree;
using LEDTypes;
using LEDEntity;

namespace LED
{
    interface Interface_Protocol
    {
        /// <summary>
        /// This is write-only: implementers receive the screen, but callers cannot read it back
        /// through this interface.
        /// </summary>
        LedScreen ledScreen { set; }
        //设置屏幕参数
        void setScreenParam(S_Screen screenParam);
        //单个项目数据
        byte[] protocol_ItemData(S_Program param);
        //单个项目边框
        byte[] protocol_MainBorderData(S_ProgramBorder param);
        //单个分区边框
        byte[] protocol_ZoneBorderData(S_PartitionBorder param);
        //文本数据
        byte[] protocol_RichviewData(S_ImgTxt param);
        //动画
        byte[] protocol_AnimationData(S_Animation param);
        //时间
        byte[] protocol_DateTimeData(S_Time param);
        //仪表
        byte[] protocol_DialData(S_Dial param);
        //万年历
        byte[] protocol_CanlenderData(S_Lunar param);
        //正计时
        byte[] protocol_CountUpTimeData(S_Counting param);
        //倒计时
        byte[] protocol_CountDownTimeData(S_CoutingDown param);
        //温湿度
        byte[] protocol_HumitureData(S_Humiture param);
        //串口屏
        byte[] protocol_BackRichviewData(S_BackRichview param);
    }
}
