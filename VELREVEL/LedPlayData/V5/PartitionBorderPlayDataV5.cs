/*
 * Holds the position, size, cell settings, effect, speed and edge image of a bordered display
 * partition, and turns them into a byte record or a preview drawing. All state lives in one
 * private struct; the properties read and write its fields directly, and setting TopBmp also
 * resets the cell height. GenerateData writes the header, flags and geometry in a fixed order,
 * while PaintOnBackGround lays the edge image along the four sides of the partition rectangle.
 */
using System;
using System.Drawing;
using VELREVEL.Common;
using System.Drawing.Imaging;
using System.IO;

namespace VELREVEL.LedPlayData.V5
{
    [Serializable]
    public class PartitionBorderPlayDataV5 : ILedPartitionPlayData
    {
        #region 属性字段

        /// <summary>
        /// Kept as a struct field rather than a property so the setters below can change attr.info
        /// members in place; behind a property, attr.info.x = value would not compile because it
        /// would target a copy.
        /// </summary>
        private PartitionBorderAttrV5 attr;
        public int X
        {
            get { return attr.info.x; }
            set { attr.info.x = value; }
        }

        public int Y
        {
            get { return attr.info.y; }
            set { attr.info.y = value; }
        }

        public int Width
        {
            get { return attr.info.width; }
            set { attr.info.width = value; }
        }

        public int Height
        {
            get { return attr.info.height; }
            set { attr.info.height = value; }
        }

        public int CellWidth
        {
            get { return attr.cellWidth; }
            set { attr.cellWidth = value; }
        }

        public int CellHeight
        {
            get { return attr.cellHeight; }
            set { attr.cellHeight = value; }
        }

        public int CellCount
        {
            get { return attr.cellCount; }
            set { attr.cellCount = value; }
        }

        public int Effect
        {
            get { return attr.effect; }
            // Stored as one byte: in the default unchecked context a value such as 300 keeps only
            // its low 8 bits and becomes 44.
            set { attr.effect = (byte)value; }
        }

        public int Speed
        {
            get { return attr.speed; }
            set { attr.speed = (byte)value; }
        }

        public Bitmap TopBmp
        {
            get { return attr.topBmp; }
            // Cell height follows the image height, so an 8-pixel-tall image sets it to 8 and null
            // sets it to 0; the byte cast wraps heights above 255.
            set
            {
                attr.topBmp = value;
                if (TopBmp != null)
                {
                    attr.cellHeight = (byte)TopBmp.Height;
                }
                else
                {
                    attr.cellHeight = 0;
                }
            }
        }        

        #endregion

        #region ILedPartitionPlayData 成员

        public byte[] GenerateData(ColorType clrType,
                                   int grayLevel,
                                   DataPolar dataPolar,
                                   RGBOrder order,
                                   int rThreshold,
                                   int gThreshold,
                                   int bThreshold,
                                   bool isDECard)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Layout is header, border flag, number byte, X and Y at LenOfXY bytes each, width
                // and height at LenOfWH bytes each, then one byte apiece for cell width, cell
                // height, cell count, effect and speed; reordering these writes changes the record
                // layout.
                ms.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
                ms.WriteByte(LedPlayDataContantsV6.PartitionBorderFlag);
                ms.WriteByte((byte)this.Number);

                byte[] x = BITools.IntToBytes(this.X, PartitionPublicInfoV5.LenOfXY, DataType.Byte);
                byte[] y = BITools.IntToBytes(this.Y, PartitionPublicInfoV5.LenOfXY, DataType.Byte);
                byte[] width = BITools.IntToBytes(this.Width, PartitionPublicInfoV5.LenOfWH, DataType.Byte);
                byte[] height = BITools.IntToBytes(this.Height, PartitionPublicInfoV5.LenOfWH, DataType.Byte);

                ms.Write(x, 0, x.Length);
                ms.Write(y, 0, y.Length);
                ms.Write(width, 0, width.Length);
                ms.Write(height, 0, height.Length);

                ms.WriteByte((byte)this.CellWidth);
                ms.WriteByte((byte)this.CellHeight);
                ms.WriteByte((byte)this.CellCount);
                ms.WriteByte((byte)this.Effect);
                ms.WriteByte((byte)this.Speed);

                // Rewind before reading; after the writes the position sits at the end and Read
                // would copy nothing.
                ms.Seek(0, SeekOrigin.Begin);

                byte[] bts = new byte[ms.Length];
                ms.Read(bts, 0, (int)ms.Length);

                return bts;
            }
        }

        public void PaintOnBackGround(int width, int height, ref Bitmap backgroumd)
        {
            // The background is passed by ref so a bitmap created here for a null input reaches
            // the caller.
            if (backgroumd == null)
            {
                backgroumd = new Bitmap(width, height);
            }

            using (Graphics g = Graphics.FromImage(backgroumd))
            {
                // The strip thickness is the edge image height. For X=0, Y=0, Width=64, Height=32
                // and length 4, the rectangles are top (0,0,64,4), right (60,4,4,28), bottom
                // (0,28,60,4) and left (0,4,4,24), so the four strips meet without overlapping.
                int length = TopBmp.Height;

                //left top  
                BorderHelper.PaintBorder(g, new Rectangle(X, Y, Width, length), RotateFlipType.RotateNoneFlipNone, TopBmp);

                //right 
                BorderHelper.PaintBorder(g, new Rectangle(X + Width - length, Y + length, length, Height - length), RotateFlipType.Rotate90FlipNone, TopBmp);

                //bottom
                BorderHelper.PaintBorder(g, new Rectangle(X, Y + Height - length, Width - length, length), RotateFlipType.Rotate180FlipNone, TopBmp);

                //left
                BorderHelper.PaintBorder(g, new Rectangle(X, Y + length, length, Height - length * 2), RotateFlipType.Rotate270FlipNone, TopBmp);
            }
        }

        public void CalcDataSize(ColorType clrType, bool isDECard)
        {
        }

        public int Number
        {
            get { return attr.info.number; }
            set { attr.info.number = (byte)value; }
        }

	    #endregion

        public JmEndFlag GetJmEndFlag()
        {
            return JmEndFlag.DateTime;
        }

        [Serializable]
        private struct PartitionBorderAttrV5
        {
            public PartitionPublicInfoV5 info;
            public int cellWidth;
            public int cellHeight;
            public int cellCount;
            public byte effect;
            public byte speed;
            public Bitmap topBmp;
        }
    }
}
