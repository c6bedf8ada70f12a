using System;
using System.Threading;
using BradeZo;
using HFPowerSupplyServer;
using Xunit;

namespace Tests
{
    // AsynchronousClient keeps its session in statics and runs once per process, so each session runs in an
    // application domain of its own. These tests run in a loopback-only network namespace (README).
    public class BradeZoTests
    {
        public class ClientSession : MarshalByRefObject
        {
            public void Start(int port)
            {
                AsynchronousClient.SetIOPort(port);
                Thread client = new Thread(AsynchronousClient.StartClient);
                client.IsBackground = true;
                client.Start();
                for (int i = 0; i < 500 && (AsynchronousClient.userInfo == null || AsynchronousClient.Sched == null); i++)
                    Thread.Sleep(10);
            }

            public void Logon(string name, string id, string password, int level)
            {
                AsynchronousClient.userInfo.Message = "LOGON";
                AsynchronousClient.userInfo.UserName = name;
                AsynchronousClient.userInfo.UserId = id;
                AsynchronousClient.userInfo.UserPass = password;
                AsynchronousClient.userInfo.AccessLevel = level;
                AsynchronousClient.SetValidLogon();
            }

            public void SendSchedule(string name, double partSizeX, double densityLengthX1)
            {
                AsynchronousClient.Sched.ScheduleName = name;
                AsynchronousClient.Sched.PartSizeX = partSizeX;
                AsynchronousClient.Sched.DensityLengthX1 = densityLengthX1;
                AsynchronousClient.RetrieveSchedule();
            }
        }

        private static ClientSession NewSession(int port)
        {
            AppDomain domain = AppDomain.CreateDomain("session " + port, null, AppDomain.CurrentDomain.SetupInformation);
            ClientSession session = (ClientSession)domain.CreateInstanceAndUnwrap(typeof(ClientSession).Assembly.FullName, typeof(ClientSession).FullName);
            session.Start(port);
            return session;
        }

        [Fact]
        public void LogonSendsTheEncodedUser()
        {
            HFServer server = new HFServer((int)enumIOPORT.LOGON);
            server.Start();
            try
            {
                ClientSession session = NewSession((int)enumIOPORT.LOGON);
                Assert.True(server.Answered.WaitOne(5000), "the client sent no READY");
                session.Logon("Jane Smith", "jsmith", "weld42", 2);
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
    }
}
