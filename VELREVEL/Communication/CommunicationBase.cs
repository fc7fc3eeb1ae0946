using System;

namespace VELREVEL.Communication
{
    /// <summary>
    /// 通讯基类
    /// 卡函数经 Send 把命令帧发往控制卡，卡的回复经 DataReceived 交回卡函数
    /// </summary>
    public abstract class CommunicationBase
    {
        /// <summary>
        /// 收到数据事件，在接收线程上触发，一次回复可能分几次到达
        /// </summary>
        public event Action<byte[]> DataReceived;

        /// <summary>
        /// 端口：串口名（如 COM3），或 UDP 的本地端口号
        /// </summary>
        public string Port { get; set; }

        /// <summary>
        /// 打开端口并开始接收，失败时 error 为原因
        /// </summary>
        public abstract bool Connect(out string error);

        /// <summary>
        /// 发送数据
        /// </summary>
        public abstract void Send(byte[] data);

        /// <summary>
        /// 关闭通讯，释放端口
        /// </summary>
        public abstract void Close();

        protected void OnDataReceived(byte[] data)
        {
            var handler = DataReceived;
            if (handler != null)
            {
                handler(data);
            }
        }
    }
}
