// Example: AsynchronousClient's logon exchange with the HF power supply server stand-in.
// Run it inside a loopback-only network namespace (README), where the client's host address is 127.0.0.1.
using System;
using System.Threading;
using BradeZo;
using HFPowerSupplyServer;

namespace LogonExample
{
    public class LogonExample
    {
        public static void Main(string[] args)
        {
            HFServer server = new HFServer((int)enumIOPORT.LOGON);
            server.Start();

            AsynchronousClient.SetIOPort((int)enumIOPORT.LOGON);
            Thread client = new Thread(AsynchronousClient.StartClient);
            client.IsBackground = true;
            client.Start();

            server.Answered.WaitOne(5000);
            AsynchronousClient.userInfo.Message = "LOGON";
            AsynchronousClient.userInfo.UserName = "Jane Smith";
            AsynchronousClient.userInfo.UserId = "jsmith";
            AsynchronousClient.userInfo.UserPass = "weld42";
            AsynchronousClient.userInfo.AccessLevel = 2;
            AsynchronousClient.SetValidLogon();

            if (!server.Received.WaitOne(5000))
            {
                Console.WriteLine("The server decoded nothing.");
                Environment.Exit(1);
            }
            Console.WriteLine("The server decoded user '" + server.LastUser.UserName + "', id '" + server.LastUser.UserId
                + "', password '" + server.LastUser.UserPass + "', access level " + server.LastUser.AccessLevel + ".");
            client.Join(5000);
            server.Stop();
            // The client's receive callbacks may still be waiting on its events; they do not keep the example running.
            Environment.Exit(0);
        }
    }
}
