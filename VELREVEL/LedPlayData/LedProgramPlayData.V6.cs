/*
 * Builds the byte block for one V6 program. The head holds the play mode, play count, an end flag,
 * the start and end date and time, the disabled weekdays and an optional background image. It is
 * followed by a partition count, a table of four-byte partition addresses and each partition's own
 * data. Partitions get numbers from a Counting instance when added, and are renumbered in list
 * order after any removal. GenerateData first calls GenerateHeadData, which lets every partition
 * paint onto a shared background bitmap. It then calls CalcDataSize before GenerateData on each
 * partition and fills in the address table once all block lengths are known.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Drawing;
using System.IO;
using VELREVEL.Common;

namespace VELREVEL.LedPlayData
{
    /// <summary>
    /// 节目数据属性
    /// </summary>
    [Serializable]
    internal struct LedProgramPlayDataAttrV6
    {
        /// <summary>
        /// Holds the PlayMode flag bits that SetPlayMode builds.
        /// </summary>
        public byte jmPlayMode;                         //节目播放模式
        public byte jmPlayCount;                        //节目播放次数
        public DateTime startDate;                      //节目开始日期
        public DateTime startTime;                      //节目开始小时、分钟、秒钟
        public DateTime endDate;                        //节目结束日期
        public DateTime endTime;                        //节目结束小时、分钟、秒钟
        public byte disableWeek;                        //星期禁用，星期一到星期日的顺序，7个比特，1禁用，0不禁用，第8个比特留空。
        /// <summary>
        /// Written as-is after the background size field; the constructor allocates LenOfReserved
        /// zero bytes so a new instance never writes a null array.
        /// </summary>
        public byte[] reserved;                         //预留8字节，待使用

        /// <summary>
        /// Rebuilt on every head generation through the partitions' PaintOnBackGround calls; null
        /// means no background and a zero size field.
        /// </summary>
        public System.Drawing.Bitmap bgBmp;             //背景图片
        public static readonly int LenOfBgDataSize = 4;
        public static readonly int LenOfReserved = 8;   //预留
        public static readonly int LenOfYear = 2;   //节目起止年份字节长度
    }

    [Serializable]
    public class LedProgramPlayDataV6 : IGenerateProgramPlayData
    {
        /// <summary>
        /// Bit values for the play mode byte, with bit 0 never set; date plus week gives 0x02 |
        /// 0x08 = 0x0A.
        /// </summary>
        [Flags]
        enum PlayMode
        {
            NoLimit = 0,           //无限制
            PlayByDate = 0x02,     //按日期播放
            PlayByTime = 0x04,     //按时间播放
            PlayByWeek = 0x08,     //按星期播放
        }

        /// <summary>
        /// Bit values for the disabled-week byte, Monday in 0x02 up to Sunday in 0x80, so 0x01 is
        /// never set by SetDisableWeek.
        /// </summary>
        [Flags]
        enum WeekState
        {
            Disabled = 0,          //禁用
            Monday = 0x02,         //星期一
            Tuesday = 0x04,        //星期二
            Wednesday = 0x08,      //星期三
            Thursday = 0x10,       //星期四
            Friday = 0x20,         //星期五
            Saturday = 0x40,       //星期六
            Sunday = 0x80,         //星期日
        }

        /// <summary>
        /// Program settings kept in one struct, serialized with the object unlike the partition
        /// list.
        /// </summary>
        private LedProgramPlayDataAttrV6 attr;
        /// <summary>
        /// 节目数据中包含对象数据，当然不会包含分区数据
        /// </summary>
        [NonSerialized]
        private List<ILedPartitionPlayData> partitions = new List<ILedPartitionPlayData>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public LedProgramPlayDataV6()
        {
            attr.reserved = new byte[LedProgramPlayDataAttrV6.LenOfReserved];
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // Partitions are not serialized, so a restored program gets an empty list here rather
            // than a null one.
            partitions = new List<ILedPartitionPlayData>();
        }

        /// <summary>
        /// 清空列表数据
        /// </summary>
        public void Clear()
        {
            // Resets the numbering state with ReCounting together with the list, the same reset
            // Remove uses before renumbering.
            partitions.Clear();
            counting.ReCounting();
        }

        /// <summary>
        /// 设置播放模式
        /// </summary>
        /// <param name="playByDate">按日期播放</param>
        /// <param name="playByTime">按时间播放</param>
        public void SetPlayMode(bool playByDate, bool playByTime, bool playByWeek)
        {
            // Starts from NoLimit (0), so with all three arguments false the program has no date,
            // time or week restriction.
            PlayMode pm = PlayMode.NoLimit;
            if (playByDate)
            {
                pm |= PlayMode.PlayByDate;
            }
            if (playByTime)
            {
                pm |= PlayMode.PlayByTime;
            }
            if (playByWeek)
            {
                pm |= PlayMode.PlayByWeek;
            }
            attr.jmPlayMode = (byte)pm;
        }
        /// <summary>
        /// 设置节目播放次数
        /// </summary>
        /// <param name="count">节目播放次数</param>
        public void SetPlayCount(int count)
        {
            // Only the low 8 bits are stored; in an unchecked context a count of 300 is stored as
            // 44.
            attr.jmPlayCount = (byte)count;
        }
        /// <summary>
        /// Only the date part of StartDate and EndDate and the time part of StartTime and EndTime
        /// reach the head data.
        /// </summary>
        public DateTime StartDate
        {
            get { return attr.startDate; }
            set { attr.startDate = value; }
        }
        public DateTime StartTime
        {
            get { return attr.startTime; }
            set { attr.startTime = value; }
        }
        public DateTime EndDate
        {
            get { return attr.endDate; }
            set { attr.endDate = value; }
        }
        public DateTime EndTime
        {
            get { return attr.endTime; }
            set { attr.endTime = value; }
        }
        /// <summary>
        /// 设置星期禁用值
        /// </summary>
        public void SetDisableWeek(bool monday, bool tuesday, bool wednesday, bool thursday, bool friday, bool saturday, bool sunday)
        {
            // A true argument marks that day as disabled; for example, monday and sunday give 0x02
            // | 0x80 = 0x82.
            WeekState ws = WeekState.Disabled;
            if (monday)
            {
                ws |= WeekState.Monday;
            }
            if (tuesday)
            {
                ws |= WeekState.Tuesday;
            }
            if (wednesday)
            {
                ws |= WeekState.Wednesday;
            }
            if (thursday)
            {
                ws |= WeekState.Thursday;
            }
            if (friday)
            {
                ws |= WeekState.Friday;
            }
            if (saturday)
            {
                ws |= WeekState.Saturday;
            }
            if (sunday)
            {
                ws |= WeekState.Sunday;
            }
            attr.disableWeek = (byte)ws;
        }

        /// <summary>
        /// Width in bytes of each entry in the partition address table.
        /// </summary>
        readonly int LenOfPartitionAddress = 4; 

        /// <summary>
        /// Source of partition numbers, constructed with 32; Add, Remove and Clear keep it in step
        /// with the list.
        /// </summary>
        private Counting counting = new Counting(32);

        /// <summary>
        /// 添加分区数据
        /// </summary>
        /// <param name="item">播放节目分区数据</param>
        public void Add(ILedPartitionPlayData item)
        {
            // An item already in the list, as List.Contains judges equality, is skipped, so it
            // keeps its number and is not counted twice.
            if (!partitions.Contains(item))
            {
                // Takes the next number, gives it to the partition, then marks it as used with
                // CountIt, in that order.
                int number = counting.GetNextNumber();
                item.Number = number;
                counting.CountIt(number);
                partitions.Add(item);
            }
        }
        /// <summary>
        /// 添加多个
        /// </summary>
        /// <param name="collection">多个分区</param>
        public void AddRange(IEnumerable<ILedPartitionPlayData> collection)
        {
            // Each element goes through Add, so duplicates are skipped and numbers follow
            // enumeration order.
            foreach (ILedPartitionPlayData t in collection)
            {
                Add(t);
            }
        }
        /// <summary>
        /// 移除一组分区
        /// </summary>
        /// <param name="collection">分区集合</param>
        public void RemoveRange(IEnumerable<ILedPartitionPlayData> collection)
        {
            // Each element goes through Remove, so the whole list is renumbered once per removed
            // element.
            foreach (ILedPartitionPlayData t in collection)
            {
                Remove(t);
            }
        }
        /// <summary>
        /// 移除分区数据
        /// </summary>
        /// <param name="item">播放节目分区数据</param>
        public void Remove(ILedPartitionPlayData item)
        {
            // After the item's number is recovered and the item dropped, numbering is reset and
            // every remaining partition is numbered again in list order. A partition's number can
            // therefore change when another one is removed.
            counting.RecoverNumber(item.Number);
            partitions.Remove(item);
            counting.ReCounting();
            foreach (ILedPartitionPlayData i in partitions)
            {
                int number = counting.GetNextNumber();
                i.Number = number;
                counting.CountIt(number);
            }
        }

        /// <summary>
        /// 当前分区集合中是否含有背景分区
        /// </summary>
        /// <returns></returns>
        public bool BackgroundExist()
        {
            // Returns true as soon as any partition is a BackgroundPlayDataV6, and false for an
            // empty list.
            foreach (ILedPartitionPlayData partition in partitions)
            {
                if (partition as V6.BackgroundPlayDataV6 != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 生成当前节目播放数据
        /// </summary>
        /// <returns>返回当前节目的字节流</returns>
        /// <param name="width">显示屏的宽度</param>
        /// <param name="height">显示屏高度</param>
        /// <param name="offset">播放数据的位置</param>
        /// <param name="clrType">显缓色彩</param>
        public byte[] GenerateData(int width, int height, int offset, ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order
            , int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                //获取分区个数
                int partitionsNumber = partitions.Count;
                //完整分区数据
                byte[] partitionData;

                //整合当前节目的背景图
                byte[] headPlayData;
                // Tracks absolute positions in the whole image, starting at the position where
                // this program's block begins.
                int nextJmOffset = offset;

                //生成头部数据
                headPlayData = GenerateHeadData(width, height, clrType, grayLevel, dataPolar, order, rThreshold, gThreshold, bThreshold, isDECard);
                ms.Write(headPlayData, 0, headPlayData.Length);

                //写入分区个数
                ms.WriteByte((byte)partitionsNumber);
                // With no partitions the block is just the head plus a zero count byte, with no
                // address table.
                if (partitionsNumber != 0)
                {

                    //获取分区数据列表头部地址
                    int partitionDataAddr = (int)ms.Length;
                    //偏移下个分区数据地址
                    nextJmOffset += partitionsNumber * LenOfPartitionAddress;
                    //偏移当前节目数据
                    nextJmOffset += headPlayData.Length + 1;

                    //存储分区数据列表地址值
                    byte[] partitionsAddress = new byte[partitionsNumber * LenOfPartitionAddress];
                    // Zeros reserve room for the address table, and the real addresses are written
                    // after the loop. The first partition starts at offset + head length + 1 +
                    // count*4. For example, offset 8, a 40-byte head and 2 partitions give 8 + 41
                    // + 8 = 57, and a 30-byte first partition puts the second at 87.
                    ms.Write(partitionsAddress, 0, partitionsAddress.Length);

                    //生成具体分区数据并写入
                    int currendJmNum = 0;
                    for (int i = 0; i < partitions.Count; i++)
                    {
                        // Each partition gets CalcDataSize right before its GenerateData, in list
                        // order.
                        partitions[i].CalcDataSize(clrType, isDECard);

                        //生成分区数据
                        partitionData = partitions[i].GenerateData(clrType, grayLevel, dataPolar, order, rThreshold, gThreshold, bThreshold, isDECard);

                        //写入分区数据地址
                        Buffer.BlockCopy(BITools.IntToBytes(nextJmOffset, LenOfPartitionAddress, DataType.T0), 0, 
                            partitionsAddress, currendJmNum * LenOfPartitionAddress, LenOfPartitionAddress);

                        //写入分区数据
                        ms.Write(partitionData, 0, partitionData.Length);

                        //获取下个分区起始地址
                        nextJmOffset += partitionData.Length;
                        currendJmNum++;
                    }

                    //写入地址值
                    ms.Position = partitionDataAddr;
                    // Seeks back to the table start, which is head length + 1, and overwrites the
                    // reserved zeros with the filled table.
                    ms.Write(partitionsAddress, 0, partitionsAddress.Length);
                }

              
                // Copies the finished block out of the stream; the using block also disposes it.
                byte[] retData = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(retData, 0, (int)ms.Length);
                ms.Dispose();
                return retData;
            }
        }

        /// <summary>
        /// 生成当前节目的头部数据
        /// </summary>
        /// <param name="width">显示屏的宽度</param>
        /// <param name="height">显示屏高度</param>
        /// <param name="clrType">显缓色彩</param>
        private byte[] GenerateHeadData(int width, int height, ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order
            , int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            //生成背景图片
            attr.bgBmp = null;
            // The background is rebuilt from null on every call. Each partition, in list order,
            // receives it by ref and may create it or draw on it.
            foreach (ILedPartitionPlayData partition in partitions)
            {
                partition.PaintOnBackGround(width, height, ref attr.bgBmp);
            }

            // Head field order: Header, ProgramFlag, play mode, play count, end flag, start date
            // and time, end date and time, disabled weeks, a 4-byte background size, the reserved
            // bytes, then any background image data.
            MemoryStream jmData = new MemoryStream();

            //写入标志
            jmData.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
            //写入标志
            jmData.WriteByte(LedPlayDataContantsV6.ProgramFlag);

            //写入播放模式
            jmData.WriteByte(attr.jmPlayMode);
            //写入播放次数
            jmData.WriteByte(attr.jmPlayCount);
            //写入跳帧结束标志
            JmEndFlag jmEndFlag = JmEndFlag.DateTime;
            // The result is ImgTxt if any partition reports it; otherwise it is the last
            // partition's flag, or DateTime when there are no partitions.
            foreach (ILedPartitionPlayData partitionData in partitions)
            {
                jmEndFlag = partitionData.GetJmEndFlag();
                if (jmEndFlag == JmEndFlag.ImgTxt)
                {
                    break;
                }
            }
            jmData.WriteByte((byte)jmEndFlag);

            //写入时间
            byte[] startYear = BITools.IntToBytes(StartDate.Year, LedProgramPlayDataAttrV6.LenOfYear, DataType.T0);
            // Years take LenOfYear (2) bytes each, and month, day, hour, minute and second one
            // byte each, so each date-time takes 7 bytes.
            byte[] endYear = BITools.IntToBytes(EndDate.Year, LedProgramPlayDataAttrV6.LenOfYear, DataType.T0);
            jmData.Write(startYear, 0, startYear.Length);
            jmData.WriteByte((byte)StartDate.Month);
            jmData.WriteByte((byte)StartDate.Day);
            jmData.WriteByte((byte)StartTime.Hour);
            jmData.WriteByte((byte)StartTime.Minute);
            jmData.WriteByte((byte)StartTime.Second);
            jmData.Write(endYear, 0, endYear.Length);
            jmData.WriteByte((byte)EndDate.Month);
            jmData.WriteByte((byte)EndDate.Day);
            jmData.WriteByte((byte)EndTime.Hour);
            jmData.WriteByte((byte)EndTime.Minute);
            jmData.WriteByte((byte)EndTime.Second);
            //写入星期禁用
            jmData.WriteByte(attr.disableWeek);
            // 写入背景图片大小
            int bgImageSize;
            // The size field is 0 without a background; otherwise it is the length
            // BITools.GetImageDataLength gives for the colour type and bitmap size.
            if (attr.bgBmp == null)
            {
                bgImageSize = 0;
            }
            else
            {
                bgImageSize = BITools.GetImageDataLength(clrType, attr.bgBmp.Size);
            }

            byte[] jmBgSize = BITools.IntToBytes(bgImageSize, LedProgramPlayDataAttrV6.LenOfBgDataSize, DataType.T0);
            jmData.Write(jmBgSize, 0, jmBgSize.Length);

            //写入预留字节
            jmData.Write(attr.reserved, 0, attr.reserved.Length);

            //写入背景图片数据
            byte[] imageData;
            // Image data comes right after the reserved bytes. It is one ImageToData plane per bit
            // from GetGrayLevelBits when HasGrayLevel is true, otherwise a single plane built with
            // Bit7.
            if (attr.bgBmp != null)
            {

                //转换背景图片数据
                if (BITools.HasGrayLevel(grayLevel))
                {
                    foreach (byte bit in LedPlayDataHelper.GetGrayLevelBits(grayLevel))
                    {
                        imageData = LedPlayDataHelper.ImageToData(attr.bgBmp, true, bit,
                            clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, true, isDECard, false, 0);
                        jmData.Write(imageData, 0, imageData.Length);
                    }
                }
                else
                {
                    imageData = LedPlayDataHelper.ImageToData(attr.bgBmp, false, LedPlayDataHelper.Bit7, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, true, isDECard, false, 0);
                    jmData.Write(imageData, 0, imageData.Length);
                }
            }
            // Copies the head bytes out; the stream is disposed before returning.
            byte[] retData = new byte[jmData.Length];
            jmData.Position = 0;
            jmData.Read(retData, 0, retData.Length);
            jmData.Dispose();
            return retData;
        }
    }
}
