namespace VELREVEL.Common
{
    /// <summary>
    /// 通用发送、解析、操作所返回的数据
    /// </summary>
    public class ResultData
    {
        /// <summary>
        /// 数据解析成文本
        /// </summary>
        public string Text { get; private set; }
        /// <summary>
        /// 原始数据
        /// </summary>
        public byte[] Data { get; private set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="text">解析成文本</param>
        /// <param name="data">原始数据</param>
        public ResultData(string text, byte[] data = null)
        {
            // Both values are set only here and cannot be changed afterwards. Data keeps the
            // caller's array reference, so later writes to that array show through.
            this.Text = text;
            this.Data = data;
        }
    }

    /// <summary>
    /// LED通讯结果消息体
    /// </summary>
    public class LedCommunicationResultArgs
    {
        /// <summary>
        /// 通讯结果
        /// </summary>
        public LedCommunicationResult Result { get; private set; }
        /// <summary>
        /// 解析结果信息
        /// </summary>
        public ResultData ResultData { get; private set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="result">通讯结果</param>
        public LedCommunicationResultArgs(LedCommunicationResult result, ResultData resultData)
        {
            // Result and ResultData are fixed once the object is built.
            this.Result = result;
            this.ResultData = resultData; 
        }
    }
}
