/*
 * Runs Variables instances over a live relay Link and checks what they send and raise. Wire hooks
 * a stream's incoming messages to HandleIncomingMessage, then gives the instance the stream for
 * sending. Next waits up to five seconds and requires a ValuePacket. The tests cover a transient
 * message and a door actuation crossing to the other end, settings changes travelling both ways
 * without echo, and Populate sending every transient and setting.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using GT.Net;
using MEdiaSpaceCore.Properties;
using Xunit;

namespace MEdiaSpaceCore.Tests
{
    public class VariablesTests
    {
        private static Variables Wire(IObjectStream stream)
        {
            Variables variables = new Variables();
            Link.Deliver(stream, variables.HandleIncomingMessage);
            variables.SetStream(stream);
            return variables;
        }

        private static ValuePacket Next(BlockingCollection<object> received)
        {
            object message;
            Assert.True(received.TryTake(out message, 5000));
            // Any other message type fails the test, and the packet comes back already cast.
            return Assert.IsType<ValuePacket>(message);
        }

        [Fact]
        public void TransientsAndTheDoorReachTheOtherEnd()
        {
            using (Link link = new Link())
            {
                Variables home = Wire(link.Stream(0, Constants.DATA_CHANNEL));
                Variables office = Wire(link.Stream(1, Constants.DATA_CHANNEL));
                BlockingCollection<string> messages = new BlockingCollection<string>();
                office.HomeMessageChanged += message => messages.Add(message);
                int actuatedAtOffice = 0, actuatedAtHome = 0;
                office.DoorActuated += () => Interlocked.Increment(ref actuatedAtOffice);
                home.DoorActuated += () => Interlocked.Increment(ref actuatedAtHome);

                // Setting the field alone must reach the office, which both raises
                // HomeMessageChanged and stores the same value.
                home.homeMessage = "back in five";
                string received;
                Assert.True(messages.TryTake(out received, 5000));
                Assert.Equal("back in five", received);
                Assert.Equal("back in five", office.homeMessage);

                home.ActuateDoor();
                // SpinUntil returns false on timeout without failing, so the count asserts below
                // do the checking.
                SpinWait.SpinUntil(() => actuatedAtOffice > 0, 5000);
                // The office's answer (false) reaches home and raises nothing there.
                Thread.Sleep(300);
                Assert.Equal(1, actuatedAtOffice);
                Assert.Equal(0, actuatedAtHome);
            }
        }

        [Fact]
        public void SettingsChangesGoBothWays()
        {
            using (new SettingsSnapshot())
            using (Link link = new Link())
            {
                Variables variables = Wire(link.Stream(0, Constants.DATA_CHANNEL));
                IObjectStream remote = link.Stream(1, Constants.DATA_CHANNEL);
                BlockingCollection<object> atRemote = Link.Collect(remote);
                BlockingCollection<int> homeCompressions = new BlockingCollection<int>();
                BlockingCollection<double> officeFastRates = new BlockingCollection<double>();
                variables.HomeVideoConfigurationChanged += (p, c, slow, f) => homeCompressions.Add(c);
                variables.OfficeVideoConfigurationChanged += (p, c, slow, f) => officeFastRates.Add(f);

                // Choosing 71 when the setting is already 70, else 70, guarantees the remote value
                // differs from the stored one.
                remote.Send(new ValuePacket("homecompression", Settings.Default.homecompression == 70 ? 71 : 70));
                int compression;
                Assert.True(homeCompressions.TryTake(out compression, 5000));
                Assert.Equal(compression, Settings.Default.homecompression);
                // Applied remote values are not echoed back.
                object echo;
                Assert.False(atRemote.TryTake(out echo, 300));

                // A local settings change is expected to go out as a ValuePacket keyed by the
                // setting's name and also to raise the local configuration event.
                Settings.Default.officeframeratefast = 7.5;
                ValuePacket sent = Next(atRemote);
                Assert.Equal("officeframeratefast", sent.key);
                Assert.Equal(7.5, sent.value);
                double fast;
                Assert.True(officeFastRates.TryTake(out fast, 5000));

                // A later remote value of the same setting is still applied.
                remote.Send(new ValuePacket("officeframeratefast", 9.0));
                Assert.True(officeFastRates.TryTake(out fast, 5000));
                Assert.Equal(9.0, fast);
                Assert.Equal(9.0, Settings.Default.officeframeratefast);
                // The stream is cleared before disposal, because the snapshot's restore rewrites
                // settings and a settings change is sent whenever a stream is set.
                variables.SetStream(null);
            }
        }

        [Fact]
        public void PopulateSendsEveryTransientAndSetting()
        {
            using (Link link = new Link())
            {
                Variables variables = Wire(link.Stream(0, Constants.DATA_CHANNEL));
                BlockingCollection<object> atRemote = Link.Collect(link.Stream(1, Constants.DATA_CHANNEL));
                variables.officeMessage = "in a meeting";
                // The message change sends one packet of its own; taking it here keeps it out of
                // the count for Populate.
                Next(atRemote);

                variables.Populate();

                Dictionary<string, object> sent = new Dictionary<string, object>();
                // Eight transients plus one packet per setting: with, say, 20 settings the loop
                // waits for 28 distinct keys. Repeats of a key do not add to the count, and a key
                // that never arrives makes Next time out.
                int expected = 8 + Settings.Default.Properties.Count;
                while (sent.Count < expected)
                {
                    ValuePacket packet = Next(atRemote);
                    sent[packet.key] = packet.value;
                }
                Assert.Equal("in a meeting", sent["officemessage"]);
                Assert.Equal(Settings.Default.homeframerateslow, sent["homeframerateslow"]);
                Assert.True(sent.ContainsKey("homeskypehandle"));
                variables.SetStream(null);
            }
        }
    }
}
