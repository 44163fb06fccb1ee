// Stand-in for the maker's DTM framework: the system device's check that the connected drive is
// still there: it identifies the drive when it starts, then every check interval; a drive that no
// longer answers, or answers as another product, is reported and the check stops.
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace DD.SysDev.System
{
    public abstract class CheckForDrivePresenceService : AsynchronousServiceLoop
    {
        public const string ServiceId = "CheckForDrivePresence";

        protected IDeviceBrick m_systemDevice;

        protected CheckForDrivePresenceService(IServiceOwner serviceOwner)
            : base(ServiceId, serviceOwner)
        {
            m_systemDevice = serviceOwner as IDeviceBrick;
            while (m_systemDevice?.ParentDevice != null)
            {
                m_systemDevice = m_systemDevice.ParentDevice;
            }
        }

        /// <summary>The drive identified when the check started.</summary>
        public string DriveIdentifier { get; private set; }

        public abstract int GetCheckInterval();

        public abstract string GetDriveIdentifier();

        public override bool BeforeRun(params object[] arguments)
        {
            ChangeWaitTime(GetCheckInterval());
            DriveIdentifier = GetDriveIdentifier();
            return DriveIdentifier != null;
        }

        protected override void DoOneStep()
        {
            var identifier = GetDriveIdentifier();
            if (identifier != DriveIdentifier)
            {
                kernel?.ServicesManager?.NotifyError(ErrorLevel.Error, "The drive " + DriveIdentifier + " is no longer present");
                Stop();
            }
        }
    }
}
