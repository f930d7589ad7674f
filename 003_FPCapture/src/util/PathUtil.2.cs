using System;
using System.IO;
using FPCapture.log;

namespace FPCapture.util
{
    public class PathUtil
    {

        /// <summary>
        /// 创建文件夹，如果文件夹已经存在就不操作。
        /// </summary>
        /// <param name="path">将要创建的文件夹路径</param>
        /// <returns>如果创建了文件夹返回true，如果之前存在了再指定创建就返回false</returns>
        public static bool CreateFolder(String path)
        {
            // path_lock is shared by CreateFolder and Copy. Copy calls CreateFolder and itself
            // while holding it, which works because C# locks are re-entrant.
            lock (PathUtil.path_lock)
            {
                if (!Directory.Exists(path))
                {
                    FileSystemInfo fi = null;
                    // Without a trailing separator the path is still created as a directory;
                    // FileInfo only resolves the full path.
                    if (path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        fi = new DirectoryInfo(path);
                    }
                    else
                    {
                        fi = new FileInfo(path);
                    }
                    Directory.CreateDirectory(fi.FullName);
                    return true;
                }
                return false;
            }
        }

        public static void Copy(string srcPath, string destPath)
        {
            // The destination folder, or the parent folder of a destination file, is created
            // first.
            if (Directory.Exists(srcPath))
            {
                CreateFolder(destPath);
            }
            else
            {
                var dirPath = Path.GetDirectoryName(destPath);
                CreateFolder(dirPath);
            }

            lock (PathUtil.path_lock)
            {
                var thisDir = new DirectoryInfo(srcPath);
                if (thisDir.Attributes.HasFlag(FileAttributes.Directory))
                {//文件夹
                    if (!Directory.Exists(destPath))
                    {
                        Directory.CreateDirectory(destPath);
                    }
                    var files = Directory.GetFiles(srcPath);
                    foreach (var f in files)
                    {
                        var fif = new FileInfo(f);
                        // Existing files in the destination are overwritten.
                        File.Copy(fif.FullName, Path.Combine(destPath, fif.Name), true);
                    }
                    var dirs = Directory.GetDirectories(srcPath);
                    foreach (var d in dirs)
                    {
                        var di = new DirectoryInfo(d);
                        // Subfolders are copied recursively.
                        Copy(di.FullName, Path.Combine(destPath, di.Name));
                    }
                }
                else
                {//文件
                    File.Copy(srcPath, destPath, true);
                }

            }
        }

        /// <summary>
        /// Copy, then delete. Delete only logs failures, so the source can remain after a
        /// successful copy.
        /// </summary>
        public static void Move(string srcPath, string destPath)
        {
            Copy(srcPath, destPath);
            Delete(srcPath);
        }


        private static object path_lock = new object();

        /// <summary>
        /// Never throws: failures are logged. A missing file is not an error for File.Delete.
        /// </summary>
        public static void Delete(string path)
        {
            try
            {

                File.Delete(path);
            }
            catch (Exception ex)
            {
                Logger.Log(log.Level.ERROR, ex, "删除文件失败");
            }
        }

        /// <summary>
        /// Removes the folder and everything under it. Failures are only logged.
        /// </summary>
        public static void DeleteDir(string path)
        {
            try
            {
                Directory.Delete(path, true);
            }
            catch (Exception ex)
            {
                Logger.Log(log.Level.ERROR, ex, "删除文件夹失败");
            }

        }
    }
}
