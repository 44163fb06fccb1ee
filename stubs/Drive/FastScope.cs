// Stand-in for the drive: its fast scope. A capture records the given parameters (channels, by Modbus address)
// point after point, one point every sampling time, and the capture data once at the trigger; the scope's
// status (FSTS: 0 waiting, 1 triggered, 2 ready, 3 stopped) follows it, and the record is left in the file
// Proc:/Drive/Fcts/FastScope.bin for the tool to read. The capture triggers at once (trigger position 0).
// The tool sets it up in the drive's parameters: the channels' Modbus addresses (FSC1..FSC4, 0: unused), the
// sampling time in µs (FSPT) and the points per channel (FSNP); the single command (FCMD 1) starts a capture.
// Record layout (big-endian): channels, capture data and points per channel (UInt16 each), sampling time in µs
// (UInt32), trigger delay (Int16), trigger position (UInt16); each channel's address (UInt16); each capture
// datum's address (UInt16) and value (UInt32); then each channel's points (UInt32), channel after channel.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace Drive
{
    public class FastScope
    {
        public const string RecordPath = "Proc:/Drive/Fcts/FastScope.bin";
        public const string StatusMnemonic = "FSTS";
        public const string CommandMnemonic = "FCMD";
        public const uint SingleCommand = 1;
        public static readonly string[] ChannelMnemonics = { "FSC1", "FSC2", "FSC3", "FSC4" };
        public const string SamplingTimeMnemonic = "FSPT";
        public const string PointsMnemonic = "FSNP";
        public const uint Waiting = 0;
        public const uint Triggered = 1;
        public const uint Ready = 2;
        public const uint Stopped = 3;

        private readonly SimulatedDrive drive;

        public FastScope(SimulatedDrive drive)
        {
            this.drive = drive;
        }

        /// <summary>The last capture's points, by channel address.</summary>
        public IDictionary<ushort, uint[]> Samples { get; } = new Dictionary<ushort, uint[]>();

        /// <summary>The single command: the scope waits, then records the set channels on its own time.</summary>
        public void Start()
        {
            var channels = ChannelMnemonics.Select(m => (ushort)(drive.GetParameter(m)?.Value ?? 0u)).Where(a => a != 0).ToArray();
            var samplingTime = drive.GetParameter(SamplingTimeMnemonic)?.Value ?? 0u;
            var points = (int)(drive.GetParameter(PointsMnemonic)?.Value ?? 0u);
            SetStatus(Waiting);
            new Thread(() => Capture(channels, new ushort[0], samplingTime, points)) { IsBackground = true }.Start();
        }

        /// <summary>Records a capture and leaves it in the drive's scope file; false when the drive keeps no file (locked).</summary>
        public bool Capture(ushort[] channels, ushort[] captureData, uint samplingTimeMicroseconds, int points)
        {
            SetStatus(Waiting);
            SetStatus(Triggered);
            Samples.Clear();
            var captured = captureData.Select(address => drive.GetParameter(address)?.Value ?? 0u).ToArray();
            var recorded = channels.Select(address => new uint[points]).ToArray();
            for (int k = 0; k < points; k++)
            {
                for (int c = 0; c < channels.Length; c++)
                {
                    recorded[c][k] = drive.GetParameter(channels[c])?.Value ?? 0u;
                }
                Thread.Sleep((int)(samplingTimeMicroseconds / 1000));
            }
            for (int c = 0; c < channels.Length; c++)
            {
                Samples[channels[c]] = recorded[c];
            }
            using (var stream = new MemoryStream())
            {
                Word(stream, (ushort)channels.Length);
                Word(stream, (ushort)captureData.Length);
                Word(stream, (ushort)points);
                DoubleWord(stream, samplingTimeMicroseconds);
                Word(stream, 0);
                Word(stream, 0);
                foreach (var address in channels) Word(stream, address);
                for (int i = 0; i < captureData.Length; i++)
                {
                    Word(stream, captureData[i]);
                    DoubleWord(stream, captured[i]);
                }
                foreach (var channel in recorded)
                {
                    foreach (var point in channel) DoubleWord(stream, point);
                }
                if (!drive.DownloadFile(RecordPath, stream.ToArray(), out _))
                {
                    SetStatus(Stopped);
                    return false;
                }
            }
            SetStatus(Ready);
            return true;
        }

        private void SetStatus(uint status)
        {
            var parameter = drive.GetParameter(StatusMnemonic);
            if (parameter != null) parameter.Value = status;
        }

        private static void Word(Stream stream, ushort value)
        {
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)value);
        }

        private static void DoubleWord(Stream stream, uint value)
        {
            Word(stream, (ushort)(value >> 16));
            Word(stream, (ushort)value);
        }
    }
}
