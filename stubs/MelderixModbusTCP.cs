// Stand-in for the product maker's MELDERIX_ModbusTCP library: Master, the Modbus TCP client that TemperatureController
// uses for WATLOW temperature controllers (read input registers, write multiple registers).
using System;
using System.Net.Sockets;
using System.Threading;

namespace MELDERIX_ModbusTCP
{
    /// <summary>
    /// A Modbus TCP client. Requests are sent at once; a background reader parses each response and raises
    /// OnResponseData, or OnException for an exception response or a lost connection.
    /// </summary>
    public class Master : IDisposable
    {
        public delegate void ResponseData(ushort id, byte unit, byte function, byte[] values);
        public delegate void ExceptionData(ushort id, byte unit, byte function, byte exception);

        public event ResponseData OnResponseData;
        public event ExceptionData OnException;

        private const byte FunctionReadInputRegister = 4;
        private const byte FunctionWriteMultipleRegister = 16;
        private const byte ExceptionFlag = 0x80;
        private const byte ExceptionConnectionLost = 254;
        private const int HeaderLength = 7;

        private readonly object sendLock = new object();
        private TcpClient client;
        private NetworkStream stream;
        private Thread readerThread;
        private volatile bool isDisposed;

        public Master(string ip, ushort port)
        {
            client = new TcpClient();
            client.Connect(ip, port);
            stream = client.GetStream();

            readerThread = new Thread(new ThreadStart(ReadResponses));
            readerThread.IsBackground = true;
            readerThread.Name = "Modbus TCP Reader (" + ip + ":" + port + ")";
            readerThread.Start();
        }

        /// <summary>
        /// Function 4: reads numInputs input registers from startAddress.
        /// </summary>
        public void ReadInputRegister(ushort id, byte unit, ushort startAddress, ushort numInputs)
        {
            byte[] pdu = new byte[5];
            pdu[0] = FunctionReadInputRegister;
            pdu[1] = (byte)(startAddress >> 8);
            pdu[2] = (byte)startAddress;
            pdu[3] = (byte)(numInputs >> 8);
            pdu[4] = (byte)numInputs;
            SendRequest(id, unit, pdu);
        }

        /// <summary>
        /// Function 16: writes the registers from startAddress; values holds the register bytes, high byte first.
        /// </summary>
        public void WriteMultipleRegister(ushort id, byte unit, ushort startAddress, byte[] values)
        {
            ushort numRegisters = (ushort)(values.Length / 2);
            byte[] pdu = new byte[6 + values.Length];
            pdu[0] = FunctionWriteMultipleRegister;
            pdu[1] = (byte)(startAddress >> 8);
            pdu[2] = (byte)startAddress;
            pdu[3] = (byte)(numRegisters >> 8);
            pdu[4] = (byte)numRegisters;
            pdu[5] = (byte)values.Length;
            Array.Copy(values, 0, pdu, 6, values.Length);
            SendRequest(id, unit, pdu);
        }

        public void Dispose()
        {
            isDisposed = true;
            if (stream != null)
            {
                stream.Close();
            }
            client.Close();
        }

        /// <summary>
        /// Sends the MBAP header (transaction id, protocol 0, length, unit) and the PDU.
        /// </summary>
        private void SendRequest(ushort id, byte unit, byte[] pdu)
        {
            byte[] frame = new byte[HeaderLength + pdu.Length];
            int length = pdu.Length + 1;
            frame[0] = (byte)(id >> 8);
            frame[1] = (byte)id;
            frame[2] = 0;
            frame[3] = 0;
            frame[4] = (byte)(length >> 8);
            frame[5] = (byte)length;
            frame[6] = unit;
            Array.Copy(pdu, 0, frame, HeaderLength, pdu.Length);
            lock (sendLock)
            {
                stream.Write(frame, 0, frame.Length);
            }
        }

        /// <summary>
        /// Background reader: one response per loop, until the connection ends.
        /// </summary>
        private void ReadResponses()
        {
            byte[] header = new byte[HeaderLength];
            while (true)
            {
                byte[] pdu;
                try
                {
                    if (!ReadFully(header))
                    {
                        break;
                    }
                    int length = (header[4] << 8) | header[5];
                    pdu = new byte[length - 1];
                    if (!ReadFully(pdu))
                    {
                        break;
                    }
                }
                catch (Exception)
                {
                    break;
                }

                ushort id = (ushort)((header[0] << 8) | header[1]);
                byte unit = header[6];
                byte function = pdu[0];

                if ((function & ExceptionFlag) != 0)
                {
                    if (OnException != null)
                    {
                        OnException(id, unit, (byte)(function & ~ExceptionFlag), pdu[1]);
                    }
                    continue;
                }

                byte[] values;
                if (function == FunctionReadInputRegister)
                {
                    // Byte count, then the register bytes.
                    values = new byte[pdu[1]];
                    Array.Copy(pdu, 2, values, 0, values.Length);
                }
                else
                {
                    // A write is answered with its start address and register count only: no data.
                    values = new byte[0];
                }
                if (OnResponseData != null)
                {
                    OnResponseData(id, unit, function, values);
                }
            }

            if (!isDisposed && OnException != null)
            {
                OnException(0, 0, 0, ExceptionConnectionLost);
            }
        }

        /// <summary>
        /// Fills the buffer from the connection; false when the connection ended first.
        /// </summary>
        private bool ReadFully(byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int count = stream.Read(buffer, offset, buffer.Length - offset);
                if (count == 0)
                {
                    return false;
                }
                offset += count;
            }
            return true;
        }
    }
}
