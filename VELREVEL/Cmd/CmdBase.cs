namespace VELREVEL.Cmd
{
    /// <summary>
    /// 发送命令接口
    /// </summary>
    public abstract class CmdBase
    {
        /// <summary>
        /// Concrete commands need a public parameterless constructor, since CmdDictionary creates
        /// them through Activator.
        /// </summary>
        protected CmdBase()
        {

        }

        /// <summary>
        /// 发送命令标识符
        /// </summary>
        public abstract LedCmdFlag Flag { get; }

        /// <summary>
        /// 生成命令
        /// </summary>
        public abstract byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len);

        /// <summary>
        /// 解析应答
        /// </summary>
        public abstract LedCmdParseResult ParseReply(int sendFj, byte[] response, out byte[] outData, out int readFj);
    }
}
