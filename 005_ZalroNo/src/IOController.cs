/*
 * Talks to one I/O controller through a native command library. A background thread tests the
 * link, reconnects when it drops, and sends queued ARRS writes. About once a second it uploads the
 * ARRS, ANA and STATUS arrays into lists, which are then turned into chamber flags, door and
 * vacuum states, environment readings and alarm states. Callers read those results through
 * properties and queue setting changes with SetARRSValue. Until DownLoadAppProgramFromFile
 * succeeds, a real controller is tested but never polled; a simulated one polls at once, with
 * array data from IOFakes. One lock, thisLock, serialises most native calls, the shared reply
 * buffer and the two rotating log files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Security.Principal;
using NSpring.Logging;
using Ionic.Zip;

namespace ZalroNo
{
    /// <summary>
    /// Each instance owns one controller connection, its polling thread and three Chamber objects
    /// that the thread refreshes. The reading fields below are written by that thread and returned
    /// by the properties without taking any lock.
    /// </summary>
    public class IOController
    {
        /// <summary>
        /// Every native call that returns text writes into this one 500000-character buffer, so a
        /// reply is only valid until the next call. Calls made while holding thisLock never share
        /// it at the same moment.
        /// </summary>
        private const int BufferSize_ = 500000;
        private StringBuilder Buffer_ = new StringBuilder(BufferSize_);
        private byte[] ByteArray_ = new byte[512];
        /// <summary>
        /// Handle that GOpen fills in through apiOpen. 0 means no open connection, apiClose sets it
        /// back to 0, and DMCCommand sends nothing to a real controller while it is 0.
        /// </summary>
        public long hDmc = 0;

        /// <summary>
        /// Each of these is passed as the last index of its upload, with 0 as the first.
        /// CopyControllerValues reads up to STATUS index 79 and ANA index 11, the same numbers as
        /// STATUS_SIZE and ANA_SIZE.
        /// </summary>
        private const int ARRS_SIZE = 55;
        private const int ANA_SIZE = 11;
        private const int STATUS_SIZE = 79;
        /// <summary>
        /// isReconnectFailed turns true once reconnectionAttempts reaches this count. The polling
        /// thread keeps retrying past it and sets the counter back to 0 on its next polling pass.
        /// </summary>
        public const int MAX_RECONNECTION_ATTEMPTS = 5; 

        /// <summary>
        /// Guards the native handle, Buffer_, both loggers and their line counters. Monitor locks
        /// are re-entrant, so LogComm and LogMsg can be called while this lock is already held, as
        /// DMCCommand and the upload paths do.
        /// </summary>
        private object thisLock = new Object();
        private string sOxygenType = string.Empty;
        private bool OxygenTypeDelta = false;
        private string sPressureType = string.Empty;
        private string sMoistureType = string.Empty;
        private double _moisture1 = 0;
        private double _moisture2 = 0;
        private string sMoistureDevice = string.Empty;
        private double dOxOffset1 = 0;
        private double dOxOffset2 = 0;
        /// <summary>
        /// Counts consecutive polls that stayed in the current oxygenAnalyzerRangeID.
        /// CopyControllerValues resets it to 0 when the range changes, and it trusts a new Hi or Lo
        /// reading only once the count exceeds 4.
        /// </summary>
        private int durationInRange = 0;
        private int iPressureSensorType = 1;
        /// <summary>
        /// Holds "Air", "Hi" or "Lo", chosen on each poll from ANA index 11. It starts as "Air", so
        /// the first Hi or Lo poll counts as a change of range.
        /// </summary>
        private string oxygenAnalyzerRangeID = "Air";

        private string lastExceptionMsg = string.Empty;
        //Id of this io controller
        private int controllerID;

        //Queues and Arrays Used to Synchronize Read/Write Values to/from => Controller    
        private Queue setArrsValueQueue = new Queue();
        /// <summary>
        /// Queue.Synchronized wrapper around setArrsValueQueue, created in the constructor.
        /// SetARRSValue enqueues through it from any thread, and SetArrsValuesInController drains
        /// it on the polling thread.
        /// </summary>
        private Queue syncedSetArrsValueQueue /*synchronized*/;
        /// <summary>
        /// Last values uploaded from the controller, one list per array. Each upload replaces the
        /// list reference. When an upload throws, the list keeps whatever the preceding Clear()
        /// left, which is nothing, and GetSettingValue then answers 0 or false for every index.
        /// </summary>
        private List<double> arrsSetting = new List<double>();
        private List<double> anaSetting = new List<double>();
        private List<double> statusSetting = new List<double>();

        //Class Variables - Receive FROM => Controller
        private int nDiagnosticLogEnable = 0;
        /// <summary>
        /// Number of the next diagnostic line in the open file. LogMsg starts a new file once it
        /// passes DIAG_MAX_LINE, and ReadDiagnosticLogEnable replaces the 10000 default.
        /// </summary>
        private int nDiaglineCounter = 0;
        private int DIAG_MAX_LINE = 10000;
        private int _MaxHeliumPercent;
        private int _MaxOxygenPercent;
        private int _VacuumDuration;
        private string _diagLogPath = string.Empty;
        private string _lastDiagLogFile = string.Empty;
        private NSpring.Logging.Logger _diagLogger = null;
        private Thread _DiagArchiveThread = null;
        /// <summary>
        /// Created in the constructor with this controller passed in. CopyControllerValues writes
        /// their fields on every poll.
        /// </summary>
        Chamber leftChamber; 
        Chamber rightChamber;
        Chamber rear1Chamber;
        double environmentPressure = 0.0;
        double moistureLevel = 0.0;
        double oxygenLevel = 0.0;
        double vacuumLevel = 0.0;
        /// <summary>
        /// Each controller keeps its own last level, which a settling poll shows.
        /// </summary>
        double oxygenLevelOld = 0.0;
        double heliumLevel = 0.0;
        bool purgingOn = false;
        bool heliumDosingOn = false;
        bool oxyDosingOn = false;
        /// <summary>
        /// Set by the polling thread from testConnection on each pass. DMCCommand refuses to send
        /// while it is false.
        /// </summary>
        bool isConnected = false;
        public int reconnectionAttempts = 0;
        /// <summary>
        /// Set only by DownLoadAppProgramFromFile. Until it is true, a real controller is tested on
        /// every pass but never polled.
        /// </summary>
        bool isDownloaded = false;
        /// <summary>
        /// These start as Off. On every poll, CopyControllerValues sets them to NotApplicable and
        /// then recomputes them from STATUS.
        /// </summary>
        AlarmStatus moistureAlarmStatus = AlarmStatus.Off;
        AlarmStatus oxygenAlarmStatus = AlarmStatus.Off;
        AlarmStatus heliumAlarmStatus = AlarmStatus.Off;
        AlarmStatus processAlarmStatus = AlarmStatus.Off;
        /// <summary>
        /// Raw STATUS values 4 to 7. The matching properties report an error only when the value is
        /// exactly 1.
        /// </summary>
        double envPressReadingError = 0;
        double moistureLevelReadingError = 0;
        double oxygenLevelReadingError = 0;
        double heliumLevelReadingError = 0;
        public bool isControllerDisabled { get { return bDisableController; } }
        private string sControllerIPAddress = string.Empty;
        public string IPAddress { get { return sControllerIPAddress; } } 

        /// <summary>
        /// Comm logging switch, read from AdvanceLog&lt;id&gt;.txt in the constructor. While it is
        /// false, LogComm returns at once.
        /// </summary>
        private bool _advanceLog;
        private string _commLogPath = string.Empty;
        private string _lastCommLogFile = string.Empty;
        /// <summary>
        /// Line limit per comm log file, taken from the second line of that file. 10000 is only the
        /// value before the constructor reads it.
        /// </summary>
        private int _MAX_LINE = 10000;
        private int _lineCounter = 0;
        private string sControllerVersion = string.Empty;
        private NSpring.Logging.Logger _commLogger = null;
        private Thread _ArchiveThread = null;
        public bool isReconnectFailed 
        {
            get { return (reconnectionAttempts >= MAX_RECONNECTION_ATTEMPTS); }
        }

        public bool IsConnected
        {
            get { return isConnected; }
        }

        //IO Controller Version
        public ControllerVersion version = ControllerVersion.IOC7007_REV1C;
        private bool bDisableController = false;

        /// <summary>
        /// An empty address returns before anything is set up: no chambers, no queue wrapper and no
        /// thread, so the chamber properties return null. Otherwise the polling thread is started
        /// before the diagnostic and comm log settings are read, so its first passes run with those
        /// settings still at their field defaults.
        /// </summary>
        public IOController(int controllerID, string sIPAddress, bool bDisController)
        {
            if (sIPAddress == string.Empty)
                return;

            sControllerIPAddress = sIPAddress;
            bDisableController = bDisController;
            // A disabled controller runs on its simulated readings (IOFakes).
            if (bDisController)
                version = ControllerVersion.SIMULATED;
            this.controllerID = controllerID;

            leftChamber = new Chamber(this, "Left");
            rightChamber = new Chamber(this, "Right");
            rear1Chamber = new Chamber(this, "Optional 1");

            syncedSetArrsValueQueue = Queue.Synchronized(setArrsValueQueue);

            StartControllerThread();
            ReadDiagnosticLogEnable();

            // AdvanceLog<id>.txt holds two lines: ON (or anything else), then the line limit. A
            // missing file is created with ON and 45000, which also turns comm logging on for this
            // run.
            string path = Application.StartupPath + "\\AdvanceLog" + controllerID.ToString() + ".txt";
            string line = string.Empty;

            if (!File.Exists(path))
            {
                // Create a file to write to.
                using (StreamWriter sw = File.CreateText(path))
                {
                    sw.WriteLine("ON");
                    sw.WriteLine("45000");
                    sw.Close();
                    _advanceLog = true;
                    _MAX_LINE = 45000;
                }
            }
            else
            {
                using (StreamReader sr = File.OpenText(path))
                {
                    line = sr.ReadLine();
                    // A non-numeric second line throws out of the constructor. A missing or zero
                    // one would rotate the log on every line, so it counts as 45000.
                    _MAX_LINE = Convert.ToInt32(sr.ReadLine());
                    if (_MAX_LINE <= 0)
                        _MAX_LINE = 45000;
                    sr.Close();
                    // ON is matched case-insensitively through ToUpper. A missing first line
                    // leaves comm logging off.
                    if (line != null && line.ToUpper() == "ON")
                    {
                        _advanceLog = true;
                    }
                    else
                    {
                        _advanceLog = false;
                    }
                }
            }

            // LogComm writes its files into this folder and does not create it itself.
            string commLogDir = Application.StartupPath + "\\CommLog";
            if (!Directory.Exists(commLogDir))
            {
                Directory.CreateDirectory(commLogDir);
            }
        }

        #region dll
        private const int G_NO_ERROR = 0;

        //
        // All functions return 0 on success, a negative error code on failure.
        // Call GError() to get a string description of the error code.
        //
        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclibo.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GAddresses")]
        private static extern long DllGAddresses(StringBuilder addresses, ulong addresses_len);

        /// <summary>
        /// Each import takes the handle hDmc as g and returns 0 on success. Text results come back
        /// in a caller-supplied StringBuilder whose capacity is passed as the length argument,
        /// which is why the wrappers below pass Buffer_ and BufferSize_.
        /// </summary>
        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclib.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GArrayDownload")]
        private static extern long DllGArrayDownload(long g, string array_name, long first, long last, string buffer);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclibo.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GArrayDownloadFile")]
        private static extern long DllGArrayDownloadFile(long g, string path);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclib.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GArrayUpload")]
        private static extern long DllGArrayUpload(long g, string array_name, long first, long last, long delim, StringBuilder buffer, ulong bufferLength);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclibo.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GArrayUploadFile")]
        private static extern long DllGArrayUploadFile(long g, string path, string names);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclibo.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GAssign")]
        private static extern long DllGAssign(string ip, string mac);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclib.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GClose")]
        private static extern long DllGClose(long g);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclib.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GCommand")]
        private static extern long DllGCommand(long g, string command, StringBuilder buffer, ulong bufferLength, ref ulong bytesReturned);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclibo.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GError")]
        private static extern void DllGError(long error_code, StringBuilder errorbuf, ulong error_len);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "GFirmwareDownload")]
        private static extern long DllGFirmwareDownload(long g, string path);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclibo.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "GInfo")]
        private static extern long DllGInfo(long g, StringBuilder info, ulong infoLength);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "GInterrupt")]
        private static extern long DllGInterrupt(long g, ref byte status_byte);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclibo.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GIpRequests")]
        private static extern long DllGIpRequests(StringBuilder requests, ulong requests_len);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclib.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GMessage")]
        private static extern long DllGMessage(long g, StringBuilder buffer, ulong bufferLength);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclibo.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GMotionComplete")]
        private static extern long DllGMotionComplete(long g, string axes);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclib.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GOpen")]
        private static extern long DllGOpen(string address, ref long g);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclib.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GProgramDownload")]
        private static extern long DllGProgramDownload(long g, string program, string preprocessor);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclibo.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GProgramDownloadFile")]
        private static extern long DllGProgramDownloadFile(long g, string path, string preprocessor);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclib.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GProgramUpload")]
        private static extern long DllGProgramUpload(long g, StringBuilder buffer, ulong bufferLength);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclibo.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GProgramUploadFile")]
        private static extern long DllGProgramUploadFile(long g, string path);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclib.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GRead")]
        private static extern long DllGRead(long g, byte[] record, ulong buffer_len, ref ulong bytes_read);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclib.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GRecord")]
        private static extern long DllGRecord(long g, byte[] record, long method);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclibo.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GRecordRate")]
        private static extern long DllGRecordRate(long g, double period_ms);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclibo.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "GTimeout")]
        private static extern void DllGTimeout(long g, Int64 timeoutMs);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclibo.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GVersion")]
        private static extern long DllGVersion(StringBuilder ver, ulong ver_len);

        [DllImport("C:\\Program Files (x86)\\Generation GloveBox\\gclib.dll", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall, EntryPoint="GWrite")]
        private static extern long DllGWrite(long g, string buffer, ulong buffer_len);
        #endregion //dll

        /// <summary>
        /// Fills Buffer_ with the library's text for the code and returns the code, a space, that
        /// text and a newline. It takes no lock itself; DMCCommand and DownLoadAppProgramFromFile
        /// call it while holding thisLock.
        /// </summary>
        string GError(long ErrorCode)
        {
            DllGError(ErrorCode, Buffer_, BufferSize_);
            return ErrorCode.ToString() + " " + Buffer_.ToString() + "\n";
        }

        /// <summary>
        /// Sets the timeout on the current handle. apiCommand calls this with 500 before every
        /// command, so a value set from elsewhere lasts only until the next command.
        /// </summary>
        public void GTimeout(Int16 timeout_ms)
        {
            DllGTimeout(hDmc, timeout_ms);
        }

        /// <summary>
        /// GOpen writes the new handle straight into hDmc through the ref argument and returns the
        /// error code. The polling thread calls this with the IP address followed by option flags.
        /// </summary>
        public long apiOpen(string address)
        {
            return DllGOpen(address, ref hDmc);
        }

        /// <summary>
        /// Closes only a nonzero handle but always zeroes hDmc afterwards. A second call therefore
        /// does nothing, and DMCCommand stops sending once this has run.
        /// </summary>
        public void apiClose()
        {
            try
            {
                if (hDmc != 0)
                {
                    DllGClose(hDmc);
                }

                hDmc = 0;
            }
            catch (SEHException e)
            {
                throw e;
            }
            return;
        }

        /// <summary>
        /// Returns the library's version text, or null when the call reports an error. Like
        /// GAddresses, it uses Buffer_ without taking thisLock.
        /// </summary>
        public string GVersion()
        {

            long error = DllGVersion(Buffer_, BufferSize_);
            if (error == G_NO_ERROR)
            {
                return Buffer_.ToString();
            }
            return null;
        }

        public string GAddresses()
        {
            long error = DllGAddresses(Buffer_, BufferSize_);

            if (error == G_NO_ERROR)
            {
                return Buffer_.ToString();
            }

            return null;
        }

        /// <summary>
        /// Sends one command and returns the library's error code, 0 on success. Sresp is cleared
        /// first and filled only on success, so every failure leaves it empty. The byte count the
        /// library reports is not used.
        /// </summary>
        public long apiCommand(string Command, out string Sresp)
        {
            GTimeout(500);
            ulong response = 0;
            Sresp = "";
            try
            {
                long error = DllGCommand(hDmc, Command, Buffer_, BufferSize_, ref response);
                if (error == G_NO_ERROR)
                {
                    Sresp = Buffer_.ToString();
                }
                return error;
            }
            catch (AccessViolationException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Passes the file path and preprocessor text to the library unchanged.
        /// DownLoadAppProgramFromFile calls this with an empty preprocessor.
        /// </summary>
        public long apiProgramDownloadFile(string file_path, string preprocessor)
        {
            return DllGProgramDownloadFile(hDmc, file_path, preprocessor);
        }

        /// <summary>
        /// Reads elements first to last of a named controller array. In simulation, ARRS, ANA and
        /// STATUS come from IOFakes after UpdateValues is given the last index; any other name
        /// falls through to the native upload. Errors are thrown, never returned.
        /// </summary>
        public List<double> GArrayUploadFromController(string array_name, short first, short last)
        {
            if (this.version == ControllerVersion.SIMULATED)
            {
                switch (array_name)
                {
                    case "ARRS":
                        IOFakes.UpdateValues(IOFakes.ArrayType.ARRS, last);
                        return IOFakes.ARRSData;

                    case "ANA":
                        IOFakes.UpdateValues(IOFakes.ArrayType.ANA, last);
                        return IOFakes.ANAData;

                    case "STATUS":
                        IOFakes.UpdateValues(IOFakes.ArrayType.STATUS, last);
                        return IOFakes.STATUSData;
                    
                    default:
                        break;
                }
            }

            List<double> outputList = new List<double>();
            long error = DllGArrayUpload(hDmc, array_name, first, last, 1, Buffer_, BufferSize_);

            if (error == G_NO_ERROR)
            {
                char[] seperator = new char[] { ',' };

                // The reply is a comma-separated list and empty entries are dropped. For example,
                // " 1.0000, 0.0000," gives two values, 1 and 0. One unparsable entry throws and
                // discards the whole upload.
                string[] sValues = Buffer_.ToString().Split(seperator, StringSplitOptions.RemoveEmptyEntries);
                double value = 0.0;

                foreach (string s in sValues)
                {

                    // The controller writes its numbers with a decimal point, whatever this machine's culture.
                    if (!double.TryParse(s, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out value))
                        throw new Exception("Could not parse " + s + " into double");

                    outputList.Add(value);
                }
            }
            else
            {
                // The exception message carries only the numeric code, not the GError text.
                throw new Exception(error.ToString());
            }
            return outputList;
        }

        /// <summary>
        /// Writes a stop message through LogMsg, then closes both log files with an END FILE line.
        /// The loggers are set to null, so a later LogMsg or LogComm opens a fresh file instead of
        /// writing to a closed one.
        /// </summary>
        public void CloseLogger()
        {
            string msg = "Stopping IO Controller Thread/";
            LogMsg(msg);

            if (nDiagnosticLogEnable > 0 && _diagLogger != null)
            {
                _diagLogger.Log("END FILE/");
                _diagLogger.Close();
                _diagLogger = null;
            }

            if (_advanceLog == true && _commLogger != null)
            {
                _commLogger.Log("END FILE/");
                _commLogger.Close();
                _commLogger = null;
            }

        }


        /// <summary>
        /// Sets the flag the polling loop checks, then aborts a live thread and waits at most 100
        /// ms for it. If the thread has already ended, only the flag changes and the reference is
        /// kept.
        /// </summary>
        public void StopControllerThread()
        {
            stoppingControllerThread = true;
            if (controllerThread != null)
            {
                if (controllerThread.IsAlive == true)
                {
                    controllerThread.Abort();
                    controllerThread.Join(100);
                    controllerThread = null;
                }
            }
        }

        /// <summary>
        /// Runs on its own thread after a rotation. It zips the just-closed file into the same path
        /// plus .zip and leaves the original file where it is.
        /// </summary>
        private void ArchiveDiagLogFile()
        {
            using (ZipFile zip = new ZipFile())
            {
                zip.AddFile(_lastDiagLogFile);
                zip.Save(_lastDiagLogFile + ".zip");
            }
        }

        public void LogMsg(string strMsg)
        {
            if (nDiagnosticLogEnable > 0)
            {
                

                lock (thisLock)
                {
                    // Dashes instead of colons in the time let the same string serve in a file
                    // name.
                    string dateTime = string.Format("{0:d-M-yyyy HH-mm-ss}", DateTime.Now);
                    if (_diagLogger == null)
                    {
                        _diagLogPath = Application.StartupPath + "\\Logs\\" + "Diag" + "_" + dateTime + ".Log";
                        _diagLogger = NSpring.Logging.Logger.CreateFileLogger(_diagLogPath, "{msg}");
                        _diagLogger.IsBufferingEnabled = true;
                        _diagLogger.BufferSize = 1000;
                        _diagLogger.Open();
                        nDiaglineCounter = 1;
                        _diagLogger.Log("START FILE/");
                    }


                    if (nDiaglineCounter > DIAG_MAX_LINE)
                    {
                        _lastDiagLogFile = _diagLogPath;
                        _diagLogger.Log("END FILE/");
                        _diagLogger.Close();
                        _diagLogger = null;

                        _DiagArchiveThread = new Thread(new ThreadStart(ArchiveDiagLogFile));
                        _DiagArchiveThread.Priority = ThreadPriority.Normal;
                        _DiagArchiveThread.Start();

                        LogMsg(strMsg);
                    }
                    else
                    {
                        _diagLogger.Log(nDiaglineCounter.ToString() + " " + dateTime + " " + strMsg);
                        nDiaglineCounter++;
                    }
                }
            }
        }
        public Chamber LeftChamber
        {
            get { return leftChamber; }
        }

        public Chamber RightChamber
        {
            get { return rightChamber; }
        }

        public Chamber Rear1Chamber
        {
            get { return rear1Chamber; }
        }

        /// <summary>
        /// Convenience form that returns the reply. The reply is empty on any failure, because the
        /// out overload does not throw for a real controller.
        /// </summary>
        public string DMCCommand(string cmd)
        {
            string receive = string.Empty;
            this.DMCCommand(cmd, out receive);
            return receive;
        }

        /// <summary>
        /// Sends cmd[0] to the default model and cmd[1] to the model in the second case. Any other
        /// version, SIMULATED included, sends nothing and leaves receive empty.
        /// </summary>
        public void DMCCommand(string[] cmd, out string receive)
        {
            receive = string.Empty;

            switch (this.version)
            {
                case ControllerVersion.IOC7007_REV1C:
                    this.DMCCommand(cmd[0], out receive);
                    break;
                case ControllerVersion.RIO47300S42B:
                    this.DMCCommand(cmd[1], out receive);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// For a real controller, nothing is sent while hDmc is 0 or the link is marked down.
        /// Failures are retried and then logged rather than thrown.
        /// </summary>
        public void DMCCommand(string cmd, out string receive)
        {
            int nError;
            receive = string.Empty;

            // In simulation only STATUS reads return data, taken from the two digits at positions
            // 10-11 of the command. Everything else answers " 0.0000". Replies take the
            // controller's number format: a space or minus sign first, then four decimals.
            if (this.version == ControllerVersion.SIMULATED)
            {
                receive = " 0.0000";
                string x;

                if (cmd.Contains("STATUS"))
                {
                    // For example, "MG STATUS[12]" yields "12" and reads STATUSData[12]. A
                    // one-digit index such as "MG STATUS[5]" yields "5]", which fails to convert,
                    // so the reply is " 0.0000".
                    x = cmd.Substring(10, 2);
                    try
                    {
                        receive = IOFakes.STATUSData[Convert.ToInt16(x)].ToString(" 0.0000;-0.0000");
                    }
                    catch (Exception)
                    {
                        receive = " 0.0000";
                    }
                    return;
                }

                if (cmd.Contains("OUT"))
                {
                    x = cmd.Substring(8, 2);
                    receive = " 0.0000";
                }

                if (cmd.Contains("IN"))
                {
                    x = cmd.Substring(7, 2);
                    receive = " 0.0000";
                }

                return;
            }

            if (hDmc == 0 || isConnected == false)
                return;

            try
            {
                lock (thisLock)
                {
                    if (cmd == null)
                        cmd = "";


                    LogComm("=> " + cmd + "/");


                    // Any nonzero code becomes an exception carrying the GError text, so the catch
                    // below can resend. The same command is attempted at most three times in all,
                    // and only the third failure is logged. receive holds the last attempt's
                    // reply, or is empty if that attempt failed.
                    nError = Convert.ToInt32(apiCommand(cmd, out receive));
                    if (nError != 0)
                        throw new Exception(GError(nError));

                    LogComm("<= " + receive + "/");

                }
            }
            catch 
            {
                //Some transmission errors seem to be taken care of 3 retries. 
                try
                {
                    lock (thisLock)
                    {

                        LogComm("=> " + cmd + "/");
                        nError = Convert.ToInt32(apiCommand(cmd, out receive));
                        if (nError != 0)
                            throw new Exception(GError(nError));
                        LogComm("<= " + receive + "/");
                    }
                }

                catch
                { try
                    {
                        lock (thisLock)
                        {
                            LogComm("=> " + cmd + "/");
                            nError = Convert.ToInt32(apiCommand(cmd, out receive));
                            if (nError != 0)
                                throw new Exception(GError(nError));
                            LogComm("<= " + receive + "/");
                        }
                    }
                    catch (Exception e)
                    {
                        LogComm(string.Format("[DMCCommand('{0}')] Exception: {1}/", cmd, e.Message));
                    }
                }
            }
        }
        /// <summary>
        /// Queries the controller's identity and keeps the text for controllerVersionStr. As a side
        /// effect, version may switch to a recognised model.
        /// </summary>
        public void updatePLCVersion()
        {
            sControllerVersion = GetPLCVersion();
        }
        /// <summary>
        /// Returns true on success. In simulation nothing is sent and the method reports success.
        /// </summary>
        public bool DownLoadAppProgramFromFile(string sFileName, bool disableDownload = false)
        {
            if (this.version == ControllerVersion.SIMULATED)
            {
                this.isDownloaded = true;
                return true;
            }

            long error;
            bool succeeded = true;
            string command;

            try
            {
                lock (thisLock)
                {
                    if (disableDownload == false)
                    {
                        LogComm("Download Program - " + sFileName + "/");

                        error = this.apiProgramDownloadFile(sFileName, "");
                    }
                    else
                    {
                        LogComm("Download Skipped - " + sFileName + "/");

                        error = 0;
                    }

                    Thread.Sleep(3000);
                    // On a failed download, HX is sent directly through apiCommand. The method
                    // then throws with the download's GError text, or with the HX error text if
                    // that command also fails.
                    if (error != 0)
                    {
                        succeeded = false;
                        LogComm(string.Format("[DownLoadAppProgramFromFile('{0}') Failed]/", sFileName));

                        long haltError = apiCommand("HX", out command);
                        if (haltError != 0)
                        {
                            throw new Exception(GError(haltError));
                        }

                        LogComm("<= " + command);

                        throw new Exception(GError(error));
                    }

                    if (disableDownload == false)
                    {//Enable Burn Program - Allows DMC Program to Execute from Flash Memory after Power/Reset
                        DMCCommand("BP", out command);
                        Thread.Sleep(2000);
                    }

                    DMCCommand("RS", out command);
                    //Reset Time for DMC Controller to initialize internal variables/watchdog timer/etc..
                    Thread.Sleep(3000);

                    // isRunning and errorCode go through DMCCommand, which sends nothing unless
                    // isConnected is true and hDmc is nonzero. If either is missing, the reply is
                    // empty, this check fails and the reported code is 0.
                    if (isRunning == false)
                    {
                        string code = "Tell Code " + errorCode.ToString();
                        LogComm(string.Format("Bad DMC Code: {0}/", code));
                        throw new Exception(@"DMC Runtime Error: " + code);
                    }
                }
            }
            catch (Exception Ex)
            {
                // Every failure is logged and rethrown. The throw happens before isDownloaded is
                // assigned, so a failed attempt leaves that flag at its previous value.
                succeeded = false;
                LogComm(string.Format("DownLoadAppProgramFromFile: {0}/", Ex.Message));
                throw Ex;
            }
            isDownloaded = succeeded;
            return isDownloaded;
        }

        /// <summary>
        /// Asks for _XQ1 and drops the last three characters of the reply before trimming; a reply
        /// of three characters or fewer is used as it stands. For example, " 1.0000" followed by
        /// three more characters becomes "1.0000", which counts as running.
        /// </summary>
        public bool isRunning
        {
            get
            {
                string x;
                DMCCommand("MG _XQ1", out x);
                if (x.Length > 3)
                {
                    x = x.Substring(0, (x.Length - 3));
                    x = x.Trim();
                }

                // "-1.0000" is taken to mean that thread 1 is not running. An empty response (the
                // command failed) counts as not running.
                return (x != "-1.0000" && x != string.Empty);
            }
        }

        /// <summary>
        /// Handles the _TC reply the same way as isRunning. The text is parsed as a float in the
        /// current culture and then truncated, so "12.0000" gives 12 and an empty or unparsable
        /// reply gives 0.
        /// </summary>
        public int errorCode
        {
            get
            {
                string x;
                float nErrorCode = 0.0f;
                DMCCommand("MG _TC", out x);
                if (x.Length > 3)
                {
                    x = x.Substring(0, (x.Length - 3));
                    x = x.Trim();
                }
                float.TryParse(x, out nErrorCode);
                return (int) nErrorCode;
            }
        }

        public string controllerVersionStr
        {
            get { return sControllerVersion; }
        }

        public string LastExceptionMessage
        {
            get { return lastExceptionMsg; }
        }


        /// <summary>
        /// Returns -3 in simulation and -1 for an empty reply, which includes a link marked down.
        /// It returns -2 when anything throws, as a reply shorter than three characters does in
        /// Substring. Otherwise only the first three characters are parsed, so " 12.0000" becomes "
        /// 12" and returns 12.
        /// </summary>
        public int GetPLCRevision()
        {
            if (this.version == ControllerVersion.SIMULATED)
            {
                return -3;
            }

            string s = string.Empty; 

            try
            {
                DMCCommand("REVISION=", out s);
                if (s.Length == 0)
                {
                    return -1;
                }

                float nRevision;
                float.TryParse(s.Substring(0, 3), out nRevision);

                return (int)nRevision;
            }
            catch
            {
                return -2;
            }
        }

        /// <summary>
        /// Drops the last three characters of the reply and compares the rest with three known
        /// identity strings. A match sets version; anything else leaves it unchanged. The shortened
        /// text is returned either way, and "Unknown" only for replies of three characters or
        /// fewer. In simulation, the reply " 0.0000" is returned as " 0.0" and version stays
        /// SIMULATED.
        /// </summary>
        private string GetPLCVersion()
        {
            string sValue = string.Empty;
            DMCCommand("\x12\x16",out sValue);
            if (sValue.Length > 3)
            {
                string sVersion = sValue.Substring(0, (sValue.Length - 3));
                switch (sVersion)
                {
                    case "RIO47300s42b":
                        this.version = ControllerVersion.RIO47300S42B;
                        break;
                    
                    case "RIO47100 Rev s42a":
                        this.version = ControllerVersion.RIO47300S42A;
                        break;

                    case "IOC7007 Rev 1.0c":
                        this.version = ControllerVersion.IOC7007_REV1C;
                        break;

                    default:
                        break;
                }

                return sVersion;
            }
            return "Unknown";
        }



        /// <summary>
        /// Sends WT1 through apiCommand directly, bypassing DMCCommand's connected check, and
        /// treats only the exact reply ":" as connected. A failed call leaves the reply empty, and
        /// a thrown exception is logged and clears it; both give false.
        /// </summary>
        bool testConnection()
        {
            if (this.version == ControllerVersion.SIMULATED)
            {
                return true;
            }

            string test = string.Empty;
            lock (thisLock)
            {
                try
                {
                    LogComm("=> WT1/");
                    apiCommand("WT1", out test);
                    LogComm("<= " + test + "/");
                }
                catch (Exception e)
                {
                    test = "";
                    LogComm("Controller Disconnected - " + e.Message + "/");
                }
            }

            return test == ":";
        }

        public bool EnvPressReadingError
        {
            get { return (envPressReadingError == 1) ? true : false; }
        }

        public bool MoistureLevelReadingError
        {
            get { return (moistureLevelReadingError == 1) ? true : false; }
        }

        public bool OxygenLevelReadingError
        {
            get { return (oxygenLevelReadingError == 1) ? true : false; }
        }

        public bool OxygenType
        {
            get { return OxygenTypeDelta; }
            set { OxygenTypeDelta = value; }
        }

        public string OxygenTypeName
        {
            get { return sOxygenType; }
            set { sOxygenType = value; }
        }

        public string PressureTypeName
        {
            get { return sPressureType; }
            set { sPressureType = value; }
        }

        public double OxygenOffset1
        {
            get { return dOxOffset1; }
            set { dOxOffset1 = value; }
        }

        public double OxygenOffset2
        {
            get { return dOxOffset2; }
            set { dOxOffset2 = value; }
        }

        public string MoistureTypeName
        {
            get { return sMoistureType; }
            set { sMoistureType = value; }
        }

        public string MoistureDeviceName
        {
            get { return sMoistureDevice; }
            set { sMoistureDevice = value; }
        }

        public double Moisture1
        {
            get { return _moisture1; }
            set { _moisture1 = value; }
        }

        public double Moisture2
        {
            get { return _moisture2; }
            set { _moisture2 = value; }
        }

        public int PressureSensorType
        {
            get { return iPressureSensorType; }
            set { iPressureSensorType = value; }
        }

        public bool HeliumLevelReadingError
        {
            get { return (heliumLevelReadingError == 1) ? true : false; }
        }

        public double EnvironmentPressure
        {
            get { return environmentPressure; }
        }

        public double MoistureLevel
        {
            get { return moistureLevel; }
        }

        public double OxygenLevel
        {
            get { return oxygenLevel; }
        }

        public double VacuumLevel
        {
            get { return vacuumLevel; }
        }

        public double HeliumLevel
        {
            get { return heliumLevel; }
        }

        public bool PurgingOn
        {
            get { return purgingOn; }
        }

        public bool HeliumDosingOn
        {
            get { return heliumDosingOn; }
        }

        public bool OxygenDosingOn
        {
            get { return oxyDosingOn; }
        }

        public AlarmStatus MoistureAlarmStatus
        {
            get { return moistureAlarmStatus; }
        }

        public AlarmStatus ProcessAlarmStatus
        {
            get { return processAlarmStatus; }
        }

        public AlarmStatus OxygenAlarmStatus
        {
            get { return oxygenAlarmStatus; }
        }

        public AlarmStatus HeliumAlarmStatus
        {
            get { return heliumAlarmStatus; }
        }


        /// <summary>
        /// Queues "ARRS[index]=value" for the polling thread instead of sending it. The invariant
        /// culture keeps a decimal point, so index 3 with 1.5 gives "ARRS[3]=1.5". Nothing is
        /// queued in simulation. Once more than 56 commands are waiting, the new one is logged and
        /// dropped, so at most 57 can wait. No exception reaches the caller.
        /// </summary>
        public void SetARRSValue(int arrsIndex, double value)
        {
            if (this.version == ControllerVersion.SIMULATED)
            {
                return;
            }

            try
            {
                if (syncedSetArrsValueQueue.Count > 56)
                {
                    throw new Exception("[SetARRSValue] Too many (>56) commands in the queue.");
                }
                string cmd = string.Format(System.Globalization.CultureInfo.InvariantCulture, "ARRS[{0}]={1}", arrsIndex, value);
                //Must be Thread Safe
                syncedSetArrsValueQueue.Enqueue(cmd);
            }
            catch (Exception e)
            {
                LogComm(string.Format("[SetARRSValue] 'set' Exception: {0}; arrsIndex = {1}; value = {2}/", e.Message, arrsIndex, value));
            }

        }

        /// <summary>
        /// Uses the same rotation scheme as LogMsg, gated by _advanceLog and limited by _MAX_LINE.
        /// It writes timestamp-named .TXT files into the CommLog folder the constructor creates.
        /// </summary>
        public void LogComm(string str)
        {
            if (_advanceLog == false)
                return;

            lock (thisLock)
            {
                string dateTime = string.Format("{0:d-M-yyyy HH-mm-ss}", DateTime.Now);
                if (_commLogger == null)
                {
                    _commLogPath = Application.StartupPath + "\\CommLog\\" + dateTime + ".TXT";
                    _commLogger = NSpring.Logging.Logger.CreateFileLogger(_commLogPath, "{msg}");
                    _commLogger.IsBufferingEnabled = true;
                    _commLogger.BufferSize = 1000;
                    _commLogger.Open();
                    _lineCounter = 1;
                    _commLogger.Log("START FILE/");
                }

                if (_lineCounter > this._MAX_LINE)
                {
                    _lastCommLogFile = _commLogPath;
                    _commLogger.Log("END FILE/");
                    _commLogger.Close();
                    _commLogger = null;

                    _ArchiveThread = new Thread(new ThreadStart(ArchiveCommLogFile));
                    _ArchiveThread.Priority = ThreadPriority.Normal;
                    _ArchiveThread.Start();

                    LogComm(str);
                }
                else
                {
                    _commLogger.Log(_lineCounter.ToString() + " " + dateTime + " " + str);

                    _lineCounter++;
                }
            }
        }

        /// <summary>
        /// Zips _lastCommLogFile, which LogComm sets just before it starts this thread.
        /// </summary>
        private void ArchiveCommLogFile()
        {
            using (ZipFile zip = new ZipFile())
            {
                zip.AddFile(_lastCommLogFile);
                zip.Save(_lastCommLogFile + ".zip");
            }
        }

        /// <summary>
        /// The thread is a background thread, so it does not keep the process alive on exit. The
        /// method then waits 100 ms before returning to the constructor.
        /// </summary>
        private void StartControllerThread()
        {
            controllerThread = new Thread(ControllerThreadFunction);
            controllerThread.Name = string.Format("IO Controller Thread (ID: {0})", this.controllerID);
            controllerThread.IsBackground = true;
            controllerThread.Start();

            string sMsg = "Starting.../" + this.controllerThread.Name;
            LogMsg(sMsg);

            Thread.Sleep(100);
        }

        #region Control Thread

        /// <summary>
        /// The loop tests stoppingControllerThread only at the end of each pass, so setting the
        /// flag alone stops it after the current pass. StopControllerThread also aborts the thread.
        /// </summary>
        private Thread controllerThread;
        private bool stoppingControllerThread;

        /// <summary>
        /// Polls about once a second while the controller is connected and the program is
        /// downloaded, or while it is simulated. When the connection test fails, the handle is closed and reopened, and ARRS
        /// is reloaded.
        /// </summary>
        private void ControllerThreadFunction()
         {
            Logger.WriteAsInfo("IO Controller Thread starts.");

            do
            {
                isConnected = testConnection();

                // && binds tighter than ||, so this reads as (connected and downloaded) or
                // simulated. A simulated controller is polled whatever the connection state.
                if (isConnected && isDownloaded || this.version == ControllerVersion.SIMULATED)
                {
                    // clear this counter field because we are connected now
                    reconnectionAttempts = 0;
                    
                    // update the command queue for any changed values in the queue
                    SetArrsValuesInController();
                    // Queued writes go out first, so the ARRS re-upload they trigger and the ANA
                    // and STATUS uploads all come from the same pass.
                    PollController();
                }
                //If the Controller Is Not Responding - Try to Restart communications
                else if (!isConnected)
                {
                    // Counted on every failed pass and not capped here; isReconnectFailed only
                    // reports once the count has reached the maximum.
                    reconnectionAttempts++;

                    Logger.WriteAsInfo("IO Controller Communication Stopped/");

                    try
                    {
                        try
                        {
                            LogComm("Call apiClose Function/");

                            lock (thisLock)
                            {
                                apiClose();
                            }
                        }
                        catch (AccessViolationException e)
                        {
                            LogComm("Access Violation Exception - " + e.Message + "/");
                        }
                        catch (Exception e)
                        {
                            LogComm("Controller Disconnected - " + e.Message + "/");
                        }

                        LogComm("Call apiOpen Function, Controller ID - " + controllerID.ToString() + "/");
                        
                        lock (thisLock)
                        {
                            // The options after the address are passed to GOpen as they stand. A
                            // successful open marks the link up only until testConnection checks
                            // it again a second later.
                            long lError = apiOpen(this.sControllerIPAddress + " --direct -s DR -s MG");
                            if (lError == G_NO_ERROR)
                            {
                                LogComm("Controller Connected - /");
                                isConnected = true;
                            }
                        }

                        Thread.Sleep(1000);

                        isConnected = testConnection();
                        if (isConnected)
                        {
                            // clear the arraySettings just in case we are clobbering values
                            arrsSetting.Clear();

                            LogComm("GArrayUploadFromController - arrsSetting/");
                            lock (thisLock)
                            {
                                arrsSetting = GArrayUploadFromController("ARRS", 0, ARRS_SIZE);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LogComm("ControllerThreadFunction - " + e.Message + "/");
                    }
                }

                if (isConnected && isDownloaded || this.version == ControllerVersion.SIMULATED)
                {
                    // Only the polling branch sleeps here; the reconnect branch has already waited
                    // 1 s.
                    Thread.Sleep(1000);
                }

            } while (!stoppingControllerThread);

            Logger.WriteAsInfo("IO Controller Thread ends/");
        }

        /// <summary>
        /// Drains the whole queue, sending each command under the lock and pausing 200 ms after
        /// each success, so five queued writes take at least 1 s. A command that fails is logged
        /// and dropped, not requeued. If at least one write went through, ARRS is uploaded again so
        /// arrsSetting matches the controller; a failed re-upload leaves the list empty.
        /// </summary>
        void SetArrsValuesInController()
        {
            if (this.version == ControllerVersion.SIMULATED)
            {
                return;
            }

            long error;
            string receive = string.Empty;
            bool arrsHaveBeenSet = false;

            while (syncedSetArrsValueQueue.Count > 0)
            {
                string cmd = syncedSetArrsValueQueue.Dequeue() as string;

                if (cmd != null && cmd.Length > 0)
                {
                    try
                    {
                        lock (thisLock)
                        {
                            LogComm("=> " + cmd + "/");
                            error = apiCommand(cmd, out receive);
                            if (error != G_NO_ERROR)
                            {
                                LogComm("SetArrsValuesInController Error - " + error.ToString() + "/");
                                throw new Exception(error.ToString());
                            }
                            LogComm("<= " + receive + "/");
                        }
                        arrsHaveBeenSet = true;

                        Thread.Sleep(200);
                    }
                    catch (Exception e)
                    {
                        LogComm(string.Format("[SetArrsValuesInController('{0}')] Exception: {1}/", cmd, e.Message));
                    }
                }
            }

            if (arrsHaveBeenSet)
            {
                arrsSetting.Clear();
                try
                {
                    lock (thisLock)
                    {
                        LogComm("GArrayUploadFromController - arrsSetting/");
                        arrsSetting = GArrayUploadFromController("ARRS", 0, ARRS_SIZE);
                    }
                }
                catch (Exception)
                {                    
                    LogComm("Failed to Upload from Controller");
                }
            }
        }

        /// <summary>
        /// Uploads ANA, then STATUS, and only then derives values. If either upload throws,
        /// CopyControllerValues is skipped: every derived reading keeps its last value, and the
        /// list whose upload failed is left empty.
        /// </summary>
        void PollController()
        {
            try
            {
                anaSetting.Clear();
                // log ana Array download calls
                lock (thisLock)
                {
                    LogComm("GArrayUploadFromController - anaSetting/");
                    anaSetting = GArrayUploadFromController("ANA", 0, ANA_SIZE);
                }

                statusSetting.Clear();
                lock (thisLock)
                {
                    LogComm("GArrayUploadFromController - statusSetting/");
                    statusSetting = GArrayUploadFromController("STATUS", 0, STATUS_SIZE);
                }

                CopyControllerValues();

            }
            catch (Exception e)
            {
                LogComm(string.Format("[PollController] Exception: {0}/", e.Message));
            }
        }

        /// <summary>
        /// Reads the 17 per-chamber STATUS flags at offset+3 to offset+19, each true when the raw
        /// value is above 0.5. CopyControllerValues passes offsets 10, 30 and 50, so the left
        /// chamber uses STATUS 13 to 29; its InnerDoorOpen, for example, comes from STATUS 29.
        /// </summary>
        void getStatusBlock(Chamber chamber, int offset)
        {
            //General
            chamber.InnerDoorCloseControlFailed      = GetSettingValue("STATUS", offset + 3, "bool");      
            chamber.InnerDoorOpenControlFailed       = GetSettingValue("STATUS", offset + 4, "bool");        
            chamber.PurgeFailed                      = GetSettingValue("STATUS", offset + 5, "bool");        
            chamber.BackfillFailed                   = GetSettingValue("STATUS", offset + 6, "bool");             
            chamber.InnerDoorCloseSequenceFailed     = GetSettingValue("STATUS", offset + 7, "bool");    
            chamber.InnerDoorOpenSequenceFailed      = GetSettingValue("STATUS", offset + 8, "bool");    
            chamber.BackfillSequenceTimeout          = GetSettingValue("STATUS", offset + 9, "bool");    
            chamber.VacuumSequenceTimeout            = GetSettingValue("STATUS", offset + 10, "bool");      
            chamber.VacuumPressureReadingError       = GetSettingValue("STATUS", offset + 11, "bool");       
            chamber.OvenIsOnDoorOpenDenied           = GetSettingValue("STATUS", offset + 12, "bool");           
            chamber.OuterDoorOpenInnerDoorOpenDenied = GetSettingValue("STATUS", offset + 13, "bool"); 
            chamber.OuterDoorOpenBackfillDenied      = GetSettingValue("STATUS", offset + 14, "bool");    
            chamber.BakeCycleDoneOuterDoorOpenDenied = GetSettingValue("STATUS", offset + 15, "bool");  
            chamber.BackfillBusy                     = GetSettingValue("STATUS", offset + 16, "bool");         
            chamber.OuterDoorBusy                    = GetSettingValue("STATUS", offset + 17, "bool");          
            chamber.InnerDoorBusy                    = GetSettingValue("STATUS", offset + 18, "bool");          
            chamber.InnerDoorOpen                    = GetSettingValue("STATUS", offset + 19, "bool");
        }

        /// <summary>
        /// Reads five ARRS entries at offset+1, +4, +6, +7 and +8. With offset 20, the left
        /// chamber's Cycles comes from ARRS 26. In simulation, every ARRS read is 0.
        /// </summary>
        void getArrsBlock(Chamber chamber, int offset)
        {
            chamber.Cycles                 = GetSettingValue("ARRS", offset + 6);
            chamber.VacuumHoldTime         = GetSettingValue("ARRS", offset + 1);
            chamber.BackfillHoldTime       = GetSettingValue("ARRS", offset + 4);
            chamber.OuterDoorVacuumOn      = GetSettingValue("ARRS", offset + 7);
            chamber.OuterDoorVacuumTime    = GetSettingValue("ARRS", offset + 8);

        }

        /// <summary>
        /// Turns the uploaded lists into chamber state and controller-wide readings in a fixed
        /// order: chambers, environment pressure, moisture, oxygen, helium, then alarms and dosing.
        /// Each reading is reset before its try block, so a failure inside that block leaves 0 or
        /// NotApplicable rather than the previous value.
        /// </summary>
        void CopyControllerValues()
        {
            envPressReadingError      = GetSettingValue("STATUS", 4);
            moistureLevelReadingError = GetSettingValue("STATUS", 5);
            oxygenLevelReadingError   = GetSettingValue("STATUS", 6);
            heliumLevelReadingError   = GetSettingValue("STATUS", 7);

            // The door calls below read the open states at the block offset +1 and +2 and the busy
            // states at +17 and +18, the same entries as OuterDoorBusy and InnerDoorBusy in the
            // block. Chamber status is read at the block offset itself.
            getStatusBlock(leftChamber, 10);
            // Oven and air-lock denials sit outside the blocks, at STATUS 71 to 73 and 77 to 79,
            // one per chamber in left, right, rear order.
            leftChamber.OvenIsHotOpenDenied           = GetSettingValue("STATUS", 71, "bool");
            leftChamber.AirLockIsOnOpenDenied         = GetSettingValue("STATUS", 77, "bool");

            getArrsBlock(leftChamber, 20);
            // The vacuum set point is read at the ARRS block offset itself (20, 30, 40). The
            // measured pressure comes from ANA 4 minus ANA 7 for the left chamber, 5 minus 8 for
            // the right and 6 minus 9 for the rear.
            getVacuumStatus(leftChamber, setPoint: 20, sensorPos : 4,sensorNeg : 7);
            getChamberStatus(leftChamber, chamberSts: 10);
            getDoorOpenStatus(leftChamber, outerBusySts: 27, innerBusySts: 28, outerSts: 11, innerSts: 12);

            getStatusBlock(rightChamber, 30);
            rightChamber.OvenIsHotOpenDenied          = GetSettingValue("STATUS", 72, "bool");
            rightChamber.AirLockIsOnOpenDenied        = GetSettingValue("STATUS", 78, "bool");   

            getArrsBlock(rightChamber, 30);
            getVacuumStatus(rightChamber, setPoint: 30, sensorPos: 5, sensorNeg: 8);
            getChamberStatus(rightChamber, chamberSts: 30);
            getDoorOpenStatus(rightChamber, outerBusySts: 47, innerBusySts: 48, outerSts: 31, innerSts: 32);

            getStatusBlock(rear1Chamber, 50);
            rear1Chamber.OvenIsHotOpenDenied          = GetSettingValue("STATUS", 73, "bool");
            rear1Chamber.AirLockIsOnOpenDenied        = GetSettingValue("STATUS", 79, "bool");   

            getArrsBlock(rear1Chamber, 40);
            getVacuumStatus(rear1Chamber, setPoint: 40, sensorPos: 6, sensorNeg: 9);
            getChamberStatus(rear1Chamber, chamberSts : 50);
            getDoorOpenStatus(rear1Chamber, outerBusySts: 67, innerBusySts: 68, outerSts: 51, innerSts: 52);

            string msg = string.Format("Vacuum Pressure LeftChamberPress={0}, RightChamberPress={1}, RearChamberPress={2}",
                                       leftChamber.VacuumPressure,
                                       rightChamber.VacuumPressure,
                                       rear1Chamber.VacuumPressure);

            LogMsg(msg);

            environmentPressure = 0.0;
            // ANA 0 becomes a pressure only when it is positive; otherwise the pressure stays 0.
            // The sensor type picks the line: type 1 with ANA 0 of 5 gives 0.72 * 5 - 1.42 = 2.18,
            // and any type other than 1 or 2 uses the last line.
            double anaData = GetSettingValue("ANA", 0);
            try
            {
                if (anaData > 0.0)
                {
                    switch (PressureSensorType)
                    {
                        case 1:
                            environmentPressure = 0.72 * anaData - 1.42;
                            break;
                        case 2:
                            environmentPressure = 0.66015 * anaData - 1.42;
                            break;
                        default:
                            environmentPressure = 2.0 * anaData - 1.86;
                            break;
                    }
                }
            }
            catch
            {
            }

            moistureLevel = 0.0;
            try
            {
                Moisture1 = 124.9325; 	// 46% RH Calibration Point
                Moisture2 = 0.54; 	// Zero Calibration Point

                // ANA 1 goes through a straight line chosen by device name; an unknown name shares
                // the first case's line. A reading of 10 there gives 15 * (10 - 2) - 100 = 20.
                // With "Volume (PPM)" selected, that result is passed to ConvertToPPM, so 20
                // becomes about 23000; otherwise it is stored as is.
                double dMoisturePercentRH = GetSettingValue("ANA", 1);
                double dMoisturePPM = 0.0;

                switch (sMoistureDevice.Trim())
                {
                    case "Xentaur XDT":
                        dMoisturePPM = 15.0 * (dMoisturePercentRH - 2) - 100.0;
                        break;

                    case "Michell Easidew 34":
                        dMoisturePPM = 0.0   *  (dMoisturePercentRH) - 17.0;
                        break;

                    default:
                        dMoisturePPM = 15.0 * (dMoisturePercentRH - 2) - 100.0;
                        break;
                }

                moistureLevel = (MoistureTypeName == "Volume (PPM)") ? ConvertToPPM(dMoisturePPM) : dMoisturePPM;

                string msg2 = "Pressure anaSetting::0={0}, EnvPressure={1}, Moisture anaSetting::1={2}, moistureLevel={3}";
                msg = string.Format(msg2, anaData, environmentPressure, dMoisturePercentRH, moistureLevel);

                LogMsg(msg);

            }
            catch
            {
            }

            oxygenLevel = 0.0;
            try
            {
                // ANA 11 picks the range and ANA 2 is the measured value. ANA 10 is subtracted
                // from ANA 2 in the Hi and Lo lines, and in Air it is compared with 1.5. The
                // initial values given here are all replaced before use.
                double dsPPM = 2, dsPPMPoint1 = 8, dsRange = 4;

                dsPPM = GetSettingValue("ANA", 11);

                dsPPMPoint1 = GetSettingValue("ANA", 2);
                dsRange = GetSettingValue("ANA", 10);

                // The type matched by this test skips range selection entirely. It always reports
                // Hi, uses 100 times ANA 2 plus the first offset, and applies the value on the
                // same poll.
                if (sOxygenType == "Delta")
                {
                    oxygenAnalyzerRangeID = "Hi";
                    oxygenLevel = (100.0 * dsPPMPoint1) + dOxOffset1;
                    oxygenLevelOld = oxygenLevel;
                }
                else
                {
                    // Above 8.33 is Air, above 5 is Hi, and anything else is Lo, including 0 from
                    // a missing entry. Air is reported at once and does not update oxygenLevelOld.
                    if (dsPPM > 8.33)  //(100, with 2 as 0)
                    {
                        if (oxygenAnalyzerRangeID != "Air")
                            durationInRange = 0;

                        durationInRange++;
                        oxygenAnalyzerRangeID = "Air";
                        // For the PPM type tested here, ANA 10 below 1.5 yields -1000, which later
                        // forces the oxygen alarm on.
                        if (sOxygenType == "Teledyne (PPM)")
                        {
                            if (dsRange < 1.5)
                                oxygenLevel = -1000.0;
                            else
                                oxygenLevel = 1000.0 + dOxOffset1;
                        }
                        else
                            oxygenLevel = 100.0 + dOxOffset1;
                    }
                    else if (dsPPM > 5)
                    {
                        if (oxygenAnalyzerRangeID != "Hi")
                            durationInRange = 0;
                        durationInRange++;
                        oxygenAnalyzerRangeID = "Hi";
                        // A new Hi value is used only from the fifth consecutive poll in that
                        // range; the first four repeat oxygenLevelOld. For example, ANA 2 of 8 and
                        // ANA 10 of 4 give 3.125 * (8 - 4 - 2) = 6.25 plus the first offset, or
                        // 125 * 2 = 250 for the PPM type.
                        if (durationInRange > 4)
                        {
                            if (sOxygenType == "Teledyne (PPM)")
                                oxygenLevel = (125 * (dsPPMPoint1 - dsRange - 2)) + dOxOffset1;
                            else
                                oxygenLevel = (3.125 * (dsPPMPoint1 - dsRange - 2.0)) + dOxOffset1;

                            oxygenLevelOld = oxygenLevel;
                        }
                        else
                        {
                            oxygenLevel = oxygenLevelOld;
                        }

                    }
                    else
                    {
                        if (oxygenAnalyzerRangeID != "Lo")
                            durationInRange = 0;
                        durationInRange++;
                        oxygenAnalyzerRangeID = "Lo";

                        // Lo settles the same way but adds the second offset. With the same inputs
                        // it gives 0.125 * 2 = 0.25, or 6.25 * 2 = 12.5 for the PPM type.
                        if (durationInRange > 4)
                        {
                            if (sOxygenType == "Teledyne (PPM)")
                                oxygenLevel = (6.25 * (dsPPMPoint1 - dsRange - 2)) + dOxOffset2;
                            else
                                oxygenLevel = (0.125 * (dsPPMPoint1 - dsRange - 2.0)) + dOxOffset2;

                            oxygenLevelOld = oxygenLevel;
                        }
                        else
                        {
                            oxygenLevel = oxygenLevelOld;
                        }
                    }
                }

                string msg2 = "Oxygen anaSetting::2={0}, anaSetting::10={1}, RangeID={2}, OxygenLevel={3}, OxygenOffset1={4}, OxygenOffset2={5}";
                msg = string.Format(msg2, dsPPMPoint1, dsRange, dsPPM, oxygenLevel, dOxOffset1, dOxOffset2);

                LogMsg(msg);

            }

            catch
            {
            }

            heliumLevel = 0.0;
            try
            {
                double heliumPercent = GetSettingValue("ANA", 3);

                // Scales ANA 3 against MaxHeliumPercent, which callers set. With 100 and a reading
                // of 3, 100 / 4 * (3 - 1) = 50; a reading of 1 gives 0.
                heliumLevel = ((Convert.ToDouble(MaxHeliumPercent) / 4.0) * (heliumPercent - 1.0));

                string msg2 = "Helium anaSetting::3={0}, MaxHeliumPercent={1}, heliumLevel={2}";
                msg = String.Format(msg2, heliumPercent, MaxHeliumPercent, heliumLevel);

                LogMsg(msg);

            }
            catch
            {
            }

            purgingOn = false;
            moistureAlarmStatus = AlarmStatus.NotApplicable;
            oxygenAlarmStatus = AlarmStatus.NotApplicable;
            heliumAlarmStatus = AlarmStatus.NotApplicable;
            processAlarmStatus = AlarmStatus.NotApplicable;
            heliumDosingOn = false;
            oxyDosingOn = false;

            try
            {
                // Each alarm is Off only when its raw STATUS value is exactly 1; any other value,
                // including 0 from a short list, means On. The oxygen alarm is also forced On
                // whenever oxygenLevel is below -0.01, as with the -1000 reading above.
                purgingOn = GetSettingValue("STATUS", 0) > 0.0;
                moistureAlarmStatus = (GetSettingValue("STATUS", 1) == 1.0) ? AlarmStatus.Off : AlarmStatus.On;
                if (this.OxygenLevel >= -0.01)
                    oxygenAlarmStatus = (GetSettingValue("STATUS", 2) == 1.0) ? AlarmStatus.Off : AlarmStatus.On;
                else
                    oxygenAlarmStatus = AlarmStatus.On;
                heliumAlarmStatus = (GetSettingValue("STATUS", 3) == 1.0) ? AlarmStatus.Off : AlarmStatus.On;
                processAlarmStatus = (GetSettingValue("STATUS", 8) == 1.0) ? AlarmStatus.Off : AlarmStatus.On;
                // Dosing is reported on only when STATUS 9 (helium) or STATUS 69 (oxygen) is
                // exactly 1.
                heliumDosingOn = GetSettingValue("STATUS", 9) == 1;
                oxyDosingOn = GetSettingValue("STATUS", 69) == 1;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Inverse of ConvertToPPM. It turns ppm into a vapour pressure at 101325 Pa, then applies
        /// a Magnus-type formula, with one constant pair above 611.2 Pa and another below. For
        /// example, 10000 ppm gives 1013.25 Pa and about 7.2 °C. An input of 0 returns -9999.
        /// </summary>
        public double ConvertToDewpoint(double dPPM)
        {
            double dewpointC = 0.0;
            double vapPres = 0.0;
            double logValue = 0.0;

            if (dPPM != 0.0)
            {
                double dFTAtmPress = 101325.0;

                vapPres = (dPPM * dFTAtmPress) / 1000000;
                logValue = (vapPres * dFTAtmPress) / 101325;

                if (logValue > 611.2)
                {
                    dewpointC = 243.12 * Math.Log(logValue / 611.2) / (17.62 - Math.Log(logValue / 611.2));
                }
                else
                {
                    dewpointC = 272.62 * Math.Log(logValue / 611.2) / (22.46 - Math.Log(logValue / 611.2));
                }

                return dewpointC;
            }
            else
            {
                return -9999.0;
            }
        }

        /// <summary>
        /// With VacuumHighRes "1", a raw value v maps to 10^(2v - 11); otherwise it maps to 10^(v -
        /// 6), so v = 3 gives 1e-5 or 1e-3. In simulation ARRS reads 0, so the set point becomes
        /// 1e-11 or 1e-6.
        /// </summary>
        void getVacuumStatus(Chamber chamber, int setPoint, int sensorPos, int sensorNeg)
        {
            chamber.VacuumSP = (chamber.VacuumHighRes == "1") ? 
                                Math.Pow(10, (2.0 * GetSettingValue("ARRS", setPoint)) - 11.0) : 
                                Math.Pow(10, GetSettingValue("ARRS", setPoint) - 6.0);


            try
            {
                chamber.VacuumPressure = (chamber.VacuumHighRes == "1") ?
                                       Math.Pow(10.0, (2.0 * (GetSettingValue("ANA", sensorPos) - GetSettingValue("ANA", sensorNeg))) - 11.0) :
                                       Math.Pow(10.0, (GetSettingValue("ANA", sensorPos) - GetSettingValue("ANA", sensorNeg)) - 6.0);
            }
            catch
            {
                chamber.VacuumPressure = double.MinValue; //don't use 0
            }
        }

        void getChamberStatus(Chamber chamber, int chamberSts)
        {
            chamber.ChamberStatus = ChamberStatus.NotApplicable;
            try
            {
                // Raw 0 means Clean (the program clears the flag to 0) and any other value means
                // Dirty. This indexes the list directly, so a short upload lands in the catch and
                // leaves NotApplicable.
                chamber.ChamberStatus = (statusSetting[chamberSts] == 0) ? ChamberStatus.Clean : ChamberStatus.Dirty;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Busy takes priority over open or closed. The busy entry is indexed directly, so a short
        /// list leaves NotApplicable, and only a raw 1 means busy. Otherwise the door is Open when
        /// its entry is exactly 1 and Closed for any other value; STATUS 27 = 0 with 11 = 1 makes
        /// the left outer door Open.
        /// </summary>
        void getDoorOpenStatus(Chamber chamber, int outerBusySts, int innerBusySts, int outerSts, int innerSts)
        {
            chamber.OuterDoorStatus = DoorStatus.NotApplicable;
            try
            {
                if (statusSetting[outerBusySts] == 1)
                    chamber.OuterDoorStatus = DoorStatus.Busy;
                else
                    chamber.OuterDoorStatus = (GetSettingValue("STATUS", outerSts) == 1.0) ? DoorStatus.Open : DoorStatus.Closed;
            }
            catch
            {
            }
            chamber.InnerDoorStatus = DoorStatus.NotApplicable;
            try
            {
                if (statusSetting[innerBusySts] == 1)
                    chamber.InnerDoorStatus = DoorStatus.Busy;
                else
                    chamber.InnerDoorStatus = (GetSettingValue("STATUS", innerSts) == 1.0) ? DoorStatus.Open : DoorStatus.Closed;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts a dew point to ppm at 101325 Pa. Positive dew points use the 17.62 and 243.12
        /// constants, zero and below use 22.46 and 272.62. At 0 the vapour pressure is 611.2 Pa,
        /// about 6032 ppm. Any exception returns 0.
        /// </summary>
        public double ConvertToPPM(double dMoistureDewPointC)
        {
            try
            {
                double dVapourPressurePa, logValue = 0.0, PPMpm = 0;

                if (dMoistureDewPointC > 0)
                {
                    logValue = Math.Exp(Math.Log(611.2) + ((17.62 * dMoistureDewPointC) / (243.12 + dMoistureDewPointC)));
                }
                else
                {
                    logValue = Math.Exp(Math.Log(611.2) + ((22.46 * dMoistureDewPointC) / (272.62 + dMoistureDewPointC)));
                }

                double atmPres = 101325.0; //DFT Atmospheric Pressure
                dVapourPressurePa = (logValue * atmPres) / 101325.0;

                PPMpm = ((1000000) * dVapourPressurePa) / 101325.0;

                return PPMpm;
            }
            catch
            {
                return 0.0;
            }
        }

        /// <summary>
        /// DiagnosticLogEnable.txt holds "1" on its first line to enable logging and the line limit
        /// on its second. A missing file is created with 1 and 90000, and a missing or zero limit
        /// is rewritten as 90000, keeping the enable line. A non-numeric limit throws before the
        /// flag is set, so logging stays off, the limit stays 10000 and a message box is shown.
        /// </summary>
        private void ReadDiagnosticLogEnable()
        {
            string path = Application.StartupPath + "\\DiagnosticLogEnable.txt";
            string line = string.Empty;

            try
            {
                if (!File.Exists(path))
                {
                    // Create a file to write to.
                    using (StreamWriter sw = File.CreateText(path))
                    {
                        sw.WriteLine("1");
                        sw.WriteLine("90000");
                        sw.Close();
                        nDiagnosticLogEnable = 1;
                        DIAG_MAX_LINE = 90000;
                    }
                }
                else
                {
                    try
                    {
                        using (StreamReader sr = File.OpenText(path))
                        {
                            line = sr.ReadLine();

                            DIAG_MAX_LINE = Convert.ToInt32(sr.ReadLine());
                            sr.Close();
                            if (line == "1")
                            {
                                nDiagnosticLogEnable = 1;
                            }
                            else
                            {
                                nDiagnosticLogEnable = 0;
                            }

                            if (DIAG_MAX_LINE == 0)
                            {
                                // Create a file to write to.
                                using (StreamWriter sw = File.CreateText(path))
                                {
                                    if (nDiagnosticLogEnable == 0)
                                    {
                                        sw.WriteLine("0");
                                    }
                                    else
                                    {
                                        sw.WriteLine("1");
                                    }
                                    sw.WriteLine("90000");
                                    sw.Close();
                                    DIAG_MAX_LINE = 90000;
                                }
                            }
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Error attempting to read Diagnostic Log Enable File");
                    }
                }
            }
            catch
            {
                MessageBox.Show("Error attempting to read Diagnostic Log Enable File");
            }
        }

        /// <summary>
        /// Returns the raw entry, or 0 for an index outside the list, an unknown array name, or any
        /// ARRS read in simulation. It never throws, so callers can't tell a missing entry from a
        /// real 0.
        /// </summary>
        double GetSettingValue(string arrayName, int index)
        {
            if (this.version == ControllerVersion.SIMULATED && arrayName == "ARRS")
            {
                return 0.0;
            }

            double value = 0.0;

            try
            {
                switch (arrayName)
                {
                    case "ARRS":
                        value = arrsSetting[index];
                        break;
                    case "ANA":
                        value = anaSetting[index];
                        break;
                    case "STATUS":
                        value = statusSetting[index];
                        break;
                    default:
                        value = 0.0;
                        break;
                }
            }
            catch
            {
                value = 0.0;
            }
            return value;
        }

        /// <summary>
        /// True only when the entry is above 0.5, so 0.4 gives false and 0.6 true; a missing entry
        /// or unknown name gives false. dataType only selects this overload and its text is never
        /// read. Unlike the double overload, this one has no simulation shortcut for ARRS and reads
        /// arrsSetting as it stands.
        /// </summary>
        bool GetSettingValue(string arrayName, int index, string dataType)
        {
            bool value = false;
            try
            {
                switch (arrayName)
                {
                    case "ARRS":
                        if (arrsSetting[index] > 0.5)
                            value = true;
                        break;
                    case "ANA":
                        if (anaSetting[index] > 0.5)
                            value = true;
                        break;
                    case "STATUS":
                        if (statusSetting[index] > 0.5)
                            value = true;
                        break;
                    default:
                        value = false;
                        break;
                }
            }
            catch
            {
                value = false;
            }
            return value;
        }


        public int MaxOxygenPercent
        {
            get { return _MaxOxygenPercent; }
            set { _MaxOxygenPercent = value; }
        }

        /// <summary>
        /// Set by callers. CopyControllerValues divides it by 4 when scaling the helium reading, so
        /// while it is 0 the helium level is always 0.
        /// </summary>
        public int MaxHeliumPercent
        {
            get { return _MaxHeliumPercent; }
            set { _MaxHeliumPercent = value; }
        }

        public int VacuumDuration
        {
            get { return _VacuumDuration; }
            set { _VacuumDuration = value; }
        }

        #endregion
    }
}
