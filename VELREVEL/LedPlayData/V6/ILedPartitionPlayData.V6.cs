/*
 * Turns a partition showing three text items, Tg, Nl and Jq, into a V6 partition record.
 * GenerateData first renders the items into a bitmap through LunarPlayDataHelper, only to learn
 * their positions, and copies those positions into the partition's points. It then writes the
 * partition header, its area and reserved bytes, the glyph size, each item's show flag, position
 * and colour, and a glyph library. The library is built from the LunarWordLib application setting
 * and the chosen font. The partition draws nothing on the program background, needs no size
 * calculation and reports the DateTime end flag.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;

using VELREVEL.Common;

namespace VELREVEL.LedPlayData.V6
{
    /// <summary>
    /// 农历节目分区数据
    /// </summary>
    [Serializable]
    public class LunarPlayDataV6 : ILedPartitionPlayData
    {
        #region 属性

        public LunarPlayDataV6()
        { 
            //农历分区保留字5为，即使没有也为5个0
            attr.info.reserved = new byte[5];
        }

        /// <summary>
        /// 分区数据属性
        /// </summary>
        [Serializable]
        private struct LunarAttrV6 
        {
            /// <summary>
            /// Shared partition fields, such as number, area and reserved bytes, plus the text,
            /// colour, position and show flag of each of Tg, Nl and Jq.
            /// </summary>
            public PartitionPublicInfoV6 info;

            /// <summary>
            /// The three positions are overwritten by GenerateData from LunarPlayDataHelper, so
            /// values set earlier through the point properties do not reach the output.
            /// </summary>
            public Point tgPoint;
            public Color tgColor;
            public Point nlPt;
            public Color nlColor;
            public Point jqPt;
            public Color jqColor;
            /// <summary>
            /// The same font is used to render the layout bitmap and to build the glyph library.
            /// </summary>
            public Font ft;
            public LineMode lineMode;
            public AlignMode align;
            public string tg;
            public string nl;
            public string jq;
            public bool showTg;
            public bool showNl;
            public bool showJq;

            //字库长度
            public static readonly int LenOfWordLibLen = 2;
        }
        /// <summary>
        /// All settings live in this struct, and GenerateData updates its three points in place.
        /// </summary>
        private LunarAttrV6 attr;

        /// <summary>
        /// 分区X坐标
        /// </summary>
        public int X
        {
            get { return attr.info.x; }
            set { attr.info.x = value; }
        }
        /// <summary>
        /// 分区Y坐标
        /// </summary>
        public int Y
        {
            get { return attr.info.y; }
            set { attr.info.y = value; }
        }
        /// <summary>
        /// 分区宽度
        /// </summary>
        public int Width
        {
            get { return attr.info.width; }
            set { attr.info.width = value; }
        }
        /// <summary>
        /// 分区高度
        /// </summary>
        public int Height
        {
            get { return attr.info.height; }
            set { attr.info.height = value; }
        }
        /// <summary>
        /// 天干
        /// </summary>
        public string Tg
        {
            get { return attr.tg; }
            set { attr.tg = value; }
        }
        /// <summary>
        /// 农历
        /// </summary>
        public string Nl
        {
            get { return attr.nl; }
            set { attr.nl = value; }
        }
        /// <summary>
        /// 节气
        /// </summary>
        public string Jq
        {
            get { return attr.jq; }
            set { attr.jq = value; }
        }
        /// <summary>
        /// 对齐方式
        /// </summary>
        public AlignMode Align 
        {
            get { return attr.align; }
            set { attr.align = value; }
        }
        /// <summary>
        /// 行模式
        /// </summary>
        public LineMode LineMode
        {
            get { return attr.lineMode; }
            set { attr.lineMode = value; }
        }
        /// <summary>
        /// 是否显示天干
        /// </summary>
        public bool ShowTg
        {
            get { return attr.showTg; }
            set { attr.showTg = value; }
        }
        /// <summary>
        /// 是否显示农历
        /// </summary>
        public bool ShowNl
        {
            get { return attr.showNl; }
            set { attr.showNl = value; }
        }
        /// <summary>
        /// 是否显示节气
        /// </summary>
        public bool ShowJq
        {
            get { return attr.showJq; }
            set { attr.showJq = value; }
        }
        /// <summary>
        /// 天干颜色
        /// </summary>
        public Color TgColor
        {
            get { return attr.tgColor; }
            set { attr.tgColor = value; }
        }
        /// <summary>
        /// 农历颜色
        /// </summary>
        public Color NlColor
        {
            get { return attr.nlColor; }
            set { attr.nlColor = value; }
        }
        /// <summary>
        /// 节气颜色
        /// </summary>
        public Color JqColor
        {
            get { return attr.jqColor; }
            set { attr.jqColor = value; }
        }

        /// <summary>
        /// 天干位置
        /// </summary>
        public Point TgPoint
        {
            // Reading this after GenerateData gives the position chosen by the render step.
            get { return attr.tgPoint; }
            set { attr.tgPoint = value; }
        }
        /// <summary>
        /// 农历位置
        /// </summary>
        public Point NlPoint
        {
            get { return attr.nlPt; }
            set { attr.nlPt = value; }
        }
        /// <summary>
        /// 节气位置
        /// </summary>
        public Point JqPoint
        {
            get { return attr.jqPt; }
            set { attr.jqPt = value; }
        }
        /// <summary>
        /// 文字字体
        /// </summary>
        public Font LibFont
        {
            get { return attr.ft; }
            set { attr.ft = value; }
        }

        #endregion

        #region ILedPartitionPlayData 成员

        public byte[] GenerateData(ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order
            , int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            byte[] retData;
            using (MemoryStream ms = new MemoryStream())
            {
                // The renderer gets the partition's own area. The bitmap is disposed right after
                // the three positions are copied from LunarPlayDataHelper's static properties.
                using(Bitmap bmp = LunarPlayDataHelper.GetLunarBmp(new Rectangle(attr.info.x,attr.info.y,attr.info.width, attr.info.height)
                                                    , attr.lineMode, attr.align, attr.tg, attr.nl, attr.jq, attr.ft
                                                    , attr.showTg,attr.showNl, attr.showJq
                                                    , attr.tgColor, attr.nlColor, attr.jqColor))
                {
                    attr.tgPoint = LunarPlayDataHelper.TgPoint;
                    attr.nlPt = LunarPlayDataHelper.NlPoint;
                    attr.jqPt = LunarPlayDataHelper.JqPoint;
                }

                //写入标志
                ms.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
                //写入标志
                ms.WriteByte(LedPlayDataContantsV6.LunarFlag);
                //写入编号
                ms.WriteByte(attr.info.number);

                // 编码文字生成字库
                int dataWidth, dataHeight;
                //编码字库
                byte[] wordLibrary = LedPlayDataHelper.GetWordLibrary(
                    ConfigurationManager.AppSettings["LunarWordLib"], LibFont, dataPolar, rThreshold, gThreshold, bThreshold,
                    out dataWidth, out dataHeight);

                //写入坐标高宽
                byte[] xBts = BITools.IntToBytes(attr.info.x, PartitionPublicInfoV6.LenOfXY, DataType.T0);
                // X and Y take LenOfXY bytes, and width and height take LenOfWH bytes.
                byte[] yBts = BITools.IntToBytes(attr.info.y, PartitionPublicInfoV6.LenOfXY, DataType.T0);
                byte[] wBts = BITools.IntToBytes(attr.info.width, PartitionPublicInfoV6.LenOfWH, DataType.T0);
                byte[] hBts = BITools.IntToBytes(attr.info.height, PartitionPublicInfoV6.LenOfWH, DataType.T0);
                ms.Write(xBts, 0, xBts.Length);
                ms.Write(yBts, 0, yBts.Length);
                ms.Write(wBts, 0, wBts.Length);
                ms.Write(hBts, 0, hBts.Length);
                //写入保留字
                ms.Write(attr.info.reserved, 0, attr.info.reserved.Length);
                //写入文字宽度高度
                ms.WriteByte((byte)dataWidth);
                // Together with the width before it, the glyph size from GetWordLibrary is cut to
                // one byte each.
                ms.WriteByte((byte)dataHeight);
                //写入是否显示天干
                if (ShowTg == true)
                {
                    // The show flag is inverted in the record: 0 when the item is shown, 1 when
                    // hidden. The same holds for Nl and Jq below.
                    ms.WriteByte((byte)0);
                }
                else
                {
                    ms.WriteByte((byte)1);
                }
                // Tg's position as set by the render step, followed by its colour encoded by
                // ColorToBts with the program's grayLevel.
                xBts = BITools.IntToBytes(TgPoint.X, PartitionPublicInfoV6.LenOfXY, DataType.T0);
                yBts = BITools.IntToBytes(TgPoint.Y, PartitionPublicInfoV6.LenOfXY, DataType.T0);
                ms.Write(xBts, 0, xBts.Length);
                ms.Write(yBts, 0, yBts.Length);
                //写入天干颜色
                byte[] tgClrBts = LedPlayDataHelper.ColorToBts(attr.tgColor, grayLevel);
                ms.Write(tgClrBts, 0, tgClrBts.Length);
                //写入是否显示农历
                if (ShowNl == true)
                {
                    ms.WriteByte((byte)0);
                }
                else
                {
                    ms.WriteByte((byte)1);
                }
                xBts = BITools.IntToBytes(NlPoint.X, PartitionPublicInfoV6.LenOfXY, DataType.T0);
                yBts = BITools.IntToBytes(NlPoint.Y, PartitionPublicInfoV6.LenOfXY, DataType.T0);
                ms.Write(xBts, 0, xBts.Length);
                ms.Write(yBts, 0, yBts.Length);
                //写入农历颜色
                byte[] nlclrBts = LedPlayDataHelper.ColorToBts(attr.nlColor, grayLevel);
                ms.Write(nlclrBts, 0, nlclrBts.Length);
                //写入是否显示节气
                if (ShowJq == true)
                {
                    ms.WriteByte((byte)0);
                }
                else
                {
                    ms.WriteByte((byte)1);
                }
                xBts = BITools.IntToBytes(JqPoint.X, PartitionPublicInfoV6.LenOfXY, DataType.T0);
                yBts = BITools.IntToBytes(JqPoint.Y, PartitionPublicInfoV6.LenOfXY, DataType.T0);
                ms.Write(xBts, 0, xBts.Length);
                ms.Write(yBts, 0, yBts.Length);
                //写入节气颜色
                byte[] jqClrBts = LedPlayDataHelper.ColorToBts(attr.jqColor, grayLevel);
                ms.Write(jqClrBts, 0, jqClrBts.Length);

                //写入字库长度
                byte[] wordLibLen = BITools.IntToBytes(wordLibrary.Length, LunarAttrV6.LenOfWordLibLen, DataType.T0);
                // The library length is written in LenOfWordLibLen (2) bytes directly before the
                // library data.
                ms.Write(wordLibLen, 0, wordLibLen.Length);
                //写入字库数据
                ms.Write(wordLibrary, 0, wordLibrary.Length);

                // Rewind and copy out the whole record; the using block disposes the stream.
                ms.Seek(0, SeekOrigin.Begin);
                retData = new byte[ms.Length];
                ms.Read(retData, 0, (int)ms.Length);
            }
            return retData;
        }

        /// <summary>
        /// Leaves the background untouched, so a program holding only such partitions gets no
        /// background and a zero size field.
        /// </summary>
        public void PaintOnBackGround(int width, int height, ref Bitmap backgroumd)
        {
            //农历不需要画背景图
        }

        /// <summary>
        /// Does nothing, though the program still calls it before GenerateData.
        /// </summary>
        public void CalcDataSize(ColorType clrType, bool isDECard)
        {
            //农历不需要计算
        }

        public int Number
        {
            // The setter keeps only the low byte, since the number is written into the record as
            // one byte.
            get { return attr.info.number; }
            set { attr.info.number = (byte)value; }
        }

        public JmEndFlag GetJmEndFlag()
        {
            // Always returns DateTime, so this partition alone never makes the program head's end
            // flag ImgTxt.
            return JmEndFlag.DateTime;
        }

        #endregion
    }
}
