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
        /// copied to the same place under "System_Current" ("_Temp" read as "_Current"), then the topology counts as applied.
        /// </summary>
        public void ApplyTopology(bool askConfirmation)
        {
            var temp = ParametersManager?.GetModel("Topology")?.GetConfiguration("System_Temp");
            if (temp != null)
            {
                CopyTopology(temp);
            }
            IsTopologyInitialized = true;
            NotifyTopologyApplied();
        }

        private void CopyTopology(ParametersManager.Valorizations.Configurations.IConfiguration configuration)
        {
            foreach (var parameter in configuration.GetParameters())
            {
                foreach (var attribute in parameter.GetAttributes().Values)
                {
                    ParametersManager.GetAttribute(attribute.Path.Replace("_Temp", "_Current"))?.ChangeFromString(this, attribute.AsString());
                }
            }
            foreach (var inner in configuration.GetConfigurations())
            {
                CopyTopology(inner);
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
