/*
 * Builds the byte frames sent to an LED controller card. Most frames open with 85, 170, 153, then
 * a 16 or 17, a card address and a command code, followed by any parameters. Short frames are
 * returned as literal arrays. Longer ones append each value as a char to a string and copy each
 * char's low 8 bits into the result. The data property holds one buffer that send2Card,
 * updataCard, writeCardInfo and both sendBag methods read, so it must be assigned before any of
 * them runs; the packet count in the send2Card and updataCard frames is the number of whole
 * 256-byte packets that the sendBag methods cut from it, n counting from 1.
 */
using System;

namespace Melrivex.Led.Communication
{
    /// <summary>
    /// The only state is the data buffer, so each frame method builds a new array on every call and
    /// a frame can be rebuilt by calling the method again.
    /// </summary>
    class GenerateCommand : IGenerateCommand
    {
        /// <summary>
        /// Serves both as the packet size and as the divisor that splits a 16-bit value into a low
        /// byte (value % 256) and a high byte (value / 256).
        /// </summary>
        private const int bagSize = 256;

        private byte[] _data;
        /// <summary>
        /// The getter and setter hand over the same array reference, so changes the caller makes to
        /// the array after assigning it show up in later frames.
        /// </summary>
        public byte[] data
        {
            get { return _data; }
            set { _data = value; }
        }
        #region IGenerateCommand 成员

        /// <summary>
        /// Six-byte frame with command code 17 and no parameters; fj goes into byte 4 and keeps
        /// only its low 8 bits, so an address of 258 becomes 2.
        /// </summary>
        public byte[] checkCard(int fj)
        {
            byte[] conByte = new byte[6] { 85, 170, 153, 17, 0, 0 };
            conByte[4] = (byte)fj;
            return conByte;
        }

        /// <summary>
        /// Same six-byte layout as checkCard, but with 16 in byte 3 and command code 4.
        /// </summary>
        public byte[] readCardConfig(int fj)
        {
            byte[] conByte = new byte[6] { 85, 170, 153, 16, 0, 4 };
            conByte[4] = (byte)fj;
            return conByte;
        }

        /// <summary>
        /// Copies a 6-byte header with code 19 and then every byte of mac after it, so the frame
        /// length is 6 plus mac.Length; the length of mac is not checked here.
        /// </summary>
        public byte[] SetMac(int fj, byte[] mac)
        {
            byte[] header = new byte[6] { 85, 170, 153, 17, 0, 19 };
            header[4] = (byte)fj;
            byte[] FullCmd = new byte[header.Length + mac.Length];
            Buffer.BlockCopy(header, 0, FullCmd, 0, header.Length);
            Buffer.BlockCopy(mac, 0, FullCmd, header.Length, mac.Length);
            return FullCmd;
        }

        /// <summary>
        /// 构造初始化的指令
        /// </summary>
        public byte[] iniConfig(LEDTypes.S_Screen param)
        {
            // Produces a 64-byte frame: the 7-byte head 85, 170, 153, 17, 255, 5, 85 with the
            // address fixed at 255, then 57 parameter bytes. Each parameter takes one byte after
            // the string-to-byte copy, so values above 255 lose their upper bits, and
            // Convert.ToChar throws OverflowException for a negative int.
            string conStr = "";
            //拼接字符串，固定不变
            conStr = conStr + Convert.ToChar(85);
            conStr = conStr + Convert.ToChar(170);
            conStr = conStr + Convert.ToChar(153);
            conStr = conStr + Convert.ToChar(17);
            conStr = conStr + Convert.ToChar(255);
            conStr = conStr + Convert.ToChar(5);
            conStr = conStr + Convert.ToChar(85);
            //拼接需要设置的参数
            conStr = conStr + Convert.ToChar(param.extensionNum);
            // Width goes low byte first: a width of 320 is sent as 64 then 1. Height and both port
            // numbers use the same order.
            conStr = conStr + Convert.ToChar(param.width % bagSize);
            conStr = conStr + Convert.ToChar(param.width / bagSize);
            conStr = conStr + Convert.ToChar(param.height % bagSize);
            conStr = conStr + Convert.ToChar(param.height / bagSize);
            conStr = conStr + Convert.ToChar(param.colorType);
            conStr = conStr + Convert.ToChar(param.oe);
            conStr = conStr + Convert.ToChar(param.scanType);
            conStr = conStr + Convert.ToChar(param.snakeType);
            conStr = conStr + Convert.ToChar(param.dataPolar);
            conStr = conStr + Convert.ToChar(param.dataMirror);
            conStr = conStr + Convert.ToChar(param.rgbOrder);
            conStr = conStr + Convert.ToChar(param.blankTime);
            conStr = conStr + Convert.ToChar(param.scanFrequency);
            conStr = conStr + Convert.ToChar(param.timerSwitchEnable);
            // Switch times are written hour then minute, in the order first-segment on,
            // first-segment off, second-segment on, second-segment off.
            conStr = conStr + Convert.ToChar(param.seg1OnTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg1OnTime.Minute);
            conStr = conStr + Convert.ToChar(param.seg1OffTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg1OffTime.Minute);
            conStr = conStr + Convert.ToChar(param.seg2OnTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg2OnTime.Minute);
            conStr = conStr + Convert.ToChar(param.seg2OffTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg2OffTime.Minute);
            conStr = conStr + Convert.ToChar(param.autoBrightnessControlEnable);
            // Each brightness segment is written as start hour, start minute, then level.
            conStr = conStr + Convert.ToChar(param.seg1BrightStartTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg1BrightStartTime.Minute);
            conStr = conStr + Convert.ToChar(param.seg1BrightStartLv);
            conStr = conStr + Convert.ToChar(param.seg2BrightStartTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg2BrightStartTime.Minute);
            conStr = conStr + Convert.ToChar(param.seg2BrightStartLv);
            conStr = conStr + Convert.ToChar(param.baudRate);
            // The ip, subnet mask, gateway and center ip arrays each supply exactly indexes 0 to
            // 3, and mac supplies indexes 0 to 5; a shorter array throws IndexOutOfRangeException
            // and extra elements are ignored.
            conStr = conStr + Convert.ToChar(param.ip[0]);
            conStr = conStr + Convert.ToChar(param.ip[1]);
            conStr = conStr + Convert.ToChar(param.ip[2]);
            conStr = conStr + Convert.ToChar(param.ip[3]);
            // Example: port 5005 is sent as 141 (5005 % 256) then 19 (5005 / 256).
            conStr = conStr + Convert.ToChar(param.portNum % bagSize);
            conStr = conStr + Convert.ToChar(param.portNum / bagSize);
            conStr = conStr + Convert.ToChar(param.subnetMask[0]);
            conStr = conStr + Convert.ToChar(param.subnetMask[1]);
            conStr = conStr + Convert.ToChar(param.subnetMask[2]);
            conStr = conStr + Convert.ToChar(param.subnetMask[3]);
            conStr = conStr + Convert.ToChar(param.gateway[0]);
            conStr = conStr + Convert.ToChar(param.gateway[1]);
            conStr = conStr + Convert.ToChar(param.gateway[2]);
            conStr = conStr + Convert.ToChar(param.gateway[3]);
            conStr = conStr + Convert.ToChar(param.centerIp[0]);
            conStr = conStr + Convert.ToChar(param.centerIp[1]);
            conStr = conStr + Convert.ToChar(param.centerIp[2]);
            conStr = conStr + Convert.ToChar(param.centerIp[3]);
            conStr = conStr + Convert.ToChar(param.centerPortNum % bagSize);
            conStr = conStr + Convert.ToChar(param.centerPortNum / bagSize);
            conStr = conStr + Convert.ToChar(param.mac[0]);
            conStr = conStr + Convert.ToChar(param.mac[1]);
            conStr = conStr + Convert.ToChar(param.mac[2]);
            conStr = conStr + Convert.ToChar(param.mac[3]);
            conStr = conStr + Convert.ToChar(param.mac[4]);
            conStr = conStr + Convert.ToChar(param.mac[5]);
            //实例化byte[]，返回
            byte[] conByte = new byte[conStr.Length];
            for (int i = 0; i < conStr.Length; i++)
            {
                conByte[i] = (byte)conStr[i];
            }
            return conByte;
        }

        /// <summary>
        /// 构造联网参数设置指令
        /// </summary>
        public byte[] onLineConfig(LEDTypes.S_Screen param)
        {
            // Same 64-byte layout and parameter order as iniConfig, except that byte 3 is 16 and
            // byte 4 carries param.extensionNum instead of 255, so that number appears both as the
            // address and as the first parameter byte.
            string conStr = "";
            //拼接字符串，固定不变
            conStr = conStr + Convert.ToChar(85);
            conStr = conStr + Convert.ToChar(170);
            conStr = conStr + Convert.ToChar(153);
            conStr = conStr + Convert.ToChar(16);
            conStr = conStr + Convert.ToChar(param.extensionNum);
            conStr = conStr + Convert.ToChar(5);
            conStr = conStr + Convert.ToChar(85);
            //拼接需要设置的参数
            conStr = conStr + Convert.ToChar(param.extensionNum);
            conStr = conStr + Convert.ToChar(param.width % bagSize);
            conStr = conStr + Convert.ToChar(param.width / bagSize);
            conStr = conStr + Convert.ToChar(param.height % bagSize);
            conStr = conStr + Convert.ToChar(param.height / bagSize);
            conStr = conStr + Convert.ToChar(param.colorType);
            conStr = conStr + Convert.ToChar(param.oe);
            conStr = conStr + Convert.ToChar(param.scanType);
            conStr = conStr + Convert.ToChar(param.snakeType);
            conStr = conStr + Convert.ToChar(param.dataPolar);
            conStr = conStr + Convert.ToChar(param.dataMirror);
            conStr = conStr + Convert.ToChar(param.rgbOrder);
            conStr = conStr + Convert.ToChar(param.blankTime);
            conStr = conStr + Convert.ToChar(param.scanFrequency);
            conStr = conStr + Convert.ToChar(param.timerSwitchEnable);
            conStr = conStr + Convert.ToChar(param.seg1OnTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg1OnTime.Minute);
            conStr = conStr + Convert.ToChar(param.seg1OffTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg1OffTime.Minute);
            conStr = conStr + Convert.ToChar(param.seg2OnTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg2OnTime.Minute);
            conStr = conStr + Convert.ToChar(param.seg2OffTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg2OffTime.Minute);
            conStr = conStr + Convert.ToChar(param.autoBrightnessControlEnable);
            conStr = conStr + Convert.ToChar(param.seg1BrightStartTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg1BrightStartTime.Minute);
            conStr = conStr + Convert.ToChar(param.seg1BrightStartLv);
            conStr = conStr + Convert.ToChar(param.seg2BrightStartTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg2BrightStartTime.Minute);
            conStr = conStr + Convert.ToChar(param.seg2BrightStartLv);
            conStr = conStr + Convert.ToChar(param.baudRate);
            conStr = conStr + Convert.ToChar(param.ip[0]);
            conStr = conStr + Convert.ToChar(param.ip[1]);
            conStr = conStr + Convert.ToChar(param.ip[2]);
            conStr = conStr + Convert.ToChar(param.ip[3]);
            conStr = conStr + Convert.ToChar(param.portNum % bagSize);
            conStr = conStr + Convert.ToChar(param.portNum / bagSize);
            conStr = conStr + Convert.ToChar(param.subnetMask[0]);
            conStr = conStr + Convert.ToChar(param.subnetMask[1]);
            conStr = conStr + Convert.ToChar(param.subnetMask[2]);
            conStr = conStr + Convert.ToChar(param.subnetMask[3]);
            conStr = conStr + Convert.ToChar(param.gateway[0]);
            conStr = conStr + Convert.ToChar(param.gateway[1]);
            conStr = conStr + Convert.ToChar(param.gateway[2]);
            conStr = conStr + Convert.ToChar(param.gateway[3]);
            conStr = conStr + Convert.ToChar(param.centerIp[0]);
            conStr = conStr + Convert.ToChar(param.centerIp[1]);
            conStr = conStr + Convert.ToChar(param.centerIp[2]);
            conStr = conStr + Convert.ToChar(param.centerIp[3]);
            conStr = conStr + Convert.ToChar(param.centerPortNum % bagSize);
            conStr = conStr + Convert.ToChar(param.centerPortNum / bagSize);
            conStr = conStr + Convert.ToChar(param.mac[0]);
            conStr = conStr + Convert.ToChar(param.mac[1]);
            conStr = conStr + Convert.ToChar(param.mac[2]);
            conStr = conStr + Convert.ToChar(param.mac[3]);
            conStr = conStr + Convert.ToChar(param.mac[4]);
            conStr = conStr + Convert.ToChar(param.mac[5]);
            //实例化byte[]，返回
            byte[] conByte = new byte[conStr.Length];
            for (int i = 0; i < conStr.Length; i++)
            {
                conByte[i] = (byte)conStr[i];
            }
            return conByte;
        }

        /// <summary>
        /// 开始发数据的指令
        /// </summary>
        public byte[] send2Card(int fj)
        {
            // Eight-byte frame with command code 1, whose last two bytes give the packet count of
            // data; data must be set first, or reading its length throws NullReferenceException.
            string conStr = "";
            //拼接字符串，固定不变
            conStr = conStr + Convert.ToChar(85);
            conStr = conStr + Convert.ToChar(170);
            conStr = conStr + Convert.ToChar(153);
            conStr = conStr + Convert.ToChar(17);
            conStr = conStr + Convert.ToChar(fj);
            conStr = conStr + Convert.ToChar(1);
            //拼接需要设置的参数
            conStr = conStr + Convert.ToChar(_data.Length / 65536);
            conStr = conStr + Convert.ToChar(_data.Length / bagSize);
            //实例化byte[]，返回
            byte[] conByte = new byte[conStr.Length];
            for (int i = 0; i < conStr.Length; i++)
            {
                conByte[i] = (byte)conStr[i];
            }
            return conByte;
        }

        /// <summary>
        /// 校准系统时间
        /// </summary>
        public byte[] adjustTime(int fj)
        {
            // Reads the local time once, so every field below comes from the same instant.
            DateTime nowDT = DateTime.Now;

            string conStr = "";
            //拼接字符串，固定不变
            conStr = conStr + Convert.ToChar(85);
            conStr = conStr + Convert.ToChar(170);
            conStr = conStr + Convert.ToChar(153);
            conStr = conStr + Convert.ToChar(17);
            conStr = conStr + Convert.ToChar(fj);
            conStr = conStr + Convert.ToChar(3);
            //拼接需要设置的参数
            conStr = conStr + Convert.ToChar(nowDT.Second);
            conStr = conStr + Convert.ToChar(nowDT.Minute);
            conStr = conStr + Convert.ToChar(nowDT.Hour);
            conStr = conStr + Convert.ToChar(nowDT.Day);
            conStr = conStr + Convert.ToChar(nowDT.Month);
            conStr = conStr + Convert.ToChar(nowDT.Year % 100);
            conStr = conStr + Convert.ToChar(nowDT.Year / 100);
            conStr = conStr + Convert.ToChar(nowDT.DayOfWeek);
            //实例化byte[]，返回
            byte[] conByte = new byte[conStr.Length];
            for (int i = 0; i < conStr.Length; i++)
            {
                conByte[i] = (byte)conStr[i];
            }
            return conByte;
        }

        /// <summary>
        /// 打开屏幕
        /// </summary>
        public byte[] openScreen(int fj)
        {
            // Six-byte frame with command code 8 and no parameters.
            string conStr = "";
            //拼接字符串，固定不变
            conStr = conStr + Convert.ToChar(85);
            conStr = conStr + Convert.ToChar(170);
            conStr = conStr + Convert.ToChar(153);
            conStr = conStr + Convert.ToChar(17);
            conStr = conStr + Convert.ToChar(fj);
            conStr = conStr + Convert.ToChar(8);
            //实例化byte[]，返回
            byte[] conByte = new byte[conStr.Length];
            for (int i = 0; i < conStr.Length; i++)
            {
                conByte[i] = (byte)conStr[i];
            }
            return conByte;
        }

        /// <summary>
        /// 关闭屏幕
        /// </summary>
        public byte[] closeScreen(int fj)
        {
            // Command code 7; otherwise the same as openScreen.
            string conStr = "";
            //拼接字符串，固定不变
            conStr = conStr + Convert.ToChar(85);
            conStr = conStr + Convert.ToChar(170);
            conStr = conStr + Convert.ToChar(153);
            conStr = conStr + Convert.ToChar(17);
            conStr = conStr + Convert.ToChar(fj);
            conStr = conStr + Convert.ToChar(7);
            //实例化byte[]，返回
            byte[] conByte = new byte[conStr.Length];
            for (int i = 0; i < conStr.Length; i++)
            {
                conByte[i] = (byte)conStr[i];
            }
            return conByte;
        }

        /// <summary>
        /// 调节亮度
        /// </summary>
        public byte[] adustBright(int fj, int brightGrade)
        {
            // Seven-byte frame with code 9 and brightGrade as the only parameter byte; a grade
            // above 255 keeps its low 8 bits, and a negative grade makes Convert.ToChar throw.
            string conStr = "";
            //拼接字符串，固定不变
            conStr = conStr + Convert.ToChar(85);
            conStr = conStr + Convert.ToChar(170);
            conStr = conStr + Convert.ToChar(153);
            conStr = conStr + Convert.ToChar(17);
            conStr = conStr + Convert.ToChar(fj);
            conStr = conStr + Convert.ToChar(9);
            conStr = conStr + Convert.ToChar(brightGrade);
            //实例化byte[]，返回
            byte[] conByte = new byte[conStr.Length];
            for (int i = 0; i < conStr.Length; i++)
            {
                conByte[i] = (byte)conStr[i];
            }
            return conByte;
        }

        /// <summary>
        /// 写智能卡信息（命令码12，与读卡信息的13成对）：6字节命令头后接data中的卡信息
        /// </summary>
        public byte[] writeCardInfo(int fj)
        {
            // The whole data buffer follows the header with no length field, so the frame is 6 +
            // data.Length bytes long.
            byte[] header = new byte[6] { 85, 170, 153, 16, 0, 12 };
            header[4] = (byte)fj;
            byte[] FullCmd = new byte[header.Length + _data.Length];
            Buffer.BlockCopy(header, 0, FullCmd, 0, header.Length);
            Buffer.BlockCopy(_data, 0, FullCmd, header.Length, _data.Length);
            return FullCmd;
        }

        public byte[] readCardInfo(int fj)
        {
            // Six-byte request with 16 in byte 3 and code 13, carrying no payload.
            byte[] conByte = new byte[6] { 85, 170, 153, 16, 0, 13 };
            conByte[4] = (byte)fj;
            return conByte;
        }

        /// <summary>
        /// Eight-byte frame with code 34. Bytes 6 and 7 hold the same packet count encoding as
        /// send2Card; the direct byte casts keep the same low 8 bits.
        /// </summary>
        public byte[] updataCard(int fj)
        {
            byte[] conByte = new byte[8] { 85, 170, 153, 16, 0, 34, 0, 0 };
            conByte[4] = (byte)fj;
            conByte[6] = (byte)(_data.Length / 65536);
            conByte[7] = (byte)(_data.Length / bagSize);
            return conByte;
        }

        /// <summary>
        /// 设置定时开关屏
        /// </summary>
        public byte[] timingOpenOrClose(int fj, LEDTypes.S_Screen param)
        {
            // 15-byte frame with code 15: the timer enable flag, then the eight switch-time bytes
            // in the same order as the timer block of iniConfig.
            string conStr = "";
            //拼接字符串，固定不变
            conStr = conStr + Convert.ToChar(85);
            conStr = conStr + Convert.ToChar(170);
            conStr = conStr + Convert.ToChar(153);
            conStr = conStr + Convert.ToChar(17);
            conStr = conStr + Convert.ToChar(fj);
            conStr = conStr + Convert.ToChar(15);
            //拼接需要设置的参数
            conStr = conStr + Convert.ToChar(param.timerSwitchEnable);
            conStr = conStr + Convert.ToChar(param.seg1OnTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg1OnTime.Minute);
            conStr = conStr + Convert.ToChar(param.seg1OffTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg1OffTime.Minute);
            conStr = conStr + Convert.ToChar(param.seg2OnTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg2OnTime.Minute);
            conStr = conStr + Convert.ToChar(param.seg2OffTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg2OffTime.Minute);
            //实例化byte[]，返回
            byte[] conByte = new byte[conStr.Length];
            for (int i = 0; i < conStr.Length; i++)
            {
                conByte[i] = (byte)conStr[i];
            }
            return conByte;
        }

        /// <summary>
        /// 设置定时亮度
        /// </summary>
        public byte[] timingBright(int fj, LEDTypes.S_Screen param)
        {
            // 13-byte frame with code 16: the auto-brightness flag, then start hour, start minute
            // and level for each of the two segments, matching the brightness block of iniConfig.
            string conStr = "";
            //拼接字符串，固定不变
            conStr = conStr + Convert.ToChar(85);
            conStr = conStr + Convert.ToChar(170);
            conStr = conStr + Convert.ToChar(153);
            conStr = conStr + Convert.ToChar(17);
            conStr = conStr + Convert.ToChar(fj);
            conStr = conStr + Convert.ToChar(16);
            //拼接需要设置的参数
            conStr = conStr + Convert.ToChar(param.autoBrightnessControlEnable);
            conStr = conStr + Convert.ToChar(param.seg1BrightStartTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg1BrightStartTime.Minute);
            conStr = conStr + Convert.ToChar(param.seg1BrightStartLv);
            conStr = conStr + Convert.ToChar(param.seg2BrightStartTime.Hour);
            conStr = conStr + Convert.ToChar(param.seg2BrightStartTime.Minute);
            conStr = conStr + Convert.ToChar(param.seg2BrightStartLv);
            //实例化byte[]，返回
            byte[] conByte = new byte[conStr.Length];
            for (int i = 0; i < conStr.Length; i++)
            {
                conByte[i] = (byte)conStr[i];
            }
            return conByte;
        }

        /// <summary>
        /// Builds compressed packet n from the 256 bytes at offset (n - 1) * 256 in data. The frame
        /// holds the marker 0, 17, 34, 51, 68, the packet number high then low, the compressed
        /// length high then low, the compressed bytes and a checksum byte, so its size depends on
        /// how well the packet compresses.
        /// </summary>
        public byte[] sendBag_Compress(int n)
        {
            // CompressData stores the compressed length in subData[0..3], least significant byte
            // first, and the compressed bytes from index 4 on; ByteArrayBEToInt reads that length
            // back.
            byte[] subData = CompressData(_data, (n - 1) * bagSize, bagSize);
            string conStr = "";
            //拼接字符串，固定不变
            conStr += Convert.ToChar(0);
            conStr += Convert.ToChar(17);
            conStr += Convert.ToChar(34);
            conStr += Convert.ToChar(51);
            conStr += Convert.ToChar(68);
            //拼接需要设置的参数
            conStr += Convert.ToChar(n / bagSize);
            conStr += Convert.ToChar(n % bagSize);
            // Unlike the width and port fields elsewhere, this length goes high byte first: a
            // compressed length of 300 is sent as 1 then 44.
            conStr += Convert.ToChar((byte)((ByteArrayBEToInt(subData) >> 8) & 0xff));
            conStr += Convert.ToChar((byte)(ByteArrayBEToInt(subData) & 0xff));
            // Copies exactly the compressed length's worth of bytes, skipping the 4-byte prefix
            // and the unused tail of the 516-byte buffer.
            for (int i = 4; i < ByteArrayBEToInt(subData) + 4; i++)
            {
                conStr += Convert.ToChar(subData[i]);
            }
            // The checksum covers every byte before it, marker included, so the whole frame sums
            // to 0 modulo 256.
            conStr += Convert.ToChar(checkSum(conStr));
            //实例化byte[]，返回
            byte[] conByte = new byte[conStr.Length];
            for (int i = 0; i < conStr.Length; i++)
            {
                conByte[i] = (byte)conStr[i];
            }
            return conByte;
        }

        /// <summary>
        /// Builds uncompressed packet n as a fixed 266-byte frame: the same marker and packet
        /// number as sendBag_Compress, a length field, 256 bytes copied from offset (n - 1) * 256
        /// of data, and a checksum. Buffer.BlockCopy throws ArgumentException when data holds fewer
        /// than n * 256 bytes, for example with n = 3 and a 700-byte buffer.
        /// </summary>
        public byte[] sendBag_NoCompress(int n)
        {
            byte[] subData = new byte[266];
            subData[0] = 0;
            subData[1] = 17;
            subData[2] = 34;
            subData[3] = 51;
            subData[4] = 68;
            subData[5] = (byte)(n / bagSize);
            subData[6] = (byte)(n % bagSize);
            // Bytes 7 and 8 give the payload length 256 as 0x0100, high byte first: the same field
            // that sendBag_Compress fills with the compressed length.
            subData[7] = 1;
            subData[8] = 0;
            Buffer.BlockCopy(_data, (n - 1) * bagSize, subData, 9, bagSize);
            subData[subData.Length - 1] = 0;//校验位清0
            // The byte additions wrap modulo 256 in the default unchecked context, and the
            // negation below makes the 266 bytes sum to 0 modulo 256: a running sum of 0x5A gives
            // a checksum of 0xA6.
            for (int i = 0; i < subData.Length - 1; i++)
            {
                subData[subData.Length - 1] += subData[i];//7位纵向求和
            }
            subData[subData.Length - 1] = (byte)(~subData[subData.Length - 1] + 1);//对求和结果按位取反并加1
            return subData;
        }


        /// <summary>
        /// 恢复初始参数
        /// </summary>
        public byte[] recoverIniParam()
        {
            // Six-byte frame with code 40, always addressed to 255 and carrying no parameters.
            string conStr = "";
            //拼接字符串，固定不变
            conStr = conStr + Convert.ToChar(85);
            conStr = conStr + Convert.ToChar(170);
            conStr = conStr + Convert.ToChar(153);
            conStr = conStr + Convert.ToChar(17);
            conStr = conStr + Convert.ToChar(255);
            conStr = conStr + Convert.ToChar(40);

            //实例化byte[]，返回
            byte[] conByte = new byte[conStr.Length];
            for (int i = 0; i < conStr.Length; i++)
            {
                conByte[i] = (byte)conStr[i];
            }
            return conByte;
        }

        #endregion
        #region 私有方法

        /// <summary>
        /// Run-length encodes count bytes of dataOrg starting at offSet into a buffer of count * 2
        /// + 4 bytes, with the encoded length in bytes 0 to 3 and the encoding from index 4. A run
        /// of two or more equal bytes becomes 0x66, run length, value; a single 0x66 becomes 0x66,
        /// 0x01, 0x66, so every 0x66 in the output starts a three-byte group; any other single byte
        /// is copied as is. Example: 5, 5, 5, 7, 0x66 becomes 0x66, 3, 5, 7, 0x66, 1, 0x66 with a
        /// stored length of 7.
        /// </summary>
        private byte[] CompressData(byte[] dataOrg, int offSet, int count)
        {
            // preStart and preEnd are absolute indexes into dataOrg of the open run's first and
            // last byte, and isStar is true while a run is open; at the top of each loop step
            // firstByte holds the byte just before i.
            int preStart = 0, preEnd = 0;//每行或列连续出现128~255中相同数字段的真实区间
            bool isStar = false;//跳过段识别标志
            byte firstByte = dataOrg[offSet];//每行或每列第一个数
            byte[] dataComps = new byte[3];//per 128~255 范围
            dataComps[0] = 0x66;
            // Leaves room for the 4-byte prefix plus twice the input, since a run of two bytes
            // grows to 3 bytes and a lone 0x66 grows to 3.
            byte[] byteList = new byte[count * 2 + 4];
            int index = 4;
            try
            {
                // Storing count first means a one-byte block, which never enters the loop, still
                // reports length 1 with its byte at index 4.
                IntToByteArrBE(count, byteList);//发送数据压缩后，最好是256字节，不需要补
                if (1 == count)
                {
                    byteList[index] = dataOrg[offSet];
                }

                // Each step settles the byte before i, so the output lags one byte behind. The
                // last index also flushes the pending run, or the pending byte together with
                // dataOrg[i] itself.
                for (int i = offSet + 1; i < offSet + count; i++)
                {
                    if (firstByte == dataOrg[i])
                    {
                        if (isStar == true)
                            preEnd = i;
                        else
                        {
                            preStart = i - 1;
                            preEnd = i;
                            isStar = true;
                        }
                        // A run that reaches the block's last byte is written only here, because
                        // no later unequal byte comes to close it; the length prefix is updated at
                        // the same time.
                        if (((offSet + count) - 1) == i)
                        {
                            dataComps[1] = (byte)(preEnd - preStart + 0x01);
                            dataComps[2] = dataOrg[i - 1];
                            byteList[index++] = dataComps[0];
                            byteList[index++] = dataComps[1];
                            byteList[index++] = dataComps[2];
                            IntToByteArrBE(index - 4, byteList);//更新index
                        }
                        else
                            continue;
                    }
                    else
                    {
                        // An unequal byte closes the open run: its length is preEnd - preStart + 1
                        // and its value is the byte before i.
                        if (isStar == true)
                        {
                            dataComps[1] = (byte)(preEnd - preStart + 0x01);
                            dataComps[2] = dataOrg[i - 1];
                            byteList[index++] = dataComps[0];
                            byteList[index++] = dataComps[1];
                            byteList[index++] = dataComps[2];
                            isStar = false;
                        }
                        else
                        {
                            // With no open run, the byte before i stood alone, so it is written as
                            // a literal, escaped if it is 0x66.
                            if (0x66 == dataOrg[i - 1])
                            {
                                byteList[index++] = 0x66;
                                byteList[index++] = 0x01;
                                byteList[index++] = 0x66;
                            }
                            else
                                byteList[index++] = dataOrg[i - 1];
                        }
                        // On the last index the current byte also stands alone, so it is written
                        // here, and the final length, index - 4, replaces the initial count in
                        // bytes 0 to 3.
                        if (((offSet + count) - 1) == i)
                        {
                            if (0x66 == dataOrg[i])
                            {
                                byteList[index++] = 0x66;
                                byteList[index++] = 0x01;
                                byteList[index++] = 0x66;
                            }
                            else
                                byteList[index++] = dataOrg[i];
                            IntToByteArrBE(index - 4, byteList);//更新index
                        }
                    }
                    // Moves the comparison point forward so the next step compares neighbouring
                    // bytes.
                    firstByte = dataOrg[i];
                }
                
            }
            catch (Exception)
            {
            }
            // When an exception is caught, the partly filled buffer is returned with whatever
            // length was last stored in bytes 0 to 3.
            return byteList;
        }

        /// <summary>
        /// 求和
        /// </summary>
        private byte checkSum(string dataOrg)
        {
            // The byte additions wrap modulo 256 and ~sum + 1 negates the total, so adding the
            // returned byte to all the summed bytes gives 0; each char contributes only its low 8
            // bits.
            byte sum = 0;
            for (int i = 0; i < dataOrg.Length; i++)
            {
                sum += (byte)dataOrg[i];
            }
            sum = (byte)(~sum + 1);
            return sum;
        }

        /// <summary>
        /// Writes value least significant byte first into byteArr[0..3]; ByteArrayBEToInt reads the
        /// same order back, and byteArr needs at least 4 elements.
        /// </summary>
        private static void IntToByteArrBE(int value, byte[] byteArr)
        {
            byteArr[0] = (byte)(value & 0xff);
            byteArr[1] = (byte)((value >> 8) & 0xff);
            byteArr[2] = (byte)((value >> 16) & 0xff);
            byteArr[3] = (byte)((value >> 24) & 0xff);
        }

        /// <summary>
        /// Inverse of IntToByteArrBE, with byteArr[0] as the lowest byte, so 44, 1, 0, 0 reads as
        /// 300.
        /// </summary>
        public static int ByteArrayBEToInt(byte[] byteArr)
        {
            return (byteArr[0] + (byteArr[1] << 8) + (byteArr[2] << 16) + (byteArr[3] << 24));
        }
        #endregion
    }
}
