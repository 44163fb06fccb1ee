// Stand-in for the maker's DTM framework (parameter model): the application's context as the
// parameter model sees it (the kernel of the DTM whose parameters managers are loaded).
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Architecture.ElementsProvider;
using ArchitectureLayer.Services;

namespace ParametersManager.Valorizations.Environment.ApplicationContext
{
    public static class ApplicationContextManager
    {
        public static IKernel Kernel { get; set; }

        public static IElementsProvider ElementsProvider { get { return Kernel?.ElementsProvider; } }

        public static IServicesManager ServicesManager { get { return Kernel?.ServicesManager; } }

        public static bool IsControlInterface { get { return Kernel != null && Kernel.IsControlInterface; } }

        public static bool IsControlInterfacePlus { get { return Kernel != null && Kernel.IsControlInterfacePlus; } }
    }
}
