// Stand-in for the maker's DTM framework: the identification of the physical drive ("IdentifyFromPhysical"), run on the
// system device: the DTM's services by id, in the framework's order: "CheckPhysicalReference" (the drive's type,
// reference and firmware), "CheckPhysicalTopology" (its compatibility data against the project's), then
// "UpdateTopologyFromPhysical" with both results. When the drive did not match the project, what it reported was
// written into the topology being edited, which is then applied; either way the system's topology then is initialized.
// Result: { identified }.
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace DD.SysDev.System
{
    public class IdentifyFromPhysicalService : SynchronousService
    {
        public const string ServiceId = "IdentifyFromPhysical";

        public IdentifyFromPhysicalService(IDeviceBrick serviceOwner)
            : base(ServiceId, serviceOwner)
        {
        }

        private SystemDeviceBrick SystemDevice
        {
            get { return Owner as SystemDeviceBrick; }
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var device = SystemDevice;
            if (device == null)
            {
                return new object[] { false };
            }
            var reference = Run(device, "CheckPhysicalReference");
            if (reference == null || reference.Length == 0 || !(reference[0] is bool) || !(bool)reference[0])
            {
                return new object[] { false };
            }
            var topology = Run(device, "CheckPhysicalTopology");
            var response = topology != null && topology.Length > 0 ? topology[0] as CheckTopologyResponse : null;
            if (response == null || !response.TopologySupported)
            {
                return new object[] { false };
            }
            var updated = Run(device, "UpdateTopologyFromPhysical", new object[] { reference[0], response });
            var success = Succeeded(updated);
            if (success && !response.TopologyMatch)
            {
                device.ApplyTopology(false);
            }
            else if (success)
            {
                // The identified drive is the project's topology: it no longer is to be created.
                device.IsTopologyInitialized = true;
            }
            return new object[] { success };
        }

        private static object[] Run(DeviceBrick device, string serviceId, params object[] arguments)
        {
            if (!device.SynchronousServiceExists(serviceId) || !device.InitSynchronousDeviceService(serviceId, arguments))
            {
                return null;
            }
            try
            {
                return device.ExecuteSynchronousDeviceService(serviceId, (object)arguments);
            }
            finally
            {
                device.EndSynchronousDeviceService(serviceId);
            }
        }
    }
}
