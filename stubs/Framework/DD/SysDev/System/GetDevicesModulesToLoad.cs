// Stand-in for the maker's DTM framework: the service ("GetDevicesModulesToLoad") that chooses, from the topology being
// edited, the device module of each place of the system: the DTM registers its modules (RegisterTopologyData) with
// the conditions each needs; for each "DeviceModuleToLoad" attribute the first registered module whose conditions all
// hold is written there as "data\<module>". Result: { the modules chosen, by attribute path }.
using System.Collections.Generic;
using System.Linq;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace DD.SysDev.System
{
    public abstract class GetDevicesModulesToLoad : SynchronousService
    {
        public const string ServiceId = "GetDevicesModulesToLoad";

        protected SystemDeviceBrick systemDevice;
        protected List<TopologyModule> topologyModulesList = new List<TopologyModule>();

        protected GetDevicesModulesToLoad(IDeviceBrick serviceOwner)
            : base(ServiceId, serviceOwner)
        {
            systemDevice = ((serviceOwner as DeviceBrick)?.GetRootDevice() ?? serviceOwner) as SystemDeviceBrick;
        }

        protected abstract void RegisterTopologyData();

        protected override object[] DoExecute(params object[] arguments)
        {
            if (topologyModulesList.Count == 0)
            {
                RegisterTopologyData();
            }
            var parametersManager = systemDevice?.ParametersManager;
            var chosen = new Dictionary<string, string>();
            if (parametersManager == null)
            {
                return new object[] { chosen };
            }
            foreach (var module in topologyModulesList)
            {
                if (chosen.ContainsKey(module.ModuleToLoadAttributePath) || !Fits(module))
                {
                    continue;
                }
                var target = parametersManager.GetAttribute(module.ModuleToLoadAttributePath);
                if (target != null)
                {
                    chosen[module.ModuleToLoadAttributePath] = module.ModuleName;
                    target.ChangeFromString(this, "data\\" + module.ModuleName);
                }
            }
            return new object[] { chosen };
        }

        private bool Fits(TopologyModule module)
        {
            return module.Configuration != null && module.Configuration.Parameters.All(condition =>
            {
                var attribute = systemDevice.ParametersManager.GetAttribute(condition.AttributePath);
                return condition.AcceptedValues.Contains(attribute?.AsString() ?? string.Empty);
            });
        }
    }
}
