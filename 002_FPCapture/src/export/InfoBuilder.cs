/*
 * Writes a user's data to the file at path through Capture.zipUser, with Config.Workspace as its
 * base folder.
 */
using FPCapture.model;
using static FPCapture.zip.ZipUtil;

namespace FPCapture.export
{
    class InfoBuilder
    {
        static public void Build(User user, string path)
        {
            Capture.zipUser(user, path, Config.Workspace);
        }
    }
}
