// Stand-in for the maker's protocols manager: one physical Modbus TCP connection a part of the
// DTM opens itself (Connect(true, { ip, port, unit, timeout })), with the requests it sends on it.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace Drive
{
    /// <summary>
    /// Opens one TCP connection with the timeout on both sending and receiving, then turns each
    /// Execute call into a Modbus TCP frame: function 3 for reads, 16 for multiple writes, or the
    /// given function with its hex data. Transactions are numbered from one, and the answer is read
    /// as a 7-byte header followed by the length that header gives. An exception answer, or a
    /// socket, I/O or invalid-operation failure, gives null.
    /// </summary>
    public class ModbusTcpClient : IDisposable
    {
        private readonly string host;
        private readonly int port;
        private readonly byte unit;
        private readonly int timeout;
        private TcpClient client;
        private ushort transaction;

        public ModbusTcpClient(string host, int port, byte unit, int timeout)
        {
            this.host = host;
            this.port = port;
            this.unit = unit;
            this.timeout = timeout;
        }

        public bool Open()
        {
            try
            {
                client = new TcpClient { ReceiveTimeout = timeout, SendTimeout = timeout };
                client.Connect(host, port);
                return true;
            }
            catch (SocketException)
            {
                client?.Close();
                client = null;
                return false;
            }
        }

        /// <summary>
        /// READ_PARAMETER { id, address, count } answers { id, the registers as hex digits };
        /// WRITE_MULTIPLE_PARAMETERS { id, address, values } answers { id }; any other request
        /// { id, function, hex data } answers { id, function, the answer's hex data }.
        /// </summary>
        public object[] Execute(string id, string requestId, object[] arguments)
        {
            try
            {
                switch (requestId)
                {
                    case "READ_PARAMETER":
                    {
                        var address = Convert.ToUInt16(arguments[1]);
                        var count = Convert.ToUInt16(arguments[2]);
                        var answer = Send(new byte[] { 3, (byte)(address >> 8), (byte)address, (byte)(count >> 8), (byte)count });
                        return answer == null ? null : new object[] { id, Hex(answer.Skip(2)) };
                    }
                    case "WRITE_MULTIPLE_PARAMETERS":
                    {
                        var address = Convert.ToUInt16(arguments[1]);
                        var values = ((IEnumerable)arguments[2]).Cast<object>().Select(v => Convert.ToUInt16(v, CultureInfo.InvariantCulture)).ToArray();
                        var pdu = new byte[6 + values.Length * 2];
                        pdu[0] = 16;
                        pdu[1] = (byte)(address >> 8);
                        pdu[2] = (byte)address;
                        pdu[4] = (byte)values.Length;
                        pdu[5] = (byte)(values.Length * 2);
                        for (int i = 0; i < values.Length; i++)
                        {
                            pdu[6 + i * 2] = (byte)(values[i] >> 8);
                            pdu[7 + i * 2] = (byte)values[i];
                        }
                        return Send(pdu) == null ? null : new object[] { id };
                    }
                    default:
                    {
                        var function = Convert.ToByte(arguments[1]);
                        var data = (string)arguments[2] ?? string.Empty;
                        var pdu = new[] { function }.Concat(Enumerable.Range(0, data.Length / 2).Select(i => Convert.ToByte(data.Substring(i * 2, 2), 16))).ToArray();
                        var answer = Send(pdu);
                        return answer == null ? null : new object[] { id, (int)function, Hex(answer.Skip(1)) };
                    }
                }
            }
            catch (Exception exception) when (exception is SocketException || exception is System.IO.IOException || exception is InvalidOperationException)
            {
                return null;
            }
        }

        private static string Hex(System.Collections.Generic.IEnumerable<byte> bytes)
        {
            var text = new StringBuilder();
            foreach (var b in bytes) text.Append(b.ToString("X2", CultureInfo.InvariantCulture));
            return text.ToString();
        }

        /// <summary>Sends one request; the answer's PDU, null on an exception answer.</summary>
        private byte[] Send(byte[] pdu)
        {
            var stream = client.GetStream();
            transaction++;
            var frame = new byte[7 + pdu.Length];
            frame[0] = (byte)(transaction >> 8);
            frame[1] = (byte)transaction;
            frame[4] = (byte)((pdu.Length + 1) >> 8);
            frame[5] = (byte)(pdu.Length + 1);
            frame[6] = unit;
            Array.Copy(pdu, 0, frame, 7, pdu.Length);
            stream.Write(frame, 0, frame.Length);
            var header = Read(stream, 7);
            var answer = Read(stream, ((header[4] << 8) | header[5]) - 1);
            return (answer[0] & 0x80) != 0 ? null : answer;
        }

        private static byte[] Read(NetworkStream stream, int count)
        {
            var buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n <= 0) throw new System.IO.IOException("closed");
                read += n;
            }
            return buffer;
        }

        public void Dispose()
        {
            client?.Close();
        }
    }
}
