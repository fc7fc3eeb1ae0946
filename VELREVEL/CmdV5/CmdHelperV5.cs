/*
 * Encodes and decodes the byte layouts used to talk to V5 LED control cards: command frames,
 * numbered data packages with a checksum, the card configuration block, power and brightness
 * schedules, clock adjustment data and hardware info. Command classes such as CheckCardCmd and
 * WriteCfgCmd pass their GenerateCmd to the GenerateCmd here and their ParseReply to one of the
 * reply parsers. Those parsers share one rule: a send to broadcast address 255 skips the address
 * or status check. ParseHardwareInfo, FromTimingPowerData, FromTimingBrightData and FromCfg index
 * fixed offsets without checking length, so a short buffer throws. The class is static and holds
 * only readonly lengths and header bytes.
 */
using VELREVEL.Cmd;
using System.IO;
using System.Collections.Generic;
using VELREVEL.Common;
using System;

namespace VELREVEL.CmdV5
{
    /// <summary>
    /// V5命令助手
    /// </summary>
    public static class CmdHelperV5
    {
        /// <summary>
        /// Four-byte prefix that GenerateCmd puts before every command frame except WriteCardCfg.
        /// </summary>
        private static readonly byte[] Header1 = new byte[] { 0x55, 0xaa, 0x99, 0x11 };
        /// <summary>
        /// Prefix GenerateCmd uses only for the WriteCardCfg flag; it differs from Header1 only in
        /// its last byte.
        /// </summary>
        private static readonly byte[] Header2 = new byte[] { 0x55, 0xaa, 0x99, 0x10 };
        /// <summary>
        /// 广播地址
        /// </summary>
        public static readonly int BroadcastFj = 255;
        /// <summary>
        /// 包号的字节长度
        /// </summary>
        private static readonly int LenOfBagNum = 2;
        /// <summary>
        /// 包数据长度的字节长度
        /// </summary>
        private static readonly int LenOfPackageData = 2;

        /// <summary>
        /// 普通卡的配置长度
        /// </summary>
        public static readonly int NormalCfgV5Len = 40;
        /// <summary>
        /// 网络卡的配置长度
        /// </summary>
        public static readonly int NetworkCfgV5Len = 66;
        /// <summary>
        /// 新换网卡的配置长度
        /// </summary>
        public static readonly int NbCfgV5Len = 60;

        /// <summary>
        /// 分析v5的硬件信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static CardHardwareInfoV5 ParseHardwareInfo(byte[] data)
        {
            // Copies five raw fields from offset 0, 2 + 8 + 3 + 5 + 5 = 23 bytes, the same length
            // ReadHardwareInfoCmd requires before it reports Success. Nothing is decoded; each
            // field keeps its bytes as received. Data shorter than 23 bytes makes Buffer.BlockCopy
            // throw ArgumentException, and bytes past 23 are ignored.
            CardHardwareInfoV5 info = new CardHardwareInfoV5();
            int lenOfAgentNo = 2;
            int lenOfCardNo = 8;
            int lenOfVersion = 3;
            int lenOfSerialNo = 5;
            int lenOfHardwareVer = 5;
            int index = 0;

            info.AgentNo = new byte[lenOfAgentNo];
            info.CardNo = new byte[lenOfCardNo];
            info.Version = new byte[lenOfVersion];
            info.SerialNo = new byte[lenOfSerialNo];
            info.HardwareVer = new byte[lenOfHardwareVer];

            // Offsets work out as AgentNo 0-1, CardNo 2-9, Version 10-12, SerialNo 13-17 and
            // HardwareVer 18-22.
            Buffer.BlockCopy(data, index, info.AgentNo, 0, lenOfAgentNo);
            index += lenOfAgentNo;
            Buffer.BlockCopy(data, index, info.CardNo, 0, lenOfCardNo);
            index += lenOfCardNo;
            Buffer.BlockCopy(data, index, info.Version, 0, lenOfVersion);
            index += lenOfVersion;
            Buffer.BlockCopy(data, index, info.SerialNo, 0, lenOfSerialNo);
            index += lenOfSerialNo;
            Buffer.BlockCopy(data, index, info.HardwareVer, 0, lenOfHardwareVer);

            return info;
        }

        /// <summary>
        /// 获取开关机计划的数据
        /// </summary>
        /// <param name="enable1"></param>
        /// <param name="enable2"></param>
        /// <param name="on1"></param>
        /// <param name="off1"></param>
        /// <param name="on2"></param>
        /// <param name="off2"></param>
        /// <returns></returns>
        public static byte[] GetTimingPowerData(bool enable1, bool enable2,
            DateTime on1, DateTime off1, DateTime on2, DateTime off2)
        {
            // Builds a 9-byte schedule: one flag byte, then hour and minute for on1, off1, on2 and
            // off2 in that order, which is the order FromTimingPowerData reads back. Only Hour and
            // Minute are kept; the date and seconds of each DateTime are dropped.
            byte[] data;
            using (MemoryStream stream = new MemoryStream())
            {
                // The flag is the TimingPower bit mask: enable1 sets bit 0 and enable2 bit 1, so
                // both true gives 3, only enable2 gives 2 and neither gives 0, the same value
                // GetTimingPower returns for the same inputs.
                TimingPower flag = TimingPower.None;
                if (enable1)
                {
                    flag = flag | TimingPower.Seg1;
                }
                if (enable2)
                {
                    flag = flag | TimingPower.Seg2;
                }
                stream.WriteByte((byte)flag);
                stream.WriteByte((byte)on1.Hour);
                stream.WriteByte((byte)on1.Minute);
                stream.WriteByte((byte)off1.Hour);
                stream.WriteByte((byte)off1.Minute);
                stream.WriteByte((byte)on2.Hour);
                stream.WriteByte((byte)on2.Minute);
                stream.WriteByte((byte)off2.Hour);
                stream.WriteByte((byte)off2.Minute);
                // Writing leaves the position at the end, so the stream is rewound before its 9
                // bytes are read into the result array.
                stream.Seek(0, SeekOrigin.Begin);
                data = new byte[stream.Length];
                stream.Read(data, 0, (int)stream.Length);
            }

            return data;
        }

        /// <summary>
        /// 分析开关机计划
        /// </summary>
        /// <param name="data"></param>
        /// <param name="enable1"></param>
        /// <param name="enable2"></param>
        /// <param name="on1"></param>
        /// <param name="off1"></param>
        /// <param name="on2"></param>
        /// <param name="off2"></param>
        public static void FromTimingPowerData(byte[] data, out bool enable1, out bool enable2, out DateTime on1, out DateTime off1, out DateTime on2, out DateTime off2)
        {
            // Reads the layout GetTimingPowerData writes; data needs at least 9 bytes or indexing
            // throws IndexOutOfRangeException.
            int index = 0;
            TimingPower flag = (TimingPower)data[index++];
            // The card keeps only hour and minute, so each time is rebuilt on the current local
            // date with seconds set to 0.
            int year = DateTime.Now.Year;
            int month = DateTime.Now.Month;
            int day = DateTime.Now.Day;

            // Bits other than Seg1 and Seg2 are ignored: a flag byte of 7 gives both enabled, 4
            // gives neither.
            enable1 = (flag & TimingPower.Seg1) != 0;
            enable2 = (flag & TimingPower.Seg2) != 0;

            int hour = data[index++];
            int minute = data[index++];
            // An hour above 23 or a minute above 59 in the data makes the DateTime constructor
            // throw ArgumentOutOfRangeException.
            on1 = new DateTime(year, month, day, hour, minute, 0);

            hour = data[index++];
            minute = data[index++];
            off1 = new DateTime(year, month, day, hour, minute, 0);

            hour = data[index++];
            minute = data[index++];
            on2 = new DateTime(year, month, day, hour, minute, 0);

            hour = data[index++];
            minute = data[index++];
            off2 = new DateTime(year, month, day, hour, minute, 0);
        }

        /// <summary>
        /// 定时开关机标志，为了调用方便，选择使用int
        /// </summary>
        /// <param name="powe1Enabled"></param>
        /// <param name="power2Eanbled"></param>
        /// <returns></returns>
        private static int GetTimingPower(bool powe1Enabled, bool power2Eanbled)
        {
            // Returns the Seg1/Seg2 mask as an int in 0..3; GetCfg casts it to the single power
            // flag byte at offset 15.
            TimingPower flag = TimingPower.None;
            if (powe1Enabled)
            {
                flag = flag | TimingPower.Seg1;
            }
            if (power2Eanbled)
            {
                flag = flag | TimingPower.Seg2;
            }
            return (int)flag;
        }

        /// <summary>
        /// 解析定时开关机标志
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="power1Enabled"></param>
        /// <param name="power2Enabled"></param>
        public static void FromTimingPower(TimingPower flag, out bool power1Enabled, out bool power2Enabled)
        {
            // Inverse of GetTimingPower; each output is true when its own bit is set, whatever the
            // other bits hold.
            power1Enabled = (flag & TimingPower.Seg1) != 0;
            power2Enabled = (flag & TimingPower.Seg2) != 0;
        }

        /// <summary>
        /// 获取定时调节亮度的数据
        /// </summary>
        /// <param name="enable">上面定时调亮功能开关</param>
        /// <param name="begin1">段1开始时间</param>
        /// <param name="bright1">段1亮度</param>
        /// <param name="begin2">段2开始时间</param>
        /// <param name="bright2">段2亮度</param>
        /// <returns></returns>
        public static byte[] GetTimingBrightData(bool enable, DateTime begin1, int bright1, DateTime begin2, int bright2)
        {
            // Produces 7 bytes: enable as 1 or 0, then hour, minute and level for segment 1, then
            // the same three for segment 2, matching FromTimingBrightData. Each level takes one
            // byte; in an unchecked context the cast keeps the low eight bits, so 300 would be
            // sent as 44.
            List<byte> data = new List<byte>();
            if (enable)
            {
                data.Add(1);
            }
            else
            {
                data.Add(0);
            }
            data.Add((byte)begin1.Hour);
            data.Add((byte)begin1.Minute);
            data.Add((byte)bright1);
            data.Add((byte)begin2.Hour);
            data.Add((byte)begin2.Minute);
            data.Add((byte)bright2);

            return data.ToArray();
        }

        /// <summary>
        /// 解析定时调亮参数数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="enable"></param>
        /// <param name="bright1Begin"></param>
        /// <param name="bright1"></param>
        /// <param name="bright2Begin"></param>
        /// <param name="bright2"></param>
        public static void FromTimingBrightData(byte[] data, out bool enable, out DateTime bright1Begin, out int bright1, out DateTime bright2Begin, out int bright2)
        {
            int index = 0;
            // Only the exact value 1 reads as enabled; 0 and any other byte, such as 2, read as
            // disabled. data needs at least 7 bytes.
            enable = data[index++] == 1;

            // Times are rebuilt on today's local date with zero seconds; an hour or minute out of
            // range throws ArgumentOutOfRangeException.
            int year = DateTime.Now.Year;
            int month = DateTime.Now.Month;
            int day = DateTime.Now.Day;
            int hour = data[index++];
            int minute = data[index++];
            bright1Begin = new DateTime(year, month, day, hour, minute, 0);
            bright1 = data[index++];

            hour = data[index++];
            minute = data[index++];
            bright2Begin = new DateTime(year, month, day, hour, minute, 0);
            bright2 = data[index++];
        }

        /// <summary>
        /// 解析获取的配置
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static CardCfgV5 ParseCfg(byte[] data)
        {
            CardCfgV5 info = new CardCfgV5();
            bool normalCfgLen = false;
            bool networkCfgLen = false;
            bool nbCfgLen = false;
            // The layout is chosen by length alone. 66 or more bytes is read as the network layout
            // with MAC, 60 to 65 as the layout with the network block but no MAC, and 40 to 59 as
            // the plain layout. For example, a 62-byte array sets CfgLen to 60 and fills the
            // address fields but not Mac. Below 40 bytes no flag is set, CfgLen is left unassigned
            // and the object carries only its defaults.
            if (data.Length >= NetworkCfgV5Len)
            {
                info.CfgLen = NetworkCfgV5Len;
                networkCfgLen = true;
            }
            else if (data.Length >= NbCfgV5Len)
            {
                info.CfgLen = NbCfgV5Len;
                nbCfgLen = true;
            }
            else if (data.Length >= NormalCfgV5Len)
            {
                info.CfgLen = NormalCfgV5Len;
                normalCfgLen = true;
            }
            // Byte 0 is skipped; in replies ReadCfgCmd accepts it is 0x55, the same lead byte
            // GetCfg writes.
            int index = 1;
            if (nbCfgLen || networkCfgLen || normalCfgLen)
            {
                // Field offsets: Fj 1, Width 2-3, Height 4-5, then one byte each from Color at 6
                // through BaudRate at 31, and the 8-byte card number at 32-39, which together make
                // the 40 bytes of NormalCfgV5Len.
                info.Fj = data[index++];
                // Width and height are two bytes each in JV order, the order GetCfg uses to write
                // them.
                info.Width = BITools.BytesToInt(data, index, 2, DataType.JV);
                index += 2;
                info.Height = BITools.BytesToInt(data, index, 2, DataType.JV);
                index += 2;
                info.Color = (ColorType)data[index++];
                info.OE = (OE)data[index++];
                info.ScanNum = data[index++];
                info.Snake = data[index++];
                // DP is read before Mirror, here and in FromCfg, which is also the order GetCfg
                // writes them.
                info.DP = (DataPolar)data[index++];
                info.Mirror = data[index++];
                info.Order = (RGBOrder)data[index++];
                info.Blank = data[index++];
                info.ScanFreq = data[index++];
                // Schedule bytes are stored raw here, not split into flags and DateTime values as
                // FromCfg does.
                info.EnablePower = data[index++];
                info.PowerOn1Hour = data[index++];
                info.PowerOn1Minute = data[index++];
                info.PowerOff1Hour = data[index++];
                info.PowerOff1Minute = data[index++];
                info.PowerOn2Hour = data[index++];
                info.PowerOn2Minute = data[index++];
                info.PowerOff2Hour = data[index++];
                info.PowerOff2Minute = data[index++];
                info.EnableBright = data[index++];
                info.Bright1Hour = data[index++];
                info.Bright1Minute = data[index++];
                info.Brigh1Level = data[index++];
                info.Bright2Hour = data[index++];
                info.Bright2Minute = data[index++];
                info.Brigh2Level = data[index++];
                info.BaudRate = data[index++];
                int cardNoLen = 8;
                // ReadCfgCmd reads these same 8 ASCII bytes at offset 32 to learn how long the
                // full block should be.
                info.CardNo = System.Text.Encoding.ASCII.GetString(data, index, cardNoLen);
                index += cardNoLen;
            }
            // The network block is 20 bytes: IP 4, port 2, mask 4, gateway 4, center IP 4, center
            // port 2. 40 + 20 = 60.
            if (networkCfgLen || nbCfgLen)
            {
                // Offsets: Ip 40-43, Port 44-45, Subnetmask 46-49, Gateway 50-53, CenterIp 54-57,
                // CenterPort 58-59.
                info.Ip = BITools.BtsToIp(data, index);
                index += 4;
                info.Port = BITools.BytesToInt(data, index, 2, DataType.JV);
                index += 2;
                info.Subnetmask = BITools.BtsToIp(data, index);
                index += 4;
                info.Gateway = BITools.BtsToIp(data, index);
                index += 4;
                info.CenterIp = BITools.BtsToIp(data, index);
                index += 4;
                info.CenterPort = BITools.BytesToInt(data, index, 2, DataType.JV);
                index += 2;
                // The MAC is read only for the 66-byte layout, since 60 + 6 = 66 runs past a
                // 60-byte config. For other card kinds Mac stays unset.
                if (networkCfgLen)
                {
                    // The MAC is copied as 6 raw bytes from offsets 60-65.
                    byte[] mac = new byte[6];
                    Buffer.BlockCopy(data, index, mac, 0, mac.Length);
                    info.Mac = mac;
                }
            }
            // One object type serves every layout; CfgLen tells the caller which of the three
            // layouts was read.
            return info;
        }

        /// <summary>
        /// 获取LED配置数据(发送设置配置信息的命令时用到)
        /// </summary>
        /// <param name="fj"></param>
        /// <param name="width"></param>
        /// 长度单位为扫描点
        /// <param name="height"></param>
        /// 长度单位为扫描点
        /// <param name="color"></param>
        /// <param name="oe"></param>
        /// <param name="scan"></param>
        /// <param name="snake"></param>
        /// <param name="mirror"></param>
        /// <param name="dp"></param>
        /// <param name="order"></param>
        /// <param name="disappearTime"></param>
        /// 消影时间单位为ns
        /// <param name="scanFrequency"></param>
        /// 扫描频率单位为KHz
        /// <param name="powe1Enabled"></param>
        /// 根据TimingPower按位处理
        /// <param name="power2Eanbled"></param>
        /// <param name="seg1On"></param>
        /// <param name="seg1Off"></param>
        /// <param name="seg2On"></param>
        /// <param name="seg2Off"></param>
        /// <param name="timingBrightEnabled"></param>
        /// <param name="seg1Start"></param>
        /// <param name="seg1Level"></param>
        /// <param name="seg2Start"></param>
        /// <param name="seg2Level"></param>
        /// <param name="baudRate"></param>
        /// <param name="ip"></param>
        /// 网卡
        /// <param name="port"></param>
        /// 网卡
        /// <param name="subnetMask"></param>
        /// 网卡
        /// <param name="gateway"></param>
        /// 网卡
        /// <param name="centerIp"></param>
        /// 网卡
        /// <param name="centerPort"></param>
        /// 网卡
        /// <param name="mac"></param>
        /// 网卡，0X00-0xff
        /// <returns></returns>
        public static byte[] GetCfg(int fj, int width, int height, ColorType color, OE oe, int scan, int snake, int mirror,
            DataPolar dp, RGBOrder order, int disappearTime, int scanFrequency, bool powe1Enabled, bool power2Eanbled, DateTime seg1On, DateTime seg1Off,
            DateTime seg2On, DateTime seg2Off, bool timingBrightEnabled, DateTime seg1Start, int seg1Level, DateTime seg2Start,
            int seg2Level, int baudRate, string ip, int port, string subnetMask, string gateway, string centerIp, int centerPort, byte[] mac)
        {
            // Builds the configuration block to write: a lead byte, fj, width, height, one byte
            // per display and schedule field, then the network fields and the MAC as given. Up to
            // baudRate the offsets match those ParseCfg and FromCfg read. disappearTime lands at
            // offset 13, which ParseCfg stores as Blank. Every int and enum value is cast to a
            // single byte.
            List<byte> cfg = new List<byte>();
            // 0x55 at byte 0 is the lead byte ReadCfgCmd requires at the start of a configuration
            // reply; ParseCfg and FromCfg skip it by starting at index 1.
            cfg.Add(0x55);
            //fj
            cfg.Add((byte)fj);
            //width
            byte[] widthBytes = BITools.IntToBytes(width, 2, DataType.JV);
            //height
            byte[] heightBytes = BITools.IntToBytes(height, 2, DataType.JV);
            //增加这两项
            cfg.AddRange(widthBytes);
            // Width precedes height, each as two JV-order bytes at offsets 2-3 and 4-5.
            cfg.AddRange(heightBytes);
            //color
            cfg.Add((byte)color);
            //oe
            cfg.Add((byte)oe);
            //scan
            cfg.Add((byte)scan);
            //snake
            cfg.Add((byte)snake);
            //dp
            cfg.Add((byte)dp);
            //mirror
            cfg.Add((byte)mirror);
            //Order
            cfg.Add((byte)order);
            //disappearTime
            cfg.Add((byte)disappearTime);
            //scanFrequency
            cfg.Add((byte)scanFrequency);
            //开关机标志
            cfg.Add((byte)GetTimingPower(powe1Enabled, power2Eanbled));
            //segi1On开关机时间
            cfg.Add((byte)seg1On.Hour);
            // Only Hour and Minute reach the card, one byte each, so the four on and off times
            // fill offsets 16-23.
            cfg.Add((byte)seg1On.Minute);
            //segi1Off开关机时间
            cfg.Add((byte)seg1Off.Hour);
            cfg.Add((byte)seg1Off.Minute);
            //seg2On开关机时间
            cfg.Add((byte)seg2On.Hour);
            cfg.Add((byte)seg2On.Minute);
            //seg2Off开关机时间
            cfg.Add((byte)seg2Off.Hour);
            cfg.Add((byte)seg2Off.Minute);
            // Brightness enable at offset 24 is written as exactly 1 or 0, and FromCfg treats only
            // 1 as enabled.
            if (timingBrightEnabled)
                cfg.Add(1);
            else
                cfg.Add(0);
            //seg1Start计划的开始时间
            cfg.Add((byte)seg1Start.Hour);
            cfg.Add((byte)seg1Start.Minute);
            //seg1Level亮度
            cfg.Add((byte)seg1Level);
            //seg2Start
            cfg.Add((byte)seg2Start.Hour);
            cfg.Add((byte)seg2Start.Minute);
            //seg2Level
            cfg.Add((byte)seg2Level);
            //baudRate
            cfg.Add((byte)baudRate);
            // The network fields follow baudRate directly: ip, port, subnetMask, gateway, centerIp
            // and centerPort. Both ports are two JV-order bytes and the address strings go through
            // BITools.IpToBts.
            cfg.AddRange(BITools.IpToBts(ip));
            byte[] portBytes = BITools.IntToBytes(port, 2, DataType.JV);
            cfg.AddRange(portBytes);
            cfg.AddRange(BITools.IpToBts(subnetMask));
            cfg.AddRange(BITools.IpToBts(gateway));
            cfg.AddRange(BITools.IpToBts(centerIp));
            portBytes = BITools.IntToBytes(centerPort, 2, DataType.JV);
            cfg.AddRange(portBytes);
            // mac is appended as given, with no length check; List.AddRange throws
            // ArgumentNullException on null, so even a caller for a plain card must pass an array.
            cfg.AddRange(mac);
            return cfg.ToArray();
        }

        /// <summary>
        /// 解析获取线配置码
        /// </summary>
        /// <param name="cfg">获取的配置数据，没去除00xaaxbbxcc</param>
        /// <param name="isNetWorkCard"></param>
        /// <param name="fj"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="color"></param>
        /// <param name="oe"></param>
        /// <param name="scan"></param>
        /// <param name="snake"></param>
        /// <param name="mirror"></param>
        /// <param name="dp"></param>
        /// <param name="order"></param>
        /// <param name="disappearTime"></param>
        /// <param name="scanFrequency"></param>
        /// <param name="power1Enabled"></param>
        /// <param name="power2Enabled"></param>
        /// <param name="seg1On"></param>
        /// <param name="seg1Off"></param>
        /// <param name="timingBrightEnabled"></param>
        /// <param name="seg2On"></param>
        /// <param name="seg2Off"></param>
        /// <param name="seg1Start"></param>
        /// <param name="seg1Level"></param>
        /// <param name="seg2Start"></param>
        /// <param name="seg2Level"></param>
        /// <param name="baudRate"></param>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="subnetMask"></param>
        /// <param name="gateway"></param>
        /// <param name="centerIp"></param>
        /// <param name="centerPort"></param>
        /// <param name="mac"></param>
        public static void FromCfg(byte[] cfg, bool isNetWorkCard, out int fj, out int width, out int height, out ColorType color, out OE oe,
            out int scan, out int snake, out int mirror, out DataPolar dp, out RGBOrder order,
            out int disappearTime, out int scanFrequency, out bool power1Enabled, out bool power2Enabled, out DateTime seg1On, out DateTime seg1Off,
            out DateTime seg2On, out DateTime seg2Off, out bool timingBrightEnabled, out DateTime seg1Start, out int seg1Level, out DateTime seg2Start,
            out int seg2Level, out int baudRate, out string ip, out int port, out string subnetMask, out string gateway, out string centerIp,
            out int centerPort, out byte[] mac)
        {
            // Reads the same offsets as ParseCfg but returns each field through out parameters.
            // The power flag goes through FromTimingPower, and each hour/minute pair becomes a
            // DateTime on today's local date. Only isNetWorkCard decides whether the network block
            // is read, not cfg's length. With true, cfg needs at least 66 bytes; with false it
            // needs only 32, because the card number is skipped unread.
            int index = 1;
            fj = cfg[index++];
            width = BITools.BytesToInt(cfg, index, 2, DataType.JV);
            index += 2;
            height = BITools.BytesToInt(cfg, index, 2, DataType.JV);
            index += 2;
            color = (ColorType)cfg[index++];
            oe = (OE)cfg[index++];
            scan = cfg[index++];
            snake = cfg[index++];
            dp = (DataPolar)cfg[index++];
            mirror = cfg[index++];
            order = (RGBOrder)cfg[index++];
            disappearTime = cfg[index++];
            scanFrequency = cfg[index++];
            TimingPower flag = (TimingPower)cfg[index++];
            FromTimingPower(flag, out power1Enabled, out power2Enabled);
            int hour = cfg[index++];
            int minute = cfg[index++];
            // An hour above 23 or a minute above 59 makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            seg1On = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, 0);
            hour = cfg[index++];
            minute = cfg[index++];
            seg1Off = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, 0);
            hour = cfg[index++];
            minute = cfg[index++];
            seg2On = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, 0);
            hour = cfg[index++];
            minute = cfg[index++];
            seg2Off = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, 0);
            // Only 1 counts as enabled, matching the 1 or 0 GetCfg writes.
            timingBrightEnabled = cfg[index++] == 1;
            hour = cfg[index++];
            minute = cfg[index++];
            seg1Start = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, 0);
            seg1Level = cfg[index++];
            hour = cfg[index++];
            minute = cfg[index++];
            seg2Start = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, 0);
            seg2Level = cfg[index++];
            baudRate = cfg[index++];
            int cardNoLen = 8;
            // The 8-byte card number at offsets 32-39 is skipped, not returned, so the network
            // block starts at 40.
            index += cardNoLen;
            if (isNetWorkCard)
            {
                // Same offsets as ParseCfg uses for the network block.
                ip = BITools.BtsToIp(cfg, index);
                index += 4;
                port = BITools.BytesToInt(cfg, index, 2, DataType.JV);
                index += 2;
                subnetMask = BITools.BtsToIp(cfg, index);
                index += 4;
                gateway = BITools.BtsToIp(cfg, index);
                index += 4;
                centerIp = BITools.BtsToIp(cfg, index);
                index += 4;
                centerPort = BITools.BytesToInt(cfg, index, 2, DataType.JV);
                index += 2;
                // The MAC at offsets 60-65 is copied into a new 6-byte array.
                mac = new byte[6];
                Buffer.BlockCopy(cfg, index, mac, 0, mac.Length);
            }
            else
            {
                {
                    // For a card that is not a network card, every address output and mac is null
                    // and both ports are 0, not empty strings or arrays.
                    string noValue = null;
                    ip = noValue;
                    subnetMask = noValue;
                    gateway = noValue;
                    centerIp = noValue;
                    mac = null;
                }
                port = 0;
                centerPort = 0;
            }
        }

        /// <summary>
        /// 获取调节时间间隔的数据
        /// </summary>
        /// <param name="minuteOffset">分钟偏移量</param>
        /// <param name="secondOffset">秒钟偏移量</param>
        /// <returns></returns>
        public static byte[] GetAdjustTimeData(int minuteOffset, int secondOffset)
        {
            // TimeSpan normalises the offsets, so minuteOffset 1 with secondOffset 90 moves the
            // time 2 minutes 30 seconds; negative values move it back. The shift applies to the
            // local DateTime.Now at the moment of the call.
            TimeSpan offset = new TimeSpan(0, minuteOffset, secondOffset);
            DateTime time = DateTime.Now;
            time = time.Add(offset);
            // Eight bytes: second, minute, hour, day, month, the year's last two digits, the
            // century (year / 100), then DayOfWeek, where Sunday is 0. Each is a plain binary
            // value in one byte.
            byte[] data = new byte[8];
            //秒
            data[0] = (byte)time.Second;
            //分
            data[1] = (byte)time.Minute;
            //时
            data[2] = (byte)time.Hour;
            //日
            data[3] = (byte)time.Day;
            //月
            data[4] = (byte)time.Month;
            //年
            data[5] = (byte)(time.Year % 100);
            //世纪
            data[6] = (byte)(time.Year / 100);
            //星期
            data[7] = (byte)time.DayOfWeek;
            return data;
        }

        /// <summary>
        /// 生成要发送的命令
        /// </summary>
        /// <param name="fj"></param>
        /// <param name="cmdData">cardcfg的命令值</param>
        /// <param name="startIndex">cmdData开始的位置</param>
        /// <param name="len">cmdData取的长度</param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public static byte[] GenerateCmd(int fj, byte[] cmdData, int startIndex, int len, LedCmdFlag cmd)
        {
            // The frame is a 4-byte header, fj, the command flag byte, then len bytes of cmdData
            // starting at startIndex. For example, fj 3 with len 0 gives a 6-byte frame and never
            // touches cmdData, which may then be null. A range past the end of cmdData throws
            // IndexOutOfRangeException.
            List<byte> data = new List<byte>();
            // The header depends only on the flag: WriteCardCfg gets Header2, any other flag
            // Header1.
            if (cmd != LedCmdFlag.WriteCardCfg)
            {
                data.AddRange(Header1);
            }
            else
            {
                data.AddRange(Header2);
            }
            // fj is cast to one byte; 255 is the broadcast address that the reply parsers treat
            // specially.
            data.Add((byte)fj);
            data.Add((byte)cmd);
            for (int i = startIndex; i < (startIndex + len); i++)
            {
                data.Add(cmdData[i]);
            }
            return data.ToArray();
        }

        /// <summary>
        /// 生成数据传输命令，其中包括包号，包数据长度和和校验
        /// </summary>
        /// <param name="packageNum">包号</param>
        /// <param name="cmdData"></param>
        /// <param name="startIndex"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static byte[] GeneratePackageCmd(int packageNum, byte[] cmdData, int startIndex, int len)
        {
            // Package layout: the 5-byte handshake, the package number and the data length as 2
            // bytes each in DSZ order, the data slice, then one checksum byte.
            List<byte> data = new List<byte>();
            //数据传输的握手标志
            data.AddRange(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44 });
            //包号
            byte[] bagNumBytes = BITools.IntToBytes(packageNum, LenOfBagNum, DataType.DSZ);

            //包中数据长度
            byte[] packageDataBytes = BITools.IntToBytes(len, LenOfPackageData, DataType.DSZ);
            // The package number comes before the length; ParseBagNumReply reads a number back
            // from the first two reply bytes in the same DSZ order.
            data.AddRange(bagNumBytes);
            data.AddRange(packageDataBytes);
            //包中的数据
            for (int i = startIndex; i < (startIndex + len); i++)
            {
                data.Add(cmdData[i]);
            }
            // The sum covers every byte added so far, handshake included, and wraps modulo 256
            // because it is held in a byte.
            byte sum = 0;
            foreach (byte item in data)
            {
                sum += item;
            }
            //补码
            sum = (byte)(~sum + 1);
            // ~sum + 1 is the two's complement, so all bytes of the package, checksum included,
            // add up to 0 modulo 256. The handshake alone sums to 0xAA; if the other bytes added
            // nothing, the checksum would be 0x56, since 0xAA + 0x56 = 0x100.
            data.Add(sum);
            return data.ToArray();
        }

        /// <summary>
        /// 解析返回字节数组得到卡地址码
        /// </summary>
        /// <param name="sendFj">发出去的卡地址，广播255特殊处理</param>
        /// <param name="response">返回的字节数组</param>
        /// <param name="outData">返回外部的数据内容</param>
        /// <param name="readFj">返回的卡地址</param>
        /// <returns></returns>
        public static LedCmdParseResult ParseFjReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            // Only the first reply byte is used: it becomes readFj and is compared with sendFj.
            // outData is always null. Null or empty replies give DataNotEnough with readFj -1.
            outData = null;
            readFj = -1;
            if (response == null)
            {
                return LedCmdParseResult.DataNotEnough;
            }
            if (response.Length < 1)
            {
                return LedCmdParseResult.DataNotEnough;
            }
            // A broadcast send accepts any address. Otherwise, sending 3 and reading [3] gives
            // Success, while [5] gives FjIncorrect with readFj 5.
            readFj = response[0];
            if (sendFj == BroadcastFj)
            {
                return LedCmdParseResult.Success;
            }
            else if (response[0] == sendFj)
            {
                return LedCmdParseResult.Success;
            }
            else
            {
                return LedCmdParseResult.FjIncorrect;
            }
        }

        /// <summary>
        /// 返回码为6f的命令的解析
        /// </summary>
        /// <param name="sendFj"></param>
        /// <param name="response"></param>
        /// <param name="outData"></param>
        /// <param name="readFj"></param>
        /// <returns></returns>
        public static LedCmdParseResult Parse6fReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            // Here the first byte is a status code, not an address: 0x6f means Success and
            // anything else ErrorOccurCode, yet readFj still receives that byte. For a broadcast
            // send the code is not checked, and any non-empty reply counts as Success.
            outData = null;
            readFj = -1;
            if (response == null)
            {
                return LedCmdParseResult.DataNotEnough;
            }
            if (response.Length < 1)
            {
                return LedCmdParseResult.DataNotEnough;
            }
            readFj = response[0];
            if (sendFj == BroadcastFj)
            {
                return LedCmdParseResult.Success;
            }
            else if (response[0] == 0x6f)
            {
                return LedCmdParseResult.Success;
            }
            else
            {
                return LedCmdParseResult.ErrorOccurCode;
            }
        }

        /// <summary>
        /// 返回码为68的命令的解析
        /// </summary>
        /// <param name="sendFj"></param>
        /// <param name="response"></param>
        /// <param name="outData"></param>
        /// <param name="readFj"></param>
        /// <returns></returns>
        public static LedCmdParseResult Parse68Reply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            // Same rules as Parse6fReply with 0x68 as the success code; WriteCfgCmd and
            // WriteInitCfgCmd use it.
            outData = null;
            readFj = -1;
            if (response == null)
            {
                return LedCmdParseResult.DataNotEnough;
            }
            if (response.Length < 1)
            {
                return LedCmdParseResult.DataNotEnough;
            }
            readFj = response[0];
            if (sendFj == BroadcastFj)
            {
                return LedCmdParseResult.Success;
            }
            else if (response[0] == 0x68)
            {
                return LedCmdParseResult.Success;
            }
            else
            {
                return LedCmdParseResult.ErrorOccurCode;
            }
        }

        /// <summary>
        /// 解析返回字节数组得到卡地址码
        /// </summary>
        public static LedCmdParseResult ParseFj68Reply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            // Expects two bytes: the card address, then a status byte that must be 0x68. The
            // address check is skipped for a broadcast send, but the status byte is still checked.
            // Sending 2: [2, 0x68] gives Success, [2, 0x44] ErrorOccurCode, [7, 0x68] FjIncorrect,
            // and [2] alone DataNotEnough with readFj left at -1.
            outData = null;
            readFj = -1;
            if (response == null)
            {
                return LedCmdParseResult.DataNotEnough;
            }
            if (response.Length < 2)
            {
                return LedCmdParseResult.DataNotEnough;
            }
            readFj = response[0];
            // The empty branches only let a broadcast or matching address fall through to the
            // status check below.
            if (sendFj == BroadcastFj)
            {

            }
            else if (response[0] == sendFj)
            {
            }
            else
            {
                return LedCmdParseResult.FjIncorrect;
            }
            if (response[1] == 0x68)
            {
                return LedCmdParseResult.Success;
            }
            else
            {
                return LedCmdParseResult.ErrorOccurCode;
            }
        }

        /// <summary>
        /// 解析返回字节数组得到发送的包号
        /// </summary>
        /// <param name="sendFj"></param>
        /// <param name="response"></param>
        /// <param name="outData"></param>
        /// <param name="readFj"></param>
        /// <returns></returns>
        public static LedCmdParseResult ParseBagNumReply(int sendFj, byte[] response, out byte[] outData, out int readFj)
        {
            // Expects at least 3 bytes: a 2-byte package number in DSZ order, then a status byte.
            // The status decides the result: 0x68 gives Success, 0x44 ErrorOccurCode, anything
            // else BagNumIncorrect. No address is read from this reply, so readFj stays -1.
            outData = null;
            readFj = -1;
            if (response == null)
            {
                return LedCmdParseResult.DataNotEnough;
            }
            if (response.Length < 3)
            {
                return LedCmdParseResult.DataNotEnough;
            }
            int bagNum = BITools.BytesToInt(response, 0, LenOfBagNum, DataType.DSZ);
            // outData is set before the status is checked, so the caller gets the package number
            // whatever the result.
            outData = BITools.IntToBytes(bagNum, LenOfBagNum, DataType.DSZ);
            switch (response[2])
            {
                case 0x68:
                    return LedCmdParseResult.Success;
                case 0x44:
                    return LedCmdParseResult.ErrorOccurCode;
                default:
                    return LedCmdParseResult.BagNumIncorrect;
            }
        }
    }
}
