/*
 * Reads a whole stream or file into a byte array, and the string overloads decode that array as
 * UTF-8 through Converter.
 */
using System;
using System.IO;
using System.Text;

namespace FPCapture.io
{
    public class IOBuffer
    {

        public static byte[] ReadAll(Stream stream)
        {
            MemoryStream msstream = new MemoryStream();
            // CopyTo starts at the stream's current position, so bytes already read are not
            // included.
            stream.CopyTo(msstream);
            return msstream.ToArray();
        }

        public static byte[] ReadAll(String path)
        {
            using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return ReadAll(stream);
            }
        }

        public static String ReadString(String path)
        {

            return Converter.GetString(ReadAll(path));
        }
        public static String ReadString(Stream stream)
        {
            return Converter.GetString(ReadAll(stream));
        }

    }
}
