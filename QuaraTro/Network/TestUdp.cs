/*
 * Manual tests for asynchronous UDP receive. The fixture binds port 4001 when it is constructed.
 * Test starts BeginReceive and then blocks on a message box so that a datagram can arrive.
 * ReceiveCallback prints the datagram's bytes as hex, followed by the sender.
 */
using System;
using System.Net;
using System.Windows.Forms;
using NUnit.Framework;
using System.Net.Sockets;

namespace QuaraTro.Network
{
	[TestFixture]
	class TestUdp
	{
		UdpClient client = new UdpClient(4001);
		[Test, Explicit("Waits on a message box for a UDP peer")]
		public void Test()
		{
			client.BeginReceive(new AsyncCallback(ReceiveCallback),
				new UdpState(client,new IPEndPoint(IPAddress.Parse("127.0.0.1"), 4612)));

			MessageBox.Show("ok");
		}

		private void ReceiveCallback(IAsyncResult ar)
		{
			UdpState us = ar.AsyncState as UdpState;
			UdpClient c = us.Client;
			IPEndPoint e = us.EP;
			// EndReceive overwrites e with the sender's end point, replacing the one stored in
			// UdpState.
			byte[] v = c.EndReceive(ar, ref e);
			Console.WriteLine(BitConverter.ToString(v));
			Console.WriteLine(e);
		}

		

		[Test]
		public void TestPrintPort()
		{
			UdpClient socket = new UdpClient();
			Console.WriteLine(socket.Client.LocalEndPoint);
		}
	}

	class UdpState
	{
		public UdpClient Client { get; private set; }
		public IPEndPoint EP { get; private set; }
		public UdpState(UdpClient u, IPEndPoint e)
		{
			Client = u;
			EP = e;
		}
	}
}
