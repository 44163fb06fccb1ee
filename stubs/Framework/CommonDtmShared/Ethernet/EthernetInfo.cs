// Stand-in for the maker's DTM framework: an Ethernet interface's settings (embedded or option
// board), as the project holds them or as read from the drive, to compare them.
namespace CommonDtmShared.Ethernet
{
    public class EthernetInfo
    {
        public string DeviceName { get; set; }

        public short IPMode { get; set; }

        public string IPModeLabel { get; set; }

        public string IPAddess { get; set; }

        public string SubnetMask { get; set; }

        public string Gateway { get; set; }
    }
}
