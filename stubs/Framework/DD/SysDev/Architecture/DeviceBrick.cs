// Stand-in for the maker's DTM framework: a device that holds its services by id, its
// parameter-model and protocol ports, its parent and its sub-devices.
using System;
using System.Collections.Generic;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.ProtMgr.Architecture;
using ParametersManager.Architecture;

namespace DD.SysDev.Architecture
{
    public class DeviceBrick : ArchitectureElement, IDeviceBrick
    {
        private readonly Dictionary<string, Service> services = new Dictionary<string, Service>();

        public DeviceBrick(string id, IKernel kernel, string deviceId = null)
            : base(id, kernel)
        {
            DeviceId = deviceId ?? id;
            SubDevices = new Dictionary<string, IDeviceBrick>();
        }

        /// <summary>An empty device, not in any kernel (the code makes one where no device matches).</summary>
        public DeviceBrick()
            : this(string.Empty, null)
        {
        }

        public string DeviceId { get; protected set; }

        public string Name { get; set; }

        public IDeviceBrick ParentDevice { get; set; }

        public IDictionary<string, IDeviceBrick> SubDevices { get; }

        public IParametersManagerPort ParametersManager { get; set; }

        public IParametersManagerPort ExtraDataParametersManager { get; set; }

        /// <summary>The same port under the other name the code uses.</summary>
        public IParametersManagerPort parametersManager { get { return ParametersManager; } }

        public IProtocolsManagerPort ProtocolsManager { get; set; }

        /// <summary>The same port under the other names the code uses.</summary>
        public IProtocolsManagerPort ProtocolManager { get { return ProtocolsManager; } }

        public IProtocolsManagerPort protocolsManager { get { return ProtocolsManager; } }

        /// <summary>The device's functions manager (dialog boxes, functions), set by the brick itself.</summary>
        public DD.FM.Architecture.FunctionsManagerBrick functionManager;

        public DD.FM.Architecture.FunctionsManagerBrick FunctionManager { get { return functionManager; } }

        public IParametersManagerPort extraDataParametersManager { get { return ExtraDataParametersManager; } }

        /// <summary>The top of the device tree (the system device), this device when it has no parent.</summary>
        public IDeviceBrick GetRootDevice()
        {
            IDeviceBrick device = this;
            while (device.ParentDevice != null && device.ParentDevice != device)
            {
                device = device.ParentDevice;
            }
            return device;
        }

        /// <summary>Whether the device's changes are told to the frame (FDT container); off while a batch is undone.</summary>
        public bool NotifyFDTEnabled { get; set; } = true;

        public IEnumerable<Service> Services { get { return services.Values; } }

        public void RegisterService(Service service)
        {
            services[service.Id] = service;
        }

        /// <summary>Registers a service under another id it answers on this device (the device description names it).</summary>
        public void RegisterService(Service service, string serviceId)
        {
            services[serviceId] = service;
        }

        public bool SynchronousServiceExists(string serviceId)
        {
            return serviceId != null && services.TryGetValue(serviceId, out var service) && service is SynchronousService;
        }

        public bool AsynchronousServiceExists(string serviceId)
        {
            return serviceId != null && services.TryGetValue(serviceId, out var service) && service is AsynchronousService;
        }

        public Service GetService(string serviceId)
        {
            services.TryGetValue(serviceId ?? string.Empty, out var service);
            return service;
        }

        public bool InitSynchronousDeviceService(string serviceId, params object[] arguments)
        {
            var service = GetService(serviceId) as SynchronousService;
            return service != null && service.BeforeExecute(arguments ?? new object[0]);
        }

        public object[] ExecuteSynchronousDeviceService(string serviceId, params object[] arguments)
        {
            var service = GetService(serviceId) as SynchronousService;
            if (service == null)
            {
                throw new InvalidOperationException("No synchronous service '" + serviceId + "' on " + Id);
            }
            return service.Execute(arguments ?? new object[0]);
        }

        public void EndSynchronousDeviceService(string serviceId)
        {
            (GetService(serviceId) as SynchronousService)?.EndExecute();
        }

        public void EndSynchronousDeviceService(string serviceId, params object[] arguments)
        {
            EndSynchronousDeviceService(serviceId);
        }

        public bool ExecuteAsynchronousDeviceService(string serviceId, IAsynchronousServiceLauncher launcher, params object[] arguments)
        {
            var service = GetService(serviceId) as AsynchronousService;
            if (service == null || !service.Start(launcher, arguments ?? new object[0]))
            {
                return false;
            }
            Kernel?.ServicesManager?.RegisterRunning(service);
            return true;
        }

        public void StopAsynchronousDeviceService(string serviceId)
        {
            (GetService(serviceId) as AsynchronousService)?.Stop();
        }

        public bool IsServiceRunning(string serviceId)
        {
            return (GetService(serviceId) as AsynchronousService)?.IsRunning == true;
        }
    }
}
