// Stand-in for the maker's shared DTM components (device conversion): the conversion's report by configuration.
using System.Collections.Generic;

namespace CommonDtmShared.DeviceConversion.ConversionSummary
{
    public class ConfigurationReport
    {
        public int ApplicableNonModifiedParameters { get; set; }

        /// <summary>The source drive's header lines (reference, voltage, power, ...), by label.</summary>
        public Dictionary<string, string> HeaderSourceConfiguration { get; set; }

        /// <summary>The target drive's header lines, by label.</summary>
        public Dictionary<string, string> HeaderTargetConfiguration { get; set; }

        /// <summary>The report's groups, by configuration ("Configuration0", "Configuration1", ...).</summary>
        public Dictionary<string, LinkedList<GroupSettings>> Configurations { get; set; }
    }
}
