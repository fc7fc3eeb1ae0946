/*
 * Holds the settings of a lunar-calendar partition item and serializes them into a device data
 * packet. Every property reads or writes a field of one private attribute struct, so that struct
 * is the object's whole state. GenerateData first renders the lunar bitmap through
 * LunarPlayDataHelper only to collect the text positions it computed. It then writes the header,
 * item flag, partition number, geometry, word-library size, and the show flag, position and color
 * of each of the three text parts. The packet ends with the length-prefixed word library.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Configuration;
using System.IO;
using VELREVEL.Common;

namespace VELREVEL.LedPlayData.V5
{
    [Serializable]
    public class LunarPlayDataV5:ILedPartitionPlayData
    {
        #region 属性
        /// <summary>
        /// Partition geometry; feeds both the bitmap layout and the x, y, width, height bytes in
        /// GenerateData, which use LenOfXY and LenOfWH bytes respectively.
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
        /// Lunar text strings passed to GetLunarBmp for layout; the packet carries the word library
        /// rather than these strings.
        /// </summary>
        public string Tg
        {
            get { return attr.tg; }
            set { attr.tg = value; }
        }

        public string Nl
        {
            get { return attr.nl; }
            set { attr.nl = value; }
        }

        public string Jq
        {
            get { return attr.jq; }
            set { attr.jq = value; }
        }

        /// <summary>
        /// Layout choices passed to GetLunarBmp; they reach the packet only through the positions
        /// it returns.
        /// </summary>
        public AlignMode Align
        {
            get { return attr.align; }
            set { attr.align = value; }
        }

        public LineMode LineMode
        {
            get { return attr.lineMode; }
            set { attr.lineMode = value; }
        }

        /// <summary>
        /// GenerateData writes the three show flags inverted: 0 when the part is shown and 1 when
        /// it is hidden.
        /// </summary>
        public bool ShowTg
        {
            get { return attr.showTg; }
            set { attr.showTg = value; }
        }

        public bool ShowNl
        {
            get { return attr.showNl; }
            set { attr.showNl = value; }
        }

        public bool ShowJq
        {
            get { return attr.showJq; }
            set { attr.showJq = value; }
        }

        /// <summary>
        /// Each color is written as a single byte through BITools.GetColorCode, right after the
        /// part's position.
        /// </summary>
        public Color TgColor
        {
            get { return attr.tgColor; }
            set { attr.tgColor = value; }
        }

        public Color NlColor
        {
            get { return attr.nlColor; }
            set { attr.nlColor = value; }
        }

        public Color JqColor
        {
            get { return attr.jqColor; }
            set { attr.jqColor = value; }
        }

        /// <summary>
        /// GenerateData overwrites these with the positions from LunarPlayDataHelper, so a value
        /// set here is replaced before it is written.
        /// </summary>
        public Point TgPoint
        {
            get { return attr.tgPoint; }
            set { attr.tgPoint = value; }
        }
        public Point NlPoint
        {
            get { return attr.nlPt; }
            set { attr.nlPt = value; }
        }
        public Point JqPoint
        {
            get { return attr.jqPt; }
            set { attr.jqPt = value; }
        }

        /// <summary>
        /// Used both for the bitmap layout and to render the word library.
        /// </summary>
        public Font LibFont
        {
            get { return attr.ft; }
            set { attr.ft = value; }
        }

        #endregion

        #region 方法
        /// <summary>
        /// Builds the packet in a MemoryStream and returns it as an array. The order of writes and
        /// their byte widths define the layout, so reordering them changes the packet. The word
        /// library comes from the LunarWordLib app setting, rendered with the item font, polarity
        /// and RGB thresholds.
        /// </summary>
        public byte[] GenerateData(ColorType clrType, int grayLevel,DataPolar dataPolar, 
            RGBOrder order,int rThreshold,int gThreshold,int bThreshold,bool isDECard)
        {
            byte[] result;
            using (MemoryStream ms = new MemoryStream())
            { 
                #region 生成移动农历位图
                // The bitmap is disposed right away; the call is made for the positions
                // GetLunarBmp leaves in static properties, which are copied before disposal.
                using (Bitmap bmp = LunarPlayDataHelper.GetLunarBmp(new Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height),
                    attr.lineMode, attr.align, attr.tg, attr.nl, attr.jq, attr.ft,
                    attr.showTg, attr.showNl, attr.showJq, attr.tgColor, attr.nlColor, attr.jqColor))
                {
                    //更新点
                    attr.tgPoint = LunarPlayDataHelper.TgPoint;
                    attr.nlPt = LunarPlayDataHelper.NlPoint;
                    attr.jqPt = LunarPlayDataHelper.JqPoint;
                }
                #endregion

                //写入文件头
                ms.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);

                //写入节目类型
                ms.WriteByte(LedPlayDataContantsV6.LunarFlag);

                //写入分区号
                ms.WriteByte((byte)Number);

                #region 词库提取
                // The word-library image size comes back through out parameters and is later cast
                // to single bytes, so a dimension of 300 would be written as 44.
                int wordLibWidth, wordLibHeight;
                byte[] wordLib = LedPlayDataHelper.GetWordLibrary(ConfigurationManager.AppSettings["LunarWordLib"], attr.ft, dataPolar,
                     rThreshold, gThreshold, bThreshold, out wordLibWidth, out wordLibHeight);
                #endregion 

                #region 写入分区信息
                //分区x坐标
                byte[] xBytes= BITools.IntToBytes(attr.info.x, PartitionPublicInfoV5.LenOfXY, DataType.Hex);
                //分区y坐标
                byte[] yBytes = BITools.IntToBytes(attr.info.y, PartitionPublicInfoV5.LenOfXY, DataType.Hex);
                //分区width
                byte[] widthBytes = BITools.IntToBytes(attr.info.width, PartitionPublicInfoV5.LenOfWH, DataType.Hex);
                //分区height
                byte[] heightBytes = BITools.IntToBytes(attr.info.height, PartitionPublicInfoV5.LenOfWH, DataType.Hex);
                //将分区信息写入流
                ms.Write(xBytes, 0, xBytes.Length);
                ms.Write(yBytes, 0, yBytes.Length);
                ms.Write(widthBytes, 0, widthBytes.Length);
                ms.Write(heightBytes, 0, heightBytes.Length);
                #endregion 
                
                #region 写入词库信息
                //词库图片宽度
                ms.WriteByte((byte)wordLibWidth);
                //词库图片高度
                ms.WriteByte((byte)wordLibHeight);
                #endregion 

                #region 写入天干显示相关属性
                //显示标记
                if (ShowTg)
                    ms.WriteByte(0);
                else
                    ms.WriteByte(1);
                
                //显示坐标
                xBytes = BITools.IntToBytes(TgPoint.X, PartitionPublicInfoV5.LenOfXY, DataType.Hex);
                yBytes = BITools.IntToBytes(TgPoint.Y, PartitionPublicInfoV5.LenOfXY, DataType.Hex);
                ms.Write(xBytes, 0, xBytes.Length);
                ms.Write(yBytes, 0, yBytes.Length);
                
                //颜色
                ms.WriteByte(BITools.GetColorCode(TgColor));
                #endregion 

                #region 写入农历显示相关属性
                //显示标记
                if (ShowNl)
                    ms.WriteByte(0);
                else
                    ms.WriteByte(1);

                //显示坐标
                xBytes = BITools.IntToBytes(NlPoint.X, PartitionPublicInfoV5.LenOfXY, DataType.Hex);
                yBytes = BITools.IntToBytes(NlPoint.Y, PartitionPublicInfoV5.LenOfXY, DataType.Hex);
                ms.Write(xBytes, 0, xBytes.Length);
                ms.Write(yBytes, 0, yBytes.Length);

                //颜色
                ms.WriteByte(BITools.GetColorCode(NlColor));
                #endregion 

                #region 写入节气显示相关属性
                //显示标记
                if (ShowJq)
                    ms.WriteByte(0);
                else
                    ms.WriteByte(1);

                //显示坐标
                xBytes = BITools.IntToBytes(JqPoint.X, PartitionPublicInfoV5.LenOfXY, DataType.Hex);
                yBytes = BITools.IntToBytes(JqPoint.Y, PartitionPublicInfoV5.LenOfXY, DataType.Hex);
                ms.Write(xBytes, 0, xBytes.Length);
                ms.Write(yBytes, 0, yBytes.Length);

                //颜色
                ms.WriteByte(BITools.GetColorCode(JqColor));
                #endregion 

                #region 写入数据区
                //写入词库数据长度
                byte[] lengthBytes = BITools.IntToBytes(wordLib.Length, LunarAttrV5.LenOfWordLibLen, DataType.Hex);
                // The word-library length, in LenOfWordLibLen bytes, precedes the data.
                ms.Write(lengthBytes, 0, lengthBytes.Length);
                
                //写入词库数据
                ms.Write(wordLib, 0, wordLib.Length);
                #endregion
                //生成结果数组
                ms.Seek(0, SeekOrigin.Begin);
                // After the writes the stream position is at the end, so the rewind just above is
                // what lets Read copy the whole packet.
                result = new byte[ms.Length];
                ms.Read(result, 0, (int)ms.Length); 
            }
            return result;
        }

        public void PaintOnBackGround(int width, int height, ref Bitmap backgroumd)
        {
        }

        public void CalcDataSize(ColorType clrType, bool isDECard)
        {
        }

        /// <summary>
        /// Stored as one byte, so values above 255 wrap, for example 257 becomes 1. GenerateData
        /// writes this byte directly after the item flag.
        /// </summary>
        public int Number
        {
            get
            {
                return attr.info.number;
            }
            set
            {
                attr.info.number = (byte)value;
            }
        }

        public JmEndFlag GetJmEndFlag()
        {
            return JmEndFlag.DateTime;
        }

        #endregion
        #region 字段
        /// <summary>
        /// All item settings in one serializable value; the class's properties are thin wrappers
        /// over its fields.
        /// </summary>
        [Serializable]
        struct LunarAttrV5
        {
            //本分区节目节目项共有信息
            public PartitionPublicInfoV5 info;

            //农历节目特有信息
            public Point tgPoint;
            public Color tgColor;
            public Point nlPt;
            public Color nlColor;
            public Point jqPt;
            public Color jqColor;
            public Font ft;
            public LineMode lineMode;
            public AlignMode align;
            public string tg;
            public string nl;
            public string jq;
            public bool showTg;
            public bool showNl;
            public bool showJq;

            /// <summary>
            /// Number of bytes used for the word-library length in the packet.
            /// </summary>
            public static readonly int LenOfWordLibLen = 2;
        }
        /// <summary>
        /// attr is a struct held in a field, so setters that assign attr.info.x and similar members
        /// change this stored value in place.
        /// </summary>
        private LunarAttrV5 attr;
        #endregion
    }


}
