/*
 * Copies an object graph by writing it with BinaryFormatter into memory and reading it back. Every
 * type in the graph must be serializable, and NonSerialized fields come back with default values.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace QuaraTro.Serialization
{
    /// <summary>
    /// 二进制序列化帮助类：对象经 BinaryFormatter 写出再读回，得到一份深拷贝
    /// </summary>
    public static class BinarySerializer
    {
        public static T DeepClone<T>(T obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                // Rewinds so reading starts at the first byte written.
                ms.Position = 0;
                return (T)formatter.Deserialize(ms);
            }
        }
    }
}
