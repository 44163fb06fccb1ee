// Stand-in for the maker's DTM framework: the answer of a physical topology check (CheckPhysicalTopology): whether the
// drive's topology is supported, whether it matches the project's, and whether the device modules must follow it.
namespace DD.SysDev.System
{
    public class CheckTopologyResponse
    {
        public bool TopologySupported { get; set; }

        public bool TopologyMatch { get; set; }

        public bool DynamicTopologyUpdateRequired { get; set; }
    }
}
