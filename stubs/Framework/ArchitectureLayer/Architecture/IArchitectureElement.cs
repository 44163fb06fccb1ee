// Stand-in for the maker's DTM framework: an element registered in the kernel.
namespace ArchitectureLayer.Architecture
{
    public interface IArchitectureElement
    {
        string Id { get; }

        IKernel Kernel { get; }

        string ElementVersion { get; }
    }
}
