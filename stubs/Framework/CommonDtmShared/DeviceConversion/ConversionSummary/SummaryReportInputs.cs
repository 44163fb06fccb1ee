// Stand-in for the maker's shared DTM components (device conversion): what the conversion's summary report service
// receives: the source's saved models, the failed and discontinued parameters, the converted ones, the source's rating.
using System.Collections.Generic;
using DD.SysDev.System;

namespace CommonDtmShared.DeviceConversion.ConversionSummary
{
    public class SummaryReportInputs
    {
        public IList<DeviceSavedPMStructure> DevicePmStructureList { get; set; }

        public IList<DeviceSavedPMStructure> TopologyPmStructureList { get; set; }

        public Dictionary<string, List<FailedConversionData>> FailedConversionList { get; set; }

        public Dictionary<string, List<FailedConversionData>> DiscontinuedParameters { get; set; }

        public Dictionary<string, List<ParameterSummary>> TargetParameters { get; set; }

        public Dictionary<string, List<string>> ConvertedParametersWhithScaled { get; set; }

        public string SourceCurrentRating { get; set; }
    }
}
