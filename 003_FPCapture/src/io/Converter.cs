/*
 * Byte and string helpers: a hex listing of bytes, GBK and UTF-8 encoding, and UTF-8 decoding,
 * which GetString also uses.
 */
using System;
using System.Text;

namespace FPCapture.io
{
    public class Converter
    {
        public static String ByteArrayToString(byte[] buf)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < buf.Length; i++)
            {

                // Each byte becomes "0x" plus two uppercase hex digits and ", ": {10, 255} gives
                // "0x0A, 0xFF, ", including the trailing separator.
                sb.AppendFormat("0x{0:X2}, ", buf[i]);

            }
            return sb.ToString();
        }

        public static byte[] GBK(string content)
        {
            return Encoding.GetEncoding("GBK").GetBytes(content);
        }


        public static byte[] UTF8(string content)
        {
            return Encoding.UTF8.GetBytes(content);
        }

        public static string UTF8(byte[] bytes)
        {
            return Encoding.UTF8.GetString(bytes);
        }

        public static string GetString(byte[] bytes)
        {
            return UTF8(bytes);
        }


    }
}
