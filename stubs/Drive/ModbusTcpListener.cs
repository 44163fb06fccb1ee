// Stand-in for the drive: its Modbus TCP server, listening on the address the connection setting
// names (127.0.0.1), answering read holding registers (3), write single register (6) and write
// multiple registers (16) from the simulated drive's parameters, and the network diagnostics
// request (0x16): the drive's IP data and its Ethernet and Modbus message counters.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using DriveTransportServices.DriveTransportTypes;

namespace Drive
{
    /// <summary>
    /// Accepts clients on a background thread and serves each on its own thread, one request at a
    /// time. It reads the 7-byte header and the PDU its length gives, answers from the simulated
    /// drive, and copies back the transaction, protocol and unit bytes. It also counts frames, open
    /// connections and exception answers for the diagnostics answer. Dispose sets the stop flag and
    /// stops the listener, which ends the accept loop; a served connection stays open until its
    /// client closes it.
    /// </summary>
    public class ModbusTcpListener : IDisposable
    {
        private readonly SimulatedDrive drive;
        private readonly TcpListener listener;
        private volatile bool stopped;
        private const byte DiagnosticsFunction = 0x16;
        private long framesReceived;
        private long framesSent;
        private long openConnections;
        private long errorsSent;

        public ModbusTcpListener(SimulatedDrive drive, string ipAddress, int port)
        {
            this.drive = drive;
            listener = new TcpListener(IPAddress.Parse(ipAddress), port);
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "Drive Modbus TCP" }.Start();
        }

        private void Accept()
        {
            while (!stopped)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                Interlocked.Increment(ref openConnections);
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    while (!stopped)
                    {
                        var header = ReadExactly(stream, 7);
                        var length = (header[4] << 8) | header[5];
                        var pdu = ReadExactly(stream, length - 1);
                        Interlocked.Increment(ref framesReceived);
                        var answer = Answer(pdu);
                        if ((answer[0] & 0x80) != 0) Interlocked.Increment(ref errorsSent);
                        var frame = new byte[7 + answer.Length];
                        Array.Copy(header, frame, 4);
                        frame[4] = (byte)((answer.Length + 1) >> 8);
                        frame[5] = (byte)(answer.Length + 1);
                        frame[6] = header[6];
                        Array.Copy(answer, 0, frame, 7, answer.Length);
                        stream.Write(frame, 0, frame.Length);
                        Interlocked.Increment(ref framesSent);
                    }
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }
            Interlocked.Decrement(ref openConnections);
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n <= 0) throw new IOException("closed");
                read += n;
            }
            return buffer;
        }

        private byte[] Answer(byte[] pdu)
        {
            var function = pdu[0];
            var address = (ushort)((pdu[1] << 8) | pdu[2]);
            switch (function)
            {
                case 3:
                {
                    // The count is not held to Modbus's range of 1 to 125 registers, where the
                    // protocol answers exception 3. Any count is read here, and a count above 127
                    // no longer fits the one-byte byte count.
                    var count = (pdu[3] << 8) | pdu[4];
                    var addresses = new List<ushort>();
                    for (int i = 0; i < count; i++) addresses.Add((ushort)(address + i));
                    if (!drive.ReadParameters(addresses, out var results)) return Exception(function, 2);
                    var answer = new byte[2 + count * 2];
                    answer[0] = function;
                    answer[1] = (byte)(count * 2);
                    for (int i = 0; i < count; i++)
                    {
                        answer[2 + i * 2] = (byte)(results[i].value >> 8);
                        answer[3 + i * 2] = (byte)results[i].value;
                    }
                    return answer;
                }
                case 6:
                {
                    var value = (ushort)((pdu[3] << 8) | pdu[4]);
                    return Write(function, address, new[] { value }) ? pdu : Exception(function, 4);
                }
                case 16:
                {
                    // The request's byte count is not compared with twice the register count, and
                    // the count is not held to Modbus's 1 to 123. The protocol answers exception 3
                    // to either.
                    var count = (pdu[3] << 8) | pdu[4];
                    var values = new ushort[count];
                    for (int i = 0; i < count; i++) values[i] = (ushort)((pdu[6 + i * 2] << 8) | pdu[7 + i * 2]);
                    if (!Write(function, address, values)) return Exception(function, 4);
                    return new[] { function, pdu[1], pdu[2], pdu[3], pdu[4] };
                }
                case DiagnosticsFunction:
                    return Diagnostics(pdu);
                default:
                    return Exception(function, 1);
            }
        }

        /// <summary>
        /// The network diagnostics answer: the request's 5 bytes and the data length (2 bytes), then
        /// the data: IP address (bytes 10-13), subnet mask (14-17), gateway (18-21), MAC address
        /// (22-27) of the interface the drive listens on, frames received and sent (34-37, 38-41),
        /// open client connections (42-43), Modbus error answers, answers and requests (44-55),
        /// big-endian.
        /// </summary>
        private byte[] Diagnostics(byte[] pdu)
        {
            var data = new byte[56];
            var address = ((IPEndPoint)listener.LocalEndpoint).Address;
            Array.Copy(address.GetAddressBytes(), 0, data, 10, 4);
            try
            {
                var network = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.GetIPProperties().UnicastAddresses.Any(a => a.Address.Equals(address)));
                if (network != null)
                {
                    var mask = network.GetIPProperties().UnicastAddresses.First(a => a.Address.Equals(address)).IPv4Mask;
                    if (mask != null) Array.Copy(mask.GetAddressBytes(), 0, data, 14, 4);
                    var gateway = network.GetIPProperties().GatewayAddresses.Select(g => g.Address).FirstOrDefault(g => g.AddressFamily == AddressFamily.InterNetwork);
                    if (gateway != null) Array.Copy(gateway.GetAddressBytes(), 0, data, 18, 4);
                    var mac = network.GetPhysicalAddress().GetAddressBytes();
                    Array.Copy(mac, 0, data, 22, Math.Min(6, mac.Length));
                }
            }
            catch (Exception exception) when (exception is NotImplementedException || exception is NetworkInformationException || exception is PlatformNotSupportedException)
            {
            }
            Put(data, 34, (uint)Interlocked.Read(ref framesReceived));
            Put(data, 38, (uint)Interlocked.Read(ref framesSent));
            data[42] = (byte)(Interlocked.Read(ref openConnections) >> 8);
            data[43] = (byte)Interlocked.Read(ref openConnections);
            Put(data, 44, (uint)Interlocked.Read(ref errorsSent));
            Put(data, 48, (uint)Interlocked.Read(ref framesSent));
            Put(data, 52, (uint)Interlocked.Read(ref framesReceived));
            var answer = new byte[1 + 7 + data.Length];
            answer[0] = pdu[0];
            Array.Copy(pdu, 1, answer, 1, Math.Min(5, pdu.Length - 1));
            answer[6] = (byte)(data.Length >> 8);
            answer[7] = (byte)data.Length;
            Array.Copy(data, 0, answer, 8, data.Length);
            return answer;
        }

        private static void Put(byte[] buffer, int offset, uint value)
        {
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }

        private bool Write(byte function, ushort address, ushort[] values)
        {
            var writes = new List<KeyValuePair<ushort, WriteParamArgs>>();
            for (int i = 0; i < values.Length; i++)
            {
                writes.Add(new KeyValuePair<ushort, WriteParamArgs>((ushort)(address + i), new WriteParamArgs { type = eType.Word, value = values[i] }));
            }
            return drive.WriteParameters(writes, out _);
        }

        private static byte[] Exception(byte function, byte code)
        {
            return new[] { (byte)(function | 0x80), code };
        }

        public void Dispose()
        {
            stopped = true;
            listener.Stop();
        }
    }
}
