/*
 * Opens FormTcpConnection and FormSplit in message loops; helper methods print datagrams and pack
 * keep-alive values.
 */
using NUnit.Framework;
using System;
using System.Text;
using Wifi卡通讯检测;
using System.Windows.Forms;
namespace QuaraTro.TestCase {
	[TestFixture]
	class TestTcpConnection {
		[Test]
		public void TestKeepAlive() {
			Application.Run(new FormTcpConnection());
		}

		void server_DatagramReceived(object sender, TcpDatagramReceivedEventArgs<byte[]> e)
		{
			Console.WriteLine(BitConverter.ToString(e.Datagram));
		}

		byte[] KeepAlive(int onOff, int keepAliveTime, int keepAliveInterval)
		{
			// Packs three ints in BitConverter's byte order at offsets 0, 4 and 8; on a
			// little-endian machine KeepAlive(1, 5000, 1000) gives 01 00 00 00 88 13 00 00 E8 03
			// 00 00.
			byte[] inValue = new byte[12];
			BitConverter.GetBytes((int)onOff).CopyTo(inValue, 0);
			BitConverter.GetBytes((int)keepAliveTime).CopyTo(inValue, 4);
			BitConverter.GetBytes((int)keepAliveInterval).CopyTo(inValue, 8);
			return inValue;
		}

		[Test]
		public void TestSplit()
		{
			Application.Run(new FormSplit());
		}
	}
}
