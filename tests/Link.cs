using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using GT.Net;

namespace MEdiaSpaceCore.Tests
{
    /// <summary>A relay on a free loopback port and clients built as the two ends build them.</summary>
    class Link : IDisposable
    {
        private readonly ClientRepeater _relay;
        private readonly int _port;
        private readonly List<Client> _clients = new List<Client>();

        public Link()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            _port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _relay = new ClientRepeater(_port);
            _relay.Start();
        }

        /// <summary>The stream of the index-th client (built on first use) on a channel.</summary>
        public IObjectStream Stream(int client, byte channel)
        {
            while (_clients.Count <= client) _clients.Add(new MEdiaSpaceClientConfiguration().BuildClient());
            return _clients[client].GetObjectStream("127.0.0.1", _port, channel);
        }

        /// <summary>Hands each message that arrives on the stream to handle, as the two ends do.</summary>
        public static void Deliver(IObjectStream stream, Action<object> handle)
        {
            stream.MessagesReceived += s => { object m; while ((m = s.DequeueMessage()) != null) handle(m); };
        }

        public static BlockingCollection<object> Collect(IObjectStream stream)
        {
            BlockingCollection<object> received = new BlockingCollection<object>();
            Deliver(stream, received.Add);
            return received;
        }

        public void Dispose()
        {
            foreach (Client client in _clients) client.Stop();
            _relay.Stop();
        }
    }
}
