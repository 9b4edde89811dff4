using System;
using System.Net.Sockets;

namespace MySample
{
    /// <summary>
    /// A small Modbus TCP client: one connection, one request at a time. Every call throws on a
    /// failure (no connection, timeout, exception reply); the callers catch.
    /// </summary>
    public class Modbus_Client : IDisposable
    {
        const int TIMEOUT_MS = 1000;
        TcpClient client = new TcpClient();
        NetworkStream stream;
        byte unit_id;
        ushort transaction_id;

        public Modbus_Client(string ip, int port, int unit)
        {
            unit_id = (byte)unit;
            IAsyncResult connecting = client.BeginConnect(ip, port, null, null);
            if (!connecting.AsyncWaitHandle.WaitOne(TIMEOUT_MS))
            {
                client.Close();
                throw new TimeoutException("No answer from " + ip);
            }
            client.EndConnect(connecting);
            client.ReceiveTimeout = TIMEOUT_MS;
            client.SendTimeout = TIMEOUT_MS;
            stream = client.GetStream();
        }

        // Sends one request (function code + data) and returns the reply's data after the function code.
        byte[] Request(byte function, byte[] data)
        {
            transaction_id++;
            byte[] frame = new byte[8 + data.Length];
            frame[0] = (byte)(transaction_id >> 8);
            frame[1] = (byte)transaction_id;
            frame[4] = (byte)((data.Length + 2) >> 8);
            frame[5] = (byte)(data.Length + 2);
            frame[6] = unit_id;
            frame[7] = function;
            Array.Copy(data, 0, frame, 8, data.Length);
            stream.Write(frame, 0, frame.Length);

            byte[] header = Receive(7);
            byte[] pdu = Receive(((header[4] << 8) | header[5]) - 1);
            if (pdu[0] != function)
                throw new Exception("Modbus exception " + pdu[1] + " for function " + function);
            byte[] reply = new byte[pdu.Length - 1];
            Array.Copy(pdu, 1, reply, 0, reply.Length);
            return reply;
        }

        byte[] Receive(int count)
        {
            byte[] buffer = new byte[count];
            int got = 0;
            while (got < count)
            {
                int n = stream.Read(buffer, got, count - got);
                if (n == 0)
                    throw new Exception("Connection closed");
                got += n;
            }
            return buffer;
        }

        static byte[] Address_And_Count(int start, int count)
        {
            return new byte[] { (byte)(start >> 8), (byte)start, (byte)(count >> 8), (byte)count };
        }

        /// <summary>FC01 coils or FC02 discrete inputs.</summary>
        public bool[] Read_Bits(byte function, int start, int count)
        {
            byte[] reply = Request(function, Address_And_Count(start, count));
            bool[] bits = new bool[count];
            for (int i = 0; i < count; i++)
                bits[i] = (reply[1 + i / 8] & (1 << (i % 8))) != 0;
            return bits;
        }

        /// <summary>FC03 holding or FC04 input registers, as unsigned values.</summary>
        public ushort[] Read_Registers(byte function, int start, int count)
        {
            byte[] reply = Request(function, Address_And_Count(start, count));
            ushort[] values = new ushort[count];
            for (int i = 0; i < count; i++)
                values[i] = (ushort)((reply[1 + 2 * i] << 8) | reply[2 + 2 * i]);
            return values;
        }

        /// <summary>FC06</summary>
        public void Write_Register(int address, ushort value)
        {
            Request(6, Address_And_Count(address, value));
        }

        /// <summary>FC16</summary>
        public void Write_Registers(int start, ushort[] values)
        {
            byte[] data = new byte[5 + 2 * values.Length];
            Array.Copy(Address_And_Count(start, values.Length), data, 4);
            data[4] = (byte)(2 * values.Length);
            for (int i = 0; i < values.Length; i++)
            {
                data[5 + 2 * i] = (byte)(values[i] >> 8);
                data[6 + 2 * i] = (byte)values[i];
            }
            Request(16, data);
        }

        /// <summary>FC15</summary>
        public void Write_Coils(int start, bool[] values)
        {
            byte[] data = new byte[5 + (values.Length + 7) / 8];
            Array.Copy(Address_And_Count(start, values.Length), data, 4);
            data[4] = (byte)((values.Length + 7) / 8);
            for (int i = 0; i < values.Length; i++)
                if (values[i])
                    data[5 + i / 8] |= (byte)(1 << (i % 8));
            Request(15, data);
        }

        public void Dispose()
        {
            client.Close();
        }
    }

    /// <summary>
    /// Writes to a panel on port 502, unit id 1. A failure is swallowed: the callers read no result
    /// and run inside the monitoring pass.
    /// </summary>
    public static class Driver
    {
        const int PORT = 502;
        const int UNIT_ID = 1;

        /// <summary>Writes the data.GetLength(1) values of row row with FC16.</summary>
        public static void My_ModbusTcpWriteHoldingRegisters(string ip, int start, int[,] data, ushort row)
        {
            ushort[] values = new ushort[data.GetLength(1)];
            for (int i = 0; i < values.Length; i++)
                values[i] = (ushort)data[row, i];
            My_ModbusTcpWriteHoldingRegisters2(ip, start, values);
        }

        public static void My_ModbusTcpWriteHoldingRegisters2(string ip, int start, ushort[] data)
        {
            try
            {
                using (Modbus_Client client = new Modbus_Client(ip, PORT, UNIT_ID))
                    client.Write_Registers(start, data);
            }
            catch (Exception)
            {
            }
        }

        public static void My_ModbusTcpWriteSingleHoldingRegister(string ip, ushort address, ushort value)
        {
            try
            {
                using (Modbus_Client client = new Modbus_Client(ip, PORT, UNIT_ID))
                    client.Write_Register(address, value);
            }
            catch (Exception)
            {
            }
        }
    }
}
