/*
 * Builds the board's byte block for a program border: a header, the border flag, the partition
 * number and geometry, single-byte cell and animation settings, then pixel data for four edges.
 * Only the top-edge bitmap is stored. GenerateData clones it and rotates the copies 90, 180 and
 * 270 degrees to get the right, bottom and left edges. Assigning TopBmp also sets the cell size
 * and count, so it must happen before GenerateData, which calls Clone on it directly.
 */
using System;
using System.Drawing;
using System.IO;
using VELREVEL.Common;

namespace VELREVEL.LedPlayData.V6
{
    [Serializable]
    public class BorderPlayDataV6 : ILedPartitionPlayData
    {
        /// <summary>
        /// Keeps every border setting in one serializable struct, so the public properties are
        /// plain wrappers over its fields; info carries the number, position, size and reserved
        /// bytes, laid out the same way as in DialPlayDataV6.
        /// </summary>
        [Serializable]
        struct BorderAttrV6
        {
            public PartitionPublicInfoV6 info;

            public int cellWidth;
            public int cellHeight;
            public int cellCount;

            public int period;
            public int effect;

            public int speed;
            public int step;

            /// <summary>
            /// Top edge only; the other three edges are derived from it at generation time.
            /// </summary>
            public Bitmap topBmp;
        }

        BorderAttrV6 attr;

        /// <summary>
        /// GenerateData writes X and Y as fixed fields of PartitionPublicInfoV6.LenOfXY bytes, and
        /// writes width and height as LenOfWH bytes.
        /// </summary>
        public int X { set => attr.info.x = value; get => attr.info.x; }
        public int Y { set => attr.info.y = value; get => attr.info.y; }

        public int Width { set => attr.info.width = value; get => attr.info.width; }

        public int Height { set => attr.info.height = value; get => attr.info.height; }

        /// <summary>
        /// Cell width, height and count are each sent as one byte, so only the low 8 bits survive;
        /// a value of 260 goes out as 4.
        /// </summary>
        public int CellWidth { set => attr.cellWidth = value; get => attr.cellWidth; }

        public int CellHeight { set => attr.cellHeight = value; get => attr.cellHeight; }

        public int CellCount { set => attr.cellCount = value; get => attr.cellCount; }
        public int Period { set => attr.period = value; get => attr.period; }

        public int Effect { set => attr.effect = value; get => attr.effect; }

        public int Speed { set => attr.speed = value; get => attr.speed; }

        public int Step { set => attr.step = value; get => attr.step; }

        public Bitmap TopBmp
        {
            // Width is rounded up to a multiple of 8 before use: a 13-pixel-wide image gives (13 +
            // 7) / 8 * 8 = 16, and 16 stays 16. Assigning null keeps the previous cell size but
            // still resets CellCount to 1.
            set
            {
                attr.topBmp = value;
                if (TopBmp != null)
                {
                    //这里使用底板的时候不知道为什么bmp会是4个byte对齐后的值，
                    //这里处理好再生成数据，防止出现底板宽度不对齐的问题
                    CellWidth = (attr.topBmp.Width + 7) / 8 * 8;
                    CellHeight = attr.topBmp.Height;
                }
                CellCount = 1;
            }
            get => attr.topBmp;
        }

        /// <summary>
        /// Starts at 64x32; reserved must be allocated here because GenerateData writes its full
        /// length into the header.
        /// </summary>
        public BorderPlayDataV6()
        {
            attr.info.reserved = new byte[5];
            attr.info.width = 64;
            attr.info.height = 32;
        }

        public byte[] GenerateData(ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            MemoryStream stream = new MemoryStream();

            // Field order is fixed: header, border flag, number, x, y, width, height, reserved,
            // then the cell and animation bytes and the edge data.
            stream.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
            stream.WriteByte(LedPlayDataContantsV6.ProgramBorderFlag);
            stream.WriteByte((byte)attr.info.number);

            byte[] xBts = BITools.IntToBytes(attr.info.x, PartitionPublicInfoV6.LenOfXY, DataType.DataW);
            byte[] yBts = BITools.IntToBytes(attr.info.y, PartitionPublicInfoV6.LenOfXY, DataType.DataW);
            byte[] wBts = BITools.IntToBytes(attr.info.width, PartitionPublicInfoV6.LenOfWH, DataType.DataW);
            byte[] hBts = BITools.IntToBytes(attr.info.height, PartitionPublicInfoV6.LenOfWH, DataType.DataW);

            stream.Write(xBts, 0, xBts.Length);
            stream.Write(yBts, 0, yBts.Length);
            stream.Write(wBts, 0, wBts.Length);
            stream.Write(hBts, 0, hBts.Length);
            stream.Write(attr.info.reserved, 0, attr.info.reserved.Length);

            stream.WriteByte((byte)CellWidth);
            stream.WriteByte((byte)CellHeight);
            stream.WriteByte((byte)CellCount);

            stream.WriteByte((byte)Period);
            stream.WriteByte((byte)Effect);

            stream.WriteByte((byte)Speed);
            stream.WriteByte((byte)Step);

            // TopBmp must be non-null here, since Clone is called on it directly; the check below
            // only covers a clone that does not cast to Bitmap.
            Bitmap rightBmp = TopBmp.Clone() as Bitmap;
            Bitmap bottomBmp = TopBmp.Clone() as Bitmap;
            Bitmap leftBmp = TopBmp.Clone() as Bitmap;


            // Rotating by 90 or 270 degrees swaps the dimensions, so the right and left edges are
            // as wide as the top is tall, while the bottom keeps the top's size.
            if (rightBmp != null && bottomBmp != null && leftBmp != null)
            {
                //旋转90度为右边
                rightBmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                //旋转180度为底边
                bottomBmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                //旋转270度为左边
                leftBmp.RotateFlip(RotateFlipType.Rotate270FlipNone);

                // When BITools.HasGrayLevel accepts grayLevel, one pass runs per bit returned by
                // GetGrayLevelBits, and each pass writes all four edges; three bits give top,
                // right, bottom, left repeated three times.
                if (BITools.HasGrayLevel(grayLevel))
                {
                    byte[] numbers = LedPlayDataHelper.GetGrayLevelBits(grayLevel);
                    for (int i = 0; i < numbers.Length; ++i)
                    {
                        byte num = numbers[i];
                        byte[] topBts = LedPlayDataHelper.ImageToData(
                            TopBmp, true,
                            num, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, false, isDECard);
                        byte[] rightBts = LedPlayDataHelper.ImageToData(
                            rightBmp, true,
                            num, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, false, isDECard);
                        byte[] bottomBts = LedPlayDataHelper.ImageToData(
                            bottomBmp, true,
                            num, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, false, isDECard);
                        byte[] leftBts = LedPlayDataHelper.ImageToData(
                            leftBmp, true,
                            num, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, false, isDECard);

                        stream.Write(topBts, 0, topBts.Length);
                        stream.Write(rightBts, 0, rightBts.Length);
                        stream.Write(bottomBts, 0, bottomBts.Length);
                        stream.Write(leftBts, 0, leftBts.Length);
                    }
                }
                else
                {
                    // Otherwise a single pass converts each edge with Bit7 and the grayscale flag
                    // off, still in top, right, bottom, left order.
                    byte[] topBts = LedPlayDataHelper.ImageToData(
                        TopBmp, false,
                        LedPlayDataHelper.Bit7, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, false, isDECard);
                    byte[] rightBts = LedPlayDataHelper.ImageToData(
                        rightBmp, false,
                        LedPlayDataHelper.Bit7, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, false, isDECard);
                    byte[] bottomBts = LedPlayDataHelper.ImageToData(
                        bottomBmp, false,
                        LedPlayDataHelper.Bit7, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, false, isDECard);
                    byte[] leftBts = LedPlayDataHelper.ImageToData(
                        leftBmp, false,
                        LedPlayDataHelper.Bit7, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, false, isDECard);

                    stream.Write(topBts, 0, topBts.Length);
                    stream.Write(rightBts, 0, rightBts.Length);
                    stream.Write(bottomBts, 0, bottomBts.Length);
                    stream.Write(leftBts, 0, leftBts.Length);
                }
            }
            else
            {
                throw new InvalidDataException("Clone Border bmp error");
            }

            // Rewinding is needed because Read starts at the current position, which is the end
            // after the writes.
            stream.Seek(0, SeekOrigin.Begin);
            byte[] data = new byte[stream.Length];
            stream.Read(data, 0, (int)stream.Length);

            return data;
        }

        /// <summary>
        /// Leaves backgroumd as passed, including when it is null.
        /// </summary>
        public void PaintOnBackGround(int width, int height, ref Bitmap backgroumd)
        {
        }

        public void CalcDataSize(ColorType clrType, bool isDECard)
        {
        }
        /// <summary>
        /// Stored as a byte, so setting 300 reads back as 44.
        /// </summary>
        public int Number
        {
            get => attr.info.number;
            set => attr.info.number = (byte)value;
        }

        public JmEndFlag GetJmEndFlag() => JmEndFlag.DateTime;

        /// <summary>
        /// Converts one bitmap through the ImageToData overload that takes grayLevel itself rather
        /// than a single bit number.
        /// </summary>
        byte[] GetBorderData(Bitmap bmp, ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            return LedPlayDataHelper.ImageToData(bmp,
                grayLevel, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, false, isDECard);
        }
    }
}
