// Stand-in for the maker's DTM framework: the handler manager of a DTM's parameters manager
// brick: gives the brick, its current (RAM) configuration, the system device and its ports, and
// the handlers (the DTM's manager overrides the ones it provides).
using System.Linq;
using ArchitectureLayer.Architecture;
using CommonDtmInterfaces;
using CommonDtmInterfaces.CommonInterfaces;
using CommonDtmInterfaces.ParameterManagerInterfaces;
using DD.SysDev.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Configurations;

namespace CommonDtmComponent
{
    public abstract class BaseHandlerManagerV2 : IBaseHandlerManagerV2
    {
        private const string RamConfigurationId = "RAM";
        private const string DeviceModelId = "DeviceParameters";
        private IGpConsistencyHandler gpConsistencyHandler;
        private IDtmParameterValueHandler dtmParameterValueHandler;

        protected BaseHandlerManagerV2(IDtmParameterManagerBrick pmBrick)
        {
            PmBrick = pmBrick;
        }

        public IDtmParameterManagerBrick PmBrick { get; }

        public IKernel KernelInstance
        {
            get { return (PmBrick as ArchitectureElement)?.Kernel; }
        }

        public virtual IDtmInterpreter DtmInterpreter { get { return null; } }

        public virtual IDtmFactorySettingHandler DtmFactorySettingHandler { get { return null; } }

        public virtual IDtmGatingOffStatusHandler DtmGatingOffStatusHandler { get { return null; } }

        public virtual IDtmIdentificationParameterHandler DtmIdentificationParameterHandler { get { return null; } }

        public virtual IDtmMonitoringParameterHandler DtmMonitoringParameterHandler { get { return null; } }

        public virtual IDtmMonitoringParameterHandlerV2 DtmMonitoringParameterHandlerV2 { get { return null; } }

        public virtual IDtmParameterDisplayValueHandler DtmParameterDisplayValueHandler { get { return null; } }

        public virtual IDtmParameterHandler DtmParameterHandler { get { return null; } }

        public virtual IDtmParameterVisibilityHandler DtmParameterVisibilityHandler { get { return null; } }

        public virtual IHandler DtmSelectedNodeNotificationHandler { get { return null; } }

        public virtual IDtmSecurityParameterHandler DtmSecurityParameterHandler { get { return null; } }

        public virtual IDtmTopologyHandler DtmTopologyHandler { get { return null; } }

        public virtual IDtmParameterValueHandler DtmParameterValueHandler
        {
            get { return dtmParameterValueHandler ?? (dtmParameterValueHandler = new DtmParameterValueHandler(this)); }
        }

        public virtual IGpConsistencyHandler GpConsistencyHandler
        {
            get { return gpConsistencyHandler ?? (gpConsistencyHandler = new GpConsistencyHandler(this)); }
        }

        public virtual void InitializeHandler()
        {
        }

        public ParametersManagerBrick GetParametersManagerBrick()
        {
            return PmBrick as ParametersManagerBrick;
        }

        public IConfiguration GetCurrentConfiguration()
        {
            return GetParametersManagerBrick()?.GetModel(DeviceModelId)?.GetConfiguration(RamConfigurationId);
        }

        public ISystemDevice GetSystemDevice()
        {
            return KernelInstance?.ElementsProvider.GetElements<SystemDeviceBrick>().FirstOrDefault();
        }

        public IParametersManagerPort GetExtraDataParameterManagerPort()
        {
            return GetSystemDevice()?.ExtraDataParametersManager;
        }

        public IParametersManagerPort GetSystemDeviceParameterManagerPort()
        {
            return GetSystemDevice()?.ParametersManager;
        }

        public IDeviceBrick GetDtmDeviceBrick()
        {
            return GetParametersManagerBrick()?.OwnerDevice;
        }
    }
}
