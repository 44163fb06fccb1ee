// Stand-in for the maker's DTM framework: the drive device's "ProtectionRelock" service: locks
// an unlocked protected drive again with the password given ([0], a SecureString).
using System.Security;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace CommonDtmShared.Protection
{
    public class ProtectionRelockService : SynchronousService
    {
        public const string ServiceId = "ProtectionRelock";

        private readonly ProtectionManager protectionManager;

        public ProtectionRelockService(DeviceBrick owner)
            : base(ServiceId, owner)
        {
            protectionManager = new ProtectionManager(owner);
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var options = new ProtectionOptions();
            protectionManager.ReadConfigurationInfo(options);
            var state = (ProtectionOptions.DriveState)options.Psst;
            if (state != ProtectionOptions.DriveState.unlocked)
            {
                return new object[] { state == ProtectionOptions.DriveState.Locked };
            }
            var password = arguments != null && arguments.Length > 0 ? arguments[0] as SecureString : null;
            return new object[] { password != null && password.Length > 0 && protectionManager.LockUnlockDrive(password) };
        }
    }
}
