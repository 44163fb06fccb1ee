// Stand-in for the maker's DTM framework: the conditions (TopologyParameter) that all hold when a device module fits
// the topology.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DD.SysDev.System
{
    public class TopologyConfiguration
    {
        public TopologyConfiguration(IEnumerable parameters)
        {
            Parameters = parameters?.OfType<TopologyParameter>().ToList() ?? new List<TopologyParameter>();
        }

        public IList<TopologyParameter> Parameters { get; }
    }
}
