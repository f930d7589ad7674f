using FPCapture.log;
using FPCapture.io;
using Newtonsoft.Json;
using System;
using System.Text;

namespace FPCapture.util
{
    /// <summary>
    /// Thin wrappers over Json.NET with default settings. The byte forms convert text through
    /// Converter.
    /// </summary>
    public class JsonUtil
    {
        public static T DeserializeObject<T>(String jsonString)
        {
            return JsonConvert.DeserializeObject<T>(jsonString);
        }
        public static T DeserializeObject<T>(byte[] bytes)
        {
            return JsonConvert.DeserializeObject<T>(Converter.GetString(bytes));
        }

        public static String SerializeObjectString(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
        public static byte[] SerializeObjectBytes(object obj)
        {
            String str = JsonConvert.SerializeObject(obj);
            return Converter.GetBytes(str);
        }
    }
}
