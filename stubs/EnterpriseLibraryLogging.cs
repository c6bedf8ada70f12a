// Stand-in for the Microsoft Enterprise Library Logging Application Block (namespace
// Microsoft.Practices.EnterpriseLibrary.Logging): Logger.Write with a Severity, as ZalroNo.Logger calls it.
using System;
using System.IO;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public enum Severity
    {
        Information,
        Warning,
        Error
    }

    /// <summary>
    /// Appends one line per entry (time, severity, message) to Application.log beside the program.
    /// </summary>
    public static class Logger
    {
        private static readonly object syncRoot = new object();
        private static readonly string logFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Application.log");

        public static void Write(object message, string category, int priority, int eventId, Severity severity)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}{3}", DateTime.Now, severity, message, Environment.NewLine);
            lock (syncRoot)
            {
                File.AppendAllText(logFilePath, line);
            }
        }
    }
}
