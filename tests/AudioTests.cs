/*
 * Each test subscribes recorders to the shared AudioWrapper's CallConnected and CallingAvailable
 * events. It then drives calls through the wrapper, or through the SkypeClass the wrapper holds,
 * and checks the recorded strings in order. SkypeClass reports status changes on a worker task
 * after the causing method returns, so Next blocks until each expected event arrives. A timed
 * TryTake that returns false stands for no event. Forget removes the recorders so later tests see
 * only their own events.
 */
using System.Collections.Concurrent;
using System.Reflection;
using SKYPE4COMLib;
using Xunit;

namespace MEdiaSpaceCore.Tests
{
    /// <summary>
    /// The Skype object is static and every AudioWrapper handles all of its events, so these tests
    /// share one wrapper and leave it with no call.
    /// </summary>
    public class AudioTests
    {
        private static readonly AudioWrapper Audio = new AudioWrapper();
        /// <summary>
        /// Reflection reaches the wrapper's private static Skype object, and the cast gives access
        /// to RingIncomingCall, which the Skype interface lacks.
        /// </summary>
        private static readonly SkypeClass Skype = (SkypeClass)typeof(AudioWrapper)
            .GetField("_skypeObject", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        private static string Next(BlockingCollection<string> events)
        {
            string e;
            // Waits up to five seconds for the next event and fails the test if none comes.
            Assert.True(events.TryTake(out e, 5000));
            return e;
        }

        private static BlockingCollection<string> Record(out AudioWrapper.CallConnectedHandler connected,
                                                         out AudioWrapper.CallingAvailableHandler available)
        {
            BlockingCollection<string> events = new BlockingCollection<string>();
            connected = talking => events.Add("connected " + talking);
            available = free => events.Add("available " + free);
            Audio.CallConnected += connected;
            Audio.CallingAvailable += available;
            return events;
        }

        private static void Forget(AudioWrapper.CallConnectedHandler connected, AudioWrapper.CallingAvailableHandler available)
        {
            Audio.CallConnected -= connected;
            Audio.CallingAvailable -= available;
        }

        [Fact]
        public void ACallIsPlacedAndStopped()
        {
            AudioWrapper.CallConnectedHandler connected;
            AudioWrapper.CallingAvailableHandler available;
            BlockingCollection<string> events = Record(out connected, out available);
            Audio.SetSinkUsername("office");

            // PlaceCall reports the call in progress about 100 ms later on a worker task, so these
            // asserts wait on Next rather than on StartCall returning.
            Audio.StartCall();
            Assert.Equal("available False", Next(events));
            Assert.Equal("connected True", Next(events));
            Assert.Equal("available True", Next(events));
            Assert.True(Audio.IsTalking());

            Audio.StopCall();
            Assert.Equal("connected False", Next(events));
            Assert.Equal("available True", Next(events));
            Assert.False(Audio.IsTalking());
            Forget(connected, available);
        }

        [Fact]
        public void WithoutASinkNoCallIsPlaced()
        {
            AudioWrapper.CallConnectedHandler connected;
            AudioWrapper.CallingAvailableHandler available;
            BlockingCollection<string> events = Record(out connected, out available);
            Audio.SetSinkUsername(null);

            Audio.StartCall();
            string e;
            // Half a second with no event is taken as proof that StartCall placed no call without
            // a sink username.
            Assert.False(events.TryTake(out e, 500));
            Assert.False(Audio.IsTalking());
            Forget(connected, available);
        }

        [Fact]
        public void OnlyARingingCallWhileNoneIsTrackedIsAnswered()
        {
            AudioWrapper.CallConnectedHandler connected;
            AudioWrapper.CallingAvailableHandler available;
            BlockingCollection<string> events = Record(out connected, out available);

            // RingIncomingCall only reports ringing, and a call can reach clsInProgress only
            // through Answer, so the status asserted below shows the wrapper answered it.
            Call first = Skype.RingIncomingCall();
            Assert.Equal("connected True", Next(events));
            Assert.Equal("available True", Next(events));
            Assert.Equal(TCallStatus.clsInProgress, first.Status);
            Assert.True(Audio.IsTalking());

            // A second call that rings and ends unanswered leaves the first one going.
            Call second = Skype.RingIncomingCall();
            second.Finish();
            string more;
            // 300 ms with no event is taken to mean the wrapper neither answered the second call
            // nor reacted to its end.
            Assert.False(events.TryTake(out more, 300));
            Assert.Equal(TCallStatus.clsFinished, second.Status);
            Assert.True(Audio.IsTalking());

            Audio.StopCall();
            Assert.Equal("connected False", Next(events));
            Assert.Equal("available True", Next(events));
            Assert.False(events.TryTake(out more, 300));
            // clsFinished is reported only by Finish, so this shows StopCall ended the first call,
            // the one being tracked.
            Assert.Equal(TCallStatus.clsFinished, first.Status);
            Assert.False(Audio.IsTalking());
            Forget(connected, available);
        }
    }
}
