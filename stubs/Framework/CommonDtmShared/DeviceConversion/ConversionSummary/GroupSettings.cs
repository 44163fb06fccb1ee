// Stand-in for the maker's shared DTM components (device conversion): one group of the conversion's summary report:
// its id, its parameters' rows and the discontinued parameters it lists.
using System.Collections.Generic;

namespace CommonDtmShared.DeviceConversion.ConversionSummary
{
    public class GroupSettings
    {
        public string GroupId { get; set; }

        public List<ParameterSummary> Parameters { get; set; }

        public List<FailedConversionData> DiscontinuedParameters { get; set; }
    }
}
