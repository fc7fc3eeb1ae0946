using System;
using System.Linq;
using System.Net.Sockets;

namespace Wifi卡通讯检测
{
    /// <summary>
    /// Pairs a connected client with the buffer its reads fill, to be passed as async state.
    /// </summary>
    class TcpClientState
    {
        /// <summary>
        /// Initializes a new instance of the TcpClientState class.
        /// </summary>
        /// <param name="tcpClient">The TcpClient that's connected to the local network end point.</param>
        /// <param name="buffer">The buffer into which packet data from the network end point will be read.</param>
        public TcpClientState(TcpClient tcpClient, byte[] buffer)
        {
            if (tcpClient == null)
                throw new ArgumentNullException("tcpClient");
            if (buffer == null)
                throw new ArgumentNullException("buffer");

            TcpClient = tcpClient;
            Buffer = buffer;
        }

        /// <summary>
        /// The TcpClient that's connected to the local network end point.
        /// </summary>
        public TcpClient TcpClient { get; private set; }

        /// <summary>
        /// The buffer into which packet data from the network end point will be read.
        /// </summary>
        public byte[] Buffer { get; private set; }

        /// <summary>
        /// The NetworkStream in which the TcpClient writes packets to the network end point.
        /// </summary>
        public NetworkStream NetworkStream
        {
            // Fetches the stream from the client on every access rather than caching it, so it
            // reflects the client's current stream.
            get
            {
                return TcpClient.GetStream();
            }
        }
    }
}
