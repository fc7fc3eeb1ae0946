namespace VELREVEL.Common
{
    /// <summary>
    /// 多网络接口信息
    /// </summary>
    [System.Serializable]
    public struct NetworkInterfaceInfo
    {
        /// <summary>
        /// IP地址
        /// </summary>
        public string ip;
        /// <summary>
        /// 名称
        /// </summary>
        public string name;
        /// <summary>
        /// 描述
        /// </summary>
        public string description;
    }
}
