/*
 * Builds the byte stream for one image-and-text display partition. Callers set the position, size,
 * number and frame list, where each frame carries effect bytes and bitmaps. GenerateData then
 * writes, in order, a header, the partition flag from the virtual WritePartitionFlag, the
 * partition geometry, and each frame's parameters followed by its bitmap data as converted by
 * LedPlayDataHelper. A subclass can replace only the flag byte and keep the rest of the layout.
 * All settings live in the private attr struct, which the properties and Set methods write
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELREVEL.Common;
using System.Drawing;
using System.IO;

namespace VELREVEL.LedPlayData
{
    [Serializable]
    public class ImageTextPlayDataV6 : ILedPartitionPlayData
    {
        /// <summary>
        /// Holds the partition's shared header fields and its ordered frames, which GenerateData
        /// writes in that order.
        /// </summary>
        [Serializable]
        private struct ImgTxtAttrV6
        {
            public PartitionPublicInfoV6 info;
            public List<V6.FrameV6> frames;
        }

        /// <summary>
        /// attr is a struct stored in a field, so statements such as attr.info.x = value change
        /// this instance's copy in place. frames is a list reference, however, and SetFrameList
        /// stores the caller's list as it is.
        /// </summary>
        ImgTxtAttrV6 attr = new ImgTxtAttrV6();

        /// <summary>
        /// bmpYOffset and bmpHeightStretch are passed by GetMicroAdjustBmps to GetMicroAdjustBmp
        /// for each bitmap.
        /// </summary>
        private int bmpYOffset;

        public int BmpYOffset
        {
            get { return bmpYOffset; }
            set { bmpYOffset = value; }
        }
        private int bmpHeightStretch;

        public int BmpHeightStretch
        {
            get { return bmpHeightStretch; }
            set { bmpHeightStretch = value; }
        }
        private Color bgColor;

        public Color BgColor
        {
            get { return bgColor; }
            set { bgColor = value; }
        }

        public int Width
        {
            get
            {
                return attr.info.width;
            }
            set
            {
                attr.info.width = value;
            }
        }

        /// <summary>
        /// Field widths in bytes, all big-endian: a frame's image count takes 2, its image width 2
        /// and its data length 4.
        /// </summary>
        readonly int LenOfBmpCount = 2;
        readonly int LenOfImgSize = 2;
        readonly int LenOfDataLen = 4;//2->4,更改此值，追求最大空间（因移动字符串掉点A2方式长度可能无穷大）

        /// <summary>
        /// The five reserved bytes start as zeros and are written verbatim after the geometry. The
        /// number defaults to 1 until SetNo, Number or LedProgramPlayDataV5.Add assigns one.
        /// </summary>
        public ImageTextPlayDataV6()
        {
            attr.info.reserved = new byte[5];
            attr.info.number = 1;
            attr.frames = new List<V6.FrameV6>();
        }

        /// <summary>
        /// The number is stored as one byte, so values above 255 keep only their low 8 bits (300
        /// becomes 44).
        /// </summary>
        public void SetNo(int No)
        {
            attr.info.number = (byte)No;
        }

        public int X
        {
            get
            {
                return attr.info.x;
            }
            set
            {
                attr.info.x = value;
            }
        }

        public int Y
        {
            get
            {
                return attr.info.y;
            }
            set
            {
                attr.info.y = value;
            }
        }


        public void SetX(int x)
        {
            attr.info.x = x;
        }

        public void SetY(int y)
        {
            attr.info.y = y;
        }

        public void SetWidth(int w)
        {
            attr.info.width = w;
        }


        public int Height
        {
            get
            {
                return attr.info.height;
            }
            set
            {
                attr.info.height = value;
            }
        }

        public void SetHeight(int h)
        {
            attr.info.height = h;
        }

        public void SetFrameList(List<V6.FrameV6> list)
        {
            attr.frames = list;
        }

        /// <summary>
        /// Virtual so that a subclass can write a different partition flag while the rest of the
        /// layout stays the same.
        /// </summary>
        protected virtual void WritePartitionFlag(MemoryStream ms)
        {
            ms.WriteByte(LedPlayDataContantsV6.ImageTextFlag);
        }
                    
        /// <summary>
        /// Per call it writes header, flag, number, x, y, width, height, reserved bytes and frame
        /// count. Then for each frame it writes image count, effect, speed, stay time, exit type,
        /// exit speed, play times, width field, data length, stayTime2, the frame's reserved bytes
        /// and finally the image data.
        /// </summary>
        public byte[] GenerateData(ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            MemoryStream ms = new MemoryStream();
            ms.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
            WritePartitionFlag(ms);
            ms.WriteByte(attr.info.number);

            byte[] xb = BITools.IntToBytes(attr.info.x, PartitionPublicInfoV6.LenOfXY, DataType.BigEndian);
            byte[] yb = BITools.IntToBytes(attr.info.y, PartitionPublicInfoV6.LenOfXY, DataType.BigEndian);
            byte[] wb = BITools.IntToBytes(attr.info.width, PartitionPublicInfoV6.LenOfWH, DataType.BigEndian);
            byte[] hb = BITools.IntToBytes(attr.info.height, PartitionPublicInfoV6.LenOfWH, DataType.BigEndian);

            ms.Write(xb, 0, xb.Length);
            ms.Write(yb, 0, yb.Length);
            ms.Write(wb, 0, wb.Length);
            ms.Write(hb, 0, hb.Length);

            ms.Write(attr.info.reserved, 0, attr.info.reserved.Length);
            // The frame count is one byte, so 256 frames would be recorded as 0.
            ms.WriteByte((byte)attr.frames.Count);

            byte[] data;//每个图片的数据

            //Bitmap图片数据用于Bmaps中。写入与具体区域属性相关的图片数据
            bool positiveFlag = true;

            byte[] len = null;
            byte[] width = null;
            int bmpw = 0;
            int imgDataLen = 0;
            int startX = attr.info.x;//开始坐标

            foreach (V6.FrameV6 frame in attr.frames)
            {
                // startX is reset to the partition's x for each frame before it is used for the
                // data length.
                startX = attr.info.x;

                Effect effect = (VELREVEL.Common.Effect)frame.effect;

                // The two horizontal-combination effects merge a frame's bitmaps into one image,
                // so they announce a count of 1. Every other effect announces one image per
                // bitmap.
                int cnt = 0;
                switch (effect)
                {
                    case VELREVEL.Common.Effect.横向组合1:
                    case VELREVEL.Common.Effect.横向组合2:
                        cnt = 1;//组合数据只有一个
                        break;
                    default:
                        cnt = frame.bmps.Count<Bitmap>();
                        break;
                }
                len = BITools.IntToBytes(cnt, LenOfBmpCount, DataType.BigEndian);
                ms.Write(len, 0, len.Length);

                ms.WriteByte(frame.effect);
                ms.WriteByte(frame.speed);
                ms.WriteByte(frame.stayTime);
                ms.WriteByte(frame.exitType);
                ms.WriteByte(frame.exitSpeed);
                ms.WriteByte(frame.playTimes);

                //计算Bitmap的宽高
                switch (effect)
                {
                    case VELREVEL.Common.Effect.横向组合1:
                    case VELREVEL.Common.Effect.横向组合2:
                        // The width is the combined width of all bitmaps, and the length covers
                        // that width at the partition height.
                        bmpw = LedPlayDataHelper.GetContinuousLRBmpWidth(frame.bmps);
                        imgDataLen = LedPlayDataHelper.GetImageDataLen(0, bmpw, attr.info.height);
                        break;
                    case VELREVEL.Common.Effect.下移动:
                        // Only the first bitmap is measured, because the loop breaks after it; its
                        // height goes into the width field.
                        foreach (Bitmap bmp in frame.bmps)
                        {
                            int height = bmp.Height;
                           
                            bmpw = height;
                            imgDataLen = LedPlayDataHelper.GetImageDataLen(0,attr.info.width, height);
                            break;
                        }
                        break;
                    default:
                        // Here too only the first bitmap is measured, with startX passed to
                        // GetImageDataLen.
                        foreach (Bitmap bmp in frame.bmps)
                        {
                            imgDataLen = LedPlayDataHelper.GetImageDataLen(startX, bmp.Width, bmp.Height);
                            break;
                        }
                        break;
                }
                width = BITools.IntToBytes(bmpw, LenOfImgSize, DataType.BigEndian);
                byte[] height2 = BITools.IntToBytes(imgDataLen, LenOfDataLen , DataType.BigEndian);//组的大小
                
                ms.Write(width,  0, width.Length);
                ms.Write(height2, 0, height2.Length);
                ms.Write(frame.stayTime2, 0, frame.stayTime2.Length);

                ms.Write(frame.reserved, 0, frame.reserved.Length);


                //此处生成Bmap数据仍是EnumColor.Color，因为修改了源图
                if (frame.effect == (byte)VELREVEL.Common.Effect.横向组合1 || frame.effect == (byte)VELREVEL.Common.Effect.横向组合2)//横向组合特效需要数据两组数据，画面左右侧数据以向左、右移动特效播放
                {
                    // Once a horizontal-combination frame has been written, positiveFlag stays
                    // false for every later frame in this call and is passed to ImageToData for
                    // them.
                    positiveFlag = false;
                    int y = 0;
                    // The combined data starts at row 0 and spans the partition height.
                    byte[][] combbmps = LedPlayDataHelper.GetHorizontallyCombinedBmpData(frame.bmps, y, attr.info.height);

                    // With gray levels, one full ImageToData pass is written for each bit from
                    // GetGrayLevelBits, in that order. Without them, a single pass uses Bit7 with
                    // the gray-level switch off.
                    if (BITools.HasGrayLevel(grayLevel))//对组合数据进行灰度level处理（看起来色彩最好的一种处理）
                    {
                        foreach (byte item in LedPlayDataHelper.GetGrayLevelBits(grayLevel))
                        {
                            byte bit = item;
                            data = LedPlayDataHelper.ImageToData(combbmps, true, bit, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, false, isDECard, false, 0);
                            ms.Write(data, 0, data.Length);
                        }
                    }
                    else
                    {
                        data = LedPlayDataHelper.ImageToData(combbmps, false, LedPlayDataHelper.Bit7, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, false, isDECard, false, 0);
                        ms.Write(data, 0, data.Length);
                    }
                }
                else if (effect == VELREVEL.Common.Effect.下移动)
                {
                    // Each bitmap is converted in one call that takes grayLevel directly and
                    // receives startX as its last argument.
                    foreach (Bitmap bmp in frame.bmps)
                    {
                        data = LedPlayDataHelper.ImageToData(bmp, grayLevel, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, positiveFlag, isDECard, false, startX);
                        ms.Write(data, 0, data.Length);
                    }
                }                
                else
                {
                    foreach (Bitmap bmp in frame.bmps)
                    {
                        //如果使用了灰度level处理，则需计算位，应分灰度级数循环写出数据
                        if (BITools.HasGrayLevel(grayLevel))
                        {
                            // All bit planes of one bitmap are written one after another before
                            // the next bitmap starts; the last argument here is the partition's y.
                            foreach (byte item in LedPlayDataHelper.GetGrayLevelBits(grayLevel))
                            {
                                byte bit = item;
                                data = LedPlayDataHelper.ImageToData(bmp, true, bit, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, positiveFlag, isDECard, false, attr.info.y);
                                ms.Write(data, 0, data.Length);
                            }
                        }
                        else
                        {
                            data = LedPlayDataHelper.ImageToData(bmp, false, LedPlayDataHelper.Bit7, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, positiveFlag, isDECard, false, attr.info.y);
                            ms.Write(data, 0, data.Length);
                        }
                    }
                }
            }

            byte[] retData = new byte[ms.Length];//取得需要的段的数据，不能直接使用ms缓存区，因为比真正的数据长度长
            ms.Position = 0;
            ms.Read(retData, 0, retData.Length);
            ms.Dispose();
            return retData;
        }

        /// <summary>
        /// 把原始的bmps进行微调. 得到一系列调整后的bmps. 若当前没有设置第二字体则不进行微调.
        /// </summary>
        /// <param name="bmps">要微调的图片集合</param>
        /// <returns>微调后的图片集合</returns>
        /// <remarks>微调方式有两种(yOffset,以及字体高度缩放)</remarks>
        List<Bitmap> GetMicroAdjustBmps(IEnumerable<Bitmap> bmps)
        {
            List<Bitmap> ret = new List<Bitmap>();
            foreach (Bitmap bmp in bmps)
            {
                ret.Add(bmp.GetMicroAdjustBmp(BmpHeightStretch, BmpYOffset, true));
            }
            return ret;
        }

        public void PaintOnBackGround(int width, int height, ref Bitmap backgroumd)
        {}

        public void CalcDataSize(ColorType clrType, bool isDECard)
        { }


        private bool dataReady;

        public bool DataReady
        {
            get { return dataReady; }
            set { dataReady = value; }
        }

        public int Number
        {
            get { return attr.info.number; }
            set { attr.info.number = (byte)value; }
        }


        /// <summary>
        /// LedProgramPlayDataV5 looks for ImgTxt among its partitions and writes it as the
        /// program's end flag when it finds it.
        /// </summary>
        public JmEndFlag GetJmEndFlag()
        {
            return JmEndFlag.ImgTxt;
        }
    }
}
