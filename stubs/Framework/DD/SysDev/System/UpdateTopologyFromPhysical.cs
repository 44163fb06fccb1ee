// Stand-in for the maker's DTM framework: the service ("UpdateTopologyFromPhysical") that writes what the physical
// drive reports into the project's topology. Its arguments are the identification's results { { reference check,
// CheckTopologyResponse } }: when the check found the drive matching the project, the current topology is updated,
// otherwise the one being edited (temp).
using ArchitectureLayer.Services;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using ParametersManager.Architecture;

namespace DD.SysDev.System
{
    public abstract class UpdateTopologyFromPhysical : SynchronousService
    {
        protected SystemDeviceBrick systemDevice;
        protected IParametersManagerPort parametersManager;
        protected IProtocolsManagerPort protocolsManager;

        protected UpdateTopologyFromPhysical(string serviceId, IDeviceBrick serviceOwner)
            : base(serviceId, serviceOwner)
        {
            var root = (serviceOwner as DeviceBrick)?.GetRootDevice() ?? serviceOwner;
            systemDevice = root as SystemDeviceBrick;
            parametersManager = serviceOwner?.ParametersManager;
            protocolsManager = serviceOwner?.ProtocolsManager;
        }

        /// <summary>Whether the physical check found the drive matching the project's topology.</summary>
        protected bool IsTopologyMatch { get; private set; }

        public abstract bool UpdateTopologyData(object[] updateTopoArguments);

        protected override object[] DoExecute(params object[] arguments)
        {
            var results = arguments != null && arguments.Length > 0 ? arguments[0] as object[] : null;
            var response = results != null && results.Length > 1 ? results[1] as CheckTopologyResponse : null;
            IsTopologyMatch = response != null && response.TopologyMatch;
            return new object[] { UpdateTopologyData(arguments) };
        }
    }
}
