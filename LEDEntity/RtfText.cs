/*
 * Keeps one block of rich text as an RTF file on disk and moves it between that file and the
 * editor RichTextBox, which is ctrls[0] of a control array laid out as the field comment lists.
 * Formatting is read from the controls into cached fields by RetrieveRtfUIParam, which must run
 * before ApplyUIParamToRichTextBox uses them. UpdateBmpList renders pages only from the file, so
 * SaveFile has to come first for editor changes to show, and DisplaySize must be set before
 * rendering or switching line mode. After deserialization the control array is null until
 * AfterDeserialize runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LEDTools;
using LEDTypes;

namespace LEDEntity
{
    /// <summary>
    /// 图文项中的一段RTF文本：保存RTF文件路径及按显示尺寸生成的各页位图
    /// </summary>
    [Serializable]
    public class RtfText : IPackFile
    {
        /// <summary>
        /// The file on disk holds the text; UnPackFile points this at a freshly extracted file.
        /// </summary>
        private string path;
        private Size displaySize;
        /// <summary>
        /// Rendered pages, cleared and refilled by UpdateBmpList and copied one by one by Clone.
        /// </summary>
        private List<Bitmap> bmpList = new List<Bitmap>();
        private Size bmpSize;
        private int lineSpace;
        /// <summary>
        /// Reset to 0 by UpdateBmpList and ShowFirstFrame; Clone does not copy it, so a clone
        /// starts at page 0.
        /// </summary>
        private int frameIndex;
        /// <summary>
        /// 文本从右到左：存盘时取自编辑框，载入时还给编辑框，生成位图时用
        /// </summary>
        private RightToLeft rightToLeft;
        /// <summary>
        /// 控件顺序：文本框、字体、字号、颜色、（空）、粗体、斜体、下划线、左对齐、居中、右对齐、行距
        /// </summary>
        [NonSerialized]
        private Control[] ctrls;
        /// <summary>
        /// Cache filled by RetrieveRtfUIParam and read by ApplyUIParamToRichTextBox; not saved with
        /// the project.
        /// </summary>
        [NonSerialized]
        private string fontName;
        [NonSerialized]
        private float fontSize;
        [NonSerialized]
        private Color color;
        [NonSerialized]
        private FontStyle fontStyle;

        /// <summary>
        /// Does not create or read the file; the path must already name an RTF file before LoadFile
        /// or UpdateBmpList is called.
        /// </summary>
        public RtfText(Control[] ctrls, string path)
        {
            this.ctrls = ctrls;
            this.path = path;
        }

        /// <summary>
        /// 新文本：RTF文件建在临时目录
        /// </summary>
        public RtfText(Control[] ctrls)
            : this(ctrls, Tools.GetTempFileFullPath(Tools.GenerateNewFileName()))
        {
            // Writes an empty RTF file at the new temporary path so that it exists before anything
            // loads it.
            SetInitText("");
        }

        private RichTextBox Box
        {
            get { return (RichTextBox)ctrls[0]; }
        }

        /// <summary>
        /// 文本框内容的大小（单行时位图的宽度）
        /// </summary>
        public Size BmpSize
        {
            get { return bmpSize; }
            set { bmpSize = value; }
        }

        /// <summary>
        /// 当前显示的页
        /// </summary>
        public int FrameIndex
        {
            get { return frameIndex; }
            set { frameIndex = value; }
        }

        public void ShowFirstFrame()
        {
            frameIndex = 0;
        }

        /// <summary>
        /// 连续左移、连续右移的文字排成一行
        /// </summary>
        public static bool IsSingleLine(int effectCode)
        {
            return effectCode == (int)VELREVEL.Common.Effect.ContinuousLeft || effectCode == (int)VELREVEL.Common.Effect.ContinuousRight;
        }

        /// <summary>
        /// 写入初始文字（红色）；不经过编辑框，免得触发当前项的修改
        /// </summary>
        public void SetInitText(string text)
        {
            using (RichTextBox box = new RichTextBox())
            {
                box.Text = text;
                box.SelectAll();
                box.SelectionColor = Color.Red;
                // Saved as RTF so the red colour is stored in the file.
                box.SaveFile(path, RichTextBoxStreamType.RichText);
            }
        }

        public void LoadFile()
        {
            Box.LoadFile(path, RichTextBoxStreamType.RichText);
            // Mono reads the file's closing \par as one more line break (RichEdit does not): it is
            // taken off, keeping the text's colours, so a one-line text stays one line
            if (Environment.OSVersion.Platform != PlatformID.Win32NT && Box.Text.EndsWith("\n"))
            {
                Box.Select(Box.TextLength - 1, 1);
                Box.SelectedText = "";
            }
            // The text direction is kept in this object, not taken from the file, so it is
            // reapplied after every load.
            Box.RightToLeft = rightToLeft;
        }

        public void SaveFile()
        {
            Box.SaveFile(path, RichTextBoxStreamType.RichText);
            // Captured at save time, so the serialized direction matches what was last written.
            rightToLeft = Box.RightToLeft;
        }

        public void GetLineSpace(ref int lineSpace)
        {
            // Returns the value cached by the last RetrieveRtfUIParam, or 0 on a new object before
            // that has run.
            lineSpace = this.lineSpace;
        }

        /// <summary>
        /// 按特技切换编辑框的单行/多行（多行时按显示宽度换行）
        /// </summary>
        public void ChangeLineMode(int effectCode, EventHandler textChanged)
        {
            // The wrap width comes from displaySize, so DisplaySize must be set first.
            Tools.RtfBoxChangeLineMode(Box, IsSingleLine(effectCode) ? RtfLineMode.SingleLine : RtfLineMode.MultiLine, displaySize.Width, textChanged);
        }

        /// <summary>
        /// 从控件读回字体、字号、颜色、字形和行距
        /// </summary>
        public void RetrieveRtfUIParam()
        {
            fontName = ctrls[1].Text;
            // Typed text is parsed first; if it is not a number, the NumericUpDown value is used
            // instead.
            if (!float.TryParse(ctrls[2].Text, out fontSize))
            {
                fontSize = (float)((NumericUpDown)ctrls[2]).Value;
            }
            color = ((ColorPickerButton)ctrls[3]).SelectedColor;
            // FontStyle.Regular is 0, so unchecked buttons add nothing: with Bold and Underline
            // checked the result is Bold | Underline.
            fontStyle = (((ButtonX)ctrls[5]).Checked ? FontStyle.Bold : FontStyle.Regular)
                | (((ButtonX)ctrls[6]).Checked ? FontStyle.Italic : FontStyle.Regular)
                | (((ButtonX)ctrls[7]).Checked ? FontStyle.Underline : FontStyle.Regular);
            lineSpace = (int)((NumericUpDown)ctrls[11]).Value;
        }

        /// <summary>
        /// 把引发事件的控件的参数用到编辑框的选中文字
        /// </summary>
        public void ApplyUIParamToRichTextBox(object sender)
        {
            // Any of the font, size or style controls rebuilds the whole selection font from the
            // three cached values; senders with no branch, such as the line-space control, change
            // nothing.
            if (sender == ctrls[1] || sender == ctrls[2] || sender == ctrls[5] || sender == ctrls[6] || sender == ctrls[7])
            {
                Box.SelectionFont = new Font(fontName, fontSize, fontStyle);
            }
            else if (sender == ctrls[3])
            {
                Box.SelectionColor = color;
            }
            else if (sender == ctrls[8])
            {
                Box.SelectionAlignment = HorizontalAlignment.Left;
            }
            else if (sender == ctrls[9])
            {
                Box.SelectionAlignment = HorizontalAlignment.Center;
            }
            else if (sender == ctrls[10])
            {
                Box.SelectionAlignment = HorizontalAlignment.Right;
            }
        }

        /// <summary>
        /// 按显示尺寸重新生成各页位图：连续左移/右移时整段排成一行再按显示宽度切页，
        /// 其余特技按显示宽度换行、逐页绘制
        /// </summary>
        public void UpdateBmpList(int effectCode)
        {
            bmpList.Clear();
            frameIndex = 0;
            // With no positive display area the list stays empty and there are no pages.
            if (displaySize.Width <= 0 || displaySize.Height <= 0)
            {
                return;
            }
            using (RichTextBox box = new RichTextBox())
            {
                // 先建窗口句柄：Mono在建句柄时重置全文的字体和颜色，须在载入RTF之前
                box.CreateControl();
                // The direction is set before the text is loaded and rendered.
                box.RightToLeft = rightToLeft;
                box.LoadFile(path, RichTextBoxStreamType.RichText);
                if (IsSingleLine(effectCode))
                {
                    // 逐个删去换行符：设置 Text 会丢掉各字的字体和颜色
                    for (int i = box.TextLength - 1; i >= 0; i--)
                    {
                        if (box.Text[i] == '\n' || box.Text[i] == '\r')
                        {
                            box.Select(i, 1);
                            box.SelectedText = "";
                        }
                    }
                    box.WordWrap = false;
                    // The strip is at least as wide as the display: content 300 wide on a 128-wide
                    // display gives a 300-pixel strip, content 80 wide gives 128.
                    Bitmap line = new Bitmap(Math.Max(bmpSize.Width, displaySize.Width), displaySize.Height);
                    Tools.RtfToBmp(box, line, 0, -1);
                    RtfSingleLinePagesMgr pages = new RtfSingleLinePagesMgr(new Bitmap[] { line }, 0, displaySize);
                    for (int i = 0; i < pages.GetFrameCount(); i++)
                    {
                        bmpList.Add(pages.GetFrameEx(i));
                    }
                    line.Dispose();
                }
                else
                {
                    box.WordWrap = true;
                    // Wrapping at the display width makes each line fit the page bitmap.
                    box.RightMargin = displaySize.Width;
                    int start = 0;
                    do
                    {
                        Bitmap page = new Bitmap(displaySize.Width, displaySize.Height);
                        // RtfToBmp returns where drawing stopped, and that becomes the start of
                        // the next page. Example: 100 characters, first page stops at 60, second
                        // at 100, giving two pages.
                        int next = Tools.RtfToBmp(box, page, start, -1);
                        bmpList.Add(page);
                        // No progress ends the loop, so it cannot repeat forever; empty text still
                        // yields one page because the body runs before the test.
                        if (next <= start)
                        {
                            break;
                        }
                        start = next;
                    } while (start < box.TextLength);
                }
            }
        }

        public string Path
        {
            get { return path; }
        }

        public List<Bitmap> BmpList
        {
            get { return bmpList; }
        }

        public Size DisplaySize
        {
            get { return displaySize; }
            set { displaySize = value; }
        }

        /// <summary>
        /// 复制一份：RTF文件复制到临时目录，位图各自复制
        /// </summary>
        public RtfText Clone()
        {
            // Copying the RTF file to the temporary folder keeps the clone's later edits out of
            // this object's file.
            RtfText clone = new RtfText(ctrls, Tools.CopyToTempDir(path));
            clone.displaySize = displaySize;
            clone.bmpSize = bmpSize;
            clone.lineSpace = lineSpace;
            clone.rightToLeft = rightToLeft;
            foreach (Bitmap bmp in bmpList)
            {
                clone.bmpList.Add(new Bitmap(bmp));
            }
            return clone;
        }

        /// <summary>
        /// RTF文件随工程保存：打包时写入工程文件，打开工程时取出到新的临时文件
        /// </summary>
        public void PackFile(System.IO.Stream destStream)
        {
            new PackFileObj(path).PackFile(destStream);
        }

        public void UnPackFile(System.IO.Stream sourceStream)
        {
            PackFileObj file = new PackFileObj(null);
            file.UnPackFile(sourceStream);
            // The object now refers to the extracted file, not the path it was saved from.
            path = file.Path;
        }

        /// <summary>
        /// 反序列化后重新关联编辑控件
        /// </summary>
        public void AfterDeserialize(Control[] ctrls)
        {
            // Must be called before any member that reads ctrls, since that field is null after
            // deserialization.
            this.ctrls = ctrls;
        }
    }
}
