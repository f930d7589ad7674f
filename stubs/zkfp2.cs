// Stand-in for the second ZK sensor's SDK (libzkfpcsharp.zkfp2), which this machine does not
// have. Only the members that ZK2FPControl calls are here. The folder named by the environment
// variable ZKFP2_SENSOR_DIR is the sensor's glass: an image file put there is a finger placed on
// the sensor. With the variable unset no sensor is attached and Init returns an error code.
using System;
using System.Drawing;
using System.IO;
using ZKStubs;

namespace libzkfpcsharp
{
    public static class zkfp2
    {
        private const int ERR_INITLIB = -1;
        private const int ERR_CAPTURE = -8;
        private const int WIDTH = 300;
        private const int HEIGHT = 400;
        private static string glass;

        public static int Init()
        {
            glass = Environment.GetEnvironmentVariable("ZKFP2_SENSOR_DIR");
            if (String.IsNullOrEmpty(glass))
            {
                return ERR_INITLIB;
            }
            Directory.CreateDirectory(glass);
            return 0;
        }

        public static int Terminate()
        {
            glass = null;
            return 0;
        }

        public static IntPtr OpenDevice(int index)
        {
            return glass != null && index == 0 ? new IntPtr(1) : IntPtr.Zero;
        }

        public static int CloseDevice(IntPtr devHandle)
        {
            return 0;
        }

        /// <summary>
        /// Code 1 is the image width and code 2 its height, each written as a 4-byte integer.
        /// </summary>
        public static int GetParameters(IntPtr devHandle, int code, byte[] paramValue, ref int size)
        {
            byte[] value = BitConverter.GetBytes(code == 1 ? WIDTH : HEIGHT);
            Array.Copy(value, paramValue, value.Length);
            size = value.Length;
            return 0;
        }

        /// <summary>
        /// Fills imgBuffer with the finger on the glass as WIDTH x HEIGHT 8-bit grey pixels, row by
        /// row; with no finger there it returns an error code.
        /// </summary>
        public static int AcquireFingerprintImage(IntPtr devHandle, byte[] imgBuffer)
        {
            Bitmap taken = glass == null ? null : Glass.Take(glass);
            if (taken == null)
            {
                return ERR_CAPTURE;
            }
            using (var img = new Bitmap(taken, WIDTH, HEIGHT))
            {
                for (int y = 0; y < HEIGHT; y++)
                {
                    for (int x = 0; x < WIDTH; x++)
                    {
                        Color c = img.GetPixel(x, y);
                        imgBuffer[y * WIDTH + x] = (byte)((c.R * 299 + c.G * 587 + c.B * 114) / 1000);
                    }
                }
            }
            return 0;
        }
    }
}
