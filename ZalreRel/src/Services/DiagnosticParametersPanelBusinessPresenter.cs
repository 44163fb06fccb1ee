/*
 * Backs a drive diagnostic panel. It reads groups of parameters from the device by address through
 * the device brick's ReadParamsNonCons service and pushes each raw value into the matching
 * RAM-configuration parameter. It returns the display strings in one dictionary keyed by group
 * name. TreatCurrentRequest routes view requests, and GetNotificationInfo maps action ids to
 * reads, the warranty-date write and state queries. InitializePresenter resolves the device, the
 * RAM configuration and the Environment attributes and subscribes to their changes; the handlers
 * turn those changes into HMI events, so a switch of the synchronized state to YES triggers a full
 * read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using KernelInterfaces.Techno;
using UIMessagesLibrary;
using UIMessagesLibrary.UISpecificMessages;
using GUIDeviceLibrary.SketchView;
using DD.SysDev.Architecture;
using ArchitectureLayer.Architecture;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Services;
using CommonDtmServices;
using CommonDtmShared.Services;
using DriveTransportServices.DriveTransportTypes;
using DriveTransportTypes = DriveTransportServices.DriveTransportTypes;
using CommonDtmShared.PleaseWaitDialogBox;
using NeraSketchViewCommon;

namespace ZalreRel.Services
{
    /// <summary>
    /// Presenter for diagnostic Parameters panel.
    /// </summary>
    class DiagnosticParametersPanelBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        /// <summary>
        /// Appended to kernel.DomainId and a '#' in InitializePresenter to look up the drive device
        /// brick.
        /// </summary>
        const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";
        /// <summary>
        /// Set from the view through the ShowProgressBar action; when true,
        /// ReadDiagnosticParameters opens the wait dialog before reading and closes it afterwards.
        /// </summary>
        protected bool ProgressbarShown = false;
        /// <summary>
        /// Appended directly to kernel.DomainId, with no separator added, to find the
        /// parameters-manager brick that holds the Environment attributes.
        /// </summary>
        const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        /// <summary>
        /// Attribute path whose YES or NO string value drives both GetDeviceOnlineStatus and
        /// SynchronizedAttributeValueChanged.
        /// </summary>
        const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        const string SynchronizedAttributeEnumYes = "YES";
        const string SynchronizedAttributeEnumNo = "NO";
        /// <summary>
        /// Resolved in InitializePresenter; it stays null if the Environment brick is missing, and
        /// the device is then reported offline.
        /// </summary>
        IAttribute _synchronizedAttribute;
        protected IDeviceBrick deviceBrick;
        IAttribute passwordLevel;
        #region Constants
        //Operation to be done
        protected const string ReadParamsNonCons = "ReadParamsNonCons";
        /// <summary>
        /// Service name used for parameter writes; WriteModeParam and WriteWarrantyDateToDevice
        /// both pass it together with an address-to-WriteParamArgs dictionary.
        /// </summary>
        protected const string WriteParamsNonConsService = "WriteParamsNonCons";
        /// <summary>
        /// Device parameter addresses. In each read group they are requested in the same order as
        /// that group's paramCode array, because results are paired with codes by index.
        /// </summary>
        const ushort TAC_PARM_ADD = 3235;
        const ushort TAC2_PARM_ADD = 3242;
        const ushort NTJ_PARM_ADD = 3248;
        const ushort NTJI_PARM_ADD = 13734;
        const ushort OCFC_PARM_ADD = 13722;
        //ThermalSensor
        const ushort TSU1_PARM_ADD = 13760;
        const ushort TSV1_PARM_ADD = 13762;
        const ushort TSW1_PARM_ADD = 13764;
        //Drive State
        const ushort SUP1_PARM_ADD = 13742;
        const ushort SUP2_PARM_ADD = 13743;
        const ushort SUP3_PARM_ADD = 13744;
        const ushort SUP4_PARM_ADD = 13745;
        const ushort SUP5_PARM_ADD = 13746;
        const ushort ULN_PARM_ADD = 3207;
        const ushort UL1_PARM_ADD = 13747;
        const ushort UL2_PARM_ADD = 13748;
        const ushort UL3_PARM_ADD = 13749;
        const ushort VBUS_PARM_ADD = 3243;

        //FanManagement
        const ushort FSPD_PARM_ADD = 3263;
        const ushort FCPT_PARM_ADD = 3262;
        const ushort FPBT_PARM_ADD = 3264;

        //WarrantyManagement
        const ushort LCAD_PARM_ADD = 13721;

        //Drive Motor
        const ushort HMIS_PARM_ADD = 3240;
        const ushort DP0_PARM_ADD = 7200;
        const ushort LCR_PARM_ADD = 3204;
        const ushort UOP_PARM_ADD = 3208;
        const ushort SPD_PARM_ADD = 12004;
        const ushort RFR_PARM_ADD = 3202;
        #endregion
        /// <summary>
        /// Filled by DriveFirmwareAttValueChange; while it is empty, GetFanOperationTimeParamCode
        /// and the fan read both fall back to FPBT.
        /// </summary>
        private string currentFirmwareVersion = string.Empty;
        /// <summary>
        /// Reused across reads: ReadDiagnosticParameters clears and refills the same instance and
        /// ReleasePresenter clears it, so a caller holding a returned reference sees its contents
        /// change.
        /// </summary>
        Dictionary<string, IList<string>> parameterArray;

        /// <summary>
        /// RAM configuration of the DeviceParameters model; every read writes the raw device values
        /// into its parameters' Value attributes and takes DisplayedValue back from them.
        /// </summary>
        protected IConfiguration ramConfiguration;
        protected ISystemDevice systemDevice;

        protected IParameter driveIdentParamCurrent = null;
        /// <summary>
        /// Raw thermal-sensor readings above this limit are turned into negative numbers in
        /// ReadDiagnosticThermalSensorParameters.
        /// </summary>
        private const int MAX_THERMALSENSOR_VALUE = 0xFFFE;
        private const string SystemBrickPath = "NERA#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";

        /// <summary>
        /// Subscribed in InitializePresenter and detached again in ReleasePresenter.
        /// </summary>
        protected IAttribute sizeAttrribute = null;
        protected IAttribute progressBarAttrribute = null;
        /// <summary>
        /// Created on first use in ShowProgressBar and kept for later calls.
        /// </summary>
        PleaseDialogBoxManager pleaseDialogBoxManager = null;
        /// <summary>
        /// Environment attribute whose string value reaches the view through the IsBrickLeft action
        /// and RearrangeBrick events.
        /// </summary>
        IAttribute brickPosition;
        /// <summary>
        /// Forwards the new brick position string to the view as a RearrangeBrick event; a null
        /// attribute sends a null value.
        /// </summary>
        void BrickPosAttributeValueChanged(object sender, IAttribute attribute)
        {
            EventInfo eventInfoLabs = new EventInfo(panelId) { InfoId = "RearrangeBrick", Value = attribute?.AsString() };
            
            NotifyHMIEventOccured(eventInfoLabs);
        }

        //This event will be raised when size attribute value changed
        private void sizeAttrribute_ValueChanged(object sender, IAttribute attribute)
        {
            bool enableThermalSensor = false;
            if (attribute != null)
            {
                ushort sizeValue;
                // The thermal sensor is shown only for a SIZE above 3: a value of 4 enables it and
                // 3 does not. A value that fails to parse leaves sizeValue at 0 and disables it,
                // the same as a null attribute.
                ushort.TryParse(attribute.AsObject().ToString(), out sizeValue);
                if (sizeValue > 3)
                {
                    enableThermalSensor = true;
                }
            }
            // Sent on every size change, including a null attribute, so the view always receives
            // an explicit true or false.
            EventInfo eventinfo = new EventInfo(panelId) { InfoId = "ThermalSensor", Value = enableThermalSensor };
            NotifyHMIEventOccured(eventinfo);
        }

        //This event will be raised when Drive Firmware attribute value changed
        private void DriveFirmwareAttValueChange(object sender, IAttribute attribute)
        {
            string fanOperationParamCode = string.Empty;
            // Remembered so that later GetFanOpTimeLbl requests and fan reads apply the same
            // version-prefix check.
            currentFirmwareVersion = attribute.AsString();
            // Only a version beginning with V1.1 uses FCPT; every other version, V1.2 included,
            // uses FPBT, the same rule as in GetFanOperationTimeParamCode.
            if (attribute.AsString().StartsWith("V1.1"))
                fanOperationParamCode = "FCPT";
            else
                fanOperationParamCode = "FPBT";

            EventInfo eventinfo = new EventInfo(panelId) { InfoId = "SetLableText", Value = fanOperationParamCode };
            NotifyHMIEventOccured(eventinfo);
        }

        /// <summary>
        /// Routes PerformActionRqst to GetNotificationInfo and GetInfoRqst to an info lookup; any
        /// other request type, or a GetInfoRqst with a null InfoId, yields a null response.
        /// </summary>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage response = null;
            if (request != null)
            {
                if (request is PerformActionRqst)
                {
                    response = GetNotificationInfo(request as PerformActionRqst);
                }

                else if (request is GetInfoRqst)
                {
                    var getInfoRqst = (GetInfoRqst)request;

                    // IsPS3FDT is answered by the base implementation directly, bypassing any
                    // override of GetInfoIdValue; every other id goes through the virtual call.
                    if ((getInfoRqst.InfoId != null) && (getInfoRqst.InfoId != ("IsPS3FDT")))
                    {
                        response = GetInfoIdValue(getInfoRqst.InfoId);
                    }
                    else if ((getInfoRqst.InfoId != null) && (getInfoRqst.InfoId == ("IsPS3FDT")))
                    {
                        response = base.GetInfoIdValue(getInfoRqst.InfoId);
                    }
                }
            }
            return response;
        }

        /// <summary>
        /// True only when the ServiceExpertLevel attribute's string equals the name of
        /// CommParameterEnums.PasswordLevel.Advanced; a missing attribute counts as not expert.
        /// </summary>
        private bool IsExpertLevel()
        {
            bool isExpertLevel = false;
            if (passwordLevel != null)
            {
                isExpertLevel = ((string)passwordLevel.AsString()).Equals(CommParameterEnums.PasswordLevel.Advanced.ToString());
            }
            return isExpertLevel;
        }

        /// <summary>
        /// Only the exact string YES counts as online; NO, any other value and a missing attribute
        /// all return false.
        /// </summary>
        private bool GetDeviceOnlineStatus()
        {
            if (_synchronizedAttribute != null)
            {
                if(_synchronizedAttribute.AsString() == SynchronizedAttributeEnumYes)
                {
                    return true; ;
                }
                else if(_synchronizedAttribute.AsString() == SynchronizedAttributeEnumNo)
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps an action id to its handler and wraps the result in a PerformActionRspExt carrying
        /// the same id; a null request, a null id or an unknown id returns null.
        /// </summary>
        public virtual UiResponseMessage GetNotificationInfo(PerformActionRqst request)
        {
            if((request != null) && (request.ActionId != null))
            {
                PerformActionRspExt performActionRsp = new PerformActionRspExt(panelId) { ActionId = request.ActionId };

                //Gets the diagnostic parameters values from the device
                if (request.ActionId == "GetData")
                {
                    performActionRsp.Result = ReadDiagnosticParameters();
                    return performActionRsp;
                }

                //Writes the warranty date to device
                if (request.ActionId == "WriteWarrantyDate")
                {
                    // Arguments must be a boxed DateTime; any other type makes the unboxing cast
                    // throw InvalidCastException.
                    performActionRsp.Result = WriteWarrantyDate((DateTime)request.Arguments);
                    return performActionRsp;
                }

                if (request.ActionId == "GetFanOpTimeLbl")
                {
                    performActionRsp.Result = GetFanOperationTimeParamCode();
                    return performActionRsp;
                }

                //To get device online status
                if (request.ActionId == "GetOnlineStatus")
                {
                    performActionRsp.Result = GetDeviceOnlineStatus();
                    return performActionRsp;
                }

                if (request.ActionId == "ThermalSensor")
                {
                    // Returns the bool derived from the current SIZE value, not the size itself.
                    performActionRsp.Result = GetDriveSize();
                    return performActionRsp;
                }

                //To get Brick position
                if (request.ActionId == "IsBrickLeft")
                {
                    // Returns the brickPosition attribute's string unchanged.
                    performActionRsp.Result = brickPosition.AsString();
                    return performActionRsp;
                }



                //Gets the operation level from the device
                if (request.ActionId == "IsExpertLevel")
                {
                    performActionRsp.Result = IsExpertLevel();
                    return performActionRsp;
                }
                //Gets the enable progress bar from the View
                if (request.ActionId == "ShowProgressBar")
                {
                    // Only records the flag, and Arguments must be a boxed bool; the dialog itself
                    // is shown later by ReadDiagnosticParameters.
                    ProgressbarShown = (bool)request.Arguments;
                    performActionRsp.Result = true;
                    return performActionRsp;
                }
            }
            return null;
        }

        /// <summary>
        /// Opens or closes the wait dialog for the drive device. The manager is built once from
        /// deviceBrick cast to DeviceBrick, so a brick of another type passes null to its
        /// constructor. The return value is always true.
        /// </summary>
        protected object ShowProgressBar(bool showProgress)
        {
            if (pleaseDialogBoxManager == null)
            {
                pleaseDialogBoxManager = new PleaseDialogBoxManager(deviceBrick as DeviceBrick);
            }
            if (pleaseDialogBoxManager != null)
            {
                if (showProgress)
                {
                    pleaseDialogBoxManager.LaunchWaitDialogBox();
                }
                else if (!showProgress)
                {
                     pleaseDialogBoxManager.CloseWaitDialogBox();
                }
            }
            return true;
        }

        /// <summary>
        /// Applies the same rule as sizeAttrribute_ValueChanged but reads SIZE on demand. A value
        /// above 3 gives true; a missing RAM configuration, a missing Value attribute or an
        /// unparsable value gives false.
        /// </summary>
        private object GetDriveSize()
        {
            bool enableThermalSensor = false;
            if (ramConfiguration != null)
            {
                IExtendedAttribute attribute = ramConfiguration.GetParameter("SIZE").GetAttribute("Value");
                if (attribute != null)
                {
                    ushort sizeValue;
                    ushort.TryParse(attribute.AsObject().ToString(), out sizeValue);
                    if (sizeValue > 3)
                    {
                        enableThermalSensor = true;
                    }
                }
            }
            return enableThermalSensor;
        }
        #region Write Warranty date
        /// <summary>
        /// Encodes the date into one 16-bit word, then places the LCAD write between
        /// WriteModeParam(true) and WriteModeParam(false). The closing call runs whatever the write
        /// returned, and only the LCAD write's success is returned; the mode writes' results are
        /// not checked.
        /// </summary>
        private bool WriteWarrantyDate(DateTime dateTime)
        {
            uint dateValue = ConvertDate(dateTime);
            WriteModeParam(true);
            bool writeOperation = WriteWarrantyDateToDevice(dateValue);
            WriteModeParam(false);
            return writeOperation;
        }

        private bool WriteWarrantyDateToDevice(uint dateValue)
        {
            Dictionary<ushort, WriteParamArgs> parametersAddrAndValueMap = new Dictionary<ushort, WriteParamArgs>();
            // LCAD is written as UINT16, so the encoded date must fit in 16 bits, which
            // ConvertDate ensures by building exactly 16 bits.
            parametersAddrAndValueMap.Add(LCAD_PARM_ADD, new WriteParamArgs { type = DriveTransportTypes.eType.UINT16, value = dateValue });
            object[] result = deviceBrick.ProtocolsManager.ExecuteCommunicationService(WriteParamsNonConsService, parametersAddrAndValueMap);
            // Success requires the service to return exactly two items with a true bool first; a
            // null or differently shaped result counts as failure.
            return ((result != null) && (result.Length == 2) && (result[0] is bool) && ((bool)result[0]));
        }
        /// <summary>
        /// Get integer value from BitArray Object
        /// </summary>
        /// <param name="bitArray"></param>
        /// <returns></returns>
        uint GetIntFromBitArray(BitArray bitArray)
        {
            uint value = 0;
            // Sums 2^i for each set bit i, with bit 0 as the least significant; bits 0 and 5 set
            // give 1 + 32 = 33. Each power goes through Convert.ToUInt16, which throws
            // OverflowException from bit 16 upward, so inputs hold at most 16 bits, as
            // ConvertDate's do.
            for (int i = 0; i < bitArray.Count; ++i)
            {
                if (bitArray[i])
                {
                    value += Convert.ToUInt16(Math.Pow(2, i));
                }
            }
            return value;
        }

        /// <summary>
        /// Packs a date into 16 bits: the day in bits 0–4, the month in bits 5–8 and the years
        /// since 2000 in bits 9–15. Day 17, month 5 and year offset 23 give 17 + 5·32 + 23·512 =
        /// 11953. Only the low bits of each part are kept, so years outside 2000–2127 wrap.
        /// </summary>
        private uint ConvertDate(DateTime dateTime)
        {
            int Year = dateTime.Year;
            int Month = dateTime.Month;
            int Day = dateTime.Day;

            // The year field is stored relative to 2000 and holds 7 bits.
            Year -= 2000;
            // On little-endian platforms the first byte from BitConverter is the low byte, so
            // BitArray index 0 is each value's least significant bit.
            byte[] daybytes = BitConverter.GetBytes(Day);
            byte[] monthbytes = BitConverter.GetBytes(Month);
            byte[] yearbytes = BitConverter.GetBytes(Year);

            BitArray dayBit = new BitArray(daybytes);
            BitArray monthBit = new BitArray(monthbytes);
            BitArray yearBit = new BitArray(yearbytes);

            // Sixteen bits, all false until the three loops fill bits 0–4, 5–8 and 9–15.
            BitArray finalBitArrray = new BitArray(16);
            int count = 0;
            // day Copy
            for (int j = 0; j <= 4; j++)
            {
                finalBitArrray[j] = dayBit[count];
                count++;
            }

            int monthcount = 5;
            int monthBitCount = 0;
            for (int j = 5; j <= 8; j++)
            {
                finalBitArrray[monthcount] = monthBit[monthBitCount];
                monthcount++;
                monthBitCount++;
            }

            int yearCount = 9;
            int yeaBitCount = 0;
            for (int j = 9; j <= 15; j++)
            {
                finalBitArrray[yearCount] = yearBit[yeaBitCount];
                yearCount++;
                yeaBitCount++;
            }
            uint value = GetIntFromBitArray(finalBitArrray);
            return value;
        }

        //Enable/Disable write simulation
        private bool WriteModeParam(bool writeToTp)
        {
            // Writes one of two fixed UINT16 values to address 1500 through the same write
            // service. True selects the value sent before the warranty write and false the value
            // sent after it.
            Dictionary<ushort, WriteParamArgs> parametersAddrAndValueMap = new Dictionary<ushort, WriteParamArgs>();
            if (writeToTp)
            {
                parametersAddrAndValueMap.Add(1500, new WriteParamArgs { type = DriveTransportTypes.eType.UINT16, value = 21584 });
            }
            else
                parametersAddrAndValueMap.Add(1500, new WriteParamArgs { type = DriveTransportTypes.eType.UINT16, value = 20299 });
            object[] result = deviceBrick.ProtocolsManager.ExecuteCommunicationService(WriteParamsNonConsService, parametersAddrAndValueMap);
            return ((result != null) && (result.Length == 2) && (result[0] is bool) && ((bool)result[0]));
        }

        #endregion
        /// <summary>
        /// On YES, reads every group, sends the dictionary as SetParamValues and enables the
        /// warranty-date control; on NO, only disables that control. OnlineStateChanged then
        /// follows for any non-null value, true only for YES, so an unrecognised value reports
        /// offline without touching the control. A null attribute sends nothing.
        /// </summary>
        protected void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            object data = false;
            bool showDeviceOnlineData = false;
            if (attribute != null)
            {
                if (attribute.AsString() == SynchronizedAttributeEnumYes)
                {
                    showDeviceOnlineData = true;
                    // The device reads run synchronously inside this change handler, with the wait
                    // dialog if the view enabled it.
                    data = ReadDiagnosticParameters();
                    EventInfo eventinfo = new EventInfo(panelId) { InfoId = "SetParamValues", Value = data };
                    NotifyHMIEventOccured(eventinfo);
                    EventInfo eventinfoDates = new EventInfo(panelId) { InfoId = "EnableWarrantyDateControl", Value = true };
                    NotifyHMIEventOccured(eventinfoDates);
                }
                else if (attribute.AsString() == SynchronizedAttributeEnumNo)
                {
                    EventInfo eventinfoDates = new EventInfo(panelId) { InfoId = "EnableWarrantyDateControl", Value = false };
                    NotifyHMIEventOccured(eventinfoDates);
                }

                EventInfo eventinfoLabs = new EventInfo(panelId) { InfoId = "OnlineStateChanged", Value = showDeviceOnlineData };
                NotifyHMIEventOccured(eventinfoLabs);
            }
        }
        /// <summary>
        /// V1.1 gives FCPT; V1.2, any other version and an empty version all give FPBT.
        /// </summary>
        private string GetFanOperationTimeParamCode()
        {
            if ((currentFirmwareVersion != string.Empty) && (currentFirmwareVersion.StartsWith("V1.1")))
            {
                return "FCPT";
            }
            else if ((currentFirmwareVersion != string.Empty) && (currentFirmwareVersion.StartsWith("V1.2")))
            {
                return "FPBT";
            }
            return "FPBT";
        }
        /// <summary>
        /// Reads the groups in a fixed order: thermal sensor, drive state, fan, warranty, then
        /// motor. Each group is one service call, and its list is stored under the group key.
        /// Because the dictionary is emptied first, the ContainsKey checks always pass and every
        /// group is read on each call. A group whose read fails or times out still gets an entry,
        /// an empty list.
        /// </summary>
        private object ReadDiagnosticParameters()
        {
            if (ProgressbarShown)
            {
                ShowProgressBar(true);
            }
            //To clear the dictionary before reading back all the key value pair;
            if (parameterArray != null)
            {
                // Clearing reuses the instance, so a dictionary returned by an earlier call is
                // emptied here as well.
                parameterArray.Clear();
            }
            else
            {
                parameterArray = new Dictionary<string, IList<string>>();
            }

            if (!parameterArray.ContainsKey("ThermalSensor"))
            {
                //To read Device Thermal Sensor Diagnostic Parameters Values from the device
                IList<string> driveInfoParameters = ReadDiagnosticThermalSensorParameters();
                parameterArray.Add("ThermalSensor", driveInfoParameters);
            }

            if (!parameterArray.ContainsKey("DriveState"))
            {
                //To read Device Drive Status Diagnostic Parameters Values from the device
                IList<string> driveStateParameters = ReadDiagnosticDriveStateParameters();
                parameterArray.Add("DriveState", driveStateParameters);
            }

            if (!parameterArray.ContainsKey("FanManagement"))
            {
                //To read Device Fan Management Diagnostic Parameters Values from the device
                IList<string> fanManagementParameters = ReadDiagnosticFanManagementParameters();
                parameterArray.Add("FanManagement", fanManagementParameters);
            }

            if (!parameterArray.ContainsKey("WarrantyManagement"))
            {
                //To read Device Warranty Management Diagnostic Parameters Values from the device
                IList<string> warrantyParameters = ReadDiagnosticWarrantyManagementParameters();
                parameterArray.Add("WarrantyManagement", warrantyParameters);
            }

            if (!parameterArray.ContainsKey("ReadStausMotorParameter"))
            {
                //To read Device Drive Motor Diagnostic Parameters Values from the device
                IList<string> motorParameters = ReadDiagnosticDriveMotorParameters();
                // The motor group's key is the exact string ReadStausMotorParameter; readers of
                // the dictionary must use it unchanged.
                parameterArray.Add("ReadStausMotorParameter", motorParameters);
            }

            if (ProgressbarShown)
            {
                // Closes the wait dialog opened above once all five groups are stored.
                ShowProgressBar(false);
            }
            return parameterArray;
        }
        /// <summary>
        /// Unsubscribes the value-changed handlers so that a released presenter no longer receives
        /// attribute notifications.
        /// </summary>
        /// <summary>
        /// Finds the drive device and its RAM configuration, the system device and the Environment states
        /// (synchronized, service password level); follows the synchronized state and the drive size (SIZE),
        /// which ReleasePresenter stops.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // Each lookup uses a null-conditional chain, so a missing device, model or brick
            // leaves the dependent fields null instead of throwing.
            deviceBrick = kernel.ElementsProvider.GetElement<IDeviceBrick>(kernel.DomainId + "#" + DeviceBrickPath);
            ramConfiguration = deviceBrick?.ParametersManager?.GetModel("DeviceParameters")?.GetConfiguration("RAM");
            // Unlike the drive and Environment lookups, the system device path is used without the
            // domain prefix.
            systemDevice = kernel.ElementsProvider.GetElement<ISystemDevice>(SystemBrickPath);
            var environment = kernel.ElementsProvider.GetElement<global::ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            _synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
            passwordLevel = environment?.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel");
            // The SIZE Value attribute is subscribed so the view can show or hide the thermal
            // sensor when the drive size changes.
            sizeAttrribute = ramConfiguration?.GetParameter("SIZE")?.GetAttribute("Value");
            brickPosition = environment?.GetAttribute(DiagnosticParameterInfo.BrickPositionPath);
            // Each handler is attached only if its attribute was found; ReleasePresenter detaches
            // the same three handlers.
            if (brickPosition != null)
            {
                brickPosition.ValueChanged += BrickPosAttributeValueChanged;
            }
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged += SynchronizedAttributeValueChanged;
            }
            if (sizeAttrribute != null)
            {
                sizeAttrribute.ValueChanged += sizeAttrribute_ValueChanged;
            }
            // The subscriptions above are made before the base initialization runs.
            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Also empties the cached parameter dictionary before the base release, so a reference
        /// returned by an earlier read becomes empty too.
        /// </summary>
        public override bool ReleasePresenter()
        {
            if (sizeAttrribute != null)
            {
                sizeAttrribute.ValueChanged -= sizeAttrribute_ValueChanged;
            }
            if (brickPosition != null)
            {
                brickPosition.ValueChanged -= BrickPosAttributeValueChanged;
            }
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged -= SynchronizedAttributeValueChanged;
            }
            if (parameterArray != null)
            {
                parameterArray.Clear();
            }
            return base.ReleasePresenter();
        }
        #region IGBT Parameters

        /// <summary>
        /// Read IGBT diagnostic parameters.
        /// </summary>
        /// <returns>List of Parameters String.</returns>
        private IList<string> ReadDiagnosticIGBTParameters()
        {
            List<string> driveInfoParameters = new List<string>();
            // Codes are listed in the same order as the addresses requested below; the i-th result
            // is written to the parameter named paramCode[i].
            string[] paramCode = { "TAC", "TAC2", "NTJ", "NTJI", "OCFC" };
            // Nothing is requested when there is no device brick or its protocols manager reports
            // a timeout; an empty list is returned instead.
            if ((this.deviceBrick != null) && (this.deviceBrick.ProtocolsManager.IsInTimeout() == false))
            {
                //To access the IGBT Parameters from Device
                object[] result = this.deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadParamsNonCons, new object[] { TAC_PARM_ADD, TAC2_PARM_ADD, NTJ_PARM_ADD, NTJI_PARM_ADD, OCFC_PARM_ADD });

                //5 diagnostic parameters in IGBT
                if ((result != null) && (result.Length == 2) && (result[0] is bool) && ((bool)result[0]))
                {
                    ReadParamResult[] listOresult = (ReadParamResult[])result[1];
                    if (listOresult != null)
                    {
                        for (int i = 0; i < listOresult.Length; i++)
                        {
                            // A result count other than five stops the loop on its first pass and
                            // leaves the list empty; an empty result array also gives an empty
                            // list.
                            if (listOresult.Length != 5)
                                break;

                            // A code missing from the RAM configuration, or one without a Value
                            // attribute, is skipped with no placeholder, so later strings move up
                            // one position.
                            IParameter ParameterRead = this.ramConfiguration.GetParameter(paramCode[i]);
                            if (ParameterRead != null)
                            {
                                IExtendedAttribute attribute = ParameterRead.GetAttribute("Value");
                                if (attribute != null)
                                {
                                    // ChangeFrom names this presenter as the source of the change
                                    // on the shared RAM attribute.
                                    attribute.ChangeFrom(this, listOresult[i].value);
                                    // DisplayedValue is read after the value is updated; when it
                                    // is null, the raw value's ToString is used instead.
                                    string displayedValue = ParameterRead.GetAttributeValue("DisplayedValue") ?? listOresult[i].value.ToString();
                                    driveInfoParameters.Add(displayedValue);
                                }
                            }
                        }
                    }
                }
            }
            return driveInfoParameters;
        }
        #endregion

        #region Thermal Sensor Parameters

        /// <summary>
        /// Read Thermal Sensor diagnostic parameters.
        /// </summary>
        /// <returns>List of Parameters String.</returns>
        private IList<string> ReadDiagnosticThermalSensorParameters()
        {
            List<string> driveInfoParameters = new List<string>();
            // Three codes, paired by index with the TSU1, TSV1 and TSW1 addresses.
            string[] paramCode = { "TSU1", "TSV1", "TSW1" };
            if ((this.deviceBrick != null) && (this.deviceBrick.ProtocolsManager.IsInTimeout() == false))
            {
                //To access the Thermal Sensor Parameters from Device
                object[] result = this.deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadParamsNonCons, new object[] { TSU1_PARM_ADD, TSV1_PARM_ADD, TSW1_PARM_ADD });

                //3 diagnostic parameters in Thermal Sensor
                if ((result != null) && (result.Length == 2) && (result[0] is bool) && ((bool)result[0]))
                {
                    ReadParamResult[] listOresult = (ReadParamResult[])result[1];
                    if (listOresult != null)
                    {
                        for (int i = 0; i < listOresult.Length; i++)
                        {
                            // Any result count other than three yields an empty list.
                            if (listOresult.Length != 3)
                                break;

                            IParameter ParameterRead = this.ramConfiguration.GetParameter(paramCode[i]);
                            if (ParameterRead != null)
                            {
                                IExtendedAttribute attribute = ParameterRead.GetAttribute("Value");
                                if (attribute != null)
                                {
                                    // Readings above 0xFFFE (65534) are stored as 65534 minus the
                                    // reading, so a raw 65535 becomes -1. That number is written
                                    // to the attribute and shown as its decimal string, bypassing
                                    // DisplayedValue.
                                    if ((int)listOresult[i].value > MAX_THERMALSENSOR_VALUE)
                                    {
                                        int tempVal = MAX_THERMALSENSOR_VALUE - ((int)listOresult[i].value);
                                        attribute.ChangeFrom(this, tempVal);
                                        driveInfoParameters.Add(tempVal.ToString());
                                    }
                                    else
                                    {
                                        attribute.ChangeFrom(this, listOresult[i].value);
                                        string displayedValue = ParameterRead.GetAttributeValue("DisplayedValue") ?? listOresult[i].value.ToString();
                                        driveInfoParameters.Add(displayedValue);

                                    }
                                }
                            }
                        }
                    }
                }
            }
            return driveInfoParameters;
        }
        #endregion

        #region Drive State Parameters

        /// <summary>
        /// Read Drive State diagnostic parameters.
        /// </summary>
        /// <returns>List of Parameters String.</returns>
        private IList<string> ReadDiagnosticDriveStateParameters()
        {
            List<string> driveInfoParameters = new List<string>();
            // Ten codes, in the same order as the ten addresses in the request below.
            string[] paramCode = { "SUP1", "SUP2", "SUP3", "SUP4", "SUP5", "ULN", "UL1", "UL2", "UL3", "VBUS" };
            if ((this.deviceBrick != null) && (this.deviceBrick.ProtocolsManager.IsInTimeout() == false))
            {
                //To access the Drive State Parameters from Device
                object[] result = this.deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadParamsNonCons, new object[] { SUP1_PARM_ADD, SUP2_PARM_ADD, SUP3_PARM_ADD, SUP4_PARM_ADD, SUP5_PARM_ADD, ULN_PARM_ADD, UL1_PARM_ADD, UL2_PARM_ADD, UL3_PARM_ADD, VBUS_PARM_ADD });

                //10 diagnostic parameters in Drive State
                if ((result != null) && (result.Length == 2) && (result[0] is bool) && ((bool)result[0]))
                {
                    ReadParamResult[] listOresult = (ReadParamResult[])result[1];
                    if (listOresult != null)
                    {
                        for (int i = 0; i < listOresult.Length; i++)
                        {
                            // Any result count other than ten leaves the list empty.
                            if (listOresult.Length != 10)
                                break;
                            IParameter ParameterRead = this.ramConfiguration.GetParameter(paramCode[i]);
                            if (ParameterRead != null)
                            {
                                IExtendedAttribute attribute = ParameterRead.GetAttribute("Value");
                                if (attribute != null)
                                {
                                    attribute.ChangeFrom(this, listOresult[i].value);
                                    // Enumerated attributes are shown as the text from the
                                    // ParametersManagerServices GetEnumValue service, taken from
                                    // the first item of its result. A null service result adds
                                    // nothing, which shifts later entries.
                                    if (attribute is IEnumerableAttribute)
                                    {
                                        object[] result1 = kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", new object[] { PMServicesType.GetEnumValue, attribute });
                                        if (result1 != null)
                                        {
                                            driveInfoParameters.Add((String)result1[0]);
                                        }
                                    }
                                    else
                                    {
                                        string displayedValue = ParameterRead.GetAttributeValue("DisplayedValue") ?? listOresult[i].value.ToString();
                                        driveInfoParameters.Add(displayedValue);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return driveInfoParameters;
        }
        #endregion

        #region Fan Management Parameters
        /// <summary>
        /// Read Fan Management diagnostic parameters.
        /// </summary>
        /// <returns>List of Parameters String.</returns>
        private IList<string> ReadDiagnosticFanManagementParameters()
        {
            List<string> driveInfoParameters = new List<string>();
            // Both the code list and the addresses depend on the firmware version captured by
            // DriveFirmwareAttValueChange; before any version is known, the FSPD and FPBT pair is
            // read.
            string[] paramCode = null;
            object[] result = null;
            if ((this.deviceBrick != null) && (this.deviceBrick.ProtocolsManager.IsInTimeout() == false))
            {
                //To access the List of Fan Parameters from Device
                if (currentFirmwareVersion.StartsWith("V1.1"))
                {
                    paramCode = new string[] { "FSPD", "FCPT" };
                    result = this.deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadParamsNonCons, new object[] { FSPD_PARM_ADD, FCPT_PARM_ADD });
                }
                else
                {
                    paramCode = new string[] { "FSPD", "FPBT" };
                    result = this.deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadParamsNonCons, new object[] { FSPD_PARM_ADD, FPBT_PARM_ADD });
                }

                //2 diagnostic parameters in Fan
                if ((result != null) && (result.Length == 2) && (result[0] is bool) && ((bool)result[0]))
                {
                    ReadParamResult[] listOresult = (ReadParamResult[])result[1];
                    if (listOresult != null)
                    {
                        for (int i = 0; i < listOresult.Length; i++)
                        {
                            // Expects exactly two results, FSPD first and the operation-time code
                            // second.
                            if (listOresult.Length != 2)
                                break;
                            IParameter ParameterRead = this.ramConfiguration.GetParameter(paramCode[i]);
                            if (ParameterRead != null)
                            {
                                IExtendedAttribute attribute = ParameterRead.GetAttribute("Value");
                                if (attribute != null)
                                {
                                    attribute.ChangeFrom(this, listOresult[i].value);
                                    string displayedValue = ParameterRead.GetAttributeValue("DisplayedValue") ?? listOresult[i].value.ToString();
                                    driveInfoParameters.Add(displayedValue);
                                }
                            }
                        }
                    }
                }
            }
            return driveInfoParameters;
        }
        #endregion

        #region Drive Motor Parameters
        /// <summary>
        /// Read Drive Motor diagnostic parameters.
        /// </summary>
        /// <returns>List of Parameters String.</returns>
        private IList<string> ReadDiagnosticDriveMotorParameters()
        {
            List<string> driveInfoParameters = new List<string>();
            // Six codes, matching the six addresses requested below by position.
            string[] paramCode = { "HMIS", "DP0", "LCR", "UOP", "SPD", "RFR" };
            if ((this.deviceBrick != null) && (this.deviceBrick.ProtocolsManager.IsInTimeout() == false))
            {
                //To access the Drive Motor Parameters from Device
                object[] result = this.deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadParamsNonCons, new object[] { HMIS_PARM_ADD, DP0_PARM_ADD, LCR_PARM_ADD, UOP_PARM_ADD, SPD_PARM_ADD, RFR_PARM_ADD });

                //6 diagnostic parameters in Drive Motor
                if ((result != null) && (result.Length == 2) && (result[0] is bool) && ((bool)result[0]))
                {
                    ReadParamResult[] listOresult = (ReadParamResult[])result[1];
                    if (listOresult != null)
                    {
                        for (int i = 0; i < listOresult.Length; i++)
                        {
                            if (listOresult.Length != 6)
                                break;

                            IParameter ParameterRead = this.ramConfiguration.GetParameter(paramCode[i]);
                            if (ParameterRead != null)
                            {
                                IExtendedAttribute attribute = ParameterRead.GetAttribute("Value");
                                if (attribute != null)
                                {
                                    attribute.ChangeFrom(this, listOresult[i].value);
                                    // Enumerated attributes are resolved through GetEnumValue
                                    // exactly as in the drive-state group.
                                    if (attribute is IEnumerableAttribute)
                                    {
                                        object[] result1 = kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", new object[] { PMServicesType.GetEnumValue, attribute });
                                        if (result1 != null)
                                        {
                                            driveInfoParameters.Add((String)result1[0]);
                                        }
                                    }
                                    else
                                    {
                                        string displayedValue = ParameterRead.GetAttributeValue("DisplayedValue") ?? listOresult[i].value.ToString();
                                        driveInfoParameters.Add(displayedValue);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return driveInfoParameters;
        }
        #endregion

        #region Warranty Management Parameters
        /// <summary>
        /// Read Warranty Management diagnostic parameters.
        /// </summary>
        /// <returns>List of Parameters String.</returns>
        private IList<string> ReadDiagnosticWarrantyManagementParameters()
        {
            List<string> driveInfoParameters = new List<string>();
            if ((this.deviceBrick != null) && (this.deviceBrick.ProtocolsManager.IsInTimeout() == false))
            {
                //To access the Warranty Management Parameters from Device
                object[] result = this.deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadParamsNonCons, new object[] { LCAD_PARM_ADD });

                //1 diagnostic parameters in Warranty Management
                if ((result != null) && (result.Length == 2) && (result[0] is bool) && ((bool)result[0]))
                {
                    ReadParamResult[] listOresult = (ReadParamResult[])result[1];
                    if (listOresult != null)
                    {
                        for (int i = 0; i < listOresult.Length; i++)
                        {
                            // Only a single result is accepted.
                            if (listOresult.Length != 1)
                                break;
                            // The one result always goes to LCAD, so no code array is needed here.
                            IParameter ParameterRead = this.ramConfiguration.GetParameter("LCAD");
                            if (ParameterRead != null)
                            {
                                IExtendedAttribute attribute = ParameterRead.GetAttribute("Value");
                                if (attribute != null)
                                {
                                    DateTimeDecoder dateTimeDecoder = new DateTimeDecoder();
                                    ushort value = 0;
                                    // If the raw value does not parse as a ushort, the placeholder
                                    // 00/00/0000 is shown, while the raw value is still written to
                                    // the attribute.
                                    string dateTime = "00/00/0000";
                                    if (ushort.TryParse(listOresult[i].value.ToString(), out value))
                                    {
                                        // The display string comes from DateTimeDecoder.GetDate;
                                        // ConvertDate builds the word written to this same
                                        // address.
                                        dateTime = dateTimeDecoder.GetDate(value);
                                    }
                                    attribute.ChangeFrom(this, listOresult[i].value);
                                    // The view receives the date string, not the raw value.
                                    driveInfoParameters.Add(dateTime);
                                }
                            }
                        }
                    }
                }
            }
            return driveInfoParameters;
        }
        #endregion
    }
}
