// Stand-in for the maker's shared DTM components (device conversion): a source parameter the conversion could not carry
// over: its code and long label.
namespace CommonDtmShared.DeviceConversion
{
    public class FailedConversionData
    {
        public string ParameterCode { get; set; }

        public string LongLabel { get; set; }
    }
}
