/*
 * Plain data holders for a card's settings: timed brightness, hardware identity, timed power
 * on/off, screen and network configuration, and scan driver configuration. Each class is only
 * private backing fields behind get/set properties, with no logic, validation or links between
 * classes. A new instance starts with every int at zero, every enum at its zero value and every
 * string or byte array null, so callers must fill the fields they need. Nothing here reads or
 * writes the card; other code fills and reads these objects.
 */
using System;
using VELREVEL.Cmd;
using VELREVEL.Common;

namespace VELREVEL.CmdV6
{
    /// <summary>
    /// Holds four numbered schedule entries, each made of an hour, a minute and a level, plus an
    /// Enable value. The entries are separate properties rather than an array, so code that works
    /// by slot index must map slots 1 to 4 to these names by hand.
    /// </summary>
    public class TimingBrightV6
    {
        /// <summary>
        /// Kept as a plain int rather than a bool; this class gives no meaning to any value and
        /// stores whatever it is given.
        /// </summary>
        private int _Enable;

        public int Enable
        {
            get { return _Enable; }
            set { _Enable = value; }
        }
        /// <summary>
        /// Hour, minute and level setters accept any int, including negatives or values past 23 or
        /// 59. Any range checking falls to the code that fills or encodes this object.
        /// </summary>
        private int _Hour1;

        public int Hour1
        {
            get { return _Hour1; }
            set { _Hour1 = value; }
        }
        private int _Minute1;

        public int Minute1
        {
            get { return _Minute1; }
            set { _Minute1 = value; }
        }
        /// <summary>
        /// A level is paired with Hour1 and Minute1 only by its number; nothing keeps the entries
        /// sorted or free of duplicates.
        /// </summary>
        private int _Level1;

        public int Level1
        {
            get { return _Level1; }
            set { _Level1 = value; }
        }
        private int _Hour2;

        public int Hour2
        {
            get { return _Hour2; }
            set { _Hour2 = value; }
        }
        private int _Minute2;

        public int Minute2
        {
            get { return _Minute2; }
            set { _Minute2 = value; }
        }
        private int _Level2;

        public int Level2
        {
            get { return _Level2; }
            set { _Level2 = value; }
        }
        private int _Hour3;

        public int Hour3
        {
            get { return _Hour3; }
            set { _Hour3 = value; }
        }
        private int _Minute3;

        public int Minute3
        {
            get { return _Minute3; }
            set { _Minute3 = value; }
        }
        private int _Level3;

        public int Level3
        {
            get { return _Level3; }
            set { _Level3 = value; }
        }
        private int _Hour4;

        public int Hour4
        {
            get { return _Hour4; }
            set { _Hour4 = value; }
        }
        private int _Minute4;

        public int Minute4
        {
            get { return _Minute4; }
            set { _Minute4 = value; }
        }
        private int _Level4;

        public int Level4
        {
            get { return _Level4; }
            set { _Level4 = value; }
        }
    }

    /// <summary>
    /// 硬件信息
    /// </summary>
    public class CardHardwareInfoV6
    {
        /// <summary>
        /// Each identity field is a byte array whose length is not checked. The setter stores the
        /// array reference itself, so later changes to the caller's array show up here.
        /// </summary>
        private byte[] _AgentNo;

        public byte[] AgentNo
        {
            get { return _AgentNo; }
            set { _AgentNo = value; }
        }
        private byte[] _CardNo;

        public byte[] CardNo
        {
            get { return _CardNo; }
            set { _CardNo = value; }
        }
        private byte[] _Version;

        public byte[] Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
        private byte[] _SerialNo;

        public byte[] SerialNo
        {
            get { return _SerialNo; }
            set { _SerialNo = value; }
        }
    }

    /// <summary>
    /// 定时开关机
    /// </summary>
    public class TimingPowerV6
    {
        /// <summary>
        /// Stored as a raw int like the brightness Enable, with no check on its value.
        /// </summary>
        private int _Enable;

        public int Enable
        {
            get { return _Enable; }
            set { _Enable = value; }
        }
        /// <summary>
        /// Four numbered on/off windows follow, each with an on hour/minute and an off hour/minute.
        /// Nothing requires a window's off time to come after its on time, or windows not to
        /// overlap. All eight hour and minute values per window pair are unchecked ints.
        /// </summary>
        private int _On1Hour;

        public int On1Hour
        {
            get { return _On1Hour; }
            set { _On1Hour = value; }
        }
        private int _On1Minute;

        public int On1Minute
        {
            get { return _On1Minute; }
            set { _On1Minute = value; }
        }
        private int _Off1Hour;

        public int Off1Hour
        {
            get { return _Off1Hour; }
            set { _Off1Hour = value; }
        }
        private int _Off1Minute;

        public int Off1Minute
        {
            get { return _Off1Minute; }
            set { _Off1Minute = value; }
        }
        private int _On2Hour;

        public int On2Hour
        {
            get { return _On2Hour; }
            set { _On2Hour = value; }
        }
        private int _On2Minute;

        public int On2Minute
        {
            get { return _On2Minute; }
            set { _On2Minute = value; }
        }
        private int _Off2Hour;

        public int Off2Hour
        {
            get { return _Off2Hour; }
            set { _Off2Hour = value; }
        }
        private int _Off2Minute;

        public int Off2Minute
        {
            get { return _Off2Minute; }
            set { _Off2Minute = value; }
        }
        private int _On3Hour;

        public int On3Hour
        {
            get { return _On3Hour; }
            set { _On3Hour = value; }
        }
        private int _On3Minute;

        public int On3Minute
        {
            get { return _On3Minute; }
            set { _On3Minute = value; }
        }
        private int _Off3Hour;

        public int Off3Hour
        {
            get { return _Off3Hour; }
            set { _Off3Hour = value; }
        }
        private int _Off3Minute;

        public int Off3Minute
        {
            get { return _Off3Minute; }
            set { _Off3Minute = value; }
        }
        private int _On4Hour;

        public int On4Hour
        {
            get { return _On4Hour; }
            set { _On4Hour = value; }
        }
        private int _On4Minute;

        public int On4Minute
        {
            get { return _On4Minute; }
            set { _On4Minute = value; }
        }
        private int _Off4Hour;

        public int Off4Hour
        {
            get { return _Off4Hour; }
            set { _Off4Hour = value; }
        }
        private int _Off4Minute;

        public int Off4Minute
        {
            get { return _Off4Minute; }
            set { _Off4Minute = value; }
        }
    }

    /// <summary>
    /// 屏配置
    /// </summary>
    public class CardCfgV6
    {
        private int _Fj;

        public int Fj
        {
            get { return _Fj; }
            set { _Fj = value; }
        }
        private int _Width;

        public int Width
        {
            get { return _Width; }
            set { _Width = value; }
        }
        private int _Height;

        public int Height
        {
            get { return _Height; }
            set { _Height = value; }
        }
        /// <summary>
        /// Uses the ColorType enum from an imported namespace. An unset value holds that enum's
        /// zero member.
        /// </summary>
        private ColorType _Color;

        public ColorType Color
        {
            get { return _Color; }
            set { _Color = value; }
        }
        private int _BitCout;

        public int BitCout
        {
            get { return _BitCout; }
            set { _BitCout = value; }
        }
        /// <summary>
        /// Any int is accepted; no list of allowed rates is enforced here.
        /// </summary>
        private int _BaudRate;

        public int BaudRate
        {
            get { return _BaudRate; }
            set { _BaudRate = value; }
        }
        /// <summary>
        /// Ip, Subnetmask, Gateway and CenterIp are kept as plain strings with no parsing or format
        /// check, and they are null until set.
        /// </summary>
        private string _Ip;

        public string Ip
        {
            get { return _Ip; }
            set { _Ip = value; }
        }
        /// <summary>
        /// Port and CenterPort are ints, so values outside 0 to 65535 can be stored without error.
        /// </summary>
        private int _Port;

        public int Port
        {
            get { return _Port; }
            set { _Port = value; }
        }
        private string _Subnetmask;

        public string Subnetmask
        {
            get { return _Subnetmask; }
            set { _Subnetmask = value; }
        }
        private string _Gateway;

        public string Gateway
        {
            get { return _Gateway; }
            set { _Gateway = value; }
        }
        private string _CenterIp;

        public string CenterIp
        {
            get { return _CenterIp; }
            set { _CenterIp = value; }
        }

        private int _CenterPort;

        public int CenterPort
        {
            get { return _CenterPort; }
            set { _CenterPort = value; }
        }

        /// <summary>
        /// The MAC value is a byte array with no length check, and the property stores the caller's
        /// array reference rather than a copy.
        /// </summary>
        private byte[] _Mac;

        public byte[] Mac
        {
            get { return _Mac; }
            set { _Mac = value; }
        }
    }

    /// <summary>
    /// 驱动配置
    /// </summary>
    public class CardScanCfgV6
    {
        /// <summary>
        /// OE, DP, Order and Mode are enums from imported namespaces, and each defaults to its zero
        /// member when not set. The remaining ints are stored unchecked.
        /// </summary>
        private OE _OE;

        public OE OE
        {
            get { return _OE; }
            set { _OE = value; }
        }
        private DataPolar _DP;

        public DataPolar DP
        {
            get { return _DP; }
            set { _DP = value; }
        }
        private RGBOrder _Order;

        public RGBOrder Order
        {
            get { return _Order; }
            set { _Order = value; }
        }
        private int _Blank;

        public int Blank
        {
            get { return _Blank; }
            set { _Blank = value; }
        }
        private int _ScanFreq;

        public int ScanFreq
        {
            get { return _ScanFreq; }
            set { _ScanFreq = value; }
        }
        private int _Decoder138;

        public int Decoder138
        {
            get { return _Decoder138; }
            set { _Decoder138 = value; }
        }
        private ScanMode _Mode;

        public ScanMode Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }
        /// <summary>
        /// ScanNum and Scans are independent ints, and this class keeps no relation between them.
        /// </summary>
        private int _ScanNum;

        public int ScanNum
        {
            get { return _ScanNum; }
            set { _ScanNum = value; }
        }
        private int _Scans;

        public int Scans
        {
            get { return _Scans; }
            set { _Scans = value; }
        }
        private int _Wrap;

        public int Wrap
        {
            get { return _Wrap; }
            set { _Wrap = value; }
        }

        /// <summary>
        /// TableLen is not tied to Table: setting one does not update the other, and nothing checks
        /// that TableLen equals Table.Length. Code that fills this object must keep the two
        /// consistent itself.
        /// </summary>
        private int _TableLen;

        public int TableLen
        {
            get { return _TableLen; }
            set { _TableLen = value; }
        }

        /// <summary>
        /// The raw table bytes are held by reference, null until assigned. The class does not
        /// interpret or validate their contents.
        /// </summary>
        private byte[] _Table;

        public byte[] Table
        {
            get { return _Table; }
            set { _Table = value; }
        }
    }
}
