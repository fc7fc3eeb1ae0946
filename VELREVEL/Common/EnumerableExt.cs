/*
 * Static wrappers over LINQ Count and Min. Min throws on an empty sequence of a value type and
 * returns null for an empty sequence of a reference type.
 */
using System.Collections.Generic;
using System.Linq;

namespace VELREVEL.Common
{
    /// <summary>
    /// 集合的计数和取最小值
    /// </summary>
    public static class EnumerableExt
    {
        public static int Count<T>(IEnumerable<T> source)
        {
            return Enumerable.Count(source);
        }

        public static T Min<T>(IEnumerable<T> source)
        {
            return Enumerable.Min(source);
        }
    }
}
