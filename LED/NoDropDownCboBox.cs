/*
 * This combo box swallows the reflected drop-down notification so the base control never processes
 * it. Every other message still reaches the base WndProc.
 */
using System.Windows.Forms;

namespace LED
{
    class NoDropDownCboBox : DevComponents.DotNetBar.Controls.ComboBoxEx
    {
        const uint WM_COMMAND = 0x0111;
        const uint WM_USER    = 0x400;
        const uint WM_REFLECT = WM_USER + 0x1c00;

        const uint WM_LBUTTONDOWN = 0x0201;

        const uint CBN_DROPDOWN = 7;
        const uint CBN_CLOSEUP  = 8;

        protected override void WndProc(ref Message m)
        {
            int w = (int)m.WParam;
            // The notification code is carried in the high word of WParam.
            uint hi = HIWORD(w);
            if (m.Msg == (WM_REFLECT + WM_COMMAND) && hi == CBN_DROPDOWN)
            {
                return;
            }
            base.WndProc(ref m);
        }

        static uint HIWORD(int n)
        {
            // The mask drops sign-extended bits, so 0xFFFF0000 as a negative int still yields
            // 0xFFFF.
            return (uint)(n >> 16) & 0xffff;
        }
    }
}
