/*
 * Enumerates four export choices, valued 0 through 3 in declaration order.
 */
using System.Windows.Forms;
using FPCapture.model;
using FPCapture.Ctrl;
using FPCapture.control;
using FPCapture.Properties;
using System.Drawing.Imaging;

namespace FPCapture.Dlg
{
    public enum ExportType
    {
        FP_Pdf,
        SR_Pdf,
        INFO,
        INFO_SNED
    }
}
