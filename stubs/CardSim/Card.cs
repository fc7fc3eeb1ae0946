// Stands in for the LED controller card (a device). It answers the command frames the card
// functions send, V5 (55 AA 99 1x header, 00 11 22 33 44 data packages) and V6 (AA AA AA AA AA
// AA 99 55 ... 0A 0D), builds every reply from the request, keeps what was written for the reads,
// and saves the program data and firmware it receives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace CardSim
{
    public class Card
    {
        private const byte Ok = 0x68;
        private const byte Fail = 0x44;
        private static readonly byte[] V6Header = { 0xAA, 0x99, 0x55 };

        private readonly UdpClient udp;
        private readonly string dataDir;
        private readonly TextWriter log;
        private readonly int cardFj;
        /// <summary>
        /// Values last written, keyed by the write command's code; a read answers with them.
        /// </summary>
        private readonly Dictionary<string, byte[]> stored = new Dictionary<string, byte[]>();
        private string transferName;
        private int transferCount;
        private SortedDictionary<int, byte[]> packages = new SortedDictionary<int, byte[]>();

        public Card(int port, string dataDir, int cardFj, TextWriter log)
        {
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            this.dataDir = dataDir;
            this.cardFj = cardFj;
            this.log = log;
            Directory.CreateDirectory(dataDir);
        }

        public int Port
        {
            get { return ((IPEndPoint)udp.Client.LocalEndPoint).Port; }
        }

        /// <summary>
        /// When set, the card takes frames but answers none (a card that does not reply).
        /// </summary>
        public bool Silent { get; set; }

        /// <summary>
        /// The protocol the card speaks, "V5" or "V6"; null answers both.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// The card's model number (8 ASCII characters), which a V5 card puts into its
        /// configuration and hardware-information replies.
        /// </summary>
        public string CardNo { get; set; }

        /// <summary>
        /// The screen the card was configured for by its installer (size in dots, colour type as
        /// ColorType numbers it: 0 single colour): what its configuration reads answer before any
        /// write.
        /// </summary>
        public int Width { get; set; }
        public int Height { get; set; }
        public int Color { get; set; }

        public void Start()
        {
            var thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            udp.Close();
        }

        private void Run()
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] frame;
                try
                {
                    frame = udp.Receive(ref from);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                byte[] reply;
                lock (stored)
                {
                    reply = Handle(frame);
                }
                if (reply != null && !Silent)
                {
                    udp.Send(reply, reply.Length, from);
                }
            }
        }

        public byte[] Handle(byte[] frame)
        {
            int h = IndexOf(frame, V6Header);
            if (h >= 0 && Version != "V5")
            {
                return HandleV6(frame, h);
            }
            if (Version == "V6")
            {
                Log("ignored a frame of another version ({0} bytes)", frame.Length);
                return null;
            }
            if (frame.Length >= 6 && frame[0] == 0x55 && frame[1] == 0xAA && frame[2] == 0x99)
            {
                return HandleV5(frame);
            }
            if (frame.Length >= 10 && frame[0] == 0x00 && frame[1] == 0x11 && frame[2] == 0x22 && frame[3] == 0x33 && frame[4] == 0x44)
            {
                return HandleV5Package(frame);
            }
            Log("?? unknown frame of {0} bytes", frame.Length);
            return null;
        }

        #region V5
        private byte[] HandleV5(byte[] frame)
        {
            int fj = frame[4];
            int cmd = frame[5];
            var data = Slice(frame, 6, frame.Length - 6);
            byte[] reply;
            switch (cmd)
            {
                case 0x00: // 检查卡
                case 0x03: // 校时
                    if (cmd == 0x03) Keep("time", data);
                    reply = new[] { (byte)fj };
                    break;
                case 0x01: // 节目包数
                case 0x22: // 升级包数
                    BeginTransfer(cmd == 0x01 ? "program_V5.dat" : "firmware_V5.bin", (data[0] << 8) | data[1]);
                    reply = new[] { Ok };
                    break;
                case 0x04: // 读配置
                    reply = ReadV5Cfg(fj);
                    break;
                case 0x05: // 初始配置
                case 0x0C: // 写配置
                    Keep("cfg", data);
                    reply = new[] { Ok };
                    break;
                case 0x0D: // 读硬件信息：2 + 卡号8 + 3 + 5 + 5
                    reply = Get("hardware", new byte[23]);
                    Buffer.BlockCopy(CardNoBytes(), 0, reply, 2, 8);
                    break;
                case 0x13: // 设置MAC
                    Keep("mac", data);
                    reply = new[] { (byte)fj, Ok };
                    break;
                case 0x0F: // 定时开关屏：配置的第15字节起
                case 0x10: // 定时亮度：配置的第24字节起
                    var cfg = (byte[])Get("cfg", V5Cfg()).Clone();
                    int at = cmd == 0x0F ? 15 : 24;
                    if (cfg.Length < at + data.Length) Array.Resize(ref cfg, at + data.Length);
                    Buffer.BlockCopy(data, 0, cfg, at, data.Length);
                    Keep("cfg", cfg);
                    reply = new[] { (byte)fj, Ok };
                    break;
                case 0x28: // 恢复出厂
                    reply = new byte[] { 0x6F };
                    break;
                default: // 开关屏、亮度、定时开关机、定时亮度
                    Keep("v5-" + cmd, data);
                    reply = new[] { (byte)fj, Ok };
                    break;
            }
            Log("V5 fj={0} cmd=0x{1:X2} data={2} -> {3}", fj, cmd, data.Length, BitConverter.ToString(reply));
            return reply;
        }

        /// <summary>
        /// The config last written (0x55, fj, ...) with the card's number at offset 32 before
        /// the network part, and the MAC last set in its last 6 bytes when it is a network
        /// card's 66-byte config.
        /// </summary>
        private byte[] ReadV5Cfg(int fj)
        {
            var written = Get("cfg", V5Cfg());
            var cfg = new byte[Math.Max(written.Length, 32) + 8];
            Buffer.BlockCopy(written, 0, cfg, 0, Math.Min(32, written.Length));
            Buffer.BlockCopy(CardNoBytes(), 0, cfg, 32, 8);
            if (written.Length > 32) Buffer.BlockCopy(written, 32, cfg, 40, written.Length - 32);
            cfg[0] = 0x55;
            cfg[1] = (byte)(fj == 255 ? cardFj : fj);
            byte[] mac;
            if (cfg.Length >= 66 && stored.TryGetValue("mac", out mac))
            {
                Buffer.BlockCopy(mac, 0, cfg, 60, Math.Min(6, mac.Length));
            }
            return cfg;
        }

        /// <summary>
        /// The installed card's config, as long as what the Config dialog writes (0x55 and 57
        /// parameters, GenerateCommand.iniConfig) so that a network card's read comes back whole:
        /// width and height (low byte first) and colour, the rest 0.
        /// </summary>
        private byte[] V5Cfg()
        {
            var cfg = new byte[58];
            cfg[2] = (byte)Width;
            cfg[3] = (byte)(Width >> 8);
            cfg[4] = (byte)Height;
            cfg[5] = (byte)(Height >> 8);
            cfg[6] = (byte)Color;
            return cfg;
        }

        /// <summary>
        /// A V5 program package is run-length packed: 0x66, count, value stands for count times
        /// value (a count of 0 for a whole package of 256); every other byte for itself.
        /// </summary>
        private static byte[] Expand(byte[] packed)
        {
            var data = new List<byte>();
            for (int i = 0; i < packed.Length; i++)
            {
                if (packed[i] == 0x66 && i + 2 < packed.Length)
                {
                    for (int k = 0; k < (packed[i + 1] == 0 ? 256 : packed[i + 1]); k++) data.Add(packed[i + 2]);
                    i += 2;
                }
                else
                {
                    data.Add(packed[i]);
                }
            }
            return data.ToArray();
        }

        private byte[] CardNoBytes()
        {
            return System.Text.Encoding.ASCII.GetBytes((CardNo ?? "").PadRight(8).Substring(0, 8));
        }

        private byte[] HandleV5Package(byte[] frame)
        {
            int num = (frame[5] << 8) | frame[6];
            int len = (frame[7] << 8) | frame[8];
            byte sum = 0;
            for (int i = 0; i < frame.Length; i++)
            {
                sum += frame[i];
            }
            bool ok = frame.Length == 10 + len && sum == 0;
            if (ok)
            {
                var data = Slice(frame, 9, len);
                AddPackage(num, transferName == "program_V5.dat" ? Expand(data) : data);
            }
            var reply = new[] { (byte)(num >> 8), (byte)num, ok ? Ok : Fail };
            Log("V5 package {0}/{1} len={2} -> {3}", num, transferCount, len, BitConverter.ToString(reply));
            return reply;
        }
        #endregion

        #region V6
        private byte[] HandleV6(byte[] frame, int h)
        {
            int i = h + 3 + 2;
            int fj = (frame[i] << 8) | frame[i + 1];
            int cmd = frame[i + 2];
            int len = (frame[i + 3] << 8) | frame[i + 4];
            if (frame.Length < i + 5 + len + 4)
            {
                Log("V6 short frame of {0} bytes", frame.Length);
                return null;
            }
            var data = Slice(frame, i + 5, len);
            int sum = 0;
            for (int k = h + 3; k < i + 5 + len; k++)
            {
                sum += frame[k];
            }
            int check = (frame[i + 5 + len] << 8) | frame[i + 6 + len];
            var extra = new byte[0];
            byte state = Ok;
            if (((-sum) & 0xFFFF) != check)
            {
                state = 0x6D; // 数据校验和错误
            }
            else
            {
                switch (cmd)
                {
                    case 0x01: // 节目包数：压缩标志1字节 + 包数3字节
                    case 0x22: // 升级包数3字节
                        int c = cmd == 0x01 ? 1 : 0;
                        BeginTransfer(cmd == 0x01 ? "program_V6.dat" : "firmware_V6.bin", data[c] | (data[c + 1] << 8) | (data[c + 2] << 16));
                        break;
                    case 0x02: // 节目数据包
                    case 0x23: // 升级数据包：包号3字节 + 长度2字节 + 数据
                        int num = data[0] | (data[1] << 8) | (data[2] << 16);
                        int plen = data[3] | (data[4] << 8);
                        AddPackage(num, Slice(data, 5, plen));
                        extra = Slice(data, 0, 3);
                        break;
                    case 0x04: extra = Get("v6-5", Get("v6-6", V6Cfg())); break;        // 读基本配置
                    case 0x06: Keep("v6-5", null); Keep("v6-6", data); break;           // 在线配置
                    case 0x05: Keep("v6-6", null); Keep("v6-5", data); break;           // 初始配置
                    case 0x0D: extra = Get("v6-12", V6Hardware()); break;               // 读硬件信息
                    case 0x11: extra = Get("v6-3", new byte[0]); break;                 // 读时间
                    case 0x15: extra = Get("v6-19", new byte[0]); break;                // 读屏幕参数
                    case 0x1A: extra = Get("v6-15", new byte[0]); break;                // 读定时开关机
                    case 0x1B: extra = Get("v6-16", new byte[0]); break;                // 读定时亮度
                    case 0x1F:                                                          // 查询/读取wifi用户名密码
                    case 0x20: extra = Get("v6-30", new byte[8]); break;                // 未设置时为空的8字节（BITools.GetWifiData）
                    default: Keep("v6-" + cmd, data); break;                            // 写入类命令
                }
            }
            var reply = V6Frame(fj == 0xFFFF ? cardFj : fj, cmd, state, extra);
            Log("V6 fj={0} cmd=0x{1:X2} data={2} -> state 0x{3:X2}, {4} bytes back", fj, cmd, len, state, extra.Length);
            return reply;
        }

        /// <summary>
        /// A fresh card's settings block: the 39 bytes CmdHelperV6.ParseCfg reads (fj 0-1, then
        /// size, colour, network and baud rate), with the card's FJ, the installed size (high byte
        /// first) and colour, and the rest 0.
        /// </summary>
        private byte[] V6Cfg()
        {
            var cfg = new byte[39];
            cfg[0] = (byte)(cardFj >> 8);
            cfg[1] = (byte)cardFj;
            cfg[2] = (byte)(Width >> 8);
            cfg[3] = (byte)Width;
            cfg[4] = (byte)(Height >> 8);
            cfg[5] = (byte)Height;
            cfg[6] = (byte)Color;
            return cfg;
        }

        /// <summary>
        /// The 19 bytes CmdHelperV6.ParseHardwareInfo reads: agent 2, the card number 8, version
        /// 4, serial 5.
        /// </summary>
        private byte[] V6Hardware()
        {
            var info = new byte[19];
            Buffer.BlockCopy(CardNoBytes(), 0, info, 2, 8);
            return info;
        }

        private static byte[] V6Frame(int fj, int cmd, byte state, byte[] extra)
        {
            var body = new List<byte> { 0, 0, (byte)(fj >> 8), (byte)fj, (byte)cmd };
            int len = 1 + extra.Length;
            body.Add((byte)(len >> 8));
            body.Add((byte)len);
            body.Add(state);
            body.AddRange(extra);
            int sum = 0;
            foreach (var b in body)
            {
                sum += b;
            }
            int check = -sum;
            var frame = new List<byte> { 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0x99, 0x55 };
            frame.AddRange(body);
            frame.Add((byte)(check >> 8));
            frame.Add((byte)check);
            frame.Add(0x0A);
            frame.Add(0x0D);
            return frame.ToArray();
        }
        #endregion

        #region 数据传输
        private void BeginTransfer(string name, int count)
        {
            transferName = name;
            transferCount = count;
            packages = new SortedDictionary<int, byte[]>();
        }

        /// <summary>
        /// Once every package of the announced count has arrived, they are written in order to
        /// one file in the data folder.
        /// </summary>
        private void AddPackage(int num, byte[] data)
        {
            packages[num] = data;
            if (transferName != null && packages.Count == transferCount)
            {
                var path = Path.Combine(dataDir, transferName);
                using (var fs = File.Create(path))
                {
                    foreach (var p in packages.Values)
                    {
                        fs.Write(p, 0, p.Length);
                    }
                }
                Log("saved {0} packages to {1}", transferCount, path);
                transferName = null;
            }
        }
        #endregion

        private void Keep(string key, byte[] data)
        {
            if (data == null)
            {
                stored.Remove(key);
            }
            else
            {
                stored[key] = data;
            }
        }

        private byte[] Get(string key, byte[] fallback)
        {
            byte[] value;
            return stored.TryGetValue(key, out value) ? value : fallback;
        }

        private static byte[] Slice(byte[] source, int index, int count)
        {
            count = Math.Max(0, Math.Min(count, source.Length - index));
            var result = new byte[count];
            Buffer.BlockCopy(source, index, result, 0, count);
            return result;
        }

        private static int IndexOf(byte[] source, byte[] key)
        {
            for (int i = 0; i + key.Length <= source.Length; i++)
            {
                int k = 0;
                while (k < key.Length && source[i + k] == key[k])
                {
                    k++;
                }
                if (k == key.Length)
                {
                    return i;
                }
            }
            return -1;
        }

        private void Log(string format, params object[] args)
        {
            if (log != null)
            {
                lock (log)
                {
                    log.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + string.Format(format, args));
                }
            }
        }
    }
}
