/*
 * Shows a sequence of preview items as numbered tab pages, each page holding the item's bitmaps
 * stacked top to bottom in PictureBoxes with a label underneath giving a pixel total. LoadData
 * stores the sequence and rebuilds the pages. The rebuild reuses existing tab pages by index,
 * disposes their old controls, and removes and disposes any pages left over. The check box toggles
 * a 3D border on the PictureBoxes of every page, so the edges between stacked bitmaps become
 * visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LEDEntity;

namespace LED
{
    public partial class FormFullPreview : Form
    {
        /// <summary>
        /// Set only by LoadData. It is enumerated again on each rebuild, so a lazily built sequence
        /// is evaluated again each time.
        /// </summary>
        private IEnumerable<FullPreviewData> previewData;

        public FormFullPreview()
        {
            InitializeComponent();
            checkBox1.Click += new EventHandler(ShowSeperatorClick);
        }

        /// <summary>
        /// Passing null leaves the current pages untouched, because ShowPreviewData returns early.
        /// </summary>
        public void LoadData(IEnumerable<FullPreviewData> data)
        {
            previewData = data;
            ShowPreviewData();
        }

        /// <summary>
        /// Only PictureBoxes placed directly on a page are changed; size labels are skipped.
        /// Pictures created by a later LoadData start with no border until the box is clicked
        /// again.
        /// </summary>
        private void ShowSeperatorClick(object sender, EventArgs e)
        {
            BorderStyle style = checkBox1.Checked ? BorderStyle.Fixed3D : BorderStyle.None;
            foreach (TabPage page in tabControl1.TabPages)
            {
                foreach (Control ctrl in page.Controls)
                {
                    PictureBox picture = ctrl as PictureBox;
                    if (picture != null)
                    {
                        picture.BorderStyle = style;
                    }
                }
            }
        }

        private void ClearControls(TabPage page)
        {
            // The children are copied first because disposing a control removes it from its
            // parent's Controls collection, which would change the collection while it is being
            // enumerated.
            Control[] controls = new Control[page.Controls.Count];
            page.Controls.CopyTo(controls, 0);
            foreach (Control ctrl in controls)
            {
                ctrl.Dispose();
            }
            page.Controls.Clear();
        }

        private void ShowPreviewData()
        {
            if (previewData == null)
                return;

            int pageIndex = 0;
            foreach (FullPreviewData item in previewData)
            {
                // A page is added only when the index passes the current count, so existing pages
                // are reused. For example, 3 pages and 5 items add pages 4 and 5.
                if (tabControl1.TabCount < pageIndex + 1)
                {
                    tabControl1.TabPages.Add("");
                }
                TabPage page = tabControl1.TabPages[pageIndex];
                ClearControls(page);
                page.Text = (pageIndex + 1).ToString();
                page.AutoScrollMinSize = new Size(100, 100);
                page.AutoScroll = true;

                int totalWidth = 0;
                int top = 0;
                PictureBox picture;
                Label sizeLabel;
                // Both branches stack the bitmaps vertically at Left 0. The label differs: the
                // moving effects show the sum of the widths (64 and 96 give "160"), while the
                // default shows the summed heights (16 and 32 give "48", with the label placed at
                // y=48).
                switch (item.Effect)
                {
                    case VELREVEL.Common.Effect.ContinuousMoveLeft:
                    case VELREVEL.Common.Effect.ContinuousMoveRight:
                        foreach (Bitmap bmp in item.Bitmaps)
                        {
                            picture = new PictureBox() { Image = bmp, Size = bmp.Size };
                            page.Controls.Add(picture);
                            picture.Left = 0;
                            picture.Top = top;
                            totalWidth += picture.Width;
                            top += picture.Height;
                        }
                        sizeLabel = new Label() { Text = totalWidth.ToString() };
                        page.Controls.Add(sizeLabel);
                        sizeLabel.Left = 0;
                        sizeLabel.Top = top;
                        // Steps are a fifth and a third of the page width, with floors of 2 and 5.
                        // A width of 499 gives 99 and 166.
                        page.HorizontalScroll.SmallChange = Math.Max(2, page.Width / 5);
                        page.HorizontalScroll.LargeChange = Math.Max(5, page.Width / 3);
                        break;
                    default:
                        foreach (Bitmap bmp in item.Bitmaps)
                        {
                            picture = new PictureBox() { Image = bmp, Size = bmp.Size };
                            page.Controls.Add(picture);
                            picture.Left = 0;
                            picture.Top = top;
                            top += picture.Height;
                        }
                        sizeLabel = new Label() { Text = top.ToString() };
                        page.Controls.Add(sizeLabel);
                        sizeLabel.Left = 0;
                        sizeLabel.Top = top;
                        page.VerticalScroll.SmallChange = Math.Max(2, page.Height / 5);
                        page.VerticalScroll.LargeChange = Math.Max(5, page.Height / 3);
                        break;
                }
                pageIndex++;
            }
            // Each pass removes the page at pageIndex, so the next extra page shifts into that
            // slot. With 5 pages and 3 items, index 3 is removed twice, and an empty sequence
            // removes every page.
            while (tabControl1.TabCount > pageIndex)
            {
                TabPage extra = tabControl1.TabPages[pageIndex];
                ClearControls(extra);
                tabControl1.TabPages.RemoveAt(pageIndex);
                extra.Dispose();
            }
        }
    }
}
