/*
 * Opens a folder in Windows Explorer by launching explorer.exe with the given path.
 */
using System.Diagnostics;
namespace QuaraTro.IO {
    public class DirectoryHelper {

        public static void OpenDir(string dir) {
            Process.Start("explorer.exe", dir);
        }

    }
}
