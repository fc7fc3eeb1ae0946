/*
 * Encodes a program border from a single top-edge bitmap. GenerateData writes a header, the border
 * flag and six one-byte settings, then builds the left, bottom and right edges by rotating clones
 * of the top bitmap 90, 180 and 270 degrees. Each edge goes through GetBorderData, which cuts the
 * bitmap into cell-wide slices, converts every slice into red, green and blue planes, and merges
 * those planes once at the end. TopBmp and a positive CellWidth must be set before GenerateData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using VELREVEL.Common;

namespace VELREVEL.LedPlayData.V5 {
    /// <summary>
    /// 边框节目数据
    /// </summary>
    [Serializable]
    public class BorderPlayDataV5 : ILedPartitionPlayData {
        /// <summary>
        /// 边框的属性
        /// </summary>
        [Serializable]
        private struct BorderAttrV5 {
            /// <summary>
            /// 分区的通用信息
            /// </summary>
            public PartitionPublicInfoV5 info;
            /// <summary>
            /// 单元格宽度
            /// </summary>
            public int cellWidth;
            /// <summary>
            /// 单元格高度
            /// </summary>
            public int cellHeight;
            /// <summary>
            /// 单元格数量
            /// </summary>
            public int cellCount;
            /// <summary>
            /// 边框显示效果
            /// </summary>
            public int effect;
            /// <summary>
            /// 边框的速度
            /// </summary>
            public int speed;
            /// <summary>
            /// 边框的步长
            /// </summary>
            public int step;
            /// <summary>
            /// 单元格的内容
            /// </summary>
            public Bitmap topBmp;
        }

        private BorderAttrV5 attr;

        #region IPartitionData Members
        public int X {
            get {
                return attr.info.x;
            }
            set {
                attr.info.x = value;
            }
        }
        public int Y {
            get {
                return attr.info.y;
            }
            set {
                attr.info.y = value;
            }
        }
        public int Width {
            get {
                return attr.info.width;
            }
            set {
                attr.info.width = value;
            }
        }
        public int Height {
            get {
                return attr.info.height;
            }
            set {
                attr.info.height = value;
            }
        }

        public int CellWidth {
            get {
                return attr.cellWidth;
            }
            set {
                attr.cellWidth = value;
            }
        }

        public int CellHeight {
            get {
                return attr.cellHeight;
            }
            set {
                attr.cellHeight = value;
            }
        }

        public int CellCount {
            get {
                return attr.cellCount;
            }
            set {
                attr.cellCount = value;
            }
        }

        public int Effect {
            get {
                return attr.effect;
            }
            set {
                attr.effect = value;
            }
        }

        /// <summary>
        /// 移动速度，不大于0时取1
        /// </summary>
        public int Speed {
            get {
                return attr.speed;
            }
            set {
                // Zero and negative speeds are stored as 1.
                if (!(value > 0))
                    value = 1;
                attr.speed = value;
            }
        }

        /// <summary>
        /// 边框步长
        /// </summary>
        public int Step {
            get {
                return attr.step;
            }
            set {
                attr.step = value;
            }
        }

        /// <summary>
        /// 单元格的内容
        /// </summary>
        public Bitmap TopBmp {
            get {
                return attr.topBmp;
            }
            set {
                attr.topBmp = value;
            }
        }

        /// <summary>
        /// Cell width, height, count, effect and speed are each cast to byte, so values above 255
        /// wrap. The step byte is the constant 1, independent of Step.
        /// </summary>
        public byte[] GenerateData(ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard) {
            MemoryStream ms = new MemoryStream();

            //写入帧头
            ms.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
            //写入标志
            ms.WriteByte(LedPlayDataContantsV6.ProgramBorderFlag);
            //写入格子宽度
            ms.WriteByte((byte)CellWidth);
            //写入格子高度
            ms.WriteByte((byte)CellHeight);
            //写入格子数
            ms.WriteByte((byte)CellCount);
            //写入动画效果
            ms.WriteByte((byte)Effect);
            //写入动画速度
            ms.WriteByte((byte)Speed);
            //写入边框步长
            ms.WriteByte(1);
            // Sides are computed in the order top, left, bottom, right but written in the order
            // top, bottom, right, left. The output follows the written order.
            byte[] topData = GetBorderData(TopBmp, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, isDECard);

            // Each rotation works on a clone, so TopBmp itself is never turned. A 90-degree turn
            // swaps width and height, so a 32x4 top bitmap yields a 4x32 side.
            Bitmap tmpBmp = TopBmp.Clone() as Bitmap;
            tmpBmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
            byte[] leftData = GetBorderData(tmpBmp, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, isDECard);
            tmpBmp.Dispose();

            tmpBmp = TopBmp.Clone() as Bitmap;
            tmpBmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
            byte[] bottomData = GetBorderData(tmpBmp, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, isDECard);
            tmpBmp.Dispose();

            tmpBmp = TopBmp.Clone() as Bitmap;
            tmpBmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
            byte[] rightData = GetBorderData(tmpBmp, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, isDECard);

            ms.Write(topData, 0, topData.Length);
            ms.Write(bottomData, 0, bottomData.Length);
            ms.Write(rightData, 0, rightData.Length);
            ms.Write(leftData, 0, leftData.Length);

            ms.Seek(0, SeekOrigin.Begin);
            byte[] data = new byte[ms.Length];
            ms.Read(data, 0, (int)ms.Length);
            return data;
        }

        public void PaintOnBackGround(int width, int height, ref Bitmap backgroumd) {
        }

        public void CalcDataSize(ColorType clrType, bool isDECard) {
        }
        #endregion
        #region ILedPartitionPlayData Members

        /// <summary>
        /// 节目序号
        /// </summary>
        public int Number {
            get {
                return attr.info.number;
            }
            set {
                // Truncated to a byte, so 256 stores 0.
                attr.info.number = (byte)value;
            }
        }

        public JmEndFlag GetJmEndFlag() {
            return JmEndFlag.DateTime;
        }
        #endregion

        /// <summary>
        /// Slices bmp from left to right into pieces CellWidth wide, plus a narrower last piece. It
        /// converts each piece and merges the collected planes according to color type and RGB
        /// order. For a 20-pixel-wide bitmap and CellWidth 8, pieces start at x 0, 8 and 16 with
        /// widths 8, 8 and 4.
        /// </summary>
        byte[] GetBorderData(Bitmap bmp, ColorType clrType, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard) {
            int srcWidth = bmp.Width;
            int startX = 0;
            List<byte> redList = new List<byte>(), greenList = new List<byte>(), blueList = new List<byte>();
            // Reads startX when called, not when created, so each call picks up the slice offset
            // the loop has advanced. The scratch bitmap is cleared to black before the source
            // region is drawn at the same size.
            Action<Bitmap> action = tmp => {
                using (Graphics g = Graphics.FromImage(tmp)) {
                    g.Clear(Color.Black);
                    g.DrawImage(bmp, new Rectangle(0, 0, tmp.Width, tmp.Height), new Rectangle(startX, 0, tmp.Width, tmp.Height), GraphicsUnit.Pixel);
                }
                byte[] redData, greenData, blueData;
                // Uses the out overload so the three color planes can be gathered across all
                // slices and merged once.
                LedPlayDataHelper.ImageToData(tmp, false, LedPlayDataHelper.Bit7, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, false, isDECard, false, 0, out redData, out greenData, out blueData);
                redList.AddRange(redData);
                greenList.AddRange(greenData);
                blueList.AddRange(blueData);
            };
            // If CellWidth is zero or below, the first branch is always taken and creating a zero-
            // or negative-width bitmap throws, so CellWidth must be positive.
            while (srcWidth > 0) {
                if (srcWidth > CellWidth) {
                    using (Bitmap tmpBmp = new Bitmap(CellWidth, bmp.Height)) {
                        action(tmpBmp);
                    }
                    startX += CellWidth;
                    srcWidth -= CellWidth;
                } else {
                    // A remainder of at most one cell, including exactly one cell, becomes the
                    // final slice and ends the loop.
                    using (Bitmap tmpBmp = new Bitmap(srcWidth, bmp.Height)) {
                        action(tmpBmp);
                    }
                    srcWidth = 0;
                }
            }
            return LedPlayDataHelper.MergeData(clrType, order, redList.ToArray(), greenList.ToArray(), blueList.ToArray());
        }
    }
}
