/*
 * Sets the log folder to log under the workspace, then runs the main window on this STA thread.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FPCapture.log;

namespace FPCapture
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Logger.LogDir = Path.Combine(Config.Workspace, "log");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
