/*
 * Creates the inherited operate monitoring service launcher under the fixed name
 * OperateMonitoringServiceLauncher, owned by the given device brick.
 */
using Operate.MonitoringServices.Services;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace NERADeviceServicesV1.Operate
{
    public class NeraOperateMonitoringServiceLauncher : OperateMonitoringServiceLauncher
    {
        public NeraOperateMonitoringServiceLauncher(IDeviceBrick serviceOwner) : base("OperateMonitoringServiceLauncher", serviceOwner)
        {
        }
    }
}
