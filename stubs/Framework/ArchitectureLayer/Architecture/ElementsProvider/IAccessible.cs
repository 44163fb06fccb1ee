// Stand-in for the maker's DTM framework: marks an object the DTM registers in the kernel's
// elements provider so that other parts reach it by id.
namespace ArchitectureLayer.Architecture.ElementsProvider
{
    public interface IAccessible
    {
    }
}
