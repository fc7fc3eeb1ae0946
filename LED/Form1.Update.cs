/*
 * Lets an external update program shut this instance down over UDP on the loopback address.
 * ListenForUpdate binds a local port read from app settings. When the received text is exactly
 * EXIT, it replies OK to the configured remote port and then exits.
 */
using System;
using System.Configuration;
using System.Net;
using System.Text;
using System.Windows.Forms;
using VELREVEL.Communication;

namespace LED
{
    partial class Form1
    {
        /// <summary>
        /// 与升级程序（Update.exe）的通讯：本机 LocalPort 收到 EXIT 时回复 OK 并退出，升级程序等本程序退出后复制新文件
        /// </summary>
        private UdpCommunication updateListener;

        private void ListenForUpdate()
        {
            string error;
            updateListener = new UdpCommunication();
            updateListener.RemoteEP = new IPEndPoint(IPAddress.Loopback, int.Parse(ConfigurationManager.AppSettings["RemotePort"]));
            updateListener.DataReceived += data =>
            {
                if (data != null && Encoding.ASCII.GetString(data) == "EXIT")
                {
                    updateListener.Send(Encoding.ASCII.GetBytes("OK"));
                    // Exit is queued through BeginInvoke so it runs on the form's thread, after
                    // the OK reply has been sent.
                    BeginInvoke(new MethodInvoker(Application.Exit));
                }
            };
            // 端口被占用（如已有一个本程序在运行）时不接收
            updateListener.Bind("127.0.0.1", out error, int.Parse(ConfigurationManager.AppSettings["LocalPort"]));
        }
    }
}
