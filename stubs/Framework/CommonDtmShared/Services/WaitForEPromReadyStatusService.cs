// Stand-in for the maker's DTM framework: the drive device's "WaitForEPromReadyStatus" service: waits until
// the drive has stored its parameters in EEPROM (extended status word ETI, bit 0 "EEPROM write in progress",
// cleared); answers { true } once ready, { false } when the drive stays busy or cannot be read.
using System.Threading;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using DriveTransportServices.DriveTransportTypes;

namespace CommonDtmShared.Services
{
    public class WaitForEPromReadyStatusService : SynchronousService
    {
        public const string ServiceId = "WaitForEPromReadyStatus";

        private const ushort EtiAddress = 3206;
        private const uint EepromWriteInProgress = 0x0001;
        private const int PollTime = 100;
        private const int MaximumWaitTime = 10000;

        private readonly DeviceBrick device;

        public WaitForEPromReadyStatusService(DeviceBrick owner)
            : base(ServiceId, owner)
        {
            device = owner;
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var protocols = device?.ProtocolsManager;
            for (var waited = 0; protocols != null && !protocols.IsInTimeout(); waited += PollTime)
            {
                var data = protocols.ExecuteCommunicationService("ReadParamsNonCons", new object[] { EtiAddress });
                var results = data != null && data.Length == 2 && data[0] is bool && (bool)data[0] ? data[1] as ReadParamResult[] : null;
                if (results == null || results.Length == 0)
                {
                    break;
                }
                if ((results[0].value & EepromWriteInProgress) == 0)
                {
                    return new object[] { true };
                }
                if (waited >= MaximumWaitTime)
                {
                    break;
                }
                Thread.Sleep(PollTime);
            }
            return new object[] { false };
        }
    }
}
