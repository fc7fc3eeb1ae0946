/*
 * Builds the byte stream for one image-text LED partition. Position, size and number are set
 * through the properties, SetFrameList supplies the frames and CalcDataSize fills the frame size.
 * GenerateData then writes a header, the partition fields, the frame count from GetFrameCount and
 * the frame records. Each frame is routed by its effect. Left and right moves are cut into
 * partition-wide pieces when there are several frames, upward moves are cut from a tall continuous
 * bitmap, and other effects give one record per bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using VELREVEL.Common;
using System.Collections;
using System.Linq;


namespace VELREVEL.LedPlayData
{
    /// <summary>
    /// 分区公共信息(V5)
    /// </summary>
    [Serializable]
    struct PartitionPublicInfoV5
    {
        #region 成员变量
        /// <summary>
        /// Partition number. GenerateData casts it to one byte, so only its low 8 bits are written.
        /// </summary>
        public int number;
        public int x;
        public int y;
        public int width;
        public int height;
        #endregion

        #region 成员常量
        /// <summary>
        /// 水平或垂直坐标 信息所占字节长度(2字节)
        /// </summary>
        public static int LenOfXY = 2;
        /// <summary>
        /// 分区宽或高 信息所占字节长度(2字节)
        /// </summary>
        public static int LenOfWH = 2;
        #endregion
    }


    // 分区
    [Serializable]
    struct ImgTxtAttrV5
    {
        #region 成员变量
        public PartitionPublicInfoV5 info;
        /// <summary>
        /// Null until SetFrameList is called. IsImageTxt, GetFrameCount, GenerateData and
        /// CalcDataSize all read it, so calling any of them first throws NullReferenceException.
        /// </summary>
        public List<FrameV5> frames;
        /// <summary>
        /// Filled by CalcDataSize and written by GenerateData as a 2-byte field. It stays 0 if
        /// CalcDataSize is not called first.
        /// </summary>
        public int frameDataSize;
        #endregion

        #region 常量
        public static int LenOfDataSize = 2; // 帧大小数据的长度
        #endregion
    }

    [Serializable]
    public class ImageTextPlayDataV5 : ILedPartitionPlayData
    {
        #region 成员变量
        /// <summary>
        /// The setters below assign members of attr.info in place. This works only because attr and
        /// info are value-type fields held directly here.
        /// </summary>
        private ImgTxtAttrV5 attr;
        private Color bgColor;
        private int continuousLeftRightSpace = 3;
        #endregion

        // 背景色(目前无用)
        #region 公共属性
        public Color BgColor
        {
            get { return bgColor; }
            set { bgColor = value; }
        }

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

        public int Number
        { 
            get { return attr.info.number; } 
            set { attr.info.number = value;}
        }

        /// <summary>
        /// 是否是'图文'
        /// 'False,非图文 True,图文
        /// </summary>
        /// <returns></returns>
        public bool IsImageTxt
        {
            // More than one frame counts as image-text. This decides whether left and right moves
            // are cut into several records or kept as a single one.
            get { return attr.frames.Count > 1; }
        }
        #endregion


        #region 函数

        #region 公共方法

        /// <summary>
        /// Counts the frame records that GenerateData will emit, using the same per-effect rules.
        /// The count is written as a single byte before the records, so both must agree.
        /// </summary>
        public int GetFrameCount()
        {
            int result = 0;

            foreach (FrameV5 frame in attr.frames)
            {
                switch ((Effect)frame.effect)
                {
                    case Effect.OutLeftIn: // 左移
                    case Effect.OutRightIn: // 右移
                        if (IsImageTxt)
                        {
                            // Example: bitmaps totaling 200 pixels wide in a 64-wide partition
                            // give (200+63)/64 = 4 pieces.
                            result += GetCuttedContinuousLRFrameCount(LedPlayDataHelper.GetContinuousLRBmpWidth(frame.bmps), Width);
                        }
                        else
                        {
                            result++;
                        }
                        break;

                    case Effect.OutUpIn: // 向上
                        foreach(Bitmap bmp in frame.bmps)
                        {
                            // Only the count is needed here, so the temporary continuous bitmap
                            // and every cut frame bitmap are disposed.
                            using (Bitmap bmpTemp = BITools.GetContinuousUpDownBmp(bmp, frame.exitType, Height, frame.effect))
                            {
                                // The cut depends on height, effect, speed, stay time and exit
                                // type, the same inputs GenerateUpData passes.
                                IEnumerable<VELREVEL.Common.Frame> frames = BITools.CutContinuousUpDownBmp(bmpTemp, Height, frame.effect, frame.speed, frame.stayTime, frame.exitType);

                                result += frames.Count();

                                foreach (VELREVEL.Common.Frame f in frames)
                                {
                                    f.bmp.Dispose();
                                }
                            }
                        }
                        break;

                    default:
                        // All other effects give one record per bitmap.
                        result += frame.bmps.Count();
                        break;
                }
            }

            return result;
        }

        // 设置帧列表(20150304 修改)
        public void SetFrameList(List<FrameV5> list)
        {
            // Stores the list reference itself, so later changes to the list change what is
            // counted and written.
            attr.frames = list;
        }

        /// <summary>
        /// 得到剪切后的左、右连续移动帧数
        /// </summary>
        /// <param name="totalWidth">连续左移/移动的图片的总宽度</param>
        /// <param name="partitionWidth">分区宽度</param>
        /// <returns>剪切后的左、右连续移动帧数</returns>
        private int GetCuttedContinuousLRFrameCount(int totalWidth, int partitionWidth)
        {
            // Ceiling division. partitionWidth must be positive, because 0 throws
            // DivideByZeroException. Example: a width of 128 in 64 gives 191/64 = 2, and 129 gives
            // 192/64 = 3.
            return (totalWidth + partitionWidth - 1) / partitionWidth; // 实际输出的个数是：左/右移总数/分区宽度的商，向上取整
        }

        #endregion

        #region 虚函数

        /// <summary>
        /// Writes the one-byte partition type after the header. Derived classes override it to
        /// change only that byte while reusing GenerateData.
        /// </summary>
        protected virtual void WritePartitionFlag(MemoryStream ms)
        {
            ms.WriteByte(LedPlayDataContantsV6.ImageTextFlag);
        }

        /// <summary>
        /// 生成数据
        /// </summary>
        /// <param name="clrType">颜色类型</param>
        /// <param name="grayLevel">灰度级别</param>
        /// <param name="dataPolar">数据极性 0正极性，1负极性</param>
        /// <param name="order">RGB顺序</param>
        /// <param name="rThreshold">阈值</param>
        /// <param name="gThreshold">阈值</param>
        /// <param name="bThreshold">阈值</param>
        /// <param name="isDECard">是否是读卡器型的卡</param>
        /// <returns>分区数据</returns>
        public byte[] GenerateData(ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order,
            int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            // Write order: header, partition flag, number (1 byte), X, Y, width, height (2 bytes
            // each), frame data size (2 bytes), frame count (1 byte), then the frame records.
            using (MemoryStream ms = new MemoryStream())
            {
                // 分区数据标记 初始化 & 写入分区标记
                ms.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
                WritePartitionFlag(ms);

                // 分区编号、X坐标、Y坐标、宽度、高度、帧大小
                ms.WriteByte((Byte)Number); // 一个字节，暂时用于存储分区编号
                // Each field is encoded by BITools.IntToBytes to the byte length given by the
                // struct constants.
                byte[] byteX = BITools.IntToBytes(X, PartitionPublicInfoV5.LenOfXY, DataType.Bit);
                byte[] byteY = BITools.IntToBytes(Y, PartitionPublicInfoV5.LenOfXY, DataType.Bit);
                byte[] byteW = BITools.IntToBytes(Width, PartitionPublicInfoV5.LenOfWH, DataType.Bit);
                byte[] byteH = BITools.IntToBytes(Height, PartitionPublicInfoV5.LenOfWH, DataType.Bit);
                byte[] byteFrameSize = BITools.IntToBytes(attr.frameDataSize, ImgTxtAttrV5.LenOfDataSize, DataType.Bit);

                ms.Write(byteX, 0, byteX.Length);
                ms.Write(byteY, 0, byteY.Length);
                ms.Write(byteW, 0, byteW.Length);
                ms.Write(byteH, 0, byteH.Length);
                ms.Write(byteFrameSize, 0, byteFrameSize.Length); // 此处所占字节数为2

                // 帧数量
                ms.WriteByte((Byte)GetFrameCount());

                // 写入帧信息(20140920修改)
                bool procAsDECard = true;
                int i = X;
                // procAsDECard goes in as true to every generator. GenerateLeftRightData replaces
                // it in both branches, while the upward and default generators use it as passed.
                foreach (FrameV5 frame in attr.frames) // 每一个帧 （如果是图文V5，则按DE走）
                {
                    // 帧头信息：特技，速度，停留时间，退出方式
                    // 得到一帧的分区数据（不包含下标）
                    Effect effect = (Effect)frame.effect;
                    byte[] frameData = null;
                    // Mirrors the switch in GetFrameCount so the number of records matches the
                    // count byte already written.
                    switch(effect)
                    {
                        case Effect.OutLeftIn: // 左移
                        case Effect.OutRightIn: // 右移
                            frameData = GenerateLeftRightData(procAsDECard, frame, clrType, dataPolar, order,
                                rThreshold, gThreshold, bThreshold, isDECard);
                            break;
                        case Effect.OutUpIn: // 上移
                            frameData = GenerateUpData(procAsDECard, frame, clrType, dataPolar, order,
                                rThreshold, gThreshold, bThreshold, isDECard);
                            break;
                        default:
                            frameData = GenerateDftEffectData(procAsDECard, frame, clrType, dataPolar, order,
                                rThreshold, gThreshold, bThreshold, isDECard);
                            break;
                    }

                    // 写入数组
                    ms.Write(frameData, 0, frameData.Length);
                }

                // 将ms中的数据拷贝到数组中
                byte[] outData = new byte[ms.Length];
                // Writing left Position at the end. Without rewinding, Read would copy nothing and
                // the array would stay zeroed.
                ms.Position = 0;
                ms.Read(outData, 0, outData.Length);

                return outData;
            }
        }

        /// <summary>
        /// Builds the records for a left or right move. With several frames, the bitmaps are joined
        /// horizontally at offset X and cut into Width-wide slices, each becoming a record with
        /// effect byte 3 or 4. With one frame, all bitmaps become a single record at offset 0 with
        /// the stored effect byte.
        /// </summary>
        private byte[] GenerateLeftRightData(bool procAsDECard, FrameV5 f, ColorType clrType, DataPolar dataPolar, RGBOrder order,
            int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            int i = X;
            Effect effect = (Effect)f.effect;
            
            // 帧头信息：特技，速度，停留时间，退出方式
            List<byte> frameData = new List<byte>();

            if (IsImageTxt)
            {
                procAsDECard = true;
                byte[][] combinedBmpData = LedPlayDataHelper.GetHorizontallyCombinedBmpData(f.bmps, i, attr.info.height);

                List<byte[][]> cutData = LedPlayDataHelper.CutHorizontallyCombinedBmpData(combinedBmpData, Width);

                foreach (byte[][] data in cutData)
                {
                    switch (effect)
                    {
                        case Effect.OutLeftIn:
                            frameData.Add(3); // 左移 只有V5有
                            break;
                        case Effect.OutRightIn:
                            frameData.Add(4); // 右移 只有V5有
                            break;
                    }
                    // Each record starts with a 5-byte header: effect, speed, stay time, exit
                    // type, reserved.
                    frameData.Add(f.speed);
                    frameData.Add(f.stayTime);
                    frameData.Add(f.exitType);
                    frameData.Add(f.reserved);

                    // Slices are converted with card-style processing at the partition X offset.
                    byte[] tmpFrameData = LedPlayDataHelper.ImageToData(data, false, (int)LedPlayDataHelper.Bit7, clrType, dataPolar, order,
                        rThreshold, gThreshold , bThreshold, procAsDECard, isDECard, false, i);

                    frameData.AddRange(tmpFrameData);
                }
            }
            else // 非图文，左、右移只有1帧,与动画没有区别
            {
                frameData.Add(f.effect);
                frameData.Add(f.speed);
                frameData.Add(f.stayTime);
                frameData.Add(f.exitType);
                frameData.Add(f.reserved);

                // The single record is converted without card-style processing and at offset 0,
                // unlike the sliced branch.
                procAsDECard = false;
                i = 0;

                byte[][] combinedBmpData = LedPlayDataHelper.GetHorizontallyCombinedBmpData(f.bmps, i, attr.info.height);

                byte[] tmpFrameData = LedPlayDataHelper.ImageToData(combinedBmpData, false, (int)LedPlayDataHelper.Bit7, clrType, dataPolar, order,
                    rThreshold, gThreshold , bThreshold, procAsDECard, isDECard, false, i);

                frameData.AddRange(tmpFrameData);
            }

            return frameData.ToArray();
        }

        /// <summary>
        /// Builds records for an upward move. Each bitmap is made into a continuous bitmap for the
        /// partition height and cut into frames, and each cut frame becomes one record.
        /// </summary>
        private byte[] GenerateUpData(bool procAsDECard, FrameV5 f, ColorType clrType, DataPolar dataPolar, RGBOrder order,
            int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            int i = X;
            Effect effect = (Effect)f.effect;
             // 帧头信息：特技，速度，停留时间，退出方式
                    List<byte> frameData = new List<byte>();

                    foreach (Bitmap bmp in f.bmps)
                    {
                        Bitmap bmpTemp = BITools.GetContinuousUpDownBmp(bmp, f.exitType, Height, f.effect);

                        IEnumerable<VELREVEL.Common.Frame> fme = BITools.CutContinuousUpDownBmp(bmpTemp, Height, f.effect, f.speed, f.stayTime, f.exitType);

                        foreach (VELREVEL.Common.Frame frm in fme)
                        {
                            VELREVEL.Common.Frame fm = frm;
                            frameData.Add(f.effect);
                            frameData.Add(f.speed);
                            frameData.Add(f.stayTime);
                            frameData.Add(f.exitType);
                            // The reserved byte comes from the cut frame, not from the source
                            // frame as in the other generators.
                            frameData.Add(fm.attr.reserved);

                            byte[] tmpFrameData = LedPlayDataHelper.ImageToData(fm.bmp, false, (int)LedPlayDataHelper.Bit7, clrType, dataPolar, order,
                            rThreshold, gThreshold, bThreshold, procAsDECard, isDECard, false, i);

                            frameData.AddRange(tmpFrameData);
                        }
                    }

            return frameData.ToArray();
        }

        /// <summary>
        /// Writes one record per bitmap, each with the source frame's 5-byte header and its image
        /// data at offset X.
        /// </summary>
        private byte[] GenerateDftEffectData(bool procAsDECard, FrameV5 f, ColorType clrType, DataPolar dataPolar, RGBOrder order,
            int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            int i = X;
            Effect effect = (Effect)f.effect;
             // 帧头信息：特技，速度，停留时间，退出方式
                    List<byte> frameData = new List<byte>();

                    foreach (Bitmap bmp in f.bmps)
                    {
                         frameData.Add(f.effect);
                            frameData.Add(f.speed);
                            frameData.Add(f.stayTime);
                            frameData.Add(f.exitType);
                            frameData.Add(f.reserved);

                        byte[] tmpFrameData = LedPlayDataHelper.ImageToData(bmp, false, (int)LedPlayDataHelper.Bit7, clrType, dataPolar, order,
                            rThreshold, gThreshold, bThreshold, procAsDECard, isDECard, false, i);

                        frameData.AddRange(tmpFrameData);
                    }

            return frameData.ToArray();
        }
        #endregion

        public void PaintOnBackGround(int width, int height, ref Bitmap backgroumd)
        {
        }

        /// <summary>
        /// 计算分区数据大小,以byte为单位(20140920修改)
        /// </summary>
        /// <param name="clrType">颜色类型</param>
        /// <param name="isDECard">是否是读卡器</param>
        public void CalcDataSize(ColorType clrType, bool isDECard)
        {
            // The general size is derived from the color type, X offset, width, height and card
            // type.
            attr.frameDataSize = LedPlayDataHelper.GetFrameDataSize(clrType, X, Width, Height, isDECard);

            if (attr.frames.Count == 1) // 仅左右移才有
            {
                // A single left or right frame is emitted as one record spanning all its bitmaps,
                // so its size becomes their total width. With more frames, the slices keep the
                // partition-based size.
                if (attr.frames[0].effect == (byte)Effect.OutLeftIn || attr.frames[0].effect == (byte)Effect.OutRightIn) // 左右移
                {
                    attr.frameDataSize = LedPlayDataHelper.GetContinuousLRBmpWidth(attr.frames[0].bmps); // 左右移的帧大小与图片的总宽度一致,20150304
                }
            }
        }

        /// <summary>
        /// 得到结束封箱标记，0.播放数据，1.跳转数据，2.图文数据, 3 定时数据
        /// </summary>
        /// <returns></returns>
        public JmEndFlag GetJmEndFlag()
        {
            return JmEndFlag.ImgTxt;
        }
        #endregion
    }
}
