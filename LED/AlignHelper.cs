/*
 * Makes three toolbar buttons act as one exclusive group that sets the horizontal alignment of the
 * RichTextBox's current selection. The clicked button becomes the only checked one, and its
 * matching alignment is applied.
 */
using System.Windows.Forms;

namespace LED
{
    internal static class AlignHelper
    {
        public static void LineMode(object sender, ToolStripButton leftAlignBtn, ToolStripButton centerAlignBtn, ToolStripButton rightAlignBtn, RichTextBox rtfBox)
        {
            leftAlignBtn.Checked = false;
            centerAlignBtn.Checked = false;
            rightAlignBtn.Checked = false;
            (sender as ToolStripButton).Checked = true;
            if (leftAlignBtn.Checked)
            {
                rtfBox.SelectionAlignment = HorizontalAlignment.Left;
                centerAlignBtn.Checked = false;
                rightAlignBtn.Checked = false;
            }
            else if (centerAlignBtn.Checked)
            {
                rtfBox.SelectionAlignment = HorizontalAlignment.Center;
                leftAlignBtn.Checked = false;
                rightAlignBtn.Checked = false;
            }
            else if (rightAlignBtn.Checked)
            {
                rtfBox.SelectionAlignment = HorizontalAlignment.Right;
                leftAlignBtn.Checked = false;
                centerAlignBtn.Checked = false;
            }
        }
    }
}
