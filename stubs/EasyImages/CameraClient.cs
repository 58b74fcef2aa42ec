// Stand-in for the EasyImages camera client: there is no camera here, so after Start it makes
// synthetic 24-bit frames (a bar that moves across a changing background) about FramesPerSecond
// times a second on a background thread and raises ReceivedFrame with each one.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;

namespace EasyImages
{
    public class CameraEventArgs : EventArgs
    {
        public Bitmap Bitmap { get; private set; }

        public CameraEventArgs(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }
    }

    public class CameraClient
    {
        public delegate void ReceivedFrameEventHandler(object sender, CameraEventArgs e);
        public event ReceivedFrameEventHandler ReceivedFrame;

        public float FramesPerSecond { get; set; }

        private const int WIDTH = 320;
        private const int HEIGHT = 240;
        private readonly string _name;

        public CameraClient(string name)
        {
            _name = name;
            FramesPerSecond = 15;
        }

        public void Start()
        {
            Thread capture = new Thread(Capture);
            capture.Name = _name;
            capture.IsBackground = true;
            capture.Start();
        }

        private void Capture()
        {
            for (int frame = 0; ; frame++)
            {
                // The receivers keep the frame (it may be shown later on another thread), so it
                // is left to the collector rather than disposed here.
                Bitmap bitmap = new Bitmap(WIDTH, HEIGHT, PixelFormat.Format24bppRgb);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.FromArgb(40, (frame * 3) % 256, 120));
                    g.FillRectangle(Brushes.White, (frame * 8) % WIDTH, 0, 20, HEIGHT);
                    // The frame counter in binary, one square a bit.
                    for (int bit = 0; bit < 16; bit++)
                    {
                        g.FillRectangle(((frame >> bit) & 1) == 1 ? Brushes.Yellow : Brushes.Black,
                                        WIDTH - 12 * (bit + 1), HEIGHT - 12, 10, 10);
                    }
                }
                ReceivedFrameEventHandler handler = ReceivedFrame;
                if (handler != null) handler(this, new CameraEventArgs(bitmap));
                Thread.Sleep(TimeSpan.FromSeconds(1.0 / Math.Max(FramesPerSecond, 0.1f)));
            }
        }
    }
}
