/*
 * Image and compression helpers. Images are resized by drawing them onto a new bitmap and encoded
 * as BMP bytes, with two fixed-size shortcuts. Byte data is gzip-compressed from a stream or from
 * several arrays and decompressed back into one array.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace FPCapture.utils
{
    public class WCanvas
    {
        /// <summary>
        /// Stretches the whole source onto a new 32bppArgb bitmap of the given size without keeping
        /// the aspect ratio; any exception returns null.
        /// </summary>
        public static Image BitmapReSize(Image map, Size newSize)
        {
            try
            {
                Image NewMap = new Bitmap(newSize.Width, newSize.Height);
                using (Graphics NewGraphics = Graphics.FromImage(NewMap))
                {
                    NewGraphics.DrawImage(map, new Rectangle(0, 0, newSize.Width, newSize.Height), new Rectangle(0, 0, map.Width, map.Height), GraphicsUnit.Pixel);
                }
                return NewMap;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static byte[] GetBitmap(Image src)
        {
            // Encodes the whole image as uncompressed BMP in memory.
            MemoryStream ms = new MemoryStream();
            src.Save(ms, ImageFormat.Bmp);
            return ms.ToArray();
        }

        /// <summary>
        /// The resized copy is disposed after it is encoded; the caller's image is not changed.
        /// </summary>
        public static byte[] GetBitmap(Image src, int w, int h)
        {
            using (Image reImg = BitmapReSize(src, new Size(w, h)))
            {
                return GetBitmap(reImg);
            }
        }

        /// <summary>
        /// Output is 320 pixels wide and 360 high.
        /// </summary>
        public static byte[] GetBitmap320h(Image src)
        {
            return GetBitmap(src, 320, 360);
        }

        /// <summary>
        /// Output is 280 pixels wide and 320 high.
        /// </summary>
        public static byte[] GetBitmap320h280(Image src)
        {
            return GetBitmap(src, 280, 320);
        }







        /// <summary>
        /// ToArray is called only after the GZipStream is disposed, because disposing writes the
        /// last compressed block. MemoryStream.ToArray still works after its stream is closed.
        /// </summary>
        public static byte[] Zip(Stream stream)
        {
            MemoryStream ms = new MemoryStream();
            using (GZipStream myGzip = new GZipStream(ms, System.IO.Compression.CompressionMode.Compress))
            {
                stream.CopyTo(myGzip);
            }
            return ms.ToArray();
        }

        /// <summary>
        /// Writes the arrays back to back into one gzip stream with no separators, so UnZip returns
        /// them joined: a 3-byte and a 5-byte array come back as 8 bytes.
        /// </summary>
        public static byte[] Zip(params byte[][] bits)
        {
            MemoryStream ms = new MemoryStream();
            using (GZipStream myGzip = new GZipStream(ms, System.IO.Compression.CompressionMode.Compress))
            {
                int size = 0;
                foreach (byte[] bit in bits)
                {
                    myGzip.Write(bit, 0, bit.Length);
                    size += bit.Length;
                }

                // The compressed size is read before the gzip stream is closed, so the printed
                // figure can be smaller than the final output.
                Console.WriteLine("source = " + size + ", gzip = " + ms.ToArray().Length + ", rate = " + ((ms.ToArray().Length * 1.0) / size));
            }
            return ms.ToArray();
        }

        /// <summary>
        /// Decompresses the whole input into one new array.
        /// </summary>
        public static byte[] UnZip(byte[] bytes)
        {
            MemoryStream ms = new MemoryStream(bytes);
            using (GZipStream myGzip = new GZipStream(ms, System.IO.Compression.CompressionMode.Decompress))
            {
                return Read(myGzip);
            }
        }

        /// <summary>
        /// Copies from the stream's current position to its end into a new array.
        /// </summary>
        public static byte[] Read(Stream stream)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

    }
}
