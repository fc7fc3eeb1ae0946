/*
 * Builds the V5 playback image from a list of programs. Each program's GenerateData receives the
 * display settings kept in attr, and the returned blocks are placed after a header, a one-byte
 * program count and a table of three-byte program addresses. Programs are added, removed or
 * cleared before generation, and the list order at generation time decides both their order and
 * their addresses in the output. Only the settings are serialized, not the program list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;

using VELREVEL.Common;

namespace VELREVEL.LedPlayData
{
    [Serializable]
    public class LedPlayDataV5
    {
        #region 属性

        private LedPlayDataAttr attr;

        /// <summary>
        /// 显示屏宽度
        /// </summary>
        public int Width 
        {
            get { return attr.width; }
            set { attr.width = value; }
        } 
        /// <summary>
        /// 显示屏高度
        /// </summary>
        public int Height
        {
            get { return attr.height; }
            set { attr.height = value; }
        }
        /// <summary>
        /// 显缓色彩
        /// </summary>
        public ColorType ClrType
        {
            get { return attr.clrType; }
            set { attr.clrType = value; }
        }
        /// <summary>
        /// 阴阳点阵数据的有效性定义
        /// </summary>
        public DataPolar DataPolar
        {
            get { return attr.dataPolar; }
            set { attr.dataPolar = value; }
        }
        /// <summary>
        /// RGB顺序
        /// </summary>
        public RGBOrder Order
        {
            get { return attr.order; }
            set { attr.order = value; }
        }
        /// <summary>
        /// 是否为大巨屏
        /// </summary>
        public bool IsLargeRangeCard
        {
            get { return attr.isLargeRangeCard; }
            set { attr.isLargeRangeCard = value; }
        }
        /// <summary>
        /// 单色转换阈值R
        /// </summary>
        public int RThreshold
        {
            get { return attr.rThreshold; }
            set { attr.rThreshold = value;}
        }
        /// <summary>
        /// 单色转换阈值G
        /// </summary>
        public int GThreshold
        {
            get { return attr.gThreshold; }
            set { attr.gThreshold = value; }
        }
        /// <summary>
        /// 单色转换阈值B
        /// </summary>
        public int BThreshold
        {
            get { return attr.bThreshold; }
            set { attr.bThreshold = value; }
        }
        #endregion

        /// <summary>
        /// Leading marker of the output. Its length is part of the first program's address, so
        /// changing it shifts every offset in the table.
        /// </summary>
        private byte[] header = new byte[] { 0x55 };

        /// <summary>
        /// Widths in bytes of the program count field and of each entry in the program address
        /// table.
        /// </summary>
        readonly int LenOfJmCount = 1;
        readonly int LenOfJmAddress = 3;

        /// <summary>
        /// Programs live only in memory; a deserialized instance gets an empty list from
        /// OnDeserialized instead of the saved programs.
        /// </summary>
        [NonSerialized]
        private List<LedProgramPlayDataV5> programs = new List<LedProgramPlayDataV5>();


        /// <summary>
        /// 构造函数
        /// </summary>
        public LedPlayDataV5()
        {
            // Each colour threshold starts at 100 and is passed unchanged to every program when
            // data is generated.
            RThreshold = 100;
            GThreshold = 100;
            BThreshold = 100;
        }

        /// <summary>
        /// The formatter neither restores non-serialized fields nor runs field initializers, so
        /// without this the list would be null and Add would throw.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            programs = new List<LedProgramPlayDataV5>();
        }


        /// <summary>
        /// 添加播放节目
        /// </summary>
        /// <param name="item">播放节目数据</param>
        public void Add(LedProgramPlayDataV5 item)
        {
            programs.Add(item);
        }

        /// <summary>
        /// 移除播放节目
        /// </summary>
        /// <param name="item">播放节目数据</param>
        public void Remove(LedProgramPlayDataV5 item)
        {
            programs.Remove(item);
        }

        /// <summary>
        /// 清空列表数据
        /// </summary>
        public void Clear()
        {
            programs.Clear();
        }

        /// <summary>
        /// 生成字节流数据
        /// </summary>
        /// <returns>返回字节流帧数据</returns>
        public byte[] GenerateData()
        {
            // The first program starts right after the header, the count and the address table.
            // With two programs that is 1 + 1 + 2*3 = 8, so program 0 starts at 8 and, if it is
            // 100 bytes long, program 1 starts at 108.
            int nextOffset = header.Length + LenOfJmCount + programs.Count * LenOfJmAddress;

            // jmAddr ends up holding the whole image, while jmAllAddr collects the address entries
            // and jmAllData the program blocks until both are appended to it in that order.
            MemoryStream jmAddr = new MemoryStream();
            byte[] jmAllAddr = new byte[programs.Count * LenOfJmAddress];
            MemoryStream jmAllData = new MemoryStream();

            byte[] countBts = BITools.IntToBytes(programs.Count, LenOfJmCount, DataType.T0);
            jmAddr.Write(header, 0, header.Length);
            jmAddr.Write(countBts, 0, countBts.Length);

            byte[] jmData;
            for (int i = 0; i < programs.Count; i++)
            {
                //保存节目地址
                Buffer.BlockCopy(BITools.IntToBytes(nextOffset, LenOfJmAddress, DataType.T0), 0, jmAllAddr, i * LenOfJmAddress, LenOfJmAddress);

                // Each program is told the absolute position its block will occupy in the final
                // image, and the next offset grows by the length it returns.
                jmData = programs[i].GenerateData(attr.width, attr.height, nextOffset, attr.clrType, 1/*V5,灰度始终只有1级灰度*/ , attr.dataPolar, attr.order, attr.rThreshold, attr.gThreshold, attr.bThreshold, attr.isLargeRangeCard);
                jmAllData.Write(jmData, 0, jmData.Length);

                nextOffset += jmData.Length;
            }
            //节目地址
            jmAddr.Write(jmAllAddr, 0, jmAllAddr.Length);
            //节目内容
            jmAllData.WriteTo(jmAddr);
            // The image is padded with 0xFF up to the next multiple of 1024 bytes. For example,
            // 158 bytes get 866 pad bytes for 1024 in total, while an exact multiple gets no
            // padding.
            if (jmAddr.Length % 1024 != 0)
            {
                int padByte = (int)(1024 - jmAddr.Length % 1024);
                for (int i = 1; i <= padByte; i++)
                {
                    jmAddr.WriteByte(0xFF);
                }
            }

            // Rewind before copying the stream out; both streams are disposed once the bytes are
            // in retData.
            jmAddr.Position = 0;
            byte[] retData = new byte[jmAddr.Length];
            jmAddr.Read(retData, 0, retData.Length);
            jmAddr.Dispose();
            jmAllData.Dispose();
            return retData;
        }
    }
}
