/*
 * Wraps one TcpClient that connects to the loopback address on a fixed port and sends raw bytes
 * over its socket.
 */
using System.Net.Sockets;

namespace AuraSupportPlugin
{
    // "-tcp " port
    internal sealed class AuraClient
    {
        private readonly TcpClient Client;
        private readonly ushort Port;

        public AuraClient(ushort port)
        {
            Client = new TcpClient();
            Port = port;
        }

        public bool Connected { get { return Client.Connected; } }

        public void Connect()
        {
            try
            {
                // A refused or failed connection is swallowed, so callers must check Connected
                // afterward.
                Client.Connect(System.Net.IPAddress.Loopback, Port);
            }
            catch (SocketException)
            {
            }
        }

        public void Disconnect()
        {
            // Close disposes the TcpClient, so this instance cannot connect again and a new
            // AuraClient is needed.
            Client.Close();
        }

        public void Send(byte[] data)
        {
            if (Client.Connected)
            {
                Client.Client.Send(data);
            }
        }
    }
}
