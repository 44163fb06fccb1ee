// Stand-in for the maker's shared DTM components (device conversion): one parameter of the conversion's summary report.
namespace CommonDtmShared.DeviceConversion
{
    public class ParameterSummary
    {
        public string Code { get; set; }

        public string LongLabel { get; set; }

        public string Group { get; set; }

        public string SubGroup { get; set; }

        /// <summary>The source's value (displayed).</summary>
        public string OriginalConfiguration { get; set; }

        /// <summary>The converted value (displayed).</summary>
        public string ConvertedConfiguration { get; set; }

        public string DefaultValue { get; set; }

        public string LogicalAddress { get; set; }

        public string MaxValue { get; set; }

        public string MinValue { get; set; }

        /// <summary>The text of the conversion's state for this row.</summary>
        public string ConversionState { get; set; }

        public FailureRemarkOptions Remarks { get; set; }
    }
}
