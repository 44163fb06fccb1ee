/*
 * Reads, resets and presets a drive's maintenance counters for an HMI panel, and pushes
 * drive-state changes to it as events. InitializePresenter locates the drive device, its RAM
 * configuration, the maintenance-report checkbox and the Environment state attributes, and
 * subscribes to their changes. TreatCurrentRequest routes panel requests: get requests read
 * counters (online from the drive, offline from the RAM configuration), report the connection
 * state or report the password level, while set requests update the checkbox or write counter
 * resets and values. Each counter write is wrapped between two writes to parameter 1500 made by
 * WriteModeParam. ReleasePresenter must run to remove the subscriptions made at initialization.
 */
using System;
using System.Collections.Generic;
using DD.SysDev.Architecture;
using UIMessagesLibrary.UISpecificMessages;
using ArchitectureLayer.Architecture;
using NeraSketchViewCommon;
using KernelInterfaces.Techno;
using DriveTransportServices.DriveTransportTypes;
using GUIDeviceLibrary.SketchView;
using PMAttribute = ParametersManager.Valorizations.Attributes.IAttribute;
using PMExtendedAttribute = ParametersManager.Valorizations.Attributes.IExtendedAttribute;
using PMGroup = ParametersManager.Valorizations.Groups.IGroup;

namespace ZalreRel
{
    public class DriveCountersBusinessPresenter : SketchViewBaseBusinessPresenter    
    {
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        private ParametersManager.Architecture.ParametersManagerBrick devicePM = null;

        private const string DEV = "DEV#";
        private const string DRIVE = "Drive";

        private const string SYNCHRONIZED_PARAM_PATH = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        protected const string SynchronizedAttributeEnumYesId = "YES";

        private const string DEVICE_PARAMETERS_MODEL = "DeviceParameters";
        private const string RAM_CONFIG = "RAM";
        /// <summary>
        /// RAM configuration of the "DeviceParameters" model; GetAttribute looks up every counter
        /// attribute here, for offline reads and for raw-to-UI conversion.
        /// </summary>
        protected ParametersManager.Valorizations.Configurations.IConfiguration ramConfiguration;

        private const string ReadParamsNonConsService = "ReadParamsNonCons";
        private const string WriteParamsNonConsService = "WriteParamsNonCons";
        private const string PARAMETER_MANAGER_SERVICE = "ParametersManagerServices";
        /// <summary>
        /// Environment state attributes from the extra-data parameter manager; they feed the
        /// IsOnline and CanResetDriveCounters events and IsConnected.
        /// </summary>
        private PMAttribute _synchronizedAttribute;
        private PMAttribute _motorRunningAttribute;
        private PMAttribute _currentInjectionAttribute;

        /// <summary>
        /// Service password level attribute; IsExpertLevel compares its string form with the EXPERT
        /// enum name.
        /// </summary>
        private PMAttribute passwordLevel;
        /// <summary>
        /// When non-null, GetDriveCounterParamsInfo copies each value it reads into the "Value"
        /// attribute of the same-named parameter of this group.
        /// </summary>
        private PMGroup driveCounterGroup;

        /// <summary>
        /// Element id of the parameter manager that holds the Environment states read in
        /// InitializePresenter.
        /// </summary>
        private const string ExtraDataPMFullId = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        ParametersManager.Architecture.ParametersManagerBrick _extraPMBrick = null;
        protected const string SynchronizedAttributeParametersManagerPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string MOTOR_RUNNING = "MDL#Environment|CFG#States|CFG#DeviceStates|PRM#MotorRunning|ATB#value";
        private const string DCINJECTION_RUNNING = "MDL#Environment|CFG#States|CFG#DeviceStates|PRM#CurrentInjection|ATB#value";

        /// <summary>
        /// Addresses of the counters read in the first online batch; NTJIAddress is also the target
        /// of the "NTJI" reset.
        /// </summary>
        private const ushort RTHIAddress = 13730;
        private const ushort PTHIAddress = 13732;
        private const ushort GTHIAddress = 13736;
        private const ushort LTHIAddress = 13738;
        private const ushort NSMIAddress = 13740;
        private const ushort NTJIAddress = 13734;
        /// <summary>
        /// Addresses of the counters read in the second online batch; RTH and PTH are also targets
        /// of "SetValues".
        /// </summary>
        private const ushort RTHAddress = 0x0CAC;
        private const ushort PTHAddress = 0x0CAE;

        /// <summary>
        /// TAC and TAC2 are read online and zeroed as Word values by their own resets and by "ALL";
        /// OCFC and NTJ are only read.
        /// </summary>
        private const ushort TACAddress = 0x0CA3;
        private const ushort TAC2Address = 0x0CAA;
        private const ushort NTJAddress = 0x0CB0;
        private const ushort OCFCAddress = 0x359A;
        private const ushort UNTAddress = 0x0CA2;
        private const ushort UNT2Address = 0x0CB1;

        /// <summary>
        /// Maintenance-report attributes: the drive counter checkbox, and the "DCDone" flag that is
        /// set to true after every counter read.
        /// </summary>
        private PMAttribute cbCounterAttrib;
        private PMAttribute testDoneAttrib;

        /// <summary>
        /// Same device as deviceBrick, cast to DeviceBrick; every protocol read and write goes
        /// through its ProtocolsManager, so a null here makes those calls return null.
        /// </summary>
        DD.SysDev.Architecture.DeviceBrick _systemBrick = null;
        private IDeviceBrick deviceBrick;

        //CBStatus
        private void cbCounterAttrib_ValueChanged(object sender, PMAttribute attribute)
        {
            // A null attribute is reported to the panel as an unchecked box.
            bool cbStatus = attribute != null && attribute.AsBoolean();
            EventInfo info = new EventInfo(panelId)
            {
                InfoId = "SET_GET_CB_STATUS",
                Value = cbStatus
            };

            // Sent under the same InfoId that TreatCurrentRequest uses to route checkbox updates
            // coming back from the panel.
            NotifyHMIEventOccured(new UiEventMessage[] { info });
        }

        /// <summary>
        /// Finds the drive (GetDevice) and its RAM configuration, the maintenance report's drive counter
        /// checkbox and "done" flag, and the Environment states (synchronized, motor running, current injection,
        /// service password level); follows the states and the checkbox, which ReleasePresenter stops.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // GetDevice returns an empty DeviceBrick when no device matches, so the calls below
            // then work on an unconfigured device.
            deviceBrick = GetDevice(kernel, DEV + DRIVE);
            _systemBrick = deviceBrick as DD.SysDev.Architecture.DeviceBrick;
            // The null-conditional chain leaves ramConfiguration and the report attributes null
            // when the device, its parameters manager, the model or a configuration is absent.
            var deviceModel = deviceBrick?.ParametersManager?.GetModel(DEVICE_PARAMETERS_MODEL);
            ramConfiguration = deviceModel?.GetConfiguration(RAM_CONFIG);
            var report = deviceModel?.GetConfiguration("MaintenanceReportCfg");
            cbCounterAttrib = report?.GetParameter("CBDriveCounter")?.GetAttribute("Value");
            testDoneAttrib = report?.GetParameter("DCDone")?.GetAttribute("Value");
            // The Environment states live in a separate parameter manager found by element id, not
            // in the drive's own model.
            _extraPMBrick = kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>(ExtraDataPMFullId);
            _synchronizedAttribute = _extraPMBrick?.GetAttribute(SynchronizedAttributeParametersManagerPath);
            _motorRunningAttribute = _extraPMBrick?.GetAttribute(MOTOR_RUNNING);
            _currentInjectionAttribute = _extraPMBrick?.GetAttribute(DCINJECTION_RUNNING);
            passwordLevel = _extraPMBrick?.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel");
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged += _synchronizedAttribute_ValueChanged;
            }
            if (cbCounterAttrib != null)
            {
                cbCounterAttrib.ValueChanged += cbCounterAttrib_ValueChanged;
            }
            // Both state handlers read both attributes, so they are attached only when both were
            // found.
            if (_motorRunningAttribute != null && _currentInjectionAttribute != null)
            {
                _motorRunningAttribute.ValueChanged += OnAttributeValueChanged;
                _currentInjectionAttribute.ValueChanged += OnAttributeValueChanged;
            }
            // The base initialization runs last, after every field the handlers and requests rely
            // on is set.
            return base.InitializePresenter(id);
        }

        public override bool ReleasePresenter()
        {
            // Each removal is guarded by its own null check; the motor and injection handlers are
            // removed separately, although they were added only as a pair.
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged -= new ParametersManager.Valorizations.Attributes.IAttributeValueChangedHandler(_synchronizedAttribute_ValueChanged);
            }

            if (cbCounterAttrib != null)
            {
                cbCounterAttrib.ValueChanged -= new ParametersManager.Valorizations.Attributes.IAttributeValueChangedHandler(cbCounterAttrib_ValueChanged);
            }

            if (_motorRunningAttribute != null)
            {
                _motorRunningAttribute.ValueChanged -= OnAttributeValueChanged;
            }

            if (_currentInjectionAttribute != null)
            {
                _currentInjectionAttribute.ValueChanged -= OnAttributeValueChanged;
            }
            return base.ReleasePresenter();
        }

        /// <summary>
        /// Notifies whether the drive counters can be reset, depending on the motor and DC injection states
        /// </summary>
        private void OnAttributeValueChanged(object sender, PMAttribute attribute)
        {
            // Both attributes are non-null here, because this handler is only attached when both
            // were found in InitializePresenter.
            bool isMotorOn = _motorRunningAttribute.AsBoolean();
            bool isInjectionOn = _currentInjectionAttribute.AsBoolean();

            // Resetting is allowed only when both states are false; for example, motor off and
            // injection on gives isDriveRunning true, so Value is false.
            bool isDriveRunning = isMotorOn || isInjectionOn;
            EventInfo info = new EventInfo(panelId)
            {
                InfoId = "CanResetDriveCounters",
                Value = !isDriveRunning
            };
            NotifyHMIEventOccured(new UiEventMessage[] { info });
        }

        private void _synchronizedAttribute_ValueChanged(object sender, PMAttribute attribute)
        {
            // The comparison with "YES" is exact and case-sensitive, so "yes" or a null attribute
            // reports offline.
            bool isConnected = attribute != null && attribute.AsString() == SynchronizedAttributeEnumYesId;

            EventInfo info = new EventInfo(panelId)
            {
                InfoId = "IsOnline",
                Value = isConnected
            };

            NotifyHMIEventOccured(new UiEventMessage[] { info });
        }

        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage uiResponse = null;

            // A get request always returns here, even when its InfoId is null and the response
            // stays null.
            if (request != null)
            {
                GetInfoRqst getInfoRequest = request as GetInfoRqst;
                if (getInfoRequest != null)
                {
                    if (getInfoRequest.InfoId != null)
                    {
                        uiResponse = GetInfoIdValue(getInfoRequest.InfoId);
                    }
                    return uiResponse;
                }
            }

            if (request != null)
            {
                SetInfoRqst setInfoRequest = request as SetInfoRqst;
                if (setInfoRequest != null)
                {
                    // The checkbox id is handled apart from the counter writes, because it changes
                    // a local attribute and does not go through the drive's write-mode sequence.
                    if(setInfoRequest.InfoId == "SET_GET_CB_STATUS")
                    {
                        uiResponse = UpdateCBStatus(setInfoRequest);
                    }
                    else
                    {
                        uiResponse = GetSetInfoIdValue(setInfoRequest);
                    }
                }
            }

            // Requests that are neither get nor set requests, and null requests, produce a null
            // response.
            return uiResponse;
        }

        private UiResponseMessage UpdateCBStatus(SetInfoRqst setInfoRqst)
        {
            object[] setinfoValueArray = setInfoRqst.Value as object[];

            // Only an object array holding exactly one element is accepted, and that element is
            // cast to bool; any other value shape is ignored.
            if (setinfoValueArray != null && setinfoValueArray.Length == 1)
            {
                bool cbStatus = (bool)setinfoValueArray[0];
                // Writes the checkbox state into the maintenance-report attribute; the method
                // always returns null, so the panel gets no response message.
                cbCounterAttrib.ChangeFrom(this, cbStatus, true);
            }

            return null;
        }

        private bool WriteModeParam(bool writeToTp)
        {
            Dictionary<ushort, WriteParamArgs> paramsToWrite = new Dictionary<ushort, WriteParamArgs>();

            // Parameter 1500 takes one Word value when entering the mode used for counter writes
            // (true) and another when leaving it (false).
            if (writeToTp)
            {
                paramsToWrite.Add(1500, new WriteParamArgs { type = eType.Word, value = 0x5450 });
            }
            else
            {
                paramsToWrite.Add(1500, new WriteParamArgs { type = eType.Word, value = 0x4F4D });
            }
            object[] writeCommTable;
            writeCommTable = _systemBrick?.ProtocolsManager?.ExecuteCommunicationService(
                    WriteParamsNonConsService,
                    new object[] { paramsToWrite });

            // Success needs a two-element result whose first element is the boolean true; a null
            // result from a missing brick or protocol manager counts as failure.
            return writeCommTable != null && writeCommTable.Length == 2 && writeCommTable[0] is bool && (bool)writeCommTable[0];
        }

        private UiResponseMessage GetSetInfoIdValue(SetInfoRqst setInfoRqst)
        {
            if (String.IsNullOrEmpty(setInfoRqst.InfoId))
            {
                return null;
            }

            // Only the "SetValues" case uses this payload; for every other InfoId it may be null.
            SetCounterValuesInfo setCounterValues = setInfoRqst.Value as SetCounterValuesInfo;

            SetInfoRsp uiResponse = new SetInfoRsp(panelId);
            uiResponse.InfoId = setInfoRqst.InfoId;

            // Counter writes are sent only after the mode write reports success; otherwise the
            // response is returned with Success as constructed.
            if (WriteModeParam(true))
            {
                Dictionary<ushort, WriteParamArgs> paramsToWrite = new Dictionary<ushort, WriteParamArgs>();

                // Most resets write a one-byte selector to address 0x0C30, while NTJI, TAC and
                // TAC2 are zeroed at their own addresses; an unknown InfoId leaves the dictionary
                // empty, and it is still sent.
                switch (setInfoRqst.InfoId)
                {
                    case "PTHI":
                        paramsToWrite.Add(0x0C30, new WriteParamArgs { type = eType.Byte, value = 0x08 });
                        break;
                    case "PTH":
                        paramsToWrite.Add(0x0C30, new WriteParamArgs { type = eType.Byte, value = 0x04 });
                        break;
                    case "LTHI":
                        paramsToWrite.Add(0x0C30, new WriteParamArgs { type = eType.Byte, value = 0x0A });
                        break;
                    // KTHI writes the same selector value as LTHI.
                    case "KTHI":
                        paramsToWrite.Add(0x0C30, new WriteParamArgs { type = eType.Byte, value = 0x0A });
                        break;
                    case "GTHI":
                        paramsToWrite.Add(0x0C30, new WriteParamArgs { type = eType.Byte, value = 0x09 });
                        break;
                    case "RTHI":
                        paramsToWrite.Add(0x0C30, new WriteParamArgs { type = eType.Byte, value = 0x03 });
                        break;
                    case "RTH":
                        paramsToWrite.Add(0x0C30, new WriteParamArgs { type = eType.Byte, value = 0x02 });
                        break;
                    case "NSMI":
                        paramsToWrite.Add(0x0C30, new WriteParamArgs { type = eType.Byte, value = 0x0C });
                        break;
                    case "NTJI":
                        paramsToWrite.Add(NTJIAddress, new WriteParamArgs { type = eType.DWord, value = 0x00000000 });
                        break;
                    case "TAC":
                        paramsToWrite.Add(TACAddress, new WriteParamArgs { type = eType.Word, value = 0x00000000 });
                        break;
                    case "TAC2":
                        paramsToWrite.Add(TAC2Address, new WriteParamArgs { type = eType.Word, value = 0x00000000 });
                        break;
                    // "ALL" combines the selector byte with zeroing TAC and TAC2, all three in one
                    // service call.
                    case "ALL":
                        paramsToWrite.Add(0x0C30, new WriteParamArgs { type = eType.Byte, value = 0x40 });
                        paramsToWrite.Add(TACAddress, new WriteParamArgs { type = eType.Word, value = 0x00000000 });
                        paramsToWrite.Add(TAC2Address, new WriteParamArgs { type = eType.Word, value = 0x00000000 });

                        break;
                    // Presets one counter to a given DWord value; only NSM (address 0x0CBC), RTH
                    // and PTH are mapped.
                    case "SetValues":
                        if (setCounterValues != null)
                        {
                            string paramName = setCounterValues.ParamName;
                            uint paramValue = setCounterValues.Paramvalue;
                            ushort paramAddress = 0;
                            if (paramName.Equals("NSM"))
                            {
                                paramAddress = 0x0CBC;
                            }
                            else if (paramName.Equals("RTH"))
                            {
                                paramAddress = RTHAddress;
                            }
                            else if (paramName.Equals("PTH"))
                            {
                                paramAddress = PTHAddress;
                            }
                            // An unmapped parameter name keeps address 0, so nothing is added and
                            // an empty write is sent.
                            if (paramAddress != 0)
                            {
                                paramsToWrite.Add(paramAddress, new WriteParamArgs { type = eType.DWord, value = paramValue });
                            }
                        }
                       
                        break;
                }

                object[] writeCommTable;
                writeCommTable = _systemBrick?.ProtocolsManager?.ExecuteCommunicationService(
                        WriteParamsNonConsService,
                        new object[] { paramsToWrite });

                // Success is taken straight from the first result element; a result of the wrong
                // shape leaves Success unchanged.
                if (writeCommTable != null && writeCommTable.Length == 2 && writeCommTable[0] is bool)
                {
                    uiResponse.Success = (bool)writeCommTable[0];
                }

                // The mode is switched back after every counter write attempt, whatever its
                // outcome, and the result of that switch is not checked.
                WriteModeParam(false);
            }

            return uiResponse;
        }

        private UiResponseMessage GetInfoIdValue(string infoId)
        {
            if (String.IsNullOrEmpty(infoId))
            {
                return null;
            }

            GetInfoRsp uiRequest = new GetInfoRsp(panelId); 
            uiRequest.InfoId = infoId;

            // An unknown InfoId still returns a response carrying that InfoId, with Value left
            // unset.
            switch (infoId)
            {
                case "GetDriveCountersParamInfo":
                    uiRequest.Value = GetDriveCounterParamsInfo();
                    break;
                case "IsConnected":
                    uiRequest.Value = IsConnected();
                    break;
                case "IsExpertLevel":
                    uiRequest.Value = IsExpertLevel();
                    break;
            }

            return uiRequest;
        }

        private IDeviceBrick GetDevice(IKernel kernelRef, string deviceId)
        {
            // The last device whose DeviceId is "DEV#Drive" or "Drive" wins; the deviceId argument
            // is not used in the match.
            IList<DeviceBrick> devices = kernelRef.ElementsProvider.GetElements<DeviceBrick>();
            DeviceBrick systemBrick;
            systemBrick = new DeviceBrick();

            foreach(DeviceBrick device in devices)
            {
                if(device.DeviceId == DEV + DRIVE || device.DeviceId == DRIVE)
                {
                    systemBrick = device;
                }
            }
            return systemBrick;
        }
        /// <summary>
        /// Walks up ParentDevice links until a device has no parent or is its own parent, and
        /// returns that device.
        /// </summary>
        protected static IDeviceBrick GetRootDevice(DeviceBrick deviceRootBrick)
        {
            IDeviceBrick device = deviceRootBrick;
            while (device.ParentDevice != null && device.ParentDevice != device)
            {
                device = device.ParentDevice;
            }

            return device;
        }

        private object GetDriveCounterParamsInfo()
        {
            Dictionary<string, object> parametersCounterInfo;

            // The attribute map is built from the RAM configuration before either read path,
            // because both paths use it to produce display values.
            Dictionary<string, PMAttribute> attributes = GetAttributes();

            // The synchronized state picks the source: a live read from the drive, or the values
            // stored in the RAM configuration.
            if (IsConnected())
            {
                parametersCounterInfo = ReadParamsOnline(attributes);
            }
            else
            {
                parametersCounterInfo = ReadParamsOffline(attributes);
            }
            if (attributes != null)
            {
                attributes.Clear();
                attributes = null;
            }

            // Copies each value read into the drive counter group when that group and a matching
            // parameter with a "Value" attribute exist.
            foreach (var param in parametersCounterInfo)
            {
                if (driveCounterGroup != null)
                {
                    ParametersManager.Valorizations.Parameters.IParameter paramVal = driveCounterGroup.GetParameter(param.Key);
                    if (paramVal != null)
                    {
                        PMExtendedAttribute paramAttr = paramVal.GetAttribute("Value");
                        if(paramAttr != null)
                        {
                            ((PMAttribute)paramAttr).ChangeFrom(this, param.Value, true);
                        }
                    }
                }
            }

            // The "DCDone" flag is set to true after every read, online or offline, even if no
            // counter was read.
            if (testDoneAttrib != null)
            {
                testDoneAttrib.ChangeFrom(this, true, true);
            }

            // Returns a map from counter code to display value; online reads leave out counters
            // whose read failed.
            return parametersCounterInfo;
        }

        public bool IsConnected()
        {
            bool isConnected = false;

            if (_synchronizedAttribute != null)
            {
                // Gives true only when the synchronized attribute exists and its string value is
                // exactly "YES".
                isConnected = _synchronizedAttribute.AsString().Equals(SynchronizedAttributeEnumYesId);
            }
            return isConnected;
        }

        private bool IsExpertLevel()
        {
            bool isExpertLevel = false;

            if (passwordLevel != null)
            {
                // The comparison is with the enum member's name, so the level must be stored as
                // the text of that name.
                isExpertLevel = passwordLevel.AsString().Equals(CommonDtmShared.Services.CommParameterEnums.PasswordLevel.EXPERT.ToString());
            }
            return isExpertLevel;
        }

        private Dictionary<string, object> ReadParamsOnline(Dictionary<string, PMAttribute> attributes)
        {
            var driveCounterParams = new Dictionary<string, object>();
            #region Read Non Configuration Reset Params
            // Read Non Reset Params 
            object[] nonResetParams = new object[] { RTHIAddress, GTHIAddress, PTHIAddress, LTHIAddress, NSMIAddress, NTJIAddress };
            // The six addresses go in one non-consistent read; each result is matched to its
            // counter by position in this array.
            object[] commTable = _systemBrick?.ProtocolsManager?.ExecuteCommunicationService(
                ReadParamsNonConsService, nonResetParams);

            // Only the type of the first element is checked; whether each counter is kept depends
            // on its own RWP_OK result.
            if (commTable != null && commTable.Length == 2 && commTable[0] is bool)
            {
                ReadParamResult[] paramResults = (ReadParamResult[])commTable[1];
                if (paramResults != null)
                {
                    // Index 0 to 5 follow the order of nonResetParams: RTHI, GTHI, PTHI, LTHI,
                    // NSMI, NTJI.
                    ReadParamResult eRTHI = paramResults[0];
                    if (eRTHI.result == eReadWriteParam.RWP_OK)
                    {
                        driveCounterParams.Add("RTHI", eRTHI.value);
                    }

                    ReadParamResult eGTHI = paramResults[1];
                    if (eGTHI.result == eReadWriteParam.RWP_OK)
                    {
                        driveCounterParams.Add("GTHI", eGTHI.value);
                    }

                    ReadParamResult ePT = paramResults[2];
                    if (ePT.result == eReadWriteParam.RWP_OK)
                    {
                        driveCounterParams.Add("PTHI", ePT.value);
                    }

                    ReadParamResult eLTHI = paramResults[3];
                    if (eLTHI.result == eReadWriteParam.RWP_OK)
                    {
                        driveCounterParams.Add("LTHI", eLTHI.value);
                    }

                    ReadParamResult eNSMI = paramResults[4];
                    if (eNSMI.result == eReadWriteParam.RWP_OK)
                    {
                        driveCounterParams.Add("NSMI", eNSMI.value);
                    }

                    ReadParamResult eNTJI = paramResults[5];
                    if (eNTJI.result == eReadWriteParam.RWP_OK)
                    {
                        driveCounterParams.Add("NTJI", eNTJI.value);
                    }
                    
                }
            }
            #endregion

            #region Read Configuration Reset Params
            // Read Reset Params
            object[] resetParams = new object[] { RTHAddress, PTHAddress, TACAddress, TAC2Address, NTJAddress, OCFCAddress };
            // A second read for the counters that can be reset; the positions follow resetParams:
            // RTH, PTH, TAC, TAC2, NTJ, OCFC.
            commTable = _systemBrick?.ProtocolsManager?.ExecuteCommunicationService(
                ReadParamsNonConsService, resetParams);

            if (commTable != null && commTable.Length == 2 && commTable[0] is bool)
            {
                ReadParamResult[] paramResults = (ReadParamResult[])commTable[1];
                if (paramResults != null)
                {
                    ReadParamResult eRTH = paramResults[0];
                    if (eRTH.result == eReadWriteParam.RWP_OK)
                    {
                        driveCounterParams.Add("RTH", eRTH.value);
                    }

                    ReadParamResult ePTH = paramResults[1];
                    if (ePTH.result == eReadWriteParam.RWP_OK)
                    {
                        driveCounterParams.Add("PTH", ePTH.value);
                    }

                    ReadParamResult eTAC = paramResults[2];
                    if (eTAC.result == eReadWriteParam.RWP_OK)
                    {
                        driveCounterParams.Add("TAC", eTAC.value);
                    }

                    ReadParamResult eTAC2 = paramResults[3];
                    if (eTAC2.result == eReadWriteParam.RWP_OK)
                    {
                        driveCounterParams.Add("TAC2", eTAC2.value);
                    }

                    ReadParamResult eNTJ = paramResults[4];
                    if (eNTJ.result == eReadWriteParam.RWP_OK)
                    {
                        driveCounterParams.Add("NTJ", eNTJ.value);
                    }

                    ReadParamResult eOCFC = paramResults[5];
                    if (eOCFC.result == eReadWriteParam.RWP_OK)
                    {
                        driveCounterParams.Add("OCFC", eOCFC.value);
                    }

                    // The conversion runs only after the second batch is parsed, so if that read
                    // fails the first batch's values stay raw. It covers keys from both batches
                    // that also have an entry in the attribute map, so OCFC and KTHI are never
                    // converted here.
                    foreach (KeyValuePair<string, PMAttribute> attribute in attributes)
                    {
                        if (driveCounterParams.ContainsKey(attribute.Key))
                        {
                            // The raw value is passed as a string; GetDisplayModeValueFromRawValue
                            // returns it unchanged when the attribute is null or the conversion
                            // gives nothing.
                            driveCounterParams[attribute.Key] = GetDisplayModeValueFromRawValue(attributes[attribute.Key], (driveCounterParams[attribute.Key].ToString()));
                        }
                    }
                }
            }
            #endregion

            return driveCounterParams;
        }

        private Dictionary<string, object> ReadParamsOffline(Dictionary<string, PMAttribute> attributes)
        {
            var driveCounterParams = new Dictionary<string, object>();

            // Offline values come from the RAM configuration; counters whose attribute is missing
            // are left out, so the map may have fewer than thirteen entries.
            if (attributes != null && attributes.Count > 0)
            {
                foreach (KeyValuePair<string, PMAttribute> attribute in attributes)
                {
                    if (attribute.Value != null)
                    {
                        driveCounterParams.Add(attribute.Key, GetDisplayModeValue(attribute.Value));
                    }
                }
            }
            return driveCounterParams;
        }

        private Dictionary<string, PMAttribute> GetAttributes()
        {
            // Thirteen counter codes are mapped to their RAM attributes; a code without a
            // parameter in the RAM configuration maps to null.
            return new Dictionary<string, PMAttribute>() { 
                { "PTHI", GetAttribute("PTHI") },
                { "GTHI", GetAttribute("GTHI") },
                { "KTHI", GetAttribute("KTHI") },
                { "RTHI", GetAttribute("RTHI") },
                { "LTHI", GetAttribute("LTHI") },
                { "NSMI", GetAttribute("NSMI") },
                { "NTJI", GetAttribute("NTJI") },
                { "NTJ", GetAttribute("NTJ") },
                { "TAC", GetAttribute("TAC") },
                { "TAC2", GetAttribute("TAC2") },
                { "OCFC", GetAttribute("OCFC") },
                { "PTH", GetAttribute("PTH") },
                { "RTH", GetAttribute("RTH") },
            };
        }

        /// <summary>
        /// Returns the "Value" attribute of the parameter with this code, or null when the RAM
        /// configuration has no such parameter.
        /// </summary>
        private PMAttribute GetAttribute(string paramCode)
        {
            PMAttribute attribute = null;
            if(ramConfiguration.GetParameter(paramCode)!= null)
            {
                attribute = ramConfiguration.GetParameter(paramCode).GetAttribute("Value");
            }
            return attribute;
        }

        private string GetDisplayModeValue(PMAttribute attribute)
        {
            if (attribute != null)
            {
                // Asks the parameters manager service for the attribute's writable value, which is
                // used as its display text.
                object[] displayModeParam = kernel.ServicesManager.ExecuteInternalService(PARAMETER_MANAGER_SERVICE,
                    new object[] { ParametersManager.Services.PMServicesType.WritableValue, attribute });

                if (displayModeParam != null && displayModeParam.Length > 0 && displayModeParam[0] != null)
                {
                    return displayModeParam[0].ToString();
                }
            }
            // A null attribute, or a service result that is null, empty or has a null first
            // element, gives an empty string.
            return string.Empty;
        }

        private string GetDisplayModeValueFromRawValue(PMAttribute attribute, string rawValue)
        {
            string displayModeValue = rawValue;
            if (attribute != null)
            {
                object[] displayModeParam;
                // A failing conversion is caught and treated like no result, so the raw value is
                // kept; for example, raw "1234" stays "1234".
                try
                {
                    displayModeParam = kernel.ServicesManager.ExecuteInternalService(PARAMETER_MANAGER_SERVICE,
                        new object[] { ParametersManager.Services.PMServicesType.ConvertValueFromRawValueToUI, attribute, rawValue });
                }
                catch (Exception)
                {
                    displayModeParam = null;
                }
                if (displayModeParam != null && displayModeParam.Length >0 )
                {
                    // The first element of a non-empty result is cast to string; a null element
                    // yields null rather than the raw value.
                    displayModeValue = (string)displayModeParam[0];
                }
            }
            return displayModeValue;
        }
    }
}
