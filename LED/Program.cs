/*
 * Entry point. It sets up visual styles, creates the main form, forces its window handle before
 * the message loop, then runs the form until it closes.
 */
using System;
using System.Windows.Forms;

namespace LED
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form1 mainForm = new Form1();
            // 先建立窗口句柄：Mono 在句柄建立前的 Invoke 不转到界面线程，启动画面期间的 Init 就会在后台线程上运行
            IntPtr handle = mainForm.Handle;
            Application.Run(mainForm);
        }
    }
}
