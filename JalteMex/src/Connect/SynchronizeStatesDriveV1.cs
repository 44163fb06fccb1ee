/*
 * Polls a drive each time this synchronous service runs and copies its decoded status into
 * parameter-model attributes. BeforeExecute resolves the RAM configuration of the device model and
 * the environment extra-data configurations. DoExecute then reads a status object and several
 * parameter sets through the protocols manager, decodes them, and writes device states,
 * command-panel states, fault labels and drive status. Methods share decoded data through fields:
 * currentValues holds the latest main parameter read, currentParamValues the logic-input and
 * command read, and attributeValuesToChange queues state values that UpdateStatus fills and
 * UpdateStateParameterValues writes. DoExecute also enables or disables the autotune function and
 * starts a compatibility check while communication is up. EndExecute clears the resolved state
 * attributes, so state writes are skipped until BeforeExecute resolves them again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using ArchitectureLayer.Architecture.Attributes;
using DD.SysDev.Architecture;
using DriveTransportServices.DriveTransportTypes;
using JalteMex.Common;
using NeraParameterEnums = JalteMex.Common.DrarovoParameterEnums;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using JalteMex.Properties;

namespace JalteMex.Connect
{
    /// <summary>
    /// Version for drive protocol
    /// </summary>
    [DefaultService(true)]
    public class SynchronizeStatesDriveV1 : ArchitectureLayer.Services.SynchronousService
    {
        #region Constants

        /// <summary>
        /// Passed to the base service constructor and also assigned to
        /// CompatibilityMonitoring.ServiceID in InitializeParameters.
        /// </summary>
        private const string SERVICE_ID = "StatesSynchro";
        public const string STATES_SYNCHRO_ACTION_ID = "SynchroStates";
        /// <summary>
        /// Set through the |= inside the stop expression of UpdateStatus and reset to false right
        /// after the local stop state is written, so it does not carry over between cycles while
        /// localStopAttrib exists.
        /// </summary>
        private bool isHMIStopKeyPressed = false;

        /// <summary>
        /// Element path given to kernel.ElementsProvider to find the environment parameters manager
        /// that holds the device-state, command-state and label configurations.
        /// </summary>
        private const string EXTRADATA_PARAMETERMODEL_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        private const string RAM_CONFIGURATION_NAME = "RAM";
        private const string DEVICE_STATE_MANAGEMENT_CONFIGURATION = "DeviceConfigStateManagement";
        private const string DEVICE_STATES_CONFIG = "MDL#Environment|CFG#DeviceStates";
        private const string COMMAND_STATES_CONFIG = "MDL#Environment|CFG#ATVCommandState";

        /// <summary>
        /// Names of parameters in the DeviceStates configuration; they are also the keys of
        /// statusAttributes and attributeValuesToChange.
        /// </summary>
        private const string MEMO_IN_PROGRESS = "MemoInProgress";
        private const string HIGH_POWER_SUPPLY = "HighPowerSupply";
        private const string MOTOR_RUNNING = "MotorRunning";
        private const string CURRENT_INJECTION = "CurrentInjection";
        private const string RUNNING_FORWARD = "RunningForward";
        private const string IN_FAULT = "InFault";
        private const string FAULT_DETAILS = "FaultDetails";
        private const string FAULT_RESET_ALLOWED = "FaultResetAllowed";
        private const string DEVICE_CONTROLED_BY_ANOTHER_PS3 = "DeviceControledByAnotherPS3";
        private const string DEVICE_CONTROLED_BY_PS3 = "DeviceControledByPS3";
        private const string LOCAL_MODE_FORCED = "LocalModeForced";
        private const string READY_FOR_GATING_REQUEST = "ReadyForGatingRequest";
        private const string DISABLE_VOLTA = "NotReadyForGatingRequest_DisableVolta";
        private const string DC_STOP = "NotReadyForGatingRequest_DCStop";
        private const string FAST_STOP = "NotReadyForGatingRequest_FastStop";
        private const string SAFE_TORQUE_OFF = "NotReadyForGatingRequest_SafeTorqueOff";
        private const string ACTIVE_CONF_LOCKED = "ActiveConfLocked";
        private const string POWER_REMOVAL = "NotReadyForGatingRequest_PowerRemoval";
        private const string VELOCITY = "Velocity";
        private const string CURRENT_FAULT = "CurrentFault";
        private const string ACTIVE_CMD_CHANNEL = "ActiveCmdChannel";
        private const string VALUE = "Value";
        private const string IS_WARNING_IGNORED_PATH = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#WarningStates|PRM#IsWarningIgnored|ATB#value";

        protected const string COMMAND_STATE_ATTRIB = "command.state";
        protected const string STATE_RUN_ALLOWED_PARAM = "State_RunAllowed";
        protected const string STATE_RUN_ALLOWED = "MDL#Environment|CFG#ATVCommandState|PRM#State_RunAllowed|ATB#command.state";
        /// <summary>
        /// Full element paths resolved lazily through the extra-data parameters manager of the
        /// parent device by the state helpers further down.
        /// </summary>
        protected const string STATE_FORWARD_ALLOWED = "MDL#Environment|CFG#ATVCommandState|PRM#State_ForwardAllowed|ATB#command.state";
        protected const string STATE_RESET_ALLOWED = "MDL#Environment|CFG#ATVCommandState|PRM#State_ResetAllowed|ATB#command.state";
        protected const string STATE_VALUE_ALLOWED = "MDL#Environment|CFG#ATVCommandState|PRM#State_ValueAllowed|ATB#command.state";
        protected const string STATE_RUNNING = "MDL#Environment|CFG#ATVCommandState|PRM#State_Running|ATB#command.state";
        protected const string STATE_RUNCOMMAND_ENABLED = "MDL#Environment|CFG#ATVCommandState|PRM#State_RunCommandEnabled|ATB#command.state";
        protected const string SYNCHRO_SERVICE_STARTED = "MDL#Environment|CFG#AdditionnalStates|PRM#SynchroServiceStarted|ATB#value";
        protected const string STATE_CONNECTED = "MDL#Environment|CFG#ATVCommandState|PRM#State_IsConnected|ATB#command.state";
        protected const string STATE_LOCAL_FORCING_ACTIVE = "MDL#Environment|CFG#ATVCommandState|PRM#State_LocalForcingActive|ATB#command.state";
        /// <summary>
        /// Read by IsDeviceStateFastStopSet as one of the conditions for the local stop state.
        /// </summary>
        protected const string NOT_READY_FOR_GATING_REQUEST_FASTSTOP = "MDL#Environment|CFG#DeviceStates|PRM#NotReadyForGatingRequest_FastStop|ATB#value";
        protected const string MOTOR_RUNNING_STATE = "MDL#Environment|CFG#DeviceStates|PRM#MotorRunning|ATB#value";
        /// <summary>
        /// Resolved once in the constructor from the extra-data parameters manager of the parent
        /// device.
        /// </summary>
        protected const string DTM_SYNCHRONIZED = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#DtmSynchronized|ATB#value";
        protected const string SYNCHRONIZED = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";

        protected const string DEVICE_DATASET_CONFIG_STATE = "DeviceDataSetConfigurationState";
        
        private const string HMIS_PARAMETER_NAME = "HMIS";
        private const string ETA_PARAMETER_NAME = "ETA";
        private const string ETI_PARAMETER_NAME = "ETI";
        private const string TUN_PARAMETER_NAME = "TUN";
        private const string FLU_PARAMETER_NAME = "FLU";
        private const string TCC_PARAMETER_NAME = "TCC";
        private const string NST_PARAMETER_NAME = "NST";
        private const string FLO_PARAMETER_NAME = "FLO";
        private const string SPD_PARAMETER_NAME = "SPD";
        private const string STO_PARAMETER_NAME = "STO";
        private const string FST_PARAMETER_NAME = "FST";
        private const string IL1R_PARAMETER_NAME = "IL1R";
        private const string CMD_PARAMETER_NAME = "CMD";
        private const string CMD1_PARAMETER_NAME = "CMD1";
        private const string CMD2_PARAMETER_NAME = "CMD2";
        private const string CMD3_PARAMETER_NAME = "CMD3";
        private const string CMD5_PARAMETER_NAME = "CMD5";
        /// <summary>
        /// Addresses sent to the ReadParamsNonCons service in DoExecute. Results come back by
        /// position, so the order of that request array must match the *_PARAMETER_INDEX values
        /// below.
        /// </summary>
        private ushort HMIS_PARAMETER_ADD = (ushort)3240;
        private ushort ETA_PARAMETER_ADD = (ushort)3201;
        private ushort ETI_PARAMETER_ADD = (ushort)3206;
        private ushort TUN_PARAMETER_ADD = (ushort)9608;
        private ushort FLU_PARAMETER_ADD = (ushort)13902;
        private ushort SPD_PARAMETER_ADD = (ushort)12004;
	    private ushort NST_PARAMETER_ADD = (ushort)11202;
	    private ushort FST_PARAMETER_ADD = (ushort)11204;
        private ushort FLO_PARAMETER_ADD = (ushort)8431;

        /// <summary>
        /// Position of each value in the result array of the nine-address request in DoExecute,
        /// read by UpdateCurrentParamValues: HMIS first, FLO ninth.
        /// </summary>
        private ushort HMIS_PARAMETER_INDEX = 0;
        private ushort ETA_PARAMETER_INDEX = 1;
        private ushort ETI_PARAMETER_INDEX = 2;
        private ushort TUN_PARAMETER_INDEX = 3;
        private ushort FLU_PARAMETER_INDEX = 4;
        private ushort SPD_PARAMETER_INDEX = 5;
	    private ushort NST_PARAMETER_INDEX = 6;
        private ushort FST_PARAMETER_INDEX = 7;
        private ushort FLO_PARAMETER_INDEX = 8;

        /// <summary>
        /// Positions in the six-address request of ReadAndUpdateParameterSwitchingValues. IL1R
        /// takes position 0, so the CMD indices start at 1.
        /// </summary>
        private ushort CMD_PARAMETER_INDEX = 1;
        private ushort CMD1_PARAMETER_INDEX = 2;
        private ushort CMD2_PARAMETER_INDEX = 3;
        private ushort CMD3_PARAMETER_INDEX = 4;
        private ushort CMD5_PARAMETER_INDEX = 5;

        private ushort IL1R_PARAMETER_INDEX  = 0;
        /// <summary>
        /// Together with the CMD addresses below, these form the request array of
        /// ReadAndUpdateParameterSwitchingValues, in the order of the indices above.
        /// </summary>
        private ushort IL1R_PARAMETER_ADD = (ushort)5202;
        private ushort CMD_PARAMETER_ADD = (ushort)8501;
        private ushort CMD1_PARAMETER_ADD = (ushort)8511;
        private ushort CMD2_PARAMETER_ADD = (ushort)8512;
        private ushort CMD3_PARAMETER_ADD = (ushort)8513;
        private ushort CMD5_PARAMETER_ADD = (ushort)8515;       

        #endregion Constants

        #region Variables

        /// <summary>
        /// Latest IL1R and CMD values keyed by parameter name. It is replaced only after a
        /// successful read, so after a failed read the previous values are written again. It stays
        /// null until the first success.
        /// </summary>
        private Dictionary<string, ushort> currentParamValues;
        private IAttribute il1rAttribute;
        private IAttribute cmdAttribute;
        private IAttribute cmd1Attribute;
        private IAttribute cmd2Attribute;
        private IAttribute cmd3Attribute;
        private IAttribute cmd5Attribute;

        /// <summary>
        /// Created anew in each BeforeExecute call and queried by DoExecute while the protocols
        /// manager is not in timeout.
        /// </summary>
        private JalteMex.Common.CompatibilityMonitoring compatibilityMonitoring;
        private bool isContinueLockedMode;

        /// <summary>
        /// Each name is looked up in the DeviceStates configuration during InitializeParameters.
        /// Names with no matching parameter get no entry in statusAttributes, so later writes to
        /// them are skipped.
        /// </summary>
        private readonly string[] DEVICE_STATES = {
            MEMO_IN_PROGRESS,
            HIGH_POWER_SUPPLY,
            MOTOR_RUNNING,
            CURRENT_INJECTION,
            RUNNING_FORWARD,
            IN_FAULT,
            FAULT_DETAILS,
            FAULT_RESET_ALLOWED,
            DEVICE_CONTROLED_BY_ANOTHER_PS3,
            DEVICE_CONTROLED_BY_PS3,
            LOCAL_MODE_FORCED,
            READY_FOR_GATING_REQUEST,
            DISABLE_VOLTA,
            DC_STOP,
            FAST_STOP,
            SAFE_TORQUE_OFF,
            ACTIVE_CONF_LOCKED,
            POWER_REMOVAL,
            VELOCITY,
            CURRENT_FAULT
    };

        #region Status attribute bit position
        //////////////////////////////////////////////////////////////////
        /// <summary>
        /// Status attribute bit position
        /// </summary>
        /// //////////////////////////////////////////////////////////////////
        private const byte MemorizationInProgressBitPosition = 0x00;
        private const byte HighPowerStateBitPosition = 0x01;
        private const byte RunStateBitPosition = 0x02;
        private const byte DcCurrentInjectionBitPosition = 0x03;
        private const byte RunForwardBitPosition = 0x04;
        private const byte DriveFaultStateBitPositionLower = 0x05;
        private const byte DriveFaultStateBitPositionHigher = 0x06;
        private const byte ControlledByACommToolBitPosition = 0x07;
        private const byte ControlledByMyCommToolBitPosition = 0x08;
        private const byte ForcedLocalBitPosition = 0x09;
        private const byte GatingReadyBitPosition = 0x0A;
        private const byte DisableVoltageOrderBitPosition = 0x0B;
        private const byte DcStopOrderBitPosition = 0x0C;
        private const byte FastStopOrderBitPosition = 0x0D;
        private const byte SafeTorqueBitPosition = 0x0E;
        private const byte ActiveConfLockedBitPostion = 0x0F;

        #endregion Status attribute bit position
        //////////////////////////////////////////////////////////////////

        private IAttribute forcedLocalAttrib;
        /// <summary>
        /// Command-panel state attributes. The lazily resolved ones stay null until first use and
        /// are looked up again on every call while the lookup returns null.
        /// </summary>
        private IAttribute stateRunAllowedAtt;
        private IAttribute stateForwardAllowedAtt;
        private IAttribute stateResetAllowedAtt;
        private IAttribute stateValueAllowedAtt;
        private IAttribute stateRunningAtt;
        private IAttribute stateConnectedAtt;
        private IAttribute stateRunCommandEnabledAtt;
        private IAttribute notReadyForGatingRequest_FastStopAtt;
        private IAttribute operationEnabled;
        private IAttribute localStopAttrib;

        /// <summary>
        /// FLU enum name last seen by UpdateRunOperationEnabledStatus. Command-panel states are
        /// rewritten only when the current FLU name differs from it. It starts as "FNO", so a first
        /// FLU value with another name triggers a rewrite.
        /// </summary>
        private string prevFLUAttribute = "FNO";
        private IAttribute hmisValueAttrib;
        /// <summary>
        /// Readonly and set only in the constructor, and only when the device has a parameters
        /// manager.
        /// </summary>
        private readonly IModel deviceModel;
        private ParametersManagerBrick _environmentPm;
        private IAttribute dtmSynchonized;
        private IParametersManagerPort devicePm;
        private IParameter _hmisParameter;
	    private IParameter _spdParameter;
        private IConfiguration commandStatesConfig;
        private IConfiguration deviceStatesConfig;
        private IConfiguration ramConfiguration;
        private IConfiguration deviceStateConfiguration;
        /// <summary>
        /// HMIS text seen on the previous ToggleStateRunAllowed call. It starts empty, so the first
        /// call always writes the run-allowed state.
        /// </summary>
        private string prevHMISAttributeValue = "";

        private const string ReadObjectsActionID = "ReadObjects";
        private const string ReadParamsNonConsService = "ReadParamsNonCons";

        private readonly IDeviceBrick _systemDevice;

        private IDeviceBrick parentDeviceBrick = null;

        private DeviceBrick currentDeviceBrick;

        /// <summary>
        /// State attributes keyed by DEVICE_STATES name. InitializeParameters refills it and
        /// EndExecute empties it.
        /// </summary>
        private Dictionary<string, IAttribute> statusAttributes;
        /// <summary>
        /// Values decoded by UpdateStatus for one cycle. It is cleared at the start of UpdateStatus
        /// because Dictionary.Add throws on a key added twice.
        /// </summary>
        private IDictionary<string, object> attributeValuesToChange;
        /// <summary>
        /// Main parameter values keyed by name. UpdateCurrentParamValues replaces it and the
        /// Get*Attribute/Get*Value helpers read it, falling back to defaults for absent keys.
        /// </summary>
        private Dictionary<string, ushort> currentValues;
        /// <summary>
        /// Bits of the status object, rebuilt by UpdateStatus from the first four bytes of the read
        /// result.
        /// </summary>
        private BitArray statusBitArray;

        #region Parameters

        private IExtendedAttribute alaramLabelAttr;
        private IExtendedAttribute alaramTooltipAttr;
        private IExtendedAttribute alaramUriAttr;
        private IExtendedAttribute faultLabelAttr;
        private IExtendedAttribute faultTooltipAttr;
        private IExtendedAttribute faultUriAttr;
	    private IParameter pcsParameter;

        #endregion Parameters

        #region FaultAndAlarmlabels

        private IAttribute driveStatus;
        #endregion FaultAndAlarmlabels

        /// <summary>
        /// ETA as a 16-character binary string, most significant bit first, read by
        /// IsStoppedFromGDT.
        /// </summary>
        private string etaValueString;

        /// <summary>
        /// True when byte 1 of the status object equals 2.
        /// </summary>
        private bool ActiveCmdChlIsKeypad ;
        #endregion Variables

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serviceOwner">the service owner</param>
        public SynchronizeStatesDriveV1(IDeviceBrick serviceOwner)
            : base(SERVICE_ID, serviceOwner)
        {
            // The owner also serves as the concrete DeviceBrick whose function manager DoExecute
            // uses to enable or disable autotune.
            _systemDevice = serviceOwner;
            currentDeviceBrick = serviceOwner as DeviceBrick;
            parentDeviceBrick = _systemDevice.ParentDevice;
           
            devicePm = _systemDevice.ParametersManager;
            if (null != devicePm)
            {
                // deviceModel remains null when the device has no parameters manager.
                deviceModel = devicePm.GetModel("DeviceParameters");
            }
            // The parent device must have an extra-data parameters manager here; the other parent
            // lookups below are deferred until first use.
            dtmSynchonized = parentDeviceBrick.ExtraDataParametersManager.GetElement(DTM_SYNCHRONIZED) as IAttribute;
        }
        #endregion Constructor

        #region Override Service Methods
        /// <summary>
        /// Service before execute.
        /// </summary>
        /// <returns>true if the service have to execute</returns>
        public override bool BeforeExecute()
        {
            // The base result decides whether the service runs, but parameters are resolved on
            // every call, whatever that result is.
            bool result = base.BeforeExecute();
            // Rebuilds all cached configurations, attributes and dictionaries, so each execution
            // starts from a fresh lookup.
            InitializeParameters();
            return result;
        }

        private void InitializeParameters()
        {

            
            // Capacity 20 matches the number of names in DEVICE_STATES.
            statusAttributes = new Dictionary<string, IAttribute>(20);
            // A new empty dictionary; UpdateStatus fills it before UpdateStateParameterValues
            // reads it.
            attributeValuesToChange = new Dictionary<string, object>();
            compatibilityMonitoring = new JalteMex.Common.CompatibilityMonitoring(currentDeviceBrick);
            compatibilityMonitoring.ServiceID = SERVICE_ID;
              
            // RAM is the configuration whose HMIS, SPD, PCS, IL1R and CMD parameters receive the
            // values read from the drive.
            ramConfiguration = deviceModel.GetConfiguration(RAM_CONFIGURATION_NAME);
            _hmisParameter = ramConfiguration.GetParameter(HMIS_PARAMETER_NAME);
            hmisValueAttrib = _hmisParameter.GetAttribute(VALUE);
            _spdParameter = ramConfiguration.GetParameter(SPD_PARAMETER_NAME);
	    pcsParameter = ramConfiguration.GetParameter("PCS");
            
            //Parameter switching
            il1rAttribute = GetAttributeOfParameterFromRAM(IL1R_PARAMETER_NAME, VALUE);
            // GetAttributeOfParameterFromRAM returns null when the parameter is absent from RAM.
            cmdAttribute = GetAttributeOfParameterFromRAM(CMD_PARAMETER_NAME, VALUE);
            cmd1Attribute = GetAttributeOfParameterFromRAM(CMD1_PARAMETER_NAME, VALUE);
            cmd2Attribute = GetAttributeOfParameterFromRAM(CMD2_PARAMETER_NAME, VALUE);
            cmd3Attribute = GetAttributeOfParameterFromRAM(CMD3_PARAMETER_NAME, VALUE);
            cmd5Attribute = GetAttributeOfParameterFromRAM(CMD5_PARAMETER_NAME, VALUE);
           
	    deviceStateConfiguration = deviceModel.GetConfiguration(DEVICE_STATE_MANAGEMENT_CONFIGURATION);
            // May be null; every use below goes through ?. or a null check, so a missing
            // environment model just leaves the state, command and label attributes unset.
            _environmentPm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATA_PARAMETERMODEL_PATH);
            deviceStatesConfig = _environmentPm?.GetElement(DEVICE_STATES_CONFIG) as IConfiguration;
            if (deviceStatesConfig != null)
            {
                foreach (string state in DEVICE_STATES)
                {
                    IParameter statusParameter = deviceStatesConfig.GetParameter(state);
                    if (statusParameter != null)
                    {
                        // The device-state attribute ID is lowercase "value", unlike the RAM
                        // attribute ID held in VALUE.
                        IAttribute statusAttribute = statusParameter.GetAttribute("value");
                        statusAttributes.Add(state, statusAttribute);
                    }
                }
            }

            #region Command panel state

            // Only these three command attributes are resolved here; the others are resolved
            // lazily by the state helpers.
            commandStatesConfig = _environmentPm?.GetElement(COMMAND_STATES_CONFIG) as IConfiguration;
            if (commandStatesConfig != null)
            {
                forcedLocalAttrib = commandStatesConfig.GetParameter("State_LocalForcingActive").GetAttribute(COMMAND_STATE_ATTRIB);
                operationEnabled = commandStatesConfig.GetParameter("State_RunCommandEnabled").GetAttribute(COMMAND_STATE_ATTRIB);
                localStopAttrib = commandStatesConfig.GetParameter("State_LocalStopActive").GetAttribute(COMMAND_STATE_ATTRIB);
            }
            #endregion Command panel state

            #region Fault and Alarm labels
            if (_environmentPm != null)
            {
                // Alarm and fault label attributes come from a separate ExtraDataPM configuration,
                // while DriveStatus comes from the Environment model.
                IConfiguration faultAndAlarmlabelsList = _environmentPm?.GetElement("MDL#ExtraDataPM|CFG#AlarmAndFaultStatus") as IConfiguration;
                driveStatus = _environmentPm?.GetElement("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#DriveStatus") as IAttribute;

                if (faultAndAlarmlabelsList != null)
                {
                    #region Alarm
                    alaramLabelAttr = faultAndAlarmlabelsList.GetAttribute("AlarmLabel");
                    alaramTooltipAttr = faultAndAlarmlabelsList.GetAttribute("AlarmTooltip");
                    alaramUriAttr = faultAndAlarmlabelsList.GetAttribute("AlarmNavigationUri");
                    #endregion Alarm

                    #region Fault

                    // Of the label attributes, DoExecute writes only the fault label; the others
                    // are only resolved here.
                    faultLabelAttr = faultAndAlarmlabelsList.GetAttribute("FaultLabel");
                    faultTooltipAttr = faultAndAlarmlabelsList.GetAttribute("FaultTooltip");
                    faultUriAttr = faultAndAlarmlabelsList.GetAttribute("FaultNavigationUri");
                    #endregion Fault                    
                }
            }
            
            #endregion Fault and Alarm labels
        }

        /// <summary>
        /// Service after execute.
        /// </summary>
        public override void EndExecute()
        {
            // After this, ChangeAttributeValue finds no keys, so state writes stay skipped until
            // the next BeforeExecute.
            statusAttributes.Clear();
        }

        /// <summary>
        /// Run the synchronizeStates service.
        /// </summary>
        /// <param name="arguments">the arguments</param>
        /// <returns>false or true according to action status</returns>
        protected override object[] DoExecute(params object[] arguments)
        {
            // The single result element starts true and is set false when a read fails or
            // communication is in timeout or being released.
            object[] result = {
                                  true
                              };
            object[] objects = null;
            // Fixed argument passed to the ReadObjects service.
            object[] values = { (ushort)0x0101 };

            // The status object is read only while the protocols manager exists, is not in timeout
            // and is not preparing to release communication.
            if ((null != _systemDevice.ProtocolsManager) && !_systemDevice.ProtocolsManager.IsInTimeout()
                    && !_systemDevice.ProtocolsManager.IsPrepareToReleaseCommunicationInProgress())
            {
                objects = _systemDevice.ProtocolsManager.ExecuteCommunicationService(ReadObjectsActionID, values);
            }
            // A missing status read marks the result false, but the pump and switching reads below
            // still run.
            if (null == objects)
            {
                result[0] = false;
            }
            // update Pump state values
            ReadAndUpdatePumpStates();
            // Refreshes currentParamValues (IL1R and CMD values) before UpdateStatus uses IL1R to
            // test logic inputs.
            ReadAndUpdateParameterSwitchingValues();

            // A valid reply has two elements: a success flag and an array of ReadObjectResult.
            if ((null != objects) && (2 == objects.Length) && ((bool)objects[0]))
            {
                ReadObjectResult[] readObjectResult = (ReadObjectResult[])objects[1];
                if ((null != readObjectResult) && (1 == readObjectResult.Length))
                {
                    // Raw bytes of the status object. Bytes 0 to 3 are the status bits, byte 1
                    // also gives the active command channel, and byte 6 the current fault code.
                    byte[] bytes = readObjectResult[0].value;
                    // Order must follow the *_PARAMETER_INDEX values, because
                    // UpdateCurrentParamValues reads the results by position.
                    object[] actionValues = {        
								                    HMIS_PARAMETER_ADD,
								                    ETA_PARAMETER_ADD,
								                    ETI_PARAMETER_ADD,
								                    TUN_PARAMETER_ADD,
								                    FLU_PARAMETER_ADD,
								                    SPD_PARAMETER_ADD,
								                    NST_PARAMETER_ADD,
								                    FST_PARAMETER_ADD,
                                                    FLO_PARAMETER_ADD
                                                };
                    // Communication is checked again because the previous reads may have hit a
                    // timeout. Setting objects to null here makes the final check return false.
                    if (!_systemDevice.ProtocolsManager.IsInTimeout()&& !_systemDevice.ProtocolsManager.IsPrepareToReleaseCommunicationInProgress())
                    {
                        objects = _systemDevice.ProtocolsManager.ExecuteCommunicationService(ReadParamsNonConsService, actionValues);
                    }
                    else
                    {
                        objects = null;
                    }
                    if ((null != objects) && (2 == objects.Length) && (objects[0] is bool) && ((bool)objects[0]))
                    {
                        ReadParamResult[] nonConsecutiveParameterValues = (ReadParamResult[])objects[1];
                        if ((null != nonConsecutiveParameterValues) && (null != bytes))
                        {
                            // Must run before anything below, since UpdateStatus and the getters
                            // read currentValues.
                            UpdateCurrentParamValues(nonConsecutiveParameterValues);
                            // For example, ETA 0x4008 becomes "0100000000001000"; a missing ETA
                            // gives sixteen zeros.
                            etaValueString = Convert.ToString(currentValues.ContainsKey(ETA_PARAMETER_NAME) ? currentValues[ETA_PARAMETER_NAME] : 0, 2).PadLeft(16, '0');
                            byte activeCmdChl = bytes[1];
                            ActiveCmdChlIsKeypad = activeCmdChl.ToString(CultureInfo.InvariantCulture) == "2";
                            // Runs before the HMIS attribute is written below, so within
                            // UpdateStatus that attribute still holds what the previous cycle
                            // wrote.
                            UpdateStatus(bytes);
                            // HMIS from this read, or TUN when absent, is written to both the
                            // drive status and the RAM HMIS value.
                            NeraParameterEnums.HMIS_PARAMETER_VALUES hmis = GetHMISAttribute();
                            if (driveStatus != null)
                            {
                                driveStatus.ChangeFrom(this, hmis, true);
                            }
                            if (hmisValueAttrib != null)
                            {
                                hmisValueAttrib.ChangeFrom(this, hmis, true);
                            }
                            ReadParamResult spdValue = nonConsecutiveParameterValues[SPD_PARAMETER_INDEX];

                            // Writes the values queued by UpdateStatus to the device-state
                            // attributes. MOTOR_RUNNING was already written directly.
                            UpdateStateParameterValues();
                            byte lowByte = bytes[4];
                            byte highByte = bytes[5];
                            byte[] cbCurrentFaultValue = new[] {
                                                                highByte,
                                                                lowByte
                                                            };
                            Int16 DecCurrentFaultValue = BitConverter.ToInt16(cbCurrentFaultValue, 0);
                            byte currentFault = bytes[6];
                            // The fault byte is cast straight to the LFT enum.
                            NeraParameterEnums.LFT_PARAMETER_VALUES currentFaultClass = GetCurrentFaultValue(currentFault);
                            // The current fault and its label are published only while HMIS reads
                            // FLT. Any other state writes "NOF" and the no-fault resource text.
                            if (GetHMISAttribute() == NeraParameterEnums.HMIS_PARAMETER_VALUES.FLT)
                            {
                                ChangeAttributeValue(CURRENT_FAULT, currentFaultClass);
                                if (faultLabelAttr!=null)
                                ((IAttribute)faultLabelAttr).ChangeFrom(this, currentFaultClass, true);
                            }
                            else
                            {
                                ChangeAttributeValue(CURRENT_FAULT, "NOF");
                                if (faultLabelAttr != null)
                                    ((IAttribute)faultLabelAttr).ChangeFrom(this, Resources.No_Fault_Lbl, true);
                            } 
                        }
                    }
                }
            }

            // Autotune is disabled when the command is not connected, the drive is running, or the
            // textual HMIS value is NST, FST, FLU, DCB or STO. In every other case it is enabled.
            if (!IsCommandConnected() || (IsStateRunning()) || hmisValueAttrib.AsString().Equals(NST_PARAMETER_NAME) ||hmisValueAttrib.AsString().Equals(FST_PARAMETER_NAME) ||hmisValueAttrib.AsString().Equals(FLU_PARAMETER_NAME) || hmisValueAttrib.AsString().Equals("DCB") || hmisValueAttrib.AsString().Equals(STO_PARAMETER_NAME))
            {
                currentDeviceBrick.functionManager.DisableFunctions("NERAAutotune");

            }
            else
            {
                currentDeviceBrick.functionManager.EnableFunctions("NERAAutotune");
            }

            // The check is launched only when no inconsistent mode is recorded. The second test
            // sees any mode the launch just set, so a question box can appear in the same cycle.
            if ((null != _systemDevice.ProtocolsManager) && !_systemDevice.ProtocolsManager.IsInTimeout())
            {
                if (compatibilityMonitoring.InconsistentMode == "")
                {
                    compatibilityMonitoring.LaunchCompatibilityCheck();
                }
                if (compatibilityMonitoring.InconsistentMode != "")
                {
                    compatibilityMonitoring.ShowQuestionBox();
                }

            }
            // objects holds the last reply assigned, so a failed parameter read also marks the
            // result false, even after a successful status read.
            if ((null == objects) || _systemDevice.ProtocolsManager.IsInTimeout() || _systemDevice.ProtocolsManager.IsPrepareToReleaseCommunicationInProgress())
            {
                result[0] = false;

            }
            return result;
        }
        #endregion Override Service Methods

        /// <summary>
        /// Returns null when either ID is empty, RAM is not resolved or the parameter is missing,
        /// so each caller's attribute can be null.
        /// </summary>
        private IAttribute GetAttributeOfParameterFromRAM(string parameterId, string attributeId)
        {
            if (!string.IsNullOrEmpty(parameterId) && !string.IsNullOrEmpty(attributeId) && ramConfiguration!=null)
            {
                IParameter currentParameterParam;
                if ((currentParameterParam = ramConfiguration.GetParameter(parameterId)) != null)
                {
                    return currentParameterParam.GetAttribute(attributeId);
                }
            }
            return null;
        }

        /// <summary>
        /// Reads IL1R and CMD to CMD5 in one request and copies them into the RAM attributes. On a
        /// failed read, the previous successful values are written again.
        /// </summary>
        private void ReadAndUpdateParameterSwitchingValues()
        {
            object[] objects = null;
            // Order must match IL1R_PARAMETER_INDEX and CMD*_PARAMETER_INDEX, from 0 to 5.
            object[] actionValues = { 
                                       IL1R_PARAMETER_ADD,
								       CMD_PARAMETER_ADD,
								       CMD1_PARAMETER_ADD,
								       CMD2_PARAMETER_ADD,
								       CMD3_PARAMETER_ADD,
								       CMD5_PARAMETER_ADD
                                         };
          
            if (!_systemDevice.ProtocolsManager.IsInTimeout()&& !_systemDevice.ProtocolsManager.IsPrepareToReleaseCommunicationInProgress())
            {
                objects = _systemDevice.ProtocolsManager.ExecuteCommunicationService(ReadParamsNonConsService, actionValues);
            }
            else
            {
                objects = null;
            }
            if ((null != objects) && (2 == objects.Length) && (objects[0] is bool) && ((bool)objects[0]))
            {
                ReadParamResult[] nonConsecutiveParameterValues = (ReadParamResult[])objects[1];
                if ((null != nonConsecutiveParameterValues))
                {
                    UpdateCurrentParamSetValues(nonConsecutiveParameterValues);                     
                }
            }        
            
            // All six keys are added together by UpdateCurrentParamSetValues, so each lookup
            // succeeds once the dictionary exists.
            if (currentParamValues != null)
            {
                il1rAttribute.ChangeFrom(this, currentParamValues[IL1R_PARAMETER_NAME], true);
                cmdAttribute.ChangeFrom(this, currentParamValues[CMD_PARAMETER_NAME], true);
                cmd1Attribute.ChangeFrom(this, currentParamValues[CMD1_PARAMETER_NAME], true);
                cmd2Attribute.ChangeFrom(this, currentParamValues[CMD2_PARAMETER_NAME], true);
                cmd3Attribute.ChangeFrom(this, currentParamValues[CMD3_PARAMETER_NAME], true);
                cmd5Attribute.ChangeFrom(this, currentParamValues[CMD5_PARAMETER_NAME], true);
            }
        }

        /// <summary>
        /// The read address comes from the PCS parameter's mbAddress attribute rather than from a
        /// constant.
        /// </summary>
        private void ReadAndUpdatePumpStates()
        {
		ushort DDS_PARAMETER_ADD = 0;
		if (pcsParameter!=null)
		{
			IExtendedAttribute mbAddAttribute = pcsParameter.GetAttribute("mbAddress");
			if (mbAddAttribute != null)
			{
				// TryParse leaves 0 when the text is not a valid ushort, and 0 skips the read
				// below.
				ushort.TryParse(((IAttribute)mbAddAttribute).AsString(), out DDS_PARAMETER_ADD);
			}

		}
            // Runs only with a non-zero address, an existing protocols manager and no timeout.
            if ((null != _systemDevice.ProtocolsManager) && (DDS_PARAMETER_ADD>0)
                   && !_systemDevice.ProtocolsManager.IsInTimeout())
            {
                object[] actionValues = { 
                                       DDS_PARAMETER_ADD 
                                        };
                object[] objects = _systemDevice.ProtocolsManager.ExecuteCommunicationService(ReadParamsNonConsService, actionValues);
                if ((null != objects) && (2 == objects.Length) && (objects[0] is bool) && ((bool)objects[0]))
                {
                    ReadParamResult[] nonConsecutiveParameterValues = (ReadParamResult[])objects[1];
                    if ((null != nonConsecutiveParameterValues))
                    {
                        UpdatePumpStatesParams(nonConsecutiveParameterValues);
                    }
                }

            }     
        }

        /// <summary>
        /// Only the first result is used; it goes to the PCS value attribute.
        /// </summary>
        private void UpdatePumpStatesParams(ReadParamResult[] nonConsecutiveParameterValues)
        {
            // Replaces currentValues with an empty dictionary, so until UpdateCurrentParamValues
            // runs again the getters return their default values.
            currentValues = new Dictionary<string, ushort>();    
            if ((null != nonConsecutiveParameterValues) && (0 != nonConsecutiveParameterValues.Length))
            {
                if (pcsParameter != null)
		    {
			IExtendedAttribute pcsValue = pcsParameter.GetAttribute(VALUE);
			IAttribute attbPcDtmValue = pcsValue;
			if (pcsValue != null)
			{
			    attbPcDtmValue.ChangeFrom(this, (ushort)nonConsecutiveParameterValues[0].value, true);
			}
		    }
            }
        }

        /// <summary>
        /// Rebuilds currentValues from the nine-address reply by fixed positions. The array must
        /// hold at least FLO_PARAMETER_INDEX + 1 entries.
        /// </summary>
        private void UpdateCurrentParamValues(ReadParamResult[] nonConsecutiveParameterValues)
        {
            currentValues = new Dictionary<string, ushort>();
            if ((null != nonConsecutiveParameterValues))          
            {
                currentValues.Add(HMIS_PARAMETER_NAME, (ushort)nonConsecutiveParameterValues[HMIS_PARAMETER_INDEX].value);
                currentValues.Add(ETA_PARAMETER_NAME, (ushort)nonConsecutiveParameterValues[ETA_PARAMETER_INDEX].value);
                currentValues.Add(ETI_PARAMETER_NAME, (ushort)nonConsecutiveParameterValues[ETI_PARAMETER_INDEX].value);
                currentValues.Add(TUN_PARAMETER_NAME, (ushort)nonConsecutiveParameterValues[TUN_PARAMETER_INDEX].value);
                currentValues.Add(FLU_PARAMETER_NAME, (ushort)nonConsecutiveParameterValues[FLU_PARAMETER_INDEX].value);
                currentValues.Add(SPD_PARAMETER_NAME, (ushort)nonConsecutiveParameterValues[SPD_PARAMETER_INDEX].value);
	            currentValues.Add(NST_PARAMETER_NAME, (ushort)nonConsecutiveParameterValues[NST_PARAMETER_INDEX].value);
	            currentValues.Add(FST_PARAMETER_NAME, (ushort)nonConsecutiveParameterValues[FST_PARAMETER_INDEX].value);
                currentValues.Add(FLO_PARAMETER_NAME, (ushort)nonConsecutiveParameterValues[FLO_PARAMETER_INDEX].value);
            }
        }

        /// <summary>
        /// Rebuilds currentParamValues from the six-address reply by fixed positions. The array
        /// must hold at least six entries.
        /// </summary>
        private void UpdateCurrentParamSetValues(ReadParamResult[] nonConsecutiveParameterValues)
        {
            currentParamValues = new Dictionary<string, ushort>();
            if ( (null != nonConsecutiveParameterValues))
            {
                currentParamValues.Add(IL1R_PARAMETER_NAME, (ushort)nonConsecutiveParameterValues[IL1R_PARAMETER_INDEX].value);
                currentParamValues.Add(CMD_PARAMETER_NAME, (ushort)nonConsecutiveParameterValues[CMD_PARAMETER_INDEX].value);
                currentParamValues.Add(CMD1_PARAMETER_NAME, (ushort)nonConsecutiveParameterValues[CMD1_PARAMETER_INDEX].value);
                currentParamValues.Add(CMD2_PARAMETER_NAME, (ushort)nonConsecutiveParameterValues[CMD2_PARAMETER_INDEX].value);
                currentParamValues.Add(CMD3_PARAMETER_NAME, (ushort)nonConsecutiveParameterValues[CMD3_PARAMETER_INDEX].value);
                currentParamValues.Add(CMD5_PARAMETER_NAME, (ushort)nonConsecutiveParameterValues[CMD5_PARAMETER_INDEX].value);
            }
        }

        /// <summary>
        /// Swaps each pair of bytes in place and returns the same array. For example, {1,2,3,4,5}
        /// becomes {2,1,4,3,5}: an odd last byte stays put, and null is returned unchanged.
        /// </summary>
        public static byte[] SwapAlternateBytes(byte[] dataToSwap)
        {
            if (dataToSwap != null)
            {
                byte tempByte;
                for (int i = 0; i + 1 < dataToSwap.Length; i += 2)
                {
                    tempByte = dataToSwap[i];
                    dataToSwap[i] = dataToSwap[i + 1];
                    dataToSwap[i + 1] = tempByte;
                }
            }
            return dataToSwap;
        }

        /// <summary>
        /// Resolves State_IsConnected once and caches it. Returns false while the command
        /// configuration or the attribute is missing.
        /// </summary>
        private bool IsCommandConnected()
        {
            bool state = false;
            if (stateConnectedAtt == null && commandStatesConfig!=null)
            {
                stateConnectedAtt = commandStatesConfig.GetParameter("State_IsConnected").GetAttribute(COMMAND_STATE_ATTRIB);
            }
            if (stateConnectedAtt != null)
            {
                state = stateConnectedAtt.AsBoolean();
            }
            return state;
        }

        /// <summary>
        /// Silently ignores IDs with no resolved state attribute.
        /// </summary>
        private void ChangeAttributeValue(string attributeId, object value)
        {
            if (statusAttributes.ContainsKey(attributeId))
            {
                statusAttributes[attributeId].ChangeFrom(this, value, true);
            }
        }

        /// <summary>
        /// MOTOR_RUNNING is skipped because UpdateRunOperationEnabledStatus writes it directly.
        /// </summary>
        private void UpdateStateParameterValues()
        {
            foreach (string key in attributeValuesToChange.Keys)
            {
                if (key != MOTOR_RUNNING)
                {
                    if (attributeValuesToChange.ContainsKey(key))
                    {
                        ChangeAttributeValue(key, attributeValuesToChange[key]);
                    }
                }
            }
        }

        /// <summary>
        /// The string is 16 characters with the most significant bit first, so index Length-15 is
        /// ETA bit 14. For example, "0100000000000000" gives true.
        /// </summary>
        private bool IsStoppedFromGDT(string etaByte)
        {
            return etaByte.Substring(etaByte.Length-15,1)=="1";
        }
        /// <summary>
        /// Decodes the status bytes into queued device-state values, writes the local stop state,
        /// and updates the run-allowed command state.
        /// </summary>
        private void UpdateStatus(byte[] newStatus)
        {
            attributeValuesToChange.Clear();
            // Bytes go in reverse, and BitArray numbers bits from the lowest bit of the first
            // byte. Positions 0 to 7 are therefore bits of byte 3 and positions 8 to 15 bits of
            // byte 2. For example, byte 3 = 0x04 sets position 2, the run bit.
            statusBitArray = new BitArray(new[] {
                                                    newStatus[3],
                                                    newStatus[2],
                                                    newStatus[1],
                                                    newStatus[0]
                                                });
            attributeValuesToChange.Add(MEMO_IN_PROGRESS, statusBitArray[MemorizationInProgressBitPosition]);
            attributeValuesToChange.Add(HIGH_POWER_SUPPLY, statusBitArray[HighPowerStateBitPosition]);

            var motorRunning = statusBitArray[RunStateBitPosition];
            var currentInjection = statusBitArray[DcCurrentInjectionBitPosition];

            // Must run after the clear above, since it may queue CURRENT_INJECTION into the same
            // dictionary.
            UpdateRunOperationEnabledStatus(motorRunning, currentInjection);

            // The queued value is the inverse of status bit 4.
            attributeValuesToChange.Add(RUNNING_FORWARD, !(statusBitArray[RunForwardBitPosition]));
            // Queues IN_FAULT and FAULT_RESET_ALLOWED from bits 5 and 6.
            UpdateDriveInFaultStatus();
            attributeValuesToChange.Add(DEVICE_CONTROLED_BY_ANOTHER_PS3, statusBitArray[ControlledByACommToolBitPosition]);
            bool allowed = !(statusBitArray[ControlledByACommToolBitPosition]);
            attributeValuesToChange.Add(DEVICE_CONTROLED_BY_PS3, statusBitArray[ControlledByMyCommToolBitPosition]);
            allowed = allowed && !(statusBitArray[ControlledByMyCommToolBitPosition]);
            var localMode = statusBitArray[ForcedLocalBitPosition];
            attributeValuesToChange.Add(LOCAL_MODE_FORCED, localMode);
            allowed = localMode && allowed;
            attributeValuesToChange.Add(READY_FOR_GATING_REQUEST, statusBitArray[GatingReadyBitPosition]);
            bool localStopState = statusBitArray[GatingReadyBitPosition];
            // True only when the gating-ready bit is set and the command is connected and at least
            // one stop condition holds. The conditions are: HMIS is STO; the stop-key flag or ETA
            // bit 14 is set; TCC is C3 with HMIS NST; or an assigned NST, FLO or FST logic input
            // reads 0 under its extra conditions. Because || short-circuits, later terms,
            // including the ETA check that updates the flag, run only while earlier ones are
            // false.
            bool stopStatus = (localStopState & (IsCommandConnected() &&
                                                  ((GetHMISAttribute() == NeraParameterEnums.HMIS_PARAMETER_VALUES.STO)
                                                   || (isHMIStopKeyPressed |= IsStoppedFromGDT(etaValueString))
                                                  || (GetTCCAttribute() == NeraParameterEnums.TCC_PARAMETER_VALUES.C3 &&
                                                      GetHMISAttribute() == NeraParameterEnums.HMIS_PARAMETER_VALUES.NST) ||
                                                  (GetNSTValue() != 0 &&
                                                   GetHMISAttribute() == NeraParameterEnums.HMIS_PARAMETER_VALUES.NST &&
                                                   IsLIActive(NST_PARAMETER_NAME, true)) ||
                                                  (GetFLOValue() != 0 && IsLIActive(FLO_PARAMETER_NAME, true)) ||
                                                  (GetFSTValue() != 0 &&
                                                   ((GetHMISAttribute() == NeraParameterEnums.HMIS_PARAMETER_VALUES.FST) ||
                                                    IsDeviceStateFastStopSet()) &&
                                                   IsLIActive(FST_PARAMETER_NAME, true)))));
            // The flag is reset only when the stop state could be written.
            if (localStopAttrib != null)
            {
                localStopAttrib.ChangeFrom(this, stopStatus, true);
                isHMIStopKeyPressed = false;
            }
            attributeValuesToChange.Add(DISABLE_VOLTA, statusBitArray[DisableVoltageOrderBitPosition]);
            attributeValuesToChange.Add(DC_STOP, statusBitArray[DcStopOrderBitPosition]);
            attributeValuesToChange.Add(FAST_STOP, statusBitArray[FastStopOrderBitPosition]);
            attributeValuesToChange.Add(SAFE_TORQUE_OFF, statusBitArray[SafeTorqueBitPosition]);
            attributeValuesToChange.Add(ACTIVE_CONF_LOCKED, statusBitArray[ActiveConfLockedBitPostion]);
            // Runs last and compares the HMIS text with its value from the previous call.
            ToggleStateRunAllowed();

        }

        /// <summary>
        /// Writes run-allowed only when the HMIS text changed. NST, FST and FLU disallow running;
        /// any other text allows it.
        /// </summary>
        private void ToggleStateRunAllowed()
        {
            if (prevHMISAttributeValue != ((IAttribute)_hmisParameter.GetAttribute(VALUE)).AsString())
            {
                if (((IAttribute)_hmisParameter.GetAttribute(VALUE)).AsString() == NST_PARAMETER_NAME || ((IAttribute)_hmisParameter.GetAttribute(VALUE)).AsString() == FST_PARAMETER_NAME || ((IAttribute)_hmisParameter.GetAttribute(VALUE)).AsString() == FLU_PARAMETER_NAME)
                {
                    SetRunAllowedState(false);
                }
                else
                {
                    SetRunAllowedState(true);
                }
            }
            // Saved on every call, so an unchanged HMIS leaves the run-allowed state untouched.
            prevHMISAttributeValue = ((IAttribute)_hmisParameter.GetAttribute(VALUE)).AsString();

        }

        /// <summary>
        /// Tests the IL1R bit of the logic input assigned to an NST, FST or FLO parameter. It
        /// returns false when IL1R has not been read yet.
        /// </summary>
        private bool IsLIActive(string parameter, bool lowBit)
        {
            string tempStatus = "";
            NeraParameterEnums.PSLIN_PARAMETER_VALUES value = NeraParameterEnums.PSLIN_PARAMETER_VALUES.NO;

            if (currentParamValues != null && currentParamValues.ContainsKey(IL1R_PARAMETER_NAME))
            {
                // For example, IL1R 0x0005 gives "0000000000000101". LI1 then reads the last
                // character ('1') and LI2 the one before it ('0').
                var StringStatus = Convert.ToString(currentParamValues[IL1R_PARAMETER_NAME], 2).PadLeft(16, '0');

                if (parameter == NST_PARAMETER_NAME)
                {
                    value = GetNSTValue();
                }
                else if (parameter == FST_PARAMETER_NAME)
                {
                    value = GetFSTValue();
                }
                else if (parameter == FLO_PARAMETER_NAME)
                {
                    value = GetFLOValue();
                }

                // LI1 to LI6 map to IL1R bits 0 to 5, counted from the right end of the string.
                switch (value)
                {
                    case NeraParameterEnums.PSLIN_PARAMETER_VALUES.LI1:
                        tempStatus = StringStatus.Substring(StringStatus.Length - 1, 1);
                        break;

                    case NeraParameterEnums.PSLIN_PARAMETER_VALUES.LI2:
                        tempStatus = StringStatus.Substring(StringStatus.Length - 2, 1);
                        break;

                    case NeraParameterEnums.PSLIN_PARAMETER_VALUES.LI3:
                        tempStatus = StringStatus.Substring(StringStatus.Length - 3, 1);
                        break;

                    case NeraParameterEnums.PSLIN_PARAMETER_VALUES.LI4:
                        tempStatus = StringStatus.Substring(StringStatus.Length - 4, 1);
                        break;

                    case NeraParameterEnums.PSLIN_PARAMETER_VALUES.LI5:
                        tempStatus = StringStatus.Substring(StringStatus.Length - 5, 1);
                        break;

                    case NeraParameterEnums.PSLIN_PARAMETER_VALUES.LI6:
                        tempStatus = StringStatus.Substring(StringStatus.Length - 6, 1);
                        break;
                    // Any other assignment, or a parameter name that is not matched, counts as
                    // active. In the stop expression, callers first require a non-zero assignment.
                    default:
                        return true;
                }
                // With lowBit set, a 0 bit counts as active: in the example above, LI2 returns
                // true.
                if (lowBit)
                {
                    return tempStatus == "0";
                }
                else
                {
                    return tempStatus != "0";
                }
            }
            return false;
        }

        /// <summary>
        /// Resolves the fast-stop device state once and caches it. Returns false while it cannot be
        /// found.
        /// </summary>
        private bool IsDeviceStateFastStopSet()
        {
            if (notReadyForGatingRequest_FastStopAtt == null )
            {
                notReadyForGatingRequest_FastStopAtt = parentDeviceBrick.ExtraDataParametersManager.GetElement(NOT_READY_FOR_GATING_REQUEST_FASTSTOP) as IAttribute;
            }
            return (notReadyForGatingRequest_FastStopAtt != null && notReadyForGatingRequest_FastStopAtt.AsBoolean());
        }

        /// <summary>
        /// Each getter casts the stored ushort to its enum and falls back to a fixed default when
        /// the key is absent, for example when currentValues was just emptied.
        /// </summary>
        private NeraParameterEnums.TUN_PARAMETER_VALUES GetTUNAttribute()
        {
            return currentValues.ContainsKey(TUN_PARAMETER_NAME) ? (NeraParameterEnums.TUN_PARAMETER_VALUES)currentValues[TUN_PARAMETER_NAME] : NeraParameterEnums.TUN_PARAMETER_VALUES.NO;
        }

        private NeraParameterEnums.PSLIN_PARAMETER_VALUES GetFLOValue()
        {
            return currentValues.ContainsKey(FLO_PARAMETER_NAME) ? (NeraParameterEnums.PSLIN_PARAMETER_VALUES)currentValues[FLO_PARAMETER_NAME] : NeraParameterEnums.PSLIN_PARAMETER_VALUES.NO;
        }

        private NeraParameterEnums.FLU_PARAMETER_VALUES GetFLUAttribute()
        {
            return currentValues.ContainsKey(FLU_PARAMETER_NAME) ? (NeraParameterEnums.FLU_PARAMETER_VALUES)currentValues[FLU_PARAMETER_NAME] : NeraParameterEnums.FLU_PARAMETER_VALUES.FNC;
        }

        private NeraParameterEnums.TCC_PARAMETER_VALUES GetTCCAttribute()
        {
            // Returns C2 whenever currentValues holds no TCC key.
            return currentValues.ContainsKey(TCC_PARAMETER_NAME) ? (NeraParameterEnums.TCC_PARAMETER_VALUES)currentValues[TCC_PARAMETER_NAME] : NeraParameterEnums.TCC_PARAMETER_VALUES.C2;
        }

        private NeraParameterEnums.HMIS_PARAMETER_VALUES GetHMISAttribute()
        {
            return currentValues.ContainsKey(HMIS_PARAMETER_NAME) ? (NeraParameterEnums.HMIS_PARAMETER_VALUES)currentValues[HMIS_PARAMETER_NAME] : NeraParameterEnums.HMIS_PARAMETER_VALUES.TUN;
        }

        private NeraParameterEnums.PSLIN_PARAMETER_VALUES GetNSTValue()
        {
            return currentValues.ContainsKey(NST_PARAMETER_NAME) ? (NeraParameterEnums.PSLIN_PARAMETER_VALUES)currentValues[NST_PARAMETER_NAME] : NeraParameterEnums.PSLIN_PARAMETER_VALUES.NO;
        }

        private NeraParameterEnums.PSLIN_PARAMETER_VALUES GetFSTValue()
        {
            return currentValues.ContainsKey(FST_PARAMETER_NAME) ? (NeraParameterEnums.PSLIN_PARAMETER_VALUES)currentValues[FST_PARAMETER_NAME] : NeraParameterEnums.PSLIN_PARAMETER_VALUES.NO;
        }

        /// <summary>
        /// Cast without range checking; the fault byte becomes the LFT enum value with the same
        /// number.
        /// </summary>
        private NeraParameterEnums.LFT_PARAMETER_VALUES GetCurrentFaultValue(byte currentFault)
        {
            return (NeraParameterEnums.LFT_PARAMETER_VALUES)(currentFault);
        }

        /// <summary>
        /// Resolves State_RunAllowed from the command configuration on first use and writes the
        /// given state.
        /// </summary>
        private void SetRunAllowedState(bool state)
        {


            if (stateRunAllowedAtt == null)
            {
                stateRunAllowedAtt = commandStatesConfig.GetParameter(STATE_RUN_ALLOWED_PARAM).GetAttribute(COMMAND_STATE_ATTRIB);
            }
            stateRunAllowedAtt.ChangeFrom(this, state, true);
        }

        /// <summary>
        /// True only when the running state resolves and reads true.
        /// </summary>
        private bool IsStateRunning()
        {
            if (stateRunningAtt == null)
            {
                stateRunningAtt = parentDeviceBrick.ExtraDataParametersManager.GetElement(STATE_RUNNING) as IAttribute;
            }
            return (stateRunningAtt != null && stateRunningAtt.AsBoolean());
        }

        /// <summary>
        /// Writes false to the run-command-enabled state, when it can be resolved.
        /// </summary>
        private void SetRunningState()
        {
            if (stateRunCommandEnabledAtt == null)
            {
                stateRunCommandEnabledAtt = parentDeviceBrick.ExtraDataParametersManager.GetElement(STATE_RUNCOMMAND_ENABLED) as IAttribute;
            }

            if (stateRunCommandEnabledAtt != null)
            {
                stateRunCommandEnabledAtt.ChangeFrom(this, false , true);
            }
        }

        /// <summary>
        /// Sets run, reset and value allowed to the same state. If the drive is running, it also
        /// writes false to run-command-enabled.
        /// </summary>
        private void SetCommandPanelStatesOnFlux(bool state)
        {
            SetRunAllowedState(state);
            if (stateResetAllowedAtt == null)
            {
                stateResetAllowedAtt = parentDeviceBrick.ExtraDataParametersManager.GetElement(STATE_RESET_ALLOWED) as IAttribute;
            }
            if (stateResetAllowedAtt != null)
            {
                stateResetAllowedAtt.ChangeFrom(this, state, true);
            }

            if (stateValueAllowedAtt == null)
            {
                stateValueAllowedAtt = parentDeviceBrick.ExtraDataParametersManager.GetElement(STATE_VALUE_ALLOWED) as IAttribute;
            }
            if (stateValueAllowedAtt != null)
            {
                stateValueAllowedAtt.ChangeFrom(this, state, true);
            }

            if (IsStateRunning())
            {
                SetRunningState();
            }  
        }

        private void UpdateRunOperationEnabledStatus(bool motorRunning, bool currentInjection)
        {
            ushort etaValue = currentValues.ContainsKey(ETA_PARAMETER_NAME) ? currentValues[ETA_PARAMETER_NAME] : (ushort)0;
            // Nothing is updated while TUN holds a value other than NO; a missing TUN counts as
            // NO.
            if (GetTUNAttribute().Equals(NeraParameterEnums.TUN_PARAMETER_VALUES.NO))
            {


                // The enum name of FLU, compared as text with prevFLUAttribute.
                string FLUvalue = GetFLUAttribute().ToString();

                // In the FLU state, a change of the FLU value disables the command-panel states
                // and returns. Operation-enabled, MOTOR_RUNNING and CURRENT_INJECTION are then
                // left unchanged for this cycle.
                if ((GetHMISAttribute().Equals(NeraParameterEnums.HMIS_PARAMETER_VALUES.FLU)) )
                {
                    if (!prevFLUAttribute.Equals(FLUvalue))
                    {
                        SetCommandPanelStatesOnFlux(false);
                      
                        prevFLUAttribute = FLUvalue;  
                        return;
                    }
                    
                }
                else
                {
                    // Outside FLU, a changed FLU value re-enables the command-panel states before
                    // operation-enabled is computed.
                    if (!prevFLUAttribute.Equals(FLUvalue))
                    {
                        SetCommandPanelStatesOnFlux(true);  
                        prevFLUAttribute = FLUvalue;   
                    }
               
                    
                    // Enabled while running, or while HMIS is SOC, NLP, ACC or DEC, or NST without
                    // DC injection. For example, NST with injection set gives false unless the run
                    // bit is set.
                    operationEnabled.ChangeFrom(this, motorRunning || GetHMISAttribute() == NeraParameterEnums.HMIS_PARAMETER_VALUES.SOC
                        || GetHMISAttribute() == NeraParameterEnums.HMIS_PARAMETER_VALUES.NLP
                        || GetHMISAttribute() == NeraParameterEnums.HMIS_PARAMETER_VALUES.ACC
                        || GetHMISAttribute() == NeraParameterEnums.HMIS_PARAMETER_VALUES.DEC
                        || (GetHMISAttribute() == NeraParameterEnums.HMIS_PARAMETER_VALUES.NST && !currentInjection), true);
                    // Written directly instead of queued, which is why UpdateStateParameterValues
                    // skips this key.
                    ChangeAttributeValue(MOTOR_RUNNING, motorRunning);
                    // Queued only on this path; other paths leave the current-injection state with
                    // its last written value.
                    attributeValuesToChange.Add(CURRENT_INJECTION, currentInjection);
                }
            }
        }

        /// <summary>
        /// Bits 5 and 6 decide the fault states. Both clear means no fault. Only bit 6 set queues
        /// neither key, so both attributes keep their previous values.
        /// </summary>
        private void UpdateDriveInFaultStatus()
        {
            if (!statusBitArray[DriveFaultStateBitPositionLower] && !statusBitArray[DriveFaultStateBitPositionHigher])
            {
                attributeValuesToChange.Add(IN_FAULT, false);
                attributeValuesToChange.Add(FAULT_RESET_ALLOWED, false);
            }
            else if (statusBitArray[DriveFaultStateBitPositionLower] && statusBitArray[DriveFaultStateBitPositionHigher])
            {
                ushort etaValue = currentValues.ContainsKey(ETA_PARAMETER_NAME) ? currentValues[ETA_PARAMETER_NAME] : (ushort)0;
                ushort etiValue = currentValues.ContainsKey(ETI_PARAMETER_NAME) ? currentValues[ETI_PARAMETER_NAME] : (ushort)0;
                // ETA bit 3 and ETI bit 2 must both be set for a reset to be allowed. For example,
                // ETA 0x0008 and ETI 0x0004 allow it, while ETA 0x0008 and ETI 0 do not.
                var bitStateUoi = ((etaValue & 0x0008) >> 3) == 1;
                var bitStateIntR2iOut = ((etiValue & 0x0004) >> 2) == 1;
                if (bitStateUoi && bitStateIntR2iOut)
                {
                    attributeValuesToChange.Add(IN_FAULT, true);
                    attributeValuesToChange.Add(FAULT_RESET_ALLOWED, true);
                }
                else
                {
                    attributeValuesToChange.Add(IN_FAULT, true);
                    attributeValuesToChange.Add(FAULT_RESET_ALLOWED, false);
                }
            }
            else if (statusBitArray[DriveFaultStateBitPositionLower] && (!statusBitArray[DriveFaultStateBitPositionHigher]))
            {
                // Bit 5 alone means in fault with no reset allowed.
                attributeValuesToChange.Add(IN_FAULT, true);
                attributeValuesToChange.Add(FAULT_RESET_ALLOWED, false);
            }
        }

    }
}
