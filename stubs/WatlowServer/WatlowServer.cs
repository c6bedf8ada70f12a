// Stand-in for the WATLOW temperature controllers that TemperatureController reaches over Modbus TCP. It listens on
// 127.0.0.1 at the given port; each connection is one oven's controller with registers of its own. Function 16 stores
// registers, function 4 answers them (unset ones read 0), and each sensor's input registers answer the set point last
// written for that sensor: an oven that is always at its set point. Other functions answer exception 1.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace WatlowServer
{
    public class WatlowModbusServer
    {
        private const byte ReadInputRegisters = 4;
        private const byte WriteMultipleRegisters = 16;
        private const byte IllegalFunction = 1;
        private const int HeaderLength = 7;

        // Each sensor's input registers and the set point registers that it follows: sensors 1 to 5.
        private static readonly Dictionary<int, int> SensorSetpoints = new Dictionary<int, int>
        {
            { 28466, 2782 }, { 28576, 2942 }, { 28686, 3102 }, { 28796, 3262 }, { 29786, 1334 }
        };

        private readonly int port;
        private TcpListener listener;

        public WatlowModbusServer(int port)
        {
            this.port = port;
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread thread = new Thread(Accept);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Thread session = new Thread(() => Session(client));
                    session.IsBackground = true;
                    session.Start();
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

        // One controller: answers each request in turn until the client closes the connection.
        private static void Session(TcpClient client)
        {
            Dictionary<int, ushort> registers = new Dictionary<int, ushort>();
            byte[] header = new byte[HeaderLength];
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    while (ReadFully(stream, header))
                    {
                        byte[] pdu = new byte[((header[4] << 8) | header[5]) - 1];
                        if (!ReadFully(stream, pdu))
                            break;
                        byte[] answer = Answer(registers, pdu);
                        byte[] frame = new byte[HeaderLength + answer.Length];
                        Array.Copy(header, frame, HeaderLength);
                        frame[4] = (byte)((answer.Length + 1) >> 8);
                        frame[5] = (byte)(answer.Length + 1);
                        Array.Copy(answer, 0, frame, HeaderLength, answer.Length);
                        stream.Write(frame, 0, frame.Length);
                    }
                }
                catch (Exception)
                {
                    // The connection was lost.
                }
            }
        }

        private static byte[] Answer(Dictionary<int, ushort> registers, byte[] pdu)
        {
            int start = (pdu[1] << 8) | pdu[2];
            int count = (pdu[3] << 8) | pdu[4];
            if (pdu[0] == WriteMultipleRegisters)
            {
                for (int i = 0; i < count; i++)
                    registers[start + i] = (ushort)((pdu[6 + 2 * i] << 8) | pdu[7 + 2 * i]);
                return new byte[] { pdu[0], pdu[1], pdu[2], pdu[3], pdu[4] };
            }
            if (pdu[0] == ReadInputRegisters)
            {
                int setpoint;
                int from = SensorSetpoints.TryGetValue(start, out setpoint) ? setpoint : start;
                byte[] answer = new byte[2 + 2 * count];
                answer[0] = pdu[0];
                answer[1] = (byte)(2 * count);
                for (int i = 0; i < count; i++)
                {
                    ushort value;
                    registers.TryGetValue(from + i, out value);
                    answer[2 + 2 * i] = (byte)(value >> 8);
                    answer[3 + 2 * i] = (byte)value;
                }
                return answer;
            }
            return new byte[] { (byte)(pdu[0] | 0x80), IllegalFunction };
        }

        private static bool ReadFully(NetworkStream stream, byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int n = stream.Read(buffer, offset, buffer.Length - offset);
                if (n == 0)
                    return false;
                offset += n;
            }
            return true;
        }

        // Runs the server on its own: WatlowServer.exe port, until Enter is pressed (with no input, until killed).
        public static void Main(string[] args)
        {
            int port = Convert.ToInt32(args[0]);
            WatlowModbusServer server = new WatlowModbusServer(port);
            server.Start();
            Console.WriteLine("WATLOW temperature controller stand-in listening on 127.0.0.1:" + port);
            if (Console.In.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);
            server.Stop();
        }
    }
}
