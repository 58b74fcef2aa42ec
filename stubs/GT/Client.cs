// Stand-in for the GT groupware toolkit (no registry serves it): a client that connects through its
// configuration's connectors, marshals with its marshaller and hands what arrives to its object
// streams once every TickInterval.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GT.Net
{
    public class Client
    {
        private readonly ClientConfiguration _configuration;
        private readonly IMarshaller _marshaller;
        private readonly ICollection<IConnector> _connectors;
        private readonly Dictionary<string, Stream> _connections = new Dictionary<string, Stream>();
        private readonly Dictionary<string, ObjectStream> _streams = new Dictionary<string, ObjectStream>();
        private volatile bool _stopped;

        public Client(ClientConfiguration configuration)
        {
            _configuration = configuration;
            _marshaller = configuration.CreateMarshaller();
            _connectors = configuration.CreateConnectors();
        }

        /// <summary>
        /// The stream on one channel of the relay at address:port; the first call for an address
        /// and port connects to it.
        /// </summary>
        public IObjectStream GetObjectStream(string address, int port, byte channel)
        {
            lock (_streams)
            {
                string server = address + ":" + port;
                Stream connection;
                if (!_connections.TryGetValue(server, out connection))
                {
                    connection = Connect(address, port);
                    // Wait for the relay's greeting: from then on it relays messages to this client.
                    byte greeting;
                    if (Frames.Read(connection, out greeting) == null) throw new IOException("The relay closed the connection");
                    _connections[server] = connection;
                    StartThread(() => Receive(server, connection));
                    if (_connections.Count == 1) StartThread(Tick);
                }
                ObjectStream stream;
                if (!_streams.TryGetValue(server + "/" + channel, out stream))
                {
                    stream = new ObjectStream(connection, _marshaller, channel);
                    _streams[server + "/" + channel] = stream;
                }
                return stream;
            }
        }

        /// <summary>Closes every connection; what is sent afterwards is lost.</summary>
        public void Stop()
        {
            _stopped = true;
            lock (_streams)
            {
                foreach (Stream connection in _connections.Values) connection.Close();
            }
        }

        private Stream Connect(string address, int port)
        {
            Exception failure = new InvalidOperationException("No connector configured");
            foreach (IConnector connector in _connectors)
            {
                try
                {
                    return connector.Connect(address, port);
                }
                catch (Exception e)
                {
                    failure = e;
                }
            }
            throw failure;
        }

        private static void StartThread(ThreadStart work)
        {
            Thread thread = new Thread(work);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Receive(string server, Stream connection)
        {
            byte channel;
            byte[] payload;
            while ((payload = Frames.Read(connection, out channel)) != null)
            {
                ObjectStream stream;
                lock (_streams)
                {
                    // A message on a channel that this client has not opened is dropped.
                    if (!_streams.TryGetValue(server + "/" + channel, out stream)) continue;
                }
                stream.Enqueue(_marshaller.Unmarshal(payload));
            }
        }

        private void Tick()
        {
            while (!_stopped)
            {
                List<ObjectStream> streams;
                lock (_streams)
                {
                    streams = new List<ObjectStream>(_streams.Values);
                }
                foreach (ObjectStream stream in streams) stream.Tick();
                Thread.Sleep(_configuration.TickInterval);
            }
        }
    }
}
