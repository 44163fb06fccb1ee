// Stand-in for the maker's shared DTM components (device conversion): the result of a device's parameter conversion:
// its status, the parameters converted and those that failed (by configuration), the source parameters manager.
using System.Collections.Generic;

namespace CommonDtmShared.DeviceConversion.ConversionSummary
{
    public class ConversionResult
    {
        public bool ConversionStatus { get; set; }

        public int TotalConversion { get; set; }

        public Dictionary<string, List<FailedConversionData>> FailedConversionData { get; set; }

        public Dictionary<string, List<ParameterSummary>> TargetParameters { get; set; }

        public Dictionary<string, List<string>> ConvertedParameters { get; set; }

        public object SourceParametersManager { get; set; }
    }
}
