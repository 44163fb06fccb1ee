/*
 * Tears down a drive connection in a fixed order. It reads the recovery-mode flag and the
 * environment attributes, clears local forcing, and relocks protection when a password is stored
 * and supervision is active. Then, only if the connection status attribute exists, it marks the
 * status as closing, stops the periodic services, closes the session, re-enables parameter edits,
 * disconnects, refreshes read-only flags and finally resets the status. Once read, the
 * recovery-mode flag gates both the service shutdown and the read-only refresh, so a device in
 * that mode keeps its periodic services running.
 */
using ArchitectureLayer.Services;
using CommonDtmShared.Protection;
using CommonParameterTemplates;
using CommonParametersManager;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using KernelInterfaces.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using System;
using System.Security;

namespace JalteMex.Connect
{
    /// <summary>
    /// AfterConnectedMode service.
    /// </summary>
    internal class AfterSynchroDriveV1 : SynchronousService
    {
        /// <summary>
        /// Identifier this service is registered under through the base constructor.
        /// </summary>
        private const string ServiceId = "AfterConnectedMode";

        /// <summary>
        /// Parent owner of this service.
        /// </summary>
        private readonly IDeviceBrick currentDevice;

        /// <summary>
        /// Protocols manager.
        /// </summary>
        private readonly IProtocolsManagerPort protocolsManager;

        /// <summary>
        /// Protection Manager
        /// </summary>
        private ProtectionManager protectionManager;

        /// <summary>
        /// Allow modification
        /// </summary>
        private IAttribute allowModification;
        /// <summary>
        /// Kept across executions: when the parent's extra-data parameters manager is missing, the
        /// value from the previous run is reused, and it starts as false.
        /// </summary>
        private bool _isDtrModeEnabled;

        /// <summary>
        /// If the owner is not an IDeviceBrick, currentDevice and protocolsManager stay null; the
        /// ProtectionManager is built from the owner cast to DeviceBrick, which may also be null.
        /// </summary>
        public AfterSynchroDriveV1(IServiceOwner serviceOwner)
            : base(ServiceId, serviceOwner)
        {
            this.currentDevice = serviceOwner as IDeviceBrick;
            this.protocolsManager = this.currentDevice?.ProtocolsManager;
            this.protectionManager = new ProtectionManager(serviceOwner as DeviceBrick);
        }

        /// <summary>
        /// Code relative to the service.
        /// </summary>
        /// <param name="arguments">Not used.</param>
        /// <returns>Not used.</returns>
        protected override object[] DoExecute(params object[] arguments)
        {
            // The parameter model path is built from the kernel's domain identifier, so the
            // attributes below come from that domain's extra-data model.
            var path = $"{kernel.DomainId}#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
            if(currentDevice?.ParentDevice?.ExtraDataParametersManager != null)
            {
                // The recovery-mode attribute is read from the parent device, not from
                // currentDevice itself.
                _isDtrModeEnabled = currentDevice.ParentDevice.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#ApplicativeStates|ATB#DeviceRecoveryMode").AsBoolean();
            }

            ParametersManagerBrick pmBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(path);
            // These lookups give null when an element is missing or is not an IAttribute, and
            // every later use of them checks for null first.
            var connectionStatus = pmBrick.GetElement("MDL#Environment|CFG#ApplicativeStates|PRM#ConnexionStatus|ATB#value") as IAttribute;
            var motorRunningStatus = pmBrick.GetElement("MDL#Environment|CFG#DeviceStates|PRM#MotorRunning|ATB#value") as IAttribute;
            var currentInjection = pmBrick.GetElement("MDL#Environment|CFG#DeviceStates|PRM#CurrentInjection|ATB#value") as IAttribute;
            var localForcingState = pmBrick.GetElement("MDL#Environment|CFG#ATVCommandState|PRM#State_LocalForcingActive|ATB#command.state") as IAttribute;
            if(localForcingState != null)
            {
                // Writes false only when forcing is currently active, so no change is raised when
                // it is already off.
                if (localForcingState.AsBoolean())
                    localForcingState.ChangeFrom(this, false);
            }
            allowModification = pmBrick.GetElement("MDL#Environment|CFG#ApplicativeStates|ATB#AllowModification") as IAttribute;

            // make sure the password was supplied
            SecureString password = protectionManager.ReadPassword();
            // With an empty password the relock step is skipped, and the teardown below still
            // runs.
            if (password.Length > 0)
            {
                // check whether the supervision mode is active
                bool supervisionModeActive = true;
                object[] sessionInfo = protocolsManager.ExecuteCommunicationService("GetSessionInfo");
                // Supervision mode is assumed active unless the reply has exactly two elements
                // with a bool at index 1; a null reply or a three-element reply still leads to a
                // relock.
                if (sessionInfo != null && sessionInfo.Length == 2 && sessionInfo[1] is bool)
                {
                    supervisionModeActive = (bool)sessionInfo[1];
                }
                if (supervisionModeActive && currentDevice != null)
                {
                    // Relock the drive protection
                    this.ProtectionRelock(currentDevice, password);                    
                }
            }            

            // Everything from here to the end, including the disconnect, runs only when the
            // connection status attribute was found.
            if (connectionStatus != null)
            {
                // set the connection status while the session is being closed
                connectionStatus.ChangeFrom(this, 3u);


                // If the device isn't DTR, then stop the services
                if (currentDevice != null && !_isDtrModeEnabled)
                {
                    // Stop the periodicals services.
                    if (currentDevice.SynchronousServiceExists("GetSessionInfoServiceManager"))
                    {
                        // Each periodic service is checked before being ended, so services not
                        // registered on this device are skipped; GetSessionInfoServiceManager is
                        // the ID of the launcher that starts the GetSessionInfoService loop.
                        currentDevice.EndSynchronousDeviceService("GetSessionInfoServiceManager");
                    }

                    if (currentDevice.SynchronousServiceExists("MonitorParameterServiceLauncher"))
                    {
                        currentDevice.EndSynchronousDeviceService("MonitorParameterServiceLauncher");
                    }

                    if (currentDevice.SynchronousServiceExists("DiagnosticServiceLauncher"))
                    {
                        currentDevice.EndSynchronousDeviceService("DiagnosticServiceLauncher");
                    }

                    if (currentDevice.SynchronousServiceExists("DeviceConfigStateServiceLauncher"))
                    {
                        currentDevice.EndSynchronousDeviceService("DeviceConfigStateServiceLauncher");
                    }

                    if (currentDevice.SynchronousServiceExists("EthernetDiagnosticsServiceLauncher"))
                    {
                        currentDevice.EndSynchronousDeviceService("EthernetDiagnosticsServiceLauncher");
                    }

                    if (currentDevice.SynchronousServiceExists("EthernetConfigSignatureServiceLauncher"))
                    {
                        currentDevice.EndSynchronousDeviceService("EthernetConfigSignatureServiceLauncher");
                    }
                }


                // Launch the close session service.
                if (protocolsManager.GetActiveProtocol() != null)
                {
                    // The session is closed before Disconnect is called below, and only when a
                    // protocol is active.
                    protocolsManager.ExecuteCommunicationService("CloseSession");
                }

                // enable the modification of the parameters
                if (kernel.UserLevel != UserLevel.Maintenance && allowModification != null && allowModification.AsBoolean() == false)
                {
                    // Users at Maintenance level keep the current setting; for other users the
                    // flag is set only when it is currently false.
                    allowModification.ChangeFrom(this, true);
                }


                // Launch the disconnect service.
                protocolsManager.Disconnect();

                // update the readonly property
                if (currentDevice != null && !_isDtrModeEnabled && currentDevice.ParametersManager is IDtmParametersManagerPort dtmParam)
                {
                    // Runs after Disconnect and, like the service shutdown, is skipped in recovery
                    // mode.
                    dtmParam.UpdateReadOnlyPropertyOfParameters();

                    if (motorRunningStatus != null && currentInjection != null)
                    {
                        if (motorRunningStatus.AsBoolean() || currentInjection.AsBoolean())
                        {
                            // Reset the commnad parameters SCl/Identification and DCI
                            motorRunningStatus.ChangeFrom(this, false);
                            // Both flags are cleared together even if only one was set, and the
                            // gating-off status is refreshed only in that case.
                            currentInjection.ChangeFrom(this, false);

                            // Update the locking UI status == GATTING OFF
                            dtmParam.UpdateGattingOffStatus();
                        }
                    }
                }

                // set the connection status back to idle
                connectionStatus.ChangeFrom(this, 0u);
            }

            // Returns an empty array, so callers get no result data.
            return new object[] { };
        }
        
        /// <summary>
        /// Passes the stored password to the device's ProtectionRelock service, and does nothing if
        /// the device has no such service.
        /// </summary>
        protected void ProtectionRelock(IDeviceBrick device, SecureString userPassword)
        {
            if (device.SynchronousServiceExists("ProtectionRelock"))
            {
                device.ExecuteSynchronousDeviceService("ProtectionRelock", userPassword);
            }
        }
    }
}
