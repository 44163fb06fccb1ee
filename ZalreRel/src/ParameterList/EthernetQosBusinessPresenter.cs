/*
 * Exposes the QOS parameters of a drive's "QOS" configuration to a sketch-view panel and writes
 * panel edits back into it. InitializePresenter finds the device parameter brick and stores that
 * configuration in QosConfiguration, together with _isDirectMode. Every later read and write
 * depends on both values. A "GetQOSInfo" request builds one entry per parameter from the model
 * and, while reading, attaches change handlers to each Value attribute and its ModifiedFS
 * property. SetInfo requests write a displayed string into the matching parameter; model changes
 * then come back to the panel as HMI events, after UpdateParameterValueProperty has recomputed the
 * ModifiedFS flag.
 */
using System.Collections.Generic;
using CommonDtmShared.Ethernet;
using KernelInterfaces.Techno;
using static NeraSketchViewCommon.QOSInfo;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;
using GUIDeviceLibrary.SketchView;

namespace ZalreRel.ParameterList
{
    public class EthernetQosBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        /// <summary>
        /// Suffixes appended to kernel.DomainId to look up the parameter bricks during
        /// initialization.
        /// </summary>
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        private const string SystemModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";
        private const string ValueAttribute = "Value";
        private const string DeviceParametersModel = "DeviceParameters";
        /// <summary>
        /// Attribute path inside the environment brick; the attribute read from it is kept in
        /// _synchronizedAttribute.
        /// </summary>
        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string SynchronizedAttributeEnumYes = "YES";
        private const string ModifiedFsAttr = "ModifiedFS";
        /// <summary>
        /// Null until LoadConfiguration succeeds; every get and set of a QOS parameter reads it.
        /// </summary>
        protected IConfiguration QosConfiguration;
        /// <summary>
        /// Fixed at initialization. It selects the write overload used for Value attributes, and
        /// whether the modified flag comes from ModifiedFS or from the Value attribute's own
        /// Modified state.
        /// </summary>
        private bool _isDirectMode;
        private ParametersManager.Architecture.ParametersManagerBrick _devicePm;

        private IAttribute _synchronizedAttribute;
        private IAttribute _optionBoard1NameAttr;
        private IAttribute _optionBoard2NameAttr;
        /// <summary>
        /// Every parameter read in GetQOSInfo overwrites these two fields, so after a read they
        /// refer only to the last parameter found, not to all of them.
        /// </summary>
        private IAttribute _valueAttrib;
        private IAttribute _modifiedFsAttrib;

        /// <summary>
        /// Finds the drive's parameter model and its QOS configuration (LoadConfiguration) and the synchronized
        /// state; false when the QOS configuration is missing.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // Returns null when no brick has that id; LoadConfiguration then reports failure.
            _devicePm = kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + DeviceModuleElementId);
            _isDirectMode = kernel.DtmMode == KernelInterfaces.Architecture.DtmMode.Direct;
            var environment = kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            // The null-conditional leaves _synchronizedAttribute null when the environment brick
            // is absent, and initialization does not fail because of it.
            _synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
            // The non-short-circuit & makes the base initialization run even when the QOS
            // configuration is missing; the result is true only when both succeed.
            return LoadConfiguration() & base.InitializePresenter(id);
        }

        /// <summary>
        /// True only when the device brick exists and its DeviceParameters model has a "QOS"
        /// configuration. QosConfiguration is overwritten even when the lookup yields null.
        /// </summary>
        private bool LoadConfiguration()
        {
            if (_devicePm != null)
            {
                QosConfiguration = _devicePm.GetModel(DeviceParametersModel).GetConfiguration("QOS");
                if (QosConfiguration != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only "GetQOSInfo" fills Value. Any other non-empty id gets a response that echoes the id
        /// with Value unset, and a null or empty id gets null.
        /// </summary>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }
            GetInfoRsp response = new GetInfoRsp(panelId) { InfoId = infoId };
            switch (infoId)
            {
                case "GetQOSInfo":
                    response.Value = GetQOSInfo();
                    break;
            }
            return response;
        }
        /// <summary>
        /// GetInfoRqst and SetInfoRqst take separate paths; a null request or any other request
        /// type produces a null response.
        /// </summary>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage response = null;
            if (request != null)
            {
                if (request is GetInfoRqst)
                {
                    switch (((GetInfoRqst)request).InfoId)
                    {
                        // The base class answers "IsPS3FDT", because the override in this class
                        // only handles "GetQOSInfo".
                        case "IsPS3FDT":
                            response = base.GetInfoIdValue(((GetInfoRqst)request).InfoId);
                            break;
                        default:
                            response = GetInfoIdValue(((GetInfoRqst)request).InfoId);
                            break;
                    }
                }
            }
            if (request != null)
            {
                var setInfo = request as SetInfoRqst;
                if (setInfo != null)
                {
                    response = GetSetInfoIdValue(setInfo);
                }
            }
            return response;
        }

        /// <summary>
        /// Returns false when there is no configuration, no such parameter, or no Value attribute.
        /// Enumerable values are set from their displayed label; other values go through ChangeFrom
        /// with the raw string. In direct mode both calls get an extra false argument; otherwise
        /// the default of the shorter overload applies.
        /// </summary>
        protected bool UpdateEnumeratorParamValueToModel(string enumerableParameterId, string paramValueToUpdate)
        {
            bool response = false;
            if (QosConfiguration != null)
            {
                IParameter param = QosConfiguration.GetParameter(enumerableParameterId);
                if (param != null)
                {
                    // A missing Value attribute also fails this type test and falls to the else
                    // branch, where the null check stops it.
                    if (param.GetAttribute(ValueAttribute) is IEnumerableAttribute)
                    {
                        if (_isDirectMode)
                        {
                            response = param.GetAttribute(ValueAttribute).ChangeFromDisplayedString(this, paramValueToUpdate, false);
                        }
                        else
                        {
                            response = param.GetAttribute(ValueAttribute).ChangeFromDisplayedString(this, paramValueToUpdate);
                        }
                    }
                    else
                    {
                        var valueAttribute = param.GetAttribute(ValueAttribute);
                        if (valueAttribute != null)
                        {
                            if (_isDirectMode)
                            {
                                response = valueAttribute.ChangeFrom(this, paramValueToUpdate, false);
                            }
                            else
                            {
                                response = valueAttribute.ChangeFrom(this, paramValueToUpdate);
                            }
                        }
                    }
                }
            }
            return response;
        }

        /// <summary>
        /// Only a non-empty string reaches the model. A null, empty or non-string value, such as a
        /// boxed int 3, returns false without any write.
        /// </summary>
        private bool UpdateEnumParamValues(object value, string parameterId)
        {
            var strValue = value as string;
            var success = false;
            if (!string.IsNullOrEmpty(strValue))
            {
                success = UpdateEnumeratorParamValueToModel(parameterId, strValue);
            }
            return success;
        }

        /// <summary>
        /// Each of the six ids writes the parameter of the same name; any other non-empty id
        /// returns a response whose Success is left unset.
        /// </summary>
        private UiResponseMessage GetSetInfoIdValue(SetInfoRqst setInfoRqst)
        {
            if (string.IsNullOrEmpty(setInfoRqst.InfoId))
            {
                return null;
            }
            var response = new SetInfoRsp(panelId)
            {
                InfoId = setInfoRqst.InfoId
            };
            switch (setInfoRqst.InfoId)
            {
                case "EnableQOS":
                    response.Success = UpdateEnumParamValues(setInfoRqst.Value, "EnableQOS");
                    break;
                case "SchedulePriority":
                    response.Success = UpdateEnumParamValues(setInfoRqst.Value, "SchedulePriority");
                    break;
                case "UrgentPriority":
                    response.Success = UpdateEnumParamValues(setInfoRqst.Value, "UrgentPriority");
                    break;
                case "HighPriority":
                    response.Success = UpdateEnumParamValues(setInfoRqst.Value, "HighPriority");
                    break;
                case "LowPriority":
                    response.Success = UpdateEnumParamValues(setInfoRqst.Value, "LowPriority");
                    break;
                case "ExplicitMessage":
                    response.Success = UpdateEnumParamValues(setInfoRqst.Value, "ExplicitMessage");
                    break;

            }
            return response;
        }

        /// <summary>
        /// Latest displayed value per enum control id. Only EnumValueChanged fills it, and each
        /// value-change event sends the whole dictionary, numeric events included.
        /// </summary>
        private readonly Dictionary <string, object> _controls = new Dictionary<string, object>();
        /// <summary>
        /// Handler attached to enum Value attributes in GetControlValueFromModel. The switch keys
        /// on the parent parameter's id, so a parameter outside the six, such as EnableIEEE, is not
        /// recorded. It still gets its ModifiedFS flag updated and an event sent.
        /// </summary>
        private void EnumValueChanged(object sender, IAttribute attribute)
        {
            var paramId = attribute.Id;
            var changedValue = attribute.AsDisplayedValue();
            switch (attribute.Parent.Id)
            {
                case "EnableQOS":
                    _controls["EnableQOS"] = changedValue;
                    break;
                case "SchedulePriority":
                    _controls["SchedulePriority"] = changedValue;
                    break;
                case "UrgentPriority":
                    _controls["UrgentPriority"] = changedValue;
                    break;
                case "HighPriority":
                    _controls["HighPriority"] = changedValue;
                    break;
                case "LowPriority":
                    _controls["LowPriority"] = changedValue;
                    break;
                case "ExplicitMessage":
                    _controls["ExplicitMessage"] = changedValue;
                    break;
            }

            UpdateParameterValueProperty(attribute.Parent as IParameter, changedValue);
            // The event id is the changed attribute's own id, and the payload is the shared
            // _controls dictionary itself.
            var notification = new HMIEventMessage(panelId, paramId, _controls);
            NotifyHMIEventOccured(notification);

        }

        /// <summary>
        /// Maps a parameter id to the UI control of the same name. For any other id uiControl stays
        /// unset, while the flag and mode are still filled in.
        /// </summary>
        private ModifiedValueControlInfo GetModifiedEventNotificationInfo(string paramId, bool modifiedFsAttribValue)
        {
            ModifiedValueControlInfo modifiedValueNotify = new ModifiedValueControlInfo();
            switch (paramId)
            {
                case "EnableQOS":
                    modifiedValueNotify.uiControl = "EnableQOS";
                    break;
                case "SchedulePriority":
                    modifiedValueNotify.uiControl = "SchedulePriority";
                    break;
                case "UrgentPriority":
                    modifiedValueNotify.uiControl = "UrgentPriority";
                    break;
                case "HighPriority":
                    modifiedValueNotify.uiControl = "HighPriority";
                    break;
                case "LowPriority":
                    modifiedValueNotify.uiControl = "LowPriority";
                    break;
                case "ExplicitMessage":
                    modifiedValueNotify.uiControl = "ExplicitMessage";
                    break;
            }
            modifiedValueNotify.modifiedValue = modifiedFsAttribValue;
            modifiedValueNotify.isDirectMode = _isDirectMode;
            return modifiedValueNotify;
        }

        /// <summary>
        /// Recomputes the ModifiedFS flag of a parameter's Value attribute. Outside direct mode it
        /// copies the Value attribute's Modified state. In direct mode it compares against the
        /// FactoryValue attribute: factory "Disabled" with changed value "Enabled" gives true, and
        /// "Disabled" gives false. With no FactoryValue attribute, or a null or empty changed
        /// value, direct mode writes false. A null parameter or a missing ModifiedFS property
        /// leaves everything unchanged.
        /// </summary>
        public void UpdateParameterValueProperty(IParameter parameter, string changedValue)
        {
            IAttribute modifiedfsAttribute = null;
            IExtendedAttribute attributeFS = null;
            var hasFactoryValue = false;
            IAttribute factoryValueAttribute = null;
            if (parameter != null)
            {
                attributeFS = parameter.GetAttribute(ValueAttribute);
                if (attributeFS != null)
                {
                    modifiedfsAttribute = attributeFS.GetProperty(ModifiedFsAttr);
                }

                factoryValueAttribute = (IAttribute)parameter.GetAttribute("FactoryValue");
                if (factoryValueAttribute != null && _isDirectMode)
                {
                    hasFactoryValue = IsDifferentFromFactoryValue(factoryValueAttribute, changedValue);
                }
            }

            if (modifiedfsAttribute != null)
            {
                if (!_isDirectMode)
                {
                    modifiedfsAttribute.ChangeFrom(this, attributeFS.Modified, true);
                }
                else
                {
                    modifiedfsAttribute.ChangeFrom(this, hasFactoryValue, true);
                }
            }
        }

        /// <summary>
        /// Compares displayed strings with the ordinal, case-sensitive string operator, so
        /// "enabled" and "Enabled" count as different. A null attribute, or a null or empty value,
        /// yields false.
        /// </summary>
        private bool IsDifferentFromFactoryValue(IAttribute attribute, string value)
        {
            bool response = false;
            if (attribute != null && !string.IsNullOrEmpty(value))
            {
                response = attribute.AsDisplayedValue() != value;
            }
            return response;
        }

        /// <summary>
        /// Follows the same path as EnumValueChanged but records nothing in _controls; the event
        /// still carries the enum values collected so far.
        /// </summary>
        private void NumericValueChanged(object sender, IAttribute attribute)
        {
            var paramId = attribute.Id;
            var changedValue = attribute.AsDisplayedValue();

            UpdateParameterValueProperty(attribute.Parent as IParameter, changedValue);

            var notification = new HMIEventMessage(panelId, paramId, _controls);
            NotifyHMIEventOccured(notification);
        }

        /// <summary>
        /// Reader for non-enumerable parameters. Returns null when the parameter, its Value
        /// attribute or its ModifiedFS property is missing. Otherwise it returns the current
        /// displayed value and the modified flag, with no choice list or control id.
        /// </summary>
        private QOSInfoObject GetNumericControlValueFromModel(string parameterId)
        {
            QOSInfoObject qosObject = null;

            var param = QosConfiguration.GetParameter(parameterId);
            if (param != null)
            {
                _valueAttrib = param.GetAttribute(ValueAttribute);
                if (_valueAttrib != null)
                {
                    _valueAttrib.ValueChanged += NumericValueChanged;
                    var value = _valueAttrib.AsDisplayedValue();

                    // ModifiedFS is a property of the same Value attribute, fetched again through
                    // the parameter.
                    _modifiedFsAttrib = param.GetAttribute(ValueAttribute).GetProperty(ModifiedFsAttr);
                    if (_modifiedFsAttrib != null)
                    {
                        _modifiedFsAttrib.ValueChanged += ModifiedOnValueChanged;
                        var modifiedValue = false;
                        // Direct mode reads the stored ModifiedFS flag; otherwise the Value
                        // attribute's own Modified state is used, the same rule applied in
                        // UpdateParameterValueProperty.
                        if (_isDirectMode)
                        {
                            modifiedValue = _modifiedFsAttrib.AsBoolean();
                        }
                        else
                        {
                            modifiedValue = _valueAttrib.Modified;
                        }

                        qosObject = new QOSInfoObject
                        {
                            isDirectMode = _isDirectMode,
                            modifiedValue = modifiedValue,
                            currentValue = value
                        };
                    }
                }
            }

            return qosObject;
        }

        /// <summary>
        /// The attribute here is the ModifiedFS property, so Parent is the Value attribute and
        /// Parent.Parent is the parameter whose id picks the UI control. All such changes share the
        /// event id "ModifiedFSValueChange".
        /// </summary>
        private void ModifiedOnValueChanged(object sender, IAttribute attribute)
        {
            var paramId = attribute.Parent.Parent.Id;
            var path = attribute.Parent;
            var modifiedFsAttribValue = attribute.AsBoolean();
            var info = GetModifiedEventNotificationInfo(paramId, modifiedFsAttribValue);
            var notification = new HMIEventMessage(panelId, "ModifiedFSValueChange", info);
            NotifyHMIEventOccured(notification);
        }

        /// <summary>
        /// Reader for enumerable parameters. Returns null when the parameter is missing or its
        /// Value attribute is not enumerable. Otherwise it returns the displayed value, the
        /// modified flag, the control id and the possible displayed values.
        /// </summary>
        private QOSInfoObject GetControlValueFromModel(string parameterId)
        {
            QOSInfoObject qosObject = null;

            var param = QosConfiguration.GetParameter(parameterId);

            if (param != null)
            {
                var enumerableAttribute = param.GetAttribute(ValueAttribute) as IEnumerableAttribute;
                _valueAttrib = enumerableAttribute as IAttribute;
                if (enumerableAttribute != null && _valueAttrib != null)
                {
                    _valueAttrib.ValueChanged += EnumValueChanged;
                    // The as cast gives null, and so no choice list, when the possible values do
                    // not come back as a List<string>.
                    var valuesList = enumerableAttribute.GetPossibleDisplayedValues() as List<string>;
                    var value = _valueAttrib.AsDisplayedValue();

                    _modifiedFsAttrib = param.GetAttribute(ValueAttribute).GetProperty(ModifiedFsAttr);
                    _modifiedFsAttrib.ValueChanged += ModifiedOnValueChanged;
                    var modifiedValue = false;
                    if (_isDirectMode)
                    {
                        modifiedValue = _modifiedFsAttrib.AsBoolean();
                    }
                    else
                    {
                        modifiedValue = _valueAttrib.Modified;
                    }

                    qosObject = new QOSInfoObject
                    {
                        isDirectMode = _isDirectMode,
                        modifiedValue = modifiedValue,
                        uiControl = parameterId,
                        uiValue = valuesList,
                        currentValue = value
                    };
                }
            }
            return qosObject;
        }

        /// <summary>
        /// Builds seven entries in fixed order. EnableQOS and EnableIEEE go through the enum reader
        /// with choice lists, and the other five go through the numeric reader. An entry's Value is
        /// null when its parameter is not in the configuration. GetSetInfoIdValue has no case for
        /// EnableIEEE, so it is read here but cannot be set through SetInfo.
        /// </summary>
        private List<GetInfoRsp> GetQOSInfo()
        {
            return new List<GetInfoRsp>
            {
                new GetInfoRsp(panelId)
                {
                    InfoId = "EnableQOS",
                    Value = GetControlValueFromModel("EnableQOS")
                },
                    
                new GetInfoRsp(panelId)
                {
                    InfoId = "SchedulePriority",                   
                    Value = GetNumericControlValueFromModel("SchedulePriority")
                },
                    
                new GetInfoRsp(panelId)
                {
                    InfoId = "UrgentPriority",
                    Value = GetNumericControlValueFromModel("UrgentPriority")
                },
                new GetInfoRsp(panelId)
                {
                    InfoId = "HighPriority",
                    Value = GetNumericControlValueFromModel("HighPriority")
                },
                new GetInfoRsp(panelId)
                {
                    InfoId = "LowPriority",
                    Value = GetNumericControlValueFromModel("LowPriority")
                },
                new GetInfoRsp(panelId)
                {
                    InfoId = "ExplicitMessage",
                    Value = GetNumericControlValueFromModel("ExplicitMessage")
                },
                    
                new GetInfoRsp(panelId)
                {
                    InfoId = "EnableIEEE",
                    Value = GetControlValueFromModel("EnableIEEE")
                }

            };
        }
    }
}
