// Stand-in for the product maker's MELDERIX_RS232 library: RS232COMM, a serial link over System.IO.Ports.SerialPort
// configured from RS232Glovebox.xml, and COMConnDic, the table of open links by port name, as TemperatureController
// uses them for OMEGA temperature controllers.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Xml;

namespace MELDERIX_RS232
{
    /// <summary>
    /// One serial link. Send writes a command followed by the terminator; a background reader collects the reply in
    /// RespondStatus (without the terminator) and sets IsBufferEnd when the terminator arrives. While IsBufferEnd is
    /// true the reply is complete and later data is dropped, until the caller clears IsBufferEnd.
    /// </summary>
    public class RS232COMM
    {
        /// <summary>
        /// Settings of one port, as read from the config file.
        /// </summary>
        private class PortSettings
        {
            public string PortName;
            public int BaudRate;
            public Parity Parity;
            public int DataBits;
            public StopBits StopBits;
            public int ReadTimeout;
            public string Terminator;
        }

        // The settings read by the last successful InitializeRS232Comm; new RS232COMM() takes these.
        private static PortSettings initializedSettings = null;

        private readonly object syncRoot = new object();
        private readonly PortSettings settings;
        private SerialPort serialPort;
        private string respondStatus = string.Empty;
        private bool isBufferEnd;

        public RS232COMM()
        {
            settings = initializedSettings;
        }

        /// <summary>
        /// Reads the settings of comPort from the config file. Returns false when the file has no entry for it.
        /// </summary>
        public static bool InitializeRS232Comm(string configFilePath, string comPort)
        {
            XmlDocument doc = new XmlDocument();
            using (FileStream stream = new FileStream(configFilePath, FileMode.Open, FileAccess.Read))
            {
                doc.Load(stream);
            }

            foreach (XmlElement port in doc.DocumentElement.GetElementsByTagName("Port"))
            {
                if (port.GetAttribute("Name") != comPort)
                {
                    continue;
                }
                PortSettings s = new PortSettings();
                s.PortName = comPort;
                s.BaudRate = int.Parse(port.GetAttribute("BaudRate"));
                s.Parity = (Parity)Enum.Parse(typeof(Parity), port.GetAttribute("Parity"));
                s.DataBits = int.Parse(port.GetAttribute("DataBits"));
                s.StopBits = (StopBits)Enum.Parse(typeof(StopBits), port.GetAttribute("StopBits"));
                s.ReadTimeout = int.Parse(port.GetAttribute("ReadTimeout"));
                s.Terminator = port.GetAttribute("Terminator");
                initializedSettings = s;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The device's reply so far, without the terminator.
        /// </summary>
        public string RespondStatus
        {
            get
            {
                lock (syncRoot)
                {
                    return respondStatus;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    respondStatus = value;
                }
            }
        }

        /// <summary>
        /// True once a whole reply (up to the terminator) is in RespondStatus.
        /// </summary>
        public bool IsBufferEnd
        {
            get
            {
                lock (syncRoot)
                {
                    return isBufferEnd;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    isBufferEnd = value;
                }
            }
        }

        /// <summary>
        /// Opens the port with the settings read for it. Returns false when no settings were read; throws
        /// "Port Open Failure" when the port cannot be opened.
        /// </summary>
        public bool Open()
        {
            if (settings == null)
            {
                return false;
            }
            if (serialPort != null && serialPort.IsOpen)
            {
                return true;
            }

            SerialPort port = new SerialPort(settings.PortName, settings.BaudRate, settings.Parity, settings.DataBits, settings.StopBits);
            port.ReadTimeout = settings.ReadTimeout;
            port.Encoding = Encoding.ASCII;
            try
            {
                port.Open();
            }
            catch (IOException ex)
            {
                throw new Exception("Port Open Failure", ex);
            }
            serialPort = port;

            Thread reader = new Thread(new ParameterizedThreadStart(ReadPort));
            reader.IsBackground = true;
            reader.Name = "RS232 Reader (" + settings.PortName + ")";
            reader.Start(port);
            return true;
        }

        public void Close()
        {
            if (serialPort != null)
            {
                serialPort.Close();
                serialPort = null;
            }
        }

        public void Send(string cmd)
        {
            if (serialPort == null)
            {
                throw new InvalidOperationException("Port " + (settings == null ? string.Empty : settings.PortName) + " is not open.");
            }
            serialPort.Write(cmd + settings.Terminator);
        }

        /// <summary>
        /// Background reader of one opened port; it ends when that port is closed.
        /// </summary>
        private void ReadPort(object state)
        {
            SerialPort port = (SerialPort)state;
            byte[] data = new byte[256];
            while (port.IsOpen)
            {
                int count;
                try
                {
                    count = port.Read(data, 0, data.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    // The port was closed or lost.
                    break;
                }
                Received(Encoding.ASCII.GetString(data, 0, count));
            }
        }

        private void Received(string text)
        {
            lock (syncRoot)
            {
                foreach (char c in text)
                {
                    if (isBufferEnd)
                    {
                        return;
                    }
                    respondStatus += c;
                    if (settings.Terminator.Length > 0 && respondStatus.EndsWith(settings.Terminator, StringComparison.Ordinal))
                    {
                        respondStatus = respondStatus.Substring(0, respondStatus.Length - settings.Terminator.Length);
                        isBufferEnd = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The serial links by port name, each with the open state its user recorded.
    /// </summary>
    public class COMConnDic
    {
        private readonly Dictionary<string, RS232COMM> comms = new Dictionary<string, RS232COMM>();
        private readonly Dictionary<string, bool> openStates = new Dictionary<string, bool>();

        public bool Contains(string port)
        {
            return comms.ContainsKey(port);
        }

        public void Add(string port, RS232COMM comm)
        {
            comms.Add(port, comm);
            openStates[port] = false;
        }

        public RS232COMM this[string port]
        {
            get { return comms[port]; }
        }

        /// <summary>
        /// The recorded open state of the port; false for a port never recorded.
        /// </summary>
        public bool isRS232CommOpen(string port)
        {
            bool isOpen;
            return openStates.TryGetValue(port, out isOpen) && isOpen;
        }

        /// <summary>
        /// Records the open state of the port.
        /// </summary>
        public void isRS232CommOpen(string port, bool isOpen)
        {
            openStates[port] = isOpen;
        }
    }
}
