/*
 * Tests the FPCapture core helpers in a fresh workspace folder per test instance. It covers the
 * CaptureCache user records, the ZipUtil export and import, Logger rotation and the report-type
 * table. It also covers the path, bitmap and registry helpers, RUCache eviction and WCanvas.
 * SavedUser is the shared setup: it reads the workspace through GetUsers(true, ws), writes two
 * fingerprint images and saves a user whose image paths are relative to the workspace.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using FPCapture.cache;
using FPCapture.conf;
using FPCapture.log;
using FPCapture.model;
using FPCapture.reg;
using FPCapture.util;
using FPCapture.utils;
using FPCapture.zip;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

public class CoreTests
{
    private readonly string ws = TestEnv.NewDir();

    private User SavedUser(string name, string createDate)
    {
        CaptureCache.GetUsers(true, ws);
        User user = new User { name = name, createDate = createDate, reportReq = new ReportReq { type = "full" } };
        // The record stores only this relative path, and the image file is written at the
        // workspace joined with it.
        user.SetUserFPPath(0, 0, Path.Combine("images", name + "_0_0.bmp"));
        // Finger 5, slot 7 is set alongside 0,0, so the round trip covers a pair of non-zero
        // indices.
        user.SetUserFPPath(5, 7, Path.Combine("images", name + "_5_7.bmp"));
        TestEnv.Bmp(Path.Combine(ws, user.GetUserFPPath(0, 0)), Color.White);
        TestEnv.Bmp(Path.Combine(ws, user.GetUserFPPath(5, 7)), Color.Gray);
        CaptureCache.SeveUser(user, ws);
        return user;
    }

    [Fact]
    public void SavedUsersAreReadBackNewestFirstAndDeletedWithTheirImages()
    {
        SavedUser("old", "2020-01-02");
        User user = SavedUser("new", "2024-05-06");

        // Users must come back newest createDate first, so 2024-05-06 "new" precedes 2020-01-02
        // "old".
        List<User> users = CaptureCache.GetUsers(true, ws);

        Assert.Equal(new[] { "new", "old" }, users.Select(u => u.name));
        Assert.Equal("full", users[0].reportReq.type);
        // A handed-out copy is the caller's own, its report request too.
        users[0].reportReq.type = "2f";
        Assert.Equal("full", CaptureCache.GetUsers(false, ws)[0].reportReq.type);
        Assert.False(string.IsNullOrEmpty(users[0].uuid));
        Assert.Equal(user.GetUserFPPath(5, 7), users[0].GetUserFPPath(5, 7));

        // Deleting removes the record file at _save_path_ and the user's images under the
        // workspace, and drops the user from the next read.
        CaptureCache.DeleteUser(users[0], ws);

        Assert.False(File.Exists(Path.Combine(ws, user._save_path_)));
        Assert.False(File.Exists(Path.Combine(ws, user.GetUserFPPath(0, 0))));
        Assert.Equal(new[] { "old" }, CaptureCache.GetUsers(true, ws).Select(u => u.name));
    }

    [Fact]
    public void AnOldXmlRecordBecomesJson()
    {
        string objdata = Path.Combine(ws, "objdata");
        Directory.CreateDirectory(objdata);
        // The record is written as XML with a _save_path_ pointing elsewhere. Loading must rewrite
        // it as objdata/a.json, relative to the workspace, and delete the XML.
        User user = new User { name = "xml", age = "30", createDate = "2019-01-01", _save_path_ = "old/objdata/a.xml" };
        user.SetUserFPPath(1, 2, "images/x.bmp");
        using (Stream s = File.Create(Path.Combine(objdata, "a.xml")))
        {
            new System.Xml.Serialization.XmlSerializer(typeof(User)).Serialize(s, user);
        }
        // proxy.json sits beside the records, and the Single call below shows it is not read as a
        // user.
        File.WriteAllText(Path.Combine(objdata, "proxy.json"), "{}");

        User loaded;
        // Another program reading the record at the same time does not keep it from loading.
        using (File.Open(Path.Combine(objdata, "a.xml"), FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            loaded = CaptureCache.GetUsers(true, ws).Single();
        }

        Assert.Equal("xml", loaded.name);
        Assert.Equal("images/x.bmp", loaded.GetUserFPPath(1, 2));
        Assert.Equal(Path.Combine("objdata", "a.json"), loaded._save_path_);
        // The birthday is derived from the age.
        Assert.Equal(System.DateTime.Now.Year - 30, System.DateTime.Parse(loaded.birthday).Year);
        Assert.False(File.Exists(Path.Combine(objdata, "a.xml")));
        // A second load reads the converted JSON and still finds exactly one user.
        Assert.Equal("xml", CaptureCache.GetUsers(true, ws).Single().name);
    }

    [Fact]
    public void EveryRecordWithoutUuidOrBirthdayIsMendedOnLoad()
    {
        string objdata = Path.Combine(ws, "objdata");
        Directory.CreateDirectory(objdata);
        foreach (string name in new[] { "a", "b", "c" })
        {
            // Empty files come first only so that GetFiles reports the directory order the next
            // loop uses.
            File.WriteAllText(Path.Combine(objdata, name + ".json"), "");
        }
        // Records are read in directory order; here that order runs from the oldest to the newest.
        string[] files = Directory.GetFiles(objdata);
        for (int i = 0; i < files.Length; i++)
        {
            // File i gets name u{i} and a createDate whose year ends in i, so a later file is
            // newer. With three files the expected order is u2, u1, u0.
            File.WriteAllText(files[i], string.Format("{{\"_save_path_\":\"objdata/{0}\",\"name\":\"u{1}\",\"createDate\":\"202{1}-01-01\"}}", Path.GetFileName(files[i]), i));
        }

        List<User> users = CaptureCache.GetUsers(true, ws);

        Assert.Equal(new[] { "u2", "u1", "u0" }, users.Select(u => u.name));
        Assert.All(users, u => Assert.NotNull(u.birthday));
        // The uuids filled in on the first load must persist, because a second load returns the
        // same ones in the same order.
        Assert.Equal(users.Select(u => u.uuid), CaptureCache.GetUsers(true, ws).Select(u => u.uuid));
    }

    [Fact]
    public void ZipRoundTripCarriesTheUserImagesAndAnalysis()
    {
        User user = SavedUser("zip", "2024-01-01");
        string info = Path.Combine(ws, "zip.INFO");

        // Entries sit under a folder named after the user: zip/user.json and zip/images/...
        ZipUtil.Capture.zipUser(user, info, ws);

        List<string> names = new List<string>();
        using (ZipFile zip = new ZipFile(info))
        {
            foreach (ZipEntry e in zip)
            {
                names.Add(e.Name);
            }
        }
        Assert.Contains("zip/user.json", names);
        Assert.Contains("zip/images/zip_5_7.bmp", names);

        string cache = Path.Combine(ws, "cache");
        UserAnalyzeData data;
        // This first unzip, with true, must extract the images into cache. A fresh archive carries
        // no analysis data.
        Assert.True(ZipUtil.Analyze.unzipData(info, cache, out data, true));
        Assert.Equal("zip", data.user.name);
        Assert.Null(data.analyzeData);
        Assert.True(File.Exists(Path.Combine(cache, "images", "zip_0_0.bmp")));

        data.analyzeData = new AnalyzeData();
        data.analyzeData.SetFingerData(new FingerData { finger_index = 3, type = "DL" });
        // zipAnalyzeData receives only data, so it must write into the archive the data came from.
        // The second unzip finds finger 3 typed DL there.
        ZipUtil.Analyze.zipAnalyzeData(data);

        UserAnalyzeData again;
        Assert.True(ZipUtil.Analyze.unzipData(info, cache, out again, false));
        Assert.Equal("DL", again.analyzeData.GetFingerData(3).type);
        Assert.Equal("zip", again.user.name);

        // A missing archive returns false and sets the out value to null.
        Assert.False(ZipUtil.Analyze.unzipData(Path.Combine(ws, "missing.INFO"), cache, out again, true));
        Assert.Null(again);
    }

    [Fact]
    public void SettingLogDirKeepsOnePreviousLog()
    {
        string previous = Logger.LogDir;
        try
        {
            // Trace of the assertions: "first" goes to log.txt, and the next assignment, even to
            // the same folder, makes it log.1.txt. "second" then starts a new log.txt, and the
            // third assignment replaces log.1.txt with it. Only one previous log survives, and no
            // current log.txt remains.
            Logger.LogDir = ws;
            Logger.Log(Level.INFO, "first");
            Logger.LogDir = ws;
            Logger.Log(Level.INFO, "second");
            Logger.LogDir = ws;

            Assert.False(File.Exists(Path.Combine(ws, "log.txt")));
            Assert.Contains("second", File.ReadAllText(Path.Combine(ws, "log.1.txt")));
            Assert.DoesNotContain("first", File.ReadAllText(Path.Combine(ws, "log.1.txt")));
        }
        finally
        {
            // LogDir is static and shared by every test, so the earlier folder is put back.
            Logger.LogDir = previous;
        }
    }

    [Fact]
    public void ReportTypesMapBothWays()
    {
        Assert.Equal("WZ: 完整版报告", ConfReportType.GetValue("full"));
        // The last value maps back to key cd, so keys and values must share one order.
        Assert.Equal("cd", ConfReportType.GetKey(ConfReportType.GetValues().Last()));
        // Unknown or null input gives null, and KeyIndex(null) gives -1 instead of throwing.
        Assert.Null(ConfReportType.GetValue("nope"));
        Assert.Null(ConfReportType.GetKey(null));
        Assert.Equal(-1, ConfReportType.KeyIndex(null));
    }

    [Fact]
    public void PathUtilMovesCopiesAndDeletes()
    {
        string src = Path.Combine(ws, "a", "b");
        Assert.True(PathUtil.CreateFolder(src));
        File.WriteAllText(Path.Combine(src, "f.txt"), "x");
        File.WriteAllText(Path.Combine(ws, "old.txt"), "old");

        // Copy is recursive: subfolder b and its file must appear under c.
        PathUtil.Copy(Path.Combine(ws, "a"), Path.Combine(ws, "c"));
        // Move must overwrite the existing old.txt.
        PathUtil.Move(Path.Combine(src, "f.txt"), Path.Combine(ws, "old.txt"));

        Assert.Equal("x", File.ReadAllText(Path.Combine(ws, "c", "b", "f.txt")));
        Assert.Equal("x", File.ReadAllText(Path.Combine(ws, "old.txt")));
        // The source no longer exists after the move, so moving it again throws.
        Assert.ThrowsAny<System.Exception>(() => PathUtil.Move(Path.Combine(src, "f.txt"), Path.Combine(ws, "z.txt")));
        Assert.True(PathUtil.Delete(Path.Combine(ws, "c")));
        Assert.False(Directory.Exists(Path.Combine(ws, "c")));
    }

    [Fact]
    public void BitmapUtilCachesByPathUntilDeleted()
    {
        string path = TestEnv.Bmp(Path.Combine(ws, "images", "a.bmp"), Color.White);
        // The relative form and the absolute path must reach the same cached instance.
        Image first = BitmapUtil.LoadImage(ws, Path.Combine("images", "a.bmp"));

        Assert.Equal(new Size(140, 180), first.Size);
        Assert.Same(first, BitmapUtil.LoadImage(path));
        Assert.Null(BitmapUtil.LoadImage(ws, null));

        Image second = new Bitmap(30, 40);
        // SaveImage replaces the cached object for that path, so the next load returns the saved
        // bitmap rather than the file's 140 by 180 image.
        BitmapUtil.SaveImage(second, ws, Path.Combine("images", "a.bmp"));
        Assert.Same(second, BitmapUtil.LoadImage(ws, Path.Combine("images", "a.bmp")));

        // Deleting removes both the file and the cache entry.
        BitmapUtil.DeleteImage(path);

        Assert.False(File.Exists(path));
        Assert.Null(BitmapUtil.LoadImage(path));
    }

    [Fact]
    public void TheImageCacheDropsTheLeastRecentlyUsedEntryWhenFull()
    {
        RUCache<string, Image> cache = new RUCache<string, Image>(2);
        Image a = new Bitmap(1, 1), c = new Bitmap(1, 1);
        cache.put("a", a);
        cache.put("b", new Bitmap(1, 1));
        // Reading a makes it the most recently used. With capacity 2, putting c therefore evicts
        // b.
        cache.get("a");
        cache.put("c", c);

        Assert.Null(cache.get("b"));
        Assert.Same(a, cache.get("a"));
        Assert.Same(c, cache.get("c"));
    }

    [Fact]
    public void RegistryHelperStoresReadsAndDeletesValues()
    {
        // A new GUID subkey keeps runs apart. The last argument is what GetRegistryData returns
        // when the value is absent.
        string key = @"Software\FPCaptureTest\" + System.Guid.NewGuid().ToString("N");
        Assert.Equal("none", RegistryHelper.GetRegistryData(key, "name", "none"));

        RegistryHelper.SetRegistryData(key, "name", "value");
        Assert.Equal("value", RegistryHelper.GetRegistryData(key, "name", "none"));

        RegistryHelper.DeleteRegistryData(key, "name");
        Assert.Equal("none", RegistryHelper.GetRegistryData(key, "name", "none"));
    }

    [Fact]
    public void WCanvasResizesAndZipsRoundTrip()
    {
        using (Bitmap src = new Bitmap(10, 20))
        {
            // The bytes are an encoded image, read back through Image.FromStream. Its size must be
            // 280 wide by 320 high whatever the 10 by 20 source.
            Image resized = Image.FromStream(new MemoryStream(WCanvas.GetBitmap320h280(src)));
            Assert.Equal(new Size(280, 320), resized.Size);
        }
        // UnZip must return the inputs joined in order: {1,2} and {3} come back as {1,2,3}.
        byte[] zipped = WCanvas.Zip(new byte[] { 1, 2 }, new byte[] { 3 });
        Assert.Equal(new byte[] { 1, 2, 3 }, WCanvas.UnZip(zipped));
    }
}
