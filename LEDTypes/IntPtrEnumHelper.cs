/*
 * Lets IntPtr values use EnumHelper's long-based flag calls, narrowing results back to pointer
 * size.
 */
using System;
using VELREVEL.Common;

namespace LEDTypes
{
    static class IntPtrEnumHelper
    {
        /// <summary>
        /// The flag must be a boxed long: unboxing a boxed int or enum with (long) throws
        /// InvalidCastException.
        /// </summary>
        public static bool HasFlags(IntPtr val,object flag)
        {
            return EnumHelper.HasFlag(val.ToInt64(), (long)flag);
        }

        public static IntPtr SetFlag(IntPtr val, object flag)
        {
            try
            {
                return new IntPtr(EnumHelper.SetFlag(val.ToInt64(), (long)flag));
            }
            catch
            {
                // Reached when new IntPtr(long) overflows in a 32-bit process; the unchecked int
                // cast keeps the low 32 bits.
                return new IntPtr((int)EnumHelper.SetFlag(val.ToInt64(), (long)flag));
            }
        }

        public static IntPtr UnsetFlag(IntPtr val, object flag)
        {
            long int64 = val.ToInt64();
            // Clears the given flag; the result is narrowed to int only in a 32-bit process.
            long flag64 = (long)flag;
            long result = EnumHelper.UnsetFlag(int64, flag64);
            return IntPtr.Size == 8 ? new IntPtr(result) : new IntPtr((int)result);
        }
    }
}
