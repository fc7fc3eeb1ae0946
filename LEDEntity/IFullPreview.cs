/*
 * Implementers return a sequence of FullPreviewData items from one method call.
 */
using System.Collections.Generic;

namespace LEDEntity
{
    public interface IFullPreview
    {
        /// <summary>
        /// 获取预览图片
        /// </summary>
        /// <returns></returns>
        IEnumerable<FullPreviewData> GetFullPreviewData();
    }
}
