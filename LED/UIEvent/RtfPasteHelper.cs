/*
 * Adjusts text colours and clipboard content around pastes into a RichTextBox.
 * ResetPastedTextColor reads the clipboard after a paste to learn how many characters went in,
 * then paints that range red. ClearClipboardRtfNewLines strips line feeds from the clipboard data.
 * ResetRtfSelectionColor paints every black character in a range red and leaves other colours
 * alone.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LED.UIEvent
{
    static class RtfPasteHelper
    {
        public static void ResetPastedTextColor(int pasteStart, RichTextBox box)
        {
            //1.得到剪贴板中的数据中字符的个数
            //2.选择区域并设置颜色为红色
            string dataFormat = null;
            int textLength = 0;
            //是否包含Rtf
            bool containsRtf = Clipboard.ContainsData(DataFormats.Rtf);
            //是否包含普通格式
            bool containsText = Clipboard.ContainsData(DataFormats.Text);

            if(containsRtf)
            {
                //包含Rtf格式
                dataFormat = DataFormats.Rtf;
                using(RichTextBox box1 = new RichTextBox())
                {
                    box1.Rtf = Clipboard.GetData(dataFormat) as string;
                    textLength = box1.Text.Length;
                }
            }
            // When both formats exist, the plain-text length overrides the RTF length; an empty
            // plain text leaves the RTF length in place.
            if(containsText)
            {
                //剪贴板中包含普通文本
                dataFormat = DataFormats.Text;
                string plainText = Clipboard.GetData(dataFormat) as string;
                
                if(!string.IsNullOrEmpty(plainText))
                {
                    textLength = plainText.Length;
                }
            }
            if(containsRtf || containsText)
            {
                //如果包含RTF或Text才设置颜色
                box.Select(pasteStart, textLength);
                box.SelectionColor = Color.Red;
                // Collapses the selection to a caret just after the pasted text, so typing
                // continues there.
                box.Select(pasteStart+textLength, 0);
            }
        }
        
        public static void ClearClipboardRtfNewLines()
        {
            if(Clipboard.ContainsData(DataFormats.Rtf))
            {
                using(RichTextBox box0 = new RichTextBox())
                {
                    box0.BackColor = Color.Black;
                    string rtfData = Clipboard.GetData(DataFormats.Rtf) as string;
                    if(rtfData != null)
                    {
                        box0.Rtf = rtfData;
                        int newLineIndex;
                        // The search restarts from the beginning after each removal, because
                        // deleting a character shifts every later index.
                        while((newLineIndex = box0.Text.IndexOf('\n')) >= 0)
                        {
                            box0.Select(newLineIndex, 1);
                            box0.SelectedText = "";
                        }
                        box0.SelectAll();
                        
                        // SelectAll comes first so that SelectedRtf covers the whole edited
                        // content.
                        Clipboard.SetData(DataFormats.Rtf, box0.SelectedRtf);
                    }
                }
            }
            else if(Clipboard.ContainsData(DataFormats.Text))
            {
                string plainText = Clipboard.GetData(DataFormats.Text) as string;
                if(!string.IsNullOrEmpty(plainText))
                {
                        Clipboard.SetData(DataFormats.Text, plainText.Replace("\n",""));
                }
            }
        }

        public static void ResetRtfSelectionColor(System.Windows.Forms.RichTextBox box, int start, int end)
        {
            box.Select(start, end - start);
            Color selectionColor = box.SelectionColor;
            // SelectionColor is Color.Empty when the range holds more than one colour. A single
            // non-black colour ends the search for this range.
            if(!selectionColor.IsEmpty && selectionColor.ToArgb() != Color.Black.ToArgb())
            {
                return;
            }
            if(box.SelectionLength == 1)
            {
                box.SelectionColor = Color.Red;
                return;
            }
            // Splits the half-open range [start, end) in two; for example, 0..4 becomes 0..2 and
            // 2..4, then 0..1, 1..2 and so on, until single black characters are reached.
            int mid = (start + end) / 2;
            ResetRtfSelectionColor(box, start, mid);
            ResetRtfSelectionColor(box, mid, end);
        }
    }
}
