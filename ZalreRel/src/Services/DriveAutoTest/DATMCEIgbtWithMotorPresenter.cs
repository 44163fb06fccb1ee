/*
 * Runs the drive's IGBT tests for a sketch-view panel and relays test-related drive and
 * environment values to the HMI. InitializePresenter resolves the drive device brick, the
 * functions manager, groups and configurations of the device parameter model, and environment
 * attributes. It subscribes handlers that push EventInfo messages to the HMI until
 * ReleasePresenter removes them. HMI requests enter through TreatCurrentRequest, which routes info
 * requests to GetInfoIdValue and action or set-info requests to ExecuteAction. An automatic test
 * runs synchronously on the calling thread: it writes TpValue to the mode address, writes the
 * brick mask, starts the diagnostic, polls until it finishes or about 10 s pass, reads the general
 * and per-brick results, and writes OkValue back to the mode address. Every device write goes
 * through WriteDiagnosticCommand and its shared _writeParams map, so writes must not overlap.
 */
namespace ZalreRel.Services.DriveAutoTest
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ParametersManager.Valorizations;
    using ParametersManager.Valorizations.Groups;
    using ParametersManager.Valorizations.Parameters;
    using ParametersManager.Valorizations.Configurations;
    using ParametersManager.Valorizations.Attributes.Enum;
    using ParametersManager.Valorizations.Attributes;
    using NeraSketchViewCommon;
    using UIMessagesLibrary.UISpecificMessages;
    using KernelInterfaces.Techno;
    using GUIDeviceLibrary.SketchView;
    using DD.FM.Architecture;
    using DriveTransportServices.DriveTransportTypes;
    using DD.SysDev.Architecture;
    using static CommonDtmShared.Services.CommParameterEnums;
    using System.Threading;

    /// <summary>
    /// IGBTWithMotor auto test implementation
    /// </summary>
    public class DATMCEIgbtWithMotorPresenter : SketchViewBaseBusinessPresenter
    {
        /// <summary>
        /// Drive parameter addresses used by the test sequences: DPBS receives the brick mask, DIAC
        /// starts the diagnostic with a signed code, DIAS is polled until it reads 2, PWBS selects
        /// the brick whose result is then read from PBM7, and PWI2 and PWI3 are read as the general
        /// result of the without-motor and with-motor tests.
        /// </summary>
        private const ushort DPBSParmAdd = 13708;
        private const ushort PWBSParmAdd = 39402;
        private const ushort DiacParmAdd = 13702;
        private const ushort DiasParmAdd = 13728;
        private const ushort Pwi1ParmAdd = 13727;
        private const ushort PBM7ParmAdd = 39457;
        private const ushort Pwi2ParmAdd = 39499;
        private const ushort Pwi3ParmAdd = 39599;
        /// <summary>
        /// Mode command address; each test sequence writes TpValue here before anything else and
        /// OkValue at the end, whether or not the steps in between succeeded.
        /// </summary>
        private const ushort ModeParmAdd = 1500;
        private const ushort OkValue = 20299;
        private const ushort TpValue = 21584;
        /// <summary>
        /// Receives the pattern computed by GetPWMIValue in the single-IGBT LaunchTestAction
        /// sequence, written only after the TpValue write to the mode address succeeded.
        /// </summary>
        private const ushort PwmiParmAdd = 1521;

        /// <summary>
        /// The function manager
        /// </summary>
        private DD.FM.Architecture.FunctionsManagerBrick _functionManager;

        /// <summary>
        /// Dialog identifier passed to the functions manager when GetManulaSafetyResult shows the
        /// manual-test safety pop-up.
        /// </summary>
        private const string SafetyWarningDialogId = "SafetyWarningDialogId";

        /// <summary>
        /// Path of the device brick
        /// </summary>
        private const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";

        /// <summary>
        /// Wait time for a diagnostic command (in milliseconds)
        /// </summary>
        private const int WaitTimeForDiagnosticCompletion = 10000;

        /// <summary>
        /// The synchronized path
        /// </summary>
        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";

        /// <summary>
        /// The test in progress
        /// </summary>
        private const string TestInProgress = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#AutoTestProgress";

        /// <summary>
        /// The synchronized attribute enum yes
        /// </summary>
        private const string SynchronizedAttributeEnumYes = "YES";

        /// <summary>
        /// The environment module element identifier
        /// </summary>
        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        /// <summary>
        /// The functions manager brick path
        /// </summary>
        private const string FunctionsManagerBrickPath = "FunctionModule#FunctionModule.DD.UserFunctions";


        /// <summary>
        /// The device module element identifier
        /// </summary>
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";

        /// <summary>
        /// The device parameters model
        /// </summary>
        private const string DEVICE_PARAMETERS_MODEL = "DeviceParameters";

        /// <summary>
        /// The synchronized attribute
        /// </summary>
        private IAttribute _synchronizedAttribute;

        /// <summary>
        /// Waiting time in mS between two check of the completion of the diagnostic command
        /// </summary>
        private const int WaitTimeBetweenDiagnosticCompletionChecks = 100;

        /// <summary>
        /// Instance of the device brick
        /// </summary>
        private IDeviceBrick _deviceBrick;

        /// <summary>
        /// The write parameters
        /// </summary>
        private readonly Dictionary<ushort, WriteParamArgs> _writeParams = new Dictionary<ushort, WriteParamArgs>();

        /// <summary>
        /// The test in progress attribute
        /// </summary>
        private IAttribute testInProgressAttribute;

        /// <summary>
        /// The igbt wom group
        /// </summary>
        private IGroup igbtWOMGroup;

        /// <summary>
        /// The igbt wm group
        /// </summary>
        private IGroup igbtWMGroup;

        /// <summary>
        /// The igbt man group
        /// </summary>
        private IGroup igbtMANGroup;

        /// <summary>
        /// The cb motor attribute
        /// </summary>
        private IAttribute cbMotorAttribute;

        /// <summary>
        /// The cb manul attribute
        /// </summary>
        private IAttribute cbManulAttribute;

        /// <summary>
        /// The cb wom attribute
        /// </summary>
        private IAttribute cbWOMAttribute;

        /// <summary>
        /// The maintenance report configuration
        /// </summary>
        private IConfiguration configMntReport;

        /// <summary>
        /// The password level
        /// </summary>
        private IAttribute passwordLevel;

        /// <summary>
        /// The pwic parameter
        /// </summary>
        private IParameter pwicParameter;

        /// <summary>
        /// The pwrc parameter
        /// </summary>
        private IParameter pwrcParameter;

        /// <summary>
        /// The bfac parameter
        /// </summary>
        private IParameter bfacParameter;

        /// <summary>
        /// The RAM configuration
        /// </summary>
        private IConfiguration ramConfiguration;

        /// <summary>
        /// The drive size attribute
        /// </summary>
        private IAttribute driveSizeAttribute;

        /// <summary>
        /// Per-brick result records keyed by a test prefix plus the brick number, for example WM3
        /// or WOM2; UpdateBrickExtendedResult edits entries in place, GetBrickStatus returns them,
        /// and ReleasePresenter sets the map to null.
        /// </summary>
        private Dictionary<string, BrickResultInfo> brickDataInfo;

        /// <summary>
        /// The brick position attribute
        /// </summary>
        private IAttribute brickPosition;

        /// <summary>
        /// Brick position changed event handler
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="attribute">The attribute.</param>
        private void BrickPosAttributeValueChanged(object sender, IAttribute attribute)
        {
            // Forwards the new brick position text under RearrangeBrick; a null attribute sends a
            // null value instead of throwing.
            EventInfo eventInfo = new EventInfo(this.panelId)
            {
                InfoId = "RearrangeBrick",
                Value = attribute?.AsString()
            };
            // Wrapped in a one-element array, the same way every change handler in this class
            // notifies the HMI.
            this.NotifyHMIEventOccured(new UiEventMessage[] { eventInfo });
        }

        /// <summary>
        /// Finds the drive device, the functions manager (safety pop-ups), its RAM brick counters (PWIC, PWRC,
        /// BAFC) and size, the drive report's IGBT test groups and checkboxes, and the Environment states
        /// (synchronized, test in progress, password level, brick position); follows them until ReleasePresenter.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // Element ids are the kernel domain id plus a path; the device and function paths need
            // a '#' separator, while the environment id below already begins with one.
            this._deviceBrick = kernel.ElementsProvider.GetElement<IDeviceBrick>(kernel.DomainId + "#" + DeviceBrickPath);
            this._functionManager = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(kernel.DomainId + "#" + FunctionsManagerBrickPath);
            // Every lookup is null-conditional, so a missing model, group, configuration or
            // parameter leaves its field null instead of failing initialization.
            var model = this._deviceBrick?.ParametersManager?.GetModel(DEVICE_PARAMETERS_MODEL);
            this.igbtWOMGroup = model?.GetGroup("AutoTest without Motor");
            this.igbtWMGroup = model?.GetGroup("AutoTest with Motor");
            this.igbtMANGroup = model?.GetGroup("Manual Test");
            this.configMntReport = model?.GetConfiguration("MaintenanceReportCfg");
            // The three checkbox attributes share one handler, which tells them apart by the Id of
            // each attribute's parent parameter.
            this.cbMotorAttribute = this.configMntReport?.GetParameter("CBWMTest")?.GetAttribute("Value");
            this.cbWOMAttribute = this.configMntReport?.GetParameter("CBWOMTest")?.GetAttribute("Value");
            this.cbManulAttribute = this.configMntReport?.GetParameter("CBMANTest")?.GetAttribute("Value");
            this.ramConfiguration = model?.GetConfiguration("RAM");
            // PWIC, PWRC and BAFC are not subscribed; ReadBrickParameters reads them again
            // whenever the HMI asks or the SIZE value changes.
            this.pwicParameter = this.ramConfiguration?.GetParameter("PWIC");
            this.pwrcParameter = this.ramConfiguration?.GetParameter("PWRC");
            this.bfacParameter = this.ramConfiguration?.GetParameter("BAFC");
            this.driveSizeAttribute = this.ramConfiguration?.GetParameter("SIZE")?.GetAttribute("Value");
            // The environment states come from a separate parameters manager brick, not from the
            // device model used above.
            var environment = kernel.ElementsProvider.GetElement<global::ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            this._synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
            this.testInProgressAttribute = environment?.GetAttribute(TestInProgress);
            this.passwordLevel = environment?.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel");
            this.brickPosition = environment?.GetAttribute(DiagnosticParameterInfo.BrickPositionPath);
            // Each subscription is guarded so an attribute that was not found is simply not
            // followed; ReleasePresenter repeats the same checks to remove the same handlers.
            if (this._synchronizedAttribute != null)
            {
                this._synchronizedAttribute.ValueChanged += this.SynchronizedAttributeValueChanged;
            }
            if (this.cbMotorAttribute != null)
            {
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
            if (this.driveSizeAttribute != null)
            {
                this.driveSizeAttribute.ValueChanged += this.driveSizeAttribute_ValueChanged;
            }
            if (this.brickPosition != null)
            {
                this.brickPosition.ValueChanged += this.BrickPosAttributeValueChanged;
            }
            // Base initialization runs last, after every field above has been resolved.
            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Releases the presenter.
        /// </summary>
        /// <returns>
        /// bool
        /// </returns>
        public override bool ReleasePresenter()
        {
            // Handlers are removed with the same null guards used when adding them, so attributes
            // that were never found are skipped.
            if (this._synchronizedAttribute != null)
            {
                this._synchronizedAttribute.ValueChanged -= this.SynchronizedAttributeValueChanged;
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

            if (this.driveSizeAttribute != null)
            {
                this.driveSizeAttribute.ValueChanged -= this.driveSizeAttribute_ValueChanged;
            }

            if (this.brickPosition != null)
            {
                this.brickPosition.ValueChanged -= this.BrickPosAttributeValueChanged;
            }

            // The per-brick result map is dropped together with the subscriptions.
            if (this.brickDataInfo != null)
            {
                this.brickDataInfo = null;
            }

            return base.ReleasePresenter();
        }

        /// <summary>
        /// Handles the drive size attribute value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="attribute">The attribute.</param>
        private void driveSizeAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            // A drive size change triggers a fresh read of the three RAM values, pushed as
            // UpdateBrickValues in the same three-string form that GetBrickValues returns.
            object value = this.ReadBrickParameters();
            EventInfo eventInfo = new EventInfo(this.panelId)
            {
                InfoId = "UpdateBrickValues",
                Value = value
            };
            this.NotifyHMIEventOccured(new UiEventMessage[] { eventInfo });
        }


        /// <summary>
        /// Reads the brick parameters.
        /// </summary>
        /// <returns></returns>
        private object ReadBrickParameters()
        {
            // Each value defaults to the string "0", so a missing configuration, parameter or
            // Value attribute still yields a three-element array in the order PWIC, PWRC, BAFC;
            // with only PWIC present at 12, the result is { "12", "0", "0" }.
            string pwicValue = "0";
            string pwrcValue = "0";
            string bfacValue = "0";

            if (this.ramConfiguration is object)
            {
                // GetAttribute is called twice per parameter, once for the null check and once for
                // the read.
                if (this.pwicParameter != null && this.pwicParameter.GetAttribute("Value") != null)
                {
                    pwicValue = this.pwicParameter.GetAttribute("Value").AsString();
                }

                if (this.pwrcParameter != null && this.pwrcParameter.GetAttribute("Value") != null)
                {
                    pwrcValue = this.pwrcParameter.GetAttribute("Value").AsString();
                }

                if (this.bfacParameter != null && this.bfacParameter.GetAttribute("Value") != null)
                {
                    bfacValue = this.bfacParameter.GetAttribute("Value").AsString();
                }
            }
            return new object[] { pwicValue, pwrcValue, bfacValue };
        }

        /// <summary>
        /// Synchronized attributes value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="attribute">The attribute.</param>
        private void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            // Status is true only when the attribute text equals YES exactly, case-sensitively; a
            // null attribute or any other text, such as NO, reports false under SetTestStatus.
            bool synchronized = false;
            if (attribute != null)
            {
                synchronized = attribute.AsString() == SynchronizedAttributeEnumYes;
            }

            var eventInfo = new EventInfo(this.panelId) { InfoId = "SetTestStatus", Value = synchronized };
            this.NotifyHMIEventOccured(new UiEventMessage[] { eventInfo });
        }

        /// <summary>
        /// Determines whether this instance is online.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is online; otherwise, <c>false</c>.
        /// </returns>
        private bool IsOnline()
        {
            // Uses the same YES comparison as the change handler, but reads the stored attribute
            // on demand; this answers GetTestStatus.
            bool isOnline = false;
            if (this._synchronizedAttribute != null)
            {
                isOnline = this._synchronizedAttribute.AsString() == SynchronizedAttributeEnumYes;
            }

            return isOnline;
        }

        /// <summary>
        /// Processes any request coming from the IHM. This method is called by IHM synchronously.
        /// Process it synchronously and return immediatly.
        /// </summary>
        /// <param name="request">Request comming from the IHM.</param>
        /// <returns>
        /// The confirmed requests
        /// </returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            // A null request or a request of any other type yields a null response.
            UiResponseMessage retVal = null;
            if (request != null)
            {
                if (request is GetInfoRqst receivedRequest)
                {
                    // IsPS3FDT is the only info id answered by the base presenter; every other id
                    // goes to this class's override, which returns a response even for ids it does
                    // not handle.
                    if (receivedRequest.InfoId != "IsPS3FDT")
                    {
                        retVal = this.GetInfoIdValue(receivedRequest.InfoId);
                    }
                    else if (receivedRequest.InfoId == "IsPS3FDT")
                    {
                        retVal = base.GetInfoIdValue(receivedRequest.InfoId);
                    }
                }
                else
                {
                    if (request is PerformActionRqst actionRequest)
                    {
                        retVal = this.ExecuteAction(actionRequest.ActionId, actionRequest.Arguments);
                    }
                    else
                    {
                        if (request is SetInfoRqst infoRqst)
                        {
                            // A set-info request becomes an action whose id is the info id and
                            // whose argument is the value, so SET_GET_CB_STATUS and
                            // UpdateManualTest can arrive as either request type.
                            retVal = this.ExecuteAction(infoRqst.InfoId, infoRqst.Value);
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Get info ID value
        /// </summary>
        /// <param name="infoId">Info id</param>
        /// <returns>Information</returns>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            // A null or empty id gives null; any other id gets a GetInfoRsp that carries the id,
            // and its Value stays unset when the id matches no case.
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }

            var uiResponseMessage = new GetInfoRsp(this.panelId) { InfoId = infoId };
            switch (infoId)
            {
                case "GetTestStatus":
                    uiResponseMessage.Value = this.IsOnline();
                    break;

                case "GetManualTestPrecondition":
                    uiResponseMessage.Value = this.GetManualTestPreconditionStatus();
                    break;

                // This case returns only after the user answers the safety pop-up, since the value
                // is the button that was pressed.
                case "SafetyResult":
                    uiResponseMessage.Value = this.GetManulaSafetyResult();
                    break;

                case "IsExpertLevel":
                    uiResponseMessage.Value = this.IsExpertLevel();
                    break;

                case "GetBrickValues":
                    uiResponseMessage.Value = this.ReadBrickParameters();
                    break;

                // Returns the position text as stored, the same text that RearrangeBrick events
                // carry.
                case "IsBrickLeft":
                    uiResponseMessage.Value = brickPosition.AsString();
                    break;
            }

            return uiResponseMessage;
        }

        /// <summary>
        /// Handles the ValueChanged event of the attribute control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="attribute">The Attribute.</param>
        private void cbMotorAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            // A null attribute reports false with a null id; otherwise the pair is the boolean
            // value and the parent parameter's Id (CBWMTest, CBWOMTest or CBMANTest), so the HMI
            // can tell which checkbox changed.
            bool status = attribute is object && attribute.AsBoolean();
            EventInfo eventInfo;
            eventInfo = new EventInfo(this.panelId)
            {
                InfoId = "SET_GET_CB_STATUS",
                Value = new object[] { status, attribute is object ? attribute.Parent.Id : null }
            };
            this.NotifyHMIEventOccured(new UiEventMessage[] { eventInfo });
        }

        /// <summary>
        /// Determines whether [is expert level].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is expert level]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsExpertLevel()
        {
            bool isExpert = false;
            if (this.passwordLevel != null)
            {
                // Compares the attribute text with the name of PasswordLevel.Expert, so the match
                // is exact and case-sensitive; a missing attribute gives false.
                isExpert = this.passwordLevel.AsString().Equals(PasswordLevel.Expert.ToString());
            }

            return isExpert;
        }

        /// <summary>
        /// Gets the manual test precondition status.
        /// </summary>
        /// <returns></returns>
        private object GetManualTestPreconditionStatus()
        {
            // The manual test is allowed only when both automatic results hold the code value
            // Passed; each displayed value is mapped back to its enumeration code, and an
            // attribute that is not enumerated leaves an empty string, which fails the check.
            bool status = false;
            // These chained lookups are not null-conditional, so the maintenance report
            // configuration and both result parameters must exist before GetManualTestPrecondition
            // is asked.
            IExtendedAttribute autoWithMotor = this.configMntReport.GetParameter("AutoTestWithMotor").GetAttribute("Value");
            IEnumerableAttribute stautoWithMotor = autoWithMotor as IEnumerableAttribute;
            string automotor = string.Empty;
            if (stautoWithMotor is object)
            {
                automotor = stautoWithMotor.GetCodeValueFromDisplayedValue(autoWithMotor.AsDisplayedValue());
            }

            IEnumerableAttribute autoWithoutMotor = this.configMntReport.GetParameter("AutoTestWithOutMotor").GetAttribute("Value") as IEnumerableAttribute;
            string automanMotor = string.Empty;
            if (autoWithoutMotor is object)
            {
                automanMotor = autoWithoutMotor.GetCodeValueFromDisplayedValue(((IAttribute)autoWithoutMotor).AsDisplayedValue());
            }

            if (automanMotor == "Passed" && automotor == "Passed")
            {
                status = true;
            }

            return status;
        }

        /// <summary>
        /// Gets the manula safety result.
        /// </summary>
        /// <returns></returns>
        private object GetManulaSafetyResult()
        {
            // Returns true only when the dialog result's first element is an int equal to the
            // continue-button event; a null or empty result, or any other button, gives false.
            bool continuePressed = false;
            var safetyType = SafetyParams.eSafetyType.eSafetyWarning;
            string title = Properties.Resource.SAFETY_MANUALTEST_TITLE;
            string hazard = Properties.Resource.SAFETY_MANUALTEST_HAZARD;
            string avoid = Properties.Resource.SAFETY_MANULTEST_AVOID;
            string consequences = Properties.Resource.SAFETY_MANUALTEST_CONSE;

            // A yes/no safety warning built from the manual-test resource strings, with an empty
            // final text.
            var safetyParams = new SafetyParams(safetyType, title, SafetyParams.ePopupButtonType.eButtonYesNo, hazard, avoid, consequences, string.Empty);

            var funcArguments = new object[] { safetyParams };
            // Needs the functions manager found at initialization.
            object[] result = this._functionManager.DisplayComplexDialogBoxNoBorder(SafetyWarningDialogId, funcArguments);
            if (result is object && result.Length > 0)
            {
                if (result[0] is int && (int)result[0] == (int)SafetyConstants.eSafetyEvent.eButtonContinueEvent)
                {
                    continuePressed = true;
                }
            }
            return continuePressed;
        }

        /// <summary>
        /// Executes the specified action identifier.
        /// </summary>
        /// <param name="actionId">The action identifier.</param>
        /// <param name="arguments">The arguments.</param>
        /// <returns>
        /// Returns <see cref="PerformActionRspExt" />
        /// </returns>
        private PerformActionRspExt ExecuteAction(string actionId, object arguments)
        {
            // Every response starts with Success true; the test branches put a DiagnosticsInfo in
            // Result, so a failed test shows up in its State, not in Success.
            int brickSelection = 0;
            var actionResponse = new PerformActionRspExt(this.panelId) { Success = true };

            // Single-IGBT test: set the in-progress flag, compute the pattern, write TpValue to
            // the mode address, then the pattern to PWMI only if that write succeeded, then write
            // OkValue and clear the flag.
            if (actionId == "LaunchTestAction")
            {
                if (arguments is IgbtTestsInfo testArgs)
                {
                    if (this.testInProgressAttribute is object)
                    {
                        this.testInProgressAttribute.ChangeFrom(this, true, true);
                    }

                    // A false SrtStop or an unknown IGBT name gives pattern 0, which is still
                    // written.
                    ushort pwmVal = this.GetPWMIValue(testArgs.IgbtToTest, testArgs.SrtStop);

                    var diagInfoTP = this.WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.UnsignedType, ModeParmAdd, TpValue);

                    if (diagInfoTP.State == DiagnosticTestInfo.DiagnosticTestState.Done)
                    {
                        diagInfoTP = this.WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.UnsignedType, PwmiParmAdd, pwmVal);
                    }

                    // Write ok to Mode - Command
                    var diagInfo = WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.UnsignedType, ModeParmAdd, OkValue);
                    // Result is the state of the PWMI write, or of the mode write when that one
                    // failed; the outcome of the closing OkValue write is not reported.
                    actionResponse.Result = diagInfoTP;
                    if (this.testInProgressAttribute is object)
                    {
                        this.testInProgressAttribute.ChangeFrom(this, false, true);
                    }
                }
            }
            else if (actionId == "LaunchAutoTestIGBTWithMotor")
            {

                // This branch runs even when arguments is null; the mask and the brick count then
                // stay 0, so no brick is read and the result holds only the general value.
                if (this.testInProgressAttribute is object)
                {
                    this.testInProgressAttribute.ChangeFrom(this, true, true);
                }

                object[] receivedArgs = arguments as object[];
                int selectedBrick = 0;
                // Arguments are expected as { brickSelection, selectedBrick }, both boxed ints for
                // the casts to succeed; any other array shape keeps both at 0.
                if (receivedArgs is object && receivedArgs.Length == 2)
                {
                    brickSelection = (int)receivedArgs[0];
                    selectedBrick = (int)receivedArgs[1];
                }

                if (this.configMntReport is object)
                {
                    // The report is marked as done before any device write, so the mark stays even
                    // if the sequence then fails.
                    IExtendedAttribute attribute = this.configMntReport.GetParameter("IGBT TestDone-WM").GetAttribute("Value");
                    attribute?.ChangeFrom(this, true, true);
                }
                // Write TP value to Mode - Command
                NeraSketchViewCommon.DiagnosticsInfo diagInfoSelectedBrick = this.WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.UnsignedType, ModeParmAdd, TpValue);
                // Write Bricks selection 
                if (diagInfoSelectedBrick.State == DiagnosticTestInfo.DiagnosticTestState.Done)
                {
                    // The brick mask is narrowed to ushort, so only its low 16 bits reach the
                    // drive.
                    diagInfoSelectedBrick = this.WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.UnsignedType, DPBSParmAdd, (ushort)brickSelection);
                    if (diagInfoSelectedBrick.State == DiagnosticTestInfo.DiagnosticTestState.Done)
                    {
                        // DIAC takes the signed code 5 for this test; the diagnostic is then
                        // polled, and a timeout or a status read answered with false turns the
                        // state to Failed even though the start write succeeded.
                        diagInfoSelectedBrick = this.WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.SignedType, DiacParmAdd, 5);
                        if (!this.CheckDiagnosticsCompletion())
                        {
                            diagInfoSelectedBrick.State = DiagnosticTestInfo.DiagnosticTestState.Failed;
                        }
                    }
                }


                //Read General Result

                //update Result variable
                object[] result = new object[selectedBrick + 1];
                // The result buffer holds PWI3 at index 0 and one slot per brick after it; the
                // general read runs even if the start sequence failed, and ReadDiagnosticResult
                // then returns 0.
                object[] generalResultArgs = new object[] { Pwi3ParmAdd };
                uint pwi3ParmValue = this.ReadDiagnosticResult(diagInfoSelectedBrick, generalResultArgs);

                //update Result variable

                result[0] = pwi3ParmValue;
                // Bricks are visited from the highest number down, so slot 1 belongs to the last
                // brick: with selectedBrick 3, brick 3 fills index 1, brick 2 index 2 and brick 1
                // index 3.
                object[] extendedResultArgs = new object[] { PBM7ParmAdd };
                // to update the individual brick Extended result
                for (int brickId = selectedBrick; brickId > 0; brickId--)
                {
                    // Write IGBT id
                    diagInfoSelectedBrick = this.WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.UnsignedType, PWBSParmAdd, (ushort)brickId);
                    // A brick whose PWBS write fails leaves a null slot in the result, and the
                    // loop moves on to the next brick.
                    if (diagInfoSelectedBrick.State == DiagnosticTestInfo.DiagnosticTestState.Done)
                    {



                        uint readBrickResult = this.ReadDiagnosticResult(diagInfoSelectedBrick, extendedResultArgs);

                        // true selects the WM record and the twelve-field decoding in
                        // UpdateBrickExtendedResult.
                        this.UpdateBrickExtendedResult(brickId, readBrickResult, true, brickSelection);

                        result[selectedBrick - brickId + 1] = readBrickResult;

                    }
                }

                // Write OK value to Mode - Command
                var diagInfo = WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.UnsignedType, ModeParmAdd, OkValue);
                // The returned DiagnosticsInfo is the one from the last PWBS write, or from the
                // start sequence when no brick was read, so its State reflects only that last
                // step.
                diagInfoSelectedBrick.DiagnosticResult = result;
                actionResponse.Result = diagInfoSelectedBrick;

                if (this.testInProgressAttribute is object)
                {
                    this.testInProgressAttribute.ChangeFrom(this, false, true);
                }

                return actionResponse;
            }
            else if (actionId == "LaunchAutoTestIGBTWithoutMotor")
            {
                // Without-motor test: the same sequence as the with-motor branch, but with DIAC
                // code 6, PWI2 as the general result, and the WOM report mark and keys; a null
                // argument skips everything and returns the plain Success response with no Result.
                if (arguments != null)
                {
                    if (this.testInProgressAttribute is object)
                    {
                        this.testInProgressAttribute.ChangeFrom(this, true, true);
                    }

                    object[] receivedArgs = arguments as object[];
                    int selectedBrick = 0;
                    if (receivedArgs is object && receivedArgs.Length == 2)
                    {
                        brickSelection = (int)receivedArgs[0];
                        selectedBrick = (int)receivedArgs[1];
                    }

                    if (this.configMntReport is object)
                    {
                        // As in the with-motor branch, the report mark is set before the device
                        // sequence starts.
                        IExtendedAttribute attribute = this.configMntReport.GetParameter("IGBT TestDone-WOM").GetAttribute("Value");
                        attribute?.ChangeFrom(this, true, true);
                    }

                    // Write TP value to Mode - Command
                    NeraSketchViewCommon.DiagnosticsInfo diagInfoSelectedBrick = this.WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.UnsignedType, ModeParmAdd, TpValue);
                    // Write Bricks selection 
                    if (diagInfoSelectedBrick.State == DiagnosticTestInfo.DiagnosticTestState.Done)
                    {
                        diagInfoSelectedBrick = this.WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.UnsignedType, DPBSParmAdd, (ushort)brickSelection);
                        if (diagInfoSelectedBrick.State == DiagnosticTestInfo.DiagnosticTestState.Done)
                        {
                            // Code 6 starts this diagnostic; the completion polling and failure
                            // handling are the same as for code 5.
                            diagInfoSelectedBrick = this.WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.SignedType, DiacParmAdd, 6);
                            if (!this.CheckDiagnosticsCompletion())
                            {
                                diagInfoSelectedBrick.State = DiagnosticTestInfo.DiagnosticTestState.Failed;
                            }
                        }
                    }


                    //Read General Result

                    //update Result variable
                    object[] result = new object[selectedBrick + 1];
                    // The general result of this test comes from PWI2 instead of PWI3; the rest of
                    // the buffer layout is the same.
                    object[] generalResultArgs = new object[] { Pwi2ParmAdd };
                    uint pwi2ParmValue = this.ReadDiagnosticResult(diagInfoSelectedBrick, generalResultArgs);

                    //update Result variable

                    result[0] = pwi2ParmValue;
                    object[] extendedResultArgs = new object[] { PBM7ParmAdd };
                    // to update the individual brick extended result
                    for (int brickId = selectedBrick; brickId > 0; brickId--)
                    {
                        // Write IGBT id
                        diagInfoSelectedBrick = this.WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.UnsignedType, PWBSParmAdd, (ushort)brickId);
                        if (diagInfoSelectedBrick.State == DiagnosticTestInfo.DiagnosticTestState.Done)
                        {



                            uint readBrickResult = this.ReadDiagnosticResult(diagInfoSelectedBrick, extendedResultArgs);

                            // false selects the WOM record, whose decoding sets only the
                            // T1Sc..T6Sc fields.
                            this.UpdateBrickExtendedResult(brickId, readBrickResult, false, brickSelection);

                            result[selectedBrick - brickId + 1] = readBrickResult;

                        }
                    }

                    // Write OK value to Mode - Command
                    var diagInfo = WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.UnsignedType, ModeParmAdd, OkValue);
                    diagInfoSelectedBrick.DiagnosticResult = result;
                    actionResponse.Result = diagInfoSelectedBrick;
                    if (this.testInProgressAttribute is object)
                    {
                        this.testInProgressAttribute.ChangeFrom(this, false, true);
                    }

                    return actionResponse;
                }
            }
            else if (actionId == "UpdateManualTest")
            {
                // Forwarded as is; UpdateManualTestResult ignores anything that is not a
                // two-element array.
                object[] receivedArgs = arguments as object[];
                this.UpdateManualTestResult(receivedArgs);
            }
            else if (actionId == "SET_GET_CB_STATUS")
            {
                object[] receivedArgs = arguments as object[];
                // A non-array argument reaches UpdateCBStatus as null and changes nothing.
                this.UpdateCBStatus(receivedArgs);
            }
            else if (actionId == "GetBrickStatus")
            {
                // Expects { brick type string, boxed ushort brick number }; the key joins them, so
                // "WOM" and 2 give WOM2, and a missing key leaves Result null while Success stays
                // true.
                object[] receivedArgs = arguments as object[];
                if (receivedArgs != null && receivedArgs.Length == 2)
                {
                    string brickType = receivedArgs[0] as string;
                    ushort brickId = (ushort)receivedArgs[1];
                    var key = brickType + brickId.ToString();
                    this.brickDataInfo.TryGetValue(key, out BrickResultInfo resultinfo);
                    actionResponse.Result = resultinfo;
                }
            }
            return actionResponse;
        }

        /// <summary>
        /// Updates the brick extended result.
        /// </summary>
        /// <param name="brickId">The brick identifier.</param>
        /// <param name="readData">The read data.</param>
        /// <param name="withMotor">if set to <c>true</c> [with motor].</param>
        /// <param name="brickSelection">The selection Brick.</param>
        private void UpdateBrickExtendedResult(int brickId, uint readData, bool withMotor, int brickSelection)
        {
            // Decodes one brick's PBM7 word into that brick's record, in place. The word becomes a
            // 16-character binary string, reversed so that index n is bit n; bits 2..7 feed
            // T1Sc..T6Sc and, for the WM record only, bits 8..13 feed T1Oc..T6Oc.
            string key = string.Empty;
            if (withMotor)
            {
                key = "WM" + brickId.ToString();
                if (this.brickDataInfo != null)
                {
                    var resultValue = new BrickResultInfo();
                    // TryGetValue overwrites the new instance; a missing key leaves resultValue
                    // null, and then neither branch changes anything.
                    this.brickDataInfo.TryGetValue(key, out resultValue);

                    // Worked example: readData 20 gives "10100", padded to "0000000000010100" and
                    // reversed, so indexes 2 and 4 are '1', T1Sc and T3Sc become YES and the rest
                    // NO.
                    char[] charArray = Convert.ToString((long)readData, 2).PadLeft(16, '0').ToCharArray();
                    Array.Reverse(charArray);
                    // The mask gets the same reversal, so brickSelArray[brickId - 1] is bit
                    // brickId-1, and a set bit marks the brick Not Tested; with mask 5 and brickId
                    // 3, bit 2 is '1'. brickId must be 1..16 for the index to stay in range.
                    char[] brickSelArray = Convert.ToString(brickSelection, 2).PadLeft(16, '0').ToCharArray();
                    Array.Reverse(brickSelArray);
                    if (resultValue is object && brickSelArray[brickId - 1] != '1')
                    {
                        // YES reuses the synchronized constant's text; a cleared bit gives NO.
                        resultValue.T1Sc = charArray[2] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                        resultValue.T2Sc = charArray[3] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                        resultValue.T3Sc = charArray[4] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                        resultValue.T4Sc = charArray[5] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                        resultValue.T5Sc = charArray[6] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                        resultValue.T6Sc = charArray[7] == '0' ? "NO" : SynchronizedAttributeEnumYes;

                        resultValue.T1Oc = charArray[8] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                        resultValue.T2Oc = charArray[9] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                        resultValue.T3Oc = charArray[10] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                        resultValue.T4Oc = charArray[11] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                        resultValue.T5Oc = charArray[12] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                        resultValue.T6Oc = charArray[13] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                    }
                    else if (resultValue is object && brickSelArray[brickId - 1] == '1')
                    {
                        resultValue.T1Sc = "Not Tested";
                        resultValue.T2Sc = "Not Tested";
                        resultValue.T3Sc = "Not Tested";
                        resultValue.T4Sc = "Not Tested";
                        resultValue.T5Sc = "Not Tested";
                        resultValue.T6Sc = "Not Tested";
                        resultValue.T1Oc = "Not Tested";
                        resultValue.T2Oc = "Not Tested";
                        resultValue.T3Oc = "Not Tested";
                        resultValue.T4Oc = "Not Tested";
                        resultValue.T5Oc = "Not Tested";
                        resultValue.T6Oc = "Not Tested";
                    }

                }
            }
            else
            {
                // Same decoding for the WOM record, but only T1Sc..T6Sc are set; its T1Oc..T6Oc
                // fields are left as they were.
                key = "WOM" + brickId.ToString();
                if (this.brickDataInfo != null)
                {
                    var resultValue = new BrickResultInfo();
                    this.brickDataInfo.TryGetValue(key, out resultValue);
                    char[] charArray = Convert.ToString((long)readData, 2).PadLeft(16, '0').ToCharArray();
                    Array.Reverse(charArray);
                    char[] brickSelArray = Convert.ToString(brickSelection, 2).PadLeft(16, '0').ToCharArray();
                    Array.Reverse(brickSelArray);
                    if (resultValue is not null && brickSelArray[brickId - 1] != '1')
                    {
                        resultValue.T1Sc = charArray[2] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                        resultValue.T2Sc = charArray[3] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                        resultValue.T3Sc = charArray[4] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                        resultValue.T4Sc = charArray[5] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                        resultValue.T5Sc = charArray[6] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                        resultValue.T6Sc = charArray[7] == '0' ? "NO" : SynchronizedAttributeEnumYes;
                    }
                    else if (resultValue is not null && brickSelArray[brickId - 1] == '1')
                    {
                        resultValue.T1Sc = "Not Tested";
                        resultValue.T2Sc = "Not Tested";
                        resultValue.T3Sc = "Not Tested";
                        resultValue.T4Sc = "Not Tested";
                        resultValue.T5Sc = "Not Tested";
                        resultValue.T6Sc = "Not Tested";
                    }

                }
            }
        }

        /// <summary>
        /// Expects { ident, value }: T1..T6 store value in the matching T*Res-Manual parameter, and
        /// CLEAR writes value to every other manual-group parameter; the TestDone-Manual flag is
        /// set for any other ident and cleared for CLEAR.
        /// </summary>
        private void UpdateManualTestResult(object[] args)
        {
            if (args is not null && args.Length == 2)
            {
                string ident = args[0] as string;
                object value = args[1];
                // The done flag depends on the manual group being found, but the write goes
                // through the maintenance report configuration.
                if (ident is not null && this.igbtMANGroup is not null)
                {
                    if (!ident.Equals("CLEAR"))
                    {
                        this.configMntReport.GetParameter("TestDone-Manual").GetAttribute("Value").ChangeFrom(this, true, true);
                    }
                    else if (ident.Equals("CLEAR"))
                    {
                        this.configMntReport.GetParameter("TestDone-Manual").GetAttribute("Value").ChangeFrom(this, false, true);
                    }
                }

                // A null ident matches no case, so after the checks above nothing more is written.
                switch (ident)
                {
                    case "T1":
                        if (this.configMntReport is not null)
                        {
                            this.configMntReport.GetParameter("T1Res-Manual").GetAttribute("Value").ChangeFrom(this, value, true);
                        }

                        break;
                    case "T2":
                        if (this.configMntReport is not null)
                        {
                            this.configMntReport.GetParameter("T2Res-Manual").GetAttribute("Value").ChangeFrom(this, value, true);
                        }

                        break;
                    case "T3":
                        if (this.configMntReport is not null)
                        {
                            this.configMntReport.GetParameter("T3Res-Manual").GetAttribute("Value").ChangeFrom(this, value, true);
                        }

                        break;
                    case "T4":
                        if (this.configMntReport is not null)
                        {
                            this.configMntReport.GetParameter("T4Res-Manual").GetAttribute("Value").ChangeFrom(this, value, true);
                        }

                        break;
                    case "T5":
                        if (this.configMntReport is not null)
                        {
                            this.configMntReport.GetParameter("T5Res-Manual").GetAttribute("Value").ChangeFrom(this, value, true);
                        }

                        break;
                    case "T6":
                        if (this.configMntReport is not null)
                        {
                            this.configMntReport.GetParameter("T6Res-Manual").GetAttribute("Value").ChangeFrom(this, value, true);
                        }

                        break;
                    case "CLEAR":
                        if (this.configMntReport is not null)
                        {
                            // CLEAR writes the value it received, so the HMI decides what a
                            // cleared manual result holds.
                            foreach (var parm in this.igbtMANGroup?.GetParameters())
                            {
                                if (!parm.Id.Equals("TestDone-Manual"))
                                {
                                    parm.GetAttribute("Value").ChangeFrom(this, value, true);
                                }
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Updates the check box status.
        /// </summary>
        /// <param name="value">The value.</param>
        private void UpdateCBStatus(object[] value)
        {
            // Expects { config, bool status }, with a non-null config and a boxed bool; MAN and WM
            // select their own checkbox, and any other string selects the without-motor one.
            if (value is not null && value.Count<object>() == 2)
            {
                string config = value[0] as string;
                bool status = (bool)value[1];

                if (config.Equals("MAN"))
                {
                    this.cbManulAttribute.ChangeFrom(this, status, true);
                }
                else if (config.Equals("WM"))
                {
                    this.cbMotorAttribute.ChangeFrom(this, status, true);
                }
                else
                {
                    this.cbWOMAttribute.ChangeFrom(this, status, true);
                }
            }
        }

        /// <summary>
        /// Updates the autotest result to model.
        /// </summary>
        /// <param name="info">The file information.</param>
        /// <param name="withMotor">if set to <c>true</c> [with motor].</param>
        private void UpdateAutotestResToModel(NeraSketchViewCommon.DiagnosticsInfo info, bool withMotor)
        {
            // Decodes the first element of a DiagnosticResult into the maintenance report. Bit 0
            // (with motor) or bit 1 (without motor) drives both the pass flag and the OK/NOK text,
            // bits 3..8 drive the T1..T6 ShortCircuit entries, and with motor bits 9..14 drive the
            // OpenCircuit entries; text that does not parse as ushort changes nothing.
            ushort pbmparmAdrValue;
            if (ushort.TryParse(((object[])info.DiagnosticResult)[0].ToString(), out pbmparmAdrValue))
            {
                // Worked example: value 9 gives "1001", padded and reversed so indexes 0 and 3 are
                // '1'; with motor, the flag becomes true, the result text NOK and T1
                // ShortCircuit-WM Yes.
                char[] charArray = Convert.ToString((int)pbmparmAdrValue, 2).PadLeft(16, '0').ToCharArray();
                Array.Reverse(charArray);
                if (withMotor)
                {
                    bool testStatus = charArray[0] == '1';
                    // The pass flag is written through a fresh model lookup, while the remaining
                    // entries go through configMntReport.
                    this._deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetConfiguration("MaintenanceReportCfg").GetParameter("AutoTestWithMotor").GetAttribute("Value").ChangeFrom(this, testStatus, true);
                    this.configMntReport?.GetParameter("IGBT TestResult-WM").GetAttribute("Value").ChangeFrom(this, charArray[0] == '0' ? "OK" : "NOK", true);
                    this.configMntReport?.GetParameter("T1 ShortCircuit-WM").GetAttribute("Value").ChangeFrom(this, charArray[3] == '0' ? "No" : "Yes", true);
                    this.configMntReport?.GetParameter("T2 ShortCircuit-WM").GetAttribute("Value").ChangeFrom(this, charArray[4] == '0' ? "No" : "Yes", true);
                    this.configMntReport?.GetParameter("T3 ShortCircuit-WM").GetAttribute("Value").ChangeFrom(this, charArray[5] == '0' ? "No" : "Yes", true);
                    this.configMntReport?.GetParameter("T4 ShortCircuit-WM").GetAttribute("Value").ChangeFrom(this, charArray[6] == '0' ? "No" : "Yes", true);
                    this.configMntReport?.GetParameter("T5 ShortCircuit-WM").GetAttribute("Value").ChangeFrom(this, charArray[7] == '0' ? "No" : "Yes", true);
                    this.configMntReport?.GetParameter("T6 ShortCircuit-WM").GetAttribute("Value").ChangeFrom(this, charArray[8] == '0' ? "No" : "Yes", true);
                    this.configMntReport?.GetParameter("T1 OpenCircuit-WM").GetAttribute("Value").ChangeFrom(this, charArray[9] == '0' ? "No" : "Yes", true);
                    this.configMntReport?.GetParameter("T2 OpenCircuit-WM").GetAttribute("Value").ChangeFrom(this, charArray[10] == '0' ? "No" : "Yes", true);
                    this.configMntReport?.GetParameter("T3 OpenCircuit-WM").GetAttribute("Value").ChangeFrom(this, charArray[11] == '0' ? "No" : "Yes", true);
                    this.configMntReport?.GetParameter("T4 OpenCircuit-WM").GetAttribute("Value").ChangeFrom(this, charArray[12] == '0' ? "No" : "Yes", true);
                    this.configMntReport?.GetParameter("T5 OpenCircuit-WM").GetAttribute("Value").ChangeFrom(this, charArray[13] == '0' ? "No" : "Yes", true);
                    this.configMntReport?.GetParameter("T6 OpenCircuit-WM").GetAttribute("Value").ChangeFrom(this, charArray[14] == '0' ? "No" : "Yes", true);
                }
                else
                {
                    // The without-motor result uses bit 1 and shares bit positions 3..8 with the
                    // with-motor decoding.
                    bool testStatus = charArray[1] == '1';
                    this._deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetConfiguration("MaintenanceReportCfg").GetParameter("AutoTestWithOutMotor").GetAttribute("Value").ChangeFrom(this, testStatus, true);
                    this.configMntReport?.GetParameter("IGBT TestResult-WOM").GetAttribute("Value").ChangeFrom(this, charArray[1] == '0' ? "OK" : "NOK", true);
                    this.configMntReport?.GetParameter("T1 ShortCircuit-WOM").GetAttribute("Value").ChangeFrom(this, charArray[3] == '0' ? "No" : "Yes", true);
                    this.configMntReport?.GetParameter("T2 ShortCircuit-WOM").GetAttribute("Value").ChangeFrom(this, charArray[4] == '0' ? "No" : "Yes", true);
                    this.configMntReport?.GetParameter("T3 ShortCircuit-WOM").GetAttribute("Value").ChangeFrom(this, charArray[5] == '0' ? "No" : "Yes", true);
                    this.configMntReport?.GetParameter("T4 ShortCircuit-WOM").GetAttribute("Value").ChangeFrom(this, charArray[6] == '0' ? "No" : "Yes", true);
                    this.configMntReport?.GetParameter("T5 ShortCircuit-WOM").GetAttribute("Value").ChangeFrom(this, charArray[7] == '0' ? "No" : "Yes", true);
                    this.configMntReport?.GetParameter("T6 ShortCircuit-WOM").GetAttribute("Value").ChangeFrom(this, charArray[8] == '0' ? "No" : "Yes", true);

                }
            }

        }

        /// <summary>
        /// Gets the PWMI value for the IGBT to test.
        /// </summary>
        /// <param name="igbtToTest">The igbt to test.</param>
        /// <param name="srtStop">if set to <c>true</c> [SRT Stop].</param>
        /// <returns>Return the reformatted ushort value</returns>
        private ushort GetPWMIValue(string igbtToTest, bool srtStop)
        {
            // Returns 0 whenever srtStop is false, and also for any name other than T1..T6;
            // otherwise each IGBT has its own fixed pattern.
            ushort pwmIValue = 0x0;
            if (!srtStop)
            {
                return pwmIValue;
            }

            switch (igbtToTest)
            {
                case "T1":
                    pwmIValue = 0x5;
                    break;
                case "T2":
                    pwmIValue = 0x12;
                    break;
                case "T3":
                    pwmIValue = 0x9;
                    break;
                case "T4":
                    pwmIValue = 0x6;
                    break;
                case "T5":
                    pwmIValue = 0x11;
                    break;
                case "T6":
                    pwmIValue = 0xA;
                    break;
            }

            return pwmIValue;
        }


        /// <summary>
        /// Reads the diagnostic result.
        /// </summary>
        /// <param name="diagInfo">The diagnostic information.</param>
        /// <param name="args">The arguments.</param>
        /// <returns></returns>
        private uint ReadDiagnosticResult(DiagnosticsInfo diagInfo, object[] args)
        {
            // Reads the addresses in args through ReadParamsNonCons and succeeds only when the
            // answer is { true, ReadParamResult[] }. Any failure, a link timeout or a missing
            // device leaves 0.
            uint readValue = 0;
            if (this._deviceBrick is object && !this._deviceBrick.ProtocolsManager.IsInTimeout())
            {
                object[] result = this._deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", args);

                if (result is object && result.Length == 2 && result[0] is bool && (bool)result[0])
                {
                    ReadParamResult[] readResult = (ReadParamResult[])result[1];
                    if (readResult is object)
                    {
                        for (int cpt = 0; cpt < readResult.Length; cpt++)
                        {
                            // With several results, the value of the last entry is the one
                            // returned.
                            readValue = readResult[cpt].value;
                        }
                    }
                }
            }

            return readValue;
        }

        /// <summary>
        /// Writes the diagnostic command.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="adress">The adress.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private NeraSketchViewCommon.DiagnosticsInfo WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType type, ushort adress, ushort value)
        {
            // Writes one value through WriteParamsNonCons and reports Done only when the service
            // answers { true, eReadWriteParam[] }; any other answer, or an exception, gives
            // Failed.
            var diagnosticInfo = new NeraSketchViewCommon.DiagnosticsInfo();
            bool diagStatus = false;
            try
            {
                // The shared map holds exactly this one entry during the call; an overlapping call
                // adding the same address throws here, and the catch turns that into Failed.
                this._writeParams.Add(adress, new WriteParamArgs() { type = type, value = value });

                // No write is attempted while the protocol manager reports a timeout or when no
                // device brick was found; the state is then Failed.
                if (this._deviceBrick is object && !this._deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    object[] result = this._deviceBrick.ProtocolsManager.ExecuteCommunicationService("WriteParamsNonCons", new object[] { this._writeParams });

                    if (result is object && result.Length == 2 && result[0] is bool && result[1] is eReadWriteParam[])
                    {
                        diagStatus = (bool)result[0];
                    }
                }
            }
            catch (Exception)
            {
                // The failure is reported through the returned state
            }
            finally
            {
                // Clearing in finally keeps the map empty for the next write even when the service
                // call throws.
                this._writeParams.Clear();
                diagnosticInfo.State = diagStatus ? DiagnosticTestInfo.DiagnosticTestState.Done : DiagnosticTestInfo.DiagnosticTestState.Failed;
            }

            return diagnosticInfo;
        }

        /// <summary>
        /// Check for diagnostic command execution
        /// </summary>
        /// <returns>Operation result</returns>
        private bool CheckDiagnosticsCompletion()
        {
            // Polls DIAS every 100 ms until it reads 2, for at most about 10 s measured with
            // Environment.TickCount; the body runs at least once. A status read answered with
            // false stops at once and returns false, while a missing device or a timed-out link
            // just waits and retries.
            bool diagFinished = false;
            int remainingTimeout = WaitTimeForDiagnosticCompletion;

            int diagTimeout = Environment.TickCount;

            do
            {
                if (this._deviceBrick is not null && !this._deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    object[] answer = this._deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", new object[] { DiasParmAdd });

                    if (answer is not null && answer.Length == 2 && answer[0] is bool readParamStatus)
                    {
                        if (readParamStatus)
                        {
                            var paramValues = (ReadParamResult[])answer[1];
                            if (paramValues is not null)
                            {
                                // Only the first returned value is checked; any other value, such
                                // as 1, keeps the loop polling.
                                if (paramValues[0].value == 2u)
                                {
                                    diagFinished = true;
                                }
                            }
                        }
                        else
                        {
                            // Error while checking status for DiagnosticRequest
                            break;
                        }
                    }

                    // The remaining time is recomputed from the start tick on each pass, also
                    // when the answer is missing or malformed, so the time spent in the read call
                    // counts toward the 10 s budget. For example, if the read started at tick 1000
                    // and it is now tick 4500, then 10000 - 3500 = 6500 ms remain.
                    remainingTimeout = WaitTimeForDiagnosticCompletion - (Environment.TickCount - diagTimeout);

                    if (!diagFinished)
                    {
                        // The sleep blocks the calling thread, which is the thread handling the
                        // HMI request, so the request waits for the whole test.
                        Thread.Sleep(WaitTimeBetweenDiagnosticCompletionChecks);
                    }
                }
                else
                {
                    // Without a usable link, the loop only spends time until the 10 s budget runs
                    // out, and the method then returns false.
                    remainingTimeout = WaitTimeForDiagnosticCompletion - (Environment.TickCount - diagTimeout);
                    Thread.Sleep(WaitTimeBetweenDiagnosticCompletionChecks);
                }
            }
            while (remainingTimeout >= 0 && !diagFinished);

            return diagFinished;
        }
    }
}
