// Stand-in for the maker's DTM framework: a functional port (e.g. a device's port to its parameters manager) and the
// element that owns it.
using ArchitectureLayer.Architecture;

namespace ArchitectureLayer.GeneratedArchitecture.CommonPorts
{
    public interface IFunctionalPort
    {
        IArchitectureElement Owner { get; }
    }
}
