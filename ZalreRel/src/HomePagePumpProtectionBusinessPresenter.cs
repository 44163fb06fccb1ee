/*
 * Serves a pump protection panel that shows enumerated drive parameters and Apply/Cancel actions.
 * InitializePresenter looks up the drive parameter model, the system device and two Environment
 * state attributes (editing and synchronized) and subscribes to changes of both state attributes.
 * An "Initialize" request, sent as set info or as an action, links each listed RAM parameter's
 * Value attribute and records the code value of enumerated ones in _parameters. Linked-data
 * notifications re-read a parameter and push its code to the HMI. State changes push Apply state
 * and button visibility, and Apply/Cancel call system device services. ReleasePresenter undoes the
 * links and subscriptions made after InitializePresenter.
 */
using System;
using System.Collections.Generic;
using KernelInterfaces.Techno;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Attributes;
using GUIDeviceLibrary.SketchView;
using UIMessagesLibrary.UISpecificMessages;
using GUILibraryInterfaces.UIPresenter;
using ParametersManager.Valorizations.Attributes.Enum;
using DD.SysDev.Architecture;
using NeraSketchViewCommon;
using static NeraSketchViewCommon.MessageIds.Actions;
using ParametersManager.Architecture;


namespace ZalreRel
{
    class HomePagePumpProtectionBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        #region Variables
        /// <summary>
        /// These four public fields act as scratch storage that Initialize and UpdateOnValueChange
        /// overwrite on every lookup, so after a call they hold whatever was looked up last.
        /// </summary>
        public IParameter Parameter;
        public IConfiguration ramConfiguration;
        public IAttribute valueAttribute;
        public IEnumerableAttribute EnumValAttribute;
        /// <summary>
        /// Holds the list from the most recent Initialize call, or null when null was passed;
        /// ReleasePresenter unregisters one link per name in it.
        /// </summary>
        List<string> ListOfParams = null;
        ParametersManagerBrick _devicePm;
        /// <summary>
        /// Appended to kernel.DomainId to form the element id of the drive parameter model.
        /// </summary>
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";

        // Global actions button on status bar
        public const string SystemDevicePath = "SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        /// <summary>
        /// Read from the Environment brick in InitializePresenter and from
        /// _systemDevice.extraDataParametersManager in ExecuteApplyAction.
        /// </summary>
        public const string IsEditingAttribuePath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#IsEditing";
        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        /// <summary>
        /// Its string value is compared with SynchronizedAttributeEnumYes to decide whether action
        /// buttons are shown.
        /// </summary>
        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        
        private DD.SysDev.Architecture.DeviceBrick _systemDevice;
        
        private IAttribute _isEditingAttr;
        private const string SynchronizedAttributeEnumYes = "YES";
        private IAttribute _synchronizedAttribute;
        /// <summary>
        /// Keyed by parameter code and filled only with enumerated parameters; the first value
        /// recorded for a name is kept, because later Initialize calls skip names already present.
        /// </summary>
        private readonly Dictionary<string, PumpProtectionInfo> _parameters = new Dictionary<string, PumpProtectionInfo>();

        /// <summary>
        /// Captured once during initialization; action buttons are shown only in direct mode.
        /// </summary>
        private bool _isDirectMode;
        #endregion

        #region Methods

        /// <summary>
        /// Dispatches on the request's runtime type: set info goes to SetInfoIdValue, get info goes
        /// to this class's or the base's GetInfoIdValue, and perform action goes to PerformAction.
        /// Any other request type yields null.
        /// </summary>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage uiResponse = null;

            SetInfoRqst setInfoRqst = request as SetInfoRqst;
            if (setInfoRqst != null)
            {
                uiResponse = SetInfoIdValue(setInfoRqst.InfoId, setInfoRqst.Value);
            }
            else
            {
                GetInfoRqst getInfoRqstMsg = request as GetInfoRqst;
                if (getInfoRqstMsg != null)
                {
                    // These two ids are answered by the base implementation, because the override
                    // below sets a Value only for "GetInitialStateOfActions" and would return an
                    // empty response for them.
                    if (getInfoRqstMsg.InfoId == "IsPS3FDT" || getInfoRqstMsg.InfoId == "IsOnline")
                    {
                        uiResponse = base.GetInfoIdValue(getInfoRqstMsg.InfoId);
                    }
                    else
                    {
                        uiResponse = GetInfoIdValue(getInfoRqstMsg.InfoId);
                    }
                }
                else
                {
                    PerformActionRqst RecievedData = request as PerformActionRqst;
                    if (RecievedData != null)
                    {
                        uiResponse = PerformAction(RecievedData.ActionId, RecievedData.Arguments);
                    }
                }
            }
            return uiResponse;
        }

        /// <summary>
        /// Finds the drive's parameter model, the system device and the Environment states (editing,
        /// synchronized) and follows the last two, which ReleasePresenter stops.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // Element ids are built by prefixing kernel.DomainId to the fixed suffixes declared
            // above.
            _devicePm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + DeviceModuleElementId);
            _systemDevice = kernel.ElementsProvider.GetElement<DD.SysDev.Architecture.DeviceBrick>(kernel.DomainId + "#" + SystemDevicePath);
            _isDirectMode = kernel.DtmMode == KernelInterfaces.Architecture.DtmMode.Direct;
            var environment = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            // If the Environment brick is not found, both attributes stay null: nothing is
            // subscribed, and GetInitialStateOfActions then omits the Apply entry.
            _isEditingAttr = environment?.GetAttribute(IsEditingAttribuePath);
            _synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
            if (null != _synchronizedAttribute)
            {
                // Both handlers are removed in ReleasePresenter using the same method groups;
                // without that, the attributes would keep calling this presenter after release.
                _synchronizedAttribute.ValueChanged += SynchronizedAttributeValueChanged;
            }
            if (null != _isEditingAttr)
            {
                _isEditingAttr.ValueChanged += IsEditingAttrValueChanged;
            }
            return base.InitializePresenter(id);
        }

        public override bool ReleasePresenter()
        {
            if (ListOfParams != null)
            {
                // Each name was registered as a link key in Initialize.
                foreach (string param in ListOfParams)
                {
                    Linker.UnRegisterLink(param);
                }
            }
            if (null != _synchronizedAttribute)
            {
                _synchronizedAttribute.ValueChanged -= SynchronizedAttributeValueChanged;
            }
            if (null != _isEditingAttr)
            {
                _isEditingAttr.ValueChanged -= IsEditingAttrValueChanged;
            }

            return base.ReleasePresenter();
        }

        /// <summary>
        /// Only the "Initialize" id does any work; any other id returns a response whose Success is
        /// not set here.
        /// </summary>
        private UiResponseMessage SetInfoIdValue(string infoId, object newValue)
        {
            SetInfoRsp setRspMsg = new SetInfoRsp(panelId) { InfoId = infoId };

            if (infoId == "Initialize")
            {
                // The "as" cast turns any value that is not a List<string> into null, so
                // Initialize returns false and clears ListOfParams.
                setRspMsg.Success = Initialize(newValue as List<string>);
            }

            return setRspMsg;
        }
        /// <summary>
        /// Returns null for a null or empty id; for any id other than "GetInitialStateOfActions",
        /// it returns a response with no Value.
        /// </summary>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }

            GetInfoRsp getRspMsg = new GetInfoRsp(panelId) { InfoId = infoId };

            if (infoId == "GetInitialStateOfActions")
            {
                getRspMsg.Value = GetInitialStateOfActions();
            }
            return getRspMsg;
        }

        /// <summary>
        /// For each name, this fetches the RAM configuration of "DeviceParameters", gets the
        /// parameter and its Value attribute, and registers a link keyed by the name to
        /// "PMId|Path". Changes then arrive in NotificationLinkedDataHasChanged with the name as
        /// objectId. It returns true if at least one parameter's Value is enumerable. Example: for
        /// ["A","B"] where both have Value attributes but only B's is enumerable, both are linked,
        /// only B enters _parameters, and the result is true.
        /// </summary>
        private bool Initialize(List<string> paramList)
        {
            bool retValue = false;
            ListOfParams = paramList;
            if (paramList == null)
                return retValue;

            foreach (string param in paramList)
            {

                // The configuration is looked up again for every name; when it is null, that name
                // is skipped without a link.
                ramConfiguration = _devicePm.GetModel("DeviceParameters").GetConfiguration("RAM");

                if (ramConfiguration != null)
                {
                    Parameter = ramConfiguration.GetParameter(param);
                    if (Parameter != null)
                    {
                        // A parameter without a Value attribute gets no link and no entry.
                        if ((valueAttribute = Parameter.GetAttribute("Value")) == null)
                            continue; 
                        Linker.RegisterLink(param, valueAttribute.PMId + "|" + valueAttribute.Path);
                        if ((EnumValAttribute = valueAttribute as IEnumerableAttribute) != null)
                        {
                            string paramEnumCode = string.Empty;
                            // Converts the attribute's displayed text back to its enumeration
                            // code, which is what the HMI receives.
                            paramEnumCode = EnumValAttribute.GetCodeValueFromDisplayedValue(valueAttribute.AsDisplayedValue());
                            retValue = true;

                            // Without this guard, Dictionary.Add would throw on a name repeated
                            // across Initialize calls.
                            if (!_parameters.ContainsKey(param))
                            {
                                var pumpProtectionInfo = new PumpProtectionInfo
                                {
                                    ParameterCode = param,
                                    Value = paramEnumCode
                                };
                                _parameters.Add(param, pumpProtectionInfo);
                            }
                        }
                    }
                }
            }

            return retValue;
        }
        /// <summary>
        /// objectId is the link key registered in Initialize, which is the parameter name. newValue
        /// is only null-checked, because UpdateOnValueChange re-reads the current value from the
        /// model.
        /// </summary>
        public override void NotificationLinkedDataHasChanged(object objectId, object newValue)
        {
            if ((newValue == null) || (objectId == null))
                return;

            string param = objectId.ToString();
            UpdateOnValueChange(param, newValue);
        }
        /// <summary>
        /// Repeats the lookup chain from Initialize for one parameter and sends its current code as
        /// a "SetControlValue" event, only when the Value attribute is enumerable. _parameters is
        /// not updated here.
        /// </summary>
        private void UpdateOnValueChange(string paramname, object newValue)
        {
            ramConfiguration = _devicePm.GetModel("DeviceParameters").GetConfiguration("RAM");
            if (ramConfiguration != null)
            {
                Parameter = ramConfiguration.GetParameter(paramname);
                if (Parameter != null)
                {
                    if ((valueAttribute = Parameter.GetAttribute("Value")) == null)
                        return;

                    if ((EnumValAttribute = valueAttribute as IEnumerableAttribute) != null)
                    {
                        string param = string.Empty;
                        param = EnumValAttribute.GetCodeValueFromDisplayedValue(valueAttribute.AsDisplayedValue());
                        var pumpProtectionInfo = new PumpProtectionInfo
                        {
                            ParameterCode = paramname,
                            Value = param
                        };
                        SendInfoToHmi("SetControlValue", pumpProtectionInfo);
                    }

                }
            }
        }
        /// <summary>
        /// Wraps the value in an EventInfo addressed to this panel and raises it as a
        /// single-element event batch.
        /// </summary>
        protected void SendInfoToHmi(string infoId, object newValue)
        {
            EventInfo ev = new EventInfo(panelId);
            ev.InfoId = infoId;
            ev.Value = newValue;
            NotifyHMIEventOccured(new UiEventMessage[] { ev });
        }

        #region Perform Action
        /// <summary>
        /// The outer response's Success stays false for every action. For "Initialize", Result is
        /// the whole _parameters dictionary; for "ExecuteGlobalAction", Result is a nested response
        /// that carries the real Success. Unknown actions return no Result.
        /// </summary>
        private UiResponseMessage PerformAction(string actionId, object arguments)
        {
            PerformActionRspExt rspMsg = new PerformActionRspExt(panelId);
            List<string> list;
            rspMsg.Success = false;
            
            switch (actionId)
            {
                // call per listed parameter
                case "Initialize":
                    list = arguments as List<string>;
                    if (list != null)
                    {
                        // The return value of Initialize is ignored; the result below includes
                        // entries from earlier calls, even when arguments was not a list.
                        Initialize(list);
                    }
                    rspMsg.Result = _parameters;
                    break;
                case "ExecuteGlobalAction":
                    rspMsg.Result = ExecuteAction(actionId, arguments);
                    break;
                default:
                    break;
            }
            return rspMsg;
        }
        /// <summary>
        /// Success starts as true, so a global action other than Cancel or Apply reports success.
        /// arguments must hold a boxed GlobalActions value; null or an unrelated type makes the
        /// unboxing cast throw.
        /// </summary>
        private PerformActionRspExt ExecuteAction(string actionId, object arguments)
        {
            PerformActionRspExt rspMsg = new PerformActionRspExt(panelId);
            rspMsg.Success = true;

            if (actionId == "ExecuteGlobalAction")
            {
                GlobalActions action = (GlobalActions)arguments;
                switch (action)
                {
                    case GlobalActions.Cancel:
                        // The cancel service is expected to return [flag, details]. The flag is
                        // parsed from its string form, so a boolean true or the text "true" counts
                        // as success; anything unparsable counts as failure and returns the
                        // details. A null result or a result of another length leaves Success
                        // true.
                        object[] result = ExecuteCancelAction();
                        if (result != null && result.Length == 2)
                        {
                            bool success;
                            bool.TryParse(result[0].ToString(), out success);
                            if (success)
                            {
                                rspMsg.Success = true;
                            }
                            else
                            {
                                rspMsg.Success = false;
                                rspMsg.Result = result[1];
                            }
                        }
                        break;
                    case GlobalActions.Apply:
                        rspMsg.Success = ExecuteApplyAction();
                        break;
                }

            }
            return rspMsg;
        }
        private void ExecuteOkAction()
        {
            if (_systemDevice != null)
            {
                if (_systemDevice.SynchronousServiceExists("OKActionService"))
                {
                    _systemDevice.ExecuteSynchronousDeviceService("OKActionService", null);
                }
            }
        }
        private object[] ExecuteCancelAction()
        {
            object[] result = null;
            if (_systemDevice != null)
            {
                if (_systemDevice.SynchronousServiceExists("CancelActionService"))
                {
                    // Returns null when there is no system device or it does not offer the cancel
                    // service.
                    result = _systemDevice.ExecuteSynchronousDeviceService("CancelActionService", null);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns true only when the apply service exists, initializes, and returns true as its
        /// first element, and IsEditing was true and ChangeFrom set it to false. Example: the
        /// service returns [true] but IsEditing is already false, so the result is false. A first
        /// element that is not a bool makes the cast throw.
        /// </summary>
        private bool ExecuteApplyAction()
        {
            bool success = false;
            if (_systemDevice != null)
            {
                if (_systemDevice.SynchronousServiceExists("ApplyActionService")
                    && _systemDevice.InitSynchronousDeviceService("ApplyActionService", null))
                {
                    object[] result = _systemDevice.ExecuteSynchronousDeviceService("ApplyActionService", null);
                    if (result != null && result.Length != 0)
                    {
                        success = (bool)result[0];
                        if (success)
                        {
                            if (_systemDevice.extraDataParametersManager != null)
                            {
                                IAttribute isEditing = _systemDevice.extraDataParametersManager.GetAttribute(IsEditingAttribuePath);
                                if (isEditing != null && isEditing.AsBoolean())
                                {
                                    success = isEditing.ChangeFrom(this, false);
                                }
                                else
                                {
                                    success = false;
                                }
                            }
                            else
                            {
                                success = false;
                            }
                        }
                    }
                }
            }
            return success;
        }
        /// <summary>
        /// Forwards IsEditing's boolean as "SetApplyActionState", so Apply is enabled while
        /// editing; a null attribute sends nothing.
        /// </summary>
        private void IsEditingAttrValueChanged(object sender, IAttribute attribute)
        {
            if (attribute != null)
            {
                EventInfo ev = new EventInfo(panelId);
                ev.InfoId = "SetApplyActionState";
                ev.Value = attribute.AsBoolean();
                NotifyHMIEventOccured(new UiEventMessage[] { ev });
            }
        }
        /// <summary>
        /// Unlike the editing handler, this sends an event even for a null attribute, in which case
        /// it hides the buttons. Buttons show only when the value is exactly "YES" and the kernel
        /// is in direct mode.
        /// </summary>
        private void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            bool enable = false;
            if (attribute != null)
            {
                enable = attribute.AsString() == SynchronizedAttributeEnumYes;
                enable = enable && _isDirectMode;
            }
            EventInfo ev = new EventInfo(panelId);
            ev.InfoId = "SetActionButtonsVisibility";
            ev.Value = enable;
            NotifyHMIEventOccured(new UiEventMessage[] { ev });
        }

        #endregion

        /// <summary>
        /// Gets the initial state of actions in widget.
        /// </summary>
        /// <returns></returns>
        private Dictionary<GlobalActions, bool> GetInitialStateOfActions()
        {
            // Apply is present only when the editing attribute was found, so callers must handle a
            // missing key. Example: with IsEditing true, the result is {Apply: true, Cancel:
            // true}.
            Dictionary<GlobalActions, bool> result = new Dictionary<GlobalActions, bool>();
            if (_isEditingAttr != null)
            {
                result.Add(GlobalActions.Apply, _isEditingAttr.AsBoolean());
            }
            result.Add(GlobalActions.Cancel, true); // cancel is always enabled
            return result;
        }
        #endregion
    }
}
