/*
 * Base user control for capture devices: subclasses override Start and Stop and pass each captured
 * bitmap to InvokeOnFingerPrintCaptured, which raises the event only when it has a subscriber.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FPCapture.control
{
    public class CapBaseCtrl : UserControl
    {
        public event OnFingerPrintCaptured OnFingerPrintCapturedEvent;

        public CapBaseCtrl()
            : base()
        {
        }

        public void InvokeOnFingerPrintCaptured(Bitmap bmp)
        {
            if (OnFingerPrintCapturedEvent != null) OnFingerPrintCapturedEvent(bmp);
        }

        public virtual void Start()
        {
        }

        public virtual void Stop()
        {
        }
    }
}
