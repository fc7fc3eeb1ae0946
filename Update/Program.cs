/*
 * Runs the updater as a Windows Forms app with FormAsyncUpdate as its main form; Main returns when
 * that form closes.
 */
using System;
using System.Windows.Forms;

namespace Update
{
    static class Program
    {
        /// <summary>
        /// 更新程序入口：Update.exe 语言标签 下载列表XML 主程序路径（参数由 FormAsyncUpdate 读取）
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormAsyncUpdate());
        }
    }
}
