using FPCapture.log;
using FPCapture.util;
using ICSharpCode.SharpZipLib.Zip;

namespace FPCapture.zip
{
    /// <summary>
    /// zip的每一个entry的回调操作
    /// </summary>
    /// <param name="entry">zip里的每一个入口，比如文件</param>
    /// <param name="inputstream">对应的zip文件的流</param>
    delegate void ForeachEntryCallback(ZipEntry entry, ZipInputStream inputstream);

}
