using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using GT;
using GT.Utilities;
using EasyImages;

namespace MEdiaSpaceCore
{

    /*
     * This class is used to send image data over the network
     */
    [Serializable]
    class VideoPacket
    {

        // Width/height of the image in this video packet
        private int _width;
        private int _height;

        private Constants.VIDEO_PROTOCOLS _encoding;
        private byte[] _imageData;
        /// <summary>
        /// The decoded bitmap is cached locally and never serialized, so only the encoded bytes are
        /// sent.
        /// </summary>
        [NonSerialized]
        private Bitmap _decodedImageData;


        /******************/
        /* Public Methods */
        /******************/

        public VideoPacket(Bitmap bitmap, Constants.VIDEO_PROTOCOLS encoding) :
            this(bitmap, encoding, 50)
        {
        }

        public VideoPacket(Bitmap bitmap, Constants.VIDEO_PROTOCOLS encoding, int compressionRatio)
        {
            if (bitmap == null) 
                throw new ArgumentNullException("bitmap");

            // First, lock the data bits

            BitmapData bData = bitmap.LockBits(
                    new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                    ImageLockMode.ReadWrite,
                    PixelFormat.Format24bppRgb);

            _width = bitmap.Width;
            _height = bitmap.Height;
            _encoding = encoding;

            switch (_encoding)
            {
                case Constants.VIDEO_PROTOCOLS.RAW:
                {
                    // Assumes the stride equals width*3; a 641-pixel width gives 1923 bytes per
                    // row but a stride of 1924, so rows would be copied skewed.
                    int dataSize = bitmap.Width * bitmap.Height * Constants.BYTES_PER_PIXEL;
                    _imageData = new byte[dataSize];
                    System.Runtime.InteropServices.Marshal.Copy(bData.Scan0, _imageData, 0, dataSize);
                    break;
                }
                case Constants.VIDEO_PROTOCOLS.JPEG:
                {
                    JPEG jpeg = new JPEG(bitmap, compressionRatio);
                    _imageData = jpeg.GetByteArray();
                    break;
                }
                default:
                    throw new Exception("Invalid encoding protocol for video packet encoding");
            }

            // clear locked data
            bitmap.UnlockBits(bData);
        }

        public int getWidth()
        {
            return _width;
        }

        public int getHeight()
        {
            return _height;
        }

        public Bitmap getBitmap()
        {

            // if there's no bitmap stored, then construct one
            if (_decodedImageData == null)
            {
                switch (_encoding)
                {
                    case Constants.VIDEO_PROTOCOLS.RAW:
                    {
                        // Widening to long keeps large dimensions from overflowing the size check;
                        // e.g. 640x480 needs 921,600 bytes.
                        if (_imageData == null || _width <= 0 || _height <= 0 ||
                            (long)_width * _height * Constants.BYTES_PER_PIXEL > _imageData.Length)
                        {
                            throw new Exception("Invalid image dimensions for video packet decoding");
                        }
                        unsafe
                        {
                            fixed (byte* p = _imageData)
                            {
                                System.IntPtr address = new System.IntPtr(p);
                                // This Bitmap uses the array's memory through a pointer that is
                                // pinned only inside the fixed block, so it stays valid only while
                                // the array does not move.
                                _decodedImageData = new Bitmap(_width, _height, _width * Constants.BYTES_PER_PIXEL,
                                                               PixelFormat.Format24bppRgb, address);
                            }
                        }
                        break;
                    }
                    case Constants.VIDEO_PROTOCOLS.JPEG:
                    {
                        // Creating a Bitmap from a stream reads pixels lazily, so the stream must
                        // remain open as long as the bitmap is in use.
                        MemoryStream mstream = new MemoryStream();
                        mstream.Write(_imageData, 0, _imageData.Length);
                        _decodedImageData = new Bitmap(mstream);
                        mstream.Close();
                        mstream.Dispose();
                        break;
                    }
                    default:
                        throw new Exception("Invalid encoding protocol for video packet decoding");
                }
            }

            return _decodedImageData;
        }
    }
}
