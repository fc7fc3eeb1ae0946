/*
 * Builds the complete V6 program file for a dot-matrix screen. The file holds a frame header, the
 * screen width, height and color type, the program count and a table of absolute start offsets,
 * followed by each program's bytes and 0xff padding up to a multiple of 1024. Screen settings live
 * in one attribute value, which the properties expose and which GenerateData passes to every
 * program together with that program's own start offset. Programs are managed through Add, Remove
 * and Clear. The list is not serialized and is recreated empty after deserialization.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VELREVEL.Common;
using System.Configuration;

namespace VELREVEL.LedPlayData {
    /// <summary>
    /// Shared constants for V6 encoding: the three-byte marker that opens each partition block, and
    /// the flag bytes that tell partition types apart.
    /// </summary>
    internal class LedPlayDataContantsV6 {
        public static readonly byte[] Header = { 0xbb, 0xcc, 0xdd };

        public static readonly byte ProgramFlag = 0;
        public static readonly byte ProgramBorderFlag = 1;
        public static readonly byte ImageTextFlag = 2;
        public static readonly byte DateTimeFlag = 5;
        public static readonly byte DialFlag = 6;
        public static readonly byte LunarFlag = 7;
        public static readonly byte TimingFlag = 8;
        public static readonly byte HumitureFlag = 10;
        public static readonly byte PartitionBorderFlag = 11;
        public static readonly byte BackgroundFlag = 12;

        public static readonly int LenOfFrameSize = 2;
    }

    /// <summary>
    /// 点阵屏幕节目数据
    /// </summary>
    [Serializable]
    public class LedPlayDataV6 {
        /// <summary>
        /// 帧头
        /// </summary>
        private byte[] header = new byte[1] { 0x55 };

        private LedPlayDataAttr attr;

        /// <summary>
        /// 屏的宽度
        /// </summary>
        public int Width {
            get {
                return attr.width;
            }
            set {
                attr.width = value;
            }
        }
        /// <summary>
        /// 屏的高度
        /// </summary>
        public int Height {
            get {
                return attr.height;
            }
            set {
                attr.height = value;
            }
        }
        /// <summary>
        /// 分区颜色
        /// </summary>
        public ColorType ClrType {
            get {
                return attr.clrType;
            }
            set {
                attr.clrType = value;
            }
        }
        /// <summary>
        /// LED灰度等级(1~8).
        /// 1:512级，
        /// 2:1024级，
        /// 3:1536级; 
        /// 4:2048级; 
        /// 5:2560级; 
        /// 6:3072级;
        /// 7:3584级;
        /// 8:4096级
        /// </summary>
        public int GrayLevel {
            get {
                return attr.grayLevel;
            }
            // Values outside 1 to 8 are replaced by 1 rather than rejected, so setting 0 or 9
            // stores 1.
            set {
                if (value < 1 || value > 8) {
                    value = 1;
                }
                attr.grayLevel = value;
            }
        }

        /// <summary>
        /// 点阵数据极性(高/低电平为亮)
        /// </summary>
        public DataPolar DataPolar {
            get {
                return attr.dataPolar;
            }
            set {
                attr.dataPolar = value;
            }
        }

        /// <summary>
        /// RGB值顺序
        /// </summary>
        public RGBOrder Order {
            get {
                return attr.order;
            }
            set {
                attr.order = value;
            }
        }

        /// <summary>
        /// 是否是大范围卡
        /// </summary>
        public bool IsLargeRangeCard {
            get {
                return attr.isLargeRangeCard;
            }
            set {
                attr.isLargeRangeCard = value;
            }
        }

        /// <summary>
        /// 红色的过滤阈值
        /// </summary>
        public int RThreshold {
            get {
                return attr.rThreshold;
            }
            set {
                attr.rThreshold = value;
            }
        }

        /// <summary>
        /// 绿色过滤阈值
        /// </summary>
        public int GThreshold {
            get {
                return attr.gThreshold;
            }
            set {
                attr.gThreshold = value;
            }
        }

        /// <summary>
        /// 蓝色的过滤阈值
        /// </summary>
        public int BThreshold {
            get {
                return attr.bThreshold;
            }
            set {
                attr.bThreshold = value;
            }
        }

        /// <summary>
        /// Field widths in the encoded file: the program count takes two bytes and each entry of
        /// the start-offset table takes four, both written big-endian by GenerateData.
        /// </summary>
        readonly int LenOfJmCount = 2;
        readonly int LenOfWH = 2;
        readonly int LenOfJmAddress = 4;

        /// <summary>
        /// 初始化一个数据实例
        /// </summary>
        public LedPlayDataV6() {
            // Thresholds are loaded from configuration first, then the gray level is set to 1
            // through the setter.
            LoadGrayLevel();
            GrayLevel = 1;
        }

        /// <summary>
        /// 载入灰度等级
        /// </summary>
        public void LoadGrayLevel() {
            // The FilterLevel setting fills all three color thresholds with one value. A missing
            // or empty setting gives 100, and a non-numeric one makes int.Parse throw
            // FormatException.
            string gl = ConfigurationManager.AppSettings["FilterLevel"];
            if (string.IsNullOrEmpty(gl)) {
                RThreshold = GThreshold = BThreshold = 100;
            } else {
                RThreshold = GThreshold = BThreshold = int.Parse(gl);
            }
        }

        /// <summary>
        /// Excluded from serialization, so a deserialized instance holds no programs until they are
        /// added again.
        /// </summary>
        [NonSerialized]
        private List<LedProgramPlayDataV6> programs = new List<LedProgramPlayDataV6>();
        /// <summary>
        /// 添加节目
        /// </summary>
        /// <param name="item">从外部创建的节目</param>
        public void Add(LedProgramPlayDataV6 item) {
            programs.Add(item);
        }

        /// <summary>
        /// 移除节目
        /// </summary>
        /// <param name="item">要删除的节目</param>
        public void Remove(LedProgramPlayDataV6 item) {
            programs.Remove(item);
        }

        /// <summary>
        /// 清除所有节目
        /// </summary>
        public void Clear() {
            programs.Clear();
        }

        /// <summary>
        /// 当对象反序列化完成时调用
        /// </summary>
        /// <param name="context"></param>
        [System.Runtime.Serialization.OnDeserialized]
        void OnDeserialized(System.Runtime.Serialization.StreamingContext context) {
            // Needed because the non-serialized list comes back null after deserialization, and
            // Add and GenerateData would then throw.
            programs = new List<LedProgramPlayDataV6>();
        }

        /// <summary>
        /// 生成基于协议V6版本的节目数据
        /// </summary>
        /// <returns>返回生成好的节目数据</returns>
        public byte[] GenerateData() {
            // Offset of the first program's bytes: the header, five bytes for width (2), height
            // (2) and color type (1), the two-byte count, and four bytes per table entry. With the
            // one-byte header and two programs this is 1 + 5 + 2 + 8 = 16.
            int startAddr = header.Length + 5 + LenOfJmCount + programs.Count * LenOfJmAddress;
            MemoryStream ms = new MemoryStream();
            // The offset table is filled inside the loop and written after the fixed fields,
            // because each entry depends on the lengths of the programs before it.
            byte[] jmsAddr = new byte[programs.Count * LenOfJmAddress];
            MemoryStream jmsData = new MemoryStream();

            byte[] count = programs.Count.IntToBytes(LenOfJmCount, DataType.HighFirst);
            byte[] width = Width.IntToBytes(2, DataType.HighFirst);
            byte[] height = Height.IntToBytes(2, DataType.HighFirst);

            //写入帧头
            ms.Write(header, 0, header.Length);
            //写入宽高
            ms.Write(width, 0, width.Length);
            ms.Write(height, 0, width.Length);
            //写入颜色类型
            ms.WriteByte((byte)ClrType);
            //写入节目数量
            ms.Write(count, 0, count.Length);

            // At the start of the loop body, startAddr holds the absolute offset of program i. It
            // is stored in the table, passed to the program, then advanced by that program's
            // length, so with a first program of 300 bytes the second starts at 16 + 300 = 316.
            for (int i = 0; i < programs.Count; i++) {
                //计算每个节目的起始地址
                Buffer.BlockCopy(startAddr.IntToBytes(LenOfJmAddress, DataType.HighFirst), 0, jmsAddr, i * LenOfJmAddress, LenOfJmAddress);

                //得到每个节目的数据
                var jmData = programs[i].GenerateData(
                    attr.width,
                    attr.height,
                    startAddr,
                    attr.clrType,
                    GrayLevel,
                    attr.dataPolar,
                    attr.order,
                    attr.rThreshold,
                    attr.gThreshold,
                    attr.bThreshold,
                    attr.isLargeRangeCard);

                //写入数据
                jmsData.Write(jmData, 0, jmData.Length);
                //计算下个节目的写入地址
                startAddr += jmData.Length;
            }
            //写入节目起始地址
            ms.Write(jmsAddr, 0, jmsAddr.Length);
            //写入节目
            jmsData.WriteTo(ms);

            // Pads with 0xff up to the next multiple of 1024. A 1500-byte result gets 1024 - 476 =
            // 548 bytes and ends at 2048; an exact multiple gets no padding.
            if (ms.Length % 1024 != 0) {
                //填充
                int len = (int)(1024 - ms.Length % 1024);
                for (int i = 1; i <= len; i++) {
                    ms.WriteByte(0xff);
                }
            }

            // Rewinds and copies the whole stream out before both streams are disposed.
            ms.Position = 0;
            byte[] data = new byte[ms.Length];
            ms.Read(data, 0, data.Length);
            ms.Dispose();
            jmsData.Dispose();

            return data;
        }
    }
}
