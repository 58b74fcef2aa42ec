// The example: one short program that plays the office end ("office", which also starts the
// relay) or the home end ("home [host]", host 127.0.0.1 by default) of the media space.
using System;
using System.Drawing;
using System.Windows.Forms;
using GT.Net;
using MEdiaSpaceCore;

namespace MEdiaSpaceExample
{
    /// <summary>
    /// One window for either end: the constructor wires the video wrapper, the audio wrapper and
    /// the shared variables to two channels of the relay, and the event handlers keep them in step.
    /// </summary>
    class EndForm : CustomForm
    {
        /// <summary>
        /// Chooses which end's settings Protocol, Compression and FrameRate read, so it must be set
        /// before the video wrapper is built from those reads.
        /// </summary>
        private readonly bool _home;
        private readonly Variables _variables = new Variables();
        private readonly AudioWrapper _audio = new AudioWrapper();
        private readonly VideoWrapper _video;
        private readonly IObjectStream _videoStream;
        private readonly PictureBox _localVideo = new PictureBox { Bounds = new Rectangle(10, 10, 320, 240), BackColor = Color.Black };
        private readonly PictureBox _remoteVideo = new PictureBox { Bounds = new Rectangle(340, 10, 320, 240), BackColor = Color.Black };
        private readonly TextBox _message = new TextBox { Bounds = new Rectangle(10, 260, 320, 20) };
        private readonly Label _remoteMessage = new Label { Bounds = new Rectangle(340, 260, 320, 20) };
        private readonly Button _call = new Button { Bounds = new Rectangle(10, 295, 90, 28), Text = "Call" };
        private readonly Button _settings = new Button { Bounds = new Rectangle(110, 295, 90, 28), Text = "Settings" };
        private readonly Button _door = new Button { Bounds = new Rectangle(210, 295, 90, 28), Text = "Door" };
        private readonly Label _doorStatus = new Label { Bounds = new Rectangle(340, 300, 320, 20), Text = "Door closed" };

        public EndForm(bool home, string host)
        {
            _home = home;
            Text = home ? "Home" : "Office";
            ClientSize = new Size(670, 335);
            // Only one door control is added: home gets the button that actuates the door, and the
            // office gets the label that shows when the door was opened.
            Controls.AddRange(new Control[] { _localVideo, _remoteVideo, _message, _remoteMessage, _call, _settings, home ? (Control)_door : _doorStatus });

            // The wrapper starts at the slow frame rate because no call is going yet, and it needs
            // _home already set.
            _video = new VideoWrapper(Protocol(), FrameRate(false), Compression(), image => DisplayImageInPictureBox(_localVideo, image));
            _video.ImageReceived += image => DisplayImageInPictureBox(_remoteVideo, image);

            Client client = new MEdiaSpaceClientConfiguration().BuildClient();
            // Both calls name the same host and port, so the client connects and waits for the
            // relay's greeting only on the first call and gives the second channel the same
            // connection.
            _videoStream = client.GetObjectStream(host, Constants.OFFICE_PORT, Constants.VIDEO_CHANNEL);
            IObjectStream dataStream = client.GetObjectStream(host, Constants.OFFICE_PORT, Constants.DATA_CHANNEL);
            // Handlers run on the client's tick thread. Messages that arrive before these lines
            // stay queued and are handed over on a later tick, since a tick with no handler leaves
            // the queue as it is.
            _videoStream.MessagesReceived += stream => Drain(stream, _video.HandleIncomingMessage);
            dataStream.MessagesReceived += stream => Drain(stream, _variables.HandleIncomingMessage);
            _video.SetStream(_videoStream);
            _variables.SetStream(dataStream);

            _audio.CallingAvailable += available => EnableControl(_call, available);
            _audio.CallConnected += talking => ApplyVideoConfiguration(talking);
            _call.Click += (sender, e) => { if (_audio.IsTalking()) _audio.StopCall(); else _audio.StartCall(); };
            _settings.Click += (sender, e) => { using (ControlPanel panel = new ControlPanel()) panel.ShowDialog(this); };

            if (home)
            {
                // The arguments are ignored because ApplyVideoConfiguration reads the home values
                // again through Protocol, Compression and FrameRate.
                _variables.HomeVideoConfigurationChanged += (protocol, compression, slow, fast) => ApplyVideoConfiguration(_audio.IsTalking());
                _variables.OfficeMessageChanged += message => DisplayTextInControl(_remoteMessage, message);
                _variables.OfficeSkypeHandleChanged += handle => _audio.SetSinkUsername(handle);
                _message.TextChanged += (sender, e) => _variables.homeMessage = _message.Text;
                _door.Click += (sender, e) => _variables.ActuateDoor();
                _variables.homeSkypeHandle = _audio.CurrentHandle();
            }
            else
            {
                _variables.OfficeVideoConfigurationChanged += (protocol, compression, slow, fast) => ApplyVideoConfiguration(_audio.IsTalking());
                _variables.HomeMessageChanged += message => DisplayTextInControl(_remoteMessage, message);
                _variables.HomeSkypeHandleChanged += handle =>
                {
                    // The home end has just connected: hand it everything, and invite its video,
                    // since the office's first ACK went out before anyone could hear it.
                    _audio.SetSinkUsername(handle);
                    _variables.Populate();
                    _video.SetStream(_videoStream);
                };
                _message.TextChanged += (sender, e) => _variables.officeMessage = _message.Text;
                _variables.DoorActuated += () => DisplayTextInControl(_doorStatus, "Door opened at " + DateTime.Now.ToLongTimeString());
                _variables.officeSkypeHandle = _audio.CurrentHandle();
            }
            _video.Start();
        }

        /// <summary>
        /// Empties the queue in arrival order, since DequeueMessage gives the oldest message and
        /// null when none waits: with three messages waiting, handle runs three times and the
        /// fourth call ends the loop.
        /// </summary>
        private static void Drain(IObjectStream stream, Action<object> handle)
        {
            object message;
            while ((message = stream.DequeueMessage()) != null) handle(message);
        }

        private Constants.VIDEO_PROTOCOLS Protocol()
        {
            return _home ? _variables.homeProtocol : _variables.officeProtocol;
        }

        private int Compression()
        {
            return _home ? _variables.homeCompression : _variables.officeCompression;
        }

        /// <summary>The fast rate during a conversation, the slow (ambient) one otherwise.</summary>
        private double FrameRate(bool talking)
        {
            // For example, the home end during a call gets homeFrameRateFast, and with no call it
            // gets homeFrameRateSlow.
            if (_home) return talking ? _variables.homeFrameRateFast : _variables.homeFrameRateSlow;
            return talking ? _variables.officeFrameRateFast : _variables.officeFrameRateSlow;
        }

        /// <summary>
        /// Reapplies all three settings, so a change of call state and a change of configuration
        /// take the same path, and talking only picks the fast or slow rate.
        /// </summary>
        private void ApplyVideoConfiguration(bool talking)
        {
            _video.SetVideoProtocol(Protocol());
            _video.SetJPEGCompression(Compression());
            _video.SetFramerate(FrameRate(talking));
        }
    }

    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // A missing first argument, or any value other than office or home, prints the usage
            // and ends.
            if (args.Length == 0 || (args[0] != "office" && args[0] != "home"))
            {
                Console.Error.WriteLine("usage: MEdiaSpaceExample office | home [host]");
                return;
            }
            // The office hosts the relay in this process, and Start is listening before it
            // returns, so the form's client can connect to it at once.
            if (args[0] == "office") new ClientRepeater(Constants.OFFICE_PORT).Start();
            Application.Run(new EndForm(args[0] == "home", args.Length > 1 ? args[1] : "127.0.0.1"));
        }
    }
}
