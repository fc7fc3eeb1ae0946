/*
 * Builds one byte block for an LED screen from a tree node whose Tag holds a LedScreen. The block
 * holds the card number as ASCII text, an 8-byte clock value, a 58-byte configuration record, and
 * then the program data behind an 8-byte command header. generate_CreateScreenData stores the node
 * in _screenNode and calls the other generators in that order. The public helpers read the node it
 * set, so calling one on its own first throws a NullReferenceException. The program payload comes
 * from one CreateSingleData_50, created per instance and reused for every node.
 */
using System;
using System.Text;
using System.Windows.Forms;
using LEDEntity;
using LEDTypes;
namespace LED
{
    /// <summary>
    ///内部保护协议
    /// </summary>
    public class CreateUdisk_protocol1_0 : Interface_CreateUdiskShowInfo
    {
        /// <summary>
        /// Offsets added to the current local time when the clock block is built; fractional values
        /// pass through, since AddMinutes and AddSeconds take doubles.
        /// </summary>
        private double _minute;
        private double _second;
        /// <summary>
        /// Set only by generate_CreateScreenData; every other generator reads the screen from here.
        /// </summary>
        private TreeNode _screenNode;
        /// <summary>
        /// 生产节目单
        /// </summary>
        private CreateSingleData_50 _createData;
        public CreateUdisk_protocol1_0(double Minute,double Second)
        {
            _minute=Minute;
            _second=Second;
            _createData = new CreateSingleData_50();
        }
        public byte[] generate_CreateScreenData(TreeNode screenNode)
        {
            // Must be stored before the calls below, because each of them reads _screenNode.
            _screenNode = screenNode;
            byte[] CardNo = System.Text.Encoding.ASCII.GetBytes(generate_CardNo());
            byte[] NowTime = generate_NowTime();
            byte[] Config = generate_Config();
            byte[] commandAndCreateData = generate_CommandAndCreateScreenData();
            // Parts are laid end to end with no separators or length fields between them, so the
            // card number's length decides where the clock block starts.
            byte[] result = new byte[CardNo.Length + NowTime.Length + Config.Length + commandAndCreateData.Length];
            System.Buffer.BlockCopy(CardNo, 0, result, 0, CardNo.Length);
            System.Buffer.BlockCopy(NowTime, 0, result, CardNo.Length, NowTime.Length);
            System.Buffer.BlockCopy(Config, 0, result, CardNo.Length+NowTime.Length, Config.Length);
            System.Buffer.BlockCopy(commandAndCreateData, 0, result, CardNo.Length + NowTime.Length + Config.Length, commandAndCreateData.Length);
            return result;

        }
        /// <summary>
        /// 生成节目单，加上命令头，节目数据从偏移位置8开始
        /// </summary>
        /// <returns></returns>
        public byte[] generate_CommandAndCreateScreenData()
        {
            byte[] createScreenData = _createData.generate_CreateScreenDataToString(_screenNode);
            byte[] commandCreateData = new byte[createScreenData.Length + 8];
            commandCreateData[0] = 0x55;
            commandCreateData[1] = 0xAA;
            commandCreateData[2] = 0x99;
            commandCreateData[3] = 0x11;
            // Extension card number, cut to its low byte by the cast; the same value goes into
            // byte 7 of the configuration record.
            commandCreateData[4] = (byte)(_screenNode.Tag as LedScreen).uiParam.extensionNum;
            commandCreateData[5] =0x01;
            // Payload size in whole kilobytes, high byte first, with any remainder below 1024
            // dropped. For 300000 bytes, 300000/1024 = 292, so byte 6 is 292/256 = 1 and byte 7 is
            // 292%256 = 36.
            commandCreateData[6] = (byte)(createScreenData.Length/1024/256);
            commandCreateData[7] = (byte)((createScreenData.Length / 1024)%256);
            System.Buffer.BlockCopy(createScreenData, 0, commandCreateData, 8, createScreenData.Length);
            return commandCreateData;
        }
        public string generate_CardNo()
        {
            // Throws if the node's Tag is not a LedScreen, because the as cast then yields null.
            return (_screenNode.Tag as LedScreen).LimitInfo.No;
        }
        public byte[] generate_NowTime()
        {
            DateTime forTime1;
            // Local time, not UTC, shifted by both constructor offsets.
            DateTime n1 = System.DateTime.Now;
            forTime1 = n1.AddMinutes(_minute);
            forTime1 = forTime1.AddSeconds(_second);
            byte[] nowTtime = new byte[8];
            // The year is split into hundreds and remainder, one byte each. The other fields fit a
            // byte as they are, and the day of week uses the .NET numbering with Sunday as 0.
            nowTtime[0] = (byte)(forTime1.Year / 100);
            nowTtime[1] = (byte)(forTime1.Year % 100);
            nowTtime[2] = (byte)forTime1.Month;
            nowTtime[3] = (byte)forTime1.Day;
            nowTtime[4] = (byte)forTime1.Hour;
            nowTtime[5] = (byte)forTime1.Minute;
            nowTtime[6] = (byte)forTime1.Second;
            nowTtime[7] = (byte)forTime1.DayOfWeek;
            return nowTtime;
        }
        public byte[] generate_Config()
        {
            LEDTypes.S_Screen param = (_screenNode.Tag as LedScreen).Param;
            // A 6-byte fixed header, the editor type and extension number, then screen settings at
            // fixed offsets. Inserting a field shifts every later offset and the total length.
            byte[] cos_Config = new byte[58];
            cos_Config[0] = 0x55;
            cos_Config[1] = 0xAA;
            cos_Config[2] = 0x99;
            cos_Config[3] = 0x10;
            cos_Config[4] = 0xFF;
            cos_Config[5] = 0x05;
            cos_Config[6] = 0x55;//默认编辑器type
            cos_Config[7] = (byte)(_screenNode.Tag as LedScreen).uiParam.extensionNum;//扩展卡号
            // 16-bit values here are low byte first, unlike the kilobyte count in the command
            // header; a width of 320 gives 64 then 1.
            cos_Config[8] = (byte)(param.width % 256);
            cos_Config[9] = (byte)(param.width / 256);
            cos_Config[10] = (byte)(param.height % 256);
            cos_Config[11] = (byte)(param.height / 256);
            cos_Config[12] = (byte)(param.colorType);
            cos_Config[13] = (byte)(param.oe);
            cos_Config[14] = (byte)(param.scanType);
            cos_Config[15] = (byte)(param.snakeType);
            cos_Config[16] = (byte)(param.dataPolar);
            cos_Config[17] = (byte)(param.dataMirror);
            cos_Config[18] = (byte)(param.rgbOrder);
            cos_Config[19] = (byte)(param.blankTime);
            cos_Config[20] = (byte)(param.scanFrequency);
            cos_Config[21] = (byte)(param.timerSwitchEnable);
            cos_Config[22] = (byte)(param.seg1OnTime.Hour);
            cos_Config[23] = (byte)(param.seg1OnTime.Minute);
            cos_Config[24] = (byte)(param.seg1OffTime.Hour);
            cos_Config[25] = (byte)(param.seg1OffTime.Minute);
            cos_Config[26] = (byte)(param.seg2OnTime.Hour);
            cos_Config[27] = (byte)(param.seg2OnTime.Minute);
            cos_Config[28] = (byte)(param.seg2OffTime.Hour);
            cos_Config[29] = (byte)(param.seg2OffTime.Minute);
            cos_Config[30] = (byte)(param.autoBrightnessControlEnable);
            cos_Config[31] = (byte)(param.seg1BrightStartTime.Hour);
            cos_Config[32] = (byte)(param.seg1BrightStartTime.Minute);
            cos_Config[33] = (byte)(param.seg1BrightStartLv);
            cos_Config[34] = (byte)(param.seg2BrightStartTime.Hour);
            cos_Config[35] = (byte)(param.seg2BrightStartTime.Minute);
            cos_Config[36] = (byte)(param.seg2BrightStartLv);
            cos_Config[37] = (byte)(param.baudRate);
            // Address arrays are copied byte for byte and need at least four entries, or the
            // indexing throws IndexOutOfRangeException.
            cos_Config[38] = (param.ip[0]);
            cos_Config[39] = (param.ip[1]);
            cos_Config[40] = (param.ip[2]);
            cos_Config[41] = (param.ip[3]);
            cos_Config[42] = (byte)(param.portNum % 256);
            cos_Config[43] = (byte)(param.portNum / 256);
            cos_Config[44] = (param.subnetMask[0]);
            cos_Config[45] = (param.subnetMask[1]);
            cos_Config[46] = (param.subnetMask[2]);
            cos_Config[47] = (param.subnetMask[3]);
            cos_Config[48] = (param.gateway[0]);
            cos_Config[49] = (param.gateway[1]);
            cos_Config[50] = (param.gateway[2]);
            cos_Config[51] = (param.gateway[3]);
            cos_Config[52] = (param.centerIp[0]);
            cos_Config[53] = (param.centerIp[1]);
            cos_Config[54] = (param.centerIp[2]);
            cos_Config[55] = (param.centerIp[3]);
            // Center port is also low byte first: 8080 gives 144 then 31.
            cos_Config[56] = (byte)(param.centerPortNum % 256);
            cos_Config[57] = (byte)(param.centerPortNum / 256);
            return cos_Config;
        }
    }
}
