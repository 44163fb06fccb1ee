/*
 * Asks the system device's protocols manager to run the DeviceVisualLocalization communication
 * service. It returns a one-element array that is true only when the exchange reports success.
 */
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace NeraCommandServices.Commands

{
    /// <summary>
    /// Implements the command service for the device visual localization.
    /// </summary>
    internal class NeraDeviceVisualLocalizationService : NeraCommandBaseService
    {
        /// <summary>
        /// The service Id.
        /// </summary>
        public const string ServiceId = "DeviceVisualLocalizationCommandService";
        
        public NeraDeviceVisualLocalizationService(IArchitectureElement serviceOwner)
            : base("DeviceVisualLocalizationCommandService", serviceOwner) {
            
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var result = new object[] { false };
            if (systemDevice != null && systemDevice.ProtocolManager != null) {
                var service = systemDevice.ProtocolsManager.ExecuteCommunicationService("DeviceVisualLocalization", new object[0]);
                // A null or empty communication result, or a false first element, leaves the
                // preset false. With no system device nothing is sent and false is returned.
                if (service != null && service.Length != 0 && (bool)service[0]) {
                    result[0] = true;
                }
            }
            return result;
        }
    }
}
