// Stand-in for the EasyImages JPEG encoder: real JPEG encoding through System.Drawing. The
// callers' compression ratio runs from 0 to 100 %, so the encoder's quality is 100 minus it.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace EasyImages
{
    public class JPEG
    {
        private readonly byte[] _bytes;

        public JPEG(Bitmap bitmap, int compressionRatio)
        {
            ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            using (EncoderParameters parameters = new EncoderParameters(1))
            using (MemoryStream stream = new MemoryStream())
            {
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)(100 - compressionRatio));
                bitmap.Save(stream, codec, parameters);
                _bytes = stream.ToArray();
            }
        }

        public byte[] GetByteArray()
        {
            return _bytes;
        }
    }
}
