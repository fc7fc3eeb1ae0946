/*
 * Splits a row of bitmaps, laid left to right with a fixed gap between them, into pages as wide as
 * the display, and renders one page at a time as a new bitmap that the caller owns. The
 * constructor computes the page count once. Both frame methods walk the bitmaps in order and track
 * each one's x position on that virtual row. GetFrameEx draws every overlapping bitmap at its
 * shifted position, while GetFrame copies clipped slices and stops once the page is full.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace LEDEntity
{
    /// <summary>
    /// 单行富文本翻页管理器
    /// </summary>
    internal class RtfSingleLinePagesMgr
    {
        IEnumerable<Bitmap> bmps;
        int count;
        int space;
        Size displaySize;

        public RtfSingleLinePagesMgr(IEnumerable<Bitmap> bmps, int space, Size displaySize)
        {
            this.bmps = bmps;
            this.space = space;
            this.displaySize = displaySize;

            CalcPageCount();
        }

        /// <summary>
        /// Sums each width plus the gap, drops the trailing gap, then rounds up to whole display
        /// widths; widths 50 and 70 with gap 10 and display width 64 give 130 and 3 pages.
        /// </summary>
        void CalcPageCount()
        {
            int width = 0;
            foreach (Bitmap b in bmps)
            {
                width += b.Width + space;
            }
            width -= space;
            count = (width + displaySize.Width - 1) / displaySize.Width;
        }

        public int GetFrameCount()
        {
            return count;
        }

        /// <summary>
        /// Returns null when there are no pages and throws for any index outside 0 to count-1.
        /// </summary>
        public Bitmap GetFrameEx(int index)
        {
            if (count == 0) return null;
            if (index >= count || index<0) throw new ArgumentOutOfRangeException();

            Bitmap bmp = new Bitmap(displaySize.Width, displaySize.Height);

            int startX = index * displaySize.Width;
            int endX = (index + 1) * displaySize.Width;
            int x = 0;
            int old;
            using (Graphics g = Graphics.FromImage(bmp))
            {
                foreach (Bitmap b in bmps)
                {
                    old = x + b.Width;
                    // A bitmap is drawn when its span [x, x+width) overlaps the page window
                    // [startX, endX); Graphics clips whatever falls outside the page.
                    if (old > startX && x < endX)
                    {
                        g.DrawImage(b, new Point(x - startX, 0));
                    }
                    x += b.Width + space;
                }
            }
            return bmp;
        }

        public Bitmap GetFrame(int index)
        {
            if (count == 0) return null;
            if (index >= count || index<0) throw new ArgumentOutOfRangeException();

            Bitmap bmp = new Bitmap(displaySize.Width, displaySize.Height);

            int startX = index * displaySize.Width;
            int xIndex = 0;
            Rectangle rcSrc = Rectangle.Empty;
            Rectangle rcDst = Rectangle.Empty;
            rcSrc.Height = rcDst.Height = displaySize.Height;

            // remainWidth counts the page columns still free, and rcDst.X is the next column to
            // write.
            int startoff = 0;
            int remainWidth = displaySize.Width;

            using (Graphics g = Graphics.FromImage(bmp))
            {
                foreach (Bitmap b in bmps)
                {
                    if (xIndex > startX)
                    {
                        rcSrc.X = 0;
                        rcSrc.Width = rcDst.Width = Math.Min(b.Width, remainWidth);
                        g.DrawImage(b, rcDst, rcSrc, GraphicsUnit.Pixel);
                        if (b.Width + space > remainWidth) break;
                        remainWidth -= b.Width + space;
                        rcDst.X += b.Width + space;
                        xIndex += b.Width + space;
                    }
                    else if (xIndex + b.Width +space > startX)
                    {
                        // The bitmap straddles startX, and startoff is the number of its columns
                        // past startX; for example, xIndex 0, width 80 and startX 64 give startoff
                        // 16 and source X 64.
                        if (xIndex + b.Width > startX)
                        {
                            startoff = xIndex + b.Width - startX;
                            rcSrc.X = b.Width - startoff;
                            rcSrc.Width = rcDst.Width = Math.Min(startoff, remainWidth);
                            g.DrawImage(b, rcDst, rcSrc, GraphicsUnit.Pixel);
                            if (startoff + space > remainWidth) break;
                            remainWidth -=  startoff + space;
                            rcDst.X += startoff + space;
                            xIndex += b.Width + space;
                        }
                        else
                        {
                            // Only the gap straddles startX, so the next bitmap starts at the
                            // gap's remaining width.
                            if (space - (startX - xIndex - b.Width) > remainWidth) break;

                            rcDst.X = xIndex + b.Width + space - startX;
                            remainWidth -= rcDst.X;
                            xIndex += b.Width + space;
                        }
                    }
                    else
                    {
                        xIndex += b.Width + space;
                    }
                }
            }
            return bmp;
        }
    }
}
