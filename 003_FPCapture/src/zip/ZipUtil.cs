/*
 * Packs a user, its fingerprint images and optional analysis data into an uncompressed zip, and
 * reads such archives back. Each archive starts with a zip/ folder entry. Images go under
 * zip/images/ by file name, the user goes in zip/user.json and the analysis data in
 * zip/cache/data.json; unzipData picks entries out by those names. Capture writes the archive in
 * place and shows errors in ErrDlg. Analyze writes a temporary file and moves it over the target,
 * letting exceptions reach the caller.
 */
using FPCapture.io;
using FPCapture.log;
using FPCapture.model;
using FPCapture.util;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace FPCapture.zip
{
    public class ZipUtil
    {
        private static void writeBuffer(byte[] buffer, ZipOutputStream stream, string entrystr)
        {
            // Computes the CRC-32 of the whole buffer and sets it on the entry before opening it,
            // then writes all the bytes as that entry's data.
            ZipEntry entry = new ZipEntry(entrystr);
            Crc32 crc32 = new Crc32();
            crc32.Update(buffer);
            entry.Crc = crc32.Value;
            stream.PutNextEntry(entry);
            stream.Write(buffer, 0, buffer.Length);
        }
        private static void writeFile(string path, ZipOutputStream stream, string entrystr)
        {
            // A missing image file is skipped, producing no entry and no error.
            if (!File.Exists(path))
            {
                return;
            }
            writeBuffer(IOBuffer.ReadAll(path), stream, entrystr);
            return;
        }
        private static bool IsInsideFolder(string folder, string path)
        {
            // Trimming trailing separators and adding exactly one makes the prefix test match
            // whole folder names. With folder C:\cache, C:\cache\images\a.bmp passes, but
            // C:\cache2\a.bmp and C:\cache\..\x.bmp (once resolved) do not. Case is ignored.
            String baseDir = Path.GetFullPath(String.IsNullOrEmpty(folder) ? Environment.CurrentDirectory : folder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }
        private static void ForeachEntry(string fullpath, ForeachEntryCallback callback)
        {
            ZipEntry theEntry = null;
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(fullpath)))
            {
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    // The callback reads the current entry's data from the stream before the loop
                    // moves on to the next entry.
                    callback(theEntry, s);
                }
            }
        }

        private static void zipUser(User user, ZipOutputStream outstream, string root_dir)
        {
            if (user.userFps != null)
            {
                foreach (UserFp userfp in user.userFps)
                {
                    if (userfp == null)
                    {
                        continue;
                    }
                    // Covers the eight slots 0 to 7 of UserFp.GetPath; each path is relative to
                    // root_dir.
                    for (int i = 0; i < 8; ++i)
                    {
                        if (userfp.GetPath(i) == null)
                        {
                            continue;
                        }
                        String path = System.IO.Path.Combine(root_dir, userfp.GetPath(i));
                        // Only the file name is kept, so images from different folders end up side
                        // by side under zip/images/.
                        writeFile(path, outstream, "zip/images/" + System.IO.Path.GetFileName(path));
                    }
                }
            }
            // The user's JSON is written after its images, as the last entry this method adds.
            writeBuffer(JsonUtil.SerializeObjectBytes(user), outstream, "zip/user.json");
            return;
        }

        public static class Capture
        {
            public static void zipUser(User user, string path, string workspace)
            {
                try
                {
                    Logger.Log(Level.INFO, "压缩用户详情 {0} {1}", user.name, path);
                    PathUtil.Delete(path);
                    using (ZipOutputStream stream = new ZipOutputStream(File.Create(path)))
                    {
                        // Level 0 stores entries without compression.
                        stream.SetLevel(0);
                        stream.PutNextEntry(new ZipEntry("zip/"));
                        stream.Flush();
                        ZipUtil.zipUser(user, stream, workspace);
                        stream.Finish();
                        stream.Close();
                    }
                }
                catch (Exception ex)
                {
                    String errmsg = Logger.Log(Level.ERROR, ex, "压缩用户详情异常 {0}", user.name);
                    // Failures are logged and shown with the send button visible so the user can
                    // mail the logs; the caller receives no exception.
                    ErrDlg.Show(errmsg, "采集程序  压缩用户信息", true);
                }
                return;
            }
        }
        public static class Analyze
        {
            public static void zipAnalyzeData(UserAnalyzeData data)
            {
                // Example: for D:\r\a.zip, images are read from D:\r\_tmp_\a.zip and the archive
                // is first written to D:\r\a.zip.tmpfile.
                String workspace = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(data.path), "_tmp_", System.IO.Path.GetFileName(data.path));
                Logger.Log(Level.INFO, "压缩报告 {0}", data.path);
                String tmpPath = data.path + ".tmpfile";
                PathUtil.Delete(tmpPath);

                using (ZipOutputStream stream = new ZipOutputStream(File.Create(tmpPath)))
                {
                    stream.SetLevel(0);

                    stream.PutNextEntry(new ZipEntry("zip/"));
                    stream.Flush();

                    ZipUtil.zipUser(data.user, stream, workspace);
                    ZipUtil.Analyze.zipAnalyzeData(data, stream, workspace);

                    stream.Flush();
                    stream.Finish();
                }
                // The timestamp is set after the stream is closed, so the temporary archive
                // carries lastLoadTime when Move puts it in place of the original.
                File.SetLastWriteTime(tmpPath, data.lastLoadTime);
                PathUtil.Move(tmpPath, data.path);
                Logger.Log(Level.INFO, "成功压缩报告 {0}  {1}", data.user.name, data.path);
            }

            /// <summary>
            /// Writes nothing when the data, its user or its analysis data is null.
            /// </summary>
            private static void zipAnalyzeData(UserAnalyzeData data, ZipOutputStream outstream, string workspace)
            {
                if (data == null || data.user == null || data.analyzeData == null)
                {
                    return;
                }
                writeBuffer(JsonUtil.SerializeObjectBytes(data.analyzeData), outstream, "zip/cache/data.json");
                return;
            }

            /// <summary>
            /// Returns false and sets data to null on any read error. Entries that are missing
            /// leave their fields null. Images are extracted only when extractImages is
            /// true.
            /// </summary>
            public static bool unzipData(String filename, string cache_dir, out UserAnalyzeData data, bool extractImages)
            {
                UserAnalyzeData analyzeData = new UserAnalyzeData();
                analyzeData.path = filename;
                // Makes sure the cache folder exists before any image is extracted into it.
                PathUtil.CreateFolder(cache_dir);
                Logger.Log(Level.INFO, "解压报告 {0} ", analyzeData.path);
                try
                {
                    ZipUtil.ForeachEntry(analyzeData.path, delegate(ZipEntry entry, ZipInputStream inputstream)
                    {
                        // Folder entries such as zip/ carry no data and are skipped.
                        if (!entry.IsFile)
                        {
                            return;
                        }
                        if (entry.Name.Equals("zip/cache/data.json"))
                        {
                            analyzeData.analyzeData = Reader.ReadJsonObject<AnalyzeData>(inputstream);
                            return;
                        }
                        if (entry.Name.Equals("zip/user.json"))
                        {
                            analyzeData.user = Reader.ReadJsonObject<User>(inputstream);
                            return;
                        }
                        if (extractImages)
                        {
                            if (entry.Name.EndsWith(".bmp") || entry.Name.EndsWith(".png"))
                            {
                                // Example: zip/images/f1.bmp becomes images\f1.bmp under
                                // cache_dir. An entry name that resolves outside cache_dir is
                                // logged and skipped.
                                String bmpfile = Path.Combine(cache_dir, entry.Name.Substring("zip/".Length));
                                if (!IsInsideFolder(cache_dir, bmpfile))
                                {
                                    Logger.Log(Level.ERROR, "忽略文件 {0}", entry.Name);
                                    return;
                                }
                                String bmpdir = Path.GetDirectoryName(bmpfile);
                                PathUtil.CreateFolder(bmpdir);
                                CopyUtil.Copy(inputstream, bmpfile);
                            }
                        }
                        // Entries with any other name are passed over, as are images when
                        // extractImages is false.
                        return;
                    });
                    data = analyzeData;
                    return true;
                }
                catch (Exception e)
                {
                    Logger.Log(Level.ERROR, e);
                    data = null;
                    return false;
                }
            }
        }
    }
}
