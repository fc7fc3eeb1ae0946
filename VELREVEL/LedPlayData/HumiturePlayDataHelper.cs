/*
 * Renders a caption and a placeholder humiture reading with its unit into a new bitmap the size of
 * a rectangle, and records where the reading starts. GetHumitureBmp stores its arguments in static
 * fields under a lock. PaintHelper measures the items and spaces them horizontally or vertically,
 * and ShowItem draws each one while advancing an x cursor. Pt holds the result, and every call
 * replaces it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using VELREVEL.Common;

namespace VELREVEL.LedPlayData
{
    public static class HumiturePlayDataHelper
    {
        enum ItemFlag
        {
            Text,
            Humiture,
        }

        private static string text;
        private static Font ft;
        private static int intBit;
        private static int floatBit;
        private static LineMode lineMode;
        private static Rectangle rect;
        private static string unit;
        private static Color textColor;
        private static Color humitureColor;

        static object SyncLock = new object();

        /// <summary>
        /// Origin of the reading drawn by the latest GetHumitureBmp call, in the coordinates of the
        /// surface that the rectangle belongs to.
        /// </summary>
        public static Point Pt;
        public static Bitmap GetHumitureBmp(Rectangle rect, bool paintNumbers, string text, Font ft, int intBit, int floatBit, LineMode lineMode, string unit, Color textColor, Color humitureColor)
        {
            lock (SyncLock)
            {
                HumiturePlayDataHelper.rect = rect;
                HumiturePlayDataHelper.text = text;
                HumiturePlayDataHelper.ft = ft;
                HumiturePlayDataHelper.intBit = intBit;
                HumiturePlayDataHelper.floatBit = floatBit;
                HumiturePlayDataHelper.lineMode = lineMode;
                HumiturePlayDataHelper.unit = unit;
                HumiturePlayDataHelper.textColor = textColor;
                HumiturePlayDataHelper.humitureColor = humitureColor;

                Bitmap bmp = new Bitmap(rect.Width, rect.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    PaintHelper(g, paintNumbers);
                }

                // ShowItem stored the position relative to the bitmap, and adding the rectangle's
                // corner makes it absolute: bitmap point (12, 5) in a rectangle at (40, 8) becomes
                // (52, 13).
                Pt.X += rect.X;
                Pt.Y += rect.Y;
                return bmp;
            }
        }

        /// <summary>
        /// Builds a sample reading from fixed digits: the last intBit characters of "-1234", an
        /// optional leading minus, and floatBit digits of "56". With intBit 2 and floatBit 1 this
        /// gives "-34.5". An intBit above 5, a floatBit above 2, or a negative value makes
        /// Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private static string FormatHumiture(bool signBitIncluded)
        {
            string humiture = "-1234";
            string floatBitStr = "56";

            string str = "";
            str += humiture.Substring(humiture.Length - intBit, intBit);

            if (signBitIncluded)
                str = "-" + str;

            if (0 != floatBit)
            {
                str += "." + floatBitStr.Substring(0, floatBit);
            }
            return str;
        }

        private static void PaintHelper(Graphics g, bool paintNumbers)
        {
            //必须加上Padding.Empty标志
            Size textSize = TextRenderer.MeasureText(g, text,
                                ft, new Size(0, 0), TextFormatFlags.NoPadding);
            // The reading is measured together with its unit, with '-' and '.' replaced by '1', so
            // the layout reserves the width of the substituted glyphs.
            Size humitureSize = TextRenderer.MeasureText(g, GetHumitureText(FormatHumiture(true) + unit),
                                                    ft, new Size(0, 0), TextFormatFlags.NoPadding);

            int x;
            int y;
            if (LineMode.Horizontal == lineMode)
            {
                int xv;
                if (0 == textSize.Width)
                {
                    //没有文字，那么就用humiture.width来计算x
                    xv = (rect.Width - humitureSize.Width) / 2;
                }
                else
                {
                    // With a caption, the free width is split into three equal gaps: left, between
                    // and right. For width 100, caption 30 and reading 40, the gaps are 10, the
                    // caption sits at x 10 and the reading at x 50.
                    xv = (rect.Width - textSize.Width - humitureSize.Width) / 3;
                }

                x = xv;

                y = rect.Height / 2 - textSize.Height / 2;
                if (0 != textSize.Width)
                {
                    ShowItem(ItemFlag.Text, ref x, y, g, paintNumbers);
                    x += xv;
                }

                y = rect.Height / 2 - humitureSize.Height / 2;
                ShowItem(ItemFlag.Humiture, ref x, y, g, paintNumbers);
            }
            else
            {
                // Stacks the caption over the reading with three equal gaps. For height 60 with
                // both items 15 high, yv is 10, the caption sits at y 10 and the reading at y 35.
                // The caption is placed even when it is empty.
                int yv = (rect.Height - textSize.Height - humitureSize.Height) / 3;

                x = rect.Width / 2 - textSize.Width / 2;
                y = yv;
                ShowItem(ItemFlag.Text, ref x, y, g, paintNumbers);
                y += yv + textSize.Height;

                x = rect.Width / 2 - humitureSize.Width / 2;
                ShowItem(ItemFlag.Humiture, ref x, y, g, paintNumbers);

            }
        }


        /// <summary>
        /// Replaces every '.' and '-' with '1', so "-34.5" becomes "13415". The result is only
        /// measured, never drawn.
        /// </summary>
        static string GetHumitureText(string text)
        {
            string str = text;
            if (str.Contains("."))
            {
                str = str.Replace('.', '1');
            }

            if (str.Contains("-"))
            {
                str = str.Replace('-', '1');
            }
            return str;
        }

        /// <summary>
        /// 显示项目（文字｜温湿度）
        /// </summary>
        /// <param name="itemFlag"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private static void ShowItem(ItemFlag itemFlag, ref int x, int y, Graphics g, bool paintNumbers)
        {
            if (ItemFlag.Text == itemFlag)
            {
                TextRenderer.DrawText(g, text, ft, new Point(x, y), textColor, TextFormatFlags.NoPadding);
                x += TextRenderer.MeasureText(g, text, ft, new Size(0, 0), TextFormatFlags.NoPadding).Width;
            }
            else if (ItemFlag.Humiture == itemFlag)
            {
                Pt.X = x;
                Pt.Y = y;
                // When paintNumbers is false, only the position is recorded and the digits stay
                // out of the bitmap. The cursor still advances by the measured width, so the unit
                // lands where it would follow the digits.
                if (paintNumbers)
                {
                    TextRenderer.DrawText(g, FormatHumiture(true), ft, new Point(x, y), humitureColor, TextFormatFlags.NoPadding);
                }

                x += TextRenderer.MeasureText(g, GetHumitureText(FormatHumiture(true)), ft, new Size(0, 0), TextFormatFlags.NoPadding).Width;

                if ("" != unit)
                {
                    TextRenderer.DrawText(g, unit, ft, new Point(x, y), humitureColor, TextFormatFlags.NoPadding);
                }
            }
        }
    }
}
