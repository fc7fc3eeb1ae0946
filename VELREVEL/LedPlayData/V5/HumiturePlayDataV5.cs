/*
 * Holds the settings of a humiture display partition and turns them into the byte block sent for
 * it, or paints the rendered partition onto a background bitmap. GenerateData and
 * PaintOnBackGround both render through HumiturePlayDataHelper. GenerateData keeps only the
 * reading's origin from that render and writes it with the window, digit counts, alarm, colours
 * and a glyph library built from the HumitureLib app setting. The properties are thin wrappers
 * over one private attribute struct.
 */
#region using

using System;
using System.Drawing;
using VELREVEL.Common;
using System.Configuration;
using System.IO;

#endregion

namespace VELREVEL.LedPlayData.V5
{
    [Serializable]
    public class HumiturePlayDataV5 : ILedPartitionPlayData
    {
        #region LenOfHumitureAttrV5

        /// <summary>
        /// Attribute record for one partition. The byte counts in its field comments describe the
        /// stream layout, but the fields themselves are full ints, Points and Colors that
        /// GenerateData narrows when it writes them.
        /// </summary>
        [Serializable]
        private struct HumitureAttrV5
        {
            /// <summary>
            /// 2字节
            /// </summary>
            public PartitionPublicInfoV5 info;
            /// <summary>
            /// 包含的主窗的数量(包含了温度＝这个主窗包含的主窗数，湿度＝1) 1字节
            /// </summary>
            public int sensorNumber;
            /// <summary>
            /// 区域内整数位数   1字节
            /// </summary>
            public int intBit;
            /// <summary>
            /// 区域内小数位数   1字节
            /// </summary>
            public int floatBit;
            /// <summary>
            /// 1*8=8 bit 报警控制
            /// </summary>
            public int alarm;
            /// <summary>
            /// 温湿度left、top co-ordinates 4bytes
            /// </summary>
            public System.Drawing.Point pt;

            /// <summary>
            /// 温湿度显示颜色 1字节
            /// </summary>
            public System.Drawing.Color normalColor;
            /// <summary>
            /// 温湿度报警颜色 1字节
            /// </summary>
            public System.Drawing.Color alarmColor;

            /// <summary>
            /// 文字（和温度）显示方式：横向显示，竖向显示 0为横向，1为竖向
            /// </summary>
            public LineMode lineMode;
            /// <summary>
            /// 要显示的字体
            /// </summary>
            public System.Drawing.Font ft;
            /// <summary>
            /// 文字
            /// </summary>
            public string text;
            /// <summary>
            /// 文字颜色
            /// </summary>
            public System.Drawing.Color textColor;
            /// <summary>
            /// 温度或湿度的颜色
            /// </summary>
            public System.Drawing.Color humitureColor;
            /// <summary>
            /// 单位
            /// </summary>
            public string unit;


            /// <summary>
            /// 高暗报警 2字节
            /// </summary>
            public static readonly int LenOfAlarm = 2;

            /// <summary>
            /// 字体点阵库长度 2字节
            /// </summary>
            public static readonly int LenOfNumberLib = 2;
        }
        #endregion

        #region Members

        /// <summary>
        /// Single store behind every public property of this class.
        /// </summary>
        private HumitureAttrV5 attr;

        #endregion

        #region Properties

        /// <summary>
        /// X, Y, Width and Height are the partition's window within the background; they serve both
        /// as the render rectangle and as the written window fields.
        /// </summary>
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


        /// <summary>
        /// Ft and LibFont read and write the same attr.ft field, so setting either one changes both
        /// the rendered text and the font the glyph library is built from.
        /// </summary>
        public System.Drawing.Font Ft
        {
            get
            {
                return attr.ft;
            }
            set
            {
                attr.ft = value;
            }
        }


        public System.Drawing.Color HumitureColor
        {
            get
            {
                return attr.humitureColor;
            }
            set
            {
                attr.humitureColor = value;
            }
        }

        public string Text
        {
            get
            {
                return attr.text;
            }
            set
            {
                attr.text = value;
            }
        }

        public System.Drawing.Color TextColor
        {
            get
            {
                return attr.textColor;
            }
            set
            {
                attr.textColor = value;
            }
        }

        public LineMode LineMode
        {
            get
            {
                return attr.lineMode;
            }
            set
            {
                attr.lineMode = value;
            }
        }

        public string Unit
        {
            get
            {
                return attr.unit;
            }
            set
            {
                attr.unit = value;
            }
        }

        /// <summary>
        /// IntBit and FloatBit feed HumiturePlayDataHelper.FormatHumiture, which throws when IntBit
        /// exceeds 5 or FloatBit exceeds 2.
        /// </summary>
        public int IntBit
        {
            get
            {
                return attr.intBit;
            }
            set
            {
                attr.intBit = value;
            }
        }

        public int FloatBit
        {
            get
            {
                return attr.floatBit;
            }
            set
            {
                attr.floatBit = value;
            }
        }

        public int SensorNumber
        {
            get
            {
                return attr.sensorNumber;
            }
            set
            {
                attr.sensorNumber = value;
            }
        }

        /// <summary>
        /// Same field as Ft; GenerateData passes it to the library builder.
        /// </summary>
        public System.Drawing.Font LibFont
        {
            get
            {
                return attr.ft;
            }
            set
            {
                attr.ft = value;
            }
        }
        #endregion

        #region IPartitionPlayData 成员

        /// <summary>
        /// Writes the partition block in this order: header, humiture flag, partition number,
        /// sensor count, window x/y/width/height, library offset and count, a zero byte, integer
        /// and decimal digit counts, alarm, reading x/y, normal and alarm colour codes, library
        /// length, and the library bytes. Of the parameters, only dataPolar and the three
        /// thresholds are read here.
        /// </summary>
        public byte[] GenerateData(ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            byte[] data = null;
            using (MemoryStream ms = new MemoryStream())
            {
                // The bitmap is rendered only to obtain the reading's origin from
                // HumiturePlayDataHelper.Pt, which must be read inside this block before another
                // render replaces it.
                using (Bitmap bmp = HumiturePlayDataHelper.GetHumitureBmp(new System.Drawing.Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height),
                                                                         false,
                                                                         attr.text, attr.ft, attr.intBit, attr.floatBit, attr.lineMode, attr.unit, attr.textColor, attr.humitureColor))
                {
                    attr.pt = HumiturePlayDataHelper.Pt;
                }

                #region 写入字节

                ms.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
                // HumitureFlag tags the block type right after the header.
                ms.WriteByte(LedPlayDataContantsV6.HumitureFlag);
                // Number, sensor count, library offset and count, and the digit counts are each
                // cast to one byte, which keeps only the low 8 bits, so 300 would be written as
                // 44.
                ms.WriteByte((byte)this.Number);
                ms.WriteByte((byte)attr.sensorNumber);

                int offset;
                int number;
                // The HumitureLib app setting names the library source. Offset and number come
                // back through out parameters and are written below as single bytes.
                byte[] lib = LedPlayDataHelper.GetWordLibrary(ConfigurationManager.AppSettings["HumitureLib"], this.LibFont,
                    dataPolar, rThreshold, gThreshold, bThreshold, out offset, out number);

                //主窗口属性
                byte[] b_x = BITools.IntToBytes(attr.info.x, PartitionPublicInfoV5.LenOfXY);
                byte[] b_y = BITools.IntToBytes(attr.info.y, PartitionPublicInfoV5.LenOfXY);
                byte[] b_width = BITools.IntToBytes(attr.info.width, PartitionPublicInfoV5.LenOfWH);
                byte[] b_height = BITools.IntToBytes(attr.info.height, PartitionPublicInfoV5.LenOfWH);

                ms.Write(b_x, 0, b_x.Length);
                ms.Write(b_y, 0, b_y.Length);
                ms.Write(b_width, 0, b_width.Length);
                ms.Write(b_height, 0, b_height.Length);

                ms.WriteByte((byte)offset);
                ms.WriteByte((byte)number);

                //高/低暗报警
                ms.WriteByte((byte)0);
                ms.WriteByte((byte)attr.intBit);
                ms.WriteByte((byte)attr.floatBit);

                // alarm is narrowed to LenOfAlarm (2) bytes by BITools.IntToBytes.
                byte[] b_alarm = BITools.IntToBytes(attr.alarm, HumiturePlayDataV5.HumitureAttrV5.LenOfAlarm);
                ms.Write(b_alarm, 0, b_alarm.Length);
                //温湿度left、top co-ordinates
                b_x = BITools.IntToBytes(attr.pt.X, PartitionPublicInfoV5.LenOfXY);
                b_y = BITools.IntToBytes(attr.pt.Y, PartitionPublicInfoV5.LenOfXY);
                ms.Write(b_x, 0, b_x.Length);
                ms.Write(b_y, 0, b_y.Length);
                //温湿度颜色
                ms.WriteByte(BITools.GetColorCode(attr.normalColor));
                ms.WriteByte(BITools.GetColorCode(attr.alarmColor));


                // The library length takes LenOfNumberLib (2) bytes and comes before the library
                // itself.
                byte[] b_lenOfLib = BITools.IntToBytes(lib.Length, HumiturePlayDataV5.HumitureAttrV5.LenOfNumberLib);
                ms.Write(b_lenOfLib, 0, b_lenOfLib.Length);

                ms.Write(lib, 0, lib.Length);

                #endregion

                // Rewinds the stream and copies everything written into the returned array.
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                data = new byte[ms.Length];
                ms.Read(data, 0, (int)ms.Length);
            }
            return data;
        }


        /// <summary>
        /// Creates the background when the caller passes null and hands it back through the ref
        /// parameter, then draws the rendered partition at its own rectangle.
        /// </summary>
        public void PaintOnBackGround(int width, int height, ref System.Drawing.Bitmap backgroumd)
        {
            if (backgroumd == null)
            {
                backgroumd = new Bitmap(width, height);
            }
            using (Graphics g = Graphics.FromImage(backgroumd))
            {
                using (Bitmap b = HumiturePlayDataHelper.GetHumitureBmp(new System.Drawing.Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height),
                                                                         false,
                                                                         attr.text, attr.ft, attr.intBit, attr.floatBit, attr.lineMode, attr.unit, attr.textColor, attr.humitureColor))
                {
                    g.DrawImage(b, new Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height));
                }
            }

        }

        public void CalcDataSize(ColorType clrType, bool isDECard)
        {
        }

        /// <summary>
        /// Partition number, which GenerateData writes as one byte.
        /// </summary>
        public int Number
        {
            get
            {
                return attr.info.number;
            }
            set
            {
                attr.info.number = value;
            }
        }

        #endregion

        #region IPartitionPlayData 成员


        public JmEndFlag GetJmEndFlag()
        {
            return JmEndFlag.DateTime;
        }

        #endregion
    }
}
