// Stand-in for the maker's DTM framework: one condition of a device module: the topology attribute at a path and the
// values it may have for the module to be chosen.
using System.Collections.Generic;

namespace DD.SysDev.System
{
    public class TopologyParameter
    {
        public TopologyParameter(string attributePath, List<string> acceptedValues)
        {
            AttributePath = attributePath;
            AcceptedValues = acceptedValues ?? new List<string>();
        }

        public string AttributePath { get; }

        public List<string> AcceptedValues { get; }
    }
}
