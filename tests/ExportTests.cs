/*
 * Runs DlgExportAction end to end for PDF, INFO archive and mailed-archive exports, and the ErrDlg
 * log mail. MailServer is an xUnit class fixture: it runs a setup script, starts a Python SMTP
 * server on port 587 that writes into a Maildir, and kills it on dispose. Each ExportTests
 * instance points Config.Workspace at its own folder. Export saves two users there and pumps
 * messages until both dialog rows reach a final state, closing any ErrDlg on a timer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FPCapture;
using FPCapture.cache;
using FPCapture.Ctrl;
using FPCapture.Dlg;
using FPCapture.log;
using FPCapture.model;
using ICSharpCode.SharpZipLib.Zip;
using iTextSharp.text.pdf;
using Xunit;

/// <summary>
/// The mail server stand-in from stubs/smtp, set up and started for the mail tests.
/// </summary>
public class MailServer : IDisposable
{
    public readonly string Maildir = TestEnv.NewDir();
    private readonly Process server;

    public MailServer()
    {
        // The scripts are looked up in an smtp folder beside the test binaries.
        string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "smtp");
        Process.Start("bash", Path.Combine(dir, "setup.sh")).WaitForExit();
        server = Process.Start("/usr/bin/python3", string.Format("{0} {1}", Path.Combine(dir, "server.py"), Maildir));
        // Blocks until a TCP connect to port 587 succeeds, so no test sends before the server
        // listens.
        TestEnv.PumpUntil(() =>
        {
            try
            {
                new TcpClient("127.0.0.1", 587).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        });
    }

    /// <summary>
    /// The mails that arrived, with their encoded headers decoded.
    /// </summary>
    public string[] Mails()
    {
        // Each encoded word of the form =?charset?B|Q?text?= is replaced by its text in the named
        // charset. B means base64, and Q goes through QDecode.
        return Directory.GetFiles(Path.Combine(Maildir, "new")).Select(f => Regex.Replace(File.ReadAllText(f),
            @"=\?([^?]+)\?([BQ])\?([^?]*)\?=", m => Encoding.GetEncoding(m.Groups[1].Value).GetString(
                m.Groups[2].Value == "B" ? Convert.FromBase64String(m.Groups[3].Value) : QDecode(m.Groups[3].Value)))).ToArray();
    }

    private static byte[] QDecode(string text)
    {
        List<byte> bytes = new List<byte>();
        for (int i = 0; i < text.Length; i++)
        {
            if (text[i] == '=')
            {
                // =E7 becomes byte 0xE7, and i skips the two hex digits.
                bytes.Add(Convert.ToByte(text.Substring(i + 1, 2), 16));
                i += 2;
            }
            else
            {
                // Underscore stands for a space. Any other character is taken as a single byte,
                // which holds only for ASCII input.
                bytes.Add((byte)(text[i] == '_' ? ' ' : text[i]));
            }
        }
        return bytes.ToArray();
    }

    public void Dispose()
    {
        server.Kill();
    }
}

public class ExportTests : IClassFixture<MailServer>
{
    private readonly MailServer mail;
    private readonly string ws = TestEnv.NewDir();
    private readonly string outdir = TestEnv.NewDir();
    /// <summary>
    /// Names the one user Save leaves without thumb types. It stays null unless a test sets it
    /// before Export.
    /// </summary>
    private string untyped;

    public ExportTests(MailServer mail)
    {
        this.mail = mail;
        Config.Workspace = ws;
        CaptureCache.GetUsers(true, ws);
    }

    private User Save(string name)
    {
        User user = new User { uuid = Guid.NewGuid().ToString(), name = name, createDate = "2024-01-01", proxyId = "P1" };
        user.reportReq = new FPCapture.model.ReportReq { type = "2f", urgent_hour = 24, remark = "备注" };
        // finger takes only 0 and 5, giving each user two images at slot 0; the INFO test counts
        // them.
        for (int finger = 0; finger < 10; finger += 5)
        {
            string path = Path.Combine("images", string.Format("{0}_{1}_0.bmp", user.uuid, finger));
            TestEnv.Bmp(Path.Combine(ws, path), Color.White);
            user.SetUserFPPath(finger, 0, path);
        }
        // Types are set on the same two fingers that have images.
        if (name != untyped)
        {
            user.SetUserFPType(0, "DL");
            user.SetUserFPType(5, "TA");
        }
        CaptureCache.SeveUser(user, ws);
        return user;
    }

    /// <summary>
    /// Runs the export dialog for two users until every row shows one of the final states, and
    /// returns the rows' states; an ErrDlg that opens is closed and its message kept.
    /// </summary>
    private string[] Export(ExportType type, out string error, params string[] finals)
    {
        string shown = null;
        // The timer fires on the UI thread while PumpUntil runs DoEvents. Each ErrDlg it finds is
        // closed, and the text of its single TextBox is kept.
        Timer closer = new Timer { Interval = 50 };
        closer.Tick += (sender, e) =>
        {
            foreach (ErrDlg dlg in Application.OpenForms.OfType<ErrDlg>().ToArray())
            {
                shown = dlg.Controls.OfType<TextBox>().Single().Text;
                dlg.Close();
            }
        };
        closer.Start();
        using (DlgExportAction dlg = new DlgExportAction(type, new[] { Save("甲"), Save("乙") }.ToList(), outdir))
        {
            dlg.Show();
            ListView list = dlg.Controls.OfType<DoubleBufferListView>().Single();
            // Column 1 of each row holds the state text.
            Func<string[]> states = () => list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
            // The dialog must also have cleared UseWaitCursor, so states are read only once it has
            // finished.
            TestEnv.PumpUntil(() => list.Items.Count == 2 && states().All(finals.Contains) && !dlg.UseWaitCursor);
            closer.Stop();
            error = shown;
            return states();
        }
    }

    [Fact]
    public void FingerprintPdfsAreWrittenPerUser()
    {
        string error;
        Assert.Equal(new[] { "100%", "100%" }, Export(ExportType.FP_Pdf, out error, "100%"));
        foreach (string name in new[] { "甲", "乙" })
        {
            // The user page plus one page per finger gives 11 pages.
            Assert.Equal(11, new PdfReader(Path.Combine(outdir, name + "的指纹信息.PDF")).NumberOfPages);
        }
    }

    [Fact]
    public void SimpleReportPdfsAreWrittenFromTheThumbTypes()
    {
        string error;
        Export(ExportType.SR_Pdf, out error, "100%");
        Assert.True(File.Exists(Path.Combine(outdir, "甲的先天人格报告.PDF")));
        Assert.True(File.Exists(Path.Combine(outdir, "乙的先天人格报告.PDF")));
    }

    [Fact]
    public void AUserWithoutThumbTypesFailsAloneInTheSimpleReportExport()
    {
        untyped = "甲";
        string error;
        // Only the untyped user fails, and the other still gets its PDF.
        Assert.Equal(new[] { "导出失败", "100%" }, Export(ExportType.SR_Pdf, out error, "100%", "导出失败"));
        Assert.Contains("导出报告失败", error);
        Assert.True(File.Exists(Path.Combine(outdir, "乙的先天人格报告.PDF")));
    }

    [Fact]
    public void InfoArchivesHoldTheUserAndImages()
    {
        string error;
        // The failure state is listed as final so a failure ends the wait and shows up in the
        // assertion instead of a timeout.
        Assert.Equal(new[] { "导出完毕", "导出完毕" }, Export(ExportType.INFO, out error, "导出完毕", "导出失败"));
        using (ZipFile zip = new ZipFile(Path.Combine(outdir, "乙的指纹信息.INFO")))
        {
            Assert.NotNull(zip.GetEntry("zip/user.json"));
            Assert.Equal(2, zip.Cast<ZipEntry>().Count(e => e.Name.StartsWith("zip/images/")));
        }
    }

    [Fact]
    public void InfoArchivesAreMailedToTheServiceAndTheCopyAddress()
    {
        // EmailCC is static; each mail test sets its own value.
        Config.EmailCC = "cc@agent.example";
        int before = mail.Mails().Length;
        string error;
        Assert.Equal(new[] { "发送完毕", "发送完毕" }, Export(ExportType.INFO_SNED, out error, "发送完毕", "发送失败"));
        string[] mails = mail.Mails();
        // One mail per user.
        Assert.Equal(before + 2, mails.Length);
        string sent = mails.Single(m => m.Contains("[甲]") && m.Contains("cc@agent.example"));
        Assert.Contains("service@vendor.example", sent);
        // The subject must carry the label for report type 2f and urgent_hour 24, each in
        // brackets.
        Assert.Contains("[RG-2: 先天人格分析报告] [24]", sent);
        string info = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(outdir, "甲的指纹信息.INFO")));
        // The base64 attachment is wrapped across lines, so line breaks are stripped before
        // comparing its first 60 characters.
        Assert.Contains(info.Substring(0, 60), sent.Replace("\r", "").Replace("\n", ""));
    }

    [Fact]
    public void AnEmptyCopyAddressFailsTheSendAndShowsTheError()
    {
        // With an empty copy address both sends must fail and an ErrDlg must open.
        Config.EmailCC = "";
        string error;
        Assert.Equal(new[] { "发送失败", "发送失败" }, Export(ExportType.INFO_SNED, out error, "发送完毕", "发送失败"));
        Assert.Contains("发送邮件失败", error);
    }

    [Fact]
    public void ErrDlgMailsBothLogs()
    {
        string previous = Logger.LogDir;
        Logger.LogDir = TestEnv.NewDir();
        Logger.Log(Level.INFO, "older entry");
        // Assigning the same folder rotates "older entry" into log.1.txt, so both log files exist
        // when the mail is sent.
        Logger.LogDir = Logger.LogDir;
        Logger.Log(Level.ERROR, "newer entry");
        string[] before = mail.Mails();
        Timer sender = new Timer { Interval = 50 };
        // On the first ErrDlg the timer stops itself and clicks the dialog's only button.
        sender.Tick += (s, e) =>
        {
            foreach (ErrDlg dlg in Application.OpenForms.OfType<ErrDlg>().ToArray())
            {
                sender.Stop();
                dlg.Controls.OfType<Button>().Single().PerformClick();
            }
        };
        sender.Start();
        try
        {
            ErrDlg.Show("错误信息", "测试", true);
            // The sent logs are let go, so logging goes on.
            Logger.Log(Level.INFO, "after the send");
        }
        finally
        {
            Logger.LogDir = previous;
        }
        string sent = mail.Mails().Except(before).Single();
        Assert.Contains("错误日志:测试", sent);
        Assert.Contains("filename=log.txt", sent);
        Assert.Contains("filename=log.1.txt", sent);
        Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("[INFO]")).Substring(0, 6), sent);
    }
}
