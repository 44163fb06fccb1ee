using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using System.Globalization;
using DD.ProtMgr.Architecture;
using ParametersManager.Valorizations.Attributes;
using System;

namespace NeraCommandServices.Commands

{
    /// <summary>
    /// Service used to unlock the command task of the device.
    /// </summary>
    internal class NeraDisconnectCommandService : NeraCommandBaseService
    {
        /// <summary>
        /// The service Id.
        /// </summary>
        public const string ServiceId = "DisconnectCommandService";
        /// <summary>
        /// Holds the current device.
        /// </summary>
        private readonly IDeviceBrick _currentDevice;
     
        /// <summary>
        /// Holds the local forcing state published in the environment model.
        /// </summary>
        private IAttribute forcedLocalAttrib;


        /// <summary>
        /// Holds the protocols manager.
        /// </summary>
        private readonly IProtocolsManagerPort _protocolsManager;

        /// <summary>
        /// The forcing attribute lookup tolerates any missing level and leaves the field null.
        /// </summary>
        public NeraDisconnectCommandService(IArchitectureElement serviceOwner)
            : base("DisconnectCommandService", serviceOwner)
        {
            _currentDevice = serviceOwner as IDeviceBrick;
            _protocolsManager = _currentDevice?.ProtocolsManager;

            var parametersManager = DeviceBrick?.ParentDevice?.ExtraDataParametersManager;

            if (parametersManager != null)
            {
                var environmentModel = parametersManager.GetModel("Environment");
                forcedLocalAttrib = environmentModel?.GetConfiguration("ATVCommandState")?.GetParameter("State_LocalForcingActive")?.GetAttribute("command.state");

            }
        }

        /// <summary>
        /// This method always returns true, whether or not the unlock succeeds.
        /// </summary>
        protected override object[] DoExecute(params object[] arguments)
        {
            // Unlock is sent only when the drive is reachable and reported as synchronized.
            if (_protocolsManager != null && !this._protocolsManager.IsInTimeout() && IsOnline())
            {
                var service = _protocolsManager.ExecuteCommunicationService("UnlockDevice", null);
                if (service != null && (bool)service[0])
                {
                    // Leaving command mode also clears the published forcing state at once,
                    // before the background service's next cycle publishes it as false.
                    if (ServiceTool != null) {
                        ServiceTool.IsCommandActive = false;
                        forcedLocalAttrib?.ChangeFrom(this, false, true);
                    }
                    return new object[] { true };
                }
            }
            else
            {
                /* error protocol manager time out */
                string.Format(CultureInfo.InvariantCulture, _ErrorMsgCanNotGetProtocolManager, GetType().FullName,
                            _FunctionNameDoExecute);
            }

            return new object[] { true };
        }
    }
}
