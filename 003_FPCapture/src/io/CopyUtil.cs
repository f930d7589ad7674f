/*
 * Copies a stream to another stream in 4 KB chunks, with overloads that open files at either end.
 * Output files are opened with FileMode.Create, which replaces any existing content; streams
 * passed in by the caller are left open.
 */
using System;
using System.IO;

namespace FPCapture.io
{
    public class CopyUtil
    {


        public static void Copy(Stream inputstream, Stream outstream)
        {
            byte[] buffer = new byte[4096];
            int i = 0;
            // Read returns 0 only at the end of the stream, and only the i bytes read are written,
            // so a short final chunk is copied exactly.
            while ((i = inputstream.Read(buffer, 0, buffer.Length)) > 0)
            {
                outstream.Write(buffer, 0, i);
            }
            outstream.Flush();
        }
        public static void Copy(Stream inputstream, String outfile)
        {
            // Only the file stream opened here is closed; the caller's input stream stays open.
            using (Stream outstream = new FileStream(outfile, FileMode.Create, FileAccess.Write))
            {
                Copy(inputstream, outstream);
            }
        }
        public static void Copy(String infile, Stream outstream)
        {
            using (Stream inputstream = new FileStream(infile, FileMode.Open, FileAccess.Read))
            {
                Copy(inputstream, outstream);
            }
        }
        public static void Copy(String infile, String outfile)
        {

            using (Stream inputstream = new FileStream(infile, FileMode.Open, FileAccess.Read))
            {
                using (Stream outstream = new FileStream(outfile, FileMode.Create, FileAccess.Write))
                {
                    Copy(inputstream, outstream);
                }
            }
        }



    }
}
