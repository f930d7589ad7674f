using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using AxZKFPEngXControl;

namespace FPCapture.control
{
  public partial class ZKFPControl : CapBaseCtrl
  {
    /// <summary>
    /// One temp file per control, reused for every received image and deleted with the control.
    /// </summary>
    private string tmpFile;
    public ZKFPControl()
    {
      InitializeComponent();
      // GetTempFileName also creates the empty file.
      tmpFile = Path.GetTempFileName();
      axZKFPEngX1.OnImageReceived += new AxZKFPEngXControl.IZKFPEngXEvents_OnImageReceivedEventHandler(OnImageReceived);
    }

    public override void Start()
    {
      // InitEngine must run before BeginCapture.
      axZKFPEngX1.InitEngine();
      axZKFPEngX1.BeginCapture();
    }

    public override void Stop()
    {
      axZKFPEngX1.EndEngine();
    }

    /// <summary>
    /// The device image is saved to the temp file, turned 180 degrees, scaled to 280x360 and
    /// converted to 8-bit indexed before subscribers get it.
    /// </summary>
    private void OnImageReceived(object sender, IZKFPEngXEvents_OnImageReceivedEvent e)
    {
      axZKFPEngX1.SaveBitmap(tmpFile);
      Bitmap bmp;
      // The loaded image and the steps before the last are let go, so the temp file is free for
      // the next image.
      using (Image img = Image.FromFile(tmpFile))
      {
        img.RotateFlip(RotateFlipType.Rotate180FlipNone);

        using (var full = new Bitmap(img))
        using (var sized = new Bitmap(full, new Size(280, 360)))
        {
          bmp = sized.Clone(new Rectangle(0, 0, 280, 360), PixelFormat.Format8bppIndexed);
        }
      }
      InvokeOnFingerPrintCaptured(bmp);

    }


  }
}
