/*
 * Callback signatures for a shown-image change and a right click.
 */
using System.Windows.Forms;
using System.Drawing;

namespace FPCapture.Ctrl
{
    public delegate void OnShownChange(int fingerIndex, int fingerprintIndex, Bitmap bmp);
   
    public delegate void OnMouseRightClick(Point p);
}
