/*
 * Backs a multimeter test screen by exchanging values between the HMI and the parameter model of a
 * drive device. InitializePresenter looks up the device brick and two parameter-manager bricks. It
 * caches attributes and parameters from the "DeviceParameters" model and subscribes to changes of
 * the CBMultiTest and RAM SIZE values, which are forwarded to the HMI as events.
 * TreatCurrentRequest routes get-info, set-info and perform-action requests to private handlers.
 * Writing one result, clearing all results or marking all results rewrites test attributes, then
 * recomputes MultimeterTestRes and MultimeterTestCompleted. InitializePresenter must run before
 * requests, and ReleasePresenter detaches both subscriptions.
 */
using System;
using System.Collections.Generic;
using KernelInterfaces.Techno;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Architecture;
using UIMessagesLibrary.UISpecificMessages;
using DD.SysDev;
using DD.SysDev.Architecture;
using GUIDeviceLibrary.SketchView;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Groups;

namespace ZalreRel.Services.DriveAutoTest
{
    /// <summary>
    /// This class is the presentation adapter, it does follow the MVP Pattern.
    /// a xxxBusinessPresenter (xxx is the name of the Screen) exist for 1 HMI
    /// screen
    /// </summary>
    public class DATMultimeterMCEBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        #region Fields

        /// <summary>
        /// Relative device brick path; InitializePresenter prefixes it with the kernel domain id
        /// and a "#" separator.
        /// </summary>
        private const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";
        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";

        /// <summary>
        /// Attribute element name of parameter model for DD brick element
        /// </summary>
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";

        /// <summary>
        /// Name of device parameter model 
        /// </summary>
        private const string DEVICE_PARAMETERS_MODEL = "DeviceParameters";

        /// <summary>
        /// Attribute element name of parameter model for SD brick element
        /// </summary>
        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        /// <summary>
        /// _deviceBrick of DD
        /// </summary>
        private IDeviceBrick _deviceBrick;

       
        /// <summary>
        /// Value attribute of MaintenanceReportCfg/CBMultiTest, cached at initialization, observed
        /// through cbCounterAttrib_ValueChanged and written by UpdateCBStatus.
        /// </summary>
        private ParametersManager.Valorizations.Attributes.IAttribute cbCounterAttrib;

        /// <summary>
        /// ServiceExpertLevel attribute from the environment brick, read only by IsExpertLevel; it
        /// stays null when that brick or element is not found.
        /// </summary>
        private ParametersManager.Valorizations.Attributes.IAttribute passwordLevel;
        /// <summary>
        /// Value attribute of the RAM SIZE parameter, parsed as an unsigned 16-bit number where
        /// anything above 3 counts as the drive 4 size.
        /// </summary>
        private ParametersManager.Valorizations.Attributes.IAttribute driveSizeAttribute;

        /// <summary>
        /// RAM configuration of the device model; when it is null, ReadBrickParameters reports "0"
        /// for all three values.
        /// </summary>
        private ParametersManager.Valorizations.Configurations.IConfiguration ramConfiguration;
        /// <summary>
        /// The PWIC, PWRC and BAFC parameters are cached once at initialization and read on every
        /// ReadBrickParameters call; the bfacParameter field holds "BAFC".
        /// </summary>
        private ParametersManager.Valorizations.Parameters.IParameter pwicParameter;
        private ParametersManager.Valorizations.Parameters.IParameter pwrcParameter;
        private ParametersManager.Valorizations.Parameters.IParameter bfacParameter;
        #endregion Fields



        /// <summary>
        /// presenter initialization
        /// </summary>
        /// <param name="pnlId">panel identifier</param>
        /// <returns>true if success</returns>
        public override bool InitializePresenter(string pnlId)
        {
            // Stored first because every event and response built later is addressed to this panel
            // id.
            this.panelId = pnlId;

            // Without a kernel nothing is looked up, so all cached fields stay null and the
            // guarded readers return their defaults (false, "0").
            if (this.kernel != null)
            {
                string brickPath = this.kernel.DomainId + "#" + DeviceBrickPath;
                // Device brick
                this._deviceBrick = this.kernel.ElementsProvider.GetElement<DeviceBrick>(brickPath);

                // No "#" is inserted here because DeviceModuleElementId already begins with one.
                ParametersManagerBrick deviceParamsManagerBrick = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(this.kernel.DomainId + DeviceModuleElementId);



                // The same DeviceParameters model supplies both MaintenanceReportCfg and the RAM
                // configuration used below.
                ParametersManager.Valorizations.Configurations.IConfiguration drivetestCfg = deviceParamsManagerBrick.GetModel(DEVICE_PARAMETERS_MODEL).GetConfiguration("MaintenanceReportCfg");
                if (drivetestCfg != null)
                {
                    this.cbCounterAttrib = drivetestCfg.GetParameter("CBMultiTest").GetAttribute("Value");
                    if (this.cbCounterAttrib != null)
                    {
                        // From now on, each change of CBMultiTest is pushed to the HMI as a
                        // SET_GET_CB_STATUS event, until ReleasePresenter removes this handler.
                        cbCounterAttrib.ValueChanged += new IAttributeValueChangedHandler(cbCounterAttrib_ValueChanged);
                    }
                }


                ramConfiguration = deviceParamsManagerBrick.GetModel(DEVICE_PARAMETERS_MODEL).GetConfiguration("RAM");
                if (ramConfiguration != null)
                {
                    // A parameter missing from RAM leaves its field null, and ReadBrickParameters
                    // then falls back to "0" for that slot.
                    pwicParameter = ramConfiguration.GetParameter("PWIC");
                    pwrcParameter = ramConfiguration.GetParameter("PWRC");
                    bfacParameter = ramConfiguration.GetParameter("BAFC");
                    IParameter pa_Size = ramConfiguration.GetParameter("SIZE");
                    if (pa_Size != null)
                    {
                        driveSizeAttribute = pa_Size.GetAttribute("Value");
                        if (driveSizeAttribute != null)
                        {
                            // Each size change re-sends both the drive image flag and the three
                            // RAM values to the HMI.
                            driveSizeAttribute.ValueChanged += new IAttributeValueChangedHandler(driveSizeAttribute_ValueChanged);
                        }
                    }
                }

                // The environment brick lives under the SystemDeviceModule element rather than the
                // drive device module.
                ParametersManagerBrick parameterManagerBrick = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(this.kernel.DomainId + EnvironmentModuleElementId);
                if (parameterManagerBrick != null)
                {
                    // The "as" cast leaves passwordLevel null when the element is not an
                    // attribute, which makes IsExpertLevel return false.
                    passwordLevel = parameterManagerBrick.GetElement("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel") as ParametersManager.Valorizations.Attributes.IAttribute;
                }
            }
            // Base initialization runs after the lookups, and its result becomes the result of
            // this method.
            return base.InitializePresenter(panelId);
        }

        /// <summary>
        /// Sends two events in this order: UpdateImage with the drive 4 flag, then
        /// UpdateBrickValues with the current PWIC, PWRC and BAFC strings.
        /// </summary>
        private void driveSizeAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            bool isDrive4 = false;
            if (attribute != null)
            {
                UInt16 offsetvalue = 0;
                // When parsing fails, TryParse sets the value to 0, so text such as "abc" or "-1"
                // gives false; "4" gives 4 > 3 and therefore true, while "3" gives false.
                UInt16.TryParse(attribute.AsObject().ToString(), out offsetvalue);
                if(offsetvalue > 3)
                {
                    isDrive4 = true;
                }
            }

            EventInfo updateImageEvent = new EventInfo(panelId) { InfoId = "UpdateImage", Value = isDrive4};
            NotifyHMIEventOccured(new UiEventMessage[] { updateImageEvent });

            // ReadBrickParameters always builds an object[], so this cast never yields null.
            object[] arrBrickValues = ReadBrickParameters() as object[];
            EventInfo updateValueEvent = new EventInfo(panelId) { InfoId = "UpdateBrickValues", Value = arrBrickValues };
            NotifyHMIEventOccured(new UiEventMessage[] { updateValueEvent });
        }

        

        /// <summary>
        /// TreatCurrentRequest for HMI which execute business action
        /// </summary>
        /// <param name="request">request</param>
        /// <returns>response</returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            // Get-info requests are answered first; any other request falls through to the action
            // and set-info checks below.
            UiResponseMessage uiResponseMessage = null;
            GetInfoRqst getInfoRequest = request as GetInfoRqst;
            if (request != null)
            {
                if (getInfoRequest != null)
                {
                    // Every non-null InfoId except IsPS3FDT goes to this class's GetInfoIdValue,
                    // while IsPS3FDT goes to the base implementation.
                    if (getInfoRequest.InfoId != null && getInfoRequest.InfoId != "IsPS3FDT")
                    {
                        uiResponseMessage = this.GetInfoIdValue(getInfoRequest.InfoId);
                        return uiResponseMessage;
                    }
                    else
                    {
                        if (getInfoRequest.InfoId != null && getInfoRequest.InfoId == "IsPS3FDT")
                        {
                            uiResponseMessage = base.GetInfoIdValue(getInfoRequest.InfoId);
                            return uiResponseMessage;
                        }
                    }
                }
            }

            SetInfoRqst setInfoRqst;
            PerformActionRqst performActionRqst = request as PerformActionRqst;
            if (performActionRqst != null)
            {
                // Action requests go to ExecuteAction, whose response always reports Success =
                // false.
                uiResponseMessage = this.ExecuteAction(performActionRqst.ActionId, performActionRqst.Arguments);
            }
            else if (request != null)
            {
                if ((setInfoRqst = request as SetInfoRqst) != null)
                {
                    // SET_GET_CB_STATUS writes the circuit breaker flag; any other set-info id is
                    // treated as a test result update.
                    if (setInfoRqst.InfoId == "SET_GET_CB_STATUS")
                    {
                        uiResponseMessage = UpdateCBStatus(setInfoRqst);
                    }
                    else
                    {
                        // The "as" cast gives null for any other payload type; SetInfoValue then
                        // rejects UpdateTestResult but still performs the clear and all-done ids.
                        uiResponseMessage = this.SetInfoValue(setInfoRqst.InfoId, setInfoRqst.Value as NeraSketchViewCommon.IgbtMultimeterTestsInfo);
                    }
                }
            }

            // Null for request types that none of the branches recognise, and for
            // SET_GET_CB_STATUS.
            return uiResponseMessage;
        }

        /// <summary>
        /// GetInfoValue for specific UI 
        /// </summary>
        /// <param name="infoId">information identifier</param>
        /// <returns>return Response</returns>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            // A null or empty id gets no response at all, whereas an unknown id gets a response
            // whose Value is left unset.
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }
            GetInfoRsp infoResponse = new GetInfoRsp(this.panelId) { InfoId = infoId };
            switch (infoId)
            {
                case "IsExpertLevel":
                    infoResponse.Value = IsExpertLevel();
                    break;
                case "GetDriveSize":
                    infoResponse.Value = IsDrive4Size();
                    break;
                case "GetBrickValues":
                    // Three strings in the order PWIC, PWRC, BAFC.
                    infoResponse.Value = ReadBrickParameters();
                    break;
                default:
                    break;
            }
            return infoResponse;
        }

        /// <summary>
        /// Applies the same greater-than-3 rule as driveSizeAttribute_ValueChanged, but reads from
        /// the cached attribute and returns false when the attribute is missing.
        /// </summary>
        private bool IsDrive4Size()
        {
            bool isDrive4 = false;
            if (driveSizeAttribute != null)
            {
                UInt16 offsetvalue = 0;
                UInt16.TryParse(driveSizeAttribute.AsObject().ToString(), out offsetvalue);
                if(offsetvalue > 3)
                {
                    isDrive4 = true;
                }
            }
            return isDrive4;
        }

        /// <summary>
        /// Returns { pwic, pwrc, bafc } as strings; each slot keeps "0" when the configuration, the
        /// parameter or its Value attribute is missing.
        /// </summary>
        private object ReadBrickParameters()
        {
            string pwic = "0";
            string pwrc = "0";
            string bafc = "0";
            if (ramConfiguration != null)
            {
                if (pwicParameter != null && pwicParameter.GetAttribute("Value") != null)
                {
                    pwic = ((IAttribute)pwicParameter.GetAttribute("Value")).AsString();
                }
                if (pwrcParameter != null && pwrcParameter.GetAttribute("Value") != null)
                {
                    pwrc = ((IAttribute)pwrcParameter.GetAttribute("Value")).AsString();
                }
                if (bfacParameter != null && bfacParameter.GetAttribute("Value") != null)
                {
                    bafc = ((IAttribute)bfacParameter.GetAttribute("Value")).AsString();
                }
            }

            object[] arrBrickValue = new object[] { pwic, pwrc, bafc };
            return arrBrickValue;
        }

        /// <summary>
        /// The ids are distinct, so at most one branch runs; an unknown id returns Success = false.
        /// </summary>
        private SetInfoRsp SetInfoValue(string infoId, NeraSketchViewCommon.IgbtMultimeterTestsInfo infoTest)
        {
            SetInfoRsp infoResponse = new SetInfoRsp(this.panelId) { Success = false };
            if (infoId == "UpdateTestResult")
            {
                // Only UpdateTestResult needs a payload; the other two ids ignore infoTest.
                if (infoTest != null)
                {
                    UpdateTestResToModel(infoTest);
                    infoResponse.Success = true;
                }
            }

            if (infoId == "UpdateClearTestResult")
            {
                UpdateClearTestResult();
                infoResponse.Success = true;
            }
            if (infoId == "UpdateAllTestResult")
            {
                UpdateAllDoneTestResult();
                infoResponse.Success = true;
            }
            return infoResponse;
        }

        private void cbCounterAttrib_ValueChanged(object sender, IAttribute attribute)
        {
            // A null attribute is reported as false.
            bool cbStatus = attribute == null ? false : attribute.AsBoolean();
            //After drive connected, refreshed GUI manually as counter not refreshed automatically
            EventInfo updateServiceInfoEvent = new EventInfo(this.panelId) { InfoId = "SET_GET_CB_STATUS", Value = cbStatus };
            NotifyHMIEventOccured(new UiEventMessage[] { updateServiceInfoEvent });
        }

        /// <summary>
        /// Expects Value to be an object[] with exactly one element, which is unboxed as bool; any
        /// other shape is ignored.
        /// </summary>
        private UiResponseMessage UpdateCBStatus(SetInfoRqst setInfoRqst)
        {
            object[] valueObjects = setInfoRqst.Value as object[];
            if (valueObjects != null && valueObjects.Length == 1)
            {
                // A non-bool element throws InvalidCastException during unboxing.
                bool autoTestMode = (bool)valueObjects[0];
                cbCounterAttrib.ChangeFrom(this, autoTestMode, true);
            }
            // Returns null in every case, so the HMI receives no response object for this id.
            return null;
        }

        /// <summary>
        /// True only when the attribute text matches the name of PasswordLevel.Service_Expert
        /// exactly; string.Equals compares ordinally, so casing must match.
        /// </summary>
        private bool IsExpertLevel()
        {
            bool isExpertLevel = false;
            if (passwordLevel != null)
            {
                isExpertLevel = passwordLevel.AsString().Equals(CommonDtmShared.Services.CommParameterEnums.PasswordLevel.Service_Expert.ToString());
            }
            return isExpertLevel;
        }

        /// <summary>
        /// Release all the unmanaged ressources (event handlers ...)
        /// </summary>
        public override bool ReleasePresenter()
        {
            // Removing a new delegate instance works because delegates compare equal when they
            // share the same target and method.
            if (this.cbCounterAttrib != null)
            {
                // The CBMultiTest handler is detached here.
                this.cbCounterAttrib.ValueChanged -= new IAttributeValueChangedHandler(cbCounterAttrib_ValueChanged);
            }
            if (this.driveSizeAttribute != null)
            {
                this.driveSizeAttribute.ValueChanged -= new IAttributeValueChangedHandler(driveSizeAttribute_ValueChanged);
            }
            return base.ReleasePresenter();
        }

        #region Multimeter/IGBT Function
        /// <summary>
        /// Resets every test in MultimeterTestConfiguration to "NotDone", then recomputes the pass
        /// summary before the completion summary; unlike the other two update paths, no
        /// UpdateControlUI event is sent.
        /// </summary>
        private void UpdateClearTestResult()
        {
            IGroup group = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetGroup("MultimeterTestConfiguration");
            IEnumerable<IParameter> parameters = group.GetParameters();
            foreach (IParameter pa in parameters)
            {
                IAttribute atb = pa.GetAttribute("Value");
                if (atb != null)
                {
                    // The value is written as text so the enumerated attribute can map "NotDone"
                    // to its code value.
                    atb.ChangeFromString(this, "NotDone", true);
                }
            }
            UpdateMultimeterTestRes();
            UpdateMultimeterTestCompleted();
        }

        /// <summary>
        /// Writes false into every test attribute; UpdateTestResToModel writes false for a passing
        /// TestResult, so this marks every test as it would a pass, and then refreshes the
        /// summaries and the HMI.
        /// </summary>
        private void UpdateAllDoneTestResult()
        {
            IGroup group = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetGroup("MultimeterTestConfiguration");
            IEnumerable<IParameter> parameters = group.GetParameters();
            foreach (IParameter pa in parameters)
            {
                IAttribute atb = pa.GetAttribute("Value");
                if (atb != null)
                {
                    atb.ChangeFrom(this, false, true);
                }
            }
            UpdateMultimeterTestRes();
            UpdateMultimeterTestCompleted();
            UpdateUILabel();
        }

        /// <summary>
        /// No action id is handled; each response echoes the id with Success = false.
        /// </summary>
        private PerformActionRspExt ExecuteAction(string actionId, object arguments)
        {
            PerformActionRspExt actionResponse = new PerformActionRspExt(this.panelId) { Success = false, ActionId = actionId };
            return actionResponse;
        }

        /// <summary>
        /// Update Test result to MCE Model
        /// </summary>
        /// <param name="igbtMultimeterTestsInfo">tested component, whether it was tested and its test result</param>
        private void UpdateTestResToModel(NeraSketchViewCommon.IgbtMultimeterTestsInfo igbtMultimeterTestsInfo)
        {
            // Maps a component id to its MaintenanceReportCfg parameter by appending "Res", e.g.
            // "T4" becomes "T4Res"; the twelve ids SCR1 to SCR3, D1 to D3 and T1 to T6 are known.
            if (igbtMultimeterTestsInfo != null)
            {
                string igbtTested = igbtMultimeterTestsInfo.IgbtTested;
                bool notTested = igbtMultimeterTestsInfo.NotTested;
                string attribute = "";
                switch (igbtTested)
                {
                    case "SCR1":
                        attribute = "SCR1Res";
                        break;
                    case "SCR2":
                        attribute = "SCR2Res";
                        break;
                    case "SCR3":
                        attribute = "SCR3Res";
                        break;
                    case "D1":
                        attribute = "D1Res";
                        break;
                    case "D2":
                        attribute = "D2Res";
                        break;
                    case "D3":
                        attribute = "D3Res";
                        break;
                    case "T1":
                        attribute = "T1Res";
                        break;
                    case "T2":
                        attribute = "T2Res";
                        break;
                    case "T3":
                        attribute = "T3Res";
                        break;
                    case "T4":
                        attribute = "T4Res";
                        break;
                    case "T5":
                        attribute = "T5Res";
                        break;
                    case "T6":
                        attribute = "T6Res";
                        break;
                    default:
                        break;
                }



                // An unknown component id leaves the name empty, so nothing is written and no
                // summary or HMI update takes place.
                if (attribute != "")
                {
                    IExtendedAttribute testAttribute = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetConfiguration("MaintenanceReportCfg").GetParameter(attribute).GetAttribute("Value");
                    bool igTestResult = igbtMultimeterTestsInfo.TestResult;
                    // A tested component stores the inverse of TestResult, so TestResult = true is
                    // written as false; an untested one is reset to "NotDone".
                    if (testAttribute != null && notTested == false)
                    {
                        ((IAttribute)testAttribute).ChangeFrom(this, !igTestResult, true);
                    }
                    else if (testAttribute != null)
                    {
                        ((IAttribute)testAttribute).ChangeFromString(this, "NotDone", true);
                    }

                    // The summaries are recomputed before UpdateUILabel because the label reads
                    // MultimeterTestCompleted.
                    UpdateMultimeterTestRes();
                    UpdateMultimeterTestCompleted();
                    UpdateUILabel();
                }
            }
        }

        /// <summary>
        /// Builds an IgbtPreconditionInfo from the current model and pushes it to the HMI as an
        /// UpdateControlUI event.
        /// </summary>
        private void UpdateUILabel()
        {
            NeraSketchViewCommon.IgbtPreconditionInfo igbtPreInfo = new NeraSketchViewCommon.IgbtPreconditionInfo();

            bool allCompleted = false;
            // Reads the flag that UpdateMultimeterTestCompleted stores, so calling this first
            // would report a stale value.
            allCompleted = ((IAttribute)_deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetConfiguration("MaintenanceReportCfg").GetParameter("MultimeterTestCompleted").GetAttribute("Value")).AsBoolean();
            igbtPreInfo.AllIgbtTestCompleted = allCompleted;

            igbtPreInfo.AnyIgbtTestFailed = false;
            igbtPreInfo.AnyIgbtTestNotDone = false;
            IGroup group = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetGroup("MultimeterTestConfiguration");
            IEnumerable<IParameter> parameters = group.GetParameters();
            List<string> notTestedIGBTList = new List<string>();
            List<string> failedIGBTList = new List<string>();
            foreach (IParameter pa in parameters)
            {
                IAttribute testxAttribute = pa.GetAttribute("Value");
                IEnumerableAttribute enumrAttribute = testxAttribute as IEnumerableAttribute;
                string value = "";
                if (enumrAttribute != null)
                {
                    // Turns the displayed text back into its code value; an attribute that is not
                    // enumerable keeps "" and ends up in neither list.
                    value = enumrAttribute.GetCodeValueFromDisplayedValue(testxAttribute.AsDisplayedValue());
                }
                // "NotPassed" marks a failure, while both "NotDone" and "NotRequired" count as not
                // tested; e.g. one NotPassed and two NotDone give one failed id, two untested ids
                // and both flags true.
                if (value == "NotPassed")
                {
                    failedIGBTList.Add(pa.Id);
                }
                else if (value == "NotDone" || value == "NotRequired")
                {
                    notTestedIGBTList.Add(pa.Id);
                }
            }
            if (failedIGBTList.Count > 0)
            {
                igbtPreInfo.AnyIgbtTestFailed = true;
            }
            if (notTestedIGBTList.Count > 0)
            {
                igbtPreInfo.AnyIgbtTestNotDone = true;
            }
            igbtPreInfo.IgbtFailed = failedIGBTList;
            igbtPreInfo.IgbtNotTested = notTestedIGBTList;

            EventInfo updateServiceInfoEvent = new EventInfo(panelId) { InfoId = "UpdateControlUI", Value = igbtPreInfo };
            NotifyHMIEventOccured(new UiEventMessage[] { updateServiceInfoEvent });
        }

        /// <summary>
        /// Stores true in MultimeterTestCompleted unless some test decodes to "NotDone";
        /// "NotRequired" counts as tested here, and an empty group stores true.
        /// </summary>
        private void UpdateMultimeterTestCompleted()
        {
            IGroup group = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetGroup("MultimeterTestConfiguration");
            IEnumerable<IParameter> parameters = group.GetParameters();
            bool allTested = true;
            foreach (IParameter pa in parameters)
            {
                IAttribute testxAttribute = pa.GetAttribute("Value");
                IEnumerableAttribute enumrAttribute = testxAttribute as IEnumerableAttribute;
                string value = "";
                if (enumrAttribute != null)
                {
                    value = enumrAttribute.GetCodeValueFromDisplayedValue(testxAttribute.AsDisplayedValue());
                }
                // The loop stops at the first "NotDone" because one such test already makes the
                // result false.
                if (value == "NotDone")
                {
                    allTested = false;
                    break;
                }
            }
            IExtendedAttribute testingCompleted = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetConfiguration("MaintenanceReportCfg").GetParameter("MultimeterTestCompleted").GetAttribute("Value");
            if (testingCompleted != null)
            {
                ((IAttribute)testingCompleted).ChangeFrom(this, allTested, true);
            }
        }

        /// <summary>
        /// Stores the inverse of allPassed, so MultimeterTestRes is true when at least one test
        /// decodes to "NotPassed" and false otherwise, including for an empty group.
        /// </summary>
        private void UpdateMultimeterTestRes()
        {
            IGroup group = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetGroup("MultimeterTestConfiguration");
            IEnumerable<IParameter> parameters = group.GetParameters();
            bool allPassed = true;
            foreach (IParameter pa in parameters)
            {
                IAttribute testxAttribute = pa.GetAttribute("Value");
                IEnumerableAttribute enumrAttribute = testxAttribute as IEnumerableAttribute;
                string value = "";
                if (enumrAttribute != null)
                {
                    value = enumrAttribute.GetCodeValueFromDisplayedValue(testxAttribute.AsDisplayedValue());
                }
                // The loop stops at the first failure because one failure already decides the
                // result.
                if (value == "NotPassed")
                {
                    allPassed = false;
                    break;
                }
            }
            IExtendedAttribute testRes = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetConfiguration("MaintenanceReportCfg").GetParameter("MultimeterTestRes").GetAttribute("Value");
            if (testRes != null)
            {
                ((IAttribute)testRes).ChangeFrom(this, !allPassed, true);
            }
        }
        #endregion Multimeter/IGBT Function
    }
}
