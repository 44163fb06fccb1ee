// Stand-in for the maker's DTM framework: the drive device's asynchronous service "AutotuneLauncher" (NeraCommandServices.Commands's Autotune
// command launches it): writes the autotune command TUN (9608) YES, then waits while the drive runs its autotune, until
// TUN reads NO again; answers { true } once done, { false } when refused, not answered or not done in time.
using System.Collections;
using System.Threading;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using DriveTransportServices.DriveTransportTypes;

namespace CommonDtmShared.Services
{
    public class AutotuneLauncherService : AsynchronousService
    {
        public const string ServiceId = "AutotuneLauncher";

        private const ushort TunAddress = 9608;
        private const uint TuneNo = 0;
        private const uint TuneYes = 1;
        private const int PollTime = 100;
        private const int MaximumWaitTime = 30000;

        private readonly DeviceBrick device;
        private readonly uint command;
        private bool done;

        public AutotuneLauncherService(DeviceBrick owner)
            : this(ServiceId, owner, TuneYes)
        {
        }

        protected AutotuneLauncherService(string serviceId, DeviceBrick owner, uint command)
            : base(serviceId, owner)
        {
            device = owner;
            this.command = command;
        }

        protected override void OnRun(params object[] arguments)
        {
            done = false;
            var protocols = device?.ProtocolsManager;
            if (protocols == null || protocols.IsInTimeout())
            {
                return;
            }
            var values = new Hashtable { { TunAddress, new WriteParamArgs { type = eType.Word, value = command } } };
            var written = protocols.ExecuteCommunicationService("WriteParamsNonCons", values);
            if (!Succeeded(written))
            {
                return;
            }
            for (var waited = 0; waited <= MaximumWaitTime && !StopRequested && !protocols.IsInTimeout(); waited += PollTime)
            {
                var data = protocols.ExecuteCommunicationService("ReadParamsNonCons", new object[] { TunAddress });
                var results = data != null && data.Length == 2 && data[0] is bool && (bool)data[0] ? data[1] as ReadParamResult[] : null;
                if (results == null || results.Length == 0)
                {
                    return;
                }
                if (results[0].value == TuneNo)
                {
                    done = true;
                    return;
                }
                Thread.Sleep(PollTime);
            }
        }

        public override object[] AfterRun(bool interupted, params object[] arguments)
        {
            return new object[] { done && !interupted };
        }
    }
}
