// Stand-in for the maker's DTM framework (common DTM services, cyber security): the service that decrypts a drive's
// firmware update key with the DTM's identifier. The maker's key format and algorithm show nowhere in the code: this
// stand-in decrypts nothing and refuses every key (false, no key).
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace CommonDtmServices.CyberSecurity
{
    public class FirmwareUpdateKeyDecryptionService : SynchronousService
    {
        public FirmwareUpdateKeyDecryptionService(IDeviceBrick serviceOwner)
            : base("FirmwareUpdateKeyDecryptionService", serviceOwner)
        {
        }

        /// <summary>The DTM's identifier, the key's decryption is bound to.</summary>
        public string DtmIdentifier { get; protected set; }

        /// <summary>Refuses: no key is decrypted.</summary>
        protected override object[] DoExecute(params object[] arguments)
        {
            return new object[] { false, null };
        }
    }
}
