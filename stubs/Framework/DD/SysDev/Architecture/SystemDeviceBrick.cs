// Stand-in for the maker's DTM framework: the system device, root of the DTM's devices.
using ArchitectureLayer.Architecture;

namespace DD.SysDev.Architecture
{
    public class SystemDeviceBrick : DeviceBrick, ISystemDevice
    {
        public SystemDeviceBrick(string id, IKernel kernel)
            : base(id, kernel, "SystemDevice")
        {
        }

        /// <summary>True when the frame is the maker's own PS3 FDT frame; this frame is not.</summary>
        public bool IsPS3FDT()
        {
            return false;
        }

        /// <summary>Set once the system's topology model has been read and applied.</summary>
        public bool IsTopologyInitialized { get; set; }

        public event TopologyApplied TopologyApplied;

        /// <summary>Tells the subscribers that the topology has been applied.</summary>
        public void NotifyTopologyApplied()
        {
            TopologyApplied?.Invoke();
        }

        /// <summary>
        /// Applies the topology being edited (the Topology model's "System_Temp" configuration): each of its attributes is
        /// copied to the same place under "System_New" ("_Temp" read as "_New": the new topology, which the topology services and
        /// the parameters manager read) and, once the topology services ran, under "System_Current" ("_Temp" read as "_Current"),
        /// then the topology counts as applied.
        /// </summary>
        public void ApplyTopology(bool askConfirmation)
        {
            var temp = ParametersManager?.GetModel("Topology")?.GetConfiguration("System_Temp");
            if (temp != null)
            {
                CopyTopology(temp, "_New");
            }
            // The DTM's topology services, when it has them: the device module of each place of the system
            // ("GetDevicesModulesToLoad"), then the modules to unload and load ("TopologyService").
            RunTopologyService("GetDevicesModulesToLoad");
            RunTopologyService("TopologyService");
            if (temp != null)
            {
                CopyTopology(temp);
            }
            IsTopologyInitialized = true;
            NotifyTopologyApplied();
        }

        /// <summary>The modules each place of the system was last given ("TopologyService": { unloaded, loaded }).</summary>
        public object[] LastTopologyUpdate { get; private set; }

        private void RunTopologyService(string serviceId)
        {
            if (!SynchronousServiceExists(serviceId) || !InitSynchronousDeviceService(serviceId))
            {
                return;
            }
            try
            {
                var result = ExecuteSynchronousDeviceService(serviceId);
                if (serviceId == "TopologyService")
                {
                    LastTopologyUpdate = result;
                }
            }
            catch (global::System.Exception exception)
            {
                Kernel?.ServicesManager?.NotifyError(ArchitectureLayer.Services.ErrorLevel.Error, serviceId + ": " + exception.Message);
            }
            finally
            {
                EndSynchronousDeviceService(serviceId);
            }
        }

        private void CopyTopology(ParametersManager.Valorizations.Configurations.IConfiguration configuration, string to = "_Current")
        {
            foreach (var parameter in configuration.GetParameters())
            {
                foreach (var attribute in parameter.GetAttributes().Values)
                {
                    ParametersManager.GetAttribute(attribute.Path.Replace("_Temp", to))?.ChangeFromString(this, attribute.AsString());
                }
            }
            // The configuration's own attributes (the device module it loads, "DeviceModuleToLoad").
            var element = configuration as ParametersManager.ValorizationsImpl.Element;
            if (element != null)
            {
                foreach (var attribute in global::System.Linq.Enumerable.OfType<ParametersManager.Valorizations.Attributes.IAttribute>(element.Children))
                {
                    ParametersManager.GetAttribute(attribute.Path.Replace("_Temp", to))?.ChangeFromString(this, attribute.AsString());
                }
            }
            foreach (var inner in configuration.GetConfigurations())
            {
                CopyTopology(inner, to);
            }
        }

        /// <summary>
        /// Starts an edit of the topology: the topology being edited ("System_Temp") takes the applied one's values
        /// ("System_Current", each attribute copied to the same place with "_Current" read as "_Temp").
        /// </summary>
        public void PrepareForEditTopology(bool editing)
        {
            var current = ParametersManager?.GetModel("Topology")?.GetConfiguration("System_Current");
            if (editing && current != null)
            {
                CopyToTemp(current);
            }
        }

        private void CopyToTemp(ParametersManager.Valorizations.Configurations.IConfiguration configuration)
        {
            foreach (var parameter in configuration.GetParameters())
            {
                foreach (var attribute in parameter.GetAttributes().Values)
                {
                    ParametersManager.GetAttribute(attribute.Path.Replace("_Current", "_Temp"))?.ChangeFromString(this, attribute.AsString());
                }
            }
            foreach (var inner in configuration.GetConfigurations())
            {
                CopyToTemp(inner);
            }
        }

        public bool IsLoadingTranslations { get; set; }

        /// <summary>True while the DTM switches between its standard and expert modes.</summary>
        public bool ModeChangingBetweenStandardAndExpert { get; set; }

        public void AddSubDevice(IDeviceBrick device)
        {
            SubDevices[device.DeviceId] = device;
            if (device is DeviceBrick brick)
            {
                brick.ParentDevice = this;
            }
        }
    }
}
