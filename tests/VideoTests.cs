/*
 * Tests VideoWrapper over a live relay Link and checks that VideoPacket survives serialisation.
 * Wire hooks a stream's incoming messages to HandleIncomingMessage, then gives the wrapper the
 * stream. NextFrame skips other messages until one shared deadline runs out. The tests check that
 * frames flow both ways and that each frame waits for an ACK and for the frame interval. They also
 * check that without a stream frames go to the local display callback, that setters reject
 * out-of-range values, and that RAW and JPEG frames keep their pixels.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using GT.Net;
using Xunit;

namespace MEdiaSpaceCore.Tests
{
    public class VideoTests
    {
        private static void Wire(VideoWrapper video, IObjectStream stream)
        {
            Link.Deliver(stream, video.HandleIncomingMessage);
            video.SetStream(stream);
        }

        private static VideoPacket NextFrame(BlockingCollection<object> received, int timeoutMs)
        {
            object message;
            Stopwatch clock = Stopwatch.StartNew();
            // The wait is the time left, clamped at zero, so skipped ACKs do not restart it: with
            // 500 ms, an ACK at 200 ms leaves 300 ms.
            while (received.TryTake(out message, Math.Max(0, timeoutMs - (int)clock.ElapsedMilliseconds)))
            {
                if (message is VideoPacket) return (VideoPacket)message;
            }
            return null;
        }

        [Fact]
        public void BothEndsReceiveEachOthersFrames()
        {
            using (Link link = new Link())
            {
                // One end sends JPEG and the other RAW, so both encodings cross the relay.
                VideoWrapper office = new VideoWrapper(Constants.VIDEO_PROTOCOLS.JPEG, 30, 50, image => { });
                VideoWrapper home = new VideoWrapper(Constants.VIDEO_PROTOCOLS.RAW, 30, 50, image => { });
                CountdownEvent atOffice = new CountdownEvent(3), atHome = new CountdownEvent(3);
                // CountdownEvent.Signal throws once the count is zero, so later frames are
                // ignored.
                office.ImageReceived += image => { if (atOffice.CurrentCount > 0) atOffice.Signal(); };
                home.ImageReceived += image => { if (atHome.CurrentCount > 0) atHome.Signal(); };
                Wire(office, link.Stream(0, Constants.VIDEO_CHANNEL));
                Wire(home, link.Stream(1, Constants.VIDEO_CHANNEL));

                office.Start();
                home.Start();

                // More than one frame each way means every received frame was acknowledged.
                Assert.True(atOffice.Wait(10000));
                Assert.True(atHome.Wait(10000));
            }
        }

        [Fact]
        public void FramesWaitForTheAckAndTheFrameInterval()
        {
            using (Link link = new Link())
            {
                VideoWrapper video = new VideoWrapper(Constants.VIDEO_PROTOCOLS.JPEG, 2, 50, image => { });
                ManualResetEventSlim imageReceived = new ManualResetEventSlim();
                video.ImageReceived += image => imageReceived.Set();
                Wire(video, link.Stream(0, Constants.VIDEO_CHANNEL));
                IObjectStream peer = link.Stream(1, Constants.VIDEO_CHANNEL);
                BlockingCollection<object> atPeer = Link.Collect(peer);

                video.Start();
                object first;
                Assert.True(atPeer.TryTake(out first, 5000));
                // The wrapper's first message is an ACK, and no frame follows within 500 ms until
                // the peer sends one.
                Assert.IsType<ACKPacket>(first);
                Assert.Null(NextFrame(atPeer, 500));

                peer.Send(new ACKPacket());
                Assert.NotNull(NextFrame(atPeer, 5000));
                // Acknowledged at once, the next frame still waits for the interval (0.5 s at 2 fps).
                peer.Send(new ACKPacket());
                Stopwatch sinceFrame = Stopwatch.StartNew();
                Assert.NotNull(NextFrame(atPeer, 5000));
                // The check uses 300 ms rather than the full 500 ms interval to leave room for
                // timing jitter.
                Assert.True(sinceFrame.ElapsedMilliseconds >= 300);
                // No further ACK was sent, so no frame may arrive.
                Assert.Null(NextFrame(atPeer, 800));

                // An incoming frame must be answered with an ACK and raise ImageReceived.
                peer.Send(new VideoPacket(new Bitmap(32, 24), Constants.VIDEO_PROTOCOLS.RAW));
                object answer;
                Assert.True(atPeer.TryTake(out answer, 5000));
                Assert.IsType<ACKPacket>(answer);
                Assert.True(imageReceived.Wait(1000));
            }
        }

        [Fact]
        public void WithoutAStreamStartedVideoIsShownLocally()
        {
            ManualResetEventSlim shown = new ManualResetEventSlim();
            VideoWrapper video = new VideoWrapper(Constants.VIDEO_PROTOCOLS.JPEG, 15, 50, image => shown.Set());
            // Nothing is shown before Start.
            Assert.False(shown.Wait(300));
            video.Start();
            Assert.True(shown.Wait(5000));
        }

        [Fact]
        public void SettersRejectOutOfRangeValues()
        {
            VideoWrapper video = new VideoWrapper(Constants.VIDEO_PROTOCOLS.JPEG, 15, 50, image => { });
            Assert.Throws<ArgumentException>(() => video.SetFramerate(0));
            // Each setter gets a value just past its accepted range on both sides, so the boundary
            // checks are exercised.
            Assert.Throws<ArgumentException>(() => video.SetFramerate(Constants.MAX_FRAMERATE + 1));
            Assert.Throws<ArgumentException>(() => video.SetJPEGCompression(101));
            Assert.Throws<ArgumentException>(() => video.SetJPEGCompression(-1));
        }

        private static VideoPacket OverTheWire(VideoPacket packet)
        {
            // Marshals and unmarshals the packet as it would be sent, without a network.
            DotNetSerializingMarshaller marshaller = new DotNetSerializingMarshaller();
            return (VideoPacket)marshaller.Unmarshal(marshaller.Marshal(packet));
        }

        [Fact]
        public void RawKeepsEveryPixelOfAnOddWidth()
        {
            // At 24 bits per pixel, a 641-pixel row is 1923 bytes, which GDI+ pads to a 1924-byte
            // stride; this odd width makes any mishandled row padding shift pixels.
            Bitmap original = new Bitmap(641, 10, PixelFormat.Format24bppRgb);
            for (int x = 0; x < 641; x++)
                for (int y = 0; y < 10; y++)
                    original.SetPixel(x, y, Color.FromArgb(x % 256, (x * 7 + y) % 256, y * 20));

            Bitmap decoded = OverTheWire(new VideoPacket(original, Constants.VIDEO_PROTOCOLS.RAW)).getBitmap();

            // Collecting before the reads makes the pixel checks fail if the decoded bitmap relies
            // on memory nothing else keeps alive.
            GC.Collect();
            for (int x = 0; x < 641; x++)
                for (int y = 0; y < 10; y++)
                    Assert.Equal(original.GetPixel(x, y), decoded.GetPixel(x, y));
        }

        [Fact]
        public void JpegKeepsTheSizeAndThePicture()
        {
            Bitmap original = new Bitmap(320, 240, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(original))
            {
                g.Clear(Color.SteelBlue);
                g.FillEllipse(Brushes.Orange, 40, 30, 200, 150);
            }

            Bitmap decoded = OverTheWire(new VideoPacket(original, Constants.VIDEO_PROTOCOLS.JPEG, 20)).getBitmap();

            Assert.Equal(new Size(320, 240), decoded.Size);
            // (140, 105) is the ellipse centre, 40 + 200/2 and 30 + 150/2. Orange has red 255 and
            // SteelBlue has red 70, so red of at least 200 shows the ellipse survived lossy coding
            // in place.
            Color centre = decoded.GetPixel(140, 105);
            Assert.InRange(centre.R, 200, 255);
        }
    }
}
