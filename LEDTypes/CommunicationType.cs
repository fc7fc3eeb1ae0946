/*
 * Names six link kinds, 0 to 5; every other member is an alias of SerialPort, UDisk or Net.
 */
namespace LEDTypes
{
    public enum CommunicationType
    {
        SerialPort = 0,
        UDisk = 1,
        Net = 2,
        /// <summary>
        /// TCP 网口、新编号卡、解码器：各自的通讯类别，发送列表和通讯选择按它们区分
        /// </summary>
        TCP = 3,
        newCommunication = 4,
        decode = 5,
        COM = SerialPort, serailPort = SerialPort, CommPort = SerialPort, Serial = SerialPort, TransparentSerialPort = SerialPort,
        usb = UDisk,
        UDP = Net, Udp = Net, network = Net,
        Usb = UDisk, USB = UDisk, Network = Net, TCPUDP = Net
    }
}
