/*
 * Bit mask helpers on long values. HasFlag requires every bit of flag to be set, so HasFlag(6, 3)
 * is false because 6 AND 3 is 2, and HasFlag(x, 0) is always true.
 */
namespace VELREVEL.Common
{
    /// <summary>
    /// 按位标志的判断、设置和清除
    /// </summary>
    public static class EnumHelper
    {
        public static bool HasFlag(long value, long flag)
        {
            return (value & flag) == flag;
        }

        public static long SetFlag(long value, long flag)
        {
            return value | flag;
        }

        public static long UnsetFlag(long value, long flag)
        {
            return value & ~flag;
        }
    }
}
