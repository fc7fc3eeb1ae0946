/*
 * Borderless splash window showing the resource bitmap, centred on screen and kept off the
 * taskbar.
 */
using System.Drawing;
using System.Windows.Forms;
using LED.Properties;

namespace LED
{
    /// <summary>
    /// 启动画面：主窗口在后台初始化期间显示（见Form1_Load），初始化完成后关闭
    /// </summary>
    public class Frm_Splash : Form
    {
        public Frm_Splash()
        {
            Bitmap splash = Resources.WLPSplash;
            this.BackgroundImage = splash;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            // The client area equals the image size, so the stretched background is drawn at its
            // natural scale.
            this.ClientSize = splash.Size;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
