/*
 * File-system helpers that log their failures. Delete and CreateFolder report success as a bool,
 * and GetLastWriteTime and LoadBitmap fall back to DateTime.MinValue or null, while Move logs and
 * rethrows. SaveBitmap writes to a temporary file and then calls Move, which deletes the target
 * before moving so that an existing target can be replaced.
 */
using FPCapture.io;
using FPCapture.log;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace FPCapture.util
{
    public partial class PathUtil
    {
        public const string FP_CAPTURE = "FPCapture";
        const string FP_ANALYZE = "FPAnalyzer";

        /// <summary>
        /// Returns true for a null, empty or nonexistent path, since there is nothing to delete.
        /// Folders are deleted recursively with their contents, and any exception is logged and
        /// turned into false.
        /// </summary>
        public static bool Delete(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return true;
            }
            try
            {
                if (File.Exists(path))
                {
                    Logger.Log(Level.INFO, "删除文件 {0}", path);
                    File.Delete(path);
                }
                else if (Directory.Exists(path))
                {
                    Logger.Log(Level.INFO, "删除文件夹 {0}", path);
                    Directory.Delete(path, true);
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.Log(Level.ERROR, e, "文件/文件夹删除失败 {0}", path);
                return false;
            }
        }
        /// <summary>
        /// Example: GetWorkingFolder(FP_CAPTURE) gives the FPCapture folder under the user's local
        /// application data; nothing is created.
        /// </summary>
        public static String GetWorkingFolder(string appName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), appName);
        }

        public static bool CreateFolder(string path)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    return true;
                }
                // Creates the parent first by recursion, so a chain of missing folders is built
                // from the top down; if a parent fails, the call returns false.
                if (!Directory.Exists(Path.GetDirectoryName(path)) && !CreateFolder(Path.GetDirectoryName(path)))
                {
                    return false;
                }
                Directory.CreateDirectory(path);
                return true;
            }
            catch (Exception e)
            {
                Logger.Log(Level.ERROR, e);
            }
            return false;
        }

        /// <summary>
        /// An exception, for example from a malformed path, is logged and returns
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime GetLastWriteTime(string path)
        {
            try
            {
                FileInfo file = new FileInfo(path);
                return file.LastWriteTime;
            }
            catch (Exception e)
            {
                Logger.Log(Level.ERROR, e, "获取文件更新时间失败");
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// 考虑文件不存在  文件夹已存在的情况
        /// </summary>
        public static void Move(string src, string dst)
        {
            if (File.Exists(src))
            {
                try
                {
                    // Clearing the target lets the move take its place. Delete swallows its own
                    // errors, so a target it could not remove surfaces as the move's exception.
                    Delete(dst);
                    File.Move(src, dst);
                }
                catch (Exception e)
                {
                    Logger.Log(Level.ERROR, e, "移动文件失败 {0} -> {1}", src, dst);
                    throw e;
                }
            }
            else if (Directory.Exists(src))
            {
                try
                {
                    Delete(dst);
                    Directory.Move(src, dst);
                }
                catch (Exception e)
                {
                    Logger.Log(Level.ERROR, e, "移动文件夹失败 {0} -> {1}", src, dst);
                    throw e;
                }
            }
            else
            {
                // Finding neither a file nor a folder at src is an error, not a no-op.
                throw new Exception(String.Format("文件/文件夹不存在 {0} -> {1}", src, dst));
            }
        }

        public static void SaveBitmap(Bitmap bmp, string path)
        {
            // Example: for a.bmp the image is written to a.bmp.tmp and moved over a.bmp only after
            // saving succeeds, so a failed save leaves an existing a.bmp untouched.
            string tmppath = path + ".tmp";
            using (Stream file = new FileStream(tmppath, FileMode.Create, FileAccess.Write))
            {
                bmp.Save(file, ImageFormat.Bmp);
            }
            Move(tmppath, path);
        }
        public static Bitmap LoadBitmap(String path)
        {
            try
            {
                if (File.Exists(path))
                {
                    // Reading all bytes first means the returned Bitmap does not hold the file
                    // open.
                    Stream file = new MemoryStream(IOBuffer.ReadAll(path));
                    return new Bitmap(file);
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.Log(Level.ERROR, e, "加载图失败 {0}", path);
                return null;
            }
        }
    }
}
