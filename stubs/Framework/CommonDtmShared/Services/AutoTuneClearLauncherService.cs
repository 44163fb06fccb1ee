// Stand-in for the maker's DTM framework: the drive device's asynchronous service "AutoTuneClearLauncher" (NeraCommandServices.Commands's Clear
// autotune command launches it): writes the autotune command TUN (9608) CLR, which clears the drive's autotune, then
// waits until TUN reads NO again; answers { true } once cleared.
using DD.SysDev.Architecture;

namespace CommonDtmShared.Services
{
    public class AutoTuneClearLauncherService : AutotuneLauncherService
    {
        public new const string ServiceId = "AutoTuneClearLauncher";

        private const uint TuneClear = 2;

        public AutoTuneClearLauncherService(DeviceBrick owner)
            : base(ServiceId, owner, TuneClear)
        {
        }
    }
}
