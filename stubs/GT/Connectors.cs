// Stand-in for the GT groupware toolkit (no registry serves it): opens the byte stream that a
// Client talks through.
using System.IO;
using System.Net.Sockets;

namespace GT.Net
{
    public interface IConnector
    {
        Stream Connect(string address, int port);
    }

    public class TcpConnector : IConnector
    {
        public Stream Connect(string address, int port)
        {
            TcpClient tcp = new TcpClient(address, port);
            tcp.NoDelay = true;
            return tcp.GetStream();
        }
    }
}
