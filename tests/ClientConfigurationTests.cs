/*
 * Checks that two clients built by the Link talk through its relay on the data channel. A string
 * sent from the home stream must reach the office stream within five seconds, and nothing may come
 * back to the sender.
 */
using System.Collections.Concurrent;
using GT.Net;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MEdiaSpaceCore.Tests
{
    public class ClientConfigurationTests
    {
        [Fact]
        public void BuiltClientsExchangeObjectsThroughTheRelay()
        {
            using (Link link = new Link())
            {
                IObjectStream home = link.Stream(0, Constants.DATA_CHANNEL);
                IObjectStream office = link.Stream(1, Constants.DATA_CHANNEL);
                BlockingCollection<object> atHome = Link.Collect(home);
                BlockingCollection<object> atOffice = Link.Collect(office);

                home.Send("hello office");

                object received;
                Assert.True(atOffice.TryTake(out received, 5000));
                Assert.Equal("hello office", received);
                // The sender's own collection must stay empty for 300 ms, so a relay that sent a
                // message back to its sender would fail here.
                Assert.False(atHome.TryTake(out received, 300));
            }
        }
    }
}
