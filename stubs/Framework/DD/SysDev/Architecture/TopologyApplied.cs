// Stand-in for the maker's DTM framework: the system's topology has been applied.
namespace DD.SysDev.Architecture
{
    public delegate void TopologyApplied();
}
