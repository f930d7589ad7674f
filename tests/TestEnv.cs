using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FPCapture.log;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What every test needs: a log folder, the report font under the name the PDF code loads, and
/// temporary folders, images and a message pump for the WinForms tests.
/// </summary>
static class TestEnv
{
    public const string Font = @"c:\windows\fonts\SIMHEI.TTF";

    static TestEnv()
    {
        Logger.LogDir = NewDir();
        if (!File.Exists(Font))
        {
            File.Copy("/usr/share/fonts/truetype/arphic-gbsn00lp/gbsn00lp.ttf", Font);
        }
    }

    public static string NewDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "fptest-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// A small fingerprint-sized BMP, written whole under a temporary name and then moved in place,
    /// as a finger put on a sensor's glass must be.
    /// </summary>
    public static string Bmp(string path, Color color)
    {
        using (Bitmap bmp = new Bitmap(140, 180))
        {
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
                g.FillEllipse(Brushes.Black, 20, 20, 100, 140);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            bmp.Save(path + ".part", ImageFormat.Bmp);
        }
        File.Move(path + ".part", path);
        return path;
    }

    /// <summary>
    /// Runs the message loop until done() holds; fails after the timeout.
    /// </summary>
    public static void PumpUntil(Func<bool> done, int seconds = 30)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }
}
