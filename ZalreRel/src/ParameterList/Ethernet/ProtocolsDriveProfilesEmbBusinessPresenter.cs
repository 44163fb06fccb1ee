/*
 * Backs a sketch-view panel for the drive's Ethernet protocol settings. It answers UI get, set and
 * action requests against device-model parameters and pushes change events back to the HMI.
 * InitializePresenter must run first: it resolves the parameter manager bricks, caches the
 * profile, fallback mode and hold-up time attributes with their value-change handlers, and reads
 * the seven RAM parameters that the two preset actions write. Attribute changes reach the
 * handlers, which recompute the ModifiedFS and ModifiedCV properties and raise events.
 * ReleasePresenter detaches every handler added here, and unmatched requests fall through to the
 * base presenter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ArchitectureLayer.Services;
using KernelInterfaces.Architecture;
using KernelInterfaces.Techno;
using ParametersManager.Architecture;
using ParametersManager.Descriptors.DataTypes.Enums;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;
using CommonDtmShared.Ethernet;
using CommonDtmShared;
using GUIDeviceLibrary.SketchView;
using DD.SysDev.Architecture;

namespace ZalreRel.ParameterList.Ethernet
{
    partial class ProtocolsDriveProfilesEmbBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        /// <summary>
        /// Element ids here are appended to kernel.DomainId before lookup through the elements
        /// provider.
        /// </summary>
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        private const string ExtraDataPath = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        /// <summary>
        /// The '|'-separated paths are passed as-is to GetAttribute on a parameter manager port.
        /// </summary>
        private const string FallbackModeParameterValuePath = "MDL#DeviceParameters|CFG#RAM|PRM#ETHL|ATB#Value";
        private const string ModbusTCPIOProfilePath = "MDL#DeviceParameters|CFG#IOScanningConfiguration|PRM#ModbusTCPIOProfile|ATB#Value";
        private const string FdtToolIdentificationPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#FdtToolIdentification|ATB#Name";
        private const string ProcessParameterModifiedAttributePath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ProcessParameterModified";
        /// <summary>
        /// Names of the boolean properties that each value attribute may carry. The handlers below
        /// rewrite them on every value change.
        /// </summary>
        private const string MODIFIED_FS_ATTR = "ModifiedFS";
        private const string MODIFIED_CV_ATTR = "ModifiedCV";
        private const string HoldupTimePath = "MDL#DeviceParameters|CFG#RAM|PRM#TTOB|ATB#Value";
        /// <summary>
        /// Set only when the device-model element is a NeraParametersManagerBrick, so it stays null
        /// otherwise and ReadPreSettingParameters then reads nothing.
        /// </summary>
        private ParametersManagerBrick _devicePm;
        private ParametersManagerBrick envPm;
        private NeraParametersManager.NeraParametersManagerBrick _neraParametersManagerBrick;
        /// <summary>
        /// These three attributes drive the get and set requests and the change events. Each one
        /// stays null if its path is not found.
        /// </summary>
        private IExtendedAttribute ModbusTCPIOProfileAttribute;
        private IAttribute DriveProtocolAttribute;
        private IAttribute fdtToolIdentificationAttribute;
        private IAttribute ob1Name;
        private IAttribute ob2Name;
        private IAttribute processParameterModifiedAttribute;
        private IExtendedAttribute fallbackModeValueAttribute;
        private IExtendedAttribute holdupTimeValueAttribute;
        /// <summary>
        /// Filled by ReadPreSettingParameters and written by the preset actions. They stay null
        /// when the model or the RAM configuration is missing.
        /// </summary>
        private IAttribute attrCHCF;
        private IAttribute attrCD1;
        private IAttribute attrFR1; 
        private IAttribute attrCCS;
        private IAttribute attrRFC;
        private IAttribute attrCD2;
        private IAttribute attrFR2;
        private IDeviceBrick deviceBrick;
        /// <summary>
        /// These lists record the ModifiedFS and ModifiedCV properties that carry a subscription.
        /// RegisterModifyProperty uses them to avoid subscribing twice, and ReleasePresenter uses
        /// them to unsubscribe.
        /// </summary>
        private List<IAttribute> modifiedAttributes;
        private List<IAttribute> modifiedCvAttributes;

        public override bool InitializePresenter(string id)
        {
            // Starts true and turns false only when the device-model element is not a Nera brick.
            // The return value then reports the failure.
            bool isNeraDeviceModel = true;
            this.panelId = id;
            this.deviceBrick = this.kernel.ElementsProvider.GetElement<DeviceBrick>(this.kernel.DomainId + "#DEV#Drive#DeviceModule.DD.Device");
            ParametersManagerBrick element = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(this.kernel.DomainId + DeviceModuleElementId);
            this.envPm = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(this.kernel.DomainId + ExtraDataPath);
            // Without the extra-data brick, processParameterModifiedAttribute stays null.
            if (this.envPm != null)
                this.processParameterModifiedAttribute = this.envPm.parameterManagerPort.GetAttribute(ProcessParameterModifiedAttributePath);
            this._neraParametersManagerBrick = element as NeraParametersManager.NeraParametersManagerBrick;
            if (this._neraParametersManagerBrick != null)
            {
                this._devicePm = element;
            }
            else
            {
                isNeraDeviceModel = false;
            }
            // The lists must exist before ReadAndRegisterProfileAttribute runs, because
            // RegisterModifyProperty adds to them.
            this.modifiedAttributes = new List<IAttribute>();
            this.modifiedCvAttributes = new List<IAttribute>();
            this.ReadAndRegisterProfileAttribute();
            ReadPreSettingParameters();
            // The non-short-circuit & means base.InitializePresenter always runs. It runs even
            // when the element is not a Nera brick and the result is already false.
            return isNeraDeviceModel & base.InitializePresenter(this.panelId);
        }

        public override bool ReleasePresenter()
        {
            // Each -= builds a new delegate on the same target and method. C# delegate equality
            // lets it remove the handler added earlier. The null checks mirror the ones made when
            // subscribing.
            if (this.ModbusTCPIOProfileAttribute != null)
                this.ModbusTCPIOProfileAttribute.ValueChanged -= new ParametersManager.Valorizations.Attributes.IAttributeValueChangedHandler(this.ModbusTCPIOProfileAttribute_ValueChanged);
            if (this.fallbackModeValueAttribute != null)
                this.fallbackModeValueAttribute.ValueChanged -= new IAttributeValueChangedHandler(this.fallbackModeValueAttribute_ValueChanged);
            if (this.holdupTimeValueAttribute != null)
                this.holdupTimeValueAttribute.ValueChanged -= new IAttributeValueChangedHandler(this.holdupTimeValueAttribute_ValueChanged);
            // Only the properties recorded by RegisterModifyProperty are detached, so none is
            // unsubscribed twice.
            foreach (IAttribute iattribute in this.modifiedAttributes)
                iattribute.ValueChanged -= new IAttributeValueChangedHandler(this.ModifiedPropertyValueChanged);
            foreach (IAttribute attribute in this.modifiedCvAttributes)
                attribute.ValueChanged -= new IAttributeValueChangedHandler(this.ModifiedCvPropertyValueChanged);
            return base.ReleasePresenter();
        }

        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            switch (request)
            {
                case GetInfoRqst getInfoRqst:
                    // The tool identification attribute is re-read on every request. When it
                    // cannot be found, no reply is built here and the request is tested against
                    // the later ids, ending at the base presenter.
                    if ("IsUnity".Equals(getInfoRqst.InfoId))
                    {
                        if (this.envPm != null)
                            this.fdtToolIdentificationAttribute = this.envPm.parameterManagerPort.GetAttribute(FdtToolIdentificationPath);
                        if (this.fdtToolIdentificationAttribute != null)
                        {
                            // IndexOf is ordinal and case-sensitive here. Any occurrence of the
                            // text, at any position, gives true.
                            if (this.fdtToolIdentificationAttribute.AsString().IndexOf("Unity") > -1)
                                return new GetInfoRsp(this.panelId)
                                {
                                    Value = true
                                };
                            return new GetInfoRsp(this.panelId)
                            {
                                Value = false
                            };
                        }
                    }
                    // When the profile attribute was not found, this id is not handled here and
                    // the base presenter receives it.
                    if ("GetProfile".Equals(getInfoRqst.InfoId) && this.ModbusTCPIOProfileAttribute != null)
                    {
                        var protocolProfileInfo = new ProtocolProfileInfo();
                        protocolProfileInfo.Value = this.ModbusTCPIOProfileAttribute.AsString();
                        // Modified reports only the ModifiedFS property. When that property is
                        // absent, Modified keeps its default.
                        IAttribute property = this.ModbusTCPIOProfileAttribute.GetProperty(MODIFIED_FS_ATTR);
                        if (property != null)
                            protocolProfileInfo.Modified = property.AsBoolean();
                        return new GetInfoRsp(this.panelId)
                        {
                            Value = protocolProfileInfo
                        };
                    }
                    // Answered even without a fallback attribute; GetFallbackModeList then returns
                    // an empty list.
                    if ("GetFallbackLables".Equals(getInfoRqst.InfoId))
                    {
                        return new GetInfoRsp(this.panelId)
                        {
                            Value = this.GetFallbackModeList()
                        };
                    }
                    if ("GetFallbackMode".Equals(getInfoRqst.InfoId) && this.fallbackModeValueAttribute != null)
                    {
                        var protocolProfileInfo = new ProtocolProfileInfo();
                        // Like the other getters, a failed lookup of fallbackModeValueAttribute
                        // falls through to the base presenter. A non-enum
                        // data type yields an empty displayed value.
                        var enumType = this.fallbackModeValueAttribute.DataType as EnumType<short>;
                        var str = string.Empty;
                        if (enumType != null)
                            str = enumType.GetDisplayedValue(this.fallbackModeValueAttribute.AsString());
                        protocolProfileInfo.Value = str;
                        IAttribute property = this.fallbackModeValueAttribute.GetProperty(MODIFIED_FS_ATTR);
                        if (property != null)
                            protocolProfileInfo.Modified = property.AsBoolean();
                        return new GetInfoRsp(this.panelId)
                        {
                            Value = protocolProfileInfo
                        };
                    }
                    if ("GetHoldupTime".Equals(getInfoRqst.InfoId) && this.holdupTimeValueAttribute != null)
                    {
                        var protocolProfileInfo = new ProtocolProfileInfo();
                        // The displayed value is reformatted by the ParametersManagerServices
                        // service. The first element of the result is then stripped of its unit
                        // and parsed as a decimal.
                        var displayedString = holdupTimeValueAttribute.AsDisplayedValue();
                        var formatStringFromDisplayedValue = kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", new object[] { ParametersManager.Services.PMServicesType.GetFormatStringFromDisplayedValue, holdupTimeValueAttribute, displayedString });
                        if (formatStringFromDisplayedValue != null && formatStringFromDisplayedValue.Length != 0 && formatStringFromDisplayedValue[0] != null)
                        {
                            // Parsing uses the invariant culture with decimal.Parse number rules,
                            // so the text must use '.' as separator. For example, "2.5" gives
                            // 2.5m, while "2,5" is read with ',' as a group separator and gives
                            // 25m. When the service returns nothing, Value keeps its default.
                            var valueWithoutUnit = NeraSketchViewCommon.Utilities.GetValueWithoutUnit(formatStringFromDisplayedValue[0].ToString());
                            protocolProfileInfo.Value = Convert.ToDecimal(valueWithoutUnit, CultureInfo.InvariantCulture);
                        }
                        var property = this.holdupTimeValueAttribute.GetProperty(MODIFIED_FS_ATTR);
                        if (property != null)
                            protocolProfileInfo.Modified = property.AsBoolean();
                        return new GetInfoRsp(this.panelId)
                        {
                            Value = protocolProfileInfo
                        };
                    }
                    // Unlike the checks above, this calls Equals on InfoId itself, so the id must
                    // not be null.
                    if (getInfoRqst.InfoId.Equals("SEPStatus"))
                    {
                        return new GetInfoRsp(this.panelId)
                        {
                            Value = this.GetSinglEntryPointStatus()
                        };
                    }
                    break;
                case SetInfoRqst setInfoRqst:
                    if ("SelectedProfile".Equals(setInfoRqst.InfoId))
                    {
                        // The reply reports success whether or not the profile attribute exists.
                        // The text is applied with ChangeFromString, which fires
                        // ModbusTCPIOProfileAttribute_ValueChanged when the value changes.
                        if (this.ModbusTCPIOProfileAttribute != null)
                            this.ModbusTCPIOProfileAttribute.ChangeFromString(this, setInfoRqst.Value.ToString(), false);
                        return new SetInfoRsp(this.panelId)
                        {
                            Success = true
                        };
                    }
                    if ("SelectedFallbackMode".Equals(setInfoRqst.InfoId) && this.fallbackModeValueAttribute != null)
                    {
                        // The UI sends a displayed label. It is turned into the enum code, then
                        // into the enum value, whose text is written. For a non-enum data type,
                        // nothing is written, but success is still returned.
                        var enumType = this.fallbackModeValueAttribute.DataType as EnumType<short>;
                        var codeFromDisplayedValue = string.Empty;
                        if (enumType != null)
                        {
                            codeFromDisplayedValue = enumType.GetCodeFromDisplayedValue(setInfoRqst.Value.ToString());
                            this.fallbackModeValueAttribute.ChangeFrom(this, enumType.GetValueByCode(codeFromDisplayedValue).AsString(), false);
                        }
                        return new SetInfoRsp(this.panelId)
                        {
                            Success = true
                        };
                    }
                    if ("SelectedHoldupTime".Equals(setInfoRqst.InfoId) && this.holdupTimeValueAttribute != null)
                    {
                        // Convert.ToDecimal on a string value uses the current culture. The
                        // decimal is then written back with the invariant culture; for example,
                        // 2.5 becomes "2.5" before the service turns it into a displayed string.
                        var holdupTime = Convert.ToDecimal(setInfoRqst.Value);
                        var stringToConvert = string.Empty;
                        var displayedValueResult = this.kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", new object[] { ParametersManager.Services.PMServicesType.GetDisplayedValueFromStringToConvert, holdupTimeValueAttribute, holdupTime.ToString(CultureInfo.InvariantCulture) });
                        if (displayedValueResult != null && displayedValueResult.Length != 0 && displayedValueResult[0] != null)
                            stringToConvert = displayedValueResult[0].ToString();
                        // If the service returns nothing, stringToConvert stays empty and the
                        // empty string is passed to ChangeFromDisplayedString.
                        this.holdupTimeValueAttribute.ChangeFromDisplayedString(this, stringToConvert, false);
                        return new SetInfoRsp(this.panelId)
                        {
                            Success = true
                        };
                    }
                    break;
                case PerformActionRqst performActionRqst:
                    if ("PreSetParametersDfbProfile".Equals(performActionRqst.ActionId))
                    {
                        // Setting the resource culture first makes the dialog message come in the
                        // UI language, when one is available.
                        var uiCulture = kernel.ServicesManager.GetUICulture();
                        if (uiCulture != null)
                        {
                            ZalreRel.Properties.Resource.Culture = uiCulture;
                        }
                        var performActionRspExt = new PerformActionRspExt(panelId);
                        var msgConf = new DD.FM.MsgConf
                        {
                            buttonsList = DD.FM.MsgStyle.Ok1,
                            iconType = DD.FM.MsgIco.Warning,
                            title = "ATV6xx"
                        };
                        List<string> list = new List<string>
                        {
                            ZalreRel.Properties.Resource.Message_SelectDfbProfile
                        };
                        // The preset values are written only when the dialog returns MsgBt.V1.
                        // Otherwise Result is left unset and no parameter changes.
                        if (((DeviceBrick)this.SystemDevice).FunctionManager.DisplayMessageDialogBox(msgConf, list) == DD.FM.MsgBt.V1)
                        {
                            this.attrCHCF.ChangeFrom(this, "00001");
                            this.attrCHCF.ChangeFrom(this, "00002");
                            this.attrCD1.ChangeFrom(this, "00040");
                            this.attrFR1.ChangeFrom(this, "00171");
                            this.attrCCS.ChangeFrom(this, "00253");// the value :"00253" represents the value of "CCS"-1 according to the user manual
                            this.attrRFC.ChangeFrom(this, "00252"); // the value :"00252" represents the value of "RFC"-1 according to the user manual
                            this.attrCD2.ChangeFrom(this, "00001");
                            this.attrFR2.ChangeFrom(this, "00001");
                            // Offline, the changed attributes are also passed as one list to the
                            // WriteSynchronizedParameters service, with deviceBrick as service
                            // owner. Online, only the ChangeFrom calls above apply.
                            if (kernel.DtmMode == DtmMode.Offline)
                            {
                                var presetAttributes = new List<IAttribute>
                                {
                                    attrCHCF,
                                    attrCD1,
                                    attrFR1,
                                    attrCCS,
                                    attrRFC,
                                    attrCD2,
                                    attrFR2
                                };
                                kernel.ServicesManager.ExecuteInternalService("WriteSynchronizedParameters", (IServiceOwner)deviceBrick, new object[] { presetAttributes });
                            }
                            performActionRspExt.Result = true;
                        }
                        return performActionRspExt;
                    }
                    // The second preset follows the same dialog and write pattern, but it sets
                    // only CHCF, CD1 and FR1.
                    if ("PreSetParametersEAEdPACProfile".Equals(performActionRqst.ActionId))
                    {
                        var uiCulture = kernel.ServicesManager.GetUICulture();
                        if (uiCulture != null)
                        {
                            ZalreRel.Properties.Resource.Culture = uiCulture;
                        }
                        var performActionRspExt = new PerformActionRspExt(panelId);
                        var msgConf = new DD.FM.MsgConf
                        {
                            buttonsList = DD.FM.MsgStyle.Ok1,
                            iconType = DD.FM.MsgIco.Warning,
                            title = "ATV6xx"
                        };
                        List<string> list = new List<string>
                        {
                            ZalreRel.Properties.Resource.Message_SelectEAEdPACProfile
                        };
                        if (((DeviceBrick)this.SystemDevice).FunctionManager.DisplayMessageDialogBox(msgConf, list) == DD.FM.MsgBt.V1)
                        {
                            this.attrCHCF.ChangeFrom(this, "00001");
                            this.attrCD1.ChangeFrom(this, "00040");
                            this.attrFR1.ChangeFrom(this, "00171");
                            // Only the three attributes written by this preset are passed to
                            // WriteSynchronizedParameters.
                            if (kernel.DtmMode == DtmMode.Offline)
                            {
                                var presetAttributes = new List<IAttribute>
                                {
                                    attrCHCF,
                                    attrCD1,
                                    attrFR1
                                };
                                kernel.ServicesManager.ExecuteInternalService("WriteSynchronizedParameters", (IServiceOwner)deviceBrick, new object[] { presetAttributes });
                            }
                            performActionRspExt.Result = true;
                        }
                        return performActionRspExt;
                    }
                    break;
            }
            return base.TreatCurrentRequest(request);
        }

        /// <summary>
        /// The reply value has no fixed type: false when there is no kernel, and otherwise whatever
        /// DisplaySingleEntryPointInformation returns.
        /// </summary>
        private object GetSinglEntryPointStatus()
        {
            if (this.kernel != null)
            {
                SingleEntryPointInformation information = new SingleEntryPointInformation(this.kernel);
                return information.DisplaySingleEntryPointInformation();
            }
            return false;
        }

        /// <summary>
        /// Reads the Modbus TCP I/O profile, fallback mode and hold-up time attributes of the
        /// device model, subscribes their handlers and the modified-flag properties.
        /// </summary>
        private void ReadAndRegisterProfileAttribute()
        {
            // Without a Nera brick, all three attributes stay null. Each get, set and release
            // branch that depends on them is then skipped.
            if (this._neraParametersManagerBrick == null)
                return;
            var port = this._neraParametersManagerBrick.parameterManagerPort;
            this.ModbusTCPIOProfileAttribute = port.GetAttribute(ModbusTCPIOProfilePath) as IExtendedAttribute;
            this.fallbackModeValueAttribute = port.GetAttribute(FallbackModeParameterValuePath) as IExtendedAttribute;
            this.holdupTimeValueAttribute = port.GetAttribute(HoldupTimePath) as IExtendedAttribute;
            if (this.ModbusTCPIOProfileAttribute != null)
                this.ModbusTCPIOProfileAttribute.ValueChanged += new IAttributeValueChangedHandler(this.ModbusTCPIOProfileAttribute_ValueChanged);
            if (this.fallbackModeValueAttribute != null)
                this.fallbackModeValueAttribute.ValueChanged += new IAttributeValueChangedHandler(this.fallbackModeValueAttribute_ValueChanged);
            if (this.holdupTimeValueAttribute != null)
                this.holdupTimeValueAttribute.ValueChanged += new IAttributeValueChangedHandler(this.holdupTimeValueAttribute_ValueChanged);
            // Each found attribute has its ModifiedFS and ModifiedCV properties subscribed, so the
            // HMI also hears about flag changes made by the handlers below.
            foreach (IExtendedAttribute valueAttribute in new[] { this.ModbusTCPIOProfileAttribute, this.fallbackModeValueAttribute, this.holdupTimeValueAttribute })
                if (valueAttribute != null)
                    this.RegisterModifyProperty(valueAttribute);
        }

        private void ReadPreSettingParameters()
        {
            if (_devicePm != null)
            {
                // Reads from the "DeviceParameters" model and its "RAM" configuration. A missing
                // model or configuration leaves all seven preset attributes null.
                var deviceParameters = _devicePm.GetModel("DeviceParameters");
                if (deviceParameters != null)
                {
                    var ioScanningConfiguration = deviceParameters.GetConfiguration("RAM");
                    if (ioScanningConfiguration != null)
                    {
                        // Each parameter is read for its "Value" attribute. These are the targets
                        // of the preset actions in TreatCurrentRequest.
                        attrCHCF = ioScanningConfiguration.GetParameter("CHCF").GetAttribute("Value");
                        attrCD1 = ioScanningConfiguration.GetParameter("CD1").GetAttribute("Value");
                        attrFR1 = ioScanningConfiguration.GetParameter("FR1").GetAttribute("Value");
                        attrCCS = ioScanningConfiguration.GetParameter("CCS").GetAttribute("Value");
                        attrRFC = ioScanningConfiguration.GetParameter("RFC").GetAttribute("Value");
                        attrCD2 = ioScanningConfiguration.GetParameter("CD2").GetAttribute("Value");
                        attrFR2 = ioScanningConfiguration.GetParameter("FR2").GetAttribute("Value");
                    }
                }
            }
        }

        /// <summary>
        /// The event value lists three strings in a fixed order: the id two levels above the
        /// changed property, its new value as text, and the id one level above it.
        /// </summary>
        private void ModifiedPropertyValueChanged(object sender, IAttribute attribute)
        {
            var nextValue = new List<string>
            {
                attribute.Parent.Parent.Id,
                attribute.AsString(),
                attribute.Parent.Id
            };
            var eventInfo = new EventInfo(panelId)
            {
                InfoId = "ModifiedPropertyChanged",
                Value = nextValue
            };
            this.NotifyHMIEventOccured(new UiEventMessage[1] { eventInfo });
        }

        /// <summary>
        /// Builds the same three-string payload as ModifiedPropertyValueChanged. Only the event id
        /// differs, so the HMI can tell ModifiedCV changes from ModifiedFS ones.
        /// </summary>
        private void ModifiedCvPropertyValueChanged(object sender, IAttribute attribute)
        {
            var nextValue = new List<string>
            {
                attribute.Parent.Parent.Id,
                attribute.AsString(),
                attribute.Parent.Id
            };
            var eventInfo = new EventInfo(panelId)
            {
                InfoId = "ModifiedCvPropertyChanged",
                Value = nextValue
            };
            this.NotifyHMIEventOccured(new UiEventMessage[1] { eventInfo });
        }

        private void holdupTimeValueAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            var protocolProfileInfo = new ProtocolProfileInfo();
            // The value is rebuilt from the cached attribute, not from the handler argument, by
            // the same service, unit-stripping and invariant-culture steps as the GetHoldupTime
            // request.
            var displayedString = holdupTimeValueAttribute.AsDisplayedValue();
            var formatStringFromDisplayedValue = kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", new object[] { ParametersManager.Services.PMServicesType.GetFormatStringFromDisplayedValue, holdupTimeValueAttribute, displayedString });
            if (formatStringFromDisplayedValue != null && formatStringFromDisplayedValue.Length != 0 && formatStringFromDisplayedValue[0] != null)
            {
                var valueWithoutUnit = NeraSketchViewCommon.Utilities.GetValueWithoutUnit(formatStringFromDisplayedValue[0].ToString());
                protocolProfileInfo.Value = Convert.ToDecimal(valueWithoutUnit, CultureInfo.InvariantCulture);
            }
            var modifiedFsProperty = this.holdupTimeValueAttribute.GetProperty(MODIFIED_FS_ATTR);
            var modifiedCvProperty = this.holdupTimeValueAttribute.GetProperty(MODIFIED_CV_ATTR);
            var parent = this.holdupTimeValueAttribute.Parent as IParameter;
            // ModifiedFS becomes true only when a FactoryValue attribute exists and its displayed
            // text differs from the current one. ModifiedCV mirrors the attribute's own Modified
            // flag.
            bool differsFromFactory = false;
            if (parent != null)
            {
                var factoryValueAttribute = parent.GetAttribute("FactoryValue");
                if (factoryValueAttribute != null)
                    differsFromFactory = this.IsDifferentFromFactoryValue(factoryValueAttribute, this.holdupTimeValueAttribute.AsDisplayedValue());
            }
            // The properties are assumed present; a missing ModifiedFS or ModifiedCV property
            // throws here. differsFromFactory stays false when there is no parent parameter or no
            // factory value.
            modifiedFsProperty.ChangeFrom(this, differsFromFactory, true);
            modifiedCvProperty.ChangeFrom(this, this.holdupTimeValueAttribute.Modified, true);
            // Modified and ModifiedCv are read back from the properties just written. Those writes
            // may also raise ModifiedPropertyValueChanged and ModifiedCvPropertyValueChanged
            // before this event is sent.
            protocolProfileInfo.Modified = modifiedFsProperty.AsBoolean();
            protocolProfileInfo.ModifiedCv = modifiedCvProperty.AsBoolean();
            var eventInfo = new EventInfo(panelId)
            {
                InfoId = "HoldupTimeChange",
                Value = protocolProfileInfo
            };
            this.NotifyHMIEventOccured(new UiEventMessage[1] { eventInfo });
        }

        private void fallbackModeValueAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            // The displayed text comes from the handler's attribute argument, while parent, data
            // type and flags come from the cached fallback attribute.
            var parameter = this.fallbackModeValueAttribute.Parent as IParameter;
            var attributeValue = attribute as IExtendedAttribute;
            var enumType = this.fallbackModeValueAttribute.DataType as EnumType<short>;
            var str = string.Empty;
            if (enumType != null && attributeValue != null)
                str = enumType.GetDisplayedValue(attributeValue.AsString());
            var protocolProfileInfo = new ProtocolProfileInfo();
            protocolProfileInfo.Value = str;
            var modifiedFsProperty = this.fallbackModeValueAttribute.GetProperty(MODIFIED_FS_ATTR);
            var modifiedCvProperty = this.fallbackModeValueAttribute.GetProperty(MODIFIED_CV_ATTR);
            // Without a parent parameter, neither property is rewritten and both flags in the
            // event keep their defaults. This differs from the hold-up time handler, which writes
            // them regardless.
            if (parameter != null)
            {
                bool differsFromFactory = false;
                var factoryValueAttribute = parameter.GetAttribute("FactoryValue");
                if (factoryValueAttribute != null)
                    differsFromFactory = this.IsDifferentFromFactoryValue(factoryValueAttribute, this.fallbackModeValueAttribute.AsDisplayedValue());
                modifiedFsProperty.ChangeFrom(this, differsFromFactory, true);
                modifiedCvProperty.ChangeFrom(this, this.fallbackModeValueAttribute.Modified, true);
                // The flags are taken from the computed values rather than read back from the
                // properties.
                protocolProfileInfo.Modified = differsFromFactory;
                protocolProfileInfo.ModifiedCv = this.fallbackModeValueAttribute.Modified;
            }
            var eventInfo = new EventInfo(panelId)
            {
                InfoId = "FallbackModeChange",
                Value = protocolProfileInfo
            };
            this.NotifyHMIEventOccured(new UiEventMessage[1] { eventInfo });
        }

        /// <summary>
        /// Copies the attribute named by profileName into the "Value" attribute, for every
        /// parameter in the group. Parameters lacking either attribute, or whose text is null, are
        /// left unchanged; a null group does nothing.
        /// </summary>
        private void UpdateProfileParameters(string profileName, IGroup inputScanningParametersGroup)
        {
            if (inputScanningParametersGroup == null)
                return;
            foreach (IParameter parameter in inputScanningParametersGroup.GetParameters())
            {
                IExtendedAttribute profileAttribute = parameter.GetAttribute(profileName);
                if (profileAttribute != null && profileAttribute.AsString() != null)
                {
                    IExtendedAttribute valueAttribute = parameter.GetAttribute("Value");
                    if (valueAttribute != null && valueAttribute.AsString() != null)
                        valueAttribute.ChangeFrom(this, profileAttribute.AsString());
                }
            }
        }

        private void ModbusTCPIOProfileAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            // A null attribute or null text sends no event and leaves the flags untouched.
            if (attribute != null && attribute.AsString() != null)
            {
                var protocolProfileInfo = new ProtocolProfileInfo();
                protocolProfileInfo.Value = attribute.AsString();
                var modifiedFsProperty = this.ModbusTCPIOProfileAttribute.GetProperty(MODIFIED_FS_ATTR);
                var modifiedCvProperty = this.ModbusTCPIOProfileAttribute.GetProperty(MODIFIED_CV_ATTR);
                // ModifiedFS is recomputed against the parameter's FactoryValue, as in the other
                // handlers, and ModifiedCV copies the attribute's Modified flag.
                var parent = this.ModbusTCPIOProfileAttribute.Parent as IParameter;
                bool differsFromFactory = false;
                if (parent != null)
                {
                    IAttribute factoryValueAttribute = parent.GetAttribute("FactoryValue");
                    if (factoryValueAttribute != null)
                        differsFromFactory = this.IsDifferentFromFactoryValue(factoryValueAttribute, this.ModbusTCPIOProfileAttribute.AsDisplayedValue());
                }
                modifiedFsProperty.ChangeFrom(this, differsFromFactory, true);
                modifiedCvProperty.ChangeFrom(this, this.ModbusTCPIOProfileAttribute.Modified, true);
                protocolProfileInfo.Modified = modifiedFsProperty.AsBoolean();
                protocolProfileInfo.ModifiedCv = modifiedCvProperty.AsBoolean();
                var eventInfo = new EventInfo(panelId)
                {
                    InfoId = "ModbusProfileChange",
                    Value = protocolProfileInfo
                };
                this.NotifyHMIEventOccured(new UiEventMessage[1] { eventInfo });
            }
        }

        /// <summary>
        /// Returns an empty list when the fallback attribute or its enum data type is missing.
        /// Otherwise it returns the enum's displayed values, which the UI later sends back with
        /// SelectedFallbackMode.
        /// </summary>
        private IList<string> GetFallbackModeList()
        {
            IList<string> strList = new List<string>();
            if (this.fallbackModeValueAttribute != null)
            {
                var enumType = this.fallbackModeValueAttribute.DataType as EnumType<short>;
                if (enumType != null)
                    strList = enumType.GetDisplayedValues() as IList<string>;
            }
            return strList;
        }

        /// <summary>
        /// Compares displayed texts, not raw values. For example, a factory value shown as "5"
        /// against a current "5" gives false, and against "6" gives true. An empty or null current
        /// text always gives false.
        /// </summary>
        private bool IsDifferentFromFactoryValue(IAttribute attribute, string value)
        {
            var isDifferent = false;
            if (attribute != null && !string.IsNullOrEmpty(value))
                isDifferent = attribute.AsDisplayedValue() != value;
            return isDifferent;
        }

        /// <summary>
        /// Contains keeps each property subscribed at most once, even if the same attribute is
        /// registered again, so each change raises a single event.
        /// </summary>
        private void RegisterModifyProperty(IExtendedAttribute valueAttribute)
        {
            IAttribute modifiedFsProperty = valueAttribute.GetProperty(MODIFIED_FS_ATTR);
            if (modifiedFsProperty != null)
            {
                if (!this.modifiedAttributes.Contains(modifiedFsProperty))
                {
                    modifiedFsProperty.ValueChanged += new IAttributeValueChangedHandler(this.ModifiedPropertyValueChanged);
                    this.modifiedAttributes.Add(modifiedFsProperty);
                }
            }
            // ModifiedCV is handled independently. An attribute may have one property, both
            // properties or neither.
            IAttribute modifiedCvProperty = valueAttribute.GetProperty(MODIFIED_CV_ATTR);
            if (modifiedCvProperty != null)
            {
                if (!this.modifiedCvAttributes.Contains(modifiedCvProperty))
                {
                    modifiedCvProperty.ValueChanged += new IAttributeValueChangedHandler(this.ModifiedCvPropertyValueChanged);
                    this.modifiedCvAttributes.Add(modifiedCvProperty);
                }
            }
        }
    }
}
