using FPCapture.io;
using Newtonsoft.Json;
using System;
using System.Text;
using System.Xml.Serialization;

namespace FPCapture.util
{
    /// <summary>
    /// 使用了Newtonsoft.Json的序列化反序列化工具集合
    /// </summary>
    public class JsonUtil
    {

        /// <summary>
        /// 从内存中的Json对象反序列化，比如Json文件缓存在内存中，进行反序列化
        /// </summary>
        /// <typeparam name="T">Json表示对象内存映射的目标类型</typeparam>
        /// <param name="raw">json数据的内存中结构</param>
        /// <returns>反序列化产生的对象</returns>
        public static T DeserializeObject<T>(object raw)
        {
            // Parses raw.ToString(). A string argument binds to the file-path overload instead, so
            // pass JSON text typed as object.
            return JsonConvert.DeserializeObject<T>(raw.ToString());
        }

        /// <summary>
        /// 从内存中的Json字节数组反序列化
        /// </summary>
        /// <typeparam name="T">Json表示对象内存映射的目标类型</typeparam>
        /// <param name="raw">UTF-8编码的json数据</param>
        /// <returns>反序列化产生的对象</returns>
        public static T DeserializeObject<T>(byte[] raw)
        {
            // The bytes are decoded as UTF-8.
            return JsonConvert.DeserializeObject<T>(Converter.GetString(raw));
        }

        /// <summary>
        /// 直接从Json文件中反序列化
        /// </summary>
        /// <typeparam name="T">Json表示对象内存映射的目标类型</typeparam>
        /// <param name="filepath">Json数据的来源文件路径</param>
        /// <returns>反序列化产生到的对象</returns>
        public static T DeserializeObject<T>(string filepath)
        {
            // Reads the whole file, then parses it.
            return DeserializeObject<T>(IOBuffer.ReadAll(filepath));
        }

        /// <summary>
        /// 将对象转换为字符串
        /// </summary>
        /// <param name="obj">需要转换的对象</param>
        /// <returns>成功转换出来的字符串</returns>
        public static string SerializeObjectString(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// 将对象转换为字节数组
        /// </summary>
        /// <param name="obj">需要转换的对象</param>
        /// <returns>成功转换出来的字节数组</returns>
        public static byte[] SerializeObjectBytes(object obj)
        {
            // UTF-8 without a byte order mark, using Newtonsoft's default settings.
            return Converter.UTF8(SerializeObjectString(obj));
        }

    }
}
