/*
 * Sets the DTM identifier used by the firmware-update key decryption base service: the running
 * assembly's version with its dots removed, followed by a fixed string.
 */
using System.Reflection;
using CommonDtmServices.CyberSecurity;
using DD.SysDev.Architecture;

namespace ValteLix.Common
{
    internal class NeraFirmwareUpdateKeyDecryptionService : FirmwareUpdateKeyDecryptionService
    {
        public NeraFirmwareUpdateKeyDecryptionService(IDeviceBrick serviceOwner)
            : base(serviceOwner)
        {
            DtmIdentifier = Assembly.GetExecutingAssembly().GetName().Version.ToString().Replace(".", "") + "3B68984F-A562-4d00-803D-5C577D1A2B8D";
        }
    }
}
