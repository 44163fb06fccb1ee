/*
 * Decides whether the drive reached over the active protocol can be used with the project's device
 * topology, and returns one CheckTopologyResponse with supported, match and dynamic-update flags.
 * DoExecute skips all checks in recovery mode; otherwise it connects, reads the drive
 * compatibility array and, when sub-devices exist, compares it with the device array. That
 * comparison either tests VGP support or writes downgrade and compatibility-mode attributes, then
 * checks selected array indexes. Mismatches lead to user dialogs through UpdateDynamicModule or to
 * inconsistency panels filled by GetInCompatibilityData. DoExecute must assign syncAttribute
 * before UpdateDynamicModule reads it, and must build the mismatch lists before DoExecute reads
 * them.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Globalization;
using ArchitectureLayer.Services;
using DD.FM;
using DD.FM.Architecture;
using DD.SysDev.Architecture;
using DD.SysDev.System;
using DriveTransportServices.DriveTransportTypes;
using GUILibraryInterfaces.DialogBox;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;

#endregion

namespace ValteLix.Identification
{
    [ArchitectureLayer.Architecture.Attributes.DefaultService(true)]
    internal class CheckPhysicalTopology : SynchronousService
    {
        #region Fields

        /// <summary>
        /// Identity handed to the base SynchronousService constructor.
        /// </summary>
        private const string ServiceId = "CheckPhysicalTopology";

        /// <summary>
        /// Read by TestListOfVgpSupported, which treats the attribute's object value as a list of
        /// numeric strings and keeps the largest.
        /// </summary>
        private const string SUPPORTED_VGP =
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_VGP|PPT#SupportedValues";

        /// <summary>
        /// Read in TestCompatibilityData for the dPAC and multi-link checks, and overwritten in
        /// DoExecute with the project firmware version after an unresolved mismatch.
        /// </summary>
        private const string DRIVE_FIRMWARE =
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_DriveFirmware";

        /// <summary>
        /// Same attribute as DRIVE_FIRMWARE but under the Current configurations rather than Temp;
        /// DoExecute writes both together.
        /// </summary>
        private const string DRIVE_FIRMWARE_DISPLAY =
            "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version";

        private const string DRIVE_FAMILY =
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Family";

        /// <summary>
        /// Saved MLFA1 value, shown next to the drive value in the ModifyTopologyMismatch dialog.
        /// </summary>
        private const string MLFA1 =
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_MLFA1";

        /// <summary>
        /// Saved EFW1 value; TestCompatibilityData compares it with EFW1_VALUE_OF_DEPAC and with
        /// the value read from the drive.
        /// </summary>
        private const string EFW1 =
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_EFW1";

        /// <summary>
        /// Saved O1CT value; CheckAdvanceOptionModuleTopology compares it with the drive's O1CT.
        /// </summary>
        private const string O1CT =
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_O1CT";

        /// <summary>
        /// Element id used with the kernel ElementsProvider to get the extra-data
        /// ParametersManagerBrick that holds the state attributes below.
        /// </summary>
        private const string EXTRADATAPM =
            "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        /// <summary>
        /// When true, the sub-device loop uses the VGP test instead of
        /// UpdateDeviceCompatibilityData, and UpdateDynamicModule never reports dynamic topology as
        /// supported.
        /// </summary>
        private const string ForwardCompatibility =
            "MDL#Environment|CFG#DeviceStates|PRM#ForwardCompatibility|ATB#value";

        /// <summary>
        /// Boolean downgraded flag, reset to false and then set to true by the compatibility rules.
        /// </summary>
        private const string DOWNGRADEDCOMPATH =
            "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedCom|ATB#value";

        /// <summary>
        /// Downgraded mode string; takes NONE, DRIVE_LESS, DOWNLOAD_ONLY or DRIVE_SUP.
        /// </summary>
        private const string DOWNGRADEDMODEPATH =
            "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedMode|ATB#value";

        /// <summary>
        /// Compatibility mode string; takes NUTRAL, DRIVE_LESS, DEVICE_INCONSISTENT,
        /// DRIVE_INCONSISTENT or DRIVE_SUP.
        /// </summary>
        private const string COMPATIBILITYMODEPATH =
            "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#CompatibilityMode|ATB#value";

        /// <summary>
        /// Only checked for presence before DoExecute allows the topology update dialog.
        /// </summary>
        private const string CurrentOperation =
            "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#CurrentOperation|ATB#value";

        /// <summary>
        /// Synchronized state; a value of "YES" makes UpdateDynamicModule fail after the user
        /// confirms.
        /// </summary>
        private const string SynchronizedAttributeParametersManagerPath =
            "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";

        /// <summary>
        /// Set to 0 when the user declines a topology change, and to 1 by TestDeviceVgp when the
        /// device index 7 exceeds the drive's.
        /// </summary>
        private const string FIRMWARE_COMPATIBILTY =
            "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#FirmwareCompatibility|ATB#value";

        private const string _DRIVE_LESS_MODE = "DRIVE_LESS";

        private const string _DOWNLOAD_ONLY_MODE = "DOWNLOAD_ONLY";

        private const string _DRIVE_SUP_MODE = "DRIVE_SUP";

        private const string _NONE_MODE = "NONE";

        private const string _NUTRAL_CMPT_MODE = "NUTRAL";

        /// <summary>
        /// Holds the same text as _DRIVE_SUP_MODE, so both attributes read "DRIVE_SUP" in that
        /// case.
        /// </summary>
        private const string _DRIVE_SUPR_CMPT_MODE = "DRIVE_SUP";

        /// <summary>
        /// Holds the same text as _DRIVE_LESS_MODE.
        /// </summary>
        private const string _DRIVE_LESS_CMPT_MODE = "DRIVE_LESS";

        private const string _DRIVE_INCONST_CMPT_MODE = "DRIVE_INCONSISTENT";

        private const string _DEVICE_INCONST_CMPT_MODE = "DEVICE_INCONSISTENT";

        /// <summary>
        /// Read in TestCompatibilityData through parameterManagerPort; while false, any compared
        /// difference ends the check with a topology mismatch message.
        /// </summary>
        private const string APM_REGISTRATION_STARTED = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ApmRegistrationStarted";

        /// <summary>
        /// Compared as a string with the EFW1 attribute, never parsed.
        /// </summary>
        private const string EFW1_VALUE_OF_DEPAC = "9";
        /// <summary>
        /// Assigned by DoExecute just before it calls UpdateDynamicModule; it stays null if that
        /// branch is never reached, and UpdateDynamicModule then skips the synchronization check.
        /// </summary>
        protected IAttribute syncAttribute;
        /// <summary>
        /// The owning brick; _systemDevice is the same object seen as a SystemDeviceBrick.
        /// </summary>
        private readonly IDeviceBrick _deviceBrick;
        /// <summary>
        /// Source of the drive and device compatibility arrays, the topology infos and the drive
        /// MLFA, EFW1 and O1CT values.
        /// </summary>
        private IdentificationTools identificationTools;
        /// <summary>
        /// Null when the owner is not a SystemDeviceBrick; code that needs it checks for null or
        /// goes through the null-conditional operator.
        /// </summary>
        private readonly SystemDeviceBrick _systemDevice;
        /// <summary>
        /// Rows of {code, description, value} for the project side, rebuilt by
        /// GetInCompatibilityData and passed to the InconsistentTopology panel.
        /// </summary>
        private List<string[]> projectMismatchData;
        /// <summary>
        /// Drive-side rows in the same order and shape as projectMismatchData.
        /// </summary>
        private List<string[]> driveMismatchData;
        private List<string> UncompatibleFirmwares = new List<string>() { "V1.1IEXX", "V1.2IEXX", "V1.3IEXX", "V1.4IEXX" };
        private List<string> UncompatibleVGPs = new List<string>() { "0", "1", "2", "3" };

        private ushort uDTMRatedVoltage;
        private ushort uDeviceRatedVoltage;

        /// <summary>
        /// Reused buffer; PrepeareMessage clears it and refills it with a heading and a message on
        /// each call.
        /// </summary>
        private IList<string> messages = new List<string>();
        private DialogBoxUtility.DialogBoxStyle dialogBoxButtonStyle;
        /// <summary>
        /// The drive O1CT must equal this value for TestCompatibilityData to run its option-module
        /// checks.
        /// </summary>
        private readonly uint AdvancedBoardO1CTValue = 135;
        #endregion

        #region ctor

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="serviceOwner">The device brick owning the service.</param>
        public CheckPhysicalTopology(IDeviceBrick serviceOwner) : base(ServiceId, serviceOwner)
        {
            // The as cast yields null instead of throwing when the owner is a different brick
            // type.
            _systemDevice = serviceOwner as SystemDeviceBrick;
            _deviceBrick = serviceOwner;
            // Built over the same brick, so its reads use this service's owner.
            identificationTools = new IdentificationTools(_deviceBrick);
        }

        #endregion

        /// <summary>
        /// Maps a compatibility array index to its code and description; PrepareCompatibilityData
        /// records rows only for these four indexes, for example index 14 becomes {"PWT", "Power
        /// Type of Product", value}.
        /// </summary>
        private Dictionary<ushort, List<string>> referenceInfo = new Dictionary<ushort, List<string>>()
        {
            {14, new List<string>() { "PWT", "Power Type of Product"}},
            {13, new List<string>() { "PWVU", "Specific Reference Check"}},
            {22, new List<string>() { "OCCT", "Option Cabinet IO Card Type"}},
            {9, new List<string>() { "C1CT", "Card 1 Card Type"}}
        };

        /// <summary>
        /// Tests the consistency between the drive and the device topology.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the topology can be recovered, <c>false</c> otherwise.
        /// </returns>
        protected override object[] DoExecute(params object[] arguments)
        {
            // Starts true, so when no protocol is active the whole check is skipped and the
            // response reports supported with match false.
            bool isTopologyRecovered = true;
            // Set true only on the sub-device path, where the assignment after
            // TestCompatibilityData overwrites it with the same value as isTopologyMatching.
            bool isTopologyNotMatching = false;
            bool isInCompatibilityDetected = false;
            bool showCompatiblilityUserChoice = false; 
            // Placeholder arrays; the Get*CompatData helpers replace them by ref with whatever
            // identificationTools returns.
            ushort[] driveCompatData = new ushort[23];
            ushort[] deviceCompatData = new ushort[23];
            // Becomes false only when the forward-compatible VGP test fails, and then it keeps the
            // mismatch handling block from running.
            bool vgpSupportedResult = true;
            // at the first flag indicating dynamic topology module update is required
            bool isUpdateDynamicModuleRequired = false;
            bool isTopologyMatching = false;
            CheckTopologyResponse checkTopologyResponse = new CheckTopologyResponse();

            bool recoverymode = false;
            // if Recovery mode flag is set, it bypasses topology check
            if (((DD.SysDev.Architecture.DeviceBrick)this._systemDevice)?.ExtraDataParametersManager != null)
            {
                // Recovery mode is read only when _systemDevice and its extra-data manager exist;
                // otherwise it stays false.
                recoverymode = ((DD.SysDev.Architecture.DeviceBrick)this._systemDevice).ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#ApplicativeStates|ATB#DeviceRecoveryMode").AsBoolean();
            }
            // Recovery mode returns supported true, match false and no dynamic update without
            // connecting to the drive.
            if (recoverymode)
            {
                checkTopologyResponse.TopologySupported = isTopologyRecovered;
                checkTopologyResponse.TopologyMatch = isTopologyMatching;
                checkTopologyResponse.DynamicTopologyUpdateRequired = isUpdateDynamicModuleRequired;
                return new object[] { checkTopologyResponse };
            }
            #region Upgrade Topology using Physical Topology
            // Without a protocols manager or an active protocol the drive is not contacted and the
            // initial flags are returned.
            if (_deviceBrick.ProtocolsManager != null && _deviceBrick.ProtocolsManager.GetActiveProtocol() != null)
            {
                // A null result from Connect is treated as a failed connection and handled in the
                // else branch below.
                if (_deviceBrick.ProtocolsManager.Connect() != null)
                {
                    // The finally block disconnects on every exit from here, including the early
                    // returns.
                    try
                    {
                        #region Drive Start
                        // drive start phase

                        // get the drive compatibility datas
                        isTopologyRecovered = GetDriveCompatData(ref driveCompatData);

                        // No Data received from the drive, failure 
                        if (driveCompatData == null)
                        {
                            // Only a null array reaches this branch; a non-null array shorter than
                            // 22 entries continues with isTopologyRecovered already false.
                            this.kernel.ServicesManager.NotifyError(ErrorLevel.Error, "Cannot read Device Compatibility data ");
                            checkTopologyResponse.TopologySupported = false;
                            checkTopologyResponse.TopologyMatch = false;
                            checkTopologyResponse.DynamicTopologyUpdateRequired = false;
                            return new object[] { checkTopologyResponse };
                        }
                        #endregion

                        #region Multi drive handling
                        // With sub-devices the full device-versus-drive comparison runs; without
                        // them only the drive VGP is tested.
                        if (_deviceBrick.SubDevices.Count != 0)
                        {
                            isTopologyNotMatching = true; // Multiple Drive support 
                                                          //Device start
                            foreach (IDeviceBrick deviceBrick in _deviceBrick.SubDevices.Values)
                            {
                                DD.SysDev.Architecture.DeviceBrick DeviceBrick = (DD.SysDev.Architecture.DeviceBrick)deviceBrick;
                                // The loop variable is not passed on, so each pass overwrites
                                // deviceCompatData through identificationTools and only the last
                                // read reaches TestCompatibilityData; once recovery is false, the
                                // short-circuit skips further reads.
                                isTopologyRecovered = isTopologyRecovered && GetDeviceCompatData(ref deviceCompatData);
                                // The extra-data manager lookup is dereferenced directly, so it
                                // must exist on this path.
                                IAttribute runningParameter = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATAPM).GetElement(ForwardCompatibility) as IAttribute;
                                if (runningParameter != null && runningParameter.AsBoolean() == true)
                                {
                                    // Forward compatibility on: only the drive's VGP range is
                                    // tested and no downgrade attributes are reset.
                                    vgpSupportedResult = TestListOfVgpSupported(driveCompatData);
                                    isTopologyRecovered &= vgpSupportedResult;
                                }
                                else
                                {
                                    // Forward compatibility off: the downgrade and
                                    // compatibility-mode attributes are recomputed from index 7
                                    // and index 8 of both arrays.
                                    isTopologyRecovered = isTopologyRecovered && UpdateDeviceCompatibilityData(deviceCompatData, driveCompatData);
                                }
                            }
                            #region Version Compatibility
                            // Compatibility TESTS
                            isTopologyRecovered = isTopologyRecovered && TestCompatibilityData(deviceCompatData, driveCompatData, ref isInCompatibilityDetected, ref showCompatiblilityUserChoice);
                            // TestCompatibilityData runs only if every read and rule above
                            // succeeded; a false result here returns all three flags false without
                            // trying recovery.
                            if (!isTopologyRecovered)
                            {
                                checkTopologyResponse.TopologySupported = false;
                                checkTopologyResponse.TopologyMatch = false;
                                checkTopologyResponse.DynamicTopologyUpdateRequired = false;
                                return new object[] { checkTopologyResponse };
                            }

                            // setting current topology as true, Updating the UI 
                            isTopologyMatching  = isTopologyNotMatching = !showCompatiblilityUserChoice && !isInCompatibilityDetected;
                            // Match is true only when TestCompatibilityData flagged no difference;
                            // for example, a difference at index 11 sets the user-choice flag, so
                            // match and recovered become false and the mismatch handling below
                            // runs.
                            isTopologyRecovered = isTopologyNotMatching;
                            #endregion

                        }

                        else
                        {
                            // On this path vgpSupportedResult stays true, so a failed VGP test
                            // still enters the mismatch handling below.
                            isTopologyRecovered = isTopologyRecovered && TestListOfVgpSupported(driveCompatData);
                        }
                        #endregion
                        #region Project Comparison
                        // Compatibility TESTS
                        #region Handling In-Compatibilites
                        if (!isTopologyRecovered & vgpSupportedResult)
                        {
                            // Both operands of the preceding condition are evaluated
                            // (non-short-circuit &), and the block runs only for an unrecovered
                            // topology that did not fail the forward-compatible VGP test.
                            bool operationSucceeded = false;
                            ParametersManagerBrick extraDataParametersManager = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATAPM);
                            IAttribute currentOperationAtrr = extraDataParametersManager.GetElement(CurrentOperation) as IAttribute;
                            // Stored in the field so UpdateDynamicModule can refuse the change
                            // while the state reads "YES".
                            syncAttribute = extraDataParametersManager.GetElement(SynchronizedAttributeParametersManagerPath) as IAttribute;
                            // The dialog path needs the current-operation attribute, an
                            // initialized topology on a SystemDeviceBrick, and no power-type, OCCT
                            // or C1CT mismatch; with isTopologyNotMatching false the user-choice
                            // flag from TestCompatibilityData decides whether dialogs are shown.
                            if (currentOperationAtrr != null && _systemDevice != null && _systemDevice.IsTopologyInitialized && !isInCompatibilityDetected)
                            {
                                // to ask question in message box to change the topology 
                                operationSucceeded = !isTopologyNotMatching ? UpdateDynamicModule(showCompatiblilityUserChoice, driveCompatData, ref isUpdateDynamicModuleRequired) :
                                                                               UpdateDynamicModule(false, driveCompatData, ref isUpdateDynamicModuleRequired);
                            }
                            // A successful update jumps straight to the response, so the firmware
                            // attributes below are not overwritten.
                            if (!isInCompatibilityDetected && operationSucceeded)
                            {
                                isTopologyRecovered = true;
                                goto SUCCESS;
                            }

                            // Set when TestCompatibilityData stopped on index 14, 22 or 9.
                            if (isInCompatibilityDetected)
                            {
                                GetInCompatibilityData(deviceCompatData, driveCompatData);

                                // Index 9 is the C1CT entry in referenceInfo.
                                ushort itemIndex = 9;
                                // Count is 1 only when exactly one mismatch row was built, which
                                // also counts the rated-voltage row; in that case, with a C1CT
                                // difference and a drive C1CT of 26945, a Yes/No question replaces
                                // the inconsistency panel.
                                if ((this.projectMismatchData.Count == 1) && (deviceCompatData[itemIndex] != driveCompatData[itemIndex]) && (driveCompatData[itemIndex] == 26945))
                                {
                                    // Setting the resource culture makes the dialog title and
                                    // message load in the UI language.
                                    System.Globalization.CultureInfo culture = this.kernel.ServicesManager.GetUICulture();
                                    if (culture != null)
                                    {
                                        ValteLix.Properties.Resources.Culture = culture;
                                    }

                                    // Answering No writes the drive's C1CT value into the model
                                    // and treats the topology as recovered; Yes leaves it
                                    // unrecovered.
                                    if (((DD.SysDev.Architecture.DeviceBrick)this._deviceBrick).functionManager.DisplayMessageDialogBox(new MsgConf(MsgIco.Warning, MsgStyle.YesNo, MsgBt.Yes, ValteLix.Properties.Resources.COMMAND_DISCONNECT_SAFETY_DIALOGBOX_TITLE), new List<string> { ValteLix.Properties.Resources.Message_C1CTMismatch }) == MsgBt.No)
                                    {
                                        // Updating C1CT Value in Attributes
                                        identificationTools.UpdateValueInModel("C1CT", 26945);
                                        isTopologyRecovered = true;
                                    }
                                }
                                else
                                {
                                    // The panel lists the project and drive rows side by side; its
                                    // result is not used, so the topology stays unrecovered.
                                    var result = ((DD.SysDev.Architecture.DeviceBrick)this._deviceBrick).functionManager.DisplayComplexDialogBox(panelId: "InconsistentTopology", userData: new object[] { projectMismatchData, driveMismatchData });
                                }

                            }

                            // Copies the project topology firmware version into both firmware
                            // attributes; this runs for every outcome of the mismatch block that
                            // did not jump to SUCCESS.
                            if (identificationTools != null)
                            {
                                TopologyInfo topologyInfo = identificationTools.GetProjectTopologyInfo();
                                IAttribute driveFirmware = _deviceBrick.ParametersManager.GetAttribute(DRIVE_FIRMWARE);
                                IAttribute driveFirmwareDisplay = _deviceBrick.ParametersManager.GetAttribute(DRIVE_FIRMWARE_DISPLAY);
                                if (driveFirmware != null)
                                {
                                    driveFirmware.ChangeFrom(this, topologyInfo.FirmwareVersion, true);
                                }
                                if (driveFirmwareDisplay != null)
                                {
                                    driveFirmwareDisplay.ChangeFrom(this, topologyInfo.FirmwareVersion, true);
                                }
                            }



                        }
                        #endregion

                        #endregion
                    }
                    finally
                    {
                        // Runs after both normal completion and the early returns inside the try.
                        _deviceBrick.ProtocolsManager.Disconnect();
                    }
                }
                else
                {
                    // Connection failure reports unsupported and notifies the user with the
                    // default connection message.
                    isTopologyRecovered = false;
                    this.kernel.ServicesManager.NotifyError(ErrorLevel.Error, ValteLix.Properties.Resources.DEFAULT_CONNEXION);
                }
            }
            #endregion

            // Reached by the goto after a successful dynamic update and by normal fall-through.
            SUCCESS: // clearly defining success path to avoid confusion
            checkTopologyResponse.TopologySupported = isTopologyRecovered;
            checkTopologyResponse.TopologyMatch = isTopologyMatching;
            checkTopologyResponse.DynamicTopologyUpdateRequired = isUpdateDynamicModuleRequired;
            return new object[] { checkTopologyResponse };
        }

        /// <summary>
        /// Returns whether the topology change may go ahead and reports, through the ref flag,
        /// whether a dynamic topology update is needed. With showUserChoice false it only fills the
        /// slot fields and returns true without touching the ref flag. Otherwise a details dialog
        /// and then a safety dialog must both be confirmed; any refusal resets firmware
        /// compatibility to 0 and fails. A "YES" synchronized state fails the change even after
        /// confirmation.
        /// </summary>
        protected virtual bool UpdateDynamicModule(bool showUserChoice, ushort[] driveCompatData, ref bool isDynamicTopologySupported)
        {
            bool operationSucceeded = true;
            // Mismatch found in the compatibility data between drive and the topology
            // updating the dynamic module according selected status by the user
            TopologyInfo driveTopologyInfo = identificationTools.GetDriveTopologyInfo();
            TopologyInfo projectTopologyInfo = identificationTools.GetProjectTopologyInfo();
            // Looked up before any dialog; a null manager here throws, and a missing attribute
            // counts as forward compatibility off.
            IAttribute forwardCompatibleFlag = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATAPM).GetElement(ForwardCompatibility) as IAttribute;

            // Slots A and B come from indexes 15 and 17 as decimal text; for example, a value of 3
            // becomes "3".
            driveTopologyInfo.SlotA = driveCompatData[15].ToString();
            driveTopologyInfo.SlotB = driveCompatData[17].ToString();
            if (showUserChoice)
            {
                #region UI periphery updation
                // Drive MLFA and EFW1 values are formatted invariantly so they compare and display
                // the same in any culture.
                string dummyMLFAValueDrive = identificationTools.GetMLFAValueFromDrive().ToString(CultureInfo.InvariantCulture);
                //Get MLFA1 Value Saved 
                string savedMLFAValue = string.Empty;
                // Firmware compatibility value sets to 'Yes' automatically when there is major diff.
                IAttribute driveFirmwareCompatibilityAttribute = null;
                // Captured up front so every No answer below can reset firmware compatibility to
                // 0.
                IAttribute driveFirmwareCompatibilityAttributeParameterManager = _deviceBrick.ExtraDataParametersManager.GetAttribute(FIRMWARE_COMPATIBILTY);
                if (driveFirmwareCompatibilityAttributeParameterManager != null)
                {
                    driveFirmwareCompatibilityAttribute = driveFirmwareCompatibilityAttributeParameterManager;
                }
                IAttribute savedMLFAAttribute = _deviceBrick.ParametersManager.GetAttribute(MLFA1);
                string dummyEFW1ValueDrive = identificationTools.GetEFW1ValueFromDrive().ToString(CultureInfo.InvariantCulture);
                string savedEFW1Value = string.Empty;
                IAttribute savedEFW1Attribute = _deviceBrick.ParametersManager.GetAttribute(EFW1);
                // A missing saved attribute is shown as an empty string.
                if (savedMLFAAttribute != null)
                    savedMLFAValue = savedMLFAAttribute.AsString();
                if (savedEFW1Attribute != null)
                    savedEFW1Value = savedEFW1Attribute.AsString();

                #endregion
                // The dialog shows project and drive topology plus drive and saved MLFA1 and EFW1
                // values.
                var dialogBoxResult = ((DD.SysDev.Architecture.DeviceBrick)_deviceBrick).functionManager.DisplayComplexDialogBox(
                panelId: "ModifyTopologyMismatch",
                userData: new object[] { projectTopologyInfo, driveTopologyInfo, dummyMLFAValueDrive, savedMLFAValue, dummyEFW1ValueDrive, savedEFW1Value });
                // Confirmed only when the result has at least two elements and the first is the
                // int 1; a one-element {1} counts as No.
                bool isChangeTopologyConfirmed = dialogBoxResult != null && dialogBoxResult.Length > 1 && dialogBoxResult[0] is int && ((int)dialogBoxResult[0] == 1); //Yes button

                if (isChangeTopologyConfirmed)
                {
                    // Version mismatches are found in the topology info
                    // Confirmation Dialog box to modify Drive Topology 

                    object[] result = ((DD.SysDev.Architecture.DeviceBrick)_deviceBrick).functionManager.DisplayComplexDialogBoxNoBorder(
                    panelId: "ModifyTopologySafetyDialogBox",
                    userData: new object[] { false, MsgStyle.Custom });
                    // A null result from the safety dialog, or a first element of "0", is treated
                    // as No.
                    string selectedOption = result?[0].ToString();

                    if (result != null && selectedOption != "0")  // YES Here
                    {
                        // Checking major Versions 
                        if (driveTopologyInfo.FirmwareVersion == projectTopologyInfo.FirmwareVersion
                            && !projectTopologyInfo.IsExactMatch(driveTopologyInfo)) // Exact match is  VGP_ID and VGP_Subset_ID
                        {
                            // Same firmware version but IsExactMatch false: no dynamic update; a
                            // different version, or an exact match, needs one unless forward
                            // compatibility is on.
                            isDynamicTopologySupported = false;
                        }
                        else
                        {
                            isDynamicTopologySupported = true;
                            // Forward compatible mode is ON
                            if (forwardCompatibleFlag != null && forwardCompatibleFlag.AsBoolean() == true)
                            {
                                isDynamicTopologySupported = false;
                            }
                        }
                    }
                    else // NO
                    {
                        // Firmware compatibility value changes automatically to 'No' when user selects 'No'.
                        if (driveFirmwareCompatibilityAttribute != null)
                        {
                            // Declining at the safety dialog resets firmware compatibility to 0
                            // and clears the dynamic-update flag.
                            driveFirmwareCompatibilityAttribute.ChangeFrom(this, 0, true);
                        }
                        operationSucceeded = false;
                        isDynamicTopologySupported = false;
                    }
                    // to update modules
                    if (syncAttribute != null)
                    {
                        // Checked after either answer to the safety dialog; "YES" overrides a
                        // confirmed change to a failure and posts an error.
                        if (syncAttribute.AsString() == "YES")
                        {
                            operationSucceeded = false;
                            this.kernel.ServicesManager.NotifyError(ErrorLevel.Error, ValteLix.Properties.Resources.Error_UpdateTopology);
                        }
                    }
                }
                else // NO
                {
                    // Declining the first dialog resets firmware compatibility and fails, but
                    // leaves the caller's dynamic-update flag unchanged.
                    if (driveFirmwareCompatibilityAttribute != null)
                    {
                        driveFirmwareCompatibilityAttribute.ChangeFrom(this, 0, true);
                    }
                    operationSucceeded = false;
                }
            }
            return operationSucceeded;
        }

        /// <summary>
        /// Takes the largest value in the supported VGP list as the device VGP, then compares it
        /// with the drive's index 7 and index 8 values. For example, with device VGP 5: drive index
        /// 7 at 5 passes; drive index 7 at 6 with index 8 at 4 passes in DRIVE_SUP downgraded mode;
        /// drive index 8 at 6 shows UpwardCompError and passes only if the user clicks OK and
        /// ResetFCS succeeds.
        /// </summary>
        private bool TestListOfVgpSupported(ushort[] driveCompatData)
        {
            bool vgpSupported = false;
            ushort deviceVGP = 0;
            // finding the max value of the supported vgp by DTM
            if (_deviceBrick != null)
            {
                IAttribute supportedVgpListAttribute = _deviceBrick.ParametersManager.GetAttribute(SUPPORTED_VGP);
                if (supportedVgpListAttribute != null)
                {
                    List<string> vgpValuesList = supportedVgpListAttribute.AsObject() as List<string>;
                    foreach (string vgpValue in vgpValuesList)
                    {
                        ushort vgpValueInShort;
                        // Entries that do not parse leave 0, so they never raise the maximum; with
                        // {"3", "5", "x"} the result is 5.
                        ushort.TryParse(vgpValue, out vgpValueInShort);
                        if (vgpValueInShort > deviceVGP)
                        {
                            deviceVGP = vgpValueInShort;
                        }
                    }
                }
            }
            //comparision performed with driveCompatData[7] to equal DTM and Drive to avoid major version mixups
            if (deviceVGP >= driveCompatData[7])
            {
                // If the owner or the list attribute is missing, the device VGP stays 0 and only a
                // drive index 7 of 0 passes here.
                vgpSupported = true;
            }
            else
            {
                ParametersManagerBrick extraDataParametersManager = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATAPM);
                // Below index 7 but at or above index 8 the drive is accepted as downgraded with
                // mode DRIVE_SUP.
                if (deviceVGP >= driveCompatData[8])
                {
                    vgpSupported = true;
                    // Setting downgraded as true and downgraded mode as DRIVE_SUP
                    if (extraDataParametersManager != null)
                    {
                        (extraDataParametersManager.GetElement(DOWNGRADEDCOMPATH) as IAttribute)?.ChangeFrom(this, true);
                        (extraDataParametersManager.GetElement(DOWNGRADEDMODEPATH) as IAttribute)?.ChangeFromString(this, _DRIVE_SUP_MODE);
                    }
                }
                else
                {
                    // Shown only when the device VGP is below both drive indexes; the first two
                    // strings are passed to the panel as given.
                    object[] buttonIndex = ((DD.SysDev.Architecture.DeviceBrick)_deviceBrick)?.functionManager?.DisplayComplexDialogBoxNoBorder(panelId: "UpwardCompError", userData: new object[] { "ssss", "zzz", ValteLix.Properties.Resources.Warning_New, CommonDtmShared.PanelBuilder.ButtonType.OK });
                    // Any button other than OK, or no result, leaves the VGP unsupported.
                    if (buttonIndex != null && (GUILibraryInterfaces.DialogBox.DialogBoxResult)buttonIndex[0] == GUILibraryInterfaces.DialogBox.DialogBoxResult.OK)
                    {
                        // Only a successful factory reset makes the VGP supported and sets the
                        // same DRIVE_SUP downgraded state as above.
                        vgpSupported = ResetFCS();
                        if (vgpSupported && extraDataParametersManager != null)
                        {
                            // Setting downgraded as true and downgraded mode as DRIVE_SUP
                            (extraDataParametersManager.GetElement(DOWNGRADEDCOMPATH) as IAttribute)?.ChangeFrom(this, true);
                            (extraDataParametersManager.GetElement(DOWNGRADEDMODEPATH) as IAttribute)?.ChangeFromString(this, _DRIVE_SUP_MODE);
                        }
                    }
                }
            }

            return vgpSupported;
        }

        /// <summary>
        /// Resets the downgraded flag to false, the mode to NONE and the compatibility mode to
        /// NUTRAL, then derives new values from index 7 and index 8 of both arrays. It returns
        /// false only for a device or drive inconsistency outside PS3FDT, after showing a message.
        /// Missing attributes are skipped, so the method still decides its result without them.
        /// </summary>
        private bool UpdateDeviceCompatibilityData(ushort[] deviceCompatData, ushort[] driveCompatData)
        {
            IAttribute downgradedComAttr = null;
            IAttribute downgradedModeAttr = null;
            IAttribute comptModeAttr = null;
            bool isTopologyRecovered = true;

            ParametersManagerBrick extraDataParametersManager = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATAPM);

            #region Compat Attributes Intitialization
            // The reset runs on every call, so values from an earlier check never carry over.
            IAttribute downgradedComAttribute = extraDataParametersManager.GetElement(DOWNGRADEDCOMPATH) as IAttribute;
            if (downgradedComAttribute != null)
            {
                downgradedComAttr = downgradedComAttribute;
                downgradedComAttr.ChangeFrom(this, false);
            }

            IAttribute downgradedModeAttribute = extraDataParametersManager.GetElement(DOWNGRADEDMODEPATH) as IAttribute;
            if (downgradedModeAttribute != null)
            {
                downgradedModeAttr = downgradedModeAttribute;
                downgradedModeAttr.ChangeFromString(this, _NONE_MODE);
            }

            IAttribute comptModeAttribute = extraDataParametersManager.GetElement(COMPATIBILITYMODEPATH) as IAttribute;
            if (comptModeAttribute != null)
            {
                comptModeAttr = comptModeAttribute;
                comptModeAttr.ChangeFromString(this, _NUTRAL_CMPT_MODE);
            }
            #endregion
            #region Setting the Downgradation
            // Example: device index 7 at 5 with drive index 7 at 4 gives DRIVE_LESS in both mode
            // attributes.
            if (deviceCompatData[7] > driveCompatData[7]) // DTM is DuwanwardCompatible
            {
                if (downgradedComAttr != null) { downgradedComAttr.ChangeFrom(this, true, true); }
                if (downgradedModeAttr != null) { downgradedModeAttr.ChangeFromString(this, _DRIVE_LESS_MODE, true); }
                if (comptModeAttr != null) { comptModeAttr.ChangeFromString(this, _DRIVE_LESS_MODE, true); }
                // Continuing the example, device index 8 at 5 also exceeds the drive's 4, so the
                // compatibility mode becomes DEVICE_INCONSISTENT.
                if (deviceCompatData[8] > driveCompatData[7])
                {
                    if (comptModeAttr != null) { comptModeAttr.ChangeFromString(this, _DEVICE_INCONST_CMPT_MODE, true); }
                    // PS3FDT keeps the inconsistent mode but still counts as recovered, so no
                    // message is shown there.
                    if (_systemDevice != null && !_systemDevice.IsPS3FDT())
                    {
                        isTopologyRecovered = false;
                        // Message for incompatibility
                        PrepeareMessage(ValteLix.Properties.Resources.FWC_STMT_TITLE, ValteLix.Properties.Resources.DEVICE_INCONSISTENCY);  // Incompatible TS VFW or newer !
                        return isTopologyRecovered;
                    }
                }

            }
            else
              if (deviceCompatData[7] < driveCompatData[8]) // DTM is UpwardCompatible
            {
                // Device index 7 below the drive's index 8 gives downgraded mode DOWNLOAD_ONLY.
                if (downgradedComAttr != null) { downgradedComAttr.ChangeFrom(this, true, true); }
                if (downgradedModeAttr != null) { downgradedModeAttr.ChangeFromString(this, _DOWNLOAD_ONLY_MODE, true); }
                // When the drive's index 7 is also above the device's, the compatibility mode
                // becomes DRIVE_INCONSISTENT and, outside PS3FDT, the check fails.
                if (driveCompatData[7] > deviceCompatData[7])
                {
                    if (comptModeAttr != null) { comptModeAttr.ChangeFromString(this, _DRIVE_INCONST_CMPT_MODE, true); }
                    if (_systemDevice != null && !_systemDevice.IsPS3FDT())
                    {
                        isTopologyRecovered = false;
                        // Message for incompatibility
                        PrepeareMessage(ValteLix.Properties.Resources.FWC_STMT_TITLE, ValteLix.Properties.Resources.DRIVE_INCONSISTENCY);  // Incompatible TS VFW or newer !
                        return isTopologyRecovered;
                    }
                }
            }
            // both are equal or none of the major version falls between drive and device minmajor and maxmajor
            else
            {
                // Example: device index 7 at 5 with drive indexes 7 and 8 at 7 and 4 gives
                // DRIVE_SUP; equal index 7 values leave NONE and NUTRAL.
                if (deviceCompatData[7] < driveCompatData[7] && deviceCompatData[7] >= driveCompatData[8])
                {
                    if (downgradedComAttr != null) { downgradedComAttr.ChangeFrom(this, true, true); }
                    if (downgradedModeAttr != null) { downgradedModeAttr.ChangeFromString(this, _DRIVE_SUP_MODE, true); }
                    if (comptModeAttr != null) { comptModeAttr.ChangeFromString(this, _DRIVE_SUPR_CMPT_MODE, true); }
                }

            }
            #endregion
            return isTopologyRecovered;

        }

        /// <summary>
        /// Shows the heading and message in the bordered CompatHyperlinkConfirmationId panel with
        /// the OK style; the button result is not used.
        /// </summary>
        private void PrepeareMessage(string heading, string message)
        {
            messages?.Clear();
            messages?.Add(heading);
            messages?.Add(message);
            dialogBoxButtonStyle = DialogBoxUtility.DialogBoxStyle.OK;
            // The list and the style arrive in the panel's user data as two separate elements.
            DisplayModalDialogBox("CompatHyperlinkConfirmationId", true, messages, dialogBoxButtonStyle);
        }

        /// <summary>
        /// Shows the panel through the first FunctionsManagerBrick the kernel returns, with or
        /// without a border, and returns the first result element as an int. It returns 0 when no
        /// brick exists or the dialog returns null.
        /// </summary>
        private int DisplayModalDialogBox(string panelId, bool showBorder, params object[] userData)
        {
            int result = 0;
            IList<FunctionsManagerBrick> functionManagerBricks = this.kernel.ElementsProvider.GetElements<FunctionsManagerBrick>();
            if (functionManagerBricks != null && functionManagerBricks.Count > 0)
            {
                var functionManagerObject = functionManagerBricks[0];
                var dialogResult = !showBorder ? functionManagerObject?.DisplayComplexDialogBoxNoBorder(panelId, userData) : functionManagerObject?.DisplayComplexDialogBox(panelId, userData);
                if (dialogResult != null)
                {
                    result = (int)dialogResult[0];
                }
            }
            return result;
        }

        /// <summary>
        /// Set normal FCS as False
        /// </summary>
        /// <returns>
        /// <c>true</c> if reset is successful, <c>false</c> otherwise.
        /// </returns>
        private bool ResetFCS()
        {
            // Writes one U16 value to one drive parameter with WriteParamsNonCons while the
            // protocol is locked. Success needs a two-element reply of a bool and an
            // eReadWriteParam array, the bool true and every entry ReadSuccess; an empty array
            // leaves just the bool. It returns false without notifying when the lock cannot be
            // taken.
            bool writtenAllSuccessfully = false; // flag represents if parameter writing was successful
            // This is HW Code for Reset Factory Configuration
            Dictionary<ushort, WriteParamArgs> inputData = new Dictionary<ushort, WriteParamArgs>
                                {
                                    { 0x1F42, new WriteParamArgs { type = eType.U16, value = 0x40} } // Non Volatile - Write Only - Type: U16
                                };
            if (_deviceBrick.ProtocolsManager != null && _deviceBrick.ProtocolsManager.LockProtocol())
            {
                try
                {
                    object[] returnValue = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("WriteParamsNonCons", new object[] { inputData });
                    // Any other reply shape counts as a failed write and posts the
                    // reset-to-factory error.
                    writtenAllSuccessfully = (returnValue != null) && returnValue.Length == 2
                        && returnValue[0] is bool && returnValue[1] is eReadWriteParam[];
                    if (writtenAllSuccessfully)
                    {
                        eReadWriteParam[] results = (eReadWriteParam[])returnValue[1];
                        bool readSuccess = ((bool)returnValue[0]);
                        // check failures
                        foreach (eReadWriteParam result in results)
                        {
                            // various degree of failures exist
                            readSuccess = readSuccess && (result == eReadWriteParam.ReadSuccess);
                        }
                        // The four-second pause runs after every well-formed reply, even when an
                        // entry reported failure.
                        writtenAllSuccessfully = readSuccess;
                        // Adding delay before Drive start as it takes time for writing 
                        System.Threading.Thread.Sleep(4000);
                    }
                    else
                    {
                        this.kernel.ServicesManager.NotifyError(ErrorLevel.Error, ValteLix.Properties.Resources.ERROR_RESET_TO_FACTORY_SETTINGS);

                    }
                }
                finally
                {
                    // Released in finally so an exception from the communication service does not
                    // leave the protocol locked.
                    _deviceBrick.ProtocolsManager.ReleaseProtocolLock();
                }
            }
            return writtenAllSuccessfully;
        }

        /// <summary>
        /// Rallying the conditions to set the downgrade and compatbility mode
        /// </summary>
        private void SetFirmwareCompatibilityRule(ushort[] deviceCompatData, ushort[] driveCompatData)
        {
            // Applies the same reset and the DOWNLOAD_ONLY and DRIVE_SUP rules as
            // UpdateDeviceCompatibilityData, but has no DRIVE_LESS case, shows no message and
            // returns no result.
            ParametersManagerBrick extraDataParametersManager = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATAPM);
            IAttribute downgradedComAttr = null;
            IAttribute downgradedModeAttr = null;
            IAttribute comptModeAttr = null;

            IAttribute downgradedComAttribute = extraDataParametersManager.GetElement(DOWNGRADEDCOMPATH) as IAttribute;
            if (downgradedComAttribute != null)
            {
                downgradedComAttr = downgradedComAttribute;
                downgradedComAttr.ChangeFrom(this, false);

            }

            IAttribute downgradedModeAttribute = extraDataParametersManager.GetElement(DOWNGRADEDMODEPATH) as IAttribute;
            if (downgradedModeAttribute != null)
            {
                downgradedModeAttr = downgradedModeAttribute;
                downgradedModeAttr.ChangeFromString(this, _NONE_MODE);
            }

            IAttribute comptModeAttribute = extraDataParametersManager.GetElement(COMPATIBILITYMODEPATH) as IAttribute;
            if (comptModeAttribute != null)
            {
                comptModeAttr = comptModeAttribute;
                comptModeAttr.ChangeFromString(this, _NUTRAL_CMPT_MODE);
            }

            // TAKE ONLY THE MAJOR OF THE PRODUCT !
            if (deviceCompatData[7] < driveCompatData[8])
            {
                // Device index 7 below the drive's index 8 gives DOWNLOAD_ONLY, and
                // DRIVE_INCONSISTENT when the drive's index 7 is also higher.
                if (downgradedComAttr != null) { downgradedComAttr.ChangeFrom(this, true); }

                if (downgradedModeAttr != null) { downgradedModeAttr.ChangeFromString(this, _DOWNLOAD_ONLY_MODE); }
                if (driveCompatData[7] > deviceCompatData[7])
                {
                    if (comptModeAttr != null) { comptModeAttr.ChangeFromString(this, _DRIVE_INCONST_CMPT_MODE); } // DRIVE_INCONSISTENT
                }
            }
            else
                if (deviceCompatData[7] < driveCompatData[7] && deviceCompatData[7] >= driveCompatData[8])
            {
                // Otherwise, a device index 7 inside the drive's range from index 8 up to but not
                // including index 7 gives DRIVE_SUP.
                if (downgradedComAttr != null) { downgradedComAttr.ChangeFrom(this, true); }
                if (downgradedModeAttr != null) { downgradedModeAttr.ChangeFromString(this, _DRIVE_SUP_MODE); }
                if (comptModeAttr != null) { comptModeAttr.ChangeFromString(this, _DRIVE_SUP_MODE); } // DRIVE_SUP
            }
        }

        /// <summary>
        /// Returns false and raises userOption when index 7 differs; firmware compatibility is set
        /// to 1 only when the device value is the greater one. For example, device 6 against drive
        /// 5 sets it, while device 5 against drive 6 does not.
        /// </summary>
        private bool TestDeviceVgp(ushort[] deviceCompatData, ushort[] driveCompatData, ref bool userOption)
        {
            if (deviceCompatData[7] != driveCompatData[7])
            {
                IAttribute firmwareCompataibility = _deviceBrick.ExtraDataParametersManager.GetAttribute(FIRMWARE_COMPATIBILTY);
                if (deviceCompatData[7] > driveCompatData[7] && firmwareCompataibility != null)
                {
                    firmwareCompataibility.ChangeFrom(this, 1, true);
                }
                userOption = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replaces the array by ref and reports true only for a non-null array with at least 22
        /// entries; the array is still passed back when it is shorter.
        /// </summary>
        private bool GetDeviceCompatData(ref ushort[] deviceCompatData)
        {
            bool getCompatibilityData = false;
            deviceCompatData = identificationTools.GetDeviceCompatibilityDatas();
            if (deviceCompatData != null && deviceCompatData.Length >= 22)
                getCompatibilityData = true;
            return getCompatibilityData;
        }

        /// <summary>
        /// Same as GetDeviceCompatData but for the drive; the parameter name is kept although it
        /// receives the drive array.
        /// </summary>
        private bool GetDriveCompatData(ref ushort[] deviceCompatData)
        {
            bool getCompatibilityData = false;
            deviceCompatData = identificationTools.GetDriveCompatibilityDatas();
            if (deviceCompatData != null && deviceCompatData.Length >= 22)
                getCompatibilityData = true;
            return getCompatibilityData;
        }


        /// <summary>
        /// Compares the arrays at the listed indexes in order. A difference at 14, 22 or 9 sets
        /// specificMessage and stops the loop; any other difference sets showUserChoice and
        /// continues. For example, differences at 11 and 14 set both flags. Once the APM
        /// registration flag reads false, a difference ends the check with a message and false.
        /// Afterwards the option-module checks run only when CheckAdvanceOptionModuleTopology is
        /// true.
        /// </summary>
        protected virtual bool TestCompatibilityData(ushort[] deviceCompatData, ushort[] driveCompatData, ref bool specificMessage, ref bool showUserChoice)
        {
            bool operationComplete = true;
            bool isRegistrationCompleted = false; // Only to inform something fishy, if APM registration doesn't even starts!
            // Index 13 is compared but is not one of the three that set specificMessage.
            ushort[] indexes = { 11, 12, 15, 16, 17, 18, 14, 22, 13, 9 };

            for (byte i = 0; i < indexes.Length; i++)
            {
                int index = indexes[i];            // index is the current index
                if (deviceCompatData[index] != driveCompatData[index])
                {
                    // Read Syncronization word in APM, if it doesn't indicated untill now communication success, we have serious problem.
                    IAttribute attribute = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATAPM)?.parameterManagerPort?.GetAttribute(APM_REGISTRATION_STARTED);
                    // A missing attribute leaves the flag as last read, initially false.
                    if (attribute != null)
                    {
                        isRegistrationCompleted = attribute.AsBoolean();
                    }
                    // This message is for significant mismatched between Drive/device.
                    // check and say something fishy if we are not even in APM registration.
                    if (!isRegistrationCompleted)
                    {
                        PrepeareMessage(ValteLix.Properties.Resources.FWC_STMT_TITLE, ValteLix.Properties.Resources.Topology_Mismatch_Message);
                        return false;
                    }
                    // power type, OCTC and C1CT are highly important parameters
                    if (index == 14 || index == 22 || index == 9)
                    {
                        // These three indexes make DoExecute show the inconsistency panel instead
                        // of the topology change dialog.
                        specificMessage = true;
                        break;
                    }
                    showUserChoice = true;

                }

            }

            // In this method operationComplete is still true at this point, so only the
            // option-module check gates the block.
            if (operationComplete && CheckAdvanceOptionModuleTopology())
            {
                IAttribute driveFirmwareAttr = _deviceBrick?.ParametersManager?.GetAttribute(DRIVE_FIRMWARE);
                string dummyDriveFirmwareValue = driveFirmwareAttr?.AsString();
                IAttribute dumEFWAttr = _deviceBrick?.ParametersManager?.GetAttribute(EFW1);
                // A saved EFW1 of "9" with a drive firmware in dPACModuleNotSupported fails
                // without offering a user choice.
                if (operationComplete && dumEFWAttr?.AsString() == EFW1_VALUE_OF_DEPAC && identificationTools.dPACModuleNotSupported.Contains(dummyDriveFirmwareValue))
                {
                    operationComplete = false;
                }

                // For other firmware, an empty saved EFW1 or one that differs from the drive's
                // invariant EFW1 text fails and offers the user choice.
                if (operationComplete && !(identificationTools.dPACModuleNotSupported.Contains(dummyDriveFirmwareValue)))
                {
                    if (dumEFWAttr != null
                    && (string.IsNullOrEmpty(dumEFWAttr.AsString()) || dumEFWAttr.AsString() != identificationTools.GetEFW1ValueFromDrive().ToString(CultureInfo.InvariantCulture)))
                    {
                        operationComplete = false;
                        showUserChoice = true;
                    }
                }
                // For multi-link capable firmware the MLFA1 attribute is read but does not affect
                // the result.
                if (operationComplete && Common.Utils.IsMultiLinkFunctionActivatorSupported(dummyDriveFirmwareValue))
                {
                    // MultiLink Function Activator comparision is ignored as it will be a part of the Option module for FEATH setup
                    // (This option activator does not exist in the GUI product)
                    IAttribute savedMLFAAttribute = _deviceBrick?.ParametersManager.GetAttribute(MLFA1);
                }
            }

            return operationComplete;
        }

        /// <summary>
        /// True only when the drive O1CT equals AdvancedBoardO1CTValue and the saved O1CT equals it
        /// as well; for example, drive 135 with saved 135 passes, and drive 135 with saved 0 fails.
        /// </summary>
        private bool CheckAdvanceOptionModuleTopology()
        {
            IAttribute driveO1ctInDtm = _deviceBrick?.ParametersManager?.GetAttribute(O1CT);
            // Convert.ToUInt32 turns a null string into 0, so a missing attribute never matches
            // the drive value.
            uint savedOcct = System.Convert.ToUInt32(driveO1ctInDtm?.AsString());
            if (identificationTools?.GetDriveO1CT() == AdvancedBoardO1CTValue)
            {
                return savedOcct == identificationTools?.GetDriveO1CT();
            }
            return false;
        }

        /// <summary>
        /// Adds one row to each mismatch list for indexes listed in referenceInfo and ignores any
        /// other index; both lists must already exist.
        /// </summary>
        private void PrepareCompatibilityData(ushort itemIndex, ushort valueDTM, ushort valueDevice)
        {
            List<string> localReferenceInfo = null;
            referenceInfo.TryGetValue(itemIndex, out localReferenceInfo);
            if (localReferenceInfo != null)
            {
                this.projectMismatchData.Add(new string[] { localReferenceInfo[0], localReferenceInfo[1], valueDTM.ToString() });
                this.driveMismatchData.Add(new string[] { localReferenceInfo[0], localReferenceInfo[1], valueDevice.ToString() });
            }
        }

        /// <summary>
        /// Rebuilds both mismatch lists from scratch, checking indexes 14, 13, 22 and 9 in that
        /// order and then the rated voltages. For example, if only C1CT differs each list holds one
        /// row, the single-row case DoExecute checks. An exception leaves the lists holding
        /// whatever was added before it.
        /// </summary>
        private void GetInCompatibilityData(ushort[] dtmCompatData, ushort[] driveCompatData)
        {
            try
            {
                this.projectMismatchData = new List<string[]>();
                this.driveMismatchData = new List<string[]>();

                ushort powerTypeIndex = 14;
                if (dtmCompatData[powerTypeIndex] != driveCompatData[powerTypeIndex])
                {
                    PrepareCompatibilityData(powerTypeIndex, dtmCompatData[powerTypeIndex], driveCompatData[powerTypeIndex]);
                }

                ushort vdclPowerTypeIndex = 13;
                if (dtmCompatData[vdclPowerTypeIndex] != driveCompatData[vdclPowerTypeIndex])
                {
                    PrepareCompatibilityData(vdclPowerTypeIndex, dtmCompatData[vdclPowerTypeIndex], driveCompatData[vdclPowerTypeIndex]);
                }

                ushort occtIndex = 22;
                if (dtmCompatData[occtIndex] != driveCompatData[occtIndex])
                {
                    PrepareCompatibilityData(occtIndex, dtmCompatData[occtIndex], driveCompatData[occtIndex]);
                }

                ushort c1ctIndex = 9;
                if (dtmCompatData[c1ctIndex] != driveCompatData[c1ctIndex])
                {
                    PrepareCompatibilityData(c1ctIndex, dtmCompatData[c1ctIndex], driveCompatData[c1ctIndex]);
                }

                // The voltage row uses its own code and description because it has no
                // referenceInfo entry.
                if (this.uDTMRatedVoltage != this.uDeviceRatedVoltage)
                {
                    this.projectMismatchData.Add(new string[] { "WCAL", "Drive rate Voltage", this.uDTMRatedVoltage.ToString() });
                    this.driveMismatchData.Add(new string[] { "WCAL", "Drive rate Voltage", this.uDeviceRatedVoltage.ToString() });
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// dialog Box Uitility
        /// </summary>
        private static class DialogBoxUtility
        {
            /// <summary>
            /// Holds the only button style PrepeareMessage passes to the dialog.
            /// </summary>
            public enum DialogBoxStyle
            {
                OK = 0,
            }
        }
    }
}
