/*
 * Typed readers: XML goes through XmlSerializer and JSON through JsonUtil, from a stream or from a
 * file. The path overloads open the file read-only and close it afterwards.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using FPCapture.log;
using FPCapture.util;

namespace FPCapture.io
{
    /// <summary>
    /// 文件对象读取器
    /// </summary>
    class Reader
    {
        public static T ReadXMLObject<T>(Stream inputstream)
        {
            XmlSerializer xmlser = new XmlSerializer(typeof(T));
            return (T)xmlser.Deserialize(inputstream);
        }

        public static T ReadXMLObject<T>(String path)
        {
            using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return ReadXMLObject<T>(stream);
            }
        }

        public static T ReadJsonObject<T>(Stream inputstream)
        {
            // The whole stream is buffered into a byte array before JsonUtil.DeserializeObject
            // sees it.
            return JsonUtil.DeserializeObject<T>(IOBuffer.ReadAll(inputstream));
        }


        public static T ReadJsonObject<T>(string path)
        {
            return JsonUtil.DeserializeObject<T>(IOBuffer.ReadAll(path));
        }
    }
}
