// Stand-in for the maker's DTM framework: the drive's protection settings as read from its
// configuration object: Psst (protection state), Ulr/Dlr (upload/download rights), Cgty.
namespace CommonDtmShared.Protection
{
    public class ProtectionOptions
    {
        /// <summary>Psst values: 1 no password, 2 locked, 3 unlocked with a password. Every spelling the code uses.</summary>
        public enum DriveState
        {
            NoProtection = 1,
            Unprotected = NoProtection,
            Locked = 2,
            Lock = Locked,
            Secured = Locked,
            unlocked = 3,
            Protected = unlocked,
        }

        /// <summary>What the user is doing when the drive asks for its password.</summary>
        public enum CurrentAction
        {
            CfgMgtAction = 4,
            UploadInOfflineMode = 5,
            CfgMgtActionOpenNetwork = 7,
            UploadInOfflineModeOpenNetwork = 8,
        }

        public short Psst { get; set; }

        public short Ulr { get; set; }

        public short Dlr { get; set; }

        public short Cgty { get; set; }
    }
}
