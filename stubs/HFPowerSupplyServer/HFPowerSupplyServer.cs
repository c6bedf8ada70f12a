// Stand-in for the HF power supply server that BradeZo's AsynchronousClient talks to. It listens on one port of
// enumIOPORT on the loopback address, answers the client's <[READY]>, reads one record up to <[END]> (or a bare
// marker such as <[CANCEL_LOGON]>), decodes a record with WelnoRel's decoders (AccessPrivilegeDecoder on the logon
// port, ScheduleDecoder on the schedule port), answers <[READY]> and closes the connection.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using WelnoRel;

namespace HFPowerSupplyServer
{
    public class HFServer
    {
        public const int LOGON_PORT = 2005;
        public const int SCHEDULE_PORT = 3005;
        private const string READY = "<[READY]>";
        private const string END = "<[END]>";

        private readonly int port;
        private TcpListener listener;
        private Thread thread;

        // What the last session received: the decoded user or schedule, or the bare marker.
        public UserInfo LastUser;
        public Schedule LastSchedule;
        public string LastMarker;
        public readonly AutoResetEvent Received = new AutoResetEvent(false);
        // Set when a session has answered the client's first <[READY]>.
        public readonly AutoResetEvent Answered = new AutoResetEvent(false);

        public HFServer(int port)
        {
            this.port = port;
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        Session(client.GetStream());
                    }
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void Session(NetworkStream stream)
        {
            StringBuilder pending = new StringBuilder();
            if (ReadToken(stream, pending) != READY)
                return;
            Write(stream, READY);
            Answered.Set();
            string record = ReadToken(stream, pending);
            if (record == null)
                return;
            if (record.StartsWith("<["))
            {
                LastMarker = record;
                Console.WriteLine("Marker: " + record);
            }
            else if (port == SCHEDULE_PORT)
            {
                LastSchedule = new ScheduleDecoder().decode(Encoding.ASCII.GetBytes(record));
                Console.WriteLine("Schedule: " + LastSchedule.ScheduleName + " by " + LastSchedule.UserName);
            }
            else
            {
                LastUser = new AccessPrivilegeDecoder().decode(Encoding.ASCII.GetBytes(record));
                Console.WriteLine("User: " + LastUser.UserName + " (id " + LastUser.UserId + ", level " + LastUser.AccessLevel + ", message " + LastUser.Message + ")");
            }
            Received.Set();
            Write(stream, READY);
        }

        // Returns the next bare marker such as <[READY]>, or the next record without its <[END]>; null when the
        // client closed first. What was read past it stays in pending.
        private static string ReadToken(NetworkStream stream, StringBuilder pending)
        {
            byte[] buffer = new byte[1024];
            while (true)
            {
                string s = pending.ToString();
                string terminator = s.StartsWith("<[") ? "]>" : END;
                int at = s.IndexOf(terminator);
                if (at >= 0)
                {
                    int length = s.StartsWith("<[") ? at + terminator.Length : at;
                    pending.Remove(0, at + terminator.Length);
                    return s.Substring(0, length);
                }
                int n = stream.Read(buffer, 0, buffer.Length);
                if (n == 0)
                    return null;
                pending.Append(Encoding.ASCII.GetString(buffer, 0, n));
            }
        }

        private static void Write(NetworkStream stream, string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            stream.Write(data, 0, data.Length);
        }

        // Runs the server on its own: HFPowerSupplyServer.exe [port], until Enter is pressed (with no input, until killed).
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? Convert.ToInt32(args[0]) : LOGON_PORT;
            HFServer server = new HFServer(port);
            server.Start();
            Console.WriteLine("HF power supply server stand-in listening on 127.0.0.1:" + port);
            if (Console.In.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);
            server.Stop();
        }
    }
}
