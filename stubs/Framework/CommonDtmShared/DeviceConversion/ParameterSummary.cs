// Stand-in for the maker's shared DTM components (device conversion): one parameter of the conversion's summary report.
namespace CommonDtmShared.DeviceConversion
{
    public class ParameterSummary
    {
        public string Code { get; set; }

        public string LongLabel { get; set; }

        public string Group { get; set; }

        public string SubGroup { get; set; }
    }
}
