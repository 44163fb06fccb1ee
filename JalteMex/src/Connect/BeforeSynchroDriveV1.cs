/*
 * Runs before a drive connects: it checks the drive's protection state, unlocks or stops as
 * needed, opens the connection and session, then reports option-card counters. The constructor
 * resolves the owning device, its protocols manager, a ProtectionManager and the root device of
 * its parent chain. DoExecute reads recovery mode, the protection options and the session info,
 * calls ProtectionUnlock and ProtectionRelock, then connects and updates the ConnexionStatus
 * attribute. After a successful session it runs any registered follow-up services and calls
 * SutOptionCardCounter. SutOptionCardCounter maps three identification codes from
 * GetIdentificationParameter to tags for the asynchronous DtmSutService. Fields such as
 * transferRights and the recovery-mode flag keep their values between executions.
 */
using ArchitectureLayer.Services;
using CommonDtmShared.DeviceConfigurationCountersImpl;
using CommonDtmShared.Protection;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using KernelInterfaces.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using System;
using System.Collections.Generic;
using System.Security;

namespace JalteMex.Connect
{
    /// <summary>
    /// Service executing action before connecting
    /// </summary>
    public class BeforeSynchroDriveV1 : SynchronousService, IAsynchronousServiceLauncher
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BeforeSynchroDriveV1(IServiceOwner serviceOwner)
            : base(ServiceId, serviceOwner)
        {
            // The owner is used as a device only if it implements IDeviceBrick; otherwise
            // currentDevice is null and so is protocolsManager.
            this.currentDevice = serviceOwner as IDeviceBrick;
            this.protocolsManager = this.currentDevice?.ProtocolsManager;
            // The ProtectionManager receives the owner cast to DeviceBrick, which is null when the
            // owner is not that concrete type.
            this.drarovoProtectionManager = new ProtectionManager(this.currentDevice as DD.SysDev.Architecture.DeviceBrick);

            if (this.currentDevice != null)
            {
                // The root device is resolved once here and later supplies the firmware version,
                // the topology parameters and the DtmSutService.
                this.systemDeviceBrick = this.GetRootDevice(this.currentDevice);
            }
        }

        /// <summary>
        /// Walks up ParentDevice links to the top of the chain. Example: C has parent B, B has
        /// parent A, and A has no parent, so C gives A. A device that is its own parent also ends
        /// the walk, which keeps a self-link from looping forever.
        /// </summary>
        protected IDeviceBrick GetRootDevice(IDeviceBrick deviceBrick)
        {
            IDeviceBrick result = deviceBrick;

            while (result.ParentDevice != null
                   && result.ParentDevice != result)
            {
                result = result.ParentDevice;
            }

            return result;
        }

        /// <summary>
        /// Execute the service
        /// </summary>
        protected override object[] DoExecute(params object[] arguments)
        {
            // This flag is the only element of the returned array, and it stays false unless the
            // session opens.
            var connectDone = false;
            // It stays true unless an unlock result with at least four elements says otherwise.
            var continueConnection = true;
            var results = new object[] { true };

            var deviceParamManager =
                this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(
                    this.kernel.DomainId + "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel");

            // On an aborted unlock this Synchronized attribute is set to 0 before disconnecting.
            string overallConnectionPath = "MDL#Environment|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
            if (this.currentDevice?.ParentDevice?.ExtraDataParametersManager != null)
            {
                // Recovery mode is read from the parent device's extra data. If that manager is
                // missing, the field keeps the value from an earlier execution, which is false at
                // first.
                this._isDtrModeEnabled = this.currentDevice.ParentDevice.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#ApplicativeStates|ATB#DeviceRecoveryMode").AsBoolean();
            }


            // The current use case is read into connectMode only when the attribute exists.
            if (deviceParamManager.GetElement("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#CurrentUC") is IAttribute currentUCAttribute)
            {
                this.connectMode = currentUCAttribute.AsString();
            }

            // The options object is created once and then refilled by ReadConfigurationInfo on
            // every execution.
            if (this.transferRights == null)
            {
                this.transferRights = new ProtectionOptions();
            }

            // If the AllowModification attribute is not found, the reference from an earlier
            // execution is kept.
            if (deviceParamManager.GetElement(AllowModification) is IAttribute allowModification)
            {
                this._allowModification = allowModification;
            }

            this.drarovoProtectionManager.ReadConfigurationInfo(this.transferRights);
            var readConfiguration = this.transferRights;
            // In recovery mode the whole protection check is skipped, so neither unlock path runs.
            if (readConfiguration != null && !this._isDtrModeEnabled)
            {
                var psst = (ProtectionOptions.DriveState)readConfiguration.Psst;

                // The locked path runs only online and with a device. The unprotected path below
                // does not test currentDevice before reading session info.
                if (this.currentDevice != null && this.kernel.DtmMode == DtmMode.Online
                                               && psst == ProtectionOptions.DriveState.Locked)
                {
                    // Action 3 is passed to the device's ProtectionUnlock service. The reply is
                    // used only when it has more than three elements; a null or shorter reply
                    // leaves continueConnection true.
                    results = this.ProtectionUnlock(this.currentDevice, 3);
                    if (results != null && results.Length > 3)
                    {
                        // Element 2 true means stop. The Synchronized flag is reset, the protocol
                        // is disconnected unless it is in timeout, and false is returned without
                        // touching ConnexionStatus.
                        if ((bool)results[2])
                        {
                            if (deviceParamManager.GetElement(overallConnectionPath) is IAttribute overallConnectionAttribute)
                            {
                                overallConnectionAttribute.ChangeFrom(this, 0);
                            }

                            if (this.protocolsManager != null && !this.protocolsManager.IsInTimeout())
                            {
                                this.protocolsManager.Disconnect();
                            }

                            return new object[] { connectDone };
                        }

                        // Element 0 decides whether the connection continues, and element 1
                        // decides whether the drive is relocked with the password now read online.
                        continueConnection = (bool)results[0];
                        var userPassword = this.drarovoProtectionManager.ReadPasswordOnline();
                        if ((bool)results[1])
                        {
                            this.ProtectionRelock(this.currentDevice, userPassword);
                        }
                    }
                }
                else if (this.kernel.DtmMode == DtmMode.Online
                         && psst == ProtectionOptions.DriveState.NoProtection)
                {
                    // This becomes true only when the session info reports false in its second
                    // slot.
                    var toUpdateCounters = false;

                    // On PS3FDT systems the session is opened around GetSessionInfo. The finally
                    // block closes it even if the query throws.
                    try
                    {
                        if (((SystemDeviceBrick)this.systemDeviceBrick).IsPS3FDT())
                        {
                            this.protocolsManager.ExecuteCommunicationService(
                                "OpenSession", null);
                        }

                        object[] res =
                            this.protocolsManager.ExecuteCommunicationService(
                                "GetSessionInfo", null);
                        if (res != null)
                        {
                            // Only a two-element reply whose second element is a bool is used. For
                            // example, { x, false } sets toUpdateCounters to true, and any other
                            // shape leaves it false.
                            if (res.Length.Equals(2)
                                && res[1] is bool)
                            {
                                toUpdateCounters = !((bool)res[1]);
                            }
                        }
                    }
                    finally
                    {
                        if (((SystemDeviceBrick)this.systemDeviceBrick).IsPS3FDT())
                        {
                            this.protocolsManager.ExecuteCommunicationService(
                                "CloseSession", null);
                        }
                    }

                    if (toUpdateCounters &&
                        this.currentDevice != null)
                    {
                        // Action 6 is used here. The reply is read the same way as in the locked
                        // path: element 2 stops the connection and element 0 sets
                        // continueConnection.
                        results = this.ProtectionUnlock(this.currentDevice, 6);
                        if (results != null && results.Length > 3)
                        {
                            if ((bool)results[2])
                            {
                                if (deviceParamManager.GetElement(overallConnectionPath) is IAttribute overallConnectionAttribute)
                                {
                                    overallConnectionAttribute.ChangeFrom(this, 0);
                                }

                                if (this.protocolsManager != null && !this.protocolsManager.IsInTimeout())
                                {
                                    this.protocolsManager.Disconnect();
                                }

                                return new object[] { connectDone };
                            }

                            continueConnection = (bool)results[0];
                            // Unlike the locked path there is no relock. A non-empty online
                            // password is copied to the offline store, and an empty one is
                            // skipped.
                            var userPassword = this.drarovoProtectionManager.ReadPasswordOnline();
                            if (userPassword.Length != 0)
                            {
                                this.drarovoProtectionManager.WritePasswordOffline(userPassword);
                            }
                        }
                    }
                }
            }

            if (continueConnection)
            {
                if (deviceParamManager.GetElement("MDL#Environment|CFG#ApplicativeStates|PRM#ConnexionStatus|ATB#value") is IAttribute connexionStatusAttribute)
                {
                    // The status becomes connecting before any attempt, and it is always
                    // overwritten with connected or disconnected at the end of this block.
                    connexionStatusAttribute.ChangeFrom(this, (uint)ConnectionStatus.connecting);

                    // Without an active protocol, or while the protocol is in timeout, nothing
                    // connects, connectDone stays false and the status ends as disconnected.
                    if (this.protocolsManager != null && this.protocolsManager.GetActiveProtocol() != null && !this.protocolsManager.IsInTimeout())
                    {
                        this.protocolsManager.Connect();
                        if (this._isDtrModeEnabled)
                        {
                            // In recovery mode the AllowModification attribute is set to false
                            // after connecting.
                            this._allowModification?.ChangeFrom(this, false, true);
                        }

                        // These three values go to CheckForDeviceConfigurationState. They stay 0,
                        // 0, 0 unless the firmware matches below.
                        ushort drive1CG = 0;
                        ushort drive2CG = 0;
                        ushort drive3CG = 0;

                        if (this.systemDeviceBrick != null)
                        {
                            // The firmware comes from the root device's parameters. If the
                            // attribute is missing, _driveFirmware keeps its earlier value, which
                            // is an empty string at first.
                            this._fwVersionAttribute = this.systemDeviceBrick.ParametersManager.GetAttribute(FirmwareVersionPath);
                            if (this._fwVersionAttribute != null)
                            {
                                this._driveFirmware = this._fwVersionAttribute.AsString();
                            }

                            // Only an exact match with one of these three strings gives the values
                            // 0, 1, 0. Any other firmware keeps 0, 0, 0.
                            if ("V1.1IEXX".Equals(this._driveFirmware) || "V1.2IEXX".Equals(this._driveFirmware) || "V1.3IEXX".Equals(this._driveFirmware))
                            {
                                drive1CG = 0;
                                drive2CG = 1;
                                drive3CG = 0;
                            }
                        }

                        if (this.currentDevice != null)
                        {
                            DeviceConfigStateCounterUtility.CheckForDeviceConfigurationState(this.currentDevice, drive1CG, drive2CG, drive3CG);
                        }

                        // The session opens after the configuration-state check. A reply whose
                        // first element is true marks the connection as done.
                        object[] returnedValue = this.protocolsManager.ExecuteCommunicationService(
                            "OpenSession", null);
                        if (returnedValue != null && (bool)returnedValue[0]
                            && (bool)returnedValue[0])
                        {
                            connectDone = true;
                            // In recovery mode the four follow-up services are skipped, but the
                            // option-card report below still runs.
                            if (this.currentDevice != null && !this._isDtrModeEnabled)
                            {
                                // Each follow-up service runs only if the device has registered
                                // it, and they run in this order.
                                if (this.currentDevice.SynchronousServiceExists(
                                    "GetSessionInfoServiceManager"))
                                {
                                    this.currentDevice.ExecuteSynchronousDeviceService(
                                        "GetSessionInfoServiceManager");
                                }


                                if (this.currentDevice.SynchronousServiceExists(
                                    "DeviceConfigStateServiceLauncher"))
                                {
                                    this.currentDevice.ExecuteSynchronousDeviceService(
                                        "DeviceConfigStateServiceLauncher");
                                }

                                if (this.currentDevice.SynchronousServiceExists(
                                    "EthernetDiagnosticsServiceLauncher"))
                                {
                                    this.currentDevice.ExecuteSynchronousDeviceService(
                                        "EthernetDiagnosticsServiceLauncher");
                                }

                                if (this.currentDevice.SynchronousServiceExists(
                                    "EthernetConfigSignatureServiceLauncher"))
                                {
                                    this.currentDevice.ExecuteSynchronousDeviceService(
                                        "EthernetConfigSignatureServiceLauncher");
                                }
                            }

                            // Option cards are reported only after the session opens successfully.
                            this.SutOptionCardCounter();
                        }
                    }

                    // For example, a failed OpenSession gives disconnected, and a successful one
                    // gives connected.
                    uint connStatus = (uint)(connectDone ? ConnectionStatus.connected : ConnectionStatus.disconnected);
                    connexionStatusAttribute.ChangeFrom(this, connStatus);
                }
            }

            return new object[] { connectDone };
        }

        #region Identification Code

        /// <summary>
        /// Get the Identification values
        /// </summary>
        /// <param name="code">The identification string</param>
        /// <returns>Identification Value od the drive 1, 2 or 3</returns>
        private ushort GetIdentificationParameter(string code)
        {
            // The parameter is found through the chain Topology, System_New, Drive_New,
            // Drive_Identification. A missing link, or a missing root device or manager, leaves it
            // null and the result 0.
            IParameter identificationParameter = null;
            if (this.systemDeviceBrick != null)
            {
                var extraDataParametersManager = this.systemDeviceBrick.ExtraDataParametersManager;
                IParametersManagerPort parametersManager = this.systemDeviceBrick.ParametersManager;
                if (extraDataParametersManager != null && parametersManager != null)
                {
                    IModel topology = parametersManager.GetModel("Topology");
                    if (topology != null)
                    {
                        IConfiguration systemConfiguration = topology.GetConfiguration("System_New");
                        if (systemConfiguration != null)
                        {
                            IConfiguration driveConfiguration = systemConfiguration.GetSubConfiguration("Drive_New");
                            if (driveConfiguration != null)
                            {
                                identificationParameter = driveConfiguration.GetParameter("Drive_Identification");
                            }
                        }
                    }
                }
            }

            ushort returnVal = 0;
            if (identificationParameter != null)
            {
                // The code selects which attribute of the identification parameter is read.
                var idParam = identificationParameter.GetAttribute(code);
                if (idParam != null)
                {
                    // TryParse sets returnVal to 0 on failure, so "69" gives 69 while text that is
                    // not a number, or is outside the ushort range, gives 0.
                    ushort.TryParse(idParam.AsString(), out returnVal);
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Reports the option card list of the drive to the SUT service
        /// </summary>
        private void SutOptionCardCounter()
        {
            // One code is read for each of the three option slots. A missing or unparsable value
            // gives 0, and 0 means the slot is empty.
            var drive1Cg = this.GetIdentificationParameter("Drive_O1CG");
            var drive2Cg = this.GetIdentificationParameter("Drive_O2CG");
            var drive3Cg = this.GetIdentificationParameter("Drive_O3CG");
            
            // Nothing is reported when the root device is missing or does not offer the
            // DtmSutService.
            if (this.systemDeviceBrick != null && this.systemDeviceBrick.AsynchronousServiceExists(
                    "DtmSutService"))
            {
                // There is one tag per slot, in slot order. A slot whose code is 0 keeps an empty
                // string.
                var deviceTags = new List<string> { "", "", "" };
                if (drive1Cg > 0)
                {
                    // Codes 69, 67 and 83 map to the named counters, and every other positive code
                    // maps to OtherOptionCardCounter.
                    switch (drive1Cg)
                    {
                        case 69:
                            deviceTags[0] = "I/OCardCounter";
                            break;
                        case 67:
                            deviceTags[0] = "CommunicationCardCounter";
                            break;
                        case 83:
                            deviceTags[0] = "SafetyCardCounter";
                            break;
                        default:
                            deviceTags[0] = "OtherOptionCardCounter";
                            break;
                    }
                }

                // The second slot uses the same mapping as the first.
                if (drive2Cg > 0)
                {
                    switch (drive2Cg)
                    {
                        case 69:
                            deviceTags[1] = "I/OCardCounter";
                            break;
                        case 67:
                            deviceTags[1] = "CommunicationCardCounter";
                            break;
                        case 83:
                            deviceTags[1] = "SafetyCardCounter";
                            break;
                        default:
                            deviceTags[1] = "OtherOptionCardCounter";
                            break;
                    }
                }

                // The third slot uses the same mapping.
                if (drive3Cg > 0)
                {
                    switch (drive3Cg)
                    {
                        case 69:
                            deviceTags[2] = "I/OCardCounter";
                            break;
                        case 67:
                            deviceTags[2] = "CommunicationCardCounter";
                            break;
                        case 83:
                            deviceTags[2] = "SafetyCardCounter";
                            break;
                        default:
                            deviceTags[2] = "OtherOptionCardCounter";
                            break;
                    }
                }

                // The service is started asynchronously with this instance as the launcher, and it
                // receives the "OptionCardList" key followed by the three-tag list.
                this.systemDeviceBrick.ExecuteAsynchronousDeviceService(
                    "DtmSutService",
                    this,
                    new object[]
                            {
                                "OptionCardList", deviceTags
                            });
            }
        }
        #endregion

        /// <summary>
        /// Protection unlock the drive
        /// </summary>
        /// <param name="device"></param>
        /// <param name="currentAction"></param>
        /// <returns></returns>
        protected object[] ProtectionUnlock(IDeviceBrick device, int currentAction)
                {
                    // Null is returned when the device has no ProtectionUnlock service. DoExecute
                    // then skips the reply and keeps continuing.
                    object[] results = null;
            
                    // The action number is passed through unchanged as the service's only
                    // argument.
                    if (device.SynchronousServiceExists("ProtectionUnlock"))
                    {
                        results =
                            device.ExecuteSynchronousDeviceService(
                                "ProtectionUnlock",
                                currentAction);
                    }
                    return results;
        }

        /// <summary>
        /// Protection relock the drive
        /// </summary>
        /// <param name="device"></param>
        /// <param name="userPassword"></param>
        protected void ProtectionRelock(IDeviceBrick device, SecureString userPassword)
        {
            // This does nothing when the device has no ProtectionRelock service.
            if (device.SynchronousServiceExists("ProtectionRelock"))
                {
                    device.ExecuteSynchronousDeviceService(
                        "ProtectionRelock",
                        userPassword);
                }
        }


        /// <summary>
        /// Called once an asynchronous service invocation is ended
        /// </summary>
        /// <param name="serviceId">asynchronous service id</param>
        /// <param name="serviceOwner">asynchronous service owner</param>
        /// <param name="result">asynchronous service execution result</param>
        public void NotifyAsynchronousServiceExecutionFinished(string serviceId,
                                                               IServiceOwner serviceOwner, object[] result)
        {
        }
        #region Members

        /// <summary>
        /// This attribute path on the root device's parameters holds the drive firmware string
        /// compared in DoExecute.
        /// </summary>
        protected const string FirmwareVersionPath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version";

        /// <summary>
        /// Service Id
        /// </summary>
        private const string ServiceId = "BeforeConnectedMode";

        private const string CONNECT_ACTION = "ConnectToDevice";

        private const string CREATE_ONLINE_ACTION = "CreateProjectOnlineAction";

        /// <summary>
        /// This path is looked up on the system device parameter model. The attribute is cleared to
        /// false in recovery mode.
        /// </summary>
        private const string AllowModification = "MDL#Environment|CFG#ApplicativeStates|ATB#AllowModification";

        private string connectMode = string.Empty;

        private ProtectionManager drarovoProtectionManager;

        /// <summary>
        /// It is filled by ReadConfigurationInfo, and its Psst value selects the locked or
        /// unprotected path.
        /// </summary>
        private ProtectionOptions transferRights;

        /// <summary>
        /// This is null when the owner is not an IDeviceBrick, so each use checks for it.
        /// </summary>
        private readonly IDeviceBrick currentDevice;

        private readonly IProtocolsManagerPort protocolsManager;

        private IAttribute _allowModification;

        /// <summary>
        /// This comes from the parent's DeviceRecoveryMode attribute. When true, it skips
        /// protection handling and the follow-up services, and it clears AllowModification.
        /// </summary>
        private bool _isDtrModeEnabled;

        private IAttribute _fwVersionAttribute;

        /// <summary>
        /// This is the top of currentDevice's parent chain, or null when there is no device.
        /// </summary>
        private readonly IDeviceBrick systemDeviceBrick;

        /// <summary>
        /// This is compared against the three firmware strings that switch the second counter value
        /// to 1.
        /// </summary>
        private string _driveFirmware = "";

        #endregion 
    }
}
