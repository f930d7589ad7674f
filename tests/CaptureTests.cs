/*
 * Tests CtrlFPCapture's capture events with the image source chosen by environment variables: an
 * ActiveX folder, an SDK folder, or neither. Capture hosts the control in a shown form and records
 * the start, stop and error events as one semicolon-joined string. It drops a BMP into the chosen
 * folder and pumps messages until the captured bitmap arrives. Each test then checks that event
 * string and the delivered image.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FPCapture.control;
using Xunit;

public class CaptureTests
{
    private readonly string glass = TestEnv.NewDir();

    /// <summary>
    /// Starts a CtrlFPCapture in a shown form with the given sensor stand-ins attached, puts a
    /// finger on the glass, and returns what reached the capture events.
    /// </summary>
    private string Capture(string axGlass, string sdkGlass, out Bitmap captured)
    {
        // Both variables are set before the control is built. Passing null removes a variable, so
        // only the given folder is configured.
        Environment.SetEnvironmentVariable("ZKFP_SENSOR_DIR", axGlass);
        Environment.SetEnvironmentVariable("ZKFP2_SENSOR_DIR", sdkGlass);
        Bitmap image = null;
        string events = "";
        using (Form form = new Form())
        {
            CtrlFPCapture ctrl = new CtrlFPCapture();
            form.Controls.Add(ctrl);
            ctrl.OnCaptureStartEvent += () => events += "start;";
            ctrl.OnCaptureStopEvent += () => events += "stop;";
            ctrl.OnCaptureErrorEvent += e => events += e.Message + ";";
            ctrl.OnFingerPrintCapturedEvent += bmp => image = bmp;
            form.Show();
            ctrl.Start();
            // A finger is placed only when Start raised just the start event. After an error the
            // string holds the message and is returned without waiting.
            if (events == "start;")
            {
                // The ActiveX folder wins when both are given.
                TestEnv.Bmp(Path.Combine(axGlass ?? sdkGlass, "finger.bmp"), Color.White);
                TestEnv.PumpUntil(() => image != null);
                // The file must be gone from the folder by the time the image arrives.
                Assert.Empty(Directory.GetFiles(axGlass ?? sdkGlass));
                ctrl.Stop();
            }
        }
        // Clearing the variables after the form is disposed keeps later tests from seeing a
        // configured source.
        Environment.SetEnvironmentVariable("ZKFP_SENSOR_DIR", null);
        Environment.SetEnvironmentVariable("ZKFP2_SENSOR_DIR", null);
        captured = image;
        return events;
    }

    [Fact]
    public void TheActiveXSensorDeliversTheImageOnTheGlass()
    {
        Bitmap bmp;
        Assert.Equal("start;stop;", Capture(glass, null, out bmp));
        // The 140 by 180 BMP from TestEnv.Bmp must arrive as 280 by 360, twice its size each way.
        Assert.Equal(new Size(280, 360), bmp.Size);
        // The image is turned 180 degrees: the dark finger stays centred, the corners light.
        Assert.True(bmp.GetPixel(5, 5).R > 200);
        Assert.True(bmp.GetPixel(140, 180).R < 50);
    }

    [Fact]
    public void TheSdkSensorTakesOverWithoutTheActiveX()
    {
        Bitmap bmp;
        Assert.Equal("start;stop;", Capture(null, glass, out bmp));
        Assert.Equal(System.Drawing.Imaging.PixelFormat.Format8bppIndexed, bmp.PixelFormat);
        Assert.True(bmp.GetPixel(5, 5).R > 200);
        Assert.True(bmp.GetPixel(bmp.Width / 2, bmp.Height / 2).R < 50);
    }

    [Fact]
    public void WithoutASensorTheErrorEventCarriesTheDriverMessage()
    {
        Bitmap bmp;
        Assert.Equal("初始化设备失败，请安装(重新安装)驱动;", Capture(null, null, out bmp));
        Assert.Null(bmp);
    }
}
