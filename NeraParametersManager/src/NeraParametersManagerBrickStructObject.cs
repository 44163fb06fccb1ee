/*
 * Loads a device model into the parameter manager brick and handles later changes to its parameter
 * values. Pretreatments runs at load time. It reads attributes from the extra port, takes
 * persistence off the model's persistent groups, collects parameter ids and paths from named
 * groups, builds a GP for the RAM configuration and hooks ValueChanged handlers before the
 * parameter-set and command/reference updates run. ParameterValueHasChanged filters later value
 * changes and runs them one at a time under LockAccess. UpdateParameters and UpdateParameter write
 * GP mnemonics back into the configurations, GetParameterValue reads an attribute as a long, and
 * the two handler-manager properties build their managers on first read.
 */
using ArchitectureLayer;
using ArchitectureLayer.Services;
using CommonDtmComponent.CommonDtmParameterManager;
using CommonDtmInterfaces;
using CommonParameterTemplates;
using static CommonParameterTemplates.DtmParameter;
using KernelInterfaces;
using NeraInterpreter;
using NeraParametersManager.Properties;
using ParametersManager;
using ParametersManager.Descriptors.DataTypes.Enums;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using System;
using System.Collections.Generic;
using System.Linq;
using Valorizations = ParametersManager.Valorizations;

namespace NeraParametersManager
{
    public partial class NeraParametersManagerBrick : DtmParameterManagerBrick, IAsynchronousServiceLauncher
    {
        #region Protected methods

        /// <summary>
        /// Runs once when the device model is loaded. It links environment attributes, indexes
        /// parameter groups and wires change handlers. Any exception stops the remaining steps and
        /// is passed on to the caller (the model load). A failure here can leave some handlers
        /// wired and others not, and can leave the pretreatment flags set.
        /// </summary>
        protected virtual void Pretreatments(bool bConfLoading)
        {
            try
            {
                bParameterInitialisationInProgress = true; //Avoid collecting parameters values from RAM in MonitoringParametersGroup change events
                // This stays true until after ActivateParameterSet and
                // CmdAndRefRelatedParamsUpdate have run. While it is true, UpdateParameter also
                // refreshes factory values. The early return on a failed GP instantiation clears
                // it first.
                isInPretreatmentsMode = true;

                // The RAM configuration is fetched first because the group, mutable-parameter, GP
                // and RAM-attribute steps below depend on it. If deviceModel is null it stays
                // null, and the large block further down is then skipped.
                ramConfiguration = this.deviceModel?.GetConfiguration(_ramConfigurationId);
                // specialConfiguration is fetched by a fixed id and is not read again anywhere in
                // this method.
                specialConfiguration = this.deviceModel?.GetConfiguration("SettingMonitoringParametersConf");

                provider = deviceModel;

                // The device brick is resolved only when it is still null, so a repeated call
                // keeps the brick found the first time. Its id comes from formatting
                // NeraDeviceBrickId with kernel.DomainId.
                if (neraDeviceBrick == null)
                {
                    neraDeviceBrick = kernel.ElementsProvider.GetElement<DD.SysDev.Architecture.DeviceBrick>(string.Format(NeraDeviceBrickId, kernel.DomainId));
                }

                // All environment-model lookups in this block depend on the extra port. Without
                // the port, none of the device-state, protection or spare-part attributes are
                // linked.
                if (systExtraPMPort != null)
                {
                    IModel systExtraPMEnvironmentModel = systExtraPMPort.GetModel(ENVIRONEMENT_MODEL_ID);

                    if (systExtraPMEnvironmentModel != null)
                    {
                        IConfiguration deviceStatesConfiguration = systExtraPMEnvironmentModel.GetConfiguration(DEVICE_STATES_CONFIG);
                        if (deviceStatesConfiguration != null)
                        {
                            // These two parameters are used without a null check, so the device
                            // states configuration must contain both CURRENT_INJECTION and
                            // MOTOR_RUNNING. If either is missing, the call throws and the load
                            // fails through the outer catch.
                            IParameter param = deviceStatesConfiguration.GetParameter(CURRENT_INJECTION);
                            currentDCInjection = param.GetAttribute("value");
                            // statusAttribute_ValueChanged is shared by the DC injection and motor
                            // running attributes. Motor running also gets a second handler, and
                            // both handlers run in the order they were added.
                            currentDCInjection.ValueChanged += new IAttributeValueChangedHandler(statusAttribute_ValueChanged);

                            param = deviceStatesConfiguration.GetParameter(MOTOR_RUNNING);
                            motorRunningStatus = param.GetAttribute("value");
                            motorRunningStatus.ValueChanged += new IAttributeValueChangedHandler(statusAttribute_ValueChanged);
                            motorRunningStatus.ValueChanged += new IAttributeValueChangedHandler(motorRunningAtt_ValueChanged);
                        }
                        // ContinueInLockMode is optional and is only stored. No change handler is
                        // attached to it, so later code reads its current value on demand.
                        IConfiguration protectionConfiguration = systExtraPMEnvironmentModel.GetConfiguration("ProtectionStates");
                        if (protectionConfiguration != null)
                        {
                            IParameter param = protectionConfiguration.GetParameter("ContinueInLockMode");
                            if (param != null)
                            {
                                continueInLockMode = param.GetAttribute("value");
                            }
                        }

                        // The device states configuration is fetched a second time. Here the
                        // spare-part parameter is optional and gets a handler only when it exists.
                        IConfiguration deviceStateConfiguration = systExtraPMEnvironmentModel.GetConfiguration(DEVICE_STATES_CONFIG);
                        if (deviceStateConfiguration != null)
                        {
                            IParameter param = deviceStateConfiguration.GetParameter("IsServiceSparepartManagement");
                            if (param != null)
                            {
                                ServiceSparepartManagement = param.GetAttribute("value");
                                ServiceSparepartManagement.ValueChanged += new IAttributeValueChangedHandler(ServiceSparepartManagement_ValueChanged);
                            }
                        }
                    }
                }

                // The large block needs the port, the model and the RAM configuration together. If
                // any of them is null, every step up to the second port block below is skipped.
                if (systExtraPMPort != null && deviceModel != null && ramConfiguration != null)
                {
                    // The list is created fresh on each call. It records the ids of groups that
                    // were persistent before Persisted is turned off below.
                    persistedGroupNames = new List<string>();

                    //Hack de non persistance
                    var groups = deviceModel.GetGroups();
                    foreach (var group in groups)
                    {
                        // Every group returned by GetGroups is cast directly to IPersistent, so
                        // each group must implement it or the cast throws and the load fails.
                        if (((ParametersManager.Descriptors.IPersistent)group).IsPersistent)
                        {
                            // The Contains check stops duplicate ids in the list, but the handlers
                            // below are still attached to every persistent group object.
                            if (!persistedGroupNames.Contains(group.Id))
                            {
                                persistedGroupNames.Add(group.Id);
                            }

                            // Persisted is set to false only after the id has been recorded. From
                            // then on persistedGroupNames is the only record of which groups were
                            // persistent. The five handlers report added or removed parameters,
                            // added or removed subgroups, and clearing.
                            group.Persisted = false;
                            group.OnParameterAdded += DeviceModelGroupModified;
                            group.OnParameterRemoved += DeviceModelGroupModified;
                            group.OnSubGroupAdded += DeviceModelSubGroupAddedOrRemoved;
                            group.OnSubGroupRemoved += DeviceModelSubGroupAddedOrRemoved;
                            group.OnGroupCleared += DeviceModelGroupCleared;
                        }
                    }

                    // Only DeviceParameter instances are examined. Their MutableValue attribute
                    // text must equal GatingOff exactly for the parameter to be collected.
                    var parameterIterator = ramConfiguration != null ? ramConfiguration.GetParameters() : null;
                    foreach (var parameter in parameterIterator)
                    {
                        var deviceParameter = parameter as CommonParameterTemplates.DeviceParameter;
                        if (deviceParameter != null)
                        {
                            var attribute = parameter.GetAttribute("MutableValue");
                            if (attribute != null)
                            {
                                string value = attribute.AsString();
                                if (value != null && value == GatingOff)
                                {
                                    // The read-only property of the Value attribute and the
                                    // parameter id are added to two parallel lists in the same
                                    // step, so index i in each list refers to the same parameter.
                                    m_MutableParameterList.Add(deviceParameter.GetAttribute("Value").GetProperty(PropertyReadonly));
                                    m_MutableParameterIdList.Add(deviceParameter.Id);
                                }
                            }
                        }
                    }

                    //ENVRONMENT

                    editingMode = systExtraPMPort.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#EditingMode"); //Environnement
                    if (editingMode != null)
                    {
                        // editingMode_ValueChanged is attached only when the environment exposes
                        // EditingMode. Otherwise edits to that state go unobserved by this brick.
                        editingMode.ValueChanged += editingMode_ValueChanged;
                    }

                    compMode = systExtraPMPort.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#SupportsCompareEx");
                    // The attribute is compared by its ToString text. It is rewritten to "6", with
                    // this brick as the source, only when it holds a different value, so an
                    // attribute already at "6" is left as is.
                    if (compMode != null && compMode.ToString() != "6")
                    {
                        compMode.ChangeFrom(this, "6", true);
                    }

                    allowModification = systExtraPMPort.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#AllowModification"); //Environment
                    presetActive = systExtraPMPort.GetAttribute(PresetConfigPath);
                    // UpdateDeviceMenuState runs once with the current value, so the menu matches
                    // AllowModification before any change event arrives. After that,
                    // allowModification_ValueChanged keeps it in step.
                    if (allowModification != null)
                    {
                        allowModification.ValueChanged += allowModification_ValueChanged;
                        UpdateDeviceMenuState(allowModification.AsBoolean());
                    }

                    // The as cast gives null when the attribute is not a StringAttribute. In that
                    // case the label is neither set here nor cleared at the end.
                    currentOperationLabelAttribute = systExtraPMPort.GetAttribute(CurrentoperationLabel) as StringAttribute;
                    if (currentOperationLabelAttribute != null)
                    {
                        // This label stays until the end of pretreatment or the early return after
                        // a failed GP build, where it is reset to an empty string.
                        currentOperationLabelAttribute.ChangeFrom(this, Properties.Resources.INITIALIZING_PARAMETERS, true);
                    }

                    // rollingAttrib is null when the attribute is missing or is not a
                    // BooleanAttribute. No handler is attached to it.
                    rollingAttrib = systExtraPMPort.GetAttribute(RollingModeattr) as BooleanAttribute; //Environnement

                    // Of the environment attributes stored from here to the registration text,
                    // only the connection and synchronization attributes get change handlers. The
                    // rest are only read later.
                    connexionAttribute = systExtraPMPort.GetAttribute(AttributeConnexionPath);
                    currentUCAttribute = systExtraPMPort.GetAttribute(CurrentUcPath);

                    synchronizationAtt = systExtraPMPort.GetAttribute(SynchronizationStatusAttributPath);
                    if (synchronizationAtt != null)
                    {
                        synchronizationAtt.ValueChanged += synchronizationAtt_ValueChanged;
                    }

                    apmLockEnabledAtt = systExtraPMPort.GetAttribute(apmLockenabledAttribPath);
                    simulationModeActiveAtt = systExtraPMPort.GetAttribute(simulationModeActiveAttribPath);
                    deviceCreationStatusAtt = systExtraPMPort.GetAttribute(deviceCreationStatusAttribPath);

                    DeviceStatusAttrib = systExtraPMPort.GetAttribute(DeviceStatusPath);
                    RegistrationTextAttrib = systExtraPMPort.GetAttribute(RegistrationTextDataPath);


                    if (connexionAttribute != null)
                    {
                        connexionAttribute.ValueChanged += new IAttributeValueChangedHandler(connexionAttribute_ValueChanged);
                    }

                    // CGTY is optional. cgtyAttribute is left unchanged when the RAM configuration
                    // has no such parameter.
                    IParameter cgtyParameter = ramConfiguration?.GetParameter("CGTY");
                    if (cgtyParameter != null)
                    {
                        cgtyAttribute = cgtyParameter.GetAttribute("Value");
                    }


                    dtmSyncAttribute = systExtraPMPort.GetAttribute(DtmSyncAttbValuePath);
                    if (dtmSyncAttribute != null)
                    {
                        dtmSyncAttribute.ValueChanged += dtmSyncAttribute_ValueChanged;

                    }

                    // The refresh-config-status attribute comes from the function manager's
                    // parameter manager rather than from the extra port, so it is linked only when
                    // both of them exist.
                    if (functionManager!=null && functionManager.parametersManager != null)
                    {
                        refreshConfigStatusAtb = functionManager.parametersManager.GetAttribute(RefreshConfiStatusAtbPath);
                        if (refreshConfigStatusAtb != null)
                        {
                            refreshConfigStatusAtb.ValueChanged += new IAttributeValueChangedHandler(refreshConfigStatusAtb_ValueChanged);
                        }
                    }
                    // The as cast leaves neraDtmParameterHandler null when the base handler
                    // manager holds a different kind of parameter handler.
                    neraDtmParameterHandler = _baseHandlerManager.DtmParameterHandler as NeraDtmParameterHandler;

                    if (deviceModel != null)
                    {
                        IConfiguration unitConf = deviceModel.GetConfiguration(ConfUnitId);
                        if (unitConf != null)
                        {
                            // Associate dico id parameter
                            foreach (IParameter param in unitConf.GetParameters())
                            {
                                // Unit parameters are indexed by id, and the first parameter seen
                                // for an id is kept. The dictionary is not cleared here, so
                                // entries from an earlier call remain.
                                if (!dicoUnitParameterById.ContainsKey(param.Id))
                                {
                                    dicoUnitParameterById.Add(param.Id, param);
                                }
                            }
                        }

                        if (ramConfiguration != null)
                        {
                            // A GP is built for the RAM configuration only once. If building it
                            // fails, the method clears the pretreatment flag and the label, then
                            // returns at this point and skips every later step.
                            if (!dicoGpByConfId.ContainsKey(ramConfiguration.Id))
                            {
                                if (!InstanciateConfigurationGp(ramConfiguration, monitoredParameters))
                                {
                                    isInPretreatmentsMode = false;
                                    currentOperationLabelAttribute?.ChangeFrom(this, "", true);
                                    return;
                                }
                                // Identification parameters are refreshed only right after a new
                                // GP has been built for the RAM configuration, not when an
                                // existing GP is reused.
                                neraIdentificationParameterHandler.UpdateIdentificationParameters(false);
                            }

                            // The GP is looked up by configuration id whether it was just built or
                            // already existed. That same GP is then handed to
                            // ConfigurationPretreatment.
                            GpOfRAM = this.GetGpForConfig(ramConfiguration.Id);
                            ConfigurationPretreatment(bConfLoading, ramConfiguration, false, GpOfRAM);

                            // This assumes that a VGP parameter exists. If it does not, the
                            // pretreatment is aborted through the outer catch.
                            IExtendedAttribute attributeValue = ramConfiguration.GetParameter("VGP").GetAttribute("Value");
                            if (attributeValue != null)
                            {
                                // attribute_ValueChanged is attached to the VGP value only when
                                // the Value attribute exists on that parameter.
                                attributeValue.ValueChanged += new IAttributeValueChangedHandler(attribute_ValueChanged);
                            }
                        }
                        //Store ethernet advance parameter list
                        #region Get Ethernet Advance parameter group from V1001 to current port by path
                        IGroup ethGrandparentAdvanceGroup = deviceModel?.GetGroup("EthernetParameterAdvancedGroup");
                        // The advanced and basic Ethernet lists store parameter paths, while the
                        // device basic, pump protection, Profinet, pump function and security
                        // lists store ids. Code that checks membership must compare against the
                        // matching key kind. None of these lists is cleared here, so a repeated
                        // call appends to them again.
                        if (ethGrandparentAdvanceGroup != null)
                        {
                            foreach (IParameter param in ethGrandparentAdvanceGroup.GetParameters())
                            {
                                _ethernetAdvanceList.Add(param.Path);
                            }
                        }
                        #endregion
                        //Store ethernet Basic parameter list
                        #region Get Ethernet Basic parameter group from V1001 to current port by path
                        IGroup ethGrandparentBasicGroup = deviceModel?.GetGroup("EthernetParameterBasicGroup");
                        if (ethGrandparentBasicGroup != null)
                        {
                            foreach (IParameter param in ethGrandparentBasicGroup.GetParameters())
                            {
                                _ethernetBasicList.Add(param.Path);
                            }
                        }
                        #endregion
                        //Store ethernet device Basic parameter list
                        #region Get Ethernet Device Basic parameter group from V1001 to current port by Id
                        IGroup EthernetBasicDeviceSettingGroup = deviceModel?.GetGroup("EthernetDeviceParameterBasicGroup");
                        if (EthernetBasicDeviceSettingGroup != null)
                        {
                            foreach (IParameter param in EthernetBasicDeviceSettingGroup.GetParameters())
                            {
                                _ethernetDeviceParametersList.Add(param.Id);
                            }
                        }
                        #endregion
                        //PumpProtections
                        #region Get Pump Protections parameter group from V1001 to current port by Id
                        IGroup pumpProtectionsGroup = deviceModel?.GetGroup("PumpProtections");
                        if (pumpProtectionsGroup != null)
                        {
                            // Only parameters inside the direct subgroups of PumpProtections are
                            // collected. Parameters placed directly on that group, and any deeper
                            // subgroups, are not. Parameters with a null id are skipped.
                            foreach (IGroup subGroup in pumpProtectionsGroup.GetSubgroups())
                            {
                                foreach (IParameter param in subGroup.GetParameters())
                                {
                                    if (param.Id != null)
                                    {
                                        _pumpProtectionList.Add(param.Id);
                                    }
                                }
                            }
                        }
                        #endregion

                        #region Get ProfinetSettingParameterList  V1001 to current port by Id
                        IGroup profinetParameterListGroup = deviceModel?.GetGroup("ProfinetSettingParameterList");
                        if (profinetParameterListGroup != null)
                        {
                            // Profinet setting ids are taken only from parameters placed directly
                            // on the group. Parameters with a null id are skipped.
                            foreach (IParameter param in profinetParameterListGroup.GetParameters())
                            {
                                if (param.Id != null)
                                {
                                    _profinetParametersList.Add(param.Id);
                                }
                            }
                        }
                        #endregion

                        #region Get PumpFunctionsSketchView v1001 to current port by Id
                        IGroup pumpFunctionsGroup = deviceModel?.GetGroup("PumpFunctionsSketchView");
                        if (pumpFunctionsGroup != null)
                        {
                            // Pump function ids are collected from three levels: the group itself,
                            // its subgroups and their subgroups. Anything deeper is not collected.
                            // The null check here is on the parameter, not on its id.
                            foreach (IParameter param in pumpFunctionsGroup.GetParameters())
                            {
                                if (param != null)
                                {
                                    _pumpFunctionsList.Add(param.Id);
                                }
                            }

                            foreach (IGroup subGroup1 in pumpFunctionsGroup.GetSubgroups())
                            {
                                foreach (IParameter param in subGroup1.GetParameters())
                                {
                                    if (param != null)
                                    {
                                        _pumpFunctionsList.Add(param.Id);
                                    }
                                }
                                foreach (var subGroup2 in subGroup1.GetSubgroups())
                                {
                                    foreach (IParameter param in subGroup2.GetParameters())
                                    {
                                        if (param != null)
                                        {
                                            _pumpFunctionsList.Add(param.Id);
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        #region Get securityPolicyConfiguration parameters from V1001 to current port by Id
                        IConfiguration securitypolicyConfiguration = deviceModel?.GetConfiguration("SecurityPolicyConfiguration");
                        if (securitypolicyConfiguration != null)
                        {
                            foreach (var param in securitypolicyConfiguration.GetParameters())
                            {
                                if (param != null)
                                {
                                    CommonParameterTemplates.CALSecurityPolicyParameters csecParam = param as CALSecurityPolicyParameters;
                                    if (csecParam != null)
                                    {
                                        // Only the two named policy parameters get the Operating
                                        // slot. Every non-null parameter in the configuration is
                                        // added to _securityParamList, whatever its type.
                                        if (csecParam.Id == "SecurityPolicyPrmOption" || csecParam.Id == "SecurityPolicyPrmDpac")
                                        {
                                            csecParam.SlotId = ArchitectureLayer.SecureCommunication.SlotId.Operating;
                                        }

                                    }
                                    _securityParamList.Add(param.Id);
                                }
                            }
                        }
                        #endregion Get securityPolicyConfiguration parameters from V1001 to current port by Id

                        #region monitoringsParameterList
                        IGroup monitoringsGroup = deviceModel?.GetGroup("MonitoringParameterList");

                        // The per-group monitoring steps and then the I/O group steps run before
                        // the range-check loop below. The group names come from the version 2
                        // monitoring handler.
                        foreach (string group in _baseHandlerManager.DtmMonitoringParameterHandlerV2.MonitoringParameterGroups)
                        {
                            MonitoringGroupPretreatments(group);
                        }
                        foreach (string ioGroup in _baseHandlerManager.DtmMonitoringParameterHandlerV2.ListOfIOGroups)
                        {
                            IoGroupPretreatments(ioGroup);
                        }

                        if (monitoringsGroup != null)
                        {
                            foreach (IParameter param in monitoringsGroup.GetParameters())
                            {
                                string paramId = param.Id;
                                // Range checking is turned off only for parameters of
                                // MonitoringParameterList whose ids are already in
                                // monitoredParameters. Other parameters in that group keep their
                                // range checks.
                                if (monitoredParameters.Contains(paramId))
                                {
                                    IParameter monitoringParam = param as IParameter;
                                    monitoringParam.GetAttribute("Value");
                                    IAttribute monitAtt = monitoringParam.GetAttribute("Value");
                                    if (monitAtt != null && monitAtt.Range != null)
                                    {
                                        // With CheckRangeEnabled false, the Value attribute of a
                                        // monitored parameter no longer has its range checked.
                                        monitAtt.Range.CheckRangeEnabled = false;
                                    }
                                }
                            }
                        }
                        #endregion
                        #region Monitoring group
                        IGroup monitoringGroup = deviceModel?.GetGroup("Monitoring");
                        if (monitoringGroup != null)
                        {
                            // Range checks for the whole Monitoring group are handled by
                            // DisableRangeCheck rather than by the id filter used above.
                            DisableRangeCheck(monitoringGroup);
                        }
                        #endregion

                        // These three updates run only after every id list, unit index and GP
                        // above has been filled.
                        UpdateCurrentProtocol();
                        UpdateBrickParameters(false);
                        PretreatSpecialParameters();
                    }
                }

                // Worked cases for the persist settings. If IsPS3Fdt is true, the checkbox is
                // hidden and Persist is forced to true. If IsPS3Fdt is false and Persist is
                // unchecked, Persist is written false and diagnostic persistence is turned off. If
                // IsPS3Fdt is false and Persist is checked, nothing is changed.
                if (systExtraPMPort != null)
                {
                    showPersistCheckboxAttr = systExtraPMPort.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ShowPersistCheckbox");

                    isPS3FdtAttr = systExtraPMPort.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#IsPS3Fdt");

                    persistAttribute = systExtraPMPort.GetAttribute("MDL#ExtraDataPM|CFG#ErrorStaus|ATB#Persist");

                    bool isPS3FdtValue = false;

                    if (isPS3FdtAttr != null)
                    {
                        isPS3FdtAttr.ValueChanged += OnIsPS3FdtAttributeValueChanged;
                        // When the IsPS3Fdt attribute is missing, the value is treated as false,
                        // which shows the checkbox and allows the unchecked-persist case.
                        isPS3FdtValue = isPS3FdtAttr.AsBoolean();
                    }

                    if (showPersistCheckboxAttr != null)
                    {
                        showPersistCheckboxAttr.ChangeFrom(this, !isPS3FdtValue);
                    }

                    if (persistAttribute != null)
                    {
                        bool isPersistChecked = persistAttribute.AsBoolean();

                        if (!isPS3FdtValue && !isPersistChecked)
                        {
                            persistAttribute.ChangeFrom(this, false);
                            UpdateDiagnosticParametersPersistance(false);
                        }
                        else if (isPS3FdtValue)
                        {
                            persistAttribute.ChangeFrom(this, true);
                        }

                        // The Persist handler is attached only after the writes above, so those
                        // writes happen before OnPersistAttributeValueChanged is subscribed.
                        persistAttribute.ValueChanged += OnPersistAttributeValueChanged;
                    }
                }

                // The RAM configuration is fetched again here. This second lookup also runs when
                // the large block above was skipped.
                ramConfiguration = this.deviceModel?.GetConfiguration(_ramConfigurationId);

                // Get Modbus Address
                IGroup setParametreGroup = this.deviceModel?.GetGroup("SetParametre");
                if (setParametreGroup != null)
                {
                    // The map is built only when GetParameters returns an actual List. For any
                    // other collection type, modbusAddressParameterId keeps whatever value it had
                    // before.
                    List<IParameter> parameters = setParametreGroup.GetParameters() as List<IParameter>;
                    if (parameters != null)
                    {
                        modbusAddressParameterId = new Dictionary<int, string>(parameters.Count);
                        foreach (var param in parameters)
                        {
                            int modbusAddress;
                            var attribute = GetAttributeOfParameterFromRAM(param.Id, "mbAddress");
                            // The mbAddress text is parsed as an integer with the invariant
                            // culture. Parameters without the attribute, or with text that does
                            // not parse, are left out of the map.
                            if (attribute != null && int.TryParse(attribute.AsString(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out modbusAddress))
                            {
                                // The first parameter seen for an address wins. If two parameters
                                // both have mbAddress "100", only the first one's id is stored
                                // under 100.
                                if (modbusAddressParameterId?.ContainsKey(modbusAddress) == false)
                                {
                                    modbusAddressParameterId?.Add(modbusAddress, param.Id);
                                }
                            }
                        }
                    }
                }

                // These environment attributes use ?., so each one is null when the port is
                // missing, and the later steps have to allow for that.
                activeParameterSetAttribute = systExtraPMPort?.GetAttribute("MDL#Environment|CFG#SketchviewStates|PRM#ParameterSwitchingSet|ATB#ActiveSet");

                CmdAndRefRelatedRcbAttrib = systExtraPMPort?.GetAttribute("MDL#Environment|CFG#SketchviewStates|PRM#CmdAndRefRelatedParams|ATB#RcbActive");
                CmdAndRefRelatedRfcAttrib = systExtraPMPort?.GetAttribute("MDL#Environment|CFG#SketchviewStates|PRM#CmdAndRefRelatedParams|ATB#RfcActive");
                CmdAndRefRelatedFloAttrib = systExtraPMPort?.GetAttribute("MDL#Environment|CFG#SketchviewStates|PRM#CmdAndRefRelatedParams|ATB#FloActive");
                CmdAndRefRelatedCcsAttrib = systExtraPMPort?.GetAttribute("MDL#Environment|CFG#SketchviewStates|PRM#CmdAndRefRelatedParams|ATB#CcsActive");
                commandActiveAttribute = systExtraPMPort?.GetAttribute("MDL#Environment|CFG#ATVCommandState|PRM#State_IsConnected|ATB#command.state");
                switchingConfiguration = deviceModel?.GetConfiguration("SwitchingEnumParameters");

                // The following attributes are read from the RAM configuration by parameter id.
                // Each one is null when that parameter or its Value attribute is absent, and it
                // then gets no handler below.
                cha1Attribute = GetAttributeOfParameterFromRAM("CHA1", "Value");
                cha2Attribute = GetAttributeOfParameterFromRAM("CHA2", "Value");
                

                rcbAttribute = GetAttributeOfParameterFromRAM("RCB", "Value");

                rfcAttribute = GetAttributeOfParameterFromRAM("RFC", "Value");

                floAttribute = GetAttributeOfParameterFromRAM("FLO", "Value");

                ccsAttribute = GetAttributeOfParameterFromRAM("CCS", "Value");

                ftdAttribute = GetAttributeOfParameterFromRAM("FTD", "Value");

                f2dAttribute = GetAttributeOfParameterFromRAM("F2D", "Value");

                frhAttribute = GetAttributeOfParameterFromRAM("FRH", "Value");

                il1rAttribute = GetAttributeOfParameterFromRAM("IL1R", "Value");
                cmdAttribute = GetAttributeOfParameterFromRAM("CMD", "Value");
                cmd1Attribute = GetAttributeOfParameterFromRAM("CMD1", "Value");
                cmd2Attribute = GetAttributeOfParameterFromRAM("CMD2", "Value");
                cmd3Attribute = GetAttributeOfParameterFromRAM("CMD3", "Value");
                cmd4Attribute = GetAttributeOfParameterFromRAM("CMD5", "Value");

                ap25Attribute = GetAttributeOfParameterFromRAM("AP25", "Value");

                // FRH has its own handler. IL1R and the CMD attributes share
                // registerBitAttribute_ValueChanged, so that handler must use its arguments to
                // tell which attribute changed.
                if (frhAttribute != null)
                {
                    frhAttribute.ValueChanged += new IAttributeValueChangedHandler(frhAttribute_ValueChanged);
                }
                if (il1rAttribute != null)
                {
                    il1rAttribute.ValueChanged += new IAttributeValueChangedHandler(registerBitAttribute_ValueChanged);
                }

                if (cmdAttribute != null)
                {
                    cmdAttribute.ValueChanged += new IAttributeValueChangedHandler(registerBitAttribute_ValueChanged);
                }

                if (cmd1Attribute != null)
                {
                    cmd1Attribute.ValueChanged += new IAttributeValueChangedHandler(registerBitAttribute_ValueChanged);
                }

                if (cmd2Attribute != null)
                {
                    cmd2Attribute.ValueChanged += new IAttributeValueChangedHandler(registerBitAttribute_ValueChanged);
                }

                if (cmd3Attribute != null)
                {
                    cmd3Attribute.ValueChanged += new IAttributeValueChangedHandler(registerBitAttribute_ValueChanged);
                }

                if(cmd4Attribute != null)
                {
                    cmd4Attribute.ValueChanged += new IAttributeValueChangedHandler(registerBitAttribute_ValueChanged);
                }

                // CHA1 and CHA2 share one handler, chaxAttribute_ValueChanged.
                if (cha1Attribute != null)
                {
                    cha1Attribute.ValueChanged += new IAttributeValueChangedHandler(chaxAttribute_ValueChanged);
                }

                if (cha2Attribute != null)
                {
                    cha2Attribute.ValueChanged += new IAttributeValueChangedHandler(chaxAttribute_ValueChanged);
                }

                // RCB, RFC, FLO and CCS all report through rcbAttribute_ValueChanged. Their
                // environment counterparts were fetched above as the CmdAndRefRelated attributes.
                if (rcbAttribute != null)
                {
                    rcbAttribute.ValueChanged += new IAttributeValueChangedHandler(rcbAttribute_ValueChanged);
                }

                if (rfcAttribute != null)
                {
                    rfcAttribute.ValueChanged += new IAttributeValueChangedHandler(rcbAttribute_ValueChanged);
                }

                if (floAttribute != null)
                {
                    floAttribute.ValueChanged += new IAttributeValueChangedHandler(rcbAttribute_ValueChanged);
                }

                if (ccsAttribute != null)
                {
                    ccsAttribute.ValueChanged += new IAttributeValueChangedHandler(rcbAttribute_ValueChanged);
                }

                if (ap25Attribute != null)
                {
                    ap25Attribute.ValueChanged += new IAttributeValueChangedHandler(ap25Attribute_ValueChanged);
                }

                // These two updates run after every RAM handler is attached and while both
                // pretreatment flags are still set, so UpdateParameter also refreshes factory
                // values during them.
                ActivateParameterSet();
                CmdAndRefRelatedParamsUpdate();

                UpdateDefaultValuesForFaultContextParameters();

                // The pretreatment flag is cleared only after the parameter-set, command/reference
                // and fault-context updates have finished.
                isInPretreatmentsMode = false;
                if (currentOperationLabelAttribute != null)
                {
                    currentOperationLabelAttribute.ChangeFrom(this, "", true);
                }
                // deviceModel is dereferenced here without a null check. A null model throws, and
                // the outer catch passes the exception on.
                if (deviceModel.GetGroup(PresetGroupName) != null)
                {
                    // For each preset parameter, its Value is copied into its own Conf0Value. The
                    // copier is reset before each copy so that mappings do not carry over from one
                    // parameter to the next.
                    IGroup presetParamGP = deviceModel.GetGroup("PresetParamGroup");
                    if (presetParamGP != null)
                    {
                        foreach (var param in presetParamGP.GetParameters())
                        {
                            modelCopier.Reset();
                            modelCopier.AddAttributeToCopy("Value", "Conf0Value");
                            modelCopier.CopyParameter(param, param);
                        }
                    }
                }

                // The ignore list is replaced on every call with the same three ids.
                listOfParametersToIgnoreFromGp = new List<string>() { "PN0", "PN1", "PN2" };
                UpdateFdrStatus();

                _isHandshakeDoneAttribute = systExtraPMPort?.GetAttribute(IsHandshakeDoneAttributePath);

                if (_isHandshakeDoneAttribute != null)
                {
                    // OnAccessManageValueChanged is attached only when the port exposes the
                    // handshake attribute.
                    _isHandshakeDoneAttribute.ValueChanged += OnAccessManageValueChanged;
                }

            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Value changes are ignored while the model or its translations are loading. The flag
        /// inside the lock keeps the change handling from running again on the same call path. If
        /// HandleParameterValueChange throws, the flag is still cleared.
        /// </summary>
        protected virtual void ParameterValueHasChanged(object sender, IAttribute attribute)
        {
            // paramId is passed by reference to HandleParameterValueChange, but its value is not
            // read again in this method.
            string paramId = string.Empty;
            try
            {
                // No change is handled while the model loads, while translations load, or while
                // systemDevice is null. In those cases HandleSynchronizationAtt is skipped as
                // well.
                if (!bModelIsLoading && systemDevice != null && !systemDevice.IsLoadingTranslations)
                {

                    // lock in C# can be re-entered by the thread that already holds it. A change
                    // raised on the same thread during handling therefore reaches this check,
                    // finds the flag set, and is dropped instead of blocking.
                    lock (this.LockAccess)
                    {
                        if (!gpAccessInProgressNotifNotAllowed)
                        {
                            gpAccessInProgressNotifNotAllowed = true;
                            try
                            {
                                HandleParameterValueChange(sender, attribute, ref paramId);
                            }
                            finally
                            {
                                gpAccessInProgressNotifNotAllowed = false;
                            }
                        }
                    }
                    // HandleSynchronizationAtt runs outside the lock. It also runs when the flag
                    // caused the change itself to be skipped.
                    HandleSynchronizationAtt();
                }
            }
            catch (Exception)
            {
            }
        }

        public override CommonDtmInterfaces.IBaseHandlerManager BaseHandlerManager
        {
            get
            {
                // The handler manager is created and initialized on the first read. Later reads
                // return the same instance, and InitializeHandler is called only that once.
                if (_baseHandlerManager == null)
                {
                    _baseHandlerManager = new NeraDtmHandlerManager(this);
                    _baseHandlerManager.InitializeHandler();
                }
                return _baseHandlerManager;
            }
        }

        public override CommonDtmInterfaces.IBaseFunctionHandlerManager DeviceFunctionHandlerManager
        {
            get
            {
                // The function handler manager is created on the first read. Unlike the base
                // handler manager, no initialization call follows.
                if (_baseFunctionHandlerManager == null)
                {
                    _baseFunctionHandlerManager = new NeraFunctionsHandlerManager(this);
                }
                return _baseFunctionHandlerManager;
            }
        }

        /// <summary>
        /// Get a parameter (int) value wether it's enum or not.
        /// </summary>
        /// <param name="sMnemo">Mnemo</param>
        /// <param name="attribute">Valuein attribute</param>
        /// <param name="ps3Interpreter">PS3 interpreter</param>
        /// <returns></returns>
        protected long GetParameterValue(string sMnemo, IAttribute attribute, INeraInterpreter ps3Interpreter)
        {
            // par starts as a plain object, whose ToString text does not parse as a number. The
            // result therefore stays 0 for NONE, for unlisted types, and for enum types whose
            // attribute DataType is neither an enum nor a mixed type.
            EnumType enumType = EnumType.NONE;
            object par = new object();
            long aLong = 0;
            try
            {
                enumType = ps3Interpreter.GetParameterType(sMnemo);

                switch (enumType)
                {
                    case EnumType.BIT:
                    case EnumType.BITFIELD:
                        // Bit and bitfield types always take the attribute object. The enum kinds
                        // take it only when the DataType check below passes.
                        par = attribute.AsObject();
                        break;

                    case EnumType.ENUM:
                    case EnumType.ENUM_BITFIELD:
                    case EnumType.ENUM_IEC:
                        if (attribute.DataType is AbstractEnumType || attribute.DataType is ParametersManager.Descriptors.DataTypes.Mixed.AbstractMixedType)
                        {
                            par = attribute.AsObject();
                        }
                        break;

                    case EnumType.NONE:
                        break;

                    default:
                        break;
                }


                // The value is read from the object's text. For example, an ENUM attribute whose
                // object prints as "3" returns 3, and text that does not parse as Int64 returns 0.
                System.Int64.TryParse(par.ToString(), out aLong);

                return aLong;
            }
            catch (Exception)
            {
                // A failure anywhere in the lookup or the conversion also returns 0, which looks
                // the same as a parameter whose value is 0.
                return 0;
            }
        }

        /// <summary>
        /// Instantiate PS3 specific interpreter
        /// </summary>
        protected virtual INeraInterpreter InstantiatePs3Interpreter()
        {
            // The interpreter is built on the kernel. Because this method is virtual, a derived
            // brick can return a different INeraInterpreter.
            return new NeraInterpreter.NeraInterpreter(kernel);
        }

        /// <summary>
        /// Update bricks parameters to RAM config parameters.
        /// </summary>
        /// <param name="sender">Sorce event</param>
        /// <param name="listParamsMnemoToUpdate">List of mnemos to update</param>
        /// <param name="gp">GP associate with RAM config</param>
        protected virtual void UpdateParameters(object sender, List<string> listParamsMnemoToUpdate, struct_GP gp)
        {
            try
            {
                // Nothing is updated while consistency is disabled. Empty mnemonics are skipped,
                // and a null one throws.
                if (bConsistencyEnabled)
                {
                    foreach (string sMnemo in listParamsMnemoToUpdate)
                    {
                        if (!sMnemo.Equals(string.Empty))
                        {
                            // Each mnemonic is written to the RAM configuration first and then
                            // copied to the equivalent parameter in the other configurations. The
                            // lookup in dicoParamByMnemo throws for an unknown mnemonic, and the
                            // catch then ends the whole loop, so the remaining mnemonics are not
                            // updated.
                            UpdateParameter(sender, sMnemo, gp);

                            // update equivalent parameter in all configuration
                            UpdatePrameterInAllConfiguration(gp.dicoParamByMnemo[sMnemo]);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Update one parameter to RAM config parameter
        /// </summary>
        /// <param name="sender">Source event</param>
        /// <param name="sMnemo">Mnemo to update</param>
        /// <param name="gp">GP associate with RAM config</param>
        protected virtual void UpdateParameter(object sender, string sMnemo, struct_GP gp)
        {
            try
            {
                // The interpreter decides the parameter type, and UpdateParameterByType applies
                // the update for that type. Factory values are refreshed only while pretreatment
                // runs. Any exception is swallowed, so the caller continues with the next
                // mnemonic.
                var type = gp.ps3Interpreter.GetParameterType(sMnemo);

                UpdateParameterByType(sender, sMnemo, gp, type);
                if(isInPretreatmentsMode)
                {
                    UpdateParameterFactoryValuesIfPretreatment(sender, sMnemo, gp);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
