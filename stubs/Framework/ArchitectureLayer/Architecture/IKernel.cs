// Stand-in for the maker's DTM framework: the kernel every element and service reaches.
using ArchitectureLayer.Services;
using KernelInterfaces.Architecture;

namespace ArchitectureLayer.Architecture
{
    public interface IKernel
    {
        string DomainId { get; }

        DtmMode DtmMode { get; set; }

        UserLevel UserLevel { get; set; }

        bool IsControlInterface { get; }

        bool IsControlInterfacePlus { get; set; }

        ElementsProvider.IElementsProvider ElementsProvider { get; }

        IServicesManager ServicesManager { get; }

        IFilesManager FilesManager { get; }

        string GetFullAbsoluteBinPath(string relativePath);

        string GetFullAbsoluteDataPath(string relativePath);

        string GetFullAbsoluteDataPath(IArchitectureElement owner, string relativePath);
    }
}
