// Stand-in for the maker's DTM framework: the system device's pause of its connection work: the
// drive presence check is paused while a long exchange with the drive runs.
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace DD.SysDev.System
{
    public class PauseConnectService : SynchronousService
    {
        public PauseConnectService(SystemDeviceBrick systemDevice)
            : base("PauseConnect", systemDevice)
        {
            SystemDevice = systemDevice;
        }

        protected SystemDeviceBrick SystemDevice { get; }

        protected override object[] DoExecute(params object[] arguments)
        {
            var presence = SystemDevice?.GetService(CheckForDrivePresenceService.ServiceId) as AsynchronousService;
            return new object[] { presence != null && presence.IsRunning && presence.Pause() };
        }
    }
}
