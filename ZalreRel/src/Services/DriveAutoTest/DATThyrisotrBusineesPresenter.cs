/*
 * Runs a thyristor auto-test on a drive device from a sketch-view panel and reports the outcome to
 * the HMI. At initialization it looks up the drive device brick, the system device, a thyristor
 * test group and a checkbox attribute in the device parameter model, and environment state
 * attributes. It then subscribes to the synchronized and checkbox attributes so that their changes
 * are pushed to the panel as events. TreatCurrentRequest routes info queries, checkbox writes and
 * action requests. The test writes a mode value, writes a start command, polls a status parameter,
 * reads a result bit field, restores the mode and stores the decoded results in the group.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using static CommonDtmShared.Services.CommParameterEnums;
using DD.SysDev.Architecture;
using DriveTransportServices.DriveTransportTypes;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using NeraSketchViewCommon;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;
using EventInfo = UIMessagesLibrary.UISpecificMessages.EventInfo;


namespace ZalreRel.Services.DriveAutoTest
{
    public class DATThyrisotrBusineesPresenter : SketchViewBaseBusinessPresenter
    {
        /// <summary>
        /// Parameter addresses passed to the WriteParamsNonCons and ReadParamsNonCons services: the
        /// command address is written to start the test, DiasParmAdd is polled for completion and
        /// PWR1ParmAdd is read for the result bits.
        /// </summary>
        private const ushort DiacParmAdd = 13702;
        private const ushort DiasParmAdd = 13728;
        private const ushort PWR1ParmAdd = 13729;
        /// <summary>
        /// The mode address is written with TpValue before the test and with OkValue afterwards,
        /// and the OkValue write happens whether or not the test succeeded.
        /// </summary>
        private const ushort ModeParmAdd = 1500;
        private const ushort OkValue = 20299;
        private const ushort TpValue = 21584;
        private const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";
        /// <summary>
        /// Total polling budget in milliseconds for CheckDiagnosticsCompletion. With 100 ms sleeps
        /// between checks this allows at most about 200 polls, plus the time each read takes.
        /// </summary>
        private const int WaitTimeForDiagnosticCompletion = 20000;
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        private const string DEVICE_PARAMETERS_MODEL = "DeviceParameters";
        /// <summary>
        /// Attribute paths resolved against the environment parameters brick found under
        /// EnvironmentModuleElementId.
        /// </summary>
        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string SystemBrickPath = "NERA#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        private const string TestInProgress = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#AutoTestProgress";
        private const string SynchronizedAttributeEnumYes = "YES";
        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        /// <summary>
        /// Null when the environment brick or path is not found, and both IsOnline and the
        /// subscription code allow for that.
        /// </summary>
        private IAttribute _synchronizedAttribute;

        /// <summary>
        /// Scratch map handed to WriteParamsNonCons. Each write adds one entry and the finally
        /// block clears it, so it holds a single address per service call.
        /// </summary>
        private readonly Dictionary<ushort, WriteParamArgs> _writeParams = new Dictionary<ushort, WriteParamArgs>();
        private const int WaitTimeBetweenDiagnosticCompletionChecks = 100;
        private IDeviceBrick _deviceBrick;
        private ISystemDevice systemDevice;

        /// <summary>
        /// Method to listen on value change of Synchronized attribute from selection control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="attribute"></param>
        private void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            // The event value is true only when the attribute reads "YES" and the drive size check
            // passes. A null attribute sends false.
            var syncValue = false;
            if (attribute != null)
            {
                syncValue = (attribute.AsString() == SynchronizedAttributeEnumYes);
                syncValue = syncValue && IsValidSize();
            }

            var eventInfo = new EventInfo(panelId)
                                { InfoId = "SetTestStatus", Value = syncValue };
            NotifyHMIEventOccured(eventInfo);
        }
        /// <summary>
        /// Method to check the synchronized attribute.
        /// </summary>
        /// <returns></returns>
        private bool IsOnline()
        {
            var syncValue = false;
            if (_synchronizedAttribute != null)
            {
                syncValue = (_synchronizedAttribute.AsString() == SynchronizedAttributeEnumYes);
            }
            return syncValue;
        }

        /// <summary>
        /// Method to check the expert level
        /// </summary>
        /// <returns></returns>
        private bool IsExpertLevel()
        {
            var isExpert = false;
            // Expert means the password level attribute's string equals the name of
            // PasswordLevel.LEVEL3. A missing attribute gives false.
            if (passwordLevel != null)
                isExpert = passwordLevel.AsString().Equals(PasswordLevel.LEVEL3.ToString());
            return isExpert;
        }

        /// <summary>
        /// Finds the drive device, the drive's identification (topology), the drive report's thyristor test group
        /// and checkbox, and the Environment states; follows the synchronized state and the checkbox, which
        /// ReleasePresenter stops.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // The device brick path is prefixed with the domain id, but the system device path is
            // not. The null-conditional chains leave a field null when an element is missing
            // instead of throwing.
            _deviceBrick = kernel.ElementsProvider.GetElement<IDeviceBrick>(kernel.DomainId + "#" + DeviceBrickPath);
            systemDevice = kernel.ElementsProvider.GetElement<ISystemDevice>(SystemBrickPath);
            driveIdentParam = systemDevice?.ParametersManager?.GetElement("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification") as IParameter;
            var model = _deviceBrick?.ParametersManager?.GetModel(DEVICE_PARAMETERS_MODEL);
            thyristorGroup = model?.GetGroup("Thyristor Test");
            cbCounterAttrib = model?.GetConfiguration("MaintenanceReportCfg")?.GetParameter("CBTHYTest")?.GetAttribute("Value");
            var environment = kernel.ElementsProvider.GetElement<global::ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            _synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
            testInProgressAttribute = environment?.GetAttribute(TestInProgress);
            passwordLevel = environment?.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel");
            // These subscriptions are removed in ReleasePresenter, so each initialization must be
            // paired with a release to avoid duplicate handlers.
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged += SynchronizedAttributeValueChanged;
            }
            if (cbCounterAttrib != null)
            {
                cbCounterAttrib.ValueChanged += cbCounterAttrib_ValueChanged;
            }
            // The base class is initialized only after all fields above are resolved.
            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Method to unsubscribe from attribute changes and release the presenter.
        /// </summary>
        /// <returns></returns>
        public override bool ReleasePresenter()
        {
            if (cbCounterAttrib != null)
            {
                cbCounterAttrib.ValueChanged -= cbCounterAttrib_ValueChanged;
            }
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged -= SynchronizedAttributeValueChanged;
            }
            return base.ReleasePresenter();
        }

        /// <summary>
        /// Method to treat the current UI request message
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            var uiResponse = default(UiResponseMessage);

            if (request != null)
            {
                var getInfoRqst = request as GetInfoRqst;

                if (getInfoRqst != null)
                {
                    // Ids other than IsPS3FDT go to this class's GetInfoIdValue, which answers
                    // only GetTestStatus and IsExpertLevel. IsPS3FDT is answered by the base
                    // implementation.
                    if ((getInfoRqst.InfoId != "IsPS3FDT"))
                        uiResponse = GetInfoIdValue(getInfoRqst.InfoId);
                    else if (getInfoRqst.InfoId == "IsPS3FDT")
                        uiResponse = base.GetInfoIdValue(getInfoRqst.InfoId);
                }
                else
                {
                    // Any PerformActionRqst runs the thyristor test whatever its ActionId. The
                    // arguments are passed along, but ExecuteAction does not read them.
                    var performActionRqst = request as PerformActionRqst;
                    if (performActionRqst != null)
                        uiResponse = ExecuteAction(performActionRqst.ActionId, performActionRqst.Arguments);
                    else
                    {
                        // Every SetInfoRqst is treated as a checkbox write regardless of its
                        // InfoId. Request types not handled here leave the response null.
                        var setInfoRqst = request as SetInfoRqst;
                        if (setInfoRqst != null)
                            uiResponse = UpdateCBStatus(setInfoRqst);
                    }
                }
            }

            return uiResponse;
        }


        /// <summary>
        /// Master driver cb status changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="attribute"></param>
        private void cbCounterAttrib_ValueChanged(object sender, IAttribute attribute)
        {
            bool cbValue;
            // A null attribute is reported as false.
            if (attribute != null && attribute.AsBoolean())
                cbValue = true;
            else
                cbValue = false;
            EventInfo eventInfo = new EventInfo(panelId)
            {
                InfoId = "SET_GET_CB_STATUS",
                Value = cbValue
            };
            NotifyHMIEventOccured(eventInfo);
        }

        /// <summary>
        /// Method to set the value which is requested into a variable with its data type.
        /// Sets the update value. 
        /// </summary>
        /// <param name="infoId"></param>
        /// <returns></returns>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            // Null or empty ids return null. Unknown ids return a response carrying the InfoId
            // with no value set.
            if (string.IsNullOrEmpty(infoId))
                return null;

            var getInfoResponse = new GetInfoRsp(panelId) { InfoId = infoId };

            switch (infoId)
            {
                case "GetTestStatus":
                    // The test is offered only when the environment reports synchronized and the
                    // drive identification passes the size check.
                    getInfoResponse.Value = IsOnline() && IsValidSize();
                    break;

                case "IsExpertLevel":
                    getInfoResponse.Value = IsExpertLevel();
                    break;
            }
            return getInfoResponse;
        }

        private UiResponseMessage UpdateCBStatus(SetInfoRqst setInfoRqst)
        {
            // Only a one-element object array is acted on, and its element is cast to bool. Any
            // other shape is ignored, and the method always returns null.
            var value = setInfoRqst.Value as object[];
            if (value != null && value.Length == 1)
            {
                var val = (bool)value[0];
                cbCounterAttrib.ChangeFrom(this, val, true);
            }

            return null;
        }

        private bool IsValidSize()
        {
            var isValidSize = false;
            if (driveIdentParam != null)
            {
                // The NCV threshold depends on VCAL. With VCAL "4", NCV "19" passes and "18"
                // fails; with any other VCAL, NCV must be at least 22. An NCV that does not parse
                // becomes 0 through TryParse and so fails.
                var ncvAttrib = driveIdentParam.GetAttribute("Drive_NCV");
                var vcalAttrib = driveIdentParam.GetAttribute("Drive_VCAL");
                if (ncvAttrib != null && vcalAttrib != null)
                {
                    ushort ncv;
                    ushort.TryParse(ncvAttrib.AsString(), out ncv);
                    if (vcalAttrib.AsString().Equals("4"))
                    {
                        if (ncv > 18)
                            isValidSize = true;
                    }
                    else
                    {
                        if (ncv > 21)
                            isValidSize = true;
                    }
                }
            }

            return isValidSize;
        }
        #region Diag Service Action
        private PerformActionRspExt ExecuteAction(string actionId, object arguments)
        {
            // The in-progress flag and the test-done flag are set before any drive write, so they
            // are set even if the writes fail.
            if (testInProgressAttribute != null)
            {
                testInProgressAttribute.ChangeFrom(this, true, true);
            }
            if (thyristorGroup != null)
            {
                var attrib = thyristorGroup.GetParameter("ThyristorTestDone").GetAttribute("Value");
                if (attrib != null)
                {
                    attrib.ChangeFrom(this, true, true);
                }
            }

            // Success is always true. The real outcome is carried in Result.State and in the test
            // statuses.
            var response = new PerformActionRspExt(panelId) { Success = true };
            // The start command is sent only if the mode write completed. Otherwise the Failed
            // state from the mode write is kept, but the result read below is still attempted.
            var writeSpecResult = WriteDiagnosticCommand(eType.UINT, ModeParmAdd, TpValue);
            if (writeSpecResult.State == DiagnosticTestInfo.DiagnosticTestState.Completed)
            {
                // Writes the value 7 to the command address. Its state replaces the mode write's
                // state, and a polling timeout or read failure then overrides it to Failed.
                writeSpecResult = WriteDiagnosticCommand(eType.WORD, DiacParmAdd, 5 + 2);
                var status = CheckDiagnosticsCompletion();
                if (!status) writeSpecResult.State = DiagnosticTestInfo.DiagnosticTestState.Failed;
            }

            // The result is read whatever the state. If the read fails, the statuses keep the
            // defaults of a new DiagnosticsInfo.
            writeSpecResult = ReadDiagnosticResult(writeSpecResult);

            // The mode is restored in every case, and the result of this write is discarded.
            WriteDiagnosticCommand(eType.UINT, ModeParmAdd, OkValue);
            response.Result = writeSpecResult;
            UpdateResultInModel(writeSpecResult);
            // The in-progress flag is cleared only after the results are written to the model.
            if (testInProgressAttribute != null)
            {
                testInProgressAttribute.ChangeFrom(this, false, true);
            }
            return response;
        }

        private void UpdateResultInModel(DiagnosticsInfo diagInfo)
        {
            if (thyristorGroup != null)
            {
                var statusParam = thyristorGroup.GetParameter("Thyristor Test Result");
                var attrib = statusParam.GetAttribute("Value");
                // Each status is stored as the name of its enum value.
                string result = diagInfo.TestResult.ToString();
                attrib.ChangeFrom(this, result, true);

                result = string.Empty;
                statusParam = thyristorGroup.GetParameter("Thyristor 1");
                attrib = statusParam.GetAttribute("Value");
                result = diagInfo.Thyristor1.ToString();
                attrib.ChangeFrom(this, result, true);

                result = string.Empty;
                statusParam = thyristorGroup.GetParameter("Thyristor 2");
                attrib = statusParam.GetAttribute("Value");
                result = diagInfo.Thyristor2.ToString();
                attrib.ChangeFrom(this, result, true);

                result = string.Empty;
                statusParam = thyristorGroup.GetParameter("Thyristor 3");
                attrib = statusParam.GetAttribute("Value");
                result = diagInfo.Thyristor3.ToString();
                attrib.ChangeFrom(this, result, true);
            }
        }

        /// <summary>
        /// Decodes the PWR1 word bit by bit. For example, a value of 0x3 gives TestResult Passed
        /// (bit 0), Thyristor1 ThyristorOpen (bit 1), and Failed for Thyristor2 and Thyristor3
        /// because bits 2 and 3 are clear.
        /// </summary>
        private DiagnosticsInfo ReadDiagnosticResult(DiagnosticsInfo diagInfo)
        {
            if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
            {
                var serviceResult = _deviceBrick.ProtocolsManager.ExecuteCommunicationService(
                    "ReadParamsNonCons",
                    new object[] { PWR1ParmAdd });

                // The statuses are decoded only when the service reports success and returns a
                // two-element result.
                if (serviceResult != null && serviceResult.Length == 2 && serviceResult[0] is bool && ((bool)serviceResult[0]))
                {
                    var ret = (ReadParamResult[])serviceResult[1];
                    if (ret != null && ret.Length > 0)
                    {
                        var val = ret[0].value;
                        diagInfo.TestResult = ((val & 0x1) != 0x1)
                            ? DiagnosticTestInfo.TestStatus.Failed
                            : DiagnosticTestInfo.TestStatus.Passed;
                        diagInfo.Thyristor1 = ((val & 0x2) != 0x2)
                            ? DiagnosticTestInfo.TestStatus.Failed
                            : DiagnosticTestInfo.TestStatus.ThyristorOpen;
                        diagInfo.Thyristor2 = ((val & 0x4) != 0x4)
                            ? DiagnosticTestInfo.TestStatus.Failed
                            : DiagnosticTestInfo.TestStatus.ThyristorOpen;
                        diagInfo.Thyristor3 = ((val & 0x8) != 0x8)
                            ? DiagnosticTestInfo.TestStatus.Failed
                            : DiagnosticTestInfo.TestStatus.ThyristorOpen;
                    }
                }
            }

            return diagInfo;
        }

        private DiagnosticsInfo WriteDiagnosticCommand(eType type, ushort adress, ushort value)
        {
            // A new DiagnosticsInfo is created per call, and its State is decided in the finally
            // block, so every path returns Completed or Failed.
            var diagInfo = new DiagnosticsInfo();
            var success = false;
            try
            {
                // Dictionary.Add throws if the address is already present. The map is cleared
                // after every call, and any exception lands in the empty catch with the state left
                // Failed.
                _writeParams.Add(adress, new WriteParamArgs { type = type, value = value });
                // When the brick is missing or the protocol is in timeout, nothing is written and
                // the state is Failed.
                if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    object[] serviceResult = _deviceBrick.ProtocolsManager.ExecuteCommunicationService(
                        "WriteParamsNonCons",
                        new object[] { _writeParams });

                    if (serviceResult != null && serviceResult.Length == 2
                        && serviceResult[0] is bool
                        && serviceResult[1] is eReadWriteParam[])
                    {
                        // The success flag is taken from the first element only when the second is
                        // an eReadWriteParam array.
                        success = (bool)serviceResult[0];
                    }
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                // Clearing here keeps the map empty for the next write even after an exception.
                _writeParams.Clear();
                diagInfo.State = success
                    ? DiagnosticTestInfo.DiagnosticTestState.Completed
                    : DiagnosticTestInfo.DiagnosticTestState.Failed;
            }

            return diagInfo;
        }
        private bool CheckDiagnosticsCompletion()
        {

            // Polls DiasParmAdd until it reads 2, the read service reports failure, or the 20 s
            // budget runs out.
            var diagExecStatus = false;
            var waitTime = WaitTimeForDiagnosticCompletion;
            var tickCount = Environment.TickCount;
            do
            {
                // When the brick is missing or the protocol is in timeout, there is neither a read
                // nor a sleep, so the loop repeats at once until the deadline.
                if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    var serviceResult = _deviceBrick.ProtocolsManager.ExecuteCommunicationService(
                        "ReadParamsNonCons",
                        new object[] { DiasParmAdd });

                    if (serviceResult != null && serviceResult.Length == 2
                        && serviceResult[0] is bool)
                    {
                        // A read the service reports as failed ends polling at once with false.
                        if (!((bool)serviceResult[0]))
                            break;
                        var ret = (ReadParamResult[])serviceResult[1];
                        if (ret != null && ret.Length > 0)
                        {
                            // A status value of 2 counts as completion; any other value waits 100
                            // ms before the next poll.
                            if (ret[0].value == 2)
                            {
                                diagExecStatus = true;
                            }

                            if (!diagExecStatus)
                            {
                                Thread.Sleep(WaitTimeBetweenDiagnosticCompletionChecks);
                            }
                        }
                    }
                }
                // The remaining time is recomputed from the start tick. For example, after 20,001
                // ms elapsed waitTime is -1 and the loop ends.
                waitTime = WaitTimeForDiagnosticCompletion - (Environment.TickCount - tickCount);
            } while (waitTime >= 0 && !diagExecStatus);

            return diagExecStatus;
        }
        #endregion

        /// <summary>
        /// These fields are set in InitializePresenter and stay null when their elements are not
        /// found.
        /// </summary>
        private IParameter driveIdentParam;
        private IAttribute testInProgressAttribute;
        private IAttribute cbCounterAttrib;
        private IGroup thyristorGroup;
        private IAttribute passwordLevel;
    }
}
