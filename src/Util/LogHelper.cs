/*
 * Appends timestamped error entries to error.log in the program directory. The LogHelper overloads
 * build the text from the module name and log type, then pass it on to LogUtil.
 */
using System;
using System.IO;
using Talsanix.Data;

namespace Talsanix.Util
{
    /// <summary>
    /// 错误日志(程序目录下的error.log)
    /// </summary>
    public static class LogUtil
    {
        public static void WriteError(string text, Exception ex)
        {
            // An entry is the local time and the text on one line, then the exception's ToString,
            // which includes the stack trace. For example, an empty module gives the text "
            // Observable".
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log"),
                string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}\r\n{2}\r\n", DateTime.Now, text, ex));
        }
    }

    public class LogHelper
    {
        public static LogHelper Instance { get; } = new LogHelper();

        public void WriteError(Exception ex, LogType logType)
        {
            WriteError(ex, "", logType);
        }

        public void WriteError(Exception ex, string module, LogType logType)
        {
            LogUtil.WriteError(module + " " + logType, ex);
        }
    }
}
