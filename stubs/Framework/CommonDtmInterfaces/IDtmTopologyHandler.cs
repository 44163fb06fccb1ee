// Stand-in for the maker's DTM framework: the drive's topology.

namespace CommonDtmInterfaces
{
    public interface IDtmTopologyHandler
    {
        void OnTopologyApplied();
    }
}
