/*
 * Carries one camera frame as serializable bytes, either raw 24-bit pixel rows or JPEG data,
 * together with its size and encoding. The sender builds it from a Bitmap. After deserialization
 * the receiver calls getBitmap, which decodes the bytes once and caches the result, because the
 * cached bitmap is left out of serialization. VideoWrapper sends these packets, and the receiving
 * side answers each one with an ACKPacket.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using GT;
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

        /// <summary>
        /// Chooses the branch that both the constructor and getBitmap take; a value other than RAW
        /// or JPEG throws in either.
        /// </summary>
        private Constants.VIDEO_PROTOCOLS _encoding;
        /// <summary>
        /// For RAW, rows are packed with no padding, so 320×240 gives 320×3×240 = 230400 bytes; for
        /// JPEG, the encoder's output.
        /// </summary>
        private byte[] _imageData;
        /// <summary>
        /// Not serialized, so a received packet starts with null here and is decoded on the first
        /// getBitmap call.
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

            // The pixels are locked as 24 bits per pixel to match BYTES_PER_PIXEL for the RAW
            // copy; finally releases the lock even when encoding throws.
            try
            {
                switch (_encoding)
                {
                    case Constants.VIDEO_PROTOCOLS.RAW:
                    {
                        // Rows are padded to the stride (a 641-pixel width gives 1923 bytes per row
                        // but a stride of 1924), so each row is copied on its own.
                        int rowSize = bitmap.Width * Constants.BYTES_PER_PIXEL;
                        _imageData = new byte[rowSize * bitmap.Height];
                        for (int y = 0; y < bitmap.Height; y++)
                            System.Runtime.InteropServices.Marshal.Copy(bData.Scan0 + y * bData.Stride, _imageData, y * rowSize, rowSize);
                        break;
                    }
                    case Constants.VIDEO_PROTOCOLS.JPEG:
                    {
                        // compressionRatio goes to the encoder unchanged; the two-argument
                        // constructor uses 50.
                        JPEG jpeg = new JPEG(bitmap, compressionRatio);
                        _imageData = jpeg.GetByteArray();
                        break;
                    }
                    default:
                        throw new Exception("Invalid encoding protocol for video packet encoding");
                }
            }
            finally
            {
                // clear locked data
                bitmap.UnlockBits(bData);
            }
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
                        // The product is taken as long so large sizes can't overflow int, and data
                        // shorter than width×height×3 throws instead of reading past the array;
                        // 640×480 needs 921600 bytes.
                        if (_imageData == null || _width <= 0 || _height <= 0 ||
                            (long)_width * _height * Constants.BYTES_PER_PIXEL > _imageData.Length)
                        {
                            throw new Exception("Invalid image dimensions for video packet decoding");
                        }
                        // The Bitmap owns its pixels, copied in row by row to its own stride.
                        _decodedImageData = new Bitmap(_width, _height, PixelFormat.Format24bppRgb);
                        // Reverses the constructor's RAW copy, writing each packed row at its
                        // stride offset.
                        BitmapData dData = _decodedImageData.LockBits(new Rectangle(0, 0, _width, _height),
                                                                      ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                        int rowSize = _width * Constants.BYTES_PER_PIXEL;
                        for (int y = 0; y < _height; y++)
                            System.Runtime.InteropServices.Marshal.Copy(_imageData, y * rowSize, dData.Scan0 + y * dData.Stride, rowSize);
                        _decodedImageData.UnlockBits(dData);
                        break;
                    }
                    case Constants.VIDEO_PROTOCOLS.JPEG:
                    {
                        MemoryStream mstream = new MemoryStream();
                        mstream.Write(_imageData, 0, _imageData.Length);
                        _decodedImageData = new Bitmap(mstream);
                        break;
                    }
                    default:
                        throw new Exception("Invalid encoding protocol for video packet decoding");
                }
            }

            // Every call returns the same cached Bitmap, so each receiver shares one instance with
            // later calls.
            return _decodedImageData;
        }
    }
}
