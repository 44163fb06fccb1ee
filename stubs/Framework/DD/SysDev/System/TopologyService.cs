// Stand-in for the maker's DTM framework: the service ("TopologyService") that works out, from the topology being edited
// (the Topology model's "System_Temp"), which device modules are to be unloaded and loaded: each configuration holding a
// "DeviceModuleToLoad" attribute is a place of the system ("DEV#Drive", "DEV#Drive$DEV#NERAOB1", ...); where its module
// differs from the current topology's, the current one is unloaded and the new one loaded. The DTM adjusts both lists
// (BeforeTopologyUpdate) before they are applied. This frame's devices are fixed by its description: the lists are the
// service's result { unloaded, loaded } and are not acted on further.
using System.Collections.Generic;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations.Configurations;

namespace DD.SysDev.System
{
    public class TopologyService : SynchronousService
    {
        public const string ServiceId = "TopologyService";
        private const string ModuleAttribute = "DeviceModuleToLoad";

        public TopologyService(IServiceOwner serviceOwner)
            : base(ServiceId, serviceOwner)
        {
        }

        protected virtual void BeforeTopologyUpdate(Dictionary<string, string> devicesToBeUnloaded, Dictionary<string, string> devicesToBeLoaded)
        {
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var devicesToBeUnloaded = new Dictionary<string, string>();
            var devicesToBeLoaded = new Dictionary<string, string>();
            var parametersManager = (Owner as DeviceBrick)?.ParametersManager;
            var temp = parametersManager?.GetModel("Topology")?.GetConfiguration("System_Temp");
            if (temp != null)
            {
                foreach (var configuration in temp.GetConfigurations())
                {
                    Compare(parametersManager, configuration, null, devicesToBeUnloaded, devicesToBeLoaded);
                }
            }
            BeforeTopologyUpdate(devicesToBeUnloaded, devicesToBeLoaded);
            return new object[] { devicesToBeUnloaded, devicesToBeLoaded };
        }

        private static void Compare(ParametersManager.Architecture.IParametersManagerPort parametersManager, IConfiguration configuration, string parentKey,
            Dictionary<string, string> devicesToBeUnloaded, Dictionary<string, string> devicesToBeLoaded)
        {
            var name = configuration.Id.EndsWith("_Temp") ? configuration.Id.Substring(0, configuration.Id.Length - "_Temp".Length) : configuration.Id;
            var key = (parentKey == null ? string.Empty : parentKey + "$") + "DEV#" + name;
            var module = configuration.GetAttribute(ModuleAttribute);
            if (module != null)
            {
                var newModule = module.AsString() ?? string.Empty;
                var currentModule = parametersManager.GetAttribute(module.Path.Replace("_Temp", "_Current"))?.AsString() ?? string.Empty;
                if (newModule != currentModule)
                {
                    if (currentModule.Length > 0)
                    {
                        devicesToBeUnloaded[key] = currentModule;
                    }
                    if (newModule.Length > 0)
                    {
                        devicesToBeLoaded[key] = newModule;
                    }
                }
            }
            foreach (var inner in configuration.GetConfigurations())
            {
                Compare(parametersManager, inner, key, devicesToBeUnloaded, devicesToBeLoaded);
            }
        }
    }
}
