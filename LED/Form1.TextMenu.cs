/*
 * Moves the program display area when the horizontal scrollbar scrolls, and carries out the
 * commands of a context menu shared by rich text boxes: copy, cut, paste, select all and a
 * right-to-left toggle. The menu's SourceControl, the control that opened it, decides which box
 * each command acts on. It also handles the help and automatic-language menu items. A nested
 * helper runs main-form initialization on the form's UI thread while the splash screen is showing,
 * and a struct records clipboard content along with the screen it came from.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;

using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;  //序列化和反序列化类
using System.Resources;
using System.Globalization;//非特定语言环境

using System.Windows.Forms;
using System.Xml.XPath;
using System.Drawing.Text;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.ScrollBar;
using Yeylol.UsbEject;

using LEDEntity;
using LEDTools;
using LEDTypes;

namespace LED
{
    public partial class Form1 : System.Windows.Forms.Form, ILanguage, IReceiveObj
    {
        // 水平滚动条滚动时移动节目显示区
        private void hScrollBarAdv1_Scroll(object sender, ScrollEventArgs e)
        {
            LedScreen screen = null;
            LedProgram program = null;
            TreeNode programNode = null;
            GetCurrentSelectedScreenAndProgram(ref screen, ref program, ref programNode);
            if (screen != null && program != null)
            {
                int cellWidth = Tools.ZoomNumToCellWidth(screen.ZoomNum);
                // The furthest scroll position, in cells, that still keeps the panel filled. For
                // example, a 200-cell screen with 4-pixel cells in a 400-pixel panel gives (800 -
                // 400) / 4 = 100. Integer division drops any partial cell.
                int maxPosition = (screen.uiParam.width * cellWidth - panelExFrame.Width) / cellWidth;
                int position = hScrollBarAdv1.Value;
                // A value past the limit is clamped, and the scrollbar thumb is pushed to its end
                // so it matches the clamped view.
                if (position > maxPosition)
                {
                    position = maxPosition;
                    hScrollBarAdv1.Value = hScrollBarAdv1.Maximum;
                }
                // Converts the cell position back to a negative pixel offset. Position 10 with
                // 4-pixel cells gives Left = -40, which slides the display control left.
                program.DisplayCtrl.Left = -position * Tools.ZoomNumToCellWidth(screen.ZoomNum);
                program.Redraw();
                // Each child node of the program node is expected to carry its Partition in Tag,
                // so every partition repaints at the new offset.
                foreach (TreeNode partitionNode in programNode.Nodes)
                {
                    (partitionNode.Tag as Partition).Redraw();
                }
            }
        }

        // 复制
        private void 复制ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // When the menu was opened over a control that is not a RichTextBox, this is null and
            // the command does nothing.
            RichTextBox textBox = contextMenuStripCopy.SourceControl as RichTextBox;
            // Copy and cut need a non-empty selection. Paste and select all only need the box.
            if (textBox != null && textBox.SelectedText != "")
            {
                textBox.Copy();
            }
        }

        // 剪切
        private void 剪切ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            RichTextBox textBox = contextMenuStripCopy.SourceControl as RichTextBox;
            if (textBox != null && textBox.SelectedText != "")
            {
                textBox.Cut();
            }
        }

        // 粘贴
        private void 粘贴ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            RichTextBox textBox = contextMenuStripCopy.SourceControl as RichTextBox;
            if (textBox != null)
            {
                textBox.Paste();
            }
        }

        // 全选
        private void 全选ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RichTextBox textBox = contextMenuStripCopy.SourceControl as RichTextBox;
            if (textBox != null)
            {
                textBox.SelectAll();
            }
        }

        // 打开用户手册
        private void ToolStripMenuItemUserGuide_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(null, "help.CHM");
        }

        // 自动选择语言
        private void ToolStripMenuItemAuto_Click(object sender, EventArgs e)
        {
            AutoLanguage();
        }

        // 切换文本从右到左显示
        private void 从右到左ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RichTextBox textBox = contextMenuStripCopy.SourceControl as RichTextBox;
            if (textBox != null)
            {
                // Flips the direction and keeps the menu check mark matching the new state. Both
                // branches then select all the text and colour it red.
                if (textBox.RightToLeft == RightToLeft.Yes)
                {
                    textBox.RightToLeft = RightToLeft.No;
                    从右到左ToolStripMenuItem.Checked = false;
                    textBox.SelectAll();
                    textBox.SelectionColor = Color.Red;
                    return;
                }
                textBox.RightToLeft = RightToLeft.Yes;
                从右到左ToolStripMenuItem.Checked = true;
                textBox.SelectAll();
                textBox.SelectionColor = Color.Red;
            }
        }

        // 在启动画面显示期间初始化主窗口
        private class MainFormBackgroundInitor
        {
            /// <summary>
            /// References to both forms, used so the background thread can marshal calls onto each
            /// form's own thread.
            /// </summary>
            private Form1 mainFm;
            private Frm_Splash splashFm;

            public MainFormBackgroundInitor(Form1 mainFm, Frm_Splash splashFm)
            {
                this.mainFm = mainFm;
                this.splashFm = splashFm;
            }

            /// <summary>
            /// Must run off the UI thread, since it polls every 10 ms until the splash is visible
            /// and then sleeps another 500 ms. Invoke runs Init synchronously on the main form's
            /// thread. If Init throws, the message is shown and the splash is still closed
            /// afterwards.
            /// </summary>
            public void InitInBackground()
            {
                while (!splashFm.Visible)
                {
                    Thread.Sleep(10);
                }
                Thread.Sleep(500);
                try
                {
                    mainFm.Invoke(new Action(mainFm.Init));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                splashFm.Invoke(new Action(splashFm.Close));
            }
        }

        // 剪贴板内容
        private struct S_Clipbord
        {
            /// <summary>
            /// These fields store the source screen's card name, colour type, width and height with
            /// the clipped item, its tree-node level and the item object itself.
            /// </summary>
            public string wlpCardName;
            public ColorType screenColor;
            public int screenWidth;
            public int screenHeight;
            public int clipNodeLevel;
            public object obj;
        }
    }
}
