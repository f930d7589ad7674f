// Stand-in for the ZK fingerprint sensor's ActiveX control (AxZKFPEngXControl.AxZKFPEngX), which
// this machine does not have. Only the members that ZKFPControl and its designer call are here.
// The folder named by the environment variable ZKFP_SENSOR_DIR is the sensor's glass: an image file
// put there is a finger placed on the sensor. With the variable unset the ActiveX counts as not
// installed and the constructor throws.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ZKStubs;

namespace AxZKFPEngXControl
{
    public class IZKFPEngXEvents_OnImageReceivedEvent
    {
        public bool aImageValid;

        public IZKFPEngXEvents_OnImageReceivedEvent(bool aImageValid)
        {
            this.aImageValid = aImageValid;
        }
    }

    public delegate void IZKFPEngXEvents_OnImageReceivedEventHandler(object sender, IZKFPEngXEvents_OnImageReceivedEvent e);

    public class AxZKFPEngX : Control, ISupportInitialize
    {
        private readonly string glass;
        private readonly Timer timer = new Timer();
        private Bitmap image;

        public event IZKFPEngXEvents_OnImageReceivedEventHandler OnImageReceived;

        public AxZKFPEngX()
        {
            glass = Environment.GetEnvironmentVariable("ZKFP_SENSOR_DIR");
            if (String.IsNullOrEmpty(glass))
            {
                throw new InvalidOperationException("ZKFPEngX ActiveX control is not registered");
            }
            timer.Interval = 100;
            timer.Tick += (sender, e) => Poll();
        }

        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public int InitEngine()
        {
            Directory.CreateDirectory(glass);
            return 0;
        }

        public void BeginCapture()
        {
            timer.Start();
        }

        public void EndEngine()
        {
            timer.Stop();
        }

        public void SaveBitmap(string path)
        {
            image.Save(path, ImageFormat.Bmp);
        }

        private void Poll()
        {
            Bitmap taken = Glass.Take(glass);
            if (taken == null)
            {
                return;
            }
            image = taken;
            if (OnImageReceived != null)
            {
                OnImageReceived(this, new IZKFPEngXEvents_OnImageReceivedEvent(true));
            }
        }
    }
}
