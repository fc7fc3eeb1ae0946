using VELREVEL.LedPlayData;
using VELREVEL.Common;
using VELREVEL.Preview;

namespace LEDEntity
{
    /// <summary>
    /// 分区接口
    /// </summary>
    public interface IPartition
    {
        /// <summary>
        /// 获取播放数据
        /// </summary>
        /// <param name="cv">卡版本</param>
        /// <returns>播放数据</returns>
        ILedPartitionPlayData GetPlayData(CardVersion cv);

        /// <summary>
        /// 获得预览接口
        /// </summary>
        /// <returns>预览接口</returns>
        IPreview GetPreviewInterface();
    }
}
