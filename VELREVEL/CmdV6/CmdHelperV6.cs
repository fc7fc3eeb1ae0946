/*
 * Builds the framed byte packets sent to the sending and receiving cards, and parses the framed
 * packets and data segments that come back. Outgoing commands go through GenerateCmd, which writes
 * a fixed prefix, the header, zeroed reserved bytes, the body from GetCmdBody (position number,
 * command, data length, data, checksum) and the trailer. Replies go through ParseReply and client
 * packets through ValidateClientData. Both find the header and trailer, check the declared length
 * against the distance between them, verify the checksum and return the data bytes. The Get...Data
 * methods build data segments for GenerateCmd, and the Parse... and From... methods decode
 * segments taken from a parsed packet, all at fixed byte offsets, so a change to one field length
 * shifts every later field.
 */
using System;
using System.Collections.Generic;
using VELREVEL.Cmd;
using System.IO;
using VELREVEL.Common;

namespace VELREVEL.CmdV6
{
    /// <summary>
    /// 和通用发送接收卡的协议有关。
    /// 本类中的公共常量不可自行修改。
    /// 具体参考《发送接收卡通信协议－通用》的"4.4 发送卡和接收卡数据包解析"部分。
    /// </summary>
    public static class CmdHelperV6
    {
        #region 数据段相关
        /// <summary>
        /// 命令标志的长度，固定是1个字节。
        /// </summary>
        public const int CmdLength = 1;

        /// <summary>
        /// 数据长度标志的长度，固定是2个字节。
        /// </summary>
        public const int LenOfDataLen = 2;

        /// <summary>
        /// 数据校验和标志的长度，固定是2个字节。
        /// </summary>
        public const int LenOfDataCheck = 2;

        /// <summary>
        /// 获取调整系统时间的数据段。
        /// </summary>
        /// <param name="dt">要调整为的时间。</param>
        /// <returns>返回调整系统时间的数据段。该数据段用于构建数据包。</returns>
        public static byte[] GetAdjustTimeData(DateTime dt)
        {
            // Produces a fixed 8-byte segment: century, year within the century, month, day, hour,
            // minute, second and weekday, one byte each. The year is split with /100 and %100
            // because one byte cannot hold a four-digit year.
            byte[] data = new byte[8];
            data[0] = (byte)(dt.Year / 100);
            data[1] = (byte)(dt.Year % 100);
            data[2] = (byte)(dt.Month);
            data[3] = (byte)(dt.Day);
            data[4] = (byte)(dt.Hour);
            data[5] = (byte)(dt.Minute);
            data[6] = (byte)(dt.Second);
            // Casting DayOfWeek gives 0 for Sunday through 6 for Saturday, so that is the weekday
            // numbering placed in the last byte.
            data[7] = (byte)(dt.DayOfWeek);

            return data;
        }

        /// <summary>
        /// 解析基本配置参数。
        /// </summary>
        /// <param name="data">要进行解析的字节流。</param>
        /// <returns>解析后成功后返回的参数信息。</returns>
        public static CardCfgV6 ParseCfg(byte[] data)
        {
            // Reads a fixed 39-byte layout in this order: position number 2, width 2, height 2,
            // color 1, bit count 1, reserved 2, IP 4, port 2, subnet mask 4, gateway 4, center IP
            // 4, center port 2, MAC 6, baud rate 3. The cursor i moves forward after each field,
            // so a shorter array makes the later reads or the MAC copy run past its end.
            int i = 0;
            int fj = BITools.BytesToInt(data, i, LenOfFj, DataType.SmallEnd_LargeFirst);
            i += LenOfFj;

            int width = BITools.BytesToInt(data, i, LenOfWH, DataType.SmallEnd_LargeFirst);
            i += LenOfWH;

            int height = BITools.BytesToInt(data, i, LenOfWH, DataType.SmallEnd_LargeFirst);
            i += LenOfWH;

            ColorType color = (ColorType)data[i++];
            byte bitCout = data[i++];
            // Skips the reserved bytes after the bit count without storing them. They are sized by
            // LenOfReserved1, not by the packet-level LenOfReserved, although both are 2.
            i += LenOfReserved1;

            // The IP starts at offset 10, and the cursor moves a literal 4 bytes past each address
            // read by BtsToIp. The same applies to the mask, gateway and center IP.
            string ip = BITools.BtsToIp(data, i);
            i += 4;
            int port = BITools.BytesToInt(data, i, LenOfPort, DataType.SmallEnd_LargeFirst);
            i += LenOfPort;

            string subnetmask = BITools.BtsToIp(data, i);
            i += 4;
            string gateway = BITools.BtsToIp(data, i);
            i += 4;

            string centerIp = BITools.BtsToIp(data, i);
            i += 4;
            int centerPort = BITools.BytesToInt(data, i, LenOfPort, DataType.SmallEnd_LargeFirst);
            i += LenOfPort;

            // The MAC is copied from offset 30 into a new array, so the returned configuration
            // does not share storage with data.
            byte[] mac = new byte[LenOfMac];
            Buffer.BlockCopy(data, i, mac, 0, LenOfMac);
            i += LenOfMac;

            // The baud rate is the last field, three bytes at offset 36. The cursor is not
            // advanced afterwards because nothing follows it.
            int boudRate = BITools.BytesToInt(data, i, LenOfBaudRate, DataType.SmallEnd_LargeFirst);

            CardCfgV6 cfg = new CardCfgV6
            {
                Fj = fj,
                Width = width,
                Height = height,
                Color = color,
                BitCout = bitCout,
                BaudRate = boudRate,
                Ip = ip,
                Port = port,
                Subnetmask = subnetmask,
                Gateway = gateway,
                CenterIp = centerIp,
                CenterPort = centerPort,
                Mac = mac,
            };

            return cfg;
        }

        /// <summary>
        /// 把扫描卡配置信息对应的协议数据段解析成扫描卡配置信息。
        /// </summary>
        /// <param name="data">协议中待解析的数据段。</param>
        /// <returns>解析后返回扫描卡配置信息。</returns>
        public static CardScanCfgV6 ParseScanCfg(byte[] data)
        {
            // Layout: seven single-byte settings at offsets 0 to 6, a 2-byte scan count at 7 and
            // seven skipped reserved bytes at 9. Then come scan lines at 16, wrap at 17, the table
            // length at 18 and the table from 19. The segment is 19 plus the table length bytes
            // long; for example, a table length of 4 needs 23 bytes.
            int i = 0;

            OE oe = (OE)data[i++];
            DataPolar dp = (DataPolar)data[i++];
            RGBOrder rgbOrder = (RGBOrder)data[i++];
            byte disappear = data[i++];
            byte scanFrequency = data[i++];
            byte decoder138 = data[i++];
            ScanMode mode = (ScanMode)data[i++];
            int lenOfScanNum = 2;
            int lenOfReserve = 7;
            int scanNum = BITools.BytesToInt(data, i, lenOfScanNum, DataType.SmallEnd_LargeFirst);
            // Adding 2 + 7 jumps over the scan count and the reserved block in one step, landing
            // on offset 16.
            i += lenOfScanNum + lenOfReserve;

            byte scanScanLine = data[i++];
            byte wrap = data[i++];
            // The table length is a single byte, so the table holds at most 255 bytes. A length of
            // 0 gives an empty table, and the copy moves nothing.
            byte tableLen = data[i++];
            byte[] table = new byte[tableLen];
            Buffer.BlockCopy(data, i, table, 0, table.Length);

            CardScanCfgV6 cfg = new CardScanCfgV6
            {
                OE = oe,
                DP = dp,
                Order = rgbOrder,
                Blank = disappear,
                ScanFreq = scanFrequency,
                Decoder138 = decoder138,
                Mode = mode,
                ScanNum = scanNum,
                Scans = scanScanLine,
                Wrap = wrap,
                TableLen = tableLen,
                Table = table,
            };
            return cfg;
        }

        /// <summary>
        /// 把扫描卡配置信息对应的协议数据段解析成对应的信息。
        /// </summary>
        /// <param name="data">协议中待解析的数据段。</param>
        /// <param name="order">输出扫描顺序信息。</param>
        /// <param name="oe">输出OE设置信息。</param>
        /// <param name="dp">输出DP设置信息。</param>
        /// <param name="disappear">输出消隐设置信息。</param>
        /// <param name="scanFrequency">输出扫描频率信息。</param>
        /// <param name="decoder138">输出138译码器设置信息。</param>
        /// <param name="mode">输出扫描模式信息。</param>
        /// <param name="scanNum">输出扫描的块数信息。</param>
        /// <param name="scanLine">输出扫描模式下的扫描行数信息。</param>
        /// <param name="wrap">输出换行数信息。</param>
        /// <param name="len">输出扫描码长度信息。</param>
        /// <param name="table">输出扫描码信息。</param>
        public static void FromScanCfg(byte[] data, out OE oe, out DataPolar dp, out RGBOrder order, out int disappear, out int scanFrequency, out int decoder138, out ScanMode mode, out int scanNum, out int scanLine, out int wrap, out int len, out byte[] table)
        {
            // Uses the same offsets as ParseScanCfg but returns the fields through out parameters,
            // widening the one-byte values to int. If the scan layout changes, both methods must
            // be changed together.
            int i = 0;
            oe = (OE)data[i++];
            dp = (DataPolar)data[i++];
            order = (RGBOrder)data[i++];
            disappear = data[i++];
            scanFrequency = data[i++];
            decoder138 = data[i++];
            mode = (ScanMode)data[i++];
            int lenOfScanNum = 2;
            int lenOfReserve = 7;
            scanNum = BITools.BytesToInt(data, i, lenOfScanNum, DataType.SmallEnd_LargeFirst);
            i += lenOfScanNum + lenOfReserve;

            scanLine = data[i++];
            wrap = data[i++];
            len = data[i++];
            byte[] temp = new byte[len];
            Buffer.BlockCopy(data, i, temp, 0, temp.Length);
            table = temp;
        }

        /// <summary>
        /// 解析硬件信息参数。
        /// </summary>
        /// <param name="data">要进行解析的字节流。</param>
        /// <returns>解析后成功后返回的硬件信息。</returns>
        public static CardHardwareInfoV6 ParseHardwareInfo(byte[] data)
        {
            // Reads 19 bytes: a 2-byte agent number at offset 0, 8 bytes at 2 stored as CardNo, 4
            // bytes at 10 stored as Version and 5 bytes at 14 stored as SerialNo. The shared list
            // is cleared before each field, so each array holds only its own bytes.
            int i = 0;
            List<byte> list = new List<byte>();
            list.Add(data[i++]);
            list.Add(data[i++]);
            byte[] agentNo = list.ToArray();

            // These lengths are used by position. The 8-byte block becomes CardNo and the 4-byte
            // block becomes Version, whatever the local names suggest.
            int cardVersionNoLen = 8;
            int cardmodelNoLen = 4;
            int cardVersionSerialNoLen = 5;

            list.Clear();
            for (int j = 0; j < cardVersionNoLen; j++)
            {
                list.Add(data[i++]);
            }
            byte[] cardId = list.ToArray();

            list.Clear();
            for (int j = 0; j < cardmodelNoLen; j++)
            {
                list.Add(data[i++]);
            }
            byte[] version = list.ToArray();

            list.Clear();
            for (int j = 0; j < cardVersionSerialNoLen; j++)
            {
                list.Add(data[i++]);
            }
            byte[] serialNo = list.ToArray();

            CardHardwareInfoV6 info = new CardHardwareInfoV6()
            {
                AgentNo = agentNo,
                CardNo = cardId,
                SerialNo = serialNo,
                Version = version,
            };
            return info;
        }

        /// <summary>
        /// 把ARM卡硬件信息对应的协议数据段解析成对应的信息。
        /// </summary>
        /// <param name="data">协议中硬件信息的数据段。</param>
        /// <param name="agentNo">输出厂商号。</param>
        /// <param name="cardNo">输出卡系统编号。</param>
        /// <param name="verNo">输出系统版本号。</param>
        /// <param name="serialNo">输出卡序列号。</param>
        public static void FromCardVersionData(byte[] data, out byte[] agentNo, out byte[] cardNo, out byte[] verNo, out byte[] serialNo)
        {
            // Uses the same 19-byte layout as ParseHardwareInfo (agent number 2, card number 8,
            // version 4, serial number 5) but returns the fields through out parameters. Keep both
            // readers in step.
            int i = 0;
            List<byte> list = new List<byte>();
            list.Add(data[i++]);
            list.Add(data[i++]);
            agentNo = list.ToArray();

            int cardVersionNoLen = 8;
            int cardmodelNoLen = 4;
            int cardVersionSerialNoLen = 5;

            list.Clear();
            for (int j = 0; j < cardVersionNoLen; j++)
            {
                list.Add(data[i++]);
            }
            cardNo = list.ToArray();

            list.Clear();
            for (int j = 0; j < cardmodelNoLen; j++)
            {
                list.Add(data[i++]);
            }
            verNo = list.ToArray();

            list.Clear();
            for (int j = 0; j < cardVersionSerialNoLen; j++)
            {
                list.Add(data[i++]);
            }
            serialNo = list.ToArray();
        }

        /// <summary>
        /// 获取定时开关机参数的数据段，用于构建数据包。
        /// </summary>
        /// <param name="enable1">定时段1的开关</param>
        /// <param name="enable2">定时段2的开关</param>
        /// <param name="enable3">定时段3的开关</param>
        /// <param name="enable4">定时段4的开关</param>
        /// <param name="on1">定时段1开的时刻</param>
        /// <param name="off1">定时段1关的时刻</param>
        /// <param name="on2">定时段2开的时刻</param>
        /// <param name="off2">定时段2关的时刻</param>
        /// <param name="on3">定时段3开的时刻</param>
        /// <param name="off3">定时段3关的时刻</param>
        /// <param name="on4">定时段4开的时刻</param>
        /// <param name="off4">定时段4关的时刻</param>
        /// <returns>返回定时开关屏信息对应的数据段。该数据段用于构建数据包。</returns>
        public static byte[] GetTimingPowerData(bool enable1, bool enable2, bool enable3, bool enable4,
            DateTime on1, DateTime off1, DateTime on2, DateTime off2,
            DateTime on3, DateTime off3, DateTime on4, DateTime off4)
        {
            // Builds a 17-byte segment: one flag byte, then four groups of on hour, on minute, off
            // hour and off minute. Only the hour and minute of each DateTime are sent. All four
            // groups are written even when disabled, so their offsets never move.
            using (MemoryStream ms = new MemoryStream())
            {
                // Each enabled segment ORs in its bit. For example, enable1 and enable3 give 0x01
                // | 0x04 = 0x05, and nothing enabled leaves 0x00.
                TimingPowerFlag flag = TimingPowerFlag.None;

                if (enable1)
                {
                    flag |= TimingPowerFlag.Seg1;
                }
                if (enable2)
                {
                    flag |= TimingPowerFlag.Seg2;
                }
                if (enable3)
                {
                    flag |= TimingPowerFlag.Seg3;
                }
                if (enable4)
                {
                    flag |= TimingPowerFlag.Seg4;
                }
                // The highest bit is 0x08, so the cast to byte keeps every flag.
                ms.WriteByte((byte)flag);

                ms.WriteByte((byte)on1.Hour);
                ms.WriteByte((byte)on1.Minute);
                ms.WriteByte((byte)off1.Hour);
                ms.WriteByte((byte)off1.Minute);

                ms.WriteByte((byte)on2.Hour);
                ms.WriteByte((byte)on2.Minute);
                ms.WriteByte((byte)off2.Hour);
                ms.WriteByte((byte)off2.Minute);

                ms.WriteByte((byte)on3.Hour);
                ms.WriteByte((byte)on3.Minute);
                ms.WriteByte((byte)off3.Hour);
                ms.WriteByte((byte)off3.Minute);

                ms.WriteByte((byte)on4.Hour);
                ms.WriteByte((byte)on4.Minute);
                ms.WriteByte((byte)off4.Hour);
                ms.WriteByte((byte)off4.Minute);

                // After the writes, Position sits at the end, so the stream is rewound before
                // being read back. Without this, Read would copy nothing and the array would stay
                // zero.
                ms.Seek(0, SeekOrigin.Begin);
                byte[] data = new byte[ms.Length];
                ms.Read(data, 0, (int)ms.Length);

                return data;
            }
        }

        /// <summary>
        /// 解析定时开关屏参数。
        /// </summary>
        /// <param name="data">要进行解析的字节流。</param>
        /// <returns>解析后成功后返回的定时开关屏信息。</returns>
        public static TimingPowerV6 ParseTimingPower(byte[] data)
        {
            // Reads the 17 bytes written by GetTimingPowerData. The raw flag byte goes into
            // Enable, and each hour and minute is stored as its raw byte, without range checks.
            TimingPowerV6 tp = new TimingPowerV6();
            int i = 0;
            tp.Enable = data[i++];
            tp.On1Hour = data[i++];
            tp.On1Minute = data[i++];
            tp.Off1Hour = data[i++];
            tp.Off1Minute = data[i++];
            tp.On2Hour = data[i++];
            tp.On2Minute = data[i++];
            tp.Off2Hour = data[i++];
            tp.Off2Minute = data[i++];
            tp.On3Hour = data[i++];
            tp.On3Minute = data[i++];
            tp.Off3Hour = data[i++];
            tp.Off3Minute = data[i++];
            tp.On4Hour = data[i++];
            tp.On4Minute = data[i++];
            tp.Off4Hour = data[i++];
            tp.Off4Minute = data[i++];
            return tp;
        }

        /// <summary>
        /// 把定时开关屏的信息对应的协议数据段解析成对应的信息。
        /// </summary>
        /// <param name="data">协议中定时开关屏信息的数据段。</param>       
        /// <param name="enable1">定时段1的开关</param>
        /// <param name="enable2">定时段2的开关</param>
        /// <param name="enable3">定时段3的开关</param>
        /// <param name="enable4">定时段4的开关</param>
        /// <param name="on1">定时段1开的时刻</param>
        /// <param name="off1">定时段1关的时刻</param>
        /// <param name="on2">定时段2开的时刻</param>
        /// <param name="off2">定时段2关的时刻</param>
        /// <param name="on3">定时段3开的时刻</param>
        /// <param name="off3">定时段3关的时刻</param>
        /// <param name="on4">定时段4开的时刻</param>
        /// <param name="off4">定时段4关的时刻</param>
        public static void FromTimingPowerData(byte[] data, out bool enable1, out bool enable2, out bool enable3, out bool enable4,
            out DateTime on1, out DateTime off1, out DateTime on2, out DateTime off2,
            out DateTime on3, out DateTime off3, out DateTime on4, out DateTime off4)
        {
            int i = 0;

            // The flag byte is at offset 0. The on/off pairs follow from offset 1, each group
            // being on hour, on minute, off hour and off minute.
            TimingPowerFlag flag = (TimingPowerFlag)data[i++];
            // Only times of day are carried, so every result is anchored to the current local
            // date. Only the hour and minute of the outputs come from data.
            int year = DateTime.Now.Year;
            int month = DateTime.Now.Month;
            int day = DateTime.Now.Day;

            // A segment is enabled when its bit is set; for example, a flag of 0x05 enables
            // segments 1 and 3 and disables 2 and 4.
            enable1 = !((flag & TimingPowerFlag.Seg1) == 0);
            enable2 = !((flag & TimingPowerFlag.Seg2) == 0);
            enable3 = !((flag & TimingPowerFlag.Seg3) == 0);
            enable4 = !((flag & TimingPowerFlag.Seg4) == 0);

            int hour = data[i++];
            int minute = data[i++];
            // The DateTime constructor throws ArgumentOutOfRangeException for an hour above 23 or
            // a minute above 59, so such a byte stops the whole parse.
            on1 = new DateTime(year, month, day, hour, minute, 0);
            hour = data[i++];
            minute = data[i++];
            off1 = new DateTime(year, month, day, hour, minute, 0);

            hour = data[i++];
            minute = data[i++];
            on2 = new DateTime(year, month, day, hour, minute, 0);
            hour = data[i++];
            minute = data[i++];
            off2 = new DateTime(year, month, day, hour, minute, 0);

            hour = data[i++];
            minute = data[i++];
            on3 = new DateTime(year, month, day, hour, minute, 0);
            hour = data[i++];
            minute = data[i++];
            off3 = new DateTime(year, month, day, hour, minute, 0);

            hour = data[i++];
            minute = data[i++];
            on4 = new DateTime(year, month, day, hour, minute, 0);
            hour = data[i++];
            minute = data[i++];
            off4 = new DateTime(year, month, day, hour, minute, 0);
        }

        /// <summary>
        /// 获取定时亮度的参数的数据段，用于构建数据包。
        /// </summary>
        /// <param name="enable1">定时亮度1的开关。</param>
        /// <param name="enable2">定时亮度2的开关。</param>
        /// <param name="enable3">定时亮度3的开关。</param>
        /// <param name="enable4">定时亮度4的开关。</param>
        /// <param name="begin1">定时亮度1开的时刻的设置。</param>
        /// <param name="bright1">定时亮度1对应的亮度值。</param>
        /// <param name="begin2">定时亮度2开的时刻的设置。</param>
        /// <param name="bright2">定时亮度2对应的亮度值。</param>
        /// <param name="begin3">定时亮度3开的时刻的设置。</param>
        /// <param name="bright3">定时亮度3对应的亮度值。</param>
        /// <param name="begin4">定时亮度4开的时刻的设置。</param>
        /// <param name="bright4">定时亮度4对应的亮度值。</param>
        /// <returns>返回定时亮度屏信息对应的数据段。该数据段用于构建数据包。</returns>
        public static byte[] GetTimingBrightData(bool enable1, bool enable2, bool enable3, bool enable4, DateTime begin1, int bright1, DateTime begin2, int bright2, DateTime begin3, int bright3, DateTime begin4, int bright4)
        {
            // Builds a 13-byte segment: one flag byte, then four groups of begin hour, begin
            // minute and brightness. Disabled groups are still written, so the offsets stay fixed.
            using (MemoryStream ms = new MemoryStream())
            {
                // The flag bits work as in GetTimingPowerData; for example, enabling groups 2 and
                // 4 gives 0x02 | 0x08 = 0x0A.
                TimingBrightFlag flag = TimingBrightFlag.None;
                if (enable1)
                {
                    flag |= TimingBrightFlag.Seg1;
                }
                if (enable2)
                {
                    flag |= TimingBrightFlag.Seg2;
                }
                if (enable3)
                {
                    flag |= TimingBrightFlag.Seg3;
                }
                if (enable4)
                {
                    flag |= TimingBrightFlag.Seg4;
                }
                ms.WriteByte((byte)flag);

                ms.WriteByte((byte)begin1.Hour);
                ms.WriteByte((byte)begin1.Minute);
                // The brightness is truncated to one byte, so values above 255 wrap: 256 becomes 0
                // and 300 becomes 44.
                ms.WriteByte((byte)bright1);

                ms.WriteByte((byte)begin2.Hour);
                ms.WriteByte((byte)begin2.Minute);
                ms.WriteByte((byte)bright2);

                ms.WriteByte((byte)begin3.Hour);
                ms.WriteByte((byte)begin3.Minute);
                ms.WriteByte((byte)bright3);

                ms.WriteByte((byte)begin4.Hour);
                ms.WriteByte((byte)begin4.Minute);
                ms.WriteByte((byte)bright4);

                // Rewinds before reading back, for the same reason as in GetTimingPowerData.
                ms.Seek(0, SeekOrigin.Begin);
                byte[] data = new byte[ms.Length];
                ms.Read(data, 0, (int)ms.Length);

                return data;
            }
        }

        /// <summary>
        /// 解析定时亮度屏参数。
        /// </summary>
        /// <param name="data">要进行解析的字节流。</param>
        /// <returns>解析后成功后返回的定时亮度屏信息。</returns>
        public static TimingBrightV6 ParseTimingBright(byte[] data)
        {
            // Reads the 13 bytes written by GetTimingBrightData. The flag is at offset 0, and
            // hour, minute and level for each group start at offsets 1, 4, 7 and 10.
            TimingBrightV6 tb = new TimingBrightV6();
            int i = 0;
            tb.Enable = data[i++];

            tb.Hour1 = data[i++];
            tb.Minute1 = data[i++];
            tb.Level1 = data[i++];

            tb.Hour2 = data[i++];
            tb.Minute2 = data[i++];
            tb.Level2 = data[i++];

            tb.Hour3 = data[i++];
            tb.Minute3 = data[i++];
            tb.Level3 = data[i++];

            tb.Hour4 = data[i++];
            tb.Minute4 = data[i++];
            // The last level is at offset 12. The index is not advanced because nothing follows
            // it.
            tb.Level4 = data[i];

            return tb;
        }

        /// <summary>
        /// 把定时亮度屏的信息对应的协议数据段解析成对应的信息。
        /// </summary>
        /// <param name="data">协议中定时亮度屏信息的数据段。</param>
        /// <param name="enable1">定时亮度1的开关。</param>
        /// <param name="enable2">定时亮度2的开关。</param>
        /// <param name="enable3">定时亮度3的开关。</param>
        /// <param name="enable4">定时亮度4的开关。</param>
        /// <param name="bright1Begin">定时亮度1开的时刻。</param>
        /// <param name="bright1">定时亮度1对应的亮度值。</param>
        /// <param name="bright2Begin">定时亮度2开的时刻。</param>
        /// <param name="bright2">定时亮度2对应的亮度值。</param>
        /// <param name="bright3Begin">定时亮度3开的时刻。</param>
        /// <param name="bright3">定时亮度3对应的亮度值。</param>
        /// <param name="bright4Begin">定时亮度4开的时刻。</param>
        /// <param name="bright4">定时亮度4对应的亮度值。</param>
        public static void FromTimingBrightData(byte[] data, out bool enable1, out bool enable2, out bool enable3, out bool enable4, out DateTime bright1Begin, out int bright1, out DateTime bright2Begin, out int bright2, out DateTime bright3Begin, out int bright3, out DateTime bright4Begin, out int bright4)
        {
            int i = 0;

            // Decodes the same 13 bytes as ParseTimingBright. Each flag bit maps to one brightness
            // group, exactly as the bits map to power segments in FromTimingPowerData.
            TimingBrightFlag flag = (TimingBrightFlag)data[i++];
            enable1 = !((flag & TimingBrightFlag.Seg1) == 0);
            enable2 = !((flag & TimingBrightFlag.Seg2) == 0);
            enable3 = !((flag & TimingBrightFlag.Seg3) == 0);
            enable4 = !((flag & TimingBrightFlag.Seg4) == 0);

            // Start times are anchored to the current local date. A stored hour above 23 or minute
            // above 59 makes the DateTime constructor throw.
            int year = DateTime.Now.Year;
            int month = DateTime.Now.Month;
            int day = DateTime.Now.Day;
            int hour = data[i++];
            int minute = data[i++];
            bright1 = data[i++];
            bright1Begin = new DateTime(year, month, day, hour, minute, 0);

            hour = data[i++];
            minute = data[i++];
            bright2 = data[i++];
            bright2Begin = new DateTime(year, month, day, hour, minute, 0);

            hour = data[i++];
            minute = data[i++];
            bright3 = data[i++];
            bright3Begin = new DateTime(year, month, day, hour, minute, 0);

            hour = data[i++];
            minute = data[i++];
            bright4 = data[i];
            bright4Begin = new DateTime(year, month, day, hour, minute, 0);
        }

        #endregion

        #region 公共方法及常量

        /// <summary> 帧起始标志：AA AA AA AA AA </summary>
        public static readonly byte[] PreHeader = new byte[] { 0xAA, 0xAA, 0xAA, 0xAA, 0xAA };

        /// <summary> 包头： AA 99 55 </summary>
        public static readonly byte[] Header = new byte[] { 0xAA, 0x99, 0x55 };

        /// <summary> 包尾：0A 0D </summary>
        public static readonly byte[] Ender = new byte[] { 0x0A, 0x0D };

        /// <summary> 固定位置编号的长度。 </summary>
        public static readonly int LenOfFj = 2;

        /// <summary> 保留字的长度。 </summary>
        public static readonly int LenOfReserved = 2;

        /// <summary> 数据包序号的长度。 </summary>
        public static readonly int LenOfPackageNum = 3;

        /// <summary> 固件升级包的总数的长度。 </summary>
        public static readonly int LenOfJmPackageCout = 3;

        /// <summary> 远程升级固件包的数量的长度。 </summary>
        public static readonly int LenOfUpdatePackageCount = 3;

        /// <summary> 应答包中的应答状态码对应的字节长度。 </summary>
        public static readonly int LenOfState = 1;

        /// <summary>
        /// 广播时使用的灯屏位置号。
        /// </summary>
        public static readonly int BroadcastFj = 0xFFFF;

        /// <summary>
        /// 灯屏位置号无效时使用的值。比如用于底书开关屏不成功时解析位置编号等等。
        /// </summary>
        public static readonly int InvalidFj = 0x0;

        /// <summary> Width和Height的长度。 </summary>
        private static readonly int LenOfWH = 2;

        /// <summary> 波特率的长度。 </summary>
        private static readonly int LenOfBaudRate = 3;

        /// <summary> Port的长度，没有单位。 </summary>
        private static readonly int LenOfPort = 2;

        /// <summary> Mac的字节长度，没有单位。 </summary>
        private static readonly int LenOfMac = 6;


        #region 配置信息相关
        /// <summary>
        /// 配置信息中颜色位数之后的保留字的长度。
        /// </summary>
        private static readonly int LenOfReserved1 = 2;

        #endregion

        /// <summary>
        /// 获取发送接收卡命令。
        /// </summary>
        /// <param name="fj">灯屏的位置信息。</param>
        /// <param name="cmdData">发送接收卡要发送的数据。数据域中除了数据还包括命令。请参考《灯屏节目播放系统的串行网络控制协议－DTP2000》的"5.1.1 协议帧结构"部分。</param>
        /// <param name="startIndex">数据在cmdData中的开始位置。</param>
        /// <param name="len">数据的长度。</param>
        /// <param name="cmd">命令标志。</param>
        /// <returns>发送接收卡命令。具体见本类的说明。</returns>
        public static byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len, LedCmdFlag cmd)
        {
            // A frame carrying n data bytes is 19 + n bytes long. It holds five 0xAA bytes, the
            // 3-byte header, 2 reserved bytes, the 7 + n byte body from GetCmdBody and the 2-byte
            // trailer. For example, the 8-byte segment from GetAdjustTimeData yields a 27-byte
            // frame.
            using (MemoryStream ms = new MemoryStream())
            {
                //1.构建公共部分，到Header。前5个字节是0xAA。
                ms.Write(PreHeader, 0, PreHeader.Length);
                // The parsers search for this header, not for the prefix, and measure every offset
                // from its first byte. Here it sits at index 5, because 0x99 appears nowhere in
                // the prefix.
                ms.Write(Header, 0, Header.Length);

                // The reserved bytes stay zero. The parsers include them in the checksum range,
                // while GetCmdBody does not. The two sums agree only because these bytes add
                // nothing.
                byte[] filler = new byte[LenOfReserved];
                ms.Write(filler, 0, filler.Length);

                //2.中间部分，从位置编号（fj）到校验和。具体参考《灯屏节目播放系统的串行网络控制协议－DTP2000》的"5.1.1 协议帧结构"部分
                byte[] body = GetCmdBody(fj, cmdData, startIndex, len, cmd);
                // The body already carries its own checksum, so nothing written before or after it
                // affects that value.
                ms.Write(body, 0, body.Length);

                //3.构建尾部。具体参考《灯屏节目播放系统的串行网络控制协议－DTP2000》的"5.1.1 协议帧结构"部分
                ms.Write(Ender, 0, Ender.Length);

                // Rewinds so Read copies the whole frame from its first byte.
                ms.Seek(0, SeekOrigin.Begin);
                byte[] cmdBuffer = new byte[ms.Length];
                ms.Read(cmdBuffer, 0, (int)ms.Length);

                return cmdBuffer;
            }
        }


        /// <summary>
        /// 获取数据的校验和
        /// </summary>
        /// <param name="source">数据源。</param>
        /// <param name="begin">要计算校验和的数据的开始位置。</param>
        /// <param name="length">计算校验和的长度。</param>
        /// <returns>返回计算出来的b校验和。</returns>
        public static int GetDataCheck(byte[] source, int begin, int length)
        {
            // Returns the two's-complement negation of the plain byte sum, so sum plus checksum is
            // zero. For example, bytes 0x01 and 0x02 sum to 3 and give -3, whose low 16 bits are
            // 0xFFFD; an empty range gives 0. The parsers cast both sides to Int16, so a field
            // read as 0xFFFD (65533) and the int -3 both become -3 and compare equal.
            int result = 0;
            for (int i = begin; i < begin + length; i++)
            {
                result += source[i];
            }

            // ~x + 1 equals -x in two's complement, so for any nonzero sum the result is negative
            // as an int.
            result = ~result + 1;
            return result;
        }

        /// <summary>
        /// 获取数据的校验和。
        /// </summary>
        /// <param name="ms">输入的数据。</param>
        /// <param name="begin">数据的校验和的计算时要使用的数据的开始位置（包含该位置）。</param>
        /// <param name="end">数据的校验和的计算时要使用的数据的结束位置（不包含该位置）。</param>
        /// <returns>返回校验和的数值。</returns>
        public static int GetDataCheck(MemoryStream ms, int begin, int end)
        {
            // Saves and restores Position, so the caller's next write continues where it left off.
            // GetCmdBody relies on this to append the checksum.
            long oriPostion = ms.Position;
            ms.Position = begin;

            int check = 0;
            for (int i = 0; i < end - begin; i++)
            {
                // ReadByte returns -1 at the end of the stream. The end argument must therefore
                // not exceed the stream length, or each missing byte lowers the sum by one.
                check += ms.ReadByte();
            }

            // This is the same negation as the array overload, so both give the same value for the
            // same bytes.
            check = ~check + 1;
            ms.Position = oriPostion;
            return check;
        }

        /// <summary>
        /// 获取从位置编号（fj）到校验和的数据区。具体参考《灯屏节目播放系统的串行网络控制协议－DTP2000》的"5.1.1 协议帧结构"部分。
        /// </summary>
        /// <param name="fj">位置编号。</param>
        /// <param name="cmdData">当前命令标志的数据段。</param>
        /// <param name="startIndex">数据在cmdData中的开始位置。</param>
        /// <param name="len">数据的长度。</param>
        /// <param name="cmd">命令标志。</param>
        /// <returns>返回从位置编号（fj）到校验和数据段的数据。这个数据区用于构建数据包。</returns>
        private static byte[] GetCmdBody(int fj, byte[] cmdData, int startIndex, int len, LedCmdFlag cmd)
        {
            // Writes the position number (2 bytes), command (1), data length (2), the data and a
            // 2-byte checksum. The checksum covers everything written before it, from the position
            // number through the data, but not the header or reserved bytes that GenerateCmd puts
            // in front.
            using (MemoryStream ms = new MemoryStream())
            {
                //2.1.7.1	长度部分
                //先把数据内容部分（“数据内容部分”是指从“长度部分”到“保留字”的字节之间的数据）构建好，以便于计算校验和和包体总长度。
                //2.1.7.1.1	数据答复包
                //> fj字段
                byte[] fjBuffer = BITools.IntToBytes(fj, LenOfFj, DataType.SmallEnd_LargeFirst);
                ms.Write(fjBuffer, 0, fjBuffer.Length);
                //> 命令字段
                ms.WriteByte((byte)cmd);
                //> 数据长度
                int dataLen;
                // A null cmdData sends zero data bytes, whatever len says. Otherwise, len bytes
                // starting at startIndex must exist in cmdData.
                if (null == cmdData)
                {
                    dataLen = 0;
                }
                else
                {
                    dataLen = len;
                }
                byte[] dataLenBuffer = BITools.IntToBytes(dataLen, LenOfDataLen, DataType.SmallEnd_LargeFirst);
                ms.Write(dataLenBuffer, 0, dataLenBuffer.Length);
                //> 数据内容部分
                if (null != cmdData)
                {
                    // Only the declared dataLen bytes are copied, so the length field and the
                    // content always agree.
                    ms.Write(cmdData, startIndex, dataLen);
                }
                //> 校验和
                int dataCheck = GetDataCheck(ms, 0, (int)ms.Length);
                // The checksum is summed from offset 0 up to the current length, before this field
                // exists, and written as LenOfDataCheck (2) bytes. Because GetDataCheck restores
                // Position to the end, the field is appended rather than written over data.
                byte[] dataCheckBuffer = BITools.IntToBytes(dataCheck, LenOfDataCheck, DataType.SmallEnd_LargeFirst);
                ms.Write(dataCheckBuffer, 0, dataCheckBuffer.Length);

                return ms.ToArray();
            }
        }

        /// <summary>
        /// 获取从包头到包尾的长度。
        /// </summary>
        /// <param name="dataLen">数据字段的长度。</param>
        /// <returns>返回从包头到包尾的长度。</returns>
        public static int GetLenFromHeaderToEnder(int dataLen)
        {
            // Counts from the first header byte to the first trailer byte: 3 + 2 + 2 + 1 + 2 +
            // dataLen + 2 = 12 + dataLen. A reply with one status byte therefore has its trailer
            // 13 bytes after the header start. The prefix and the trailer itself are not counted.
            return Header.Length //从包头到包尾的长度=包头的长度
                + LenOfReserved //保留字的长度
                + LenOfFj //位置编号的长度
                + CmdHelperV6.CmdLength //命令的长度
                + CmdHelperV6.LenOfDataLen //数据字段长度的长度
                + dataLen //数据字段的内容的长度
                + CmdHelperV6.LenOfDataCheck; //数据字段的校验和的长度
        }

        /// <summary>
        /// 获取命令标志字段的开始位置。
        /// </summary>
        /// <param name="headerIndex">所在的字节流索引开始的位置号。</param>
        /// <returns>命令标志字段的开始位置。</returns>
        public static int GetCmdIndex(int headerIndex)
        {
            // The command byte is at header start + 3 + 2 + 2, that is, header start + 7.
            return headerIndex + Header.Length + LenOfReserved + LenOfFj;
        }

        /// <summary>
        /// 获取数据段开始位置。
        /// </summary>
        /// <param name="headerIndex">所在的字节流索引开始的位置号。</param>
        /// <returns>数据段开始位置的开始位置。</returns>
        public static int GetDataIndex(int headerIndex)
        {
            // The data starts at header start + 10, right after the 2-byte data length field.
            return headerIndex + Header.Length + LenOfReserved + LenOfFj + CmdHelperV6.CmdLength + CmdHelperV6.LenOfDataLen;
        }

        /// <summary>
        /// 获取校验和字段的开始位置。
        /// </summary>
        /// <param name="headerIndex">所在的字节流索引开始的位置号。</param>
        /// <param name="dataLen">数据段的长度。</param>
        /// <returns>校验和字段的开始位置。</returns>
        public static int GetDataCheckIndex(int headerIndex, int dataLen)
        {
            // The checksum field is at header start + 10 + dataLen; for example, with one data
            // byte it is at header start + 11.
            return headerIndex + Header.Length + LenOfReserved + LenOfFj + CmdHelperV6.CmdLength + CmdHelperV6.LenOfDataLen + dataLen;
        }

        /// <summary>
        /// 获取需要被校验和的数据段的长度。
        /// </summary>
        /// <param name="dataLen">数据段的长度。</param>
        /// <returns>需要被校验和的数据段的长度。</returns>
        public static int GetCheckedDataLen(int dataLen)
        {
            // Counts the bytes covered by the checksum, starting just after the header: reserved
            // 2, position number 2, command 1, data length 2 and the data, so 7 + dataLen.
            return LenOfReserved + LenOfFj + CmdHelperV6.CmdLength + CmdHelperV6.LenOfDataLen + dataLen;
        }

        /// <summary>
        /// 从响应对象中获取灯屏位置号。
        /// </summary>
        /// <param name="response">灯屏返回的数据包。</param>
        /// <param name="headerIndex">包头所在的位置。</param>
        /// <returns>灯屏位置号。</returns>
        public static int GetReadFj(byte[] response, int headerIndex)
        {
            // The position number is at header start + 5, just past the header and the reserved
            // bytes.
            return BITools.BytesToInt(response, headerIndex + Header.Length + LenOfReserved, LenOfFj, DataType.SmallEnd_LargeFirst);
        }

        /// <summary>
        /// 获取数据长度定位点的byte[]数组下标,从起始Header点开始计算
        /// </summary>
        /// <param name="headerIndex">包头所在的位置。</param>
        /// <returns>数据长度字段的开始位置。</returns>
        public static int GetDataLengthIndex(int headerIndex)
        {
            // The data length field is at header start + 8, after the command byte. Both parsers
            // read it first, because every later offset and the length check depend on it.
            return headerIndex + Header.Length + LenOfReserved + LenOfFj + CmdHelperV6.CmdLength;
        }

        /// <summary>
        /// 检查分配的灯屏位置号是否有效。
        /// </summary>
        /// <param name="sendFj">发送时分配的灯屏位置号</param>
        /// <param name="readFj">接收时分配的灯屏位置号</param>
        /// <returns>如果灯屏位置编号有效则返回true，否则返回false。</returns>
        public static bool IsReadFjValid(int sendFj, int readFj)
        {
            // A broadcast send (0xFFFF) accepts a reply from any position number. Otherwise the
            // reply must carry exactly the number that was sent.
            return sendFj == BroadcastFj || sendFj == readFj;
        }

        /// <summary>
        /// 解析灯屏返回的应答数据包。
        /// </summary>
        /// <param name="response">灯屏返回的应答数据包。</param>
        /// <returns>返回解析结果。</returns>
        public static LedCmdParseResult ParseReply(int sendFj, byte[] response, LedCmdFlag cmd, out byte[] outData, out int readFj)
        {
            // Checks run in a fixed order, and the first failure decides the result: header and
            // trailer found, header-to-trailer distance, position number, command byte, then the
            // checksum over 7 + dataLen bytes after the header. readFj stays InvalidFj (0) until
            // the length check passes. outData stays null unless every check passes and more than
            // the status byte came back.
            LedCmdParseResult result = LedCmdParseResult.UnknowError;

            outData = null;
            readFj = InvalidFj;

            // The first header in the buffer is used, but the trailer found is the last 0A 0D. The
            // distance check therefore passes only when the frame's own trailer is the last one in
            // the buffer.
            int tmpHeaderIndex = BITools.IndexOf(response, CmdHelperV6.Header, 0);
            int tmpEnderIndex = -1;

            if (-1 != tmpHeaderIndex)
            {
                // The trailer is searched only when a header was found. Otherwise tmpEnderIndex
                // stays -1, and the result is FailedByHeader.
                tmpEnderIndex = BITools.LastIndexOf(response, CmdHelperV6.Ender);
            }

            if (-1 != tmpHeaderIndex
                && -1 != tmpEnderIndex)
            {
                //包头到包尾的字节数是否正确
                int tmpDataLen = BITools.BytesToInt(response, CmdHelperV6.GetDataLengthIndex(tmpHeaderIndex), CmdHelperV6.LenOfDataLen, DataType.SmallEnd_LargeFirst);
                // The declared data length must account exactly for the distance between header
                // and trailer. For example, a declared length of 1 requires the trailer at header
                // start + 13.
                if (tmpEnderIndex - tmpHeaderIndex == CmdHelperV6.GetLenFromHeaderToEnder(tmpDataLen))
                {
                    //灯屏的位置号
                    readFj = CmdHelperV6.GetReadFj(response, tmpHeaderIndex);
                    // readFj is already set here, so callers see the number the reply carried even
                    // when this check fails with FailedByFj.
                    if (CmdHelperV6.IsReadFjValid(sendFj, readFj))
                    {
                        //读取到的命令标志 和发送的命令标志是否匹配
                        if (response[CmdHelperV6.GetCmdIndex(tmpHeaderIndex)] == (byte)cmd)
                        {
                            //数据校验和是否正确
                            if ((Int16)BITools.BytesToInt(response, CmdHelperV6.GetDataCheckIndex(tmpHeaderIndex, tmpDataLen), CmdHelperV6.LenOfDataCheck, DataType.SmallEnd_LargeFirst)
                                == (Int16)CmdHelperV6.GetDataCheck(response, tmpHeaderIndex + CmdHelperV6.Header.Length, CmdHelperV6.GetCheckedDataLen(tmpDataLen)))
                            {
                                int dataIndex = CmdHelperV6.GetDataIndex(tmpHeaderIndex);
                                // The first data byte is the card's own status and is cast
                                // directly to LedCmdParseResult. A packet that passes every check
                                // still returns whatever status the card reported.
                                result = (LedCmdParseResult)response[dataIndex];

                                //当命令成功，但是有附加数据时：如读取硬件信息等操作时，灯屏处理成功，同时返回硬件信息等，则需要获取附加数据。
                                if (tmpDataLen > LenOfState)
                                {
                                    // Bytes after the status byte are returned as extra data; for
                                    // example, a data length of 20 gives 19 bytes in outData.
                                    int outDataLen = tmpDataLen - LenOfState;
                                    outData = new byte[outDataLen];
                                    Buffer.BlockCopy(response, dataIndex + LenOfState, outData, 0, outDataLen);
                                }
                            }
                            else
                            {
                                result = LedCmdParseResult.FailedByCheckSum;
                            }
                        }
                        else
                        {
                            result = LedCmdParseResult.FailedByCmd;
                        }
                    }
                    else
                    {
                        result = LedCmdParseResult.FailedByFj;
                    }

                }
                else
                {
                    result = LedCmdParseResult.FailedByLength;
                }
            }
            else
            {
                result = LedCmdParseResult.FailedByHeader;
            }

            return result;
        }

        /// <summary>
        /// 解析客户端发送的数据包，获取卡号、命令标志及数据等。
        /// </summary>
        /// <param name="cmd">客户端发送的数据包。</param>
        /// <param name="fj">输出灯屏位置号。</param>
        /// <param name="cmdFlag">输出命令标志。</param>
        /// <param name="data">输出数据段。</param>
        /// <returns>返回解析结果。</returns>
        public static LedCmdParseResult ValidateClientData(byte[] cmd, out int fj, out LedCmdFlag cmdFlag, out byte[] data)
        {
            // Applies the header, trailer, length and checksum rules of ParseReply to a client
            // packet. It does not check the position number or the command, and it treats the
            // whole data field as data, with no status byte. On success it returns Success, not a
            // value read from the packet.
            fj = 0;
            cmdFlag = 0;
            data = null;
            LedCmdParseResult result = LedCmdParseResult.UnknowError;

            int tmpHeaderIndex = BITools.IndexOf(cmd, CmdHelperV6.Header, 0);

            // Unlike ParseReply, the trailer is searched even when no header was found. The
            // combined test below still reports FailedByHeader in that case.
            int tmpEnderIndex = BITools.LastIndexOf(cmd, CmdHelperV6.Ender);

            if (-1 != tmpHeaderIndex
                && -1 != tmpEnderIndex)
            {
                //包头到包尾的字节数是否正确
                int tmpDataLen = BITools.BytesToInt(cmd, CmdHelperV6.GetDataLengthIndex(tmpHeaderIndex), CmdHelperV6.LenOfDataLen, DataType.SmallEnd_LargeFirst);
                if (tmpEnderIndex - tmpHeaderIndex == CmdHelperV6.GetLenFromHeaderToEnder(tmpDataLen))
                {
                    //灯屏的位置号
                    fj = CmdHelperV6.GetReadFj(cmd, tmpHeaderIndex);

                    // fj and cmdFlag are filled as soon as the length check passes, so they hold
                    // the packet's values even when the checksum then fails.
                    cmdFlag = (LedCmdFlag)cmd[CmdHelperV6.GetCmdIndex(tmpHeaderIndex)];

                    //数据校验和是否正确
                    if ((Int16)BITools.BytesToInt(cmd, CmdHelperV6.GetDataCheckIndex(tmpHeaderIndex, tmpDataLen), CmdHelperV6.LenOfDataCheck, DataType.SmallEnd_LargeFirst)
                        == (Int16)CmdHelperV6.GetDataCheck(cmd, tmpHeaderIndex + CmdHelperV6.Header.Length, CmdHelperV6.GetCheckedDataLen(tmpDataLen)))
                    {
                        int dataIndex = CmdHelperV6.GetDataIndex(tmpHeaderIndex);

                        int outDataLen = tmpDataLen;
                        // All data bytes are returned. With a data length of 0 the result is still
                        // Success, and data stays null.
                        if (outDataLen > 0)
                        {
                            data = new byte[outDataLen];
                            Buffer.BlockCopy(cmd, dataIndex, data, 0, outDataLen);
                        }

                        result = LedCmdParseResult.Success;
                    }
                    else
                    {
                        result = LedCmdParseResult.FailedByCheckSum;
                    }
                }
                else
                {
                    result = LedCmdParseResult.FailedByLength;
                }
            }
            else
            {
                result = LedCmdParseResult.FailedByHeader;
            }


            return result;
        }

        #endregion

    }

    #region 定时开关屏信息相关

    /// <summary>
    /// 四段定时开关机标志。
    /// </summary>
    [FlagsAttribute]
    public enum TimingPowerFlag : int
    {
        /// <summary>
        /// Each segment owns one bit, 1, 2, 4 or 8, so all four fit in the single flag byte that
        /// GetTimingPowerData writes and FromTimingPowerData tests.
        /// </summary>
        None = 0x00,//无段开启（表示一直关闭）
        Seg1 = 0x01,//第一段开启(如果分钟和小时都为0，则表示始终都是开启状态)
        Seg2 = 0x02,//第二段开启
        Seg3 = 0x04,//第三段开启
        Seg4 = 0x08,//第四段开启
        /// <summary>
        /// The alias names share the Seg values, so setting or testing either name touches the same
        /// bit.
        /// </summary>
        Timing1_Enabled = Seg1, Timing2_Enabled = Seg2, Timing3_Enabled = Seg3, Timing4_Enabled = Seg4
    }

    #endregion

    #region 定时亮度相关

    /// <summary>
    /// 四段定时标志,针对最多四组开启屏时间段和开启屏时间段内的亮度"值"
    /// 从全0到全1线对应的亮度值从低亮度到高亮度。
    /// 该标志是是表示第几个时间段的时间和对应时间段所要开启的亮度值。
    /// 元素按照权重从低到高顺序排列,在软件界面上表现为起始时间：1000/255这样的模式
    /// </summary>
    [FlagsAttribute]
    public enum TimingBrightFlag : int
    {
        //对应4组起始时间和对应这一组设置的亮度值
        None = 0x00,//无段
        /// <summary>
        /// Uses the same one-bit-per-group layout as TimingPowerFlag. GetTimingBrightData and
        /// FromTimingBrightData use these bits for the four brightness groups.
        /// </summary>
        Seg1 = 0x01,//第一段
        Seg2 = 0x02,//第二段
        Seg3 = 0x04,//第三段
        Seg4 = 0x08,//第四段
        /// <summary>
        /// These aliases equal the Seg values, so either spelling selects the same group.
        /// </summary>
        Time1Enable = Seg1, Time2Enable = Seg2, Time3Enable = Seg3, Time4Enable = Seg4
    }

    #endregion
}
