using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TalraVia {
    /// <summary>
    /// State of one client connection while its message is read asynchronously.
    /// </summary>
    public class ClientState {
        public byte[] Buffer = new byte[1024];
        public TcpClient Client;
        public NetworkStream NetStream;
        public StringBuilder Message = new StringBuilder();
        public Decoder Decoder = Encoding.UTF8.GetDecoder();
        public ManualResetEvent Waiter = new ManualResetEvent(false);

        public ClientState(NetworkStream netStream, TcpClient client) {
            NetStream = netStream;
            Client = client;
        }
    }
}
