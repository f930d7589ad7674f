/*
 * Tests the WinForms parts against a fresh workspace directory per test, which the constructor
 * assigns to Config.Workspace. The tests save users through CaptureCache and drive dialogs by
 * finding controls by name and clicking them. They feed the sensor by writing an image into the
 * folder named by ZKFP_SENSOR_DIR. They then reread the workspace with a forced load to check what
 * was persisted.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FPCapture;
using FPCapture.cache;
using FPCapture.Ctrl;
using FPCapture.Dlg;
using FPCapture.model;
using iTextSharp.text.pdf;
using Xunit;

public class AppTests
{
    private readonly string ws = TestEnv.NewDir();

    public AppTests()
    {
        Config.Workspace = ws;
        // Reads the new, empty workspace with forceLoad true before any test body runs.
        CaptureCache.GetUsers(true, ws);
    }

    private static User Save(string name, string createDate)
    {
        // Only uuid, name and createDate are set; MainForm's ordering test depends on createDate.
        User user = new User { uuid = Guid.NewGuid().ToString(), name = name, createDate = createDate };
        CaptureCache.SeveUser(user, Config.Workspace);
        return user;
    }

    private static UserInfoDlg ShowUserInfo(User user, string name)
    {
        UserInfoDlg dlg = new UserInfoDlg();
        if (user != null)
        {
            dlg.user = user;
            dlg.isModify = true;
            dlg.AfterPropertySet();
        }
        // The dialog is shown modelessly so the test can fill it and click OK; controls are found
        // by the names UserInfoDlg gives them.
        dlg.Show();
        dlg.Controls["name"].Text = name;
        dlg.Controls["sex"].Text = "女";
        ((ComboBox)dlg.Controls["type"]).SelectedItem = "ET: 6-12岁儿童版";
        ((Button)dlg.Controls["ok"]).PerformClick();
        return dlg;
    }

    [Fact]
    public void UserInfoDlgSavesANewUserAndTheModifiedOneInPlace()
    {
        using (UserInfoDlg dlg = ShowUserInfo(null, "王五"))
        {
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
        }
        User saved = CaptureCache.GetUsers(true, ws).Single();
        Assert.Equal("王五", saved.name);
        Assert.Equal("女", saved.sex);
        // The combo's display text was saved as the key et.
        Assert.Equal("et", saved.reportReq.type);
        Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), saved.createDate);
        // The saved record's path is relative to the workspace and lies under objdata.
        Assert.StartsWith("objdata", saved._save_path_);

        ShowUserInfo(saved, "王六").Dispose();

        // The edit rewrote the same record instead of adding a second file.
        Assert.Single(Directory.GetFiles(Path.Combine(ws, "objdata")));
        User modified = CaptureCache.GetUsers(true, ws).Single();
        Assert.Equal("王六", modified.name);
        Assert.Equal(saved.uuid, modified.uuid);
    }

    [Fact]
    public void UserInfoDlgRefusesAnEmptyName()
    {
        using (UserInfoDlg dlg = ShowUserInfo(null, "  "))
        {
            Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
            // The refusal text shows in the error label, and nothing is written to objdata.
            Assert.Contains(dlg.Controls.OfType<Label>(), l => l.Text == "姓名不能为空");
        }
        Assert.Empty(Directory.GetFiles(Path.Combine(ws, "objdata")));
    }

    [Fact]
    public void ACapturedImageLandsInTheSelectedSlotAndIsDeletedFromTheMenu()
    {
        string glass = TestEnv.NewDir();
        // The sensor folder must be set before the Workbench creates its capture control; finally
        // clears it so later tests run without a sensor.
        Environment.SetEnvironmentVariable("ZKFP_SENSOR_DIR", glass);
        try
        {
            User user = Save("赵七", "2024-01-01");
            using (Form form = new Form())
            {
                Workbench workbench = new Workbench();
                form.Controls.Add(workbench);
                form.Show();
                workbench.User = user;
                workbench.CtrlUserFPs.SelectedFingerIndex = 2;
                workbench.CtrlUserFPs.SelectedFingerprintIndex = 3;
                workbench.CtrlFPCapture.OnCaptureStartEvent += () => { };
                workbench.CtrlFPCapture.OnCaptureStopEvent += () => { };
                workbench.CtrlFPCapture.Start();

                // A white bitmap written to the folder counts as a placed finger, and the loop
                // pumps messages until a timer tick has saved it into finger 2, slot 3.
                TestEnv.Bmp(Path.Combine(glass, "finger.bmp"), Color.White);
                TestEnv.PumpUntil(() => user.GetUserFPPath(2, 3) != null);

                string image = Path.Combine(ws, user.GetUserFPPath(2, 3));
                Assert.Equal(new Size(280, 360), Image.FromFile(image).Size);
                // A fresh load returns the same relative path, so the capture was persisted and
                // not only shown.
                Assert.Equal(user.GetUserFPPath(2, 3), CaptureCache.GetUsers(true, ws).Single().GetUserFPPath(2, 3));

                // The menu item named delete removes the file and clears the stored path, which
                // the next two assertions check.
                workbench.CtrlUserFPs.Menu.Items["delete"].PerformClick();

                Assert.False(File.Exists(image));
                Assert.Null(CaptureCache.GetUsers(true, ws).Single().GetUserFPPath(2, 3));
                workbench.CtrlFPCapture.Stop();
            }
        }
        finally
        {
            Environment.SetEnvironmentVariable("ZKFP_SENSOR_DIR", null);
        }
    }

    [Fact]
    public void DlgSimpleReportWritesThePdf()
    {
        string path = Path.Combine(ws, "report.pdf");
        using (DlgSimpleReport dlg = new DlgSimpleReport())
        {
            dlg.Username = "孙八";
            dlg.Show();
            ComboBox[] thumbs = dlg.Controls.OfType<ComboBox>().ToArray();
            // thumbs[0] is the left thumb and thumbs[1] the right, in the order the dialog adds
            // them.
            thumbs[0].SelectedItem = "PE";
            thumbs[1].SelectedItem = "RTA";

            dlg.BuildReport(path);

            // The bar has reached 100 by the time BuildReport returns.
            Assert.Equal(100, dlg.Controls.OfType<ProgressBar>().Single().Value);
        }
        // iTextSharp's reader opens the output and finds at least one page.
        Assert.True(new PdfReader(path).NumberOfPages >= 1);
    }

    [Fact]
    public void MainFormListsTheSavedUsersNewestFirst()
    {
        // The older user is saved first, so the reversed listing shows the list does not follow
        // save order.
        Save("老用户", "2020-03-04");
        Save("新用户", "2025-06-07");
        using (MainForm form = new MainForm())
        {
            form.Show();
            ListView list = form.Controls.OfType<DoubleBufferListView>().Single();
            // An item's Text is its first column, the name.
            Assert.Equal(new[] { "新用户", "老用户" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal("2025-06-07", list.Items[0].SubItems[2].Text);
            // Once the form is built, the workbench shows the first row's user.
            Assert.Equal("新用户", form.Controls.OfType<Workbench>().Single().User.name);
        }
    }
}
