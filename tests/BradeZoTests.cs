/*
 * Drives the BradeZo client against a loopback server and checks what goes over the wire and how a
 * session ends. Each test gets a ClientSession in an application domain of its own through
 * NewSession, whose Start points the client at a port and waits for its user and schedule objects.
 * The test then sets fields and calls the client's static helpers through that proxy. The far end
 * is either HFServer, whose events and last records the test waits on and inspects, or a
 * ScriptedServer that accepts one socket, plays a fixed exchange of bracketed markers and keeps
 * what it read. Within polls a condition every 50 ms up to a limit.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BradeZo;
using HFPowerSupplyServer;
using Xunit;

namespace Tests
{
    // AsynchronousClient keeps its session in statics and runs once per process, so each session runs in an
    // application domain of its own. These tests run in a loopback-only network namespace (README).
    public class BradeZoTests
    {
        /// <summary>
        /// Derives from MarshalByRefObject so that NewSession gets a proxy across the domain
        /// boundary: every call on it runs inside the session's own domain, where the client's
        /// statics live, and only strings, bools and arrays come back.
        /// </summary>
        public class ClientSession : MarshalByRefObject
        {
            /// <summary>
            /// The thread running StartClient; Ended joins it.
            /// </summary>
            private Thread client;
            /// <summary>
            /// Replaced by the list that DialogCloser.Show returns, which happens only when
            /// StartClient has returned; until then it stays empty, so Messages also looks at the
            /// forms still open.
            /// </summary>
            private List<string> messages = new List<string>();

            // The client's message boxes are answered and their texts kept.
            public void Start(int port, bool retrieveSchedule)
            {
                // Both settings are made before the client thread starts, so they are in place
                // from its first step.
                AsynchronousClient.SetIOPort(port);
                AsynchronousClient.bRetrieveSchedule = retrieveSchedule;
                // The assignment runs only when Show returns, so before the client ends Messages
                // sees an empty list here.
                client = new Thread(() => messages = DialogCloser.Show(AsynchronousClient.StartClient));
                client.IsBackground = true;
                client.Start();
                // Polls for up to 500 × 10 ms = 5 s until both userInfo and Sched are non-null,
                // and returns after that time either way without reporting.
                for (int i = 0; i < 500 && (AsynchronousClient.userInfo == null || AsynchronousClient.Sched == null); i++)
                    Thread.Sleep(10);
            }

            /// <summary>
            /// Fills the client's shared user record field by field and then calls SetValidLogon;
            /// the logon test expects that call to send the record to the server.
            /// </summary>
            public void Logon(string name, string id, string password, int level)
            {
                AsynchronousClient.userInfo.Message = "LOGON";
                AsynchronousClient.userInfo.UserName = name;
                AsynchronousClient.userInfo.UserId = id;
                AsynchronousClient.userInfo.UserPass = password;
                AsynchronousClient.userInfo.AccessLevel = level;
                AsynchronousClient.SetValidLogon();
            }

            /// <summary>
            /// Only the name and two measurements are set; the rest of Sched keeps whatever the
            /// client put there.
            /// </summary>
            public void SendSchedule(string name, double partSizeX, double densityLengthX1)
            {
                AsynchronousClient.Sched.ScheduleName = name;
                AsynchronousClient.Sched.PartSizeX = partSizeX;
                AsynchronousClient.Sched.DensityLengthX1 = densityLengthX1;
                AsynchronousClient.RetrieveSchedule();
            }

            // Whether StartClient has returned within the time.
            public bool Ended(int milliseconds)
            {
                // Join returns false when the thread is still running after the time; the thread
                // is a background one, so it does not hold the process open.
                return client.Join(milliseconds);
            }

            // The texts of the message boxes that StartClient showed, and of those open on the client's other threads.
            public string[] Messages()
            {
                // A copy, so the list owned by the client thread is not changed.
                List<string> texts = new List<string>(messages);
                foreach (Form form in Application.OpenForms.Cast())
                {
                    // Message boxes are recognised by the form's type name, and their text is read
                    // from the msgbox_text member through FormDriver.
                    if (form.GetType().Name.Contains("MessageBox"))
                        texts.Add(FormDriver.Get<string>(form, "msgbox_text"));
                }
                return texts.ToArray();
            }

            // Whether the helper (SetValidLogon, UserCancelLogon, ...) has returned within the time.
            public bool Call(string helper, int milliseconds)
            {
                // The helper runs on a thread of its own so that a helper blocked waiting for a
                // reply cannot block the test; it is looked up by name as a public static method
                // and called with no arguments.
                Thread call = new Thread(() =>
                {
                    try
                    {
                        // Invoke wraps any exception the helper throws in
                        // TargetInvocationException, which is swallowed here, so a failing helper
                        // still counts as returned.
                        typeof(AsynchronousClient).GetMethod(helper).Invoke(null, null);
                    }
                    catch (System.Reflection.TargetInvocationException)
                    {
                        // Left to the assertions on what the server read.
                    }
                });
                call.IsBackground = true;
                call.Start();
                // True when the helper returned within the time, also when it threw.
                return call.Join(milliseconds);
            }
        }

        /// <summary>
        /// A fresh domain per session, named with the port and sharing this domain's setup, so the
        /// client's statics start afresh for each session.
        /// </summary>
        private static ClientSession NewSession(int port, bool retrieveSchedule = false)
        {
            AppDomain domain = AppDomain.CreateDomain("session " + port, null, AppDomain.CurrentDomain.SetupInformation);
            // Creates ClientSession inside the new domain and unwraps the proxy to it.
            ClientSession session = (ClientSession)domain.CreateInstanceAndUnwrap(typeof(ClientSession).Assembly.FullName, typeof(ClientSession).FullName);
            // Start blocks up to 5 s, so a session is normally ready for Logon or SendSchedule
            // when this returns.
            session.Start(port, retrieveSchedule);
            return session;
        }

        // A server that misbehaves: it takes one connection and runs the script on it; what the script read is kept.
        private class ScriptedServer
        {
            /// <summary>
            /// Every piece ReadTo returned, in order; locked because the script thread adds to it
            /// while the test thread reads it through Texts.
            /// </summary>
            private readonly List<string> read = new List<string>();
            private readonly TcpListener listener;
            /// <summary>
            /// Text received past the last marker, kept for the next ReadTo so that a marker
            /// arriving in the same receive as the previous one is not lost.
            /// </summary>
            private readonly StringBuilder pending = new StringBuilder();

            public ScriptedServer(int port, Action<ScriptedServer, Socket> script)
            {
                listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                // Accepts one connection only; a SocketException or ObjectDisposedException, as
                // when Stop closes the listener during AcceptSocket, ends the thread quietly.
                Thread thread = new Thread(() =>
                {
                    try
                    {
                        // The socket is closed once the script returns.
                        using (Socket socket = listener.AcceptSocket())
                            script(this, socket);
                    }
                    catch (SocketException)
                    {
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                });
                thread.IsBackground = true;
                thread.Start();
            }

            // Reads up to and with the marker (null when the client closed first) and keeps it.
            public string ReadTo(Socket socket, string marker)
            {
                byte[] buffer = new byte[1024];
                int at;
                // Searches the whole buffered text on each pass: with pending "<[REA" and a
                // receive of "DY]>", the second pass finds the marker at 0 and returns
                // "<[READY]>".
                while ((at = pending.ToString().IndexOf(marker)) < 0)
                {
                    int n = socket.Receive(buffer);
                    // Receive returns 0 when the client has closed its side.
                    if (n == 0)
                        return null;
                    pending.Append(Encoding.ASCII.GetString(buffer, 0, n));
                }
                // Takes everything up to and including the marker, so text before the marker
                // belongs to the returned piece.
                string text = pending.ToString(0, at + marker.Length);
                // What follows the marker stays for the next call.
                pending.Remove(0, at + marker.Length);
                lock (read)
                    read.Add(text);
                return text;
            }

            public static void Write(Socket socket, string text)
            {
                socket.Send(Encoding.ASCII.GetBytes(text));
            }

            /// <summary>
            /// A snapshot taken under the lock, so a caller can poll it while the script runs.
            /// </summary>
            public string[] Texts()
            {
                lock (read)
                    return read.ToArray();
            }

            public void Stop()
            {
                // Stops accepting; a connection already accepted stays open until the script
                // returns.
                listener.Stop();
            }
        }

        /// <summary>
        /// Checks done before each sleep, so a condition already true returns at once; waited
        /// counts sleeps rather than real time. With 1000 the condition is checked 21 times, at
        /// waited 0, 50, …, 1000, before false is returned.
        /// </summary>
        private static bool Within(int milliseconds, Func<bool> done)
        {
            for (int waited = 0; !done(); waited += 50)
            {
                if (waited >= milliseconds)
                    return false;
                Thread.Sleep(50);
            }
            return true;
        }

        [Fact]
        public void LogonSendsTheEncodedUser()
        {
            // HFServer listens on the logon port, and the session connects to the same number,
            // both taken from the client's enumIOPORT.
            HFServer server = new HFServer((int)enumIOPORT.LOGON);
            server.Start();
            try
            {
                ClientSession session = NewSession((int)enumIOPORT.LOGON);
                // The logon is sent only after the server's Answered event, whose failure message
                // means the client sent no READY.
                Assert.True(server.Answered.WaitOne(5000), "the client sent no READY");
                session.Logon("Jane Smith", "jsmith", "weld42", 2);
                // Each field is checked after the server has decoded it, so a field lost or
                // swapped in the encoding fails here.
                Assert.True(server.Received.WaitOne(5000), "no logon record arrived");
                Assert.Equal("LOGON", server.LastUser.Message);
                Assert.Equal("Jane Smith", server.LastUser.UserName);
                Assert.Equal("jsmith", server.LastUser.UserId);
                Assert.Equal("weld42", server.LastUser.UserPass);
                Assert.Equal(2, server.LastUser.AccessLevel);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void RetrieveScheduleSendsTheEncodedSchedule()
        {
            HFServer server = new HFServer((int)enumIOPORT.SCHEDULE);
            server.Start();
            try
            {
                ClientSession session = NewSession((int)enumIOPORT.SCHEDULE);
                Assert.True(server.Answered.WaitOne(5000), "the client sent no READY");
                // 4 and 1.5 give a whole and a fractional double; Assert.Equal compares doubles
                // exactly.
                session.SendSchedule("Lid 12", 4, 1.5);
                Assert.True(server.Received.WaitOne(5000), "no schedule record arrived");
                Assert.Equal("Lid 12", server.LastSchedule.ScheduleName);
                Assert.Equal(4, server.LastSchedule.PartSizeX);
                Assert.Equal(1.5, server.LastSchedule.DensityLengthX1);
            }
            finally
            {
                server.Stop();
            }
        }

        // A connection that fails or breaks ends the session, with the error shown, instead of leaving StartClient
        // waiting for ever.
        [Fact]
        public void SessionEndsWhenTheConnectionFails()
        {
            // Nothing listens on 4005, so the connect is refused; the session must end within 10 s
            // and have shown at least one message.
            ClientSession refused = NewSession(4005);
            Assert.True(refused.Ended(10000), "StartClient still waits for a connection that was refused");
            Assert.NotEmpty(refused.Messages());

            ScriptedServer server = new ScriptedServer(5005, (self, socket) =>
            {
                self.ReadTo(socket, "<[READY]>");
                // Linger on with a zero timeout makes Close send a reset instead of an orderly
                // close, so the client sees a broken connection rather than an end of stream.
                socket.LingerState = new LingerOption(true, 0);
                socket.Close();
            });
            try
            {
                ClientSession reset = NewSession(5005);
                // Only the end of the session is checked here, not its messages.
                Assert.True(reset.Ended(10000), "StartClient still waits for a reply on a connection that was reset");
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void ServerShutDownEndsTheSessionOnce()
        {
            ScriptedServer server = new ScriptedServer(6005, (self, socket) =>
            {
                self.ReadTo(socket, "<[READY]>");
                // The server answers READY with SHUT_DOWN and then waits for the client's END.
                ScriptedServer.Write(socket, "<[SHUT_DOWN]>");
                self.ReadTo(socket, "<[END]>");
            });
            try
            {
                ClientSession session = NewSession(6005);
                Assert.True(session.Ended(10000), "StartClient did not end on the server's shut-down");
                // Within returns true if a message appears within a second, so the assertion
                // requires the shut-down to end the session with no message box.
                Assert.False(Within(1000, () => session.Messages().Length > 0), "the shut-down failed");
            }
            finally
            {
                server.Stop();
            }
        }

        // Replies split across two reads are joined, by one receive at a time: the logon goes out after a split READY,
        // and the next helper after a second one.
        [Fact]
        public void SplitRepliesAreJoined()
        {
            ScriptedServer server = new ScriptedServer((int)enumIOPORT.LOGON, (self, socket) =>
            {
                self.ReadTo(socket, "<[READY]>");
                // READY goes out in two writes 300 ms apart, so the client must receive twice and
                // join the halves.
                ScriptedServer.Write(socket, "<[REA");
                Thread.Sleep(300);
                ScriptedServer.Write(socket, "DY]>");
                // The second text read is the client's logon record, up to its END marker.
                self.ReadTo(socket, "<[END]>");
                ScriptedServer.Write(socket, "<[REA");
                Thread.Sleep(300);
                ScriptedServer.Write(socket, "DY]>");
                // The third text is the cancel sent after the second split READY; SHUT_DOWN then
                // ends the session.
                self.ReadTo(socket, "<[CANCEL_LOGON]>");
                ScriptedServer.Write(socket, "<[SHUT_DOWN]>");
                self.ReadTo(socket, "<[END]>");
            });
            try
            {
                ClientSession session = NewSession((int)enumIOPORT.LOGON);
                // SetValidLogon runs in the session's domain on a thread of its own and must
                // return within 5 s, that is after the split READY has been joined.
                Assert.True(session.Call("SetValidLogon", 5000), "the logon waits for a READY that was split");
                // Two texts: the client's first READY and the logon record.
                Assert.True(Within(5000, () => server.Texts().Length == 2), "no logon record arrived");
                Assert.True(session.Call("UserCancelLogon", 5000), "the cancel waits for a READY that was split");
                // Three texts once the cancel has arrived.
                Assert.True(Within(5000, () => server.Texts().Length == 3), "no cancel arrived");
                Assert.True(session.Ended(10000), "StartClient did not end on the server's shut-down");
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void ScheduleSentOnReadyEndsTheSession()
        {
            HFServer server = new HFServer((int)enumIOPORT.SCHEDULE);
            server.Start();
            try
            {
                // With retrieveSchedule true the client sends a schedule on READY without
                // SendSchedule being called, and must then end on its own.
                ClientSession session = NewSession((int)enumIOPORT.SCHEDULE, true);
                Assert.True(server.Received.WaitOne(5000), "no schedule record arrived");
                Assert.NotNull(server.LastSchedule);
                Assert.True(session.Ended(10000), "StartClient still waits after the schedule was sent");
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
