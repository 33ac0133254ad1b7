/*
 * Appends timestamped, level-tagged lines to a per-day file and creates the folder as needed. A
 * lock keeps writes from one process from interleaving.
 */
using System;
using System.IO;

namespace Lib.Log
{
    /// <summary>
    /// 日志：写入程序目录下 Log 文件夹中按日期命名的文件
    /// </summary>
    public static class Log
    {
        private static readonly object _lock = new object();

        public static void Info(string message)
        {
            Write("INFO", message);
        }

        public static void Error(string message, Exception e)
        {
            // e.ToString() adds the exception's type, message and stack trace.
            Write("ERROR", message + Environment.NewLine + e);
        }

        private static void Write(string level, string message)
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Log");
            lock (_lock)
            {
                Directory.CreateDirectory(folder);
                // The file name uses the local date at the moment of writing, so lines written
                // after midnight start a new file.
                File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    $"{DateTime.Now:HH:mm:ss.fff} {level} {message}{Environment.NewLine}");
            }
        }
    }
}
