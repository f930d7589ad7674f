/*
 * Static file logger. Each entry gets the level and the current time, an optional formatted
 * message and optional exception details, and is appended to log.txt in LogDir under a lock.
 * Setting LogDir creates the folder and moves any existing log.txt to log.1.txt. LogDir must be
 * set before the first Log call.
 */
using FPCapture.util;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace FPCapture.log
{
    public enum Level { DEBUG, INFO, WARN, ERROR }

    public class Logger
    {

        private static object __lock__ = new object();

        private static bool enableConsoleLog = false;
        private static string logDir;


        public static bool EnableConsoleLog
        {
            get { return Logger.enableConsoleLog; }
            set { Logger.enableConsoleLog = value; }
        }
        /// <summary>
        /// Setting this creates the folder and then rotates the log, so each new setting starts an
        /// empty log.txt and keeps one previous file.
        /// </summary>
        public static string LogDir
        {
            get { return logDir; }
            set
            {
                logDir = value;
                PathUtil.CreateFolder(value);
               
                MoveLogFile();
            }
        }
        public static String Log(Level level, Exception ex)
        {
            return _Log(level, ex, null, null);
        }
        public static String Log(Level level, Exception ex, String format, params Object[] args)
        {
            return _Log(level, ex, format, args);
        }
        public static String Log(Level level, String format, params Object[] args)
        {
            return _Log(level, null, format, args);
        }
        /// <summary>
        /// The message is added only when format is given, and the exception text comes after it.
        /// Log(Level.INFO, "load: {0}", "a") writes "[INFO] [&lt;current time&gt;]:load: a"
        /// followed by a line break.
        /// </summary>
        private static String _Log(Level level, Exception ex, String format, params Object[] args)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("[{0}] [{1}]:", level.ToString(), DateTime.Now.ToString()));
            if (format != null)
            {
                sb.AppendLine(string.Format(format, args));
            }
            if (ex != null)
            {
                sb.Append(Err2String(ex));
            }
            string msg = sb.ToString();
            /* 多线程安全 */
            lock (__lock__)
            {
                // The file is opened in append mode and closed again for every entry, so no handle
                // is held between calls.
                using (FileStream fs = getLogFileStream())
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        sw.Write(msg);
                        sw.Flush();
                    }
                }
            }
            // The file gets the full text, but the returned copy is capped: a 12000-character
            // entry returns its first 10000 characters plus "...".
            return msg.Length < 10000 ? msg : msg.Substring(0, 10000) + "...";
        }

        static FileStream getLogFileStream() {
            // FileMode.Append creates log.txt if it is missing; a null LogDir makes Path.Combine
            // throw.
            return new FileStream(Path.Combine(LogDir, "log.txt"), FileMode.Append);
        }

        static void MoveLogFile()
        {
            String path = Path.Combine(LogDir, "log.txt");
            String movepath = Path.Combine(LogDir, "log.1.txt");
            if (File.Exists(path))
            {
                PathUtil.Move(path, movepath);
            }
        }

        /// <summary>
        /// Writes one line each for the exception's type name, message and stack trace.
        /// </summary>
        public static String Err2String(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("【异常类型】：" + ex.GetType().Name);
            sb.AppendLine("【异常信息】：" + ex.Message);
            sb.AppendLine("【堆栈调用】：" + ex.StackTrace);
            return sb.ToString();
        }

    }
}
