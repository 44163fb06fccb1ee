/*
 * Runs the drive's fan auto-test for a panel and mirrors some environment state to it.
 * InitializePresenter looks up the drive device brick, the fan test group and checkbox attribute
 * in its parameter model, the environment state attributes and the drive firmware version, and
 * subscribes to three of them; ReleasePresenter removes those handlers. UI requests come in
 * through TreatCurrentRequest: info requests read the synchronized state or the expert password
 * level, set-info requests write the checkbox, and perform-action requests run ExecuteAction.
 * ExecuteAction writes mode and diagnostic parameters through WriteDiagnosticCommand, waits, reads
 * fan speed and completion status, decodes the result bits and writes text results into the fan
 * test group.
 */
using System;
using System.Collections.Generic;
using DD.SysDev.Architecture;
using DriveTransportServices;
using DriveTransportTypes = DriveTransportServices.DriveTransportTypes;
using KernelInterfaces.Techno;
using NeraSketchViewCommon;
using ParametersManager;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;
using CommonDtmShared.Services;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Groups;
using GUIDeviceLibrary.SketchView;


namespace ZalreRel.Services.DriveAutoTest
{
    public class DATFansBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        /// <summary>
        /// Drive parameter addresses used by the test: DiacParmAdd receives the diagnostic command,
        /// DiasParmAdd is polled for completion, FspdParmAdd is read as fan speed, and FcptParmAdd
        /// or FpbtParmAdd, chosen by firmware version, is read as the second value shown as
        /// operation time.
        /// </summary>
        private const ushort DiacParmAdd = 13702;
        private const ushort DiasParmAdd = 13728;
        private const ushort FspdParmAdd = 3263;
        private const ushort FcptParmAdd = 3262;
        private const ushort FpbtParmAdd = 3264;

        /// <summary>
        /// ModeParmAdd receives TpValue before the test and OkValue in ExecuteAction's finally
        /// block; DfanParmAdd holds the result bits that ReadDiagnosticResult decodes.
        /// </summary>
        private const ushort ModeParmAdd = 1500;
        private const ushort DfanParmAdd = 13726;

        private const ushort OkValue = 20299;
        private const ushort TpValue = 21584;        
        /// <summary>
        /// Relative path; InitializePresenter prefixes it with the kernel domain id and "#".
        /// </summary>
        private const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";

        /// <summary>
        /// Upper bound in milliseconds for CheckDiagnosticsCompletion's polling loop.
        /// </summary>
        private const int WaitTimeForDiagnosticCompletion = 30000;

        private DD.SysDev.Architecture.IDeviceBrick _deviceBrick;
        private ISystemDevice systemDevice;
        private IParameter driveIdentParamCurrent;

        /// <summary>
        /// Scratch map that WriteDiagnosticCommand fills with one entry and clears in its finally
        /// block, so each call sends exactly one address/value pair; it is shared by all calls on
        /// this instance.
        /// </summary>
        private readonly Dictionary<ushort, DriveTransportTypes.WriteParamArgs> _writeParams = new Dictionary<ushort, DriveTransportTypes.WriteParamArgs>();

        
        private IAttribute _synchronizedAttribute;
        /// <summary>
        /// Cached by driveFirmWareAtb_ValueChanged; stays empty when no firmware attribute is
        /// found, which makes ReadFanSpeed take its non-"V1.1" branch.
        /// </summary>
        private string currentFirmwareVersion = string.Empty;
        /// <summary>
        /// Set to true while ExecuteAction runs and back to false in its finally block.
        /// </summary>
        private IAttribute testInProgressAttribute;
        private int firmwareVgpValue;

        /// <summary>
        /// Its string value is compared with "YES" both for the SetTestStatus event and for the
        /// GetTestStatus reply.
        /// </summary>
        private const string SynchronizedPath =
           "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string TestInProgress =
          "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#AutoTestProgress";
        /// <summary>
        /// DeviceModuleElementId is not used in this class's code; the parameter model is taken
        /// from the device brick through DEVICE_PARAMETERS_MODEL.
        /// </summary>
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        private const string DEVICE_PARAMETERS_MODEL = "DeviceParameters";
        private const string SynchronizedAttributeEnumYes = "YES";
        private const string SystemBrickPath = "NERA#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        /// <summary>
        /// Appended directly to the domain id, as it already starts with "#".
        /// </summary>
        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        private IAttribute cbCounterAttrib;
        private const int WaitTimeBetweenDiagnosticCompletionChecks = 100;
        /// <summary>
        /// Fixed delay in milliseconds that WaitForFanSpeedResult waits after the diagnostic
        /// command before the fan speed is read.
        /// </summary>
        private const int WaitTimeForDiagnosticFanSpeedCheck = 10000;

        private IGroup fanTestGroup;
        private IAttribute passwordLevel;

        /// <summary>
        /// Handles CB Counter attribute value changed event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="attribute">The attribute.</param>
        void cbCounterAttrib_ValueChanged(object sender, IAttribute attribute)
        {
            // A missing attribute is reported to the panel as false.
            bool cbStatus = attribute != null && attribute.AsBoolean();
            var eventInfo = new EventInfo(panelId) { InfoId = "SET_GET_CB_STATUS", Value = cbStatus };
            base.NotifyHMIEventOccured(eventInfo);
        }
        /// <summary>
        /// Handles the ValueChanged event of the driveFirmWareAtb.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="attribute">The attribute.</param>
        private void driveFirmWareAtb_ValueChanged(object sender, IAttribute attribute)
        {
             if (attribute != null)
             {
                 // A null attribute leaves the previous cached version unchanged.
                 currentFirmwareVersion = attribute.AsString();
             }
        }

        private IAttribute driveFirmWareAtb;

        /// <summary>
        /// Finds the drive device, the drive's identification (topology), the drive report's fan test group and
        /// checkbox, and the Environment states; follows the synchronized state, the checkbox and the drive's
        /// firmware version, which ReleasePresenter stops.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // The device brick path is built from the domain id, while the system device on the
            // next line is looked up by its absolute path.
            _deviceBrick = kernel.ElementsProvider.GetElement<IDeviceBrick>(kernel.DomainId + "#" + DeviceBrickPath);
            systemDevice = kernel.ElementsProvider.GetElement<ISystemDevice>(SystemBrickPath);
            // Every lookup below uses null-conditional access, so a missing brick, model or
            // configuration leaves the matching field null instead of throwing; later handlers and
            // request paths check some of these fields for null before use.
            driveIdentParamCurrent = systemDevice?.ParametersManager?.GetElement("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification") as IParameter;
            var model = _deviceBrick?.ParametersManager?.GetModel(DEVICE_PARAMETERS_MODEL);
            fanTestGroup = model?.GetGroup("FAN Test");
            cbCounterAttrib = model?.GetConfiguration("MaintenanceReportCfg")?.GetParameter("CBFANTest")?.GetAttribute("Value");
            var environment = kernel.ElementsProvider.GetElement<global::ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            _synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
            testInProgressAttribute = environment?.GetAttribute(TestInProgress);
            passwordLevel = environment?.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel");
            driveFirmWareAtb = driveIdentParamCurrent?.GetAttribute("Drive_Firmware Version");
            // Seeds currentFirmwareVersion with the value present at start-up, since the
            // subscription below only reports later changes.
            driveFirmWareAtb_ValueChanged(this, driveFirmWareAtb);
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged += SynchronizedAttributeValueChanged;
            }
            if (cbCounterAttrib != null)
            {
                cbCounterAttrib.ValueChanged += cbCounterAttrib_ValueChanged;
            }
            if (driveFirmWareAtb != null)
            {
                driveFirmWareAtb.ValueChanged += driveFirmWareAtb_ValueChanged;
            }
            // Base initialization runs last, after all lookups and subscriptions, and its result
            // is the method's result.
            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Releases the presenter.
        /// </summary>
        /// <returns></returns>
        public override bool ReleasePresenter()
        {
            if (_synchronizedAttribute != null)
            {
                // Each handler is removed only if the attribute was found, mirroring the
                // conditional subscriptions in InitializePresenter.
                _synchronizedAttribute.ValueChanged -= SynchronizedAttributeValueChanged;
            }
            if (cbCounterAttrib != null)
            {
                cbCounterAttrib.ValueChanged -= cbCounterAttrib_ValueChanged;
            }
            if (driveFirmWareAtb != null)
            {
                driveFirmWareAtb.ValueChanged -= driveFirmWareAtb_ValueChanged;
            }
            return base.ReleasePresenter();
        }

       
       
        /// <summary>
        /// Handles the ValueChanged event of the SynchronizedAttribute control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="attribute">The attribute.</param>
        private void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            bool isSynchronized = false;
            if (attribute != null)
            {
                // Any value other than "YES", including null, is sent as false.
                isSynchronized = (attribute.AsString() ==SynchronizedAttributeEnumYes);
            }
            // Pushes the new synchronized state to the panel unprompted, in addition to the
            // GetTestStatus query answered by IsOnline.
            var eventInfo = new EventInfo(panelId) { InfoId = "SetTestStatus", Value = isSynchronized };
            base.NotifyHMIEventOccured(eventInfo);
        }

        private bool IsOnline()
        {
            bool isOnline = false;
            if (_synchronizedAttribute != null)
            {
                // Same "YES" test as SynchronizedAttributeValueChanged, but read on demand for
                // GetTestStatus.
                isOnline = (_synchronizedAttribute.AsString() == SynchronizedAttributeEnumYes);
            }

            return isOnline;
        }

        /// <summary>
        /// Treats the current request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage uiResponseMessage = null;

            if (request != null)
            {
                GetInfoRqst getInfoRqst;
                if ((getInfoRqst = request as GetInfoRqst) != null)
                {
                    // Only "IsPS3FDT" is answered by the base class; every other info id goes to
                    // this class's GetInfoIdValue.
                    if (getInfoRqst.InfoId != "IsPS3FDT")                    
                    {
                        uiResponseMessage = GetInfoIdValue(getInfoRqst.InfoId);
                    }
                    else if (getInfoRqst.InfoId == "IsPS3FDT")
                    {
                        uiResponseMessage = base.GetInfoIdValue(getInfoRqst.InfoId);
                    }                     
                }
                else
                {
                    PerformActionRqst performActionRqst;
                    if ((performActionRqst = request as PerformActionRqst) != null)
                    {
                        // Any PerformActionRqst starts the fan test; ExecuteAction's response
                        // carries the decoded results.
                        uiResponseMessage = ExecuteAction(performActionRqst.ActionId,
                                                          performActionRqst.Arguments);
                    }
                    else
                    {
                        SetInfoRqst setInfoRqst;
                        if ((setInfoRqst = request as SetInfoRqst) != null)
                        {
                            // Every SetInfoRqst is treated as a checkbox update, and its response
                            // is null.
                            uiResponseMessage = UpdateCBStatus(setInfoRqst);
                        }
                    }
                }
            }
            // Stays null for a null request or a request of any other type.
            return uiResponseMessage;
        }

        /// <summary>
        /// Gets info id value.
        /// </summary>
        /// <param name="infoId">The info id.</param>
        /// <returns></returns>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            if (String.IsNullOrEmpty(infoId))
            {
                return null;
            }
            // Ids other than the two below still get a response, with its Value left unset.
            var getInfoRsp = new GetInfoRsp(panelId) { InfoId = infoId };
            switch (infoId)
            {

                case "GetTestStatus":
                    getInfoRsp.Value = IsOnline();
                    break;
                case "IsExpertLevel":
                    getInfoRsp.Value = IsExpertLevel();
                    break;
            }
            return getInfoRsp;
        }

        /// <summary>
        /// Determines whether [is expert level]
        /// </summary>
        /// <returns></returns>
        private bool IsExpertLevel()
        {
            bool isExpertLevel = false;
            if (passwordLevel!=null)
            {
                // Compares the attribute's string with the EXPERT enum member's name, so the match
                // depends on that text being exactly equal.
                isExpertLevel = (passwordLevel.AsString().Equals(CommParameterEnums.PasswordLevel.EXPERT.ToString()));
            }
            return isExpertLevel;
        }

        /// <summary>
        /// Updates cb status.
        /// </summary>
        /// <param name="setInfoRqst">The set info RQST.</param>
        /// <returns></returns>
        private UiResponseMessage UpdateCBStatus(SetInfoRqst setInfoRqst)
        {
             // The value must be an object array with exactly one element holding a boolean; any
             // other shape leaves the checkbox unchanged.
             object[] args = setInfoRqst.Value as object[];
             if (args != null && args.Length == 1)
             {
                 var cbStatus = (bool)args[0];
                // Writes to the checkbox attribute, whose ValueChanged handler then sends
                // SET_GET_CB_STATUS back to the panel.
                cbCounterAttrib.ChangeFrom(this, cbStatus, true);
             }
             return null;
        }
        /// <summary>
        /// Executes the action.
        /// </summary>
        /// <param name="actionId">The action id.</param>
        /// <param name="arguments">The arguments.</param>
        /// <returns></returns>
        private PerformActionRspExt ExecuteAction(string actionId, object arguments)
        {
            // Flags the test as running and marks the fan test as done in the report before any
            // drive communication starts.
            if (testInProgressAttribute != null)
            {
                testInProgressAttribute.ChangeFrom(this, true, true);
            }

            if (fanTestGroup != null)
            {
                fanTestGroup.GetParameter("FANTestDone").GetAttribute("Value")?.ChangeFrom(this, true, true);
            }
            
            // Success is always true; whether the test passed is reported only through Result and
            // the model attributes.
            var performActionRspExt = new PerformActionRspExt(panelId) { Success = true };
            try
            {

            // Puts the drive into test mode; if this write does not complete, the command, wait
            // and speed read are skipped, and the failed state flows on to ReadDiagnosticResult.
            var diagInfo = WriteDiagnosticCommand(DriveTransportTypes.eType.WRITE, ModeParmAdd, TpValue);
            if (diagInfo.State == DiagnosticTestInfo.DiagnosticTestState.COMPLETED)
            {
                // The request sent to the diagnostic command address carries type READ; the
                // returned state replaces the earlier one, so the final State reflects this write
                // unless the completion check below overrides it.
                diagInfo = WriteDiagnosticCommand(DriveTransportTypes.eType.READ, DiacParmAdd, 0x0003);

                // The fan speed is read only after WaitForFanSpeedResult's fixed wait of about ten
                // seconds, and the completion check then polls for up to thirty seconds, so the
                // action blocks the calling thread for a long time.
                WaitForFanSpeedResult();
                diagInfo = ReadFanSpeed(diagInfo);
                // Check test completion status
                bool diagnosticCompleted = CheckDiagnosticsCompletion();
                if (!diagnosticCompleted)
                {
                    diagInfo.State = DiagnosticTestInfo.DiagnosticTestState.FAILED;
                }
            }
            // The result bits are read even when the mode write or the completion check failed, so
            // the model is always updated with whatever the drive reports.
            diagInfo = ReadDiagnosticResult(diagInfo);

            performActionRspExt.Result = diagInfo;


            
                UpdateResultInModel(diagInfo);
            }
            finally
            {
            // Runs after success and after exceptions alike, writing OkValue to the mode address
            // and clearing the in-progress flag; a failure of this write is not reported because
            // WriteDiagnosticCommand's return value is ignored here.
            WriteDiagnosticCommand(DriveTransportTypes.eType.WRITE, ModeParmAdd, OkValue);

            if (testInProgressAttribute != null)
            {
                testInProgressAttribute.ChangeFrom(this, false, true);
            }
            }
            return performActionRspExt;
        }

        /// <summary>
        /// Updates the result in model.
        /// </summary>
        /// <param name="diagInfo">The diag info.</param>
        private void UpdateResultInModel(DiagnosticsInfo diagInfo)
        {
            if (fanTestGroup != null)
            {
                // Each of the five attributes receives a string: the three test statuses as enum
                // names, and speed and time from DiagnosticResult.
                var attribute = fanTestGroup.GetParameter("FAN Running Test").GetAttribute("Value");
                string diagStatus = diagInfo.FanrunningTest.ToString();
                attribute.ChangeFrom(this, diagStatus, true);
                diagStatus = string.Empty;
                attribute = fanTestGroup.GetParameter("FAN Stopped Test").GetAttribute("Value");
                diagStatus = diagInfo.FanstoppedTest.ToString();
                attribute.ChangeFrom(this, diagStatus, true);
                diagStatus = string.Empty;
                attribute = fanTestGroup.GetParameter("FAN Speed").GetAttribute("Value");
                // DiagnosticResult is null when ReadFanSpeed did not get a good reading; speed and
                // time are then written as empty strings. Example: a result of {1200, 350} gives
                // "1200rpm" and "350h".
                diagStatus = diagInfo.DiagnosticResult != null ? ((object[])diagInfo.DiagnosticResult)[0].ToString() + "rpm" : string.Empty;
                attribute.ChangeFrom(this, diagStatus, true);
                diagStatus = string.Empty;
                attribute = fanTestGroup.GetParameter("FAN Test Result").GetAttribute("Value");
                diagStatus = diagInfo.FanTestResult.ToString();
                attribute.ChangeFrom(this, diagStatus, true);
                diagStatus = string.Empty;
                attribute = fanTestGroup.GetParameter("FAN Operation Time").GetAttribute("Value");
                diagStatus = diagInfo.DiagnosticResult != null ? ((object[])diagInfo.DiagnosticResult)[1].ToString() + "h" : string.Empty;
                attribute.ChangeFrom(this, diagStatus, true);
            }
        }

        /// <summary>
        /// Reads the fan speed.
        /// </summary>
        /// <returns></returns>
        private DiagnosticsInfo ReadFanSpeed(DiagnosticsInfo diagInfo)
        {
            var waitFlashStatus = false;
            object[] opSucceeded = null;
            // Nothing is read while the device is in protocol timeout; diagInfo then comes back
            // unchanged.
            if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
            {
                if (_deviceBrick.SynchronousServiceExists("WaitForEPromReadyStatus"))
                {
                    // waitFlashStatus becomes true only if this service exists and returns an
                    // array whose first element reads as "True" or "False" text that parses to
                    // true.
                    opSucceeded = _deviceBrick.ExecuteSynchronousDeviceService("WaitForEPromReadyStatus", null);
                }
                if (opSucceeded != null && opSucceeded.Length > 0)
                {
                    bool.TryParse(opSucceeded[0]?.ToString(), out waitFlashStatus);
                }
                if (waitFlashStatus)
                {
                    object[] data = null;
                    // Firmware versions starting with "V1.1" take the second value from
                    // FcptParmAdd; all others, including an empty version, take it from
                    // FpbtParmAdd.
                    if (currentFirmwareVersion.StartsWith("V1.1"))
                    {
                        data = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons",
                        new object[] { FspdParmAdd, FcptParmAdd });
                    }
                    else
                    {
                        data = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons",
                        new object[] { FspdParmAdd,FpbtParmAdd });
                    }
                    // The read service returns a two-element array: a success flag, then an array
                    // of ReadParamResult.
                    if (data != null && data.Length == 2 && data[0] is bool && ((bool)data[0]))
                    {
                        DriveTransportTypes.ReadParamResult[] readParamResults =
                            (DriveTransportTypes.ReadParamResult[])data[1];
                        if (readParamResults != null)
                        {
                            // Copies the two read values in request order: index 0 is the fan
                            // speed and index 1 is the value shown as operation time.
                            object[] diagResults = new object[2];
                            for (int index = 0; index < diagResults.Length; index++)
                            {
                                diagResults[index] = readParamResults[index].value;
                            }
                            diagInfo.DiagnosticResult = diagResults;
                        }
                    }
                }
            }
            return diagInfo;
        }

        /// <summary>
        /// Decodes the result word at DfanParmAdd: bit 0 sets the running test and bit 2 the
        /// stopped test. Example: 0x0004 gives running FAILED, stopped OK and overall OK; 0x0000
        /// gives all three FAILED.
        /// </summary>
        private DiagnosticsInfo ReadDiagnosticResult(DiagnosticsInfo diagInfo)
        {
            
                // Without a device or while in timeout, the three statuses keep whatever values
                // the DiagnosticsInfo already held.
                if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    object[] data = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons",
                        new object[] { DfanParmAdd });
                    if (data != null && data.Length == 2 && data[0] is bool && ((bool)data[0]))
                    {
                        DriveTransportTypes.ReadParamResult[] readParamResults =
                            (DriveTransportTypes.ReadParamResult[])data[1];
                        if (readParamResults != null)
                        {
                            uint value = readParamResults[0].value;
                            diagInfo.FanrunningTest = ((value & 0x0001) == 0x0001) ?
                                DiagnosticTestInfo.TestStatus.OK : DiagnosticTestInfo.TestStatus.FAILED;
                            diagInfo.FanstoppedTest = ((value & 0x0004) == 0x0004) ?
                                DiagnosticTestInfo.TestStatus.OK : DiagnosticTestInfo.TestStatus.FAILED;
                            // The overall result is OK when either sub-test is OK, and FAILED only
                            // when both fail.
                            if (diagInfo.FanrunningTest == DiagnosticTestInfo.TestStatus.OK)
                            {
                                diagInfo.FanTestResult = DiagnosticTestInfo.TestStatus.OK;
                            }
                            else if (diagInfo.FanstoppedTest == DiagnosticTestInfo.TestStatus.OK)
                            {
                                diagInfo.FanTestResult = DiagnosticTestInfo.TestStatus.OK;
                            }
                            else
                            {
                                diagInfo.FanTestResult = DiagnosticTestInfo.TestStatus.FAILED;
                            }
                        }
                    }
                }
            
            return diagInfo;
        }

        /// <summary>
        /// Writes or reads diagnostic command.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="adress"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private DiagnosticsInfo WriteDiagnosticCommand(DriveTransportTypes.eType type, ushort adress, ushort value)
        {
            var diagInfo = new DiagnosticsInfo();

            bool success = false;
            try
            {
                // Dictionary.Add throws if the address is already present; the finally block's
                // Clear keeps the map empty between calls, so each call adds its single entry to
                // an empty map.
                _writeParams.Add(adress, new DriveTransportTypes.WriteParamArgs
                                             {
                                                 type = type,
                                                 value = value
                                             });
                if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    object[] diagResults = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("WriteParamsNonCons", new object[] { _writeParams });
                    if (diagResults != null && diagResults.Length == 2 && diagResults[0] is bool &&
                        diagResults[1] is DriveTransportTypes.eReadWriteParam[])
                    {
                        success = (bool)diagResults[0];
                    }
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                _writeParams.Clear();
                diagInfo.State = success ? DiagnosticTestInfo.DiagnosticTestState.COMPLETED : DiagnosticTestInfo.DiagnosticTestState.FAILED;
            }


            return diagInfo;
        }
        /// <summary>
        /// Blocks the calling thread in 100 ms sleeps until WaitTimeForDiagnosticFanSpeedCheck has
        /// elapsed since entry.
        /// </summary>
        private void WaitForFanSpeedResult()
        {
            int waitingTime;
            int tickCount = Environment.TickCount;
            do
            {
                // Calculate waiting time for next cycle
                waitingTime = WaitTimeForDiagnosticFanSpeedCheck - (Environment.TickCount - tickCount);
                // wait
                System.Threading.Thread.Sleep(WaitTimeBetweenDiagnosticCompletionChecks);

               
            } while (waitingTime >= 0);
        }
        /// <summary>
        /// Checks diagnostics completion.
        /// </summary>
        /// <returns></returns>
        private bool CheckDiagnosticsCompletion()
        {
            bool diagnosticCompleted = false;
            int waitingTime = WaitTimeForDiagnosticCompletion;
            int tickCount = Environment.TickCount;
            do
            {
                // When the device is missing or in timeout, nothing is read and the loop simply
                // continues until the time limit.
                if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    object[] data = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", new object[] { DiasParmAdd });
                    // Check if read operation succeed
                    if (data != null && data.Length == 2 && data[0] is bool)
                    {

                        if (!(bool)data[0])
                        {
                            // A false success flag stops polling at once, and the method returns
                            // false without waiting out the time limit.
                            break;
                        }
                        DriveTransportTypes.ReadParamResult[] readParamResults =
                            (DriveTransportTypes.ReadParamResult[])data[1];
                        if (readParamResults != null)
                        {
                            // Check test completion status
                            if (readParamResults[0].value == 0x0002)
                            {
                                diagnosticCompleted = true;
                            }
                        }
                    }
                }

                // Calculate waiting time for next cycle
                waitingTime = WaitTimeForDiagnosticCompletion - (Environment.TickCount - tickCount);
                // wait for test completion
                if (!diagnosticCompleted)
                {
                    System.Threading.Thread.Sleep(WaitTimeBetweenDiagnosticCompletionChecks);
                }
            } while (waitingTime >= 0 && !diagnosticCompleted);
            return diagnosticCompleted;
        }
    }
}
