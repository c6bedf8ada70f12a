using System;
using System.IO;

namespace BribeTix
{
    /// <summary>
    /// Writes BribeTix's messages, one line each with the time and level, to BribeTix.log
    /// beside the BribeTix assembly.
    /// </summary>
    public static class LogHandler
    {
        public enum LogLevel
        {
            DEBUG,
            INFO,
            WARN,
            ERROR
        }

        private static readonly object sync = new object();

        public static void logMsg(string msg, LogLevel level)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + msg + Environment.NewLine;
            lock (sync)
            {
                try
                {
                    File.AppendAllText(Path.Combine(Path.GetDirectoryName(typeof(LogHandler).Assembly.Location), "BribeTix.log"), line);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
