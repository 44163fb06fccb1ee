// Stand-in for the drive: one parameter of the simulated drive, by Modbus address and mnemonic.
using DriveTransportServices.DriveTransportTypes;

namespace Drive
{
    public class DriveParameter
    {
        public ushort Address { get; set; }

        public string Mnemonic { get; set; }

        public eType Type { get; set; }

        public uint Value { get; set; }

        /// <summary>The value the drive goes back to with its factory settings.</summary>
        public uint FactoryValue { get; set; }

        public uint Minimum { get; set; }

        public uint Maximum { get; set; } = uint.MaxValue;

        public bool ReadOnly { get; set; }
    }
}
