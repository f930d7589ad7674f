/*
 * Copies a file or a whole directory tree, overwriting existing files, and deletes directory trees
 * while logging failures instead of throwing them. Copy creates the destination folder first,
 * then, under path_lock, copies a folder's files before recursing into its subfolders.
 */
using System;
using System.IO;
using FPCapture.log;

namespace FPCapture.util
{
    public partial class PathUtil
    {

        public static void Copy(string srcPath, string destPath)
        {
            // For a directory, the destination itself is created; for a file, only its parent
            // folder.
            if (Directory.Exists(srcPath))
            {
                CreateFolder(destPath);
            }
            else
            {
                var dirPath = Path.GetDirectoryName(destPath);
                CreateFolder(dirPath);
            }

            // The recursive call below re-enters this lock on the same thread, which a C# lock
            // allows.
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
                        // Overwrites existing files. Copying folder a, containing x.txt and
                        // s\y.txt, to b gives b\x.txt and b\s\y.txt.
                        File.Copy(fif.FullName, Path.Combine(destPath, fif.Name), true);
                    }
                    var dirs = Directory.GetDirectories(srcPath);
                    foreach (var d in dirs)
                    {
                        var di = new DirectoryInfo(d);
                        Copy(di.FullName, Path.Combine(destPath, di.Name));
                    }
                }
                else
                {//文件
                    File.Copy(srcPath, destPath, true);
                }

            }
        }

        private static object path_lock = new object();

        public static void DeleteDir(string path)
        {
            try
            {
                // The true argument also removes everything inside. A failure is logged and not
                // thrown, so the caller cannot tell whether the delete succeeded.
                Directory.Delete(path, true);
            }
            catch (Exception ex)
            {
                Logger.Log(log.Level.ERROR, ex, "删除文件夹失败");
            }

        }
    }
}
