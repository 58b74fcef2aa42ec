// Stand-in for the GT groupware toolkit (no registry serves it): a channel of objects between this
// client and the others connected to the same relay.
using System;
using System.Collections.Concurrent;

namespace GT.Net
{
    public interface IObjectStream
    {
        void Send(object message);
        void Send(object message, MessageDeliveryRequirements requirements);
        /// <summary>Raised on the client's tick thread when messages wait in DequeueMessage.</summary>
        event Action<IObjectStream> MessagesReceived;
        /// <summary>The oldest message that has arrived, or null when none waits.</summary>
        object DequeueMessage();
    }

    internal class ObjectStream : IObjectStream
    {
        private readonly System.IO.Stream _connection;
        private readonly IMarshaller _marshaller;
        private readonly byte _channel;
        private readonly ConcurrentQueue<object> _received = new ConcurrentQueue<object>();

        public event Action<IObjectStream> MessagesReceived;

        public ObjectStream(System.IO.Stream connection, IMarshaller marshaller, byte channel)
        {
            _connection = connection;
            _marshaller = marshaller;
            _channel = channel;
        }

        public void Send(object message)
        {
            Send(message, null);
        }

        /// <summary>TCP is reliable and ordered, so every requirement is met as it is.</summary>
        public void Send(object message, MessageDeliveryRequirements requirements)
        {
            Frames.Write(_connection, Frames.Build(_channel, _marshaller.Marshal(message)));
        }

        public object DequeueMessage()
        {
            object message;
            return _received.TryDequeue(out message) ? message : null;
        }

        internal void Enqueue(object message)
        {
            _received.Enqueue(message);
        }

        internal void Tick()
        {
            Action<IObjectStream> handler = MessagesReceived;
            if (!_received.IsEmpty && handler != null) handler(this);
        }
    }
}
