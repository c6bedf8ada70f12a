// Stand-in for the NSpring logging library (namespace NSpring.Logging): the buffered file logger that
// IOController (diagnostic and comm logs), GloveboxStatusForm (moisture records) and OvenRegion (batch logs) use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace NSpring.Logging
{
    /// <summary>
    /// Writes one line per message to a file, the line made from the format with "{msg}" replaced by the message.
    /// With buffering on, messages wait in a buffer that is written out when it holds BufferSize messages, by the
    /// background writer (so the buffer also drains on its own), and by Flush and Close.
    /// </summary>
    public class Logger
    {
        // How often the background writer empties the buffer, in milliseconds.
        private const int WriteInterval = 500;

        private readonly object syncRoot = new object();
        private readonly string filePath;
        private readonly string format;
        private readonly List<string> buffer = new List<string>();
        private bool isBufferingEnabled;
        private int bufferSize = 1;
        private StreamWriter writer;
        private Timer writeTimer;

        private Logger(string filePath, string format)
        {
            this.filePath = filePath;
            this.format = format;
        }

        public static Logger CreateFileLogger(string filePath, string format)
        {
            return new Logger(filePath, format);
        }

        public bool IsBufferingEnabled
        {
            set
            {
                lock (syncRoot)
                {
                    isBufferingEnabled = value;
                    if (!isBufferingEnabled && writer != null)
                    {
                        WriteBuffer();
                    }
                }
            }
        }

        public int BufferSize
        {
            set
            {
                lock (syncRoot)
                {
                    bufferSize = value;
                }
            }
        }

        /// <summary>
        /// Number of messages waiting in the buffer.
        /// </summary>
        public int BufferCount
        {
            get
            {
                lock (syncRoot)
                {
                    return buffer.Count;
                }
            }
        }

        /// <summary>
        /// Opens the file for appending (it and its folder are created if missing) and starts the background writer.
        /// </summary>
        public void Open()
        {
            lock (syncRoot)
            {
                if (writer != null)
                {
                    return;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(filePath.Replace('\\', Path.DirectorySeparatorChar)));
                FileStream stream = new FileStream(filePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                writer = new StreamWriter(stream, new UTF8Encoding(false));
                writeTimer = new Timer(new TimerCallback(WriteTimer_Tick), null, WriteInterval, WriteInterval);
            }
        }

        public void Log(string message)
        {
            lock (syncRoot)
            {
                if (writer == null)
                {
                    throw new InvalidOperationException("Logger is not open: " + filePath);
                }
                buffer.Add(format.Replace("{msg}", message));
                if (!isBufferingEnabled || buffer.Count >= bufferSize)
                {
                    WriteBuffer();
                }
            }
        }

        public void Flush()
        {
            lock (syncRoot)
            {
                if (writer != null)
                {
                    WriteBuffer();
                }
            }
        }

        public void Close()
        {
            Timer timer;
            lock (syncRoot)
            {
                if (writer == null)
                {
                    return;
                }
                WriteBuffer();
                writer.Close();
                writer = null;
                timer = writeTimer;
                writeTimer = null;
            }
            timer.Dispose();
        }

        /// <summary>
        /// Appends the buffered lines to the file. Called with syncRoot held.
        /// </summary>
        private void WriteBuffer()
        {
            if (buffer.Count == 0)
            {
                return;
            }
            foreach (string line in buffer)
            {
                writer.WriteLine(line);
            }
            writer.Flush();
            buffer.Clear();
        }

        private void WriteTimer_Tick(object state)
        {
            lock (syncRoot)
            {
                if (writer == null)
                {
                    return;
                }
                try
                {
                    WriteBuffer();
                }
                catch (IOException)
                {
                    // The lines stay in the buffer and go out with the next write.
                }
            }
        }
    }
}
