/*
 * Declares the capture delegates and a user control that runs one capture device at a time. Start
 * tries a ZKFPControl first and a ZK2FPControl second, and keeps whichever starts in capBaseCtrl.
 * Each captured bitmap from that device is re-raised on this control's UI thread. Stop shuts the
 * device down and clears the field, and the Image property shows a bitmap in the picture box.
 */
using System.Windows.Forms;

namespace FPCapture.control
{
    public delegate void OnFingerPrintCaptured(System.Drawing.Bitmap bmp);
    public delegate void OnCaptureError(System.Exception e);
    public delegate void OnCaptureStart();
    public delegate void OnCaptureStop();

    public partial class CtrlFPCapture : UserControl
    {
        /// <summary>
        /// Null means no device is running; Start and Stop both test it.
        /// </summary>
        private CapBaseCtrl capBaseCtrl;

        public event OnFingerPrintCaptured OnFingerPrintCapturedEvent;
        public event OnCaptureError OnCaptureErrorEvent;


        public event OnCaptureStart OnCaptureStartEvent;
        public event OnCaptureStop OnCaptureStopEvent;

        public CtrlFPCapture()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a ZKFPControl with the same layout settings as startZK, but does not subscribe to
        /// it or start it.
        /// </summary>
        private CapBaseCtrl createCaptureControl()
        {
            ZKFPControl ctrlZK = new ZKFPControl();
            ctrlZK.AutoSize = true;
            ctrlZK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ctrlZK.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlZK.Location = new System.Drawing.Point(0, 0);
            ctrlZK.Size = new System.Drawing.Size(150, 150);
            ctrlZK.TabIndex = 0;
            return ctrlZK;
        }

        /// <summary>
        /// The control is stored only after its Start returns without throwing, so a failed device
        /// leaves capBaseCtrl null and lets Start try the next one. The exception is logged and
        /// false is returned.
        /// </summary>
        private bool startZK()
        {
            try
            {
                ZKFPControl ctrlZK = new ZKFPControl();
                ctrlZK.AutoSize = true;
                ctrlZK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                ctrlZK.Dock = System.Windows.Forms.DockStyle.Fill;
                ctrlZK.Location = new System.Drawing.Point(0, 0);
                ctrlZK.Size = new System.Drawing.Size(150, 150);
                ctrlZK.TabIndex = 0;
                // Subscribing before Start means an image raised as soon as capture begins still
                // reaches the handler.
                ctrlZK.OnFingerPrintCapturedEvent += OnFingerPrintCaptured;
                ctrlZK.Start();
                this.capBaseCtrl = ctrlZK;
                return true;

            }
            catch (System.Exception ex)
            {
                log.Logger.Log(log.Level.ERROR, ex, "startZK error");
                return false;
            }
        }
        /// <summary>
        /// Same sequence as startZK, using ZK2FPControl.
        /// </summary>
        private bool startZK2()
        {
            try
            {
               
                ZK2FPControl ctrlZK = new ZK2FPControl();
                ctrlZK.AutoSize = true;
                ctrlZK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                ctrlZK.Dock = System.Windows.Forms.DockStyle.Fill;
                ctrlZK.Location = new System.Drawing.Point(0, 0);
                ctrlZK.Size = new System.Drawing.Size(150, 150);
                ctrlZK.TabIndex = 0;
                ctrlZK.OnFingerPrintCapturedEvent += OnFingerPrintCaptured;
                ctrlZK.Start();
                this.capBaseCtrl = ctrlZK;
                return true;
            }
            catch (System.Exception ex)
            {
                log.Logger.Log(log.Level.ERROR, ex, "startZK2 error");
                return false;
            }
            

        }
        /// <summary>
        /// Does nothing while a device is running. Because &amp;&amp; short-circuits, startZK2 runs
        /// only when startZK fails. If both fail, an error is sent to OnCaptureErrorEvent when it
        /// has a handler.
        /// </summary>
        public void Start()
        {
            if (this.capBaseCtrl != null)
            {
                return;
            }
            if (!startZK() && !startZK2())
            {
                System.Exception e = new System.Exception("初始化设备失败，请安装(重新安装)驱动");
                if (OnCaptureErrorEvent != null) OnCaptureErrorEvent(e);
                return;
            }
            OnCaptureStartEvent();


        }
        /// <summary>
        /// Does nothing when no device is running. capBaseCtrl is cleared only after the device's
        /// Stop succeeds, so if Stop throws, the control is kept and the exception goes to
        /// OnCaptureErrorEvent.
        /// </summary>
        public void Stop()
        {
            if (this.capBaseCtrl == null)
            {
                return;
            }
            try
            {
                this.capBaseCtrl.Stop();
                this.capBaseCtrl = null;
                OnCaptureStopEvent();
            }
            catch (System.Exception ex)
            {
                OnCaptureErrorEvent(ex);
            }

        }

        /// <summary>
        /// Only Bitmap values go in through the setter, so the cast holds for images set here, and
        /// null passes through.
        /// </summary>
        public System.Drawing.Bitmap Image
        {
            get
            {
                return (System.Drawing.Bitmap)this.pictureBox1.Image;
            }
            set
            {
                this.pictureBox1.Image = value;
            }
        }

        /// <summary>
        /// Invoke runs the re-raise on the thread that owns this control's window handle and waits
        /// for it to finish, so handlers can update other controls directly.
        /// </summary>
        void OnFingerPrintCaptured(System.Drawing.Bitmap bmp)
        {
            this.Invoke((System.Windows.Forms.MethodInvoker)delegate()
                {
                    OnFingerPrintCapturedEvent(bmp);
                });

        }



        /// <summary>
        /// Passes a click on the docked picture box on as this control's own MouseClick. The box
        /// fills the control from (0, 0), so the coordinates match.
        /// </summary>
        private void OnMouseClick(object sender, MouseEventArgs e)
        {
          this.OnMouseClick(e);
        }

    }
}
