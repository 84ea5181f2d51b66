/*
 * Appends timestamped entries to a per-day log file in a logfile folder under the application base
 * directory, but only while a debug.txt file exists there. The typed overload writes one labelled
 * line, the message-only overload forwards as INFO, and the exception overload writes a multi-line
 * block and ignores any error. Each call opens and closes its own stream, sharing no state.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace LogLib
{
    public enum LogType { INFO=1, DEBUG=2, ERROR=3, WARNING=4 };

    public class LogUtil
    {
        /// <summary>
        ///     写日志文件
        /// </summary>
        /// <param name="msg">日志信息</param>
        public static void WriteLog(string msg, LogType logType)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "\\logfile\\";

            // The presence of debug.txt is the on/off switch; without it nothing is created or
            // written.
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\debug.txt"))
            {
                return;
            }

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // The yyyy-MM-dd date gives one file per calendar day, and Append creates it when
            // absent.
            using (FileStream fs = new FileStream(
                AppDomain.CurrentDomain.BaseDirectory + "\\logfile\\" + DateTime.Today.ToString("yyyy-MM-dd") + ".log",
                FileMode.Append
                ))
            using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
            {
                string type = "";
                // A LogType value outside the four members leaves the label empty.
                switch (logType)
                {
                    case LogType.DEBUG:	 type = "调试";break;
                    case LogType.ERROR:	 type = "错误";break;
                    case LogType.INFO:   type = "信息";break;
                    case LogType.WARNING: type = "警告";break;
                }
                // Produces time, tab, label, colon, tab, message on one line.
                sw.WriteLine(DateTime.Now.ToString("HH:mm:ss") + "\t{0}:\t{1}", type, msg);
                sw.Close();
                fs.Close();
            }
        }

        /// <summary>
        ///     写日志文件
        /// </summary>
        /// <param name="msg">日志信息</param>
        public static void WriteLog(string msg)
        {
            WriteLog(msg, LogType.INFO);
        }

        /// <summary>
        ///     异常写入日志文件
        /// </summary>
        public static void WriteLog(Exception ex)
        {
            try
            {
                // Unlike the typed overload, this check and all file work sit inside try, so
                // failures are silently dropped.
                if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\debug.txt"))
                {
                    return;
                }
                string path = AppDomain.CurrentDomain.BaseDirectory + "\\logfile\\";

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                
                using (FileStream fs = new FileStream(
                    AppDomain.CurrentDomain.BaseDirectory + "\\logfile\\" + DateTime.Today.ToString("yyyy-MM-dd") + ".log", 
                    FileMode.Append
                    ))
                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    // Writing NewLine through WriteLine emits two line breaks, separating each
                    // exception block.
                    sw.WriteLine(Environment.NewLine);
                    sw.WriteLine(DateTime.Now + "    " + ex.Source);
                    sw.WriteLine(DateTime.Now + "    " + ex.Message);
                    sw.WriteLine(DateTime.Now + ex.StackTrace);
                    sw.Close();
                    fs.Close();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
