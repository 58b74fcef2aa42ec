/*
 * Builds the client configuration: a DotNetSerializingMarshaller, one TcpConnector, and ping and
 * tick intervals kept in protected fields. The interval properties read and write those fields
 * directly. BuildClient passes this same configuration object to the new Client.
 */
using System;
using System.Collections.Generic;
using GT.Net;
using MEdiaSpaceCore;
namespace MEdiaSpaceCore
{
    public class MEdiaSpaceClientConfiguration : ClientConfiguration
    {
        #region fields
        /// <summary>
        /// Defaults are a ping every 10,000 ms (10 s) and a tick every 10 ms.
        /// </summary>
        protected TimeSpan pingInterval = TimeSpan.FromMilliseconds(10000);
        protected TimeSpan tickInterval = TimeSpan.FromMilliseconds(10);
        #endregion
        protected int port = 9999;
        #region methods
        public override IMarshaller CreateMarshaller()
        {
            return new DotNetSerializingMarshaller();
        }
        public override ICollection<IConnector> CreateConnectors()
        {
            // A new list is built on each call and holds just one TCP connector.
            ICollection<IConnector> connectors = new List<IConnector>();

            connectors.Add(new TcpConnector());

            return connectors;
        }
        #endregion
        #region interfaces
        public override TimeSpan PingInterval
        {
            get
            {
                return pingInterval;
            }
            set
            {
                pingInterval = value;
            }
        }

        public override TimeSpan TickInterval
        {
            get
            {
                return tickInterval;
            }
            set
            {
                tickInterval = value;
            }
        }
        #endregion
        public override Client BuildClient()
        {
            return new Client(this);
        }
    }
}
