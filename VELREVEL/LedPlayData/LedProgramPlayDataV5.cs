/*
 * Assembles the data for one program. It starts with a head block holding play mode, play count,
 * end flag, start and end date and time, a weekday mask and an optional background image. Then
 * come a partition count, a table of 3-byte partition addresses, and each partition's own data.
 * Partitions enter through Add or AddRange, which number them from a Counting instance, and Remove
 * renumbers the rest. GenerateData writes a zeroed address table first and fills it in after all
 * partitions are encoded, because each address depends on the lengths of everything before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using VELREVEL.Common;
using VELREVEL.LedPlayData.V6;
using System.Drawing;
using System.IO;

namespace VELREVEL.LedPlayData
{
    [Serializable]
    //纠正播放参数及未播放区域灯珠关闭属性文件，主要放置两块数据：属性及显示背景数据
    internal struct LedProgramPlayDataAttrV5
    {
        public byte jmPlayMode;//播放模式：precisionCheckBox必须为否，若dateCheckBox为是，即按时间（指年月日）播放，若timeCheckBox为是，即按时间（指时分）播放

        public byte jmPlayCount;//固定时按次数指定，无限时为按日期与时间判定

        public DateTime startDate;//播放的起始年月日

        public DateTime startTime;//播放的起始小时及分钟

        public DateTime endDate;//播放的结束年月日

        public DateTime endTime;//播放的结束小时及分钟

        public byte disableWeek;//当letDisgrayCheckBox为是时，按周来关闭此区域的显示

        //emDisplayBitmap[]横数据彩色单色,竖数据单色，其余为背景数据数组
        public Bitmap bgBmp;//根据时间限定条件渲染成的图片，以便显示时使用
        public static readonly int LenOfBgDataSize = 2;
        public static readonly int LenOfYear = 2;//年份
    }

    [Serializable]
    /// <summary>
    /// 对应播放数据中的：播放属性组，背景属性组，分区属性组
    /// </summary>
    public class LedProgramPlayDataV5
    {
        LedProgramPlayDataAttrV5 attr;

        /// <summary>
        /// partitions is excluded from serialization, so OnDeserialized recreates it empty;
        /// counting is serialized with the program.
        /// </summary>
        [NonSerialized]
        List<ILedPartitionPlayData> partitions = new List<ILedPartitionPlayData>();
        /// <summary>
        /// Supplies the partition numbers handed out by Add and Remove.
        /// </summary>
        Counting counting = new Counting(32);

        private readonly int LenOfBgSize = 2;//第三项内容为参数2字节（背景的大小）
        private readonly int LenOfPartitionAddress = 3;

        /// <summary>
        /// Bit values combined in SetPlayMode, so date and time together give 3.
        /// </summary>
        private enum PlayMode
        {
            NoLimit = 0,
            PlayByDate = 1,
            PlayByTime = 2,
        }

        /// <summary>
        /// Each weekday is its own bit, starting at 2; bit value 1 is not used.
        /// </summary>
        private enum WeekState
        {
            Enabled = 0,
            MondayDisEnabled = 2,
            TuesdayDisEnabled = 4,
            WednesdayDisEnabled = 8,
            ThursdayDisEnabled = 16,
            FridayDisEnabled = 32,
            SaturdayDisEnabled = 64,
            SundayDisEnabled = 128,
        }

        /// <summary>
        /// 清除里面的数据
        /// </summary>
        public void Clear()
        {
            partitions.Clear();
            counting.ReCounting();
        }
        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            // Field initializers do not run during formatter deserialization, so without this line
            // the unserialized list would be null.
            partitions = new List<ILedPartitionPlayData>();
        }

        /// <summary>
        /// 此方法决定了播放模式
        /// </summary>
        public void SetPlayMode(bool playByDate, bool playByTime)
        {
            // Example: playByDate and playByTime both true give 1 | 2 = 3; both false leave 0.
            PlayMode mode = PlayMode.NoLimit;
            if (playByDate)
            {
                mode |= PlayMode.PlayByDate;
            }
            if (playByTime)
            {
                mode |= PlayMode.PlayByTime;
            }
            attr.jmPlayMode = (byte)mode;
        }

        /// <summary>
        /// 固定时按次数指定，无限时为按日期与时间判定
        /// </summary>
        /// <param name="count"></param>
        public void SetPlayCount(int count)
        {
            // Stored as one byte, so counts above 255 keep only their low 8 bits.
            attr.jmPlayCount = (byte)count;
        }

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

        public void SetDisableWeek(bool playByWeek, bool monday, bool tuesday, bool wednesday, bool thursday, bool friday, bool saturday, bool sunday)
        {
            // A set bit marks a day on which the program is off. Example: playByWeek true with
            // only sunday false gives 128. With playByWeek false the result is always 0, whatever
            // the day flags say.
            WeekState state = WeekState.Enabled;
            if (playByWeek)
            {
                if (!monday)
                {
                    state |= WeekState.MondayDisEnabled;
                }
                if (!tuesday)
                {
                    state |= WeekState.TuesdayDisEnabled;
                }
                if (!wednesday)
                {
                    state |= WeekState.WednesdayDisEnabled;
                }
                if (!thursday)
                {
                    state |= WeekState.ThursdayDisEnabled;
                }
                if (!friday)
                {
                    state |= WeekState.FridayDisEnabled;
                }
                if (!saturday)
                {
                    state |= WeekState.SaturdayDisEnabled;
                }
                if (!sunday)
                {
                    state |= WeekState.SundayDisEnabled;
                }
            }
            attr.disableWeek = (byte)state;
        }

        /// <summary>
        /// 添加单个
        /// </summary>
        /// <param name="item"></param>
        public void Add(ILedPartitionPlayData item)
        {
            // Contains stops the same item from being added twice. A new item receives the next
            // number from counting, and CountIt records that number.
            if (!partitions.Contains(item))
            {
                int num = counting.GetNextNumber();
                item.Number = num;
                counting.CountIt(num);
                partitions.Add(item);
            }
        }

        /// <summary>
        /// 添加多个
        /// </summary>
        /// <param name="collection"></param>
        public void AddRange(IEnumerable<ILedPartitionPlayData> collection)
        {
            foreach (ILedPartitionPlayData item in collection)
            {
                Add(item);
            }
        }

        /// <summary>
        /// 移除多个
        /// </summary>
        /// <param name="collection"></param>
        public void RemoveRange(IEnumerable<ILedPartitionPlayData> collection)
        {
            // Unlike Remove, these removals neither return numbers to counting nor renumber the
            // remaining partitions.
            foreach (ILedPartitionPlayData item in collection)
            {
                partitions.Remove(item);
            }
        }

        /// <summary>
        /// 移除单个，并重新编号
        /// </summary>
        /// <param name="item"></param>
        public void Remove(ILedPartitionPlayData item)
        {
            // After the removal counting is reset, and each remaining partition gets a number from
            // GetNextNumber in list order.
            counting.RecoverNumber(item.Number);
            partitions.Remove(item);
            counting.ReCounting();
            int num;
            foreach (ILedPartitionPlayData partition in partitions)
            {
                num = counting.GetNextNumber();
                partition.Number = num;
                counting.CountIt(num);
            }
        }

        /// <summary>
        /// offset is where this program's data begins in the larger output, so every partition
        /// address equals offset plus the partition's position within the returned bytes.
        /// </summary>
        public byte[] GenerateData(int width, int height, int offset, ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            MemoryStream ms = new MemoryStream();
            byte[] headData;
            int count = partitions.Count;
            byte[] partitionData;
            int address = offset;
            headData = GenerateHeadData(width, height, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, isDECard);
            ms.Write(headData, 0, headData.Length);
            ms.WriteByte((byte)count);

            if (count != 0)
            {
                // Example: with offset 0, a 40-byte head and 2 partitions, the first partition
                // starts at 0 + 2*3 + 40 + 1 = 47. That is right after the head, the count byte
                // and the 6-byte table. The second starts at 47 plus the first partition's length.
                int addressPosition = (int)ms.Length;//分区地址表的位置
                address += count * LenOfPartitionAddress;
                address += headData.Length + 1;
                byte[] addresses = new byte[count * LenOfPartitionAddress];
                ms.Write(addresses, 0, addresses.Length);
                int index = 0;
                for (int i = 0; i < partitions.Count; i++)
                {
                    // CalcDataSize is called on each partition right before its GenerateData.
                    partitions[i].CalcDataSize(clrType, isDECard);
                    partitionData = partitions[i].GenerateData(clrType, grayLevel, dataPolar, order, rThreshold, gThreshold, bThreshold, isDECard);
                    Buffer.BlockCopy(BITools.IntToBytes(address, LenOfPartitionAddress, DataType.BigEndian), 0, addresses, index * LenOfPartitionAddress, LenOfPartitionAddress);
                    ms.Write(partitionData, 0, partitionData.Length);
                    address += partitionData.Length;
                    index++;
                }
                // Overwrites the placeholder table in place now that every address is known; the
                // stream length does not change.
                ms.Position = addressPosition;
                ms.Write(addresses, 0, addresses.Length);
            }

            byte[] ret = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(ret, 0, (int)ms.Length);
            ms.Dispose();
            return ret;
        }

        private byte[] GenerateHeadData(int width, int height, ColorType clrType, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard)
        {
            // Reset and then passed by ref, so the partitions can create or draw on one shared
            // background. If none of them creates it, it stays null.
            attr.bgBmp = null;
            foreach (ILedPartitionPlayData item in partitions)
            {
                item.PaintOnBackGround(width, height, ref attr.bgBmp);
            }

            MemoryStream ms = new MemoryStream();
            ms.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
            ms.WriteByte(LedPlayDataContantsV6.ProgramFlag);
            ms.WriteByte(attr.jmPlayMode);
            ms.WriteByte(attr.jmPlayCount);

            // The flag becomes ImgTxt if any partition reports it. Otherwise it is the last
            // partition's flag, or DateTime when there are no partitions.
            JmEndFlag endFlag = JmEndFlag.DateTime;
            foreach (ILedPartitionPlayData item in partitions)
            {
                endFlag = item.GetJmEndFlag();
                if (endFlag == JmEndFlag.ImgTxt)
                {
                    break;
                }
            }
            ms.WriteByte((byte)endFlag);

            // Each year is written as two bytes, century and remainder, so 2024 becomes 20 and 24.
            // Only the hour and minute of the time values are used.
            ms.WriteByte((byte)(StartDate.Year / 100));
            ms.WriteByte((byte)(StartDate.Year % 100));
            ms.WriteByte((byte)StartDate.Month);
            ms.WriteByte((byte)StartDate.Day);
            ms.WriteByte((byte)StartTime.Hour);
            ms.WriteByte((byte)StartTime.Minute);
            ms.WriteByte((byte)(EndDate.Year / 100));
            ms.WriteByte((byte)(EndDate.Year % 100));
            ms.WriteByte((byte)EndDate.Month);
            ms.WriteByte((byte)EndDate.Day);
            ms.WriteByte((byte)EndTime.Hour);
            ms.WriteByte((byte)EndTime.Minute);
            ms.WriteByte(attr.disableWeek);

            // With no background, only a 2-byte zero size is written and no image data follows.
            if (attr.bgBmp == null)
            {
                byte[] bgSize = BITools.IntToBytes(0, LenOfBgSize, DataType.BigEndian);
                ms.Write(bgSize, 0, bgSize.Length);
            }
            else
            {
                // The size field holds GetImageDataLength for the background's size, passed
                // through BITools.DevideBy16 for DE cards; the converted image data follows it.
                int len = BITools.GetImageDataLength(clrType, attr.bgBmp.Size);

                if (isDECard)
                    len = BITools.DevideBy16(len);
                byte[] bgSize = BITools.IntToBytes(len, LenOfBgSize, DataType.BigEndian);
                ms.Write(bgSize, 0, bgSize.Length);
                byte[] bgData = LedPlayDataHelper.ImageToData(attr.bgBmp, false, LedPlayDataHelper.Bit7, clrType, dataPolar, order, rThreshold, gThreshold, bThreshold, true, isDECard, false, 0);
                ms.Write(bgData, 0, bgData.Length);
            }

            byte[] ret = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(ret, 0, ret.Length);
            ms.Dispose();
            return ret;
        }
    }
}
