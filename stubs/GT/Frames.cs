// Stand-in for the GT groupware toolkit (no registry serves it): the wire format shared by Client
// and ClientRepeater. A frame is the channel (1 byte), the payload length (4 bytes) and the payload.
using System;
using System.IO;

namespace GT.Net
{
    internal static class Frames
    {
        public static byte[] Build(byte channel, byte[] payload)
        {
            byte[] frame = new byte[5 + payload.Length];
            frame[0] = channel;
            BitConverter.GetBytes(payload.Length).CopyTo(frame, 1);
            payload.CopyTo(frame, 5);
            return frame;
        }

        /// <summary>Reads one whole frame and gives its payload; null when the connection has closed.</summary>
        public static byte[] Read(Stream stream, out byte channel)
        {
            byte[] header = ReadExactly(stream, 5);
            channel = header == null ? (byte)0 : header[0];
            return header == null ? null : ReadExactly(stream, BitConverter.ToInt32(header, 1));
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            try
            {
                while (done < count)
                {
                    int read = stream.Read(buffer, done, count - done);
                    if (read <= 0) return null;
                    done += read;
                }
            }
            catch (IOException) { return null; }
            catch (ObjectDisposedException) { return null; }
            return buffer;
        }

        /// <summary>Writes a frame; false when the connection has closed, and the frame is lost.</summary>
        public static bool Write(Stream stream, byte[] frame)
        {
            lock (stream)
            {
                try
                {
                    stream.Write(frame, 0, frame.Length);
                    return true;
                }
                catch (IOException) { return false; }
                catch (ObjectDisposedException) { return false; }
            }
        }
    }
}
