/*
 * Applies a font name, size, style or color to a RichTextBox's selection, or to all of its text
 * when nothing is selected. Each public Change method stores its argument, its kind and the target
 * box in shared static fields and calls OnChange. OnChange picks the range, hands it to
 * ChangeRtfBoxAttribute, and then reselects it. Every call overwrites those fields, so the helper
 * handles one change at a time.
 */
using System.Windows.Forms;
using System.Drawing;

namespace LED
{
    /// <summary>
    /// 富文本框文字属性事件帮助类
    /// </summary>
    internal static class RtfEventHelper
    {
        private enum ChangingItem { Name, Size, FontStyle, Color };

        private static RichTextBox box;
        private static ChangingItem changingItem;
        private static string fontName;
        private static float fontSize;
        private static Color fontColor;
        private static FontStyle style;

        public static void ChangeFontName(string name, RichTextBox rtfbox)
        {
            box = rtfbox;
            fontName = name;
            changingItem = ChangingItem.Name;
            OnChange();
        }

        public static void ChangeFontSize(float size, RichTextBox rtfbox)
        {
            fontSize = size;
            box = rtfbox;
            changingItem = ChangingItem.Size;
            OnChange();
        }

        public static void ChangeFontColor(Color color, RichTextBox rtfbox)
        {
            fontColor = color;
            box = rtfbox;
            changingItem = ChangingItem.Color;
            OnChange();
        }

        public static void ChangeFontStyle(FontStyle style,RichTextBox rtfbox)
        {
            RtfEventHelper.style = style;
            box = rtfbox;
            changingItem = ChangingItem.FontStyle;
            OnChange();
        }

        private static void OnChange()
        {
            // Example: a caret at 4 with no selection in a 10-character box becomes the range 0 to
            // 10, and afterwards the whole text is left selected.
            int start = box.SelectionStart, length = box.SelectionLength, end = start + length;

            if (length == 0)
            {
                start = 0; length = box.Text.Length; end = start + length;
            }
            ChangeRtfBoxAttribute(changingItem, start, end);
            
            // Needed because the recursive Select calls leave only the last piece selected.
            box.Select(start, length);
        }

        /// <summary>
        /// 用户客观显示字体类别(横排/竖排)
        /// </summary>
        public static void ChangeVFont(string name, bool vFont, RichTextBox rtfbox)
        {
            // A null name skips both the width conversion and the font change. Otherwise ToSBC or
            // ToDBC converts the selected text, or the whole text if nothing is selected, before
            // ChangeFontName applies the name.
            if (name != null)
            {
                if (vFont)
                    if (rtfbox.SelectionLength > 0)
                        rtfbox.SelectedText = LEDTools.Tools.ToSBC(rtfbox.SelectedText);
                    else
                        rtfbox.Text = LEDTools.Tools.ToSBC(rtfbox.Text);
                else
                    if (rtfbox.SelectionLength > 0)
                        rtfbox.SelectedText = LEDTools.Tools.ToDBC(rtfbox.SelectedText);
                    else
                        rtfbox.Text = LEDTools.Tools.ToDBC(rtfbox.Text);

                ChangeFontName(name, rtfbox);
            }
        }

        /// <summary>
        /// 本地级联写方法。
        /// </summary>
        private static void ChangeRtfBoxAttribute(ChangingItem sender, int start, int end)
        {
            box.Select(start, end - start);
            // SelectionFont is null when the range mixes fonts. The range is then halved until
            // each piece has one font, so every piece keeps its own other attributes. The Color
            // case is reached only on such pieces too.
            if (box.SelectionFont != null)
                try
                {
                    // Any exception, such as a Font constructor rejecting the name or style, is
                    // swallowed and leaves that piece unchanged.
                    switch (changingItem)
                    {
                        case ChangingItem.Name:
                            box.SelectionFont = new Font(fontName, box.SelectionFont.Size, box.SelectionFont.Style);
                            break;
                        case ChangingItem.Size:
                            box.SelectionFont = new Font(MainTools.GetOrginFontName(box.SelectionFont), fontSize, box.SelectionFont.Style);
                            break;
                        case ChangingItem.FontStyle:
                            box.SelectionFont = new Font(MainTools.GetOrginFontName(box.SelectionFont), box.SelectionFont.Size,style);
                            break;
                        case ChangingItem.Color:
                            box.SelectionColor = fontColor;
                            break;
                    }
                }
                catch
                {
                }
            else
            {
                // Example: start 3 and end 8 give mid 5, and so the halves 3 to 5 and 5 to 8.
                int mid = (start + end) / 2;
                ChangeRtfBoxAttribute(sender, start, mid);
                ChangeRtfBoxAttribute(sender, mid, end);
            }
        }
    }
}
