/*
 * Describes a byte transport configured through write-only settings for a serial port or IP
 * endpoints. It writes data and hands received bytes to the callback set through DataReceiveProc.
 */
using System.Net;

namespace LED
{
    internal delegate void DataReceivedDelegate(byte[] data);

    internal interface IDataSender : System.IDisposable
    {
        //串口号
        string ComNum {set;}
        //波特率
        int BaudRate{set;}
        //预期的读数据数量
        int DesiredDataCount{set;}
        
        //本地IP，监听时使用
        IPEndPoint LocalIP{set;}
        //远程IP，发送时使用
        IPEndPoint DestIP{set;}

        bool Empty{get;}

        //数据接受时的回调方法
        DataReceivedDelegate DataReceiveProc { set;}

        //将数据写入到端口
        void Write(byte[] data);
        //连接之后，预期的读取数据量
        void PrepareForRead(int desiredDataCount);
        //建立连接，并开始监听，可能会产生异常
        bool Connect();
        //结束连接，结束监听
        void DisConnect();
    }
}
