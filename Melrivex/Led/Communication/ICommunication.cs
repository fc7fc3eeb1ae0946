/*
 * Declares a device command channel made of serial port settings, a data buffer, a package count,
 * and one void operation per card command. Every command in IGenerateCommand has a counterpart
 * here with the same name and parameters; SetMac has none there.
 */
using LEDTypes;

namespace Melrivex.Led.Communication
{
    public delegate void CommOverEventHandler(int overFlag);

    /// <summary>
    /// Dispose is redeclared with new, which hides the inherited IDisposable member. A class's
    /// single public Dispose method satisfies both declarations.
    /// </summary>
    interface ICommunication : System.IDisposable
    {
        //串口号
        string comNum { get; set; }

        //波特率
        int boundRate { get; set; }
        //发送内容
        byte[] data { get; set; }
        //字节数组总包数
        int totalPackage { get; }
        //是否释放资源
        bool Disposed { get; }

        //释放资源
        new void Dispose();
        
        //发送文件之前的检测
        void checkCard(int fj);
        //读配置文件
        void readCardConfig(int fj);
        //生成初始化配置
        void iniConfig(S_Screen param);
        //生成在线配置
        void onLineConfig(S_Screen param);
        //发送到卡
        void send2Card(int fj);
        //制作校时到卡
        void adjustTime(int fj);
        //开屏
        void openScreen(int fj);
        //关屏
        void closeScreen(int fj);
        //升级卡
        void updataCard(int fj);
        //调整亮度
        void adustBright(int fj,int brightGrade);
        //写卡参数
        void writeCardInfo(int fj);
        //读卡参数
        void readCardInfo(int fj);

        //压缩的文件数据包
        void sendBag_Compress(int n);
        //不压缩的文件数据包
        void sendBag_NoCompress(int n);
        //恢复出厂设置
        void recoverIniParam();
        //设置Mac
        void SetMac(int fj, byte[] mac);       
        //时间定时开机关机
        void timingOpenOrClose(int fj, S_Screen param);
        //设置定时亮度等级
        void timingBright(int fj, S_Screen param);
    }
}
