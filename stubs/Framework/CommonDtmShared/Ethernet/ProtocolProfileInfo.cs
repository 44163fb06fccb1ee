// Stand-in for the maker's DTM framework: one setting of the drive profiles panel (I/O profile, fallback mode, hold-up
// time, ...) as the business presenter sends it: its value and the modified flags (factory setting, current value).
namespace CommonDtmShared.Ethernet
{
    public class ProtocolProfileInfo
    {
        public string Id { get; set; }

        public object Value { get; set; }

        public bool Modified { get; set; }

        public bool ModifiedCv { get; set; }
    }
}
