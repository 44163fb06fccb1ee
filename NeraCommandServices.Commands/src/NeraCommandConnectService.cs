/*
 * Enters command mode on the owning device. It first asks the drive for its command status and
 * then locks the device. Only when both exchanges report success does it return true and set
 * IsCommandActive on the shared service tool. That flag makes the background service publish the
 * computed local-forcing state instead of false. Every other path, including a missing protocols
 * manager or a timeout, returns false.
 */
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using System.Globalization;
using DD.ProtMgr.Architecture;

namespace NeraCommandServices.Commands

{
    /// <summary>
    /// Service used to check the connection state to the device and lock the command task.
    /// </summary>
    public class NeraCommandConnectService : NeraCommandBaseService
    {
        /// <summary>
        /// The service Id.
        /// </summary>
        public const string ServiceId = "ConnectCommandService";
        /// <summary>
        /// Holds the current device.
        /// </summary>
        private readonly IDeviceBrick _currentDevice;
        /// <summary>
        /// Holds the protocols manager.
        /// </summary>
        private readonly IProtocolsManagerPort _protocolsManager;

        public NeraCommandConnectService(IArchitectureElement serviceOwner)
            : base("ConnectCommandService", serviceOwner)
        {
            _currentDevice = serviceOwner as IDeviceBrick;
            // The protocols manager is taken once, here. If the owner is not an IDeviceBrick it
            // stays null and every call returns false.
            if (_currentDevice != null)
            {
                _protocolsManager = _currentDevice.ProtocolsManager;
            }

        }

        protected override object[] DoExecute(params object[] arguments)
        {

            var result = false;
            if (_protocolsManager != null)
            {
                // A protocols manager in timeout is not queried at all.
                if (!this._protocolsManager.IsInTimeout())
                {
                    /* check the connection state */
                    var service = _protocolsManager.ExecuteCommunicationService("GetCommandStatus", null);
                    // The first element of each communication result is read as its success flag.
                    // LockDevice is only attempted after GetCommandStatus succeeds.
                    if (service != null && (bool)service[0])
                    {
                        /* lock the device */

                        service = _protocolsManager.ExecuteCommunicationService("LockDevice", null);
                        if (service != null && (bool)service[0])
                        {
                            result = true;
                            // If no service tool is available, the lock still succeeds and true is
                            // returned, but command mode is not recorded.
                            if (ServiceTool != null) {
                                ServiceTool.IsCommandActive = true;
                            }
                        }
                        else
                        {
                            string.Format(CultureInfo.InvariantCulture, _ErrorMsgCanNotGetCommunicationResultData,
                                GetType().FullName, _FunctionNameDoExecute);
                        }
                    }
                    else
                    {
                        string.Format(CultureInfo.InvariantCulture, _ErrorMsgCanNotGetCommunicationResultData, GetType().FullName, _FunctionNameDoExecute);
                    }
                }
                else
                {
                    string.Format(CultureInfo.InvariantCulture, _ErrorMsgCanNotGetCommunicationResultData, GetType().FullName, _FunctionNameDoExecute);
                }
            }
            else
            {
                string.Format(CultureInfo.InvariantCulture, _ErrorMsgCanNotGetCommunicationResultData, GetType().FullName, _FunctionNameDoExecute);
            }
            return new object[] { result };
        }
    }
}
