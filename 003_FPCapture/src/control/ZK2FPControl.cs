/*
 * Start initialises the SDK, opens device 0, reads the image size, allocates a buffer of one byte
 * per pixel and starts a 100 ms WinForms timer. Each tick asks the device to fill that buffer.
 * When it succeeds, the buffer becomes a greyscale-palette bitmap that is passed to
 * InvokeOnFingerPrintCaptured. Stop halts the timer before closing the device and terminating the
 * SDK.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using libzkfpcsharp;

namespace FPCapture.control
{
    /// <summary>
    /// Capture control for the second ZK sensor, driven through its SDK. The device is polled for
    /// an image, and each image is handed on as an 8-bit grey bitmap. A failing start throws.
    /// </summary>
    public class ZK2FPControl : CapBaseCtrl
    {
        private IntPtr devHandle = IntPtr.Zero;
        private int width;
        private int height;
        private byte[] imgBuffer;
        private Timer timer = new Timer();

        public ZK2FPControl()
        {
            timer.Interval = 100;
            timer.Tick += OnTick;
        }

        public override void Start()
        {
            int ret = zkfp2.Init();
            if (ret != 0)
            {
                // Any non-zero result is an error code, which the exception message carries.
                throw new Exception(String.Format("zkfp2.Init error {0}", ret));
            }
            devHandle = zkfp2.OpenDevice(0);
            if (devHandle == IntPtr.Zero)
            {
                // Terminate undoes Init before throwing, so a failed open leaves the SDK closed
                // again.
                zkfp2.Terminate();
                throw new Exception("zkfp2.OpenDevice error");
            }
            width = GetParameter(1);
            height = GetParameter(2);
            // One byte per pixel, so a 300 by 400 image needs 120000 bytes.
            imgBuffer = new byte[width * height];
            timer.Start();
        }

        public override void Stop()
        {
            // The timer stops first, so no tick reads from a handle that is being closed.
            timer.Stop();
            zkfp2.CloseDevice(devHandle);
            devHandle = IntPtr.Zero;
            zkfp2.Terminate();
        }

        /// <summary>
        /// Code 1 gives the image width and code 2 its height.
        /// </summary>
        private int GetParameter(int code)
        {
            byte[] value = new byte[4];
            int size = value.Length;
            zkfp2.GetParameters(devHandle, code, value, ref size);
            // Only the first four bytes are read, as an Int32 in the machine's byte order.
            return BitConverter.ToInt32(value, 0);
        }

        private void OnTick(object sender, EventArgs e)
        {
            // A result of zero means the buffer was filled; any other result is ignored until the
            // next tick.
            if (zkfp2.AcquireFingerprintImage(devHandle, imgBuffer) == 0)
            {
                InvokeOnFingerPrintCaptured(ToBitmap());
            }
        }

        private Bitmap ToBitmap()
        {
            // A new 8-bit indexed bitmap comes with a system colour palette, so entry i is set to
            // grey level i to show the raw bytes as greys.
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            ColorPalette palette = bmp.Palette;
            for (int i = 0; i < 256; i++)
            {
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            bmp.Palette = palette;
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            // Rows are copied one at a time because Stride is padded to a multiple of four. A
            // width of 301 gives a stride of 304, so a single bulk copy would skew the image.
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(imgBuffer, y * width, data.Scan0 + y * data.Stride, width);
            }
            bmp.UnlockBits(data);
            return bmp;
        }
    }
}
