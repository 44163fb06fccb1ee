// Stand-in for the maker's DTM framework: the parameters manager brick's handlers, each given by
// the DTM's own manager, and the brick, device, ports and kernel they work with.
using ArchitectureLayer.Architecture;
using DD.SysDev.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Configurations;

namespace CommonDtmInterfaces
{
    public interface IBaseHandlerManager : IBaseHandler
    {
        IKernel KernelInstance { get; }

        IDtmInterpreter DtmInterpreter { get; }

        IDtmFactorySettingHandler DtmFactorySettingHandler { get; }

        IDtmGatingOffStatusHandler DtmGatingOffStatusHandler { get; }

        IDtmIdentificationParameterHandler DtmIdentificationParameterHandler { get; }

        IDtmMonitoringParameterHandler DtmMonitoringParameterHandler { get; }

        ParameterManagerInterfaces.IDtmMonitoringParameterHandlerV2 DtmMonitoringParameterHandlerV2 { get; }

        IDtmParameterDisplayValueHandler DtmParameterDisplayValueHandler { get; }

        IDtmParameterHandler DtmParameterHandler { get; }

        IDtmParameterValueHandler DtmParameterValueHandler { get; }

        IDtmParameterVisibilityHandler DtmParameterVisibilityHandler { get; }

        IHandler DtmSelectedNodeNotificationHandler { get; }

        IDtmSecurityParameterHandler DtmSecurityParameterHandler { get; }

        IDtmTopologyHandler DtmTopologyHandler { get; }

        IGpConsistencyHandler GpConsistencyHandler { get; }

        void InitializeHandler();

        IConfiguration GetCurrentConfiguration();

        IParametersManagerPort GetSystemDeviceParameterManagerPort();

        IDeviceBrick GetDtmDeviceBrick();
    }
}
