/*
 * Describes a partition border for the V6 format. GenerateData encodes only the partition header
 * and the five cell settings, not the border image. PaintOnBackGround renders the border onto a
 * screen-sized bitmap by drawing TopBmp, turned for each side, along the four edges. Setting
 * TopBmp also sets the cell height to that bitmap's height; cell width and count have no setter
 * here and are written as 0.
 */
using System;
using System.Drawing;
using System.IO;
using VELREVEL.Common;

namespace VELREVEL.LedPlayData.V6 {
    /// <summary>
    /// 分区边框
    /// </summary>
    [Serializable]
    public class PartitionBorderPlayDataV6 : ILedPartitionPlayData {
        /// <summary>
        /// 分区边框属性
        /// </summary>
        [Serializable]
        private struct PartitionBorderAttrV6 {
            /// <summary>
            /// 分区通用信息
            /// </summary>
            public PartitionPublicInfoV6 info;
            /// <summary>
            /// 单元格宽度
            /// </summary>
            public byte width;
            /// <summary>
            /// 单元格高度
            /// </summary>
            public byte height;
            /// <summary>
            /// 单元格数量
            /// </summary>
            public byte count;
            /// <summary>
            /// 动画效果
            /// </summary>
            public byte effect;
            /// <summary>
            /// 动画速度
            /// </summary>
            public byte speed;
            /// <summary>
            /// 顶部单元格的内容
            /// </summary>
            public Bitmap topBmp;
        }

        /// <summary>
        /// Private copy of the partition settings; every property reads and writes its fields.
        /// </summary>
        private PartitionBorderAttrV6 attr;

        #region ILedPartitionPlayData 成员
        /// <summary>
        /// 分区的x
        /// </summary>
        public int X {
            get {
                return attr.info.x;
            }
            set {
                attr.info.x = value;
            }
        }

        /// <summary>
        /// 分区的y
        /// </summary>
        public int Y {
            get {
                return attr.info.y;
            }
            set {
                attr.info.y = value;
            }
        }

        /// <summary>
        /// 分区的宽
        /// </summary>
        public int Width {
            get {
                return attr.info.width;
            }
            set {
                attr.info.width = value;
            }
        }

        /// <summary>
        /// 分区的高
        /// </summary>
        public int Height {
            get {
                return attr.info.height;
            }
            set {
                attr.info.height = value;
            }
        }

        /// <summary>
        /// 单元格的动画效果
        /// </summary>
        public int Effect {
            get {
                return attr.effect;
            }
            set {
                // Stored as a byte, so values above 255 wrap when set; Speed behaves the same way.
                attr.effect = (byte)value;
            }
        }

        /// <summary>
        /// 单元格的动画速度
        /// </summary>
        public int Speed {
            get {
                return attr.speed;
            }
            set {
                attr.speed = (byte)value;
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
                // Keeps the encoded cell height equal to the bitmap height. The cast to byte means
                // a 300-pixel bitmap records 44, and setting null resets it to 0.
                if (TopBmp != null) {
                    attr.height = (byte)TopBmp.Height;
                } else {
                    attr.height = 0;
                }
            }
        }

        /// <summary>
        /// 初始化实例
        /// </summary>
        public PartitionBorderPlayDataV6() {
            // GenerateData writes this array as the reserved field, so it must exist; five zero
            // bytes are written.
            attr.info.reserved = new byte[5];
        }

        /// <summary>
        /// 生成分区数据
        /// </summary>
        /// <param name="clrType">颜色类型</param>
        /// <param name="grayLevel">灰度等级,指PWM时的基准时钟.有以下几个值：
        /// 1.1:512级
        /// 2.2:1024级
        /// 3.3:1536级
        /// 4.4:2048级
        /// 5.5:2560级
        /// 6.6:3072级
        /// 7.7:3584级
        /// 8.8:4096级</param>
        /// <param name="dataPolar">点阵数据极性.</param>
        /// <param name="rThreshold">红的亮度</param>
        /// <param name="gThreshold">绿的亮度</param>
        /// <param name="bThreshold">蓝的亮度</param>
        /// <param name="order">RGB还是BGR</param>
        /// <param name="isDECard">是否是大范围卡</param>
        /// <returns>返回分区数据</returns>
        public byte[] GenerateData(ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard) {
            byte[] data;
            // Layout: three-byte header, partition border flag, partition number, then x, y, width
            // and height in big-endian using the partition info field widths. Five reserved bytes
            // follow, then cell width, cell height, cell count, effect and speed as single bytes.
            using (MemoryStream ms = new MemoryStream()) {
                //写入帧头
                ms.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
                //写入分区标志
                ms.WriteByte(LedPlayDataContantsV6.PartitionBorderFlag);
                //写入分区号
                ms.WriteByte(attr.info.number);
                //写入分区的x
                byte[] x = X.IntToBytes(PartitionPublicInfoV6.LenOfXY, DataType.HighFirst);
                //写入分区的y
                byte[] y = Y.IntToBytes(PartitionPublicInfoV6.LenOfXY, DataType.HighFirst);
                //写入分区的宽度
                byte[] width = Width.IntToBytes(PartitionPublicInfoV6.LenOfWH, DataType.HighFirst);
                byte[] height = Height.IntToBytes(PartitionPublicInfoV6.LenOfWH, DataType.HighFirst);
                ms.Write(x, 0, x.Length);
                ms.Write(y, 0, y.Length);
                ms.Write(width, 0, width.Length);
                ms.Write(height, 0, height.Length);
                //写入保留字节
                ms.Write(attr.info.reserved, 0, attr.info.reserved.Length);

                //写入单元格的宽度
                ms.WriteByte(attr.width);
                //写入单元格的高度
                ms.WriteByte(attr.height);
                //写入单元格的数量
                ms.WriteByte(attr.count);
                //写入动画效果
                ms.WriteByte(attr.effect);
                //写入动画速度
                ms.WriteByte(attr.speed);
                // Rewinds and copies the stream out while it is still open; the using block
                // disposes it afterwards.
                ms.Seek(0, SeekOrigin.Begin);
                data = new byte[ms.Length];
                ms.Read(data, 0, (int)ms.Length);
            }
            return data;
        }

        /// <summary>
        /// 在背景上面进行绘制
        /// </summary>
        /// <param name="width">屏的宽度</param>
        /// <param name="height">屏的高度</param>
        /// <param name="backgroumd">绘制的位置</param>
        public void PaintOnBackGround(int width, int height, ref Bitmap backgroumd) {
            // A null background is replaced by a new bitmap of the given screen size, and the ref
            // parameter hands that bitmap back to the caller.
            if (backgroumd == null) {
                backgroumd = new Bitmap(width, height);
            }
            using (Graphics g = Graphics.FromImage(backgroumd)) {
                // The border thickness equals TopBmp's height, so TopBmp must be set before
                // painting. For X=0, Y=0, Width=64, Height=32 and a 4-pixel-high TopBmp, the
                // strips are top (0,0,64,4), right (60,4,4,28), bottom (0,28,60,4) and left
                // (0,4,4,24). The top strip covers both upper corners, the right strip the lower
                // right corner and the bottom strip the lower left corner.
                int borderWidth = TopBmp.Height;
                //上
                BorderHelper.PaintBorder(g, new Rectangle(X,Y,Width,borderWidth), RotateFlipType.RotateNoneFlipNone, TopBmp);

                //右
                BorderHelper.PaintBorder(g, new Rectangle(X + Width - borderWidth, Y + borderWidth, borderWidth, Height - borderWidth), RotateFlipType.Rotate90FlipNone, TopBmp);

                //下
                BorderHelper.PaintBorder(g, new Rectangle(X, Y + Height - borderWidth, Width - borderWidth, borderWidth), RotateFlipType.Rotate180FlipNone, TopBmp);

                //左
                BorderHelper.PaintBorder(g, new Rectangle(X, Y + borderWidth, borderWidth, Height - borderWidth * 2), RotateFlipType.Rotate270FlipNone, TopBmp);
            }
        }

        public void CalcDataSize(ColorType clrType, bool isDECard) {
        }

        /// <summary>
        /// 节目号
        /// </summary>
        public int Number {
            get {
                return attr.info.number;
            }
            set {

                // Truncated to a byte, so 256 stores 0; GenerateData writes this byte directly.
                attr.info.number = (byte)value;
            }
        }
        #endregion

        #region ILedPartitionPlayData Members

        public JmEndFlag GetJmEndFlag() {
            return JmEndFlag.DateTime;
        }

        #endregion
    }
}
