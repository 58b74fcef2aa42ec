// Stand-in for the GT groupware toolkit's relay server (no registry serves GT): both ends connect
// to it, and each message that arrives on a channel goes to every other connected client, not back
// to its sender. A client drops messages on channels it has not opened.
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GT.Net
{
    public class ClientRepeater
    {
        private readonly TcpListener _listener;
        private readonly List<NetworkStream> _clients = new List<NetworkStream>();

        public ClientRepeater(int port)
        {
            _listener = new TcpListener(IPAddress.Any, port);
        }

        public void Start()
        {
            _listener.Start();
            Thread accepting = new Thread(Accept);
            accepting.IsBackground = true;
            accepting.Start();
        }

        public void Stop()
        {
            _listener.Stop();
            lock (_clients)
            {
                foreach (NetworkStream client in _clients) client.Close();
                _clients.Clear();
            }
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient tcp = _listener.AcceptTcpClient();
                    tcp.NoDelay = true;
                    NetworkStream client = tcp.GetStream();
                    lock (_clients)
                    {
                        // The greeting tells the client that messages now reach it; it goes out
                        // before any message relayed to it.
                        _clients.Add(client);
                        Frames.Write(client, Frames.Build(0, new byte[0]));
                    }
                    Thread relaying = new Thread(() => Relay(client));
                    relaying.IsBackground = true;
                    relaying.Start();
                }
            }
            catch (SocketException)
            {
                // Stop closed the listener.
            }
        }

        private void Relay(NetworkStream sender)
        {
            byte channel;
            byte[] payload;
            while ((payload = Frames.Read(sender, out channel)) != null)
            {
                byte[] frame = Frames.Build(channel, payload);
                List<NetworkStream> others;
                lock (_clients) others = _clients.FindAll(c => c != sender);
                foreach (NetworkStream other in others) Frames.Write(other, frame);
            }
            lock (_clients) _clients.Remove(sender);
            sender.Close();
        }
    }
}
