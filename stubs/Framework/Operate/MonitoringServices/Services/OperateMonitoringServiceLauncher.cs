// Stand-in for the maker's operate library: the synchronous entry that starts the device's
// "OperateMonitoringService" and, at its end, stops it.
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace Operate.MonitoringServices.Services
{
    public class OperateMonitoringServiceLauncher : SynchronousService, IAsynchronousServiceLauncher
    {
        private readonly IDeviceBrick device;

        public OperateMonitoringServiceLauncher(string serviceId, IDeviceBrick serviceOwner)
            : base(serviceId, serviceOwner)
        {
            device = serviceOwner;
        }

        /// <summary>{ true } when the monitoring service started.</summary>
        protected override object[] DoExecute(params object[] arguments)
        {
            var started = device.AsynchronousServiceExists(OperateMonitoringService.OperateMonitoringServiceId)
                && device.ExecuteAsynchronousDeviceService(OperateMonitoringService.OperateMonitoringServiceId, this, arguments);
            return new object[] { started };
        }

        public override void EndExecute()
        {
            if (device.AsynchronousServiceExists(OperateMonitoringService.OperateMonitoringServiceId))
            {
                device.StopAsynchronousDeviceService(OperateMonitoringService.OperateMonitoringServiceId);
            }
        }

        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner ownerService, object[] result)
        {
        }
    }
}
