using System.Collections.Generic;
using PMDeviceAccessMS.AccessStructures;

namespace NeraDeviceServicesV1.Common
{
    /// <summary>
    /// Reads the drive's fast scope record (Proc:/Drive/Fcts/FastScope.bin), big-endian:
    /// number of channels (UInt16), number of capture data (UInt16), points per channel (UInt16),
    /// sampling time in µs (UInt32), trigger delay (Int16), trigger position in the table (UInt16);
    /// each channel's logical address (UInt16); each capture datum's logical address (UInt16) and
    /// raw value (UInt32); then each channel's points (UInt32 each), channel after channel.
    /// </summary>
    public class ScopeDataInterpreter
    {
        private const int HeaderSize = 14;

        private readonly List<string> diagnostic = new List<string>();

        public List<ScopeChannel> Channels { get; } = new List<ScopeChannel>();

        public List<ScopeUserData> UserDatas { get; } = new List<ScopeUserData>();

        public ScopeTriggerConfiguration TriggerConfiguration { get; } = new ScopeTriggerConfiguration();

        public int NumberOfPointsPerChannel { get; private set; }

        /// <summary>Decodes a record; false (with the reason in the diagnostic) when it is too short.</summary>
        public bool Interprete(byte[] record)
        {
            diagnostic.Clear();
            Channels.Clear();
            UserDatas.Clear();
            if (record == null || record.Length < HeaderSize)
            {
                diagnostic.Add("The scope record is shorter than its header.");
                return false;
            }
            int channels = Word(record, 0);
            int userDatas = Word(record, 2);
            NumberOfPointsPerChannel = Word(record, 4);
            TriggerConfiguration.SamplingTime = DoubleWord(record, 6);
            TriggerConfiguration.TriggerDelay = (short)Word(record, 10);
            TriggerConfiguration.TriggerPositionInTable = Word(record, 12);
            int expected = HeaderSize + (channels * 2) + (userDatas * 6) + (channels * NumberOfPointsPerChannel * 4);
            if (record.Length < expected)
            {
                diagnostic.Add("The scope record holds " + record.Length + " bytes, " + expected + " expected.");
                return false;
            }
            int offset = HeaderSize;
            for (int i = 0; i < channels; i++, offset += 2)
            {
                Channels.Add(new ScopeChannel { Config = new ScopeVariableConfiguration { LogicalAdress = Word(record, offset) } });
            }
            for (int i = 0; i < userDatas; i++, offset += 6)
            {
                UserDatas.Add(new ScopeUserData
                {
                    Config = new ScopeVariableConfiguration { LogicalAdress = Word(record, offset) },
                    ParameterValue = DoubleWord(record, offset + 2),
                });
            }
            foreach (ScopeChannel channel in Channels)
            {
                channel.Points = new uint[NumberOfPointsPerChannel];
                for (int k = 0; k < NumberOfPointsPerChannel; k++, offset += 4)
                {
                    channel.Points[k] = DoubleWord(record, offset);
                }
            }
            diagnostic.Add(channels + " channel(s) of " + NumberOfPointsPerChannel + " point(s), " + userDatas + " capture data.");
            return true;
        }

        /// <summary>What the last decoding found, or why it failed.</summary>
        public IEnumerable<string> GetInterpreterDiagnostic()
        {
            return diagnostic;
        }

        private static ushort Word(byte[] data, int offset)
        {
            return (ushort)((data[offset] << 8) | data[offset + 1]);
        }

        private static uint DoubleWord(byte[] data, int offset)
        {
            return ((uint)Word(data, offset) << 16) | Word(data, offset + 2);
        }
    }
}
