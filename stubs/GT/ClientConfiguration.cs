// Stand-in for the GT groupware toolkit (no registry serves it): what a Client is built from.
using System;
using System.Collections.Generic;

namespace GT.Net
{
    public abstract class ClientConfiguration
    {
        public abstract IMarshaller CreateMarshaller();
        public abstract ICollection<IConnector> CreateConnectors();
        public abstract TimeSpan PingInterval { get; set; }
        /// <summary>How often the client hands what has arrived to its streams.</summary>
        public abstract TimeSpan TickInterval { get; set; }
        public abstract Client BuildClient();
    }
}
