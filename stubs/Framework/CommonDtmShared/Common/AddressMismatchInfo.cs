// Stand-in for the maker's shared DTM types: what the address mismatch dialog shows: the
// drive's address and name on the connection (COM) and in the project (DTM).
namespace CommonDtmShared.Common
{
    public class AddressMismatchInfo
    {
        public string ComAddress { get; set; }

        public string DtmAddress { get; set; }

        public string ComDeviceName { get; set; }

        public string DtmDeviceName { get; set; }
    }
}
