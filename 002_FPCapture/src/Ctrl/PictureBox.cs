/*
 * A picture box that can be marked active. Changing Active repaints at once, and while active a
 * red frame is drawn over the image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FPCapture.Ctrl
{
    public class PictureBox : System.Windows.Forms.PictureBox
    {
        private int border = 2;
        private Boolean isActive = false;

        public PictureBox()
        {
        }
        public Boolean Active
        {
            get
            {
                return this.isActive;
            }
            set
            {
                if (this.isActive != value)
                {
                    this.isActive = value;
                    this.Refresh();
                }
            }
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            if (isActive)
            {
                using (Pen p = new Pen(Color.Red, border))
                {
                    // The pen is centered on the path, so the rectangle is inset by half the pen
                    // width. With border 2 it spans from (1,1) at Width-2 by Height-2, which keeps
                    // the whole stroke inside the control.
                    pe.Graphics.DrawRectangle(p, border / 2f, border / 2f, this.Width - border, this.Height - border);
                }
            }
        }


    }
}
