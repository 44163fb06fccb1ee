/*
 * Backs a maintenance report page by binding its controls to parameters of the drive's device
 * parameter model and keeping both sides in step. TreatCurrentRequest splits requests by type into
 * GetInfo, SetInfo and PerformAction, and passes anything else to the base presenter. The page
 * must first send SetInfo "Initialize" with its controls, which loads the MaintenanceReportCfg and
 * RAM configurations and collects one parameter per control. GetInfo "InitData" then fills each
 * control's value and hooks change handlers that push "SetControlValue" events back to the page,
 * while WriteEditModeValue carries page edits into the model. The controls dictionary, the
 * parameter list and both configurations are shared by these steps, and ReleasePresenter unhooks
 * the handlers and drops them.
 */
using CommonDtmShared.Common;
#region Imported Namespces

using System;
using System.Collections.Generic;
using DD.SysDev.Architecture;
using GUIDeviceLibrary;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using ParametersManager.Architecture;
using ParametersManager.Services;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;
using ZalreRel.Services.DriveReports;
using System.Globalization;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Collections;
using KernelInterfaces;
using CommonParameterTemplates;
using CommonDtmComponent;
using NeraSketchViewCommon;
using System.Security.Principal;
using Microsoft.Win32;
using System.Security.AccessControl;

#endregion
namespace ZalreRel.Services.MaintenanceReport
{
    public partial class MntReportBasePageBusiness : SketchViewBaseBusinessPresenter
    {
        #region Private Members
        /// <summary>
        /// Joined to kernel.DomainId with no separator, so the id itself begins with "#".
        /// </summary>
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        private DeviceBrick systemDevice;
        private ParametersManagerBrick _devicePm;
        protected IModel DeviceModel;
        private IConfiguration _mntReportConfiguration;
        private IConfiguration _ramConfiguration;
        /// <summary>
        /// Set by InitializeDer from the page's "Initialize" request and keyed by the page's own
        /// control keys; parameters are matched through each entry's ParameterCode instead.
        /// </summary>
        protected Dictionary<String, MntReportControlInfo> SketchviewControlsInfo;
        /// <summary>
        /// Maps each control's LongLabel to its ParameterCode, and Dictionary.Add throws
        /// ArgumentException when two controls share a LongLabel. ReleasePresenter sets it to null,
        /// after which InitializeDer and GetParameterInfo no longer fill it.
        /// </summary>
        public Dictionary<String, String> ParameterInfo = new Dictionary<string, string>();
        /// <summary>
        /// Holds the parameters found for the controls, looked up in MaintenanceReportCfg first and
        /// RAM second; a code used by two controls appears twice.
        /// </summary>
        private IList<IParameter> _parameters;
        /// <summary>
        /// Unlike the element ids below, this path is joined to the domain id with an explicit "#".
        /// </summary>
        public const String SystemDevicePath = "SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        private const String ParameterManagerBrickPath = "DEV#Drive#DeviceModule.CD.ParameterModel";
        private const String EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        private const String SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        /// <summary>
        /// Only this exact string marks the system as synchronized; any other value, including a
        /// differently cased one, counts as offline.
        /// </summary>
        private const String SynchronizedAttributeEnumYes = "YES";
        private const String Value = "Value";
        private const String Date = "Date";
        private const string PARAMETER_MANAGER_SERVICE = "ParametersManagerServices";
        /// <summary>
        /// Created and initialized in InitializePresenter; its auto-fill read runs at each InitData
        /// request, and ReleasePresenter calls its UnbindEventHandlers.
        /// </summary>
        private MntReportReadParams readParamsObj;
        private IAttribute _synchronizedAttribute;
        #endregion
        #region Appels UI
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage response = null;

            GetInfoRqst getInfoRequest = request as GetInfoRqst;
            if (getInfoRequest != null)
            {
                response = GetInfoIdValue(request, getInfoRequest.InfoId);
            }
            else
            {
                SetInfoRqst setInfoRequest = request as SetInfoRqst;
                if (setInfoRequest != null)
                {
                    response = this.SetInfoIdValue(request, setInfoRequest.InfoId, setInfoRequest.Value);
                }
                else
                {
                    PerformActionRqst performActionRqst = request as PerformActionRqst;
                    if (performActionRqst != null)
                    {
                        response = PerformAction(performActionRqst.ActionId, performActionRqst.Arguments);
                    }
                    else
                    {
                        // Requests of any other type keep the base presenter's handling.
                        response = base.TreatCurrentRequest(request);
                    }
                }
            }
            return response;
        }
        /// <summary>
        /// Finds the system device and the drive's parameter model, prepares the reading of the report's
        /// auto-filled parameters and follows the synchronized state, which ReleasePresenter stops.
        /// </summary>
        public override Boolean InitializePresenter(string id)
        {
            systemDevice = kernel.ElementsProvider.GetElement<DeviceBrick>(kernel.DomainId + "#" + SystemDevicePath);
            _devicePm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + DeviceModuleElementId);
            readParamsObj = new MntReportReadParams(kernel);
            // Initialize runs here, so it has already run by the time GetInitialData calls
            // ReadAutoFillParameters.
            readParamsObj.Initialize();
            var environment = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            // A missing environment element leaves the attribute null; IsOnline then answers false
            // and no online events are sent.
            _synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged += SynchronizedAttributeValueChanged;
            }
            return base.InitializePresenter(id);
        }

        public override Boolean ReleasePresenter()
        {
            // _parameters stays null until InitializeDer has found the device model, so a page
            // released before "Initialize" skips the unhooking loop.
            if (this._parameters != null)
            {
                foreach (var param in _parameters)
                {
                    // Value handlers, and the Date and RAM Value handlers added in GetInitialData,
                    // are unhooked by this loop.
                    IAttribute valueAttribute = param.GetAttribute(Value);

                    if (valueAttribute != null)
                    {
                        valueAttribute.ValueChanged -= this.OnAttributeValueChanged;
                    }
                    IAttribute dateAttribute = GetAttributeOfParameterFromConfig(_mntReportConfiguration, param.Id, Date);
                    if (dateAttribute != null)
                    {
                        dateAttribute.ValueChanged -= dateAttr_ValueChanged;
                    }
                    IAttribute ramValueAttribute = GetAttributeOfParameterFromConfig(_ramConfiguration, param.Id, Value);
                    if (ramValueAttribute != null)
                    {
                        ramValueAttribute.ValueChanged -= this.OnAttributeValueChanged;
                    }
                }
                // Because the list is cleared and dropped, an InitData request that arrives after
                // release makes GetInitialData return null.
                _parameters.Clear();
                _parameters = null;
            }

            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged -= SynchronizedAttributeValueChanged;
            }

            // With ParameterInfo null, a later InitializeDer leaves it unset and GetParameterInfo
            // returns null.
            ParameterInfo?.Clear();
            ParameterInfo = null;
            _mntReportConfiguration = null;
            _ramConfiguration = null;
            // An empty controls dictionary is kept rather than set to null; the change handlers
            // then find no control and do nothing.
            if (SketchviewControlsInfo != null && SketchviewControlsInfo.Count > 0)
            {
                SketchviewControlsInfo.Clear();
                SketchviewControlsInfo = null;
            }
            if (readParamsObj != null)
            {
                readParamsObj.UnbindEventHandlers();
            }
            return base.ReleasePresenter();
        }
        protected UiResponseMessage GetInfoIdValue(UiRequestMessage request, String infoId)
        {
            var response = new GetInfoRsp(panelId)
            {
                InfoId = infoId
            };

            // Each id builds a fresh answer on request: "InitData" rereads every control value and
            // hooks handlers again, "IsOnline" reads the synchronized state, and
            // "SET_GET_CB_STATUS" reports the eight report checkboxes.
            switch (infoId)
            {
                case "InitData":
                    response.Value = this.GetInitialData();
                    break;
                case "IsOnline":
                    response.Value = this.IsOnline();
                    break;
                case "SET_GET_CB_STATUS":
                    response.Value = this.GetCBServiceStatus();
                    break;
                default:
                    // The base answer replaces the prepared one, and if it is not a GetInfoRsp the
                    // response becomes null.
                    response = base.TreatCurrentRequest(request) as GetInfoRsp;
                    break;
            }

            return response;
        }
        private UiResponseMessage SetInfoIdValue(UiRequestMessage request, String infoId, object newValue)
        {

            var response = new SetInfoRsp(panelId)
            {
                InfoId = infoId
            };

            switch (infoId)
            {
                // Must come before "InitData", because it sets the configurations and the
                // parameter list that GetInitialData reads.
                case "Initialize":
                    response.Success = this.InitializeDer(newValue as Dictionary<string, MntReportControlInfo>);
                    break;
                case "RestorePreviouslyValidatedNumericValue":
                    {
                        MntReportControlInfo controlInfo;
                        // An argument of the wrong type breaks out with Success left at its
                        // default.
                        if ((controlInfo = newValue as MntReportControlInfo) == null) break;
                        this.RestorePreviouslyValidatedNumericValue(controlInfo);
                        response.Success = true;
                        break;
                    }
                case "SET_GET_CB_STATUS":
                    // Success is not set for this id, so the response carries the default whatever
                    // the write did.
                    this.UpdateCBValueInModel(newValue);
                    break;
                default:
                    response = base.TreatCurrentRequest(request) as SetInfoRsp;
                    break;
            }

            return response;
        }
        private void UpdateCBValueInModel(object newValue)
        {
            // The value must be an object[] of exactly two items, the test name and then a boxed
            // bool; any other shape is ignored and nothing is written.
            if (!(newValue is object[] args) || args.Length != 2)
            {
                return;
            }
            IAttribute attribute = null;
            String serviceName = args[0] as string;
            // Unboxing needs an actual bool in the second slot; any other value throws.
            bool isSelected = (bool)args[1];
            // Test names map to the checkbox parameters of MaintenanceReportCfg, the same pairs
            // GetCBServiceStatus lists. An unknown name leaves attribute null, so nothing is
            // written, and "Initialize" must already have set _mntReportConfiguration.
            switch (serviceName)
            {
                case "DriveCounter":
                    attribute = _mntReportConfiguration.GetParameter("CBDriveCounter").GetAttribute(Value);
                    break;
                case "SupplyTest":
                    attribute = _mntReportConfiguration.GetParameter("CBSupplyTest").GetAttribute(Value);
                    break;
                case "ThyristorTest":
                    attribute = _mntReportConfiguration.GetParameter("CBTHYTest").GetAttribute(Value);
                    break;
                case "FANTest":
                    attribute = _mntReportConfiguration.GetParameter("CBFANTest").GetAttribute(Value);
                    break;
                case "MultimeterTest":
                    attribute = _mntReportConfiguration.GetParameter("CBMultiTest").GetAttribute(Value);
                    break;
                case "WithoutMotor":
                    attribute = _mntReportConfiguration.GetParameter("CBWOMTest").GetAttribute(Value);
                    break;
                case "WithMotor":
                    attribute = _mntReportConfiguration.GetParameter("CBWMTest").GetAttribute(Value);
                    break;
                case "ManualTest":
                    attribute = _mntReportConfiguration.GetParameter("CBMANTest").GetAttribute(Value);
                    break;
                default:
                    break;
            }
            attribute?.ChangeFrom(this, isSelected, true);
        }
        /// <summary>
        /// The report's checkboxes as the page shows them: for each test name of
        /// UpdateCBValueInModel, Checked is its checkbox parameter's value; a checkbox whose
        /// parameter the configuration lacks is disabled.
        /// </summary>
        private ReportTypes.CBStatusData GetCBServiceStatus()
        {
            // Keys are the page's test names and values the checkbox parameter ids; both must
            // match the cases in UpdateCBValueInModel.
            var names = new Dictionary<string, string>
            {
                { "DriveCounter", "CBDriveCounter" }, { "SupplyTest", "CBSupplyTest" }, { "ThyristorTest", "CBTHYTest" },
                { "FANTest", "CBFANTest" }, { "MultimeterTest", "CBMultiTest" }, { "WithoutMotor", "CBWOMTest" },
                { "WithMotor", "CBWMTest" }, { "ManualTest", "CBMANTest" }
            };
            var data = new ReportTypes.CBStatusData { cbStatusData = new Dictionary<string, ReportTypes.CBStatus>() };
            foreach (var name in names)
            {
                IAttribute attribute = _mntReportConfiguration?.GetParameter(name.Value)?.GetAttribute(Value);
                // Example: before "Initialize" the configuration is null, so all eight entries
                // come back with Enabled and Checked both false.
                data.cbStatusData[name.Key] = new ReportTypes.CBStatus { Enabled = attribute != null, Checked = attribute != null && attribute.AsBoolean() };
            }
            return data;
        }
        private UiResponseMessage PerformAction(String actionId, object arguments)
        {
            // Success is not set true anywhere below; the outcome travels in Result.
            var response = new PerformActionRspExt(panelId)
            {
                Success = false
            };
            MntReportControlInfo controlInfo;
            // Only "WriteEditModeValue" is handled, and only when the arguments are an object[] of
            // three rather than a bare MntReportControlInfo; any other action returns Success
            // false with Result unset.
            if ((controlInfo = arguments as MntReportControlInfo) == null && actionId == "WriteEditModeValue")
            {
                if (arguments is object[] args && args.Length == 3)
                {
                    // args[0] must be the control and args[1] a bool; args[2] is also unboxed as
                    // bool, so it must be a bool too or the cast throws.
                    if ((controlInfo = args[0] as MntReportControlInfo) != null && args[1] is bool)
                        response.Result = WriteEditModeValue(controlInfo, (bool)args[1], (bool)args[2]);
                    else
                        response.Result = null;
                }
                else
                {
                    response.Result = null;
                }
            }
            return response;
        }
        #endregion
        #region UI events
        private void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            bool isSynchronized = false;
            if (attribute != null)
            {
                // Uses the same comparison as IsOnline, so the pushed event and a later query
                // agree.
                isSynchronized = attribute.AsString() == SynchronizedAttributeEnumYes;
            }
            EventInfo eventInfo = new EventInfo(panelId)
            {
                InfoId = "IsOnline",
                Value = isSynchronized
            };
            // Only the start and save panels are told; for any other panel id the change is
            // dropped.
            if (panelId == "MntReportStart" || panelId == "MntReportSave")
            {
                this.NotifyHMIEventOccured(new[] { eventInfo });
            }
        }
        #endregion

        private bool IsOnline()
        {
            bool isOnline = false;
            if (_synchronizedAttribute != null)
            {
                isOnline = _synchronizedAttribute.AsString() == SynchronizedAttributeEnumYes;
            }
            return isOnline;
        }

        #region Response Implementation
        /// <summary>
        /// Writes the edited value, then the date for date-picker controls. The result is false if
        /// either write tried fails. The value is
        /// converted with the invariant culture before parsing as a displayed string.
        /// </summary>
        public object WriteEditModeValue(MntReportControlInfo controlInfo, bool forceWrite, bool isWritable)
        {
            bool isValid = false;
            IAttribute attribute;
            // Skipped when the control has no ParameterCode, when "Initialize" has not run, or
            // when MaintenanceReportCfg lacks the parameter, so parameters found only in RAM are
            // never written here.
            if ((attribute = this.GetAttributeOfParameterFromConfig(_mntReportConfiguration, controlInfo.ParameterCode, Value)) != null)
            {
                // Example: a double 1.5 becomes "1.5" whatever the machine's culture, before
                // ChangeFromDisplayedString parses it as displayed text.
                String value = Convert.ToString(controlInfo.Value, CultureInfo.InvariantCulture);
                isValid = attribute.ChangeFromDisplayedString(this, value,true);
            }
            if (controlInfo.OptValueControlType == ValueControlType.DatePicker && controlInfo.OptValue != null)
            {
                IAttribute dateAttr;
                if ((dateAttr = GetAttributeOfParameterFromConfig(_mntReportConfiguration, controlInfo.ParameterCode, Date)) != null)
                {
                    String value = Convert.ToString(controlInfo.OptValue, CultureInfo.InvariantCulture);
                    bool dateValid = dateAttr.ChangeFromDisplayedString(this, value,true);
                    // Traces: with no value attribute and a successful date write, the result is
                    // true. If the value write failed, the result stays false even when the date
                    // write succeeded. Without a date attribute, the value result alone stands.
                    isValid = (attribute == null || isValid) && dateValid;
                }
            }
            return isValid;
        }
        private bool InitializeDer(Dictionary<String, MntReportControlInfo> controlsInfo)
        {
            // A null dictionary fails the request without touching any state.
            if (controlsInfo == null) return false;
            bool isInitializeDer = false;
            if (ParameterInfo != null)
            {
                // Rebuilt from scratch on each "Initialize", so labels from an earlier control set
                // do not remain.
                ParameterInfo.Clear();
                foreach (var control in controlsInfo)
                {
                    MntReportControlInfo controlInfo = control.Value;
                    ParameterInfo.Add(controlInfo.LongLabel, controlInfo.ParameterCode);
                }
            }

            String parameterManagerBrickId = kernel.DomainId + DeviceModuleElementId;
            // Uses the same element id as _devicePm in InitializePresenter, looked up again here.
            var parameterManagerBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(parameterManagerBrickId);
            DeviceModel = parameterManagerBrick.GetModel("DeviceParameters");
            // Without the "DeviceParameters" model the method returns false and leaves the
            // configurations, controls and parameter list as they were, though ParameterInfo has
            // already been rebuilt.
            if (DeviceModel != null)
            {
                _mntReportConfiguration = DeviceModel.GetConfiguration("MaintenanceReportCfg");
                _ramConfiguration = DeviceModel.GetConfiguration("RAM");
                SketchviewControlsInfo = controlsInfo;
                // GetParameters appends to _parameters instead of building a new list, so the list
                // has to exist before it is called.
                if (_parameters == null)
                {
                    _parameters = new List<IParameter>();
                }
                _parameters = GetParameters();
                isInitializeDer = true;
            }
            return isInitializeDer;
        }
        private IList<IParameter> GetParameters()
        {
            foreach (KeyValuePair<String, MntReportControlInfo> controlInfo in SketchviewControlsInfo)
            {
                // Controls without a ParameterCode are skipped, and the RAM lookup is reached only
                // when MaintenanceReportCfg lacks the code.
                if (!String.IsNullOrEmpty(controlInfo.Value.ParameterCode) && _mntReportConfiguration != null)
                {
                    IParameter param = _mntReportConfiguration.GetParameter(controlInfo.Value.ParameterCode);
                    if (param != null)
                    {
                        _parameters.Add(param);
                    }
                    else
                    {
                        IParameter param1 = _ramConfiguration.GetParameter(controlInfo.Value.ParameterCode);
                        if (param1 != null)
                        {
                            _parameters.Add(param1);
                        }
                    }
                }
            }
            return _parameters;
        }
        private IAttribute GetAttributeOfParameterFromConfig(IConfiguration configuration, String parameterId,
         String attributeId)
        {
            // Returns null for an empty id, a null configuration or a missing parameter, so
            // callers can fall back to another configuration by testing for null.
            if (!String.IsNullOrEmpty(parameterId) && !String.IsNullOrEmpty(attributeId))
            {
                if (configuration != null)
                {
                    IParameter parameter;
                    if ((parameter = configuration.GetParameter(parameterId)) != null)
                    {
                        return parameter.GetAttribute(attributeId);
                    }
                }
            }
            return null;
        }
        private Dictionary<string, MntReportControlInfo> GetInitialData()
        {
            Dictionary<string, MntReportControlInfo> finalListControlSpecificInfo = new Dictionary<string, MntReportControlInfo>();
            // Returns null, not an empty dictionary, when "Initialize" has not run or when no
            // control named a known parameter.
            if (_parameters == null || _parameters.Count == 0)
            {
                return null;
            }
            // The auto-fill read runs before any control value is taken below.
            readParamsObj.ReadAutoFillParameters();
            foreach (IParameter param in _parameters)
            {
                IAttribute valueAttribute;
                MntReportControlInfo controlInfo;
                valueAttribute = GetAttributeOfParameterFromConfig(_mntReportConfiguration, param.Id, Value);
                if (valueAttribute != null)
                {
                    // RTH and PTH are shown from the RAM configuration even when
                    // MaintenanceReportCfg also has them. If RAM lacks them, the value attribute
                    // becomes null, the RAM lookup below fails again, and these controls get no
                    // value.
                    if (param.Id == "RTH" || param.Id == "PTH")
                    {
                        valueAttribute = GetAttributeOfParameterFromConfig(_ramConfiguration, param.Id, Value);
                    }
                }
                // Parameters that exist only in RAM fall through to this lookup.
                if (valueAttribute == null)
                {
                    valueAttribute = GetAttributeOfParameterFromConfig(_ramConfiguration, param.Id, Value);
                }
                if (valueAttribute != null)
                {
                    foreach (KeyValuePair<String, MntReportControlInfo> controlInfoItem in SketchviewControlsInfo)
                    {
                        // Every control bound to this parameter is updated and subscribed, but the
                        // result is keyed by parameter id, so when two controls share a code only
                        // the last one is returned.
                        if (controlInfoItem.Value.ParameterCode == param.Id)
                        {
                            controlInfo = controlInfoItem.Value;
                            if (controlInfoItem.Value.OptValueControlType == ValueControlType.DatePicker)
                            {
                                IAttribute dateAttr = GetAttributeOfParameterFromConfig(_mntReportConfiguration, param.Id, Date);
                                if (dateAttr != null)
                                {
                                    controlInfo.OptValue = dateAttr.AsDisplayedValue();
                                    // Hooked again on each InitData request; ReleasePresenter
                                    // unhooks it by the same lookup on MaintenanceReportCfg.
                                    dateAttr.ValueChanged += dateAttr_ValueChanged;
                                }
                            }
                            // UpdateValue fills Value, and EnumItems for combo boxes, from the
                            // attribute chosen above.
                            UpdateValue(ref controlInfo, valueAttribute);
                            valueAttribute.ValueChanged += this.OnAttributeValueChanged;
                            if (finalListControlSpecificInfo.ContainsKey(param.Id))
                            {
                                finalListControlSpecificInfo[param.Id] = controlInfo;
                            }
                            else
                            {
                                finalListControlSpecificInfo.Add(param.Id, controlInfo);
                            }

                        }
                    }
                }
            }
            return finalListControlSpecificInfo;
        }

        private void dateAttr_ValueChanged(object sender, IAttribute attribute)
        {
            if (SketchviewControlsInfo != null)
            {
                foreach (var sketchviewControlInfo in SketchviewControlsInfo)
                {
                    // Parent.Id is the changed attribute's parameter id. The first control whose
                    // ParameterCode matches is updated and the search stops, so other controls on
                    // the same parameter are not refreshed.
                    if (sketchviewControlInfo.Value.ParameterCode == attribute.Parent.Id)
                    {
                        MntReportControlInfo controlSpecificInfo;
                        // Looks the entry up again by its own key, which exists because the loop
                        // has just read it.
                        if (SketchviewControlsInfo.TryGetValue(sketchviewControlInfo.Key, out controlSpecificInfo))
                        {
                            UpdateOnDateChange(controlSpecificInfo);
                        }
                        break;
                    }
                }
            }
        }
        private void OnAttributeValueChanged(Object sender, IAttribute attribute)
        {
            if (SketchviewControlsInfo != null)
            {
                foreach (var sketchviewControlInfo in SketchviewControlsInfo)
                {
                    // Matching works as in the date handler: only the first control bound to the
                    // changed parameter is refreshed.
                    if (sketchviewControlInfo.Value.ParameterCode == attribute.Parent.Id)
                    {
                        MntReportControlInfo controlSpecificInfo;
                        if (SketchviewControlsInfo.TryGetValue(sketchviewControlInfo.Key, out controlSpecificInfo))
                        {
                            UpdateOnValueChange(controlSpecificInfo);
                        }
                        break;
                    }
                }
            }
        }
        private void UpdateOnValueChange(MntReportControlInfo controlInfo)
        {
            // Unlike GetInitialData, RTH and PTH get no special case here: the
            // MaintenanceReportCfg value wins when that configuration has the parameter, and RAM
            // is used otherwise.
            IAttribute valueAttribute = GetAttributeOfParameterFromConfig(_mntReportConfiguration, controlInfo.ParameterCode, Value);
            if (valueAttribute == null)
            {
                valueAttribute = GetAttributeOfParameterFromConfig(_ramConfiguration, controlInfo.ParameterCode, Value);
            }
            if (valueAttribute != null)
            {
                UpdateValue(ref controlInfo, valueAttribute);
                SendInfoToHmi("SetControlValue", controlInfo);
            }
        }
        private void UpdateOnDateChange(MntReportControlInfo controlInfo)
        {
            // Only MaintenanceReportCfg is consulted for dates, which is where GetInitialData
            // hooked them.
            IAttribute valueAttribute = GetAttributeOfParameterFromConfig(_mntReportConfiguration, controlInfo.ParameterCode, Date);
            if (valueAttribute != null)
            {
                controlInfo.OptValue = valueAttribute.AsDisplayedValue();
                SendInfoToHmi("SetControlValue", controlInfo);
            }
        }
        protected void SendInfoToHmi(String infoId, Object newValue)
        {
            var eventInfo = new EventInfo(panelId)
            {
                InfoId = infoId,
                Value = newValue
            };
            // Each control update goes out as its own single-item event array.
            this.NotifyHMIEventOccured(new[] { eventInfo });
        }
        private void UpdateValue(ref MntReportControlInfo controlInfo, IAttribute valueAttribute)
        {
            if (valueAttribute != null)
            {
                // EnumItems changes only when the attribute is enumerable and its displayed
                // choices come back as an IList<string>; otherwise the previous items stay.
                if (controlInfo.ValueControlType == ValueControlType.ComboBox || controlInfo.ValueControlType == ValueControlType.EasyComboBox)
                {
                    ParametersManager.Valorizations.Attributes.Enum.IEnumerableAttribute enumerableAttr = valueAttribute as ParametersManager.Valorizations.Attributes.Enum.IEnumerableAttribute;
                    if (enumerableAttr != null)
                    {
                        IList<String> enumCollection = enumerableAttr.GetPossibleDisplayedValues() as IList<String>;
                        if (enumCollection != null)
                        {
                            controlInfo.EnumItems = new Collection<string>(enumCollection);
                        }
                    }
                }
                if (controlInfo.ParameterCode == "PTH" || controlInfo.ParameterCode == "RTH")
                {
                    // The displayed value must convert to a whole number of seconds, or
                    // Convert.ToInt32 throws. Example: 3725 shows as "1:02:05".
                    controlInfo.Value = SecondsToTime(Convert.ToInt32(valueAttribute.AsDisplayedValue()));
                }
                else
                {
                    controlInfo.Value = GetDisplayModeValue(valueAttribute);
                }
            }
        }
        private String SecondsToTime(int seconds)
        {
            // Hours come from TotalHours, so they are not capped at 24: 90000 seconds give
            // "25:00:00".
            System.TimeSpan t = new System.TimeSpan(0, 0, seconds);
            return string.Format("{0:0}:{1:00}:{2:00}",
                           (int)t.TotalHours,
                           t.Minutes,
                           t.Seconds);
        }
        //It is used to get converted value of attribute If value unit and display unit are different
        private String GetDisplayModeValue(IAttribute attribute)
        {
            if (attribute != null)
            {
                //convert the attribute value to be displayed. If required
                Object[] canConvert = kernel.ServicesManager.ExecuteInternalService(PARAMETER_MANAGER_SERVICE, new Object[] {
                                                                                                PMServicesType.CanConvertAgain,
                                                                                                attribute});
                // The first result of the service, turned into text, is the displayed value; a
                // null result, an empty result or a null attribute gives an empty string.
                if (canConvert != null && canConvert.Length > 0 && canConvert[0] != null)
                {
                    return canConvert[0].ToString();
                }
            }
            return String.Empty;
        }   
        public Dictionary<String, String> GetParameterInfo()
        {
            // A non-empty map is returned as it is.
            if (ParameterInfo != null && ParameterInfo.Count != 0)
            {
                return ParameterInfo;
            }
            else
            {
                // An empty map is rebuilt from the controls, but this call still returns null, and
                // only a later call gets the rebuilt map. When ParameterInfo is null after
                // release, the result is null every time.
                if (ParameterInfo != null)
                {
                    ParameterInfo.Clear();
                    foreach (var control in SketchviewControlsInfo)
                    {
                        MntReportControlInfo controlInfo = control.Value;
                        ParameterInfo.Add(controlInfo.LongLabel, controlInfo.ParameterCode);
                    }
                }
                return null;
            }
        }
        public void RestorePreviouslyValidatedNumericValue(MntReportControlInfo controlInfo)
        {
        }
        #endregion
    }
}
