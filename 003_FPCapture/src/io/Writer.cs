/*
 * Serializes an object to JSON bytes with JsonUtil and writes them to a stream. The path overload
 * creates or truncates the file, logs the save, and on failure logs the error and rethrows it.
 */
using FPCapture.log;
using FPCapture.util;
using System;
using System.IO;
using System.Xml.Serialization;

namespace FPCapture.io
{
    /// <summary>
    /// 文件对象保存器
    /// </summary>
    class Writer
    {

        public static void WriteJsonObject(Object obj, String path)
        {
            try
            {
                Logger.Log(Level.INFO, "Save JSON {0} {1}", obj.GetType().ToString(), path);
                // FileMode.Create truncates an existing file, so no longer older content remains
                // after the new bytes.
                using (Stream stream = new FileStream(path, FileMode.Create))
                {
                    WriteJsonObject(obj, stream);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(Level.ERROR, ex, "Save Json {0} {1}", obj.GetType().ToString(), path);
                // Rethrowing after logging lets callers such as XMLPatch.patch catch the failure
                // and report false.
                throw ex;
            }
        }


        public static void WriteJsonObject(Object obj, Stream stream)
        {
            byte[] content  = JsonUtil.SerializeObjectBytes(obj);
            stream.Write(content, 0, content.Length);
        }

    }
}
