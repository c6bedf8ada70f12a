/*
 * Wraps the Enterprise Library logger with one method per severity. Each method passes the message
 * with the same category, priority and event id. Write is a shorthand for an information entry.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ZalroNo
{
    public class Logger
    {
        static Logger()
        {
        }

        public static void Write(string message)
        {
            WriteAsInfo(message);
        }

        /// <summary>
        /// A failure inside the library is caught and printed to the console, so logging never
        /// throws into the caller.
        /// </summary>
        public static void WriteAsInfo(string message)
        {
            try
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(message, string.Empty, -1, 1, Severity.Information);
            }
            catch (Exception e)
            {
                Console.WriteLine("[Logger.WriteAsInfo] Exception: " + e.Message);
            }
        }


        /// <summary>
        /// Differs from WriteAsInfo only in severity; the console prefix names this method so a
        /// failure can be traced to it.
        /// </summary>
        public static void WriteAsWarning(string message)
        {
            try
            {

                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(message, string.Empty, -1, 1, Severity.Warning);
            }
            catch (Exception e)
            {
                Console.WriteLine("[Logger.WriteAsWarning] Exception: " + e.Message);
            }
        }
        public static void WriteAsError(string message)
        {
            try
            {

                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(message, string.Empty, -1, 1, Severity.Error);
            }
            catch (Exception e)
            {
                Console.WriteLine("[Logger.WriteAsError] Exception: " + e.Message);
            }
        }

    }
}
