// Stand-in for the maker's DTM framework: an element that owns services (a device, a brick).
using ArchitectureLayer.Architecture;

namespace ArchitectureLayer.Services
{
    public interface IServiceOwner : IArchitectureElement
    {
    }
}
