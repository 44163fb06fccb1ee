// Stand-in for the maker's DTM framework: whether the DTM runs as the single entry point of its device (the frame's
// setting, kept in the system device's Environment model as ApplicativeStates "SingleEntryPoint"); the panels show
// their single-entry-point note from it.
using ArchitectureLayer.Architecture;
using DD.SysDev.Architecture;

namespace CommonDtmShared
{
    public class SingleEntryPointInformation
    {
        private const string SystemDeviceId = "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        private const string SingleEntryPointPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#SingleEntryPoint";

        private readonly IKernel kernel;

        public SingleEntryPointInformation(IKernel kernel)
        {
            this.kernel = kernel;
        }

        public bool DisplaySingleEntryPointInformation()
        {
            var system = kernel?.ElementsProvider.GetElement<IDeviceBrick>(kernel.DomainId + SystemDeviceId);
            var attribute = system?.ExtraDataParametersManager?.GetAttribute(SingleEntryPointPath);
            return attribute != null && attribute.AsBoolean();
        }
    }
}
