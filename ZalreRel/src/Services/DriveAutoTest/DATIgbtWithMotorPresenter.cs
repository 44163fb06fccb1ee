/*
 * Runs the IGBT diagnostics panel of a drive. It answers panel queries, runs the automatic IGBT
 * tests with and without motor and a single-transistor test, and stores the results in the
 * device's maintenance report configuration. InitializePresenter looks up the device, the
 * functions manager and the Environment attributes, and subscribes to the synchronized state and
 * three checkbox attributes so their changes reach the panel as events; ReleasePresenter removes
 * the same subscriptions. TreatCurrentRequest sends GetInfo requests to GetInfoIdValue and
 * PerformAction or SetInfo requests to ExecuteAction. Each test writes the mode parameter, sends a
 * command, polls for completion, reads back a 16-bit result word and restores the mode, all on the
 * calling thread, and UpdateAutotestResToModel spreads that word's bits over the report
 * parameters.
 */
namespace ZalreRel.Services.DriveAutoTest
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    using static CommonDtmShared.Services.CommParameterEnums;
    using DD.FM.Architecture;
    using DD.SysDev.Architecture;
    using DriveTransportServices.DriveTransportTypes;
    using GUIDeviceLibrary.SketchView;
    using KernelInterfaces.Techno;
    using ZalreRel.Properties;
    using NeraSketchViewCommon;
    using ParametersManager.Valorizations;
    using ParametersManager.Valorizations.Attributes;
    using ParametersManager.Valorizations.Attributes.Enum;
    using ParametersManager.Valorizations.Configurations;
    using ParametersManager.Valorizations.Groups;
    using UIMessagesLibrary.UISpecificMessages;

    /// <summary>
    /// DATIgbtWithMotorPresenter Class represents the business presenter for SketchView
    /// </summary>
    public class DATIgbtWithMotorPresenter : SketchViewBaseBusinessPresenter
    {
        /// <summary>
        /// Control-board parameter that starts an automatic test; ExecuteAction writes 5 to it for
        /// the test with motor and 6 for the test without motor.
        /// </summary>
        private const ushort DiacParmAdd = 13702;
        /// <summary>
        /// Control-board parameter that CheckDiagnosticsCompletion polls; a read value of 2 counts
        /// as finished.
        /// </summary>
        private const ushort DiasParmAdd = 13728;
        /// <summary>
        /// Parameter that ReadDiagnosticResult reads after a test; its first value is the result
        /// word decoded by UpdateAutotestResToModel.
        /// </summary>
        private const ushort Pwi1ParmAdd = 13727;
        /// <summary>
        /// Internal mode parameter, set to TpValue before a test command and back to OkValue after
        /// every attempt.
        /// </summary>
        private const ushort ModeParmAdd = 1500;
        /// <summary>
        /// Written to the mode parameter at the end of every test sequence, whatever the earlier
        /// steps returned.
        /// </summary>
        private const ushort OkValue = 20299;
        /// <summary>
        /// Written to the mode parameter first; the test command is sent only if this write reports
        /// success.
        /// </summary>
        private const ushort TpValue = 21584;
        /// <summary>
        /// Internal parameter that receives the value chosen by GetPWMIValue during the
        /// single-transistor test.
        /// </summary>
        private const ushort PwmiParmAdd = 1521;
        private const string SafetyWarningDialogId = "SafetyWarningDialogId";
        /// <summary>
        /// Shows the safety pop-up in GetManulaSafetyResult; it is set in InitializePresenter and
        /// is not null-checked there.
        /// </summary>
        private FunctionsManagerBrick functionsManager;
        private const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";
        /// <summary>
        /// Upper bound, in milliseconds, on how long CheckDiagnosticsCompletion keeps polling.
        /// </summary>
        private const int WaitTimeForDiagnosticCompletion = 10000;
        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string TestInProgress = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#AutoTestProgress";
        private const string SynchronizedAttributeEnumYes = "YES";
        /// <summary>
        /// Joined at compile time and appended to the kernel domain id to locate the Environment
        /// parameters manager.
        /// </summary>
        private const string EnvironmentModuleElementId = "#" + "SystemDeviceModule" + "#" + "SystemDeviceModule" + ".CD.ExtraData.ParameterModel";
        private const string FunctionsManagerBrickPath = "FunctionModule#FunctionModule.DD.UserFunctions";
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        private const string DEVICE_PARAMETERS_MODEL = "DeviceParameters";
        private IAttribute synchronizedAttribute;
        /// <summary>
        /// Holds exactly one entry during a WriteDiagnosticCommand call; it is cleared in that
        /// method's finally block so the next Add never finds a duplicate key.
        /// </summary>
        private readonly Dictionary<ushort, WriteParamArgs> writeParams = new Dictionary<ushort, WriteParamArgs>();
        /// <summary>
        /// Pause in milliseconds between two polls, so a 10000 ms budget allows roughly 100 reads.
        /// </summary>
        private const int WaitTimeBetweenDiagnosticCompletionChecks = 100;
        private IDeviceBrick deviceBrick;
        /// <summary>
        /// Environment flag set to true while a test sequence runs and back to false when it ends.
        /// </summary>
        IAttribute testInProgressAttribute;
        private IGroup igbtWOMGroup;
        private IGroup igbtWMGroup;
        private IGroup igbtMANGroup;
        /// <summary>
        /// Checkbox value for the test with motor; it is set from UpdateCBStatus with group "WM".
        /// </summary>
        private IAttribute cbMotorAttribute;
        private IAttribute cbManulAttribute;
        private IAttribute cbWOMAttribute;
        /// <summary>
        /// Maintenance report configuration of the device model; most result and done-flag
        /// parameters are read and written through it.
        /// </summary>
        private IConfiguration configMntReport;
        /// <summary>
        /// Service password level attribute; IsExpertLevel compares its text with the Expert enum
        /// name.
        /// </summary>
        private IAttribute passwordLevel;

        /// <summary>
        /// Finds the drive device, the functions manager (safety pop-ups), the drive report's IGBT test groups
        /// and checkboxes, and the Environment states; follows the synchronized state and the checkboxes, which
        /// ReleasePresenter stops.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // Each lookup below uses null-conditional chains, so a missing device, model,
            // configuration or parameter leaves the related field null instead of throwing.
            this.deviceBrick = kernel.ElementsProvider.GetElement<IDeviceBrick>(kernel.DomainId + "#" + DeviceBrickPath);
            this.functionsManager = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(kernel.DomainId + "#" + FunctionsManagerBrickPath);
            var model = this.deviceBrick?.ParametersManager?.GetModel(DEVICE_PARAMETERS_MODEL);
            this.igbtWOMGroup = model?.GetGroup("AutoTest without Motor");
            this.igbtWMGroup = model?.GetGroup("AutoTest with Motor");
            this.igbtMANGroup = model?.GetGroup("Manual Test");
            this.configMntReport = model?.GetConfiguration("MaintenanceReportCfg");
            // The checkboxes are read from the maintenance report configuration, not from the
            // three groups found above.
            this.cbMotorAttribute = this.configMntReport?.GetParameter("CBWMTest")?.GetAttribute("Value");
            this.cbWOMAttribute = this.configMntReport?.GetParameter("CBWOMTest")?.GetAttribute("Value");
            this.cbManulAttribute = this.configMntReport?.GetParameter("CBMANTest")?.GetAttribute("Value");
            // The Environment attributes are addressed by full path strings under this parameters
            // manager.
            var environment = kernel.ElementsProvider.GetElement<global::ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            this.synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
            this.testInProgressAttribute = environment?.GetAttribute(TestInProgress);
            this.passwordLevel = environment?.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel");
            if (this.synchronizedAttribute != null)
            {
                // Keeps the panel's test status in step with the drive's synchronized state.
                this.synchronizedAttribute.ValueChanged += SynchronizedAttributeValueChanged;
            }
            if (this.cbMotorAttribute != null)
            {
                // All three checkboxes share one handler; the event it raises carries the parent
                // parameter id so the panel can tell which checkbox changed.
                this.cbMotorAttribute.ValueChanged += this.cbMotorAttribute_ValueChanged;
            }
            if (this.cbWOMAttribute != null)
            {
                this.cbWOMAttribute.ValueChanged += this.cbMotorAttribute_ValueChanged;
            }
            if (this.cbManulAttribute != null)
            {
                this.cbManulAttribute.ValueChanged += this.cbMotorAttribute_ValueChanged;
            }
            // The base initialization runs last, after every field and subscription is in place.
            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Release the presenter.
        /// </summary>
        /// <returns>True if the release succeeds.</returns>
        public override bool ReleasePresenter()
        {
            // Removes exactly the handlers added in InitializePresenter, guarded by the same null
            // checks, so the attributes no longer call into a released presenter.
            if (this.synchronizedAttribute != null)
            {
                this.synchronizedAttribute.ValueChanged -= SynchronizedAttributeValueChanged;
            }
            if (this.cbMotorAttribute != null)
            {
                this.cbMotorAttribute.ValueChanged -= this.cbMotorAttribute_ValueChanged;
            }
            if (this.cbManulAttribute != null)
            {
                this.cbManulAttribute.ValueChanged -= this.cbMotorAttribute_ValueChanged;
            }
            if (this.cbWOMAttribute != null)
            {
                this.cbWOMAttribute.ValueChanged -= this.cbMotorAttribute_ValueChanged;
            }
            // The base release runs only after all subscriptions are removed.
            return base.ReleasePresenter();
        }

        /// <summary>
        /// Event raised by the synchronized attribute when it changed
        /// </summary>
        /// <param name="sender">The object raising the event </param>
        /// <param name="attribute">The attribute responsible of this event</param>
        void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            // A null attribute leaves this false, so the panel is told the test status is off.
            bool onlineState = false;
            if (attribute != null)
            {
                // Only the exact text "YES" counts as online; any other value, including a
                // different case, gives false.
                onlineState = attribute.AsString() == SynchronizedAttributeEnumYes;
            }

            // The event goes to this presenter's panel with InfoId "SetTestStatus", the same flag
            // that GetInfo "GetTestStatus" returns on request.
            EventInfo eventInfo = new EventInfo(this.panelId)
            {
                InfoId = "SetTestStatus",
                Value = onlineState
            };

            NotifyHMIEventOccured(eventInfo);
        }

        /// <summary>
        /// Reads the current synchronized state on demand, with the same "YES" rule as
        /// SynchronizedAttributeValueChanged, and gives false when the attribute was not found.
        /// </summary>
        private bool IsOnline()
        {
            bool onlineStatus = false;
            if (this.synchronizedAttribute != null)
            {
                onlineStatus = this.synchronizedAttribute.AsString() == SynchronizedAttributeEnumYes;
            }
            return onlineStatus;
        }

        /// <summary>
        /// Treat de request recieved from panel.
        /// </summary>
        /// <param name="request">Request from Sketchview.</param>
        /// <returns>Answer.</returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            // Stays null for an unknown request type or a GetInfo with a null InfoId, so such
            // requests get no answer.
            UiResponseMessage response = null;
            if (null != request && request is GetInfoRqst getInfoRqst)
            {
                // "IsPS3FDT" is answered by the base presenter; every other non-null id goes to
                // this class's GetInfoIdValue.
                if (getInfoRqst.InfoId != null && getInfoRqst.InfoId != "IsPS3FDT")
                {
                    response = this.GetInfoIdValue(getInfoRqst.InfoId);
                }
                else if (getInfoRqst.InfoId != null && getInfoRqst.InfoId == "IsPS3FDT")
                {
                    response = base.GetInfoIdValue(getInfoRqst.InfoId);
                }
            }
            else if (request is PerformActionRqst pActRqst)
            {
                // PerformAction passes its action id and arguments on directly.
                response = this.ExecuteAction(pActRqst.ActionId, pActRqst.Arguments);
            }
            else if (request is SetInfoRqst setInfoRqst)
            {
                // SetInfo reuses the action path: its InfoId acts as the action id and its Value
                // as the arguments.
                response = this.ExecuteAction(setInfoRqst.InfoId, setInfoRqst.Value);
            }

            return response;
        }

        /// <summary>
        /// Method used to handle GetInfo requests.
        /// </summary>
        /// <param name="infoId">The info identifier.</param>
        /// <returns>Response message.</returns>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            // A null or empty id gives no response at all, unlike an unknown id.
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }

            // An id that matches no case below still returns this response, with Value left unset.
            var getInfo = new GetInfoRsp(this.panelId) { InfoId = infoId };
            switch (infoId)
            {
                case "GetTestStatus":
                    getInfo.Value = this.IsOnline();
                    break;

                case "GetManualTestPrecondition":
                    // True only when both automatic test results in the report read "Passed".
                    getInfo.Value = this.GetManualTestPreconditionStatus();
                    break;

                case "SafetyResult":
                    // Shows a blocking safety dialog and answers with the operator's choice.
                    getInfo.Value = this.GetManulaSafetyResult();
                    break;
                case "IsExpertLevel":
                    getInfo.Value = this.IsExpertLevel();
                    break;
            }

            return getInfo;
        }

        /// <summary>
        ///  event handler to cbMotorAttribute parameter value changed.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="attribute">altered attribute object</param>
        private void cbMotorAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            // A null attribute is reported as unchecked with a null id.
            bool attributevalue = attribute != null && attribute.AsBoolean();
            // "SET_GET_CB_STATUS" is also the action id that the panel sends back to ExecuteAction
            // to change a checkbox.
            var eventInfo = new EventInfo(this.panelId)
            {
                InfoId = "SET_GET_CB_STATUS",
                Value = new object[]
                    {attributevalue, attribute?.Parent.Id},
            };
            this.NotifyHMIEventOccured(eventInfo);
        }

        private bool IsExpertLevel()
        {
            bool result = false;
            if (this.passwordLevel != null)
            {
                // Compares with the enum member's name, so the attribute must hold exactly that
                // text to count as expert.
                result = this.passwordLevel.AsString().Equals(PasswordLevel.Expert.ToString());
            }
            return result;
        }
        /// <summary>
        /// Determine the precondition form auto test report panel is true or not.
        /// </summary>
        /// <returns>The precondition result.</returns>
        private object GetManualTestPreconditionStatus()
        {
            // Assumes configMntReport and both result parameters exist; the lookups below have no
            // null checks.
            bool result = false;
            var wMRestult = this.configMntReport.GetParameter("AutoTestWithMotor").GetAttribute("Value");
            // Only enumerated attributes are decoded; for any other kind the result stays empty
            // and the method returns false.
            IEnumerableAttribute enumAttributeWM = wMRestult as IEnumerableAttribute;
            string wmresults = string.Empty;
            if (enumAttributeWM != null)
            {
                // Maps the displayed text back to its code value, so the check below does not
                // depend on the display language.
                wmresults = enumAttributeWM.GetCodeValueFromDisplayedValue(wMRestult.AsDisplayedValue());
            }

            var wOMRestult = this.configMntReport.GetParameter("AutoTestWithOutMotor").GetAttribute("Value");
            IEnumerableAttribute enumAttributeWOM = wOMRestult as IEnumerableAttribute;
            string womresults = string.Empty;
            if (enumAttributeWOM != null)
            {
                womresults = enumAttributeWOM.GetCodeValueFromDisplayedValue(wOMRestult.AsDisplayedValue());
            }

            // Both tests must have passed; one passed and one failed or empty gives false.
            if (womresults == "Passed" && wmresults == "Passed")
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Determine the safety result to start manula test.
        /// </summary>
        /// <returns>The safety result.</returns>
        private object GetManulaSafetyResult()
        {
            bool result = false;
            // Builds a warning pop-up from the manual test resource strings, with OK and Cancel
            // buttons and an empty last field.
            SafetyParams.eSafetyType safetyType = SafetyParams.eSafetyType.WARNING;
            string title = Resource.SAFETY_MANUALTEST_TITLE;
            string hazard = Resource.SAFETY_MANUALTEST_HAZARD;
            string avoid = Resource.SAFETY_MANULTEST_AVOID;
            string effect = Resource.SAFETY_MANUALTEST_CONSE;

            SafetyParams data = new SafetyParams(safetyType, title, SafetyParams.ePopupButtonType.OkCancel, hazard, avoid, effect, string.Empty);
            var response = this.functionsManager.DisplayComplexDialogBoxNoBorder(SafetyWarningDialogId, data);
            // Only an int 1 as the first element counts as accepted; a null, empty or other reply
            // gives false.
            if (response != null && response.Length > 0 && response[0] is int && (int)response[0] == 1)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Method used to handle PerformAction and SetInfo requests.
        /// </summary>
        /// <param name="actionId">The action ID.</param>
        /// <param name="arguments">List of arguments.</param>
        /// <returns>Returns the response to HMI with the action result.</returns>
        private UiResponseMessage ExecuteAction(string actionId, object arguments)
        {
            // Success is always true; the test outcome is carried in Result, which is set only by
            // the test actions.
            PerformActionRspExt response = new PerformActionRspExt(this.panelId) { Success = true };

            // The IGBT panel without motor (IgbtWoMotorTestsInfo) starts the test without motor.
            if (arguments is IgbtWoMotorTestsInfo testsWithoutMotor && !testsWithoutMotor.IsStop)
            {
                // A non-stopping without-motor info turns any action id into the without-motor
                // test; when IsStop is true the given action id is kept.
                actionId = "LaunchAutoTestIGBTWithoutMotor";
            }

            // Single-transistor test: mode to TpValue, then the chosen value into the PWMI
            // parameter, then mode back to OkValue; there is no completion poll or result read.
            if (actionId == "LaunchTestAction")
            {
                if (arguments is IgbtTestsInfo igbtTestInfo)
                {
                    if (this.testInProgressAttribute != null)
                    {
                        // The in-progress flag brackets the writes, so it is true only while this
                        // branch runs.
                        this.testInProgressAttribute.ChangeFrom(this, true, true);
                    }

                    // For example, "T3" with SrtStop true writes 9, while SrtStop false writes 0
                    // for any transistor.
                    ushort pwmiValue = this.GetPWMIValue(igbtTestInfo.IgbtToTest, igbtTestInfo.SrtStop);
                    var writeResult = this.WriteDiagnosticCommand(eType.INTERNAL_PARAMS, ModeParmAdd, TpValue);
                    if (writeResult.State == DiagnosticTestInfo.DiagnosticTestState.COMPLETED)
                    {
                        // The PWMI write is skipped when the mode write failed, and Result then
                        // holds that failure.
                        writeResult = this.WriteDiagnosticCommand(eType.INTERNAL_PARAMS, PwmiParmAdd, pwmiValue);
                    }

                    // Runs whether or not the earlier writes succeeded, so the mode is restored
                    // after every attempt; its own result is not kept.
                    this.WriteDiagnosticCommand(eType.INTERNAL_PARAMS, ModeParmAdd, OkValue);

                    response.Result = writeResult;
                    if (this.testInProgressAttribute != null)
                    {
                        this.testInProgressAttribute?.ChangeFrom(this, false, true);
                    }
                }
            }

            // This is a separate if, so after "LaunchTestAction" the chain below finds no match
            // and the method returns.
            if (actionId == "LaunchAutoTestIGBTWithMotor")
            {
                if (this.testInProgressAttribute != null)
                {
                    this.testInProgressAttribute.ChangeFrom(this, true, true);
                }

                if (this.configMntReport != null)
                {
                    // The done flag is set before the test starts, so it stays true even if the
                    // test fails.
                    var igbtWMTestDone = this.configMntReport.GetParameter("IGBT TestDone-WM").GetAttribute("Value");
                    igbtWMTestDone?.ChangeFrom(this, true, true);
                }

                // The command and the poll run only after the mode write succeeds; otherwise
                // writeResult keeps its FAILED state.
                var writeResult = this.WriteDiagnosticCommand(eType.INTERNAL_PARAMS, ModeParmAdd, TpValue);
                if (writeResult.State == DiagnosticTestInfo.DiagnosticTestState.COMPLETED)
                {
                    writeResult = this.WriteDiagnosticCommand(eType.CONTROL_BOARD, DiacParmAdd, 5);
                    // A poll that times out or reports a failed read marks the sequence FAILED
                    // even though the command was accepted.
                    if (!this.CheckDiagnosticsCompletion())
                    {
                        writeResult.State = DiagnosticTestInfo.DiagnosticTestState.FAILED;
                    }
                }

                // The result parameter is read even after a failure; a failed read leaves
                // DiagnosticResult null, so the model update below writes nothing.
                var diagResult = this.ReadDiagnosticResult(writeResult);
                // Restores the mode before the results are published and stored.
                this.WriteDiagnosticCommand(eType.INTERNAL_PARAMS, ModeParmAdd, OkValue);

                response.Result = diagResult;

                // Passing true selects the with-motor bits and parameter names.
                this.UpdateAutotestResToModel(diagResult, true);

                if (this.testInProgressAttribute != null)
                {
                    this.testInProgressAttribute?.ChangeFrom(this, false, true);
                }
            }
            else if (actionId == "LaunchAutoTestIGBTWithoutMotor")
            {
                if (this.testInProgressAttribute != null)
                {
                    this.testInProgressAttribute.ChangeFrom(this, true, true);
                }

                if (this.configMntReport != null)
                {
                    // Same sequence as the with-motor branch; only the done flag, the command
                    // value 6 and the decoded bits differ.
                    var igbtWOMTestDone = this.configMntReport.GetParameter("IGBT TestDone-WOM").GetAttribute("Value");
                    igbtWOMTestDone?.ChangeFrom(this, true, true);
                }

                var writeResult = this.WriteDiagnosticCommand(eType.INTERNAL_PARAMS, ModeParmAdd, TpValue);
                if (writeResult.State == DiagnosticTestInfo.DiagnosticTestState.COMPLETED)
                {
                    writeResult = this.WriteDiagnosticCommand(eType.CONTROL_BOARD, DiacParmAdd, 6);
                    if (!this.CheckDiagnosticsCompletion())
                    {
                        writeResult.State = DiagnosticTestInfo.DiagnosticTestState.FAILED;
                    }
                }

                var diagResult = this.ReadDiagnosticResult(writeResult);
                this.WriteDiagnosticCommand(eType.INTERNAL_PARAMS, ModeParmAdd, OkValue);

                response.Result = diagResult;

                // Passing false selects the without-motor bits and parameter names.
                this.UpdateAutotestResToModel(diagResult, false);

                if (this.testInProgressAttribute != null)
                {
                    this.testInProgressAttribute?.ChangeFrom(this, false, true);
                }
            }
            else if (actionId == "UpdateManualTest")
            {
                object[] manualTestInfo = arguments as object[];
                // Expects a two-element array of test name and result; anything else is ignored by
                // UpdateManualTestResult.
                this.UpdateManualTestResult(manualTestInfo);
            }
            else if (actionId == "SET_GET_CB_STATUS")
            {
                object[] parmValues = arguments as object[];
                // Expects a two-element array of group name and checkbox state.
                this.UpdateCBStatus(parmValues);
            }

            return response;
        }

        /// <summary>
        /// Sets or clears the manual done flag, then writes the result for one transistor or, for
        /// "CLEAR", for the whole manual group.
        /// </summary>
        private void UpdateManualTestResult(object[] args)
        {
            if (args != null && args.Length == 2)
            {
                string test = args[0] as string;
                object testResult = args[1];

                // Any non-null name other than "CLEAR", even one no case handles, marks the manual
                // test done; both flag writes require the manual group to exist.
                if ((test != null) && this.igbtMANGroup != null && !test.Equals("CLEAR"))
                {
                    this.configMntReport.GetParameter("TestDone-Manual").GetAttribute("Value")
                        .ChangeFrom(this, true, true);
                }
                else if ((test != null) && this.igbtMANGroup != null && test.Equals("CLEAR"))
                {
                    this.configMntReport.GetParameter("TestDone-Manual").GetAttribute("Value")
                        .ChangeFrom(this, false, true);
                }

                // An unknown name matches no case, so only the done flag changes.
                switch (test)
                {
                    case "T1":
                        {
                            if (this.configMntReport != null)
                            {
                                // Writes the result object as given; its type is not checked here.
                                this.configMntReport.GetParameter("T1Res-Manual").GetAttribute("Value")
                                    .ChangeFrom(this, testResult, true);
                            }

                            break;
                        }

                    case "T2":
                        {
                            if (this.configMntReport != null)
                            {
                                this.configMntReport.GetParameter("T2Res-Manual").GetAttribute("Value")
                                    .ChangeFrom(this, testResult, true);
                            }

                            break;
                        }

                    case "T3":
                        {
                            if (this.configMntReport != null)
                            {
                                this.configMntReport.GetParameter("T3Res-Manual").GetAttribute("Value")
                                    .ChangeFrom(this, testResult, true);
                            }

                            break;
                        }

                    case "T4":
                        {
                            if (this.configMntReport != null)
                            {
                                this.configMntReport.GetParameter("T4Res-Manual").GetAttribute("Value")
                                    .ChangeFrom(this, testResult, true);
                            }

                            break;
                        }

                    case "T5":
                        {
                            if (this.configMntReport != null)
                            {
                                this.configMntReport.GetParameter("T5Res-Manual").GetAttribute("Value")
                                    .ChangeFrom(this, testResult, true);
                            }

                            break;
                        }

                    case "T6":
                        {
                            if (this.configMntReport != null)
                            {
                                this.configMntReport.GetParameter("T6Res-Manual").GetAttribute("Value")
                                    .ChangeFrom(this, testResult, true);
                            }

                            break;
                        }

                    // For "CLEAR", the supplied result is written into every parameter of the
                    // manual group except the done flag "TestDone-Manual".
                    case "CLEAR":
                        {
                            if (this.configMntReport != null)
                            {
                                // The group must exist here; configMntReport being non-null does
                                // not guarantee that.
                                foreach (var parameter in this.igbtMANGroup?.GetParameters())
                                {
                                    if (!parameter.Id.Equals("TestDone-Manual"))
                                    {
                                        parameter.GetAttribute("Value").ChangeFrom(this, testResult, true);
                                    }
                                }
                            }

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// update the checkbox parameter status.
        /// </summary>
        /// <param name="value">check box value and Group Name.</param>
        private void UpdateCBStatus(object[] value)
        {
            // Arrays of any other length, and null, are ignored.
            if (value != null && value.Length == 2)
            {
                string groupName = value[0] as string;
                // The second element must be a bool; the cast accepts no other type.
                var cbstatus = (bool)value[1];
                // "MAN" and "WM" pick those checkboxes; any other name, not only "WOM", updates
                // the without-motor checkbox.
                if (groupName.Equals("MAN"))
                {
                    // The change raises the checkbox's ValueChanged, so
                    // cbMotorAttribute_ValueChanged sends the new state back to the panel.
                    this.cbManulAttribute.ChangeFrom(this, cbstatus, true);
                }
                else if (groupName.Equals("WM"))
                {
                    this.cbMotorAttribute.ChangeFrom(this, cbstatus, true);
                }
                else
                {
                    this.cbWOMAttribute.ChangeFrom(this, cbstatus, true);
                }
            }
        }

        /// <summary>
        /// Decodes the first diagnostic value as a 16-bit word and writes its bits into the
        /// maintenance report. If no value was read (drive in timeout, failed read) or it does not
        /// parse as a ushort, nothing is written.
        /// </summary>
        private void UpdateAutotestResToModel(DiagnosticsInfo info, bool withMotor)
        {
            //use hard coded element ids,DD layer specific code
            if (info.DiagnosticResult != null && ushort.TryParse(((object[])info.DiagnosticResult)[0].ToString(), out var result))
            {
                // Convert the numerator to a base-2 (binary) string and pad it with zeros to a length of 16
                char[] binaryResult = Convert.ToString(result, 2).PadLeft(16, '0').ToCharArray();
                // After reversing, index i holds bit i counted from the least significant bit. For
                // example, 9 gives "0000000000001001", reversed "1001000000000000", so bits 0 and
                // 3 are set.
                Array.Reverse(binaryResult);
                if (withMotor)
                {
                    // Bit 0 drives the with-motor result; for the word 9 this writes true here and
                    // "NOK" to the test result below.
                    var igbtResult = binaryResult[0] == '1';
                    // This path goes through deviceBrick directly instead of configMntReport and
                    // is not null-checked.
                    this.deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL)
                        .GetConfiguration("MaintenanceReportCfg")
                        .GetParameter("AutoTestWithMotor")
                        .GetAttribute("Value")
                        .ChangeFrom(this, igbtResult, true);

                    if (this.configMntReport != null)
                    {
                        var resultIgbtWmComplete = this.configMntReport.GetParameter("IGBT TestResult-WM").GetAttribute("Value");
                        // Bit 0 clear gives "OK", set gives "NOK".
                        var resultsIgbtWm = binaryResult[0] == '0' ? "OK" : "NOK";
                        resultIgbtWmComplete.ChangeFrom(this, resultsIgbtWm, true);

                        resultsIgbtWm = string.Empty;
                        var shortCircuitT1Wm = this.configMntReport.GetParameter("T1 ShortCircuit-WM").GetAttribute("Value");
                        // Bits 3 to 8 give short-circuit flags for T1 to T6; with the word 9, bit
                        // 3 makes T1 "Yes" and the others "No".
                        resultsIgbtWm = binaryResult[3] == '0' ? "No" : "Yes";
                        shortCircuitT1Wm.ChangeFrom(this, resultsIgbtWm, true);

                        resultsIgbtWm = string.Empty;
                        var shortCircuitT2Wm = this.configMntReport.GetParameter("T2 ShortCircuit-WM").GetAttribute("Value");
                        resultsIgbtWm = binaryResult[4] == '0' ? "No" : "Yes";
                        shortCircuitT2Wm.ChangeFrom(this, resultsIgbtWm, true);

                        resultsIgbtWm = string.Empty;
                        var shortCircuitT3Wm = this.configMntReport.GetParameter("T3 ShortCircuit-WM").GetAttribute("Value");
                        resultsIgbtWm = binaryResult[5] == '0' ? "No" : "Yes";
                        shortCircuitT3Wm.ChangeFrom(this, resultsIgbtWm, true);

                        resultsIgbtWm = string.Empty;
                        var shortCircuitT4Wm = this.configMntReport.GetParameter("T4 ShortCircuit-WM").GetAttribute("Value");
                        resultsIgbtWm = binaryResult[6] == '0' ? "No" : "Yes";
                        shortCircuitT4Wm.ChangeFrom(this, resultsIgbtWm, true);

                        resultsIgbtWm = string.Empty;
                        var shortCircuitT5Wm = this.configMntReport.GetParameter("T5 ShortCircuit-WM").GetAttribute("Value");
                        resultsIgbtWm = binaryResult[7] == '0' ? "No" : "Yes";
                        shortCircuitT5Wm.ChangeFrom(this, resultsIgbtWm, true);

                        resultsIgbtWm = string.Empty;
                        var shortCircuitT6Wm = this.configMntReport.GetParameter("T6 ShortCircuit-WM").GetAttribute("Value");
                        resultsIgbtWm = binaryResult[8] == '0' ? "No" : "Yes";
                        shortCircuitT6Wm.ChangeFrom(this, resultsIgbtWm, true);

                        resultsIgbtWm = string.Empty;
                        // Bits 9 to 14 give open-circuit flags for T1 to T6; only the with-motor
                        // test reports these.
                        var OpenCircuitT1Wm = this.configMntReport.GetParameter("T1 OpenCircuit-WM").GetAttribute("Value");
                        resultsIgbtWm = binaryResult[9] == '0' ? "No" : "Yes";
                        OpenCircuitT1Wm.ChangeFrom(this, resultsIgbtWm, true);

                        resultsIgbtWm = string.Empty;
                        var OpenCircuitT2Wm = this.configMntReport.GetParameter("T2 OpenCircuit-WM").GetAttribute("Value");
                        resultsIgbtWm = binaryResult[10] == '0' ? "No" : "Yes";
                        OpenCircuitT2Wm.ChangeFrom(this, resultsIgbtWm, true);

                        resultsIgbtWm = string.Empty;
                        var OpenCircuitT3Wm = this.configMntReport.GetParameter("T3 OpenCircuit-WM").GetAttribute("Value");
                        resultsIgbtWm = binaryResult[11] == '0' ? "No" : "Yes";
                        OpenCircuitT3Wm.ChangeFrom(this, resultsIgbtWm, true);

                        resultsIgbtWm = string.Empty;
                        var OpenCircuitT4Wm = this.configMntReport.GetParameter("T4 OpenCircuit-WM").GetAttribute("Value");
                        resultsIgbtWm = binaryResult[12] == '0' ? "No" : "Yes";
                        OpenCircuitT4Wm.ChangeFrom(this, resultsIgbtWm, true);

                        resultsIgbtWm = string.Empty;
                        var OpenCircuitT5Wm = this.configMntReport.GetParameter("T5 OpenCircuit-WM").GetAttribute("Value");
                        resultsIgbtWm = binaryResult[13] == '0' ? "No" : "Yes";
                        OpenCircuitT5Wm.ChangeFrom(this, resultsIgbtWm, true);

                        resultsIgbtWm = string.Empty;
                        var OpenCircuitT6Wm = this.configMntReport.GetParameter("T6 OpenCircuit-WM").GetAttribute("Value");
                        resultsIgbtWm = binaryResult[14] == '0' ? "No" : "Yes";
                        OpenCircuitT6Wm.ChangeFrom(this, resultsIgbtWm, true);
                    }
                }
                else
                {
                    // Bit 1 drives the without-motor result; for the word 2 this writes true and
                    // "NOK".
                    var igbtResult = binaryResult[1] == '1';
                    this.deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetConfiguration("MaintenanceReportCfg")
                        .GetParameter("AutoTestWithOutMotor")
                        .GetAttribute("Value")
                        .ChangeFrom(this, igbtResult, true);
                    if (this.configMntReport != null)
                    {
                        var resultIgbtWoMComplete = this.configMntReport.GetParameter("IGBT TestResult-WOM").GetAttribute("Value");
                        var resultsIgbtWOM = binaryResult[1] == '0' ? "OK" : "NOK";
                        resultIgbtWoMComplete.ChangeFrom(this, resultsIgbtWOM, true);

                        resultsIgbtWOM = string.Empty;
                        // The without-motor test uses the same bits 3 to 8 for its short-circuit
                        // flags and writes no open-circuit flags.
                        var shortCircuitT1Wom = this.configMntReport.GetParameter("T1 ShortCircuit-WOM").GetAttribute("Value");
                        resultsIgbtWOM = binaryResult[3] == '0' ? "No" : "Yes";
                        shortCircuitT1Wom.ChangeFrom(this, resultsIgbtWOM, true);

                        resultsIgbtWOM = string.Empty;
                        var shortCircuitT2Wom = this.configMntReport.GetParameter("T2 ShortCircuit-WOM").GetAttribute("Value");
                        resultsIgbtWOM = binaryResult[4] == '0' ? "No" : "Yes";
                        shortCircuitT2Wom.ChangeFrom(this, resultsIgbtWOM, true);

                        resultsIgbtWOM = string.Empty;
                        var shortCircuitT3Wom = this.configMntReport.GetParameter("T3 ShortCircuit-WOM").GetAttribute("Value");
                        resultsIgbtWOM = binaryResult[5] == '0' ? "No" : "Yes";
                        shortCircuitT3Wom.ChangeFrom(this, resultsIgbtWOM, true);

                        resultsIgbtWOM = string.Empty;
                        var shortCircuitT4Wom = this.configMntReport.GetParameter("T4 ShortCircuit-WOM").GetAttribute("Value");
                        resultsIgbtWOM = binaryResult[6] == '0' ? "No" : "Yes";
                        shortCircuitT4Wom.ChangeFrom(this, resultsIgbtWOM, true);

                        resultsIgbtWOM = string.Empty;
                        var shortCircuitT5Wom = this.configMntReport.GetParameter("T5 ShortCircuit-WOM").GetAttribute("Value");
                        resultsIgbtWOM = binaryResult[7] == '0' ? "No" : "Yes";
                        shortCircuitT5Wom.ChangeFrom(this, resultsIgbtWOM, true);

                        resultsIgbtWOM = string.Empty;
                        var shortCircuitT6Wom = this.configMntReport.GetParameter("T6 ShortCircuit-WOM").GetAttribute("Value");
                        resultsIgbtWOM = binaryResult[8] == '0' ? "No" : "Yes";
                        shortCircuitT6Wom.ChangeFrom(this, resultsIgbtWOM, true);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a transistor name to the PWMI value for the single test; if srtStop is false or the
        /// name is unknown, the result is 0.
        /// </summary>
        private ushort GetPWMIValue(string igbtToTest, bool srtStop)
        {
            ushort pwmiValue = 0;
            if (srtStop)
            {
                switch (igbtToTest)
                {
                    case "T1":
                        pwmiValue = 5;
                        break;
                    case "T2":
                        pwmiValue = 18;
                        break;
                    case "T3":
                        pwmiValue = 9;
                        break;
                    case "T4":
                        pwmiValue = 6;
                        break;
                    case "T5":
                        pwmiValue = 17;
                        break;
                    case "T6":
                        pwmiValue = 10;
                        break;
                    default:
                        break;
                }
            }

            return pwmiValue;
        }

        /// <summary>
        /// Reads the result parameter into the DiagnosticResult of the instance it is given and
        /// returns that same instance, whose State was set by earlier writes.
        /// </summary>
        private DiagnosticsInfo ReadDiagnosticResult(DiagnosticsInfo diagInfo)
        {
            // When the device is missing or the link is in timeout, no read is made and
            // DiagnosticResult stays unset.
            if (this.deviceBrick != null && !this.deviceBrick.ProtocolsManager.IsInTimeout())
            {
                object[] response = this.deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", (ushort)Pwi1ParmAdd);

                // The response must be a two-element array whose first element is true; any other
                // shape leaves the info unchanged.
                if (response != null && response.Length == 2 && (response[0] is bool) && (bool)response[0])
                {
                    ReadParamResult[] results = response[1] as ReadParamResult[];
                    if (results != null)
                    {
                        // Sized for the single value read from one parameter address.
                        var values = new object[1];
                        for (int i = 0; i < results.Length; i++)
                        {
                            values[i] = results[i].value;
                        }

                        diagInfo.DiagnosticResult = values;
                    }
                }
            }

            return diagInfo;
        }

        private DiagnosticsInfo WriteDiagnosticCommand(eType type, ushort adress, ushort value)
        {
            // Writes one parameter through the shared dictionary and reports COMPLETED only when
            // the service returns true in the expected two-element shape.
            var result = new DiagnosticsInfo();
            var commandResult = false;
            try
            {
                // Add would throw on a key left from an earlier call; the finally block clearing
                // the dictionary prevents that.
                this.writeParams.Add(adress, new WriteParamArgs { type = type, value = value });
                // A missing device or a link in timeout leaves commandResult false, so the write
                // reports FAILED.
                if (this.deviceBrick != null && !this.deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    // write motor fields using write communication service
                    object[] resp = this.deviceBrick.ProtocolsManager.ExecuteCommunicationService("WriteParamsNonCons", this.writeParams);
                    // The second element must be an eReadWriteParam array; otherwise the write
                    // reports FAILED even if the first element is true.
                    if (resp != null && resp.Length == 2 && (resp[0] is bool) && resp[1] is eReadWriteParam[])
                    {
                        commandResult = (bool)resp[0];
                    }
                }
            }
            catch (Exception)
            {
                // Ignore exceptions
            }
            finally
            {
                // Runs on success, failure and caught exceptions alike, so the dictionary is
                // always empty and State is always set when the method returns.
                this.writeParams.Clear();
                result.State = commandResult ? DiagnosticTestInfo.DiagnosticTestState.COMPLETED : DiagnosticTestInfo.DiagnosticTestState.FAILED;
            }

            return result;
        }

        /// <summary>
        /// Polls the completion parameter until it reads 2, a read reports failure, or about 10000
        /// ms have passed.
        /// </summary>
        private bool CheckDiagnosticsCompletion()
        {
            bool result = false;
            int timeout = WaitTimeForDiagnosticCompletion;
            int startTickCount = Environment.TickCount;

            do
            {
                if (this.deviceBrick != null && !this.deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    // Each pass reads the completion parameter once; when the device is missing or
                    // in timeout the pass only waits.
                    object[] response = this.deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", (ushort)DiasParmAdd);

                    if (response != null && response.Length == 2 && response[0] is bool)
                    {
                        // A failed read ends polling at once with false, without waiting for the
                        // time limit.
                        if (!(bool)response[0])
                        {
                            break;
                        }

                        ReadParamResult[] results = response[1] as ReadParamResult[];
                        if (results != null)
                        {
                            // Assumes at least one value is returned; only the first is checked.
                            if (results[0].value == 2)
                            {
                                result = true;
                            }
                        }
                    }
                }

                // Remaining budget from elapsed ticks: started at 1000 and now at 6000, 10000 −
                // 5000 leaves 5000 ms, so polling goes on.
                timeout = WaitTimeForDiagnosticCompletion - (Environment.TickCount - startTickCount);
                if (!result)
                {
                    // Sleeps only when not yet finished, so a success returns without the 100 ms
                    // delay.
                    Thread.Sleep(WaitTimeBetweenDiagnosticCompletionChecks);
                }
            }
            while (timeout >= 0 && !result);

            return result;
        }
    }
}
