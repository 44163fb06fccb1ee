// Stand-in for the maker's shared DTM components (device conversion): what the conversion summary dialog box
// ("DeviceConversionSummary") shows: the source and target DTMs, the parameters converted and those that failed, the
// configuration report.
using System.Collections.Generic;
using CommonDtmShared.DeviceConversion.ConversionSummary;

namespace CommonDtmShared.DeviceConversion
{
    public class SummaryScreenInputs
    {
        public Dictionary<string, List<FailedConversionData>> FailedConversionData { get; set; }

        public string SourceDtm { get; set; }

        public string TargetDtm { get; set; }

        public int TotalConversion { get; set; }

        public ConfigurationReport ConfigurationReport { get; set; }
    }
}
