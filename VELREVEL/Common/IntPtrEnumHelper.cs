/*
 * Runs EnumHelper flag operations on IntPtr values by widening them to long and narrowing the
 * result back to an IntPtr.
 */
using System;

namespace VELREVEL.Common
{
    internal static class IntPtrEnumHelper
    {


        public static bool HasFlags(IntPtr val, object flag)
        {
           // The flag must be a boxed long; a boxed int throws InvalidCastException when unboxed.
           return EnumHelper.HasFlag(val.ToInt64() , (long)flag);

        }

        public static IntPtr SetFlag(IntPtr val, object flag) {
            try
            {
                var newval =  EnumHelper.SetFlag(val.ToInt64(), (long) flag);
                return new IntPtr(newval);
            }
            catch
            {
                var newval = EnumHelper.SetFlag(val.ToInt64(), (long)flag);
                return new IntPtr((int)newval);
            }
        }

        public static IntPtr UnsetFlag(IntPtr val, object flag)
        {
            var current =val.ToInt64();
            long mask =(long)flag;
            var result = EnumHelper.UnsetFlag(current, mask);
            // On a 4-byte IntPtr the result is cut to int before it is wrapped.
            return IntPtr.Size == 8 ? new IntPtr(result) : new IntPtr((int)result);
        }

    }
}
