// Stand-in for the maker's DTM framework: the drive device's "ProtectionUnlock" service. A
// protected drive asks for its password until the user gives the right one (a locked drive is
// then unlocked with it) or cancels. Answers { succeeded, relock needed, cancelled, password }.
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace CommonDtmShared.Protection
{
    public class ProtectionUnlockService : SynchronousService
    {
        public const string ServiceId = "ProtectionUnlock";

        private readonly ProtectionManager protectionManager;

        public ProtectionUnlockService(DeviceBrick owner)
            : base(ServiceId, owner)
        {
            protectionManager = new ProtectionManager(owner);
        }

        /// <param name="arguments">[0]: the action the password is asked for (ProtectionOptions.CurrentAction).</param>
        protected override object[] DoExecute(params object[] arguments)
        {
            var options = new ProtectionOptions();
            protectionManager.ReadConfigurationInfo(options);
            var state = (ProtectionOptions.DriveState)options.Psst;
            if (state == ProtectionOptions.DriveState.NoProtection)
            {
                return new object[] { true, false, false, string.Empty };
            }
            string error = null;
            while (true)
            {
                var entered = PasswordDialogBox.Ask(error);
                if (entered == null)
                {
                    return new object[] { false, false, true, null };
                }
                var secure = ProtectionUtilities.ToSecureString(entered);
                if (protectionManager.IsValidPassword(entered)
                    && (state != ProtectionOptions.DriveState.Locked || protectionManager.LockUnlockDrive(secure)))
                {
                    protectionManager.WritePasswordOffline(secure);
                    return new object[] { true, false, false, entered };
                }
                error = "Wrong password";
                kernel?.ServicesManager?.NotifyError(ErrorLevel.Warning, "Drive protection: wrong password");
            }
        }
    }
}
