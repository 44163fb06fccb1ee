// Stand-in for the maker's DTM framework: runs the kernel's internal services by id, keeps the
// running asynchronous services, and passes events, errors and external calls to the frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace Kernel
{
    public class ServicesManager : IServicesManager
    {
        private readonly Dictionary<string, Service> internalServices = new Dictionary<string, Service>();
        private readonly Dictionary<string, AsynchronousService> running = new Dictionary<string, AsynchronousService>();

        public event EventHandler<ServiceEventArgs> EventNotified;

        public event EventHandler<ServiceEventArgs> ErrorNotified;

        public Func<string, object[], object[]> ExternalServiceHandler { get; set; }

        public CultureInfo UICulture { get; set; } = CultureInfo.GetCultureInfo("en-US");

        public void RegisterInternalService(Service service)
        {
            internalServices[service.Id] = service;
        }

        public bool SynchronousServiceRegistered(string serviceId)
        {
            return internalServices.TryGetValue(serviceId ?? string.Empty, out var service) && service is SynchronousService;
        }

        public bool AsynchronousServiceRegistered(string serviceId)
        {
            return internalServices.TryGetValue(serviceId ?? string.Empty, out var service) && service is AsynchronousService;
        }

        public object[] ExecuteInternalService(string serviceId, params object[] arguments)
        {
            if (!internalServices.TryGetValue(serviceId ?? string.Empty, out var service) || !(service is SynchronousService synchronous))
            {
                NotifyError(ErrorLevel.Error, "No internal service '" + serviceId + "'");
                return null;
            }
            return synchronous.Execute(arguments ?? new object[0]);
        }

        public object[] ExecuteInternalService(string serviceId, IServiceOwner owner, params object[] arguments)
        {
            if (owner is IDeviceBrick device && device.SynchronousServiceExists(serviceId))
            {
                return device.ExecuteSynchronousDeviceService(serviceId, arguments);
            }
            // A device without its own service for the id is served by its system device's default one ([DefaultService(true)]).
            var system = (owner as DeviceBrick)?.GetRootDevice() as DeviceBrick;
            var fallback = system?.GetService(serviceId);
            if (fallback is SynchronousService && (Attribute.GetCustomAttribute(fallback.GetType(), typeof(ArchitectureLayer.Architecture.Attributes.DefaultServiceAttribute)) as ArchitectureLayer.Architecture.Attributes.DefaultServiceAttribute)?.IsDefault == true)
            {
                return system.ExecuteSynchronousDeviceService(serviceId, arguments);
            }
            return ExecuteInternalService(serviceId, arguments);
        }

        public bool Start(string serviceId, IAsynchronousServiceLauncher launcher, out object[] result, params object[] arguments)
        {
            result = null;
            if (!internalServices.TryGetValue(serviceId ?? string.Empty, out var service) || !(service is AsynchronousService asynchronous))
            {
                return false;
            }
            if (!asynchronous.Start(launcher, arguments ?? new object[0]))
            {
                return false;
            }
            RegisterRunning(asynchronous);
            return true;
        }

        public bool Start(string serviceId, IAsynchronousServiceLauncher launcher, out ServiceResult result, params object[] arguments)
        {
            var started = Start(serviceId, launcher, out object[] ignored, arguments);
            result = started ? ServiceResult.StartAsynchronous : ServiceResult.Failed;
            return started;
        }

        public void RegisterRunning(AsynchronousService service)
        {
            lock (running)
            {
                running[service.Id] = service;
            }
        }

        private AsynchronousService Running(string serviceId)
        {
            lock (running)
            {
                running.TryGetValue(serviceId ?? string.Empty, out var service);
                return service != null && service.IsRunning ? service : null;
            }
        }

        public bool IsRunning(string serviceId)
        {
            return Running(serviceId) != null;
        }

        public bool Pause(string serviceId)
        {
            return Running(serviceId)?.Pause() ?? false;
        }

        public bool Continue(string serviceId)
        {
            return Running(serviceId)?.Continue() ?? false;
        }

        public void NotifyEvent(string eventId, object data)
        {
            EventNotified?.Invoke(this, new ServiceEventArgs(eventId, data));
        }

        public void NotifyError(ErrorLevel level, string message)
        {
            ErrorNotified?.Invoke(this, new ServiceEventArgs(level.ToString(), message, level));
        }

        public object[] ExecuteExternalService(string serviceId, params object[] arguments)
        {
            return ExternalServiceHandler?.Invoke(serviceId, arguments);
        }

        public CultureInfo GetUICulture()
        {
            return UICulture;
        }
    }
}
