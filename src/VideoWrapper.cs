using System;
using System.Drawing;
using System.Net.Sockets;
using GT;
using GT.Net;
using EasyImages;

namespace MEdiaSpaceCore {
    /// <summary>
    /// Sends local camera frames over the stream one at a time: a frame goes out only after the
    /// peer acknowledges the previous one and the frame-rate interval has passed.
    /// </summary>
    public class VideoWrapper {

        public delegate void LocalImageSentHandler(Image image);
        public event LocalImageSentHandler ImageSent;

        public delegate void RemoteImageReceivedHandler(Image image);
        public event RemoteImageReceivedHandler ImageReceived;

        private bool _running;
        private IObjectStream _stream;
        private CameraClient _camera;
        /// <summary>
        /// Tick time of the last frame sent; zero means no frame has been sent since Start, so the
        /// next frame is never held back by the rate limit.
        /// </summary>
        private long _previousFrameBroadcastTime;

        private Constants.VIDEO_PROTOCOLS _currentVideoProtocol;
        private double _currentFramerate;
        private int _currentJPEGCompression;

        /// <summary>
        /// Cleared after every send and set by an incoming ACKPacket, so at most one video frame is
        /// ever unacknowledged.
        /// </summary>
        private bool _ackReceived;


        /******************/
        /* Public Methods */
        /******************/


        /*
         * Constructor: Open a TCP connection to the CameraServer.
         */
        public VideoWrapper(Constants.VIDEO_PROTOCOLS videoProtocol,
                            double framerate,
                            int jpegCompression,
                            LocalImageSentHandler imageSentHandler) {
            if (imageSentHandler == null) throw new ArgumentNullException("imageSentHandler");
            this.ImageSent += imageSentHandler;
            SetVideoProtocol(videoProtocol);
            SetFramerate(framerate);
            SetJPEGCompression(jpegCompression);
            // Start up a camera
            _camera = new CameraClient("DefaultCamera");
            // A constructor call never yields null, so this check never throws; a camera failure
            // surfaces as an exception from CameraClient itself.
            if (_camera == null) throw new Exception("Can't connect to the camera server");
            _camera.ReceivedFrame += new CameraClient.ReceivedFrameEventHandler(camera_ReceivedFrame);
            // The camera always captures at the ceiling rate; the configured framerate is enforced
            // later by dropping frames, so changing it needs no camera restart.
            _camera.FramesPerSecond = (float)Constants.MAX_FRAMERATE;
            _camera.Start();
        }

        public void Start() {
            if (_running) return;
            // Resetting to zero makes dt large on the first frame, so it is not skipped by the
            // rate limit.
            _previousFrameBroadcastTime = 0;

            if (_stream != null) {
                // Sending an ACK invites the peer to send its first frame; without it both sides
                // could wait forever for an acknowledgement.
                _stream.Send(new ACKPacket());
            }
            _running = true;
        }

        public void Stop() {
            if (_running == false) return;
            _running = false;
        }

        /*
         * set the network stream from GTClient
         */
        public void SetStream(IObjectStream stream) {
            _stream = stream;
            if (_stream == null) return;
            // A stream attached after Start still needs the initial ACK, otherwise the peer never
            // begins sending.
            if (_running) _stream.Send(new ACKPacket());
        }

        /*
         * Set the current network protocol.
         */
        public void SetVideoProtocol(Constants.VIDEO_PROTOCOLS videoProtocol) {
            _currentVideoProtocol = videoProtocol;
        }

        /*
         * Set the current framerate.
         */
        public void SetFramerate(double framerate) {
            // Zero is rejected because 1.0/framerate is used as the minimum interval between
            // frames.
            if (framerate <= 0 || framerate > Constants.MAX_FRAMERATE) {
                throw new ArgumentException("Invalid framerate", "framerate");
            }
            _currentFramerate = framerate;
        }

        /*
         * Set the current jpeg compression ratio.
         */
        public void SetJPEGCompression(int jpegCompression) {
            if (jpegCompression < 0 || jpegCompression > 100) {
                throw new ArgumentException("Invalid compression ratio", "jpegCompression");
            }
            _currentJPEGCompression = jpegCompression;
        }

        /*
         * If the stream is busy, then slow down sending.
         */
        public void SlowDown() {
            // Pushing the last-send time to now makes the next frames fall inside the rate
            // interval, delaying sending by one interval.
            _previousFrameBroadcastTime = DateTime.Now.Ticks;
        }


        /**********************/
        /* Networking Methods */
        /**********************/

        /*
         * Handled by MediaspaceForm. MediaspaceForm calls this method
         * upon receiving an appropriate incoming message.
         */
        public void HandleIncomingMessage(object receivedObject) {
            // When receiving an ACK packet, we know that
            // the stream is available for sending packets
            if (receivedObject is ACKPacket) {
                // Only the flag is set; the frame is sent from the camera callback when the next
                // frame arrives.
                _ackReceived = true;
                return;
            }

            // When receiving a VideoPacket, we'll extract the image
            // and send the notification to the monitor, and send
            // an ACK message to the sender
            if (receivedObject is VideoPacket) {
                VideoPacket vp = (VideoPacket)receivedObject;
                Bitmap image = vp.getBitmap();
                if (image != null && ImageReceived != null) {
                    ImageReceived(image);
                }
                if (_stream != null) {
                    // Acknowledging every received frame, even one that failed to decode into an
                    // image, keeps the sender from stalling.
                    _stream.Send(new ACKPacket());
                }
            } else throw new Exception("Unknown packet received!");
        }


        /*************************/
        /* Event Callback Method */
        /*************************/

        /*
         * camera_ReceivedFrame: Callback method called when a new camera snapshot has been
         * taken.  We send that frame across the network here.
         */
        private void camera_ReceivedFrame(object sender, CameraEventArgs e) {
            //turn the Bitmap image received from the camera into a VideoPacket
            VideoPacket videoPacket = new VideoPacket(e.Bitmap, _currentVideoProtocol, _currentJPEGCompression);

            if (_running == false) return;

            // If we're not connected, fire off and exit.
            if (_stream == null) {
                if (ImageSent != null) {
                    ImageSent(e.Bitmap);
                }
                return;
            }

            // Check if we should skip this frame to minimize bandwidth
            // usage.  The statement here says: If the time that has
            // elapsed since the last time we sent is small and positive,
            // then skip this frame.
            double dt;
            // Ticks are 100 ns, so dividing by TicksPerSecond gives seconds; at 15 fps the minimum
            // gap is 1/15 ≈ 0.067 s.
            dt = (DateTime.Now.Ticks - _previousFrameBroadcastTime) / (double)TimeSpan.TicksPerSecond;
            // A negative dt, such as when the clock moves back, never blocks sending.
            if (dt > 0 && dt < 1.0/_currentFramerate) 
                return;

            // Only send a frame when we've received an ACK
            if (_ackReceived == false) return;
            // Cleared before sending, so the next frame waits for the peer's ACK to this one even
            // when that ACK arrives while this frame is still being sent.
            _ackReceived = false;

            _stream.Send(videoPacket, new MessageDeliveryRequirements(Reliability.Reliable, MessageAggregation.Aggregatable, Ordering.Ordered));
            _previousFrameBroadcastTime = DateTime.Now.Ticks;
            if (ImageSent != null) {
                ImageSent(e.Bitmap);
            }
        }
    }
}
