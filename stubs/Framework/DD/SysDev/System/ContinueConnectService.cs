// Stand-in for the maker's DTM framework: the system device's end of a pause of its connection
// work: the drive presence check goes on.
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace DD.SysDev.System
{
    public class ContinueConnectService : SynchronousService
    {
        public ContinueConnectService(IDeviceBrick systemDevice)
            : base("ContinueConnect", systemDevice)
        {
            SystemDevice = systemDevice as DeviceBrick;
        }

        protected DeviceBrick SystemDevice { get; }

        protected override object[] DoExecute(params object[] arguments)
        {
            var presence = SystemDevice?.GetService(CheckForDrivePresenceService.ServiceId) as AsynchronousService;
            return new object[] { presence != null && presence.Continue() };
        }
    }
}
