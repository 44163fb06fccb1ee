// Stand-in for the maker's shared DTM components (device conversion): a source parameter the conversion could not carry
// over: its code and long label.
namespace CommonDtmShared.DeviceConversion
{
    public class FailedConversionData
    {
        public string ParameterCode { get; set; }

        public string LongLabel { get; set; }

        public string SourceValue { get; set; }

        public string TargetValue { get; set; }

        /// <summary>The text shown for the failure.</summary>
        public string FailureRemark { get; set; }

        public FailureRemarkOptions FailureReason { get; set; }
    }
}
