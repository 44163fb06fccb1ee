// Stand-in for the maker's DTM framework: the kernel's services: internal services by id,
// events and errors sent to the frame, the running asynchronous services.
using System;
using System.Globalization;

namespace ArchitectureLayer.Services
{
    public interface IServicesManager
    {
        event EventHandler<ServiceEventArgs> EventNotified;

        event EventHandler<ServiceEventArgs> ErrorNotified;

        void RegisterInternalService(Service service);

        bool SynchronousServiceRegistered(string serviceId);

        bool AsynchronousServiceRegistered(string serviceId);

        object[] ExecuteInternalService(string serviceId, params object[] arguments);

        object[] ExecuteInternalService(string serviceId, IServiceOwner owner, params object[] arguments);

        bool Start(string serviceId, IAsynchronousServiceLauncher launcher, out object[] result, params object[] arguments);

        /// <summary>Starts an internal asynchronous service; result tells whether it was started.</summary>
        bool Start(string serviceId, IAsynchronousServiceLauncher launcher, out ServiceResult result, params object[] arguments);

        void RegisterRunning(AsynchronousService service);

        bool IsRunning(string serviceId);

        bool Pause(string serviceId);

        bool Continue(string serviceId);

        void NotifyEvent(string eventId, object data);

        void NotifyError(ErrorLevel level, string message);

        object[] ExecuteExternalService(string serviceId, params object[] arguments);

        Func<string, object[], object[]> ExternalServiceHandler { get; set; }

        CultureInfo GetUICulture();
    }
}
