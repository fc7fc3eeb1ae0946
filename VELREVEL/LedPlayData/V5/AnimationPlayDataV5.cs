/*
 * Encodes an animation partition as a fixed block followed by every frame bitmap converted to
 * screen data. The fixed block holds the header, flag, program number, position, size, frame byte
 * size, frame count and speed. Callers must supply frames with SetFrameList and call CalcDataSize
 * before GenerateData. Without frames the frame count step throws, and without CalcDataSize the
 * frame size field is written as 0.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using VELREVEL.Common;

namespace VELREVEL.LedPlayData.V5 {
    /// <summary>
    /// 动画节目数据
    /// </summary>
    [Serializable]
    public class AnimationPlayDataV5 : ILedPartitionPlayData {
        private PartitionPublicInfoV5 info;
        private int frameSize;
        private int speed;
        /// <summary>
        /// GenerateData enumerates the frames twice, once to count them and once to convert them,
        /// so the sequence must yield the same bitmaps both times.
        /// </summary>
        private IEnumerable<Bitmap> bmps;
        public void SetFrameList(IEnumerable<Bitmap> bmps) {
            this.bmps = bmps;
        }

        /// <summary>
        /// 动画速度
        /// </summary>
        public int Speed {
            get {
                return speed;
            }
            set {
                speed = value;
            }
        }

        /// <summary>
        /// 分区的x
        /// </summary>
        public int X {
            get {
                return info.x;
            }
            set {
                info.x = value;
            }
        }

        /// <summary>
        /// 分区的y
        /// </summary>
        public int Y {
            get {
                return info.y;
            }
            set {
                info.y = value;
            }
        }

        /// <summary>
        /// 分区的宽
        /// </summary>
        public int Width {
            get {
                return info.width;
            }
            set {
                info.width = value;
            }
        }

        /// <summary>
        /// 分区的高
        /// </summary>
        public int Height {
            get {
                return info.height;
            }
            set {
                info.height = value;
            }
        }

        public byte[] GenerateData(ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard) {
            MemoryStream ms = new MemoryStream();

            //写入帧头
            ms.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
            //写入标志
            ms.WriteByte(LedPlayDataContantsV5.AnimationFlag);
            //写入节目号
            ms.WriteByte((byte)Number);

            // Position and size fields use the partition info field widths and are written
            // big-endian.
            byte[] x = X.IntToBytes(PartitionPublicInfoV5.LenOfXY, DataType.HighFirst);
            byte[] y = Y.IntToBytes(PartitionPublicInfoV5.LenOfXY, DataType.HighFirst);
            byte[] width = Width.IntToBytes(PartitionPublicInfoV5.LenOfWH, DataType.HighFirst);
            byte[] height = Height.IntToBytes(PartitionPublicInfoV5.LenOfWH, DataType.HighFirst);

            // frameSize is whatever CalcDataSize last computed; it stays 0 until that call.
            byte[] size = frameSize.IntToBytes(ImgTxtAttrV5.LenOfDataSize, DataType.HighFirst);

            //写入坐标
            ms.Write(x, 0, x.Length);
            //写入坐标
            ms.Write(y, 0, y.Length);
            //写入宽度
            ms.Write(width, 0, width.Length);
            //写入高度
            ms.Write(height, 0, height.Length);
            //写入帧数据长度
            ms.Write(size, 0, size.Length);
            //写入共有几帧
            ms.WriteByte((byte)bmps.Count());
            //写入动画速度
            ms.WriteByte((byte)Speed);

            // Every frame is converted with the same begin flag and the partition's x. The frame
            // count and speed written above were cast to byte, so values above 255 wrap.
            bool begin = true;
            int realX = X;
            foreach (var item in bmps) {
                var data = LedPlayDataHelper.ImageToData(item, false, LedPlayDataHelper.Bit7, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, begin, isDECard, false, realX);
                ms.Write(data, 0, data.Length);
            }
            // Copies the full stream, fixed fields included, into the returned array.
            byte[] dataList = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(dataList, 0, dataList.Length);
            ms.Dispose();
            return dataList;
        }

        public void PaintOnBackGround(int width, int height, ref Bitmap backgroumd) {
        }

        public void CalcDataSize(ColorType clrType, bool isDECard) {
            // One converted frame's size depends on color type, partition x, width, height and
            // card kind, so this must run again after any of those change.
            frameSize = LedPlayDataHelper.GetFrameDataSize(clrType, X, Width, Height, isDECard);
        }

        /// <summary>
        /// 节目号
        /// </summary>
        public int Number {
            get {
                return info.number;
            }
            set {
                // GenerateData writes the program number as a single byte, so values above 255
                // wrap there.
                info.number = value;
            }
        }

        public JmEndFlag GetJmEndFlag() {
            return JmEndFlag.ImgTxt;
        }
    }
}
