// Stand-in for the maker's DTM framework: a device module (by name) and the topology attribute ("DeviceModuleToLoad")
// that names it when its configuration fits the topology.
namespace DD.SysDev.System
{
    public class TopologyModule
    {
        public TopologyModule(string moduleName, string moduleToLoadAttributePath, TopologyConfiguration configuration)
        {
            ModuleName = moduleName;
            ModuleToLoadAttributePath = moduleToLoadAttributePath;
            Configuration = configuration;
        }

        public string ModuleName { get; }

        public string ModuleToLoadAttributePath { get; }

        public TopologyConfiguration Configuration { get; }
    }
}
