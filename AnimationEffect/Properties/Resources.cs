/*
 * Provides the effect catalog as bytes. Each read of myeList builds a new empty List<EffectData>,
 * serializes it with BinaryFormatter into a memory stream, and returns the stream's contents as a
 * fresh array.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace AnimationEffect.Properties
{
    /// <summary>
    /// 动画特效目录（序列化的List&lt;EffectData&gt;）。原目录及其中的Flash动画和预览图缺失，
    /// 这里是空目录的占位数据。
    /// </summary>
    internal static class Resources
    {
        internal static byte[] myeList
        {
            get
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(ms, new List<EffectData>());
                    return ms.ToArray();
                }
            }
        }
    }
}
