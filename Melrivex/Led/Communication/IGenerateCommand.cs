/*
 * Declares builders that return the bytes for each card command, with data holding the bytes being
 * operated on. Most take an int fj. The config and timing builders take an S_Screen, the two
 * package builders take an int n, adustBright also takes a grade, and recoverIniParam takes
 * nothing.
 */
using LEDTypes;


namespace Melrivex.Led.Communication
{
    interface IGenerateCommand
    {
        //要操作的数据
        byte[] data { set; get; }

        //检测卡
        byte[] checkCard(int fj);
        //读配置文件
        byte[] readCardConfig(int fj);
        //生成初始化配置
        byte[] iniConfig(S_Screen param);
        //生成在线配置
        byte[] onLineConfig(S_Screen param);
        //发送到卡
        byte[] send2Card(int fj);
        //制作校时到卡
        byte[] adjustTime(int fj);
        //升级卡
        byte[] updataCard(int fj);
        //开屏
        byte[] openScreen(int fj);
        //关屏
        byte[] closeScreen(int fj);
        //调整亮度
        byte[] adustBright(int fj, int brightGrade);
        //写卡参数
        byte[] writeCardInfo(int fj);
        //读卡参数
        byte[] readCardInfo(int fj);

        //压缩的文件数据包
        byte[] sendBag_Compress(int n);
        //不压缩的文件数据包
        byte[] sendBag_NoCompress(int n);
        //恢复出厂设置
        byte[] recoverIniParam();
        //时间定时开机关机
        byte[] timingOpenOrClose(int fj, S_Screen param);
        //设置定时亮度等级
        byte[] timingBright(int fj, S_Screen param);
    }
}
