/*
 * Reports the caller's source file and line from a stack trace. It also turns Win32 message ids
 * into system text through FormatMessage.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace QuaraTro.Diagnostics
{
    public class DebugHelper
    {

        [DllImport("Kernel32.dll")]
        extern static int FormatMessage(uint dwFlags, IntPtr lpSource,
         uint dwMessageId, uint dwLanguageId, [Out] StringBuilder lpBuffer,
         uint nSize, IntPtr arguments);


        public static string GetCurSourceFileName()
        {
            // Skipping one frame makes frame 0 the caller. File names and line numbers are only
            // present when debug symbols are available.
            var st = new System.Diagnostics.StackTrace(1, true);
            return st.GetFrame(0).GetFileName();
        }

        public static int GetLineNum()
        {
            var st = new System.Diagnostics.StackTrace(1, true);
            return st.GetFrame(0).GetFileLineNumber();
        }


        public static bool FormatMessage(uint msgId, out string msg)
        {
            // FROM_SYSTEM and IGNORE_INSERTS: the text comes from the system message table and
            // placeholders are left as written. A result of 0 means failure, and msg is then null.
            uint dwFlags = 0x00001000 | 0x00000200;
            StringBuilder lpBuffer = new StringBuilder(260);

            int result = FormatMessage(dwFlags, IntPtr.Zero, msgId, 0, lpBuffer, 260, IntPtr.Zero);

            if (result != 0)
            {
                msg = lpBuffer.ToString();
                return true;
            }
            else
            {
                msg = null;
                return false;
            }

        }
    }
}
