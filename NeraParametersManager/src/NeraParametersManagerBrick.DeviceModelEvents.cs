/*
 * Reacts to changes in the Nera device model and keeps the UI and parameter state in line with
 * them. Attribute change handlers (allow modification, synchronization, persistence, option board
 * names, editing mode, status) enable or disable device menu functions, view tabs and service tree
 * nodes, and push values into RAM configuration parameters. Helpers walk group trees to turn off
 * range checks, register monitored and I/O parameter ids, and set persistence flags.
 * ConfigurationPretreatment fills each configuration's mnemo dictionaries and feeds values into
 * that configuration's interpreter; other helpers build displayed strings with units from the same
 * shared state (ramConfiguration, dicoGpByConfId, monitoredParameters, ioParameters). The
 * bModelIsLoading and isInPretreatmentsMode flags hold back FDT notifications and display updates
 * while a model is loading or being prepared.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.Linq;
using ArchitectureLayer.Services;
using CommonDtmComponent.CommonDtmParameterManager;
using CommonParameterTemplates;
using CommonParametersManager;
using DD.SysDev.Architecture;
using KernelInterfaces;
using KernelInterfaces.Architecture;
using NeraInterpreter;
using NeraParameterTemplates;
using ParametersManager.Valorizations.Parameters;
using ParametersManager;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;

namespace NeraParametersManager
{
    /// <summary> This class implements the ParametersManager component brick
    /// specific to the Nera device. Each device must have its own Parameters
    /// Manager component, responsible for device specific parameters behavior.
    /// The class overrides partially or totally the DtmParameterManagerBrick
    /// class which implements common behavior of Parameters Manager, commons
    /// to all of the supported Device Types (Nera device, micro1 device...).
    /// </summary>
    public partial class NeraParametersManagerBrick : DtmParameterManagerBrick, IAsynchronousServiceLauncher
    {
        /// <summary>
        /// Walks a group tree depth-first. For each group it first registers the group's parameters
        /// for monitoring, then clears CheckRangeEnabled on every Value attribute that has a range.
        /// Subgroups get the same two steps through recursion, so every group in the tree ends up
        /// both monitored and free of range checks.
        /// </summary>
        private void DisableRangeCheck(IGroup group)
        {
            // The group is looked up again in deviceModel by its Id. If deviceModel has no group
            // under that id, nothing is subscribed, but the range checks below are still turned
            // off.
            this.MonitoringGroupPretreatments(group.Id);
            foreach (IParameter parameter in group.GetParameters())
            {
                string id = parameter.Id;
                IAttribute attribute = parameter.GetAttribute("Value");

                // Parameters without a "Value" attribute should not be taken into account
                if (attribute == null || attribute.Range == null) continue;

                // Only the flag changes. The range object and its bounds stay attached to the
                // attribute, so setting the flag back to true restores the check.
                attribute.Range.CheckRangeEnabled = false;
            }

            // Recursion stops at groups with no subgroups. Each subgroup is handled fully,
            // parameters first, before its own children.
            if (group.GetSubgroups().Count > 0)
            {
                foreach (IGroup subgroup in group.GetSubgroups())
                {
                    this.DisableRangeCheck(subgroup);
                }
            }
        }

        /// <summary>
        /// Handler for a cleared group. Any change to the group's structure or content marks the
        /// group itself as persisted.
        /// </summary>
        private void DeviceModelGroupCleared(IGroup group)
        {
            group.Persisted = true;
        }

        /// <summary>
        /// Handler for an added or removed subgroup. Only the parent group is flagged; the subgroup
        /// argument is not used.
        /// </summary>
        private void DeviceModelSubGroupAddedOrRemoved(IGroup group, IGroup subGroup)
        {
            group.Persisted = true;
        }

        /// <summary>
        /// Handler for a modified parameter in a group. Only the group is flagged; the parameter
        /// argument is not used.
        /// </summary>
        private void DeviceModelGroupModified(IGroup group, IParameter parameter)
        {
            group.Persisted = true;
        }

        /// <summary>
        /// Enables or disables device menu functions according to the allow-modification flag. When
        /// modification is allowed, the order matters: password functions are chosen from the CODA
        /// value, then DeviceMenuFunctions are enabled, and then the connection state decides
        /// ImportService last. Because of this order the ImportService rule wins over whatever
        /// DeviceMenuFunctions just set.
        /// </summary>
        private void UpdateDeviceMenuState(bool allowModfication)
        {
            if (allowModfication)
            {
                if (this.ramConfiguration != null)
                {
                    // EnableDisable SetPassword funtion
                    this.codaParamValueAttribute = this.ramConfiguration.GetParameter("CODA").GetAttribute("Value");
                    // When CODA's Value reads "0", only CreatePasswordService is enabled. Any
                    // other value, including a missing attribute, enables Remove and Change
                    // instead. This branch never disables the other password functions, so they
                    // keep whatever state they had before.
                    if (this.codaParamValueAttribute != null && codaParamValueAttribute.AsString() == "0")
                    {
                        this.functionManager.functionsProvider.EnableFunctions(new string[] { "CreatePasswordService" });
                    }
                    else
                    {
                        this.functionManager.functionsProvider.EnableFunctions(new string[] { "RemovePasswordService", "ChangePasswordService" });
                    }
                }
                this.functionManager.functionsProvider.EnableFunctions(this.DeviceMenuFunctions);
                // A connection value other than "ONLINE" or "OFFLINE", or a missing connection
                // attribute, leaves ImportService as DeviceMenuFunctions set it.
                if (this.connexionAttribute != null)
                {
                    if ("ONLINE".Equals(this.connexionAttribute.AsString()))
                    {
                        this.functionManager.functionsProvider.DisableFunctions(new string[] { "ImportService" });
                    }
                    else if ("OFFLINE".Equals(this.connexionAttribute.AsString()))
                    {
                        this.functionManager.functionsProvider.EnableFunctions(new string[] { "ImportService" });
                    }
                }
            }
            else
            {
                // When modification is not allowed, the whole device menu and all three password
                // functions are disabled, whatever the connection or CODA values are.
                this.functionManager.functionsProvider.DisableFunctions(this.DeviceMenuFunctions);
                this.functionManager.functionsProvider.DisableFunctions(
                    new string[] { "CreatePasswordService", "RemovePasswordService", "ChangePasswordService" });
            }
        }

        /// <summary>
        /// Handler for the allow-modification attribute. It refreshes the menu from the attribute's
        /// boolean value, then re-runs the CAL change-password service, so the CAL step always sees
        /// the menu state that was just set.
        /// </summary>
        private void allowModification_ValueChanged(object sender, IAttribute attribute)
        {
            this.UpdateDeviceMenuState(attribute.AsBoolean());
            EnableDisableCALChangePassword();
        }

        /// <summary> Gets the id of a parameter. If the parameter is customized by
        /// a business (Mnemo different from Id) then returns the mnemonic which must be
        /// used for protocol commands definition.</summary>
        /// <param name="deviceParameter"></param>
        /// <returns></returns>
        private string GetParameterId(DeviceParameter deviceParameter)
        {
            // A null parameter gives null. A parameter with linked attributes gives its Mnemo. Any
            // other parameter gives its Id.
            string id = (deviceParameter == null) ? null : deviceParameter.Id;
            if (deviceParameter != null && deviceParameter.HasLinkedAttributes())
            {
                id = deviceParameter.Mnemo;
            }
            return id;
        }

        /// <summary>
        /// Set the Attributes DisplayedValue in accordance with the Attribute Value, for the FaultContext parameters
        /// <br/> Set 2ms for Value attribute and for the other 2ms attributes :
        /// <ul> <li> 4ms=2ms</li> <li> 6ms=2ms </li> <li> 8ms=2ms</li> <li> 10ms=2ms</li><li> 12ms=2ms</li>
        ///  <li> 14ms=2ms</li><li> 16ms=2ms</li><li> 18ms=2ms</li><li> 20ms=2ms</li></ul>
        /// </summary>
        private void UpdateDefaultValuesForFaultContextParameters()
        {
            // Sets the 2ms displayed value of every FaultContextParameter in this group and copies
            // it to the other nine slots. EP0 gets a fixed string. For the others, the unit is
            // found through a chain: parent configuration id, then the GP for that id, then the
            // interpreter's unit id, then the unit parameter, then its short-label attribute. If
            // any link is missing, the value is shown without a unit. For example, Value "12" with
            // short label "V" becomes "12 V".
            IGroup faultContextParametersGroup = this.deviceModel.GetGroup("FaultDataSources.TVFault.Context.Parameters");
            foreach (IParameter param in faultContextParametersGroup.GetParameters())
            {
                FaultContextParameter faultParam = param as FaultContextParameter;
                if (faultParam != null)
                {
                    if (faultParam.Id == "EP0")
                    {
                        faultParam.DisplayedVaue2ms = "0000.0000.0000.0000";
                    }
                    else
                    {
                        IExtendedAttribute value = faultParam.GetAttribute("Value");
                        string unit = null;
                        // When the parameter has no Value attribute, DisplayedVaue2ms keeps its
                        // previous content, and that content is still copied to the other slots
                        // below.
                        if (value != null)
                        {
                            // Only parameters whose parent is a configuration can get a unit.
                            // Parameters under a plain group fall through to the unit-less branch.
                            if (faultParam.Parent is IConfiguration)
                            {
                                string confId = faultParam.Parent.Id;
                                if (this.dicoGpByConfId.ContainsKey(confId))
                                {
                                    string unitId = this.dicoGpByConfId[confId].ps3Interpreter.GetParameterUnitId(faultParam.Id);
                                    if (this.dicoUnitParameterById != null && this.dicoUnitParameterById.ContainsKey(unitId))
                                    {
                                        IParameter unitParam = this.dicoUnitParameterById[unitId];
                                        if (unitParam != null)
                                        {
                                            IExtendedAttribute unitParamAttribute = unitParam.GetAttribute(AttributeShortlabel);
                                            if (unitParamAttribute != null)
                                            {
                                                unit = unitParamAttribute.AsString();
                                            }
                                        }
                                    }
                                }
                            }
                            if (unit != null)
                            {
                                string displayedValue = value.AsString() + " " + unit;
                                faultParam.DisplayedVaue2ms = displayedValue;
                            }
                            else
                            {
                                faultParam.DisplayedVaue2ms = value.AsString();
                            }
                        }
                    }
                    // Every other time slot takes the 2ms string, so all ten displayed values of a
                    // parameter are identical after this method runs.
                    faultParam.DisplayedVaue4ms = faultParam.DisplayedVaue2ms;
                    faultParam.DisplayedVaue6ms = faultParam.DisplayedVaue2ms;
                    faultParam.DisplayedVaue8ms = faultParam.DisplayedVaue2ms;
                    faultParam.DisplayedVaue10ms = faultParam.DisplayedVaue2ms;
                    faultParam.DisplayedVaue12ms = faultParam.DisplayedVaue2ms;
                    faultParam.DisplayedVaue14ms = faultParam.DisplayedVaue2ms;
                    faultParam.DisplayedVaue16ms = faultParam.DisplayedVaue2ms;
                    faultParam.DisplayedVaue18ms = faultParam.DisplayedVaue2ms;
                    faultParam.DisplayedVaue20ms = faultParam.DisplayedVaue2ms;
                }
            }
        }

        /// <summary>
        /// Handler for the IsPS3Fdt attribute. The show-persist-checkbox attribute is set to the
        /// opposite of its value: true hides the checkbox, false shows it. Nothing happens if that
        /// attribute was never resolved.
        /// </summary>
        private void OnIsPS3FdtAttributeValueChanged(object sender, IAttribute attribute)
        {
            bool booleanValue = attribute.AsBoolean();
            if (this.showPersistCheckboxAttr != null)
            {
                this.showPersistCheckboxAttr.ChangeFrom(this, !booleanValue);
            }
        }

        /// <summary>
        /// Handler for the persist attribute. It applies the new flag to the diagnostic parameters
        /// first, so that an FDT notification, sent only in FDT mode, reports the updated state.
        /// </summary>
        private void OnPersistAttributeValueChanged(object sender, IAttribute attribute)
        {
            this.UpdateDiagnosticParametersPersistance(attribute.AsBoolean());
            if (this.kernel.DtmMode == DtmMode.Fdt)
            {
                this.NotifyToFDTOnParameterChanged();
            }
        }

        /// <summary>
        /// Update Diagric parameters prsistence
        /// </summary>
        /// <param name="persist"></param>
        private void UpdateDiagnosticParametersPersistance(bool persist)
        {
            // Sets persistence for the whole FaultDataSources tree and then for a fixed list of
            // RAM configuration parameters. If FaultDataSources is missing from the model, the
            // fixed list is left untouched as well.
            IGroup group = this.deviceModel.GetGroup("FaultDataSources");
            if (group != null)
            {
                this.UpdateParameterPersistance(group, persist);
                // These ids are looked up in the RAM configuration, not in FaultDataSources. Ids
                // that the RAM configuration doesn't contain are skipped.
                List<string> parameterIds = new List<string>
                {
                    "DF1",
                    "DF2",
                    "DF3",
                    "DF4",
                    "DF5",
                    "DF6",
                    "WR2",
                    "WR3",
                    "WR4",
                    "GA11",
                    "GA12",
                    "GA13",
                    "GA21",
                    "GA22",
                    "GA23",
                    "GA31",
                    "GA32",
                    "GA33",
                };
                this.SetPersistanceOfParameters(parameterIds, persist);
            }
        }

        /// <summary>
        /// Update Parameters Persiistence
        /// </summary>
        /// <param name="group"></param>
        /// <param name="persist"></param>
        private void UpdateParameterPersistance(IGroup group, bool persist)
        {
            // The Board group returns before its parameters and before recursion, so neither the
            // Board group nor any of its subgroups has its persistence changed.
            if (group == null) return;
            if (group.Id.Equals("FaultDataSources.TVFault.Board")) return;

            foreach (IParameter parameter in group.GetParameters())
            {
                parameter.Persisted = persist;
                // Turning persistence on also calls ApplyChanges on each Value attribute. Turning
                // it off only clears the flag and leaves pending changes as they are.
                if (persist)
                {
                    IAttribute attrib = parameter.GetAttribute("Value");
                    if (attrib != null) attrib.ApplyChanges();
                }
            }

            foreach (IGroup subGroup in group.GetSubgroups())
            {
                this.UpdateParameterPersistance(subGroup, persist);
            }
        }

        /// <summary>
        /// Update Parameters Persiistence
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="persist"></param>
        private void UpdateParameterPersistance(IConfiguration configuration, bool persist)
        {
            // Unlike the group overload, this one only sets the flag. It never calls ApplyChanges
            // and does not descend into anything.
            if (configuration != null)
            {
                foreach (IParameter parameter in configuration.GetParameters())
                {
                    parameter.Persisted = persist;
                }
            }
        }

        /// <summary>
        /// Update Parameters Persistence
        /// </summary>
        /// <param name="parameterIds"></param>
        /// <param name="persist"></param>
        private void SetPersistanceOfParameters(IEnumerable<string> parameterIds, bool persist)
        {
            // Each id is resolved in the RAM configuration. Ids with no match, or a null RAM
            // configuration, are skipped without error. When persisting, ApplyChanges runs on the
            // Value attribute, the same as in the group overload.
            foreach (string parenetId in parameterIds)
            {
                IParameter parameter = this.ramConfiguration?.GetParameter(parenetId);

                if (this.ramConfiguration != null && parameter != null)
                {
                    parameter.Persisted = persist;
                    if (persist)
                    {
                        IAttribute attrib = parameter.GetAttribute("Value");
                        if (attrib != null) attrib.ApplyChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Prepares one configuration against its GP. For each parameter with a Value attribute it
        /// records mnemo → parameter and Value attribute → mnemo in the GP's dictionaries and,
        /// unless visited is set, attaches change handlers. During configuration loading it also
        /// writes the attribute's value into the GP's interpreter and refreshes the dependent
        /// parameters.
        /// </summary>
        private void ConfigurationPretreatment(bool bConfLoading, IConfiguration configuration, bool visited, struct_GP currentGP)
        {
            if (configuration != null)
            {
                foreach (IParameter parameter in configuration.GetParameters())
                {
                    // Creates Dico of parameter by mnemo and Dico of mnemo by attribute value / do it once paramaters are loaded (i.e if not already exist)
                    IExtendedAttribute attValue = parameter.GetAttribute("Value");
                    IExtendedAttribute cnf0Value = parameter.GetAttribute("Conf0Value");
                    // The parameter Id is used as the mnemo key even for DeviceParameters, so
                    // these dictionaries are keyed by Id. The Mnemo property is not consulted
                    // here.
                    string mnemo = parameter.Id; // by default mnemo is equal to id
                    DeviceParameter deviceParameter = parameter as DeviceParameter;
                    if (attValue != null)
                    {
                        // An entry is added only when both the mnemo and the attribute are new.
                        // The first parameter registered under a mnemo wins. Handlers are attached
                        // only at that first registration, so running the pretreatment again on
                        // the same configuration doesn't subscribe twice.
                        if (!currentGP.dicoParamByMnemo.ContainsKey(mnemo) && !currentGP.dicoParamMnemoByAttValue.ContainsKey(attValue))
                        {
                            currentGP.dicoParamByMnemo.Add(mnemo, parameter);
                            currentGP.dicoParamMnemoByAttValue.Add(attValue, mnemo);

                            // Handle change from the outside for parameter and attribute only for configurations except for ram (it is done by engine)
                            if (!visited)
                            {
                                // With visited set to true the dictionaries are still filled, but
                                // neither the value handler nor the attribute handler is attached.
                                attValue.ValueChanged += new IAttributeValueChangedHandler(ParameterValueHasChanged);
                                if (deviceParameter != null)
                                {
                                    deviceParameter.AttributeChanged += new AttributeChangedEventHandler(this.deviceParameter_AttributeChanged);
                                }
                            }
                        }
                        if (bConfLoading) // Set parameter value (no modif because of ApplyChanges when loading is completed)
                        {
                            // GetParameterValue turns the attribute into a long, which becomes the
                            // interpreter's current value for this mnemo. UpdateParameter then
                            // runs with that GP so dependent values follow. The dictionary lookup
                            // returns the parameter registered first under this mnemo, which may
                            // be an earlier parameter with the same Id.
                            long nominalValue = GetParameterValue(mnemo, attValue, currentGP.ps3Interpreter);
                            currentGP.ps3Interpreter.SetParameterCurrentValue(mnemo, nominalValue);
                            this.UpdateParameterValueProperty(currentGP.dicoParamByMnemo[mnemo]);
                            this.UpdateParameter(this, mnemo, currentGP);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches DeviceParameter attribute changes by attribute name. The two checks are
        /// independent, so each name triggers only its own update. Senders that are not
        /// DeviceParameters are ignored.
        /// </summary>
        private void deviceParameter_AttributeChanged(object sender, AttributeChangedEventArgs e)
        {
            DeviceParameter settingParameter = sender as DeviceParameter;
            if (settingParameter != null)
            {
                if (e.AttributeName == "DisplayedFactoryValue")
                {
                    this.UpdateParameterValueProperty(settingParameter);
                }

                if (e.AttributeName.Equals("Value"))
                {
                    this.UpdateDeviceParamterAttributes(settingParameter);
                }
            }
        }

        /// <summary>
        /// Mirrors the Value attribute's Modified flag into the Modifiedcv attribute, when it
        /// exists, and rebuilds DisplayedValue. The value text is followed by a space and the unit
        /// label when there is one. For example, "50" with unit "Hz" gives "50 Hz", and with an
        /// empty unit label just "50". Nothing changes if the parameter has no Value attribute.
        /// </summary>
        private void UpdateDeviceParamterAttributes(DeviceParameter parameter)
        {
            IAttribute valueAttrib = parameter.GetAttribute("Value");
            if (valueAttrib != null)
            {
                IAttribute modifiedcvAttrib = parameter.GetAttribute(PropertyModifiedcv);
                if (modifiedcvAttrib != null)
                {
                    modifiedcvAttrib.ChangeFrom(this, valueAttrib.Modified);
                }

                string value = valueAttrib.AsString();
                if (string.IsNullOrEmpty(parameter.UnitLabel))
                {
                    parameter.DisplayedValue = value;
                }
                else
                {
                    parameter.DisplayedValue = value + " " + parameter.UnitLabel;
                }
            }
        }

        /// <summary>
        /// Resets the device configuration state counter to its default. This happens only when the
        /// device brick is known, no protocol is active and a saved project is not being opened.
        /// </summary>
        private void ResetDeviceConfigurationCounter()
        {
            //To not reset counter when open saved project (dtm in offline mode)
            if (this.neraDeviceBrick != null && this.neraDeviceBrick.ProtocolManager.GetActiveProtocol() == null && !openingTheSavedProject)
            {
                string configStateManagementId = "DeviceConfigStateManagement";
                IConfiguration configStateManagementConf = this.deviceModel.GetConfiguration(configStateManagementId);
                if (configStateManagementConf != null)
                {
                    // If DeviceConfigStatePrm is missing or is not a DeviceConfigStateParameters,
                    // the method returns without resetting anything.
                    DeviceConfigStateParameters configStateParameter = configStateManagementConf.GetParameter("DeviceConfigStatePrm") as DeviceConfigStateParameters;
                    if (configStateParameter == null)
                    {
                        return;
                    }
                    // After loading project reset configStateCounter value (only in Off line)
                    configStateParameter.ResetToDefaultValue();
                }
            }
        }

        /// <summary>
        /// Raises the kernel's "OnParameterChanged" event with OnParameterChangedRoot. Nothing is
        /// sent while the model is loading or while pretreatments are running.
        /// </summary>
        private void NotifyToFDTOnParameterChanged()
        {
            if (!bModelIsLoading && !this.isInPretreatmentsMode)
            {
                kernel.ServicesManager.NotifyEvent("OnParameterChanged", OnParameterChangedRoot);
            }
        }

        /// <summary>
        /// Creates a dedicated interpreter for a configuration only when its need-GP-instance
        /// attribute reads exactly bool.TrueString ("True"). The comparison is ordinal and
        /// case-sensitive, so "true" does not match. The result comes from the parameter handler; a
        /// missing attribute or any other value returns false.
        /// </summary>
        private bool InstanciateConfigurationGp(IConfiguration configuration, List<string> neraMonitoredParameters)
        {
            bool bNeedLocalGp = false;
            IExtendedAttribute localGpInstAttr = configuration.GetAttribute(AttributeConfneedgpinstance);
            if (localGpInstAttr != null)
            {
                if (localGpInstAttr.AsString() == bool.TrueString)
                {
                    string gpName = GetGpNameForConfig(configuration.Id);
                    // Instanciate and get the NERA interpreter
                    bNeedLocalGp = this.neraDtmParameterHandler.InstanciateConfigurationGp(gpName, neraMonitoredParameters, this.ps3PamDllPath);
                }
            }
            return bNeedLocalGp;
        }

        /// <summary>
        /// Requires the system device port and both option board name attributes. It subscribes
        /// both name handlers and then calls each once with the current attribute, so O1CT and O2CT
        /// in RAM are set right away for the names already known. Later name changes then reach
        /// them through the subscriptions.
        /// </summary>
        private void CheckForOptionBoardAndUpdateTheIdentificationParameters(ref ushort o1ctValue)
        {
            if (this.systDevicePMPort != null && this.optionBoard1NameAttr != null && this.optionBoard2NameAttr != null)
            {
                this.optionBoard1NameAttr.ValueChanged += new IAttributeValueChangedHandler(this.optionBoard1NameAttr_ValueChanged);
                this.optionBoard2NameAttr.ValueChanged += new IAttributeValueChangedHandler(this.optionBoard2NameAttr_ValueChanged);

                this.optionBoard1NameAttr_ValueChanged(null, this.optionBoard1NameAttr);
                this.optionBoard2NameAttr_ValueChanged(null, this.optionBoard2NameAttr);
                // This repeats the handlers' "EtherNet/IP - ModbusTCP" prefix test so that
                // o1ctValue is set to 20 for the caller. It is set when either board matches, not
                // only board 1. A null board name counts as no match.
                if (this.optionBoard1NameAttr.AsString()?.StartsWith("EtherNet/IP - ModbusTCP") == true || (this.optionBoard2NameAttr.AsString()?.StartsWith("EtherNet/IP - ModbusTCP") == true))
                {
                    o1ctValue = 20;
                }
            }
        }

        /// <summary>
        /// When option board 2's name starts with the EtherNet/IP - ModbusTCP prefix, O2CT's Value
        /// in the RAM configuration is set to 20. Other names, a null name or a missing RAM
        /// parameter leave O2CT unchanged; it is not reset.
        /// </summary>
        private void optionBoard2NameAttr_ValueChanged(object sender, IAttribute attribute)
        {
            if (attribute != null)
            {
                string option2NameValue = attribute.AsString();
                if (option2NameValue != null && option2NameValue.StartsWith("EtherNet/IP - ModbusTCP"))
                {
                    if (this.ramConfiguration != null)
                    {
                        IParameter o2ctParam = this.ramConfiguration.GetParameter("O2CT");
                        if (o2ctParam != null)
                        {
                            IExtendedAttribute value = o2ctParam.GetAttribute("Value");
                            ushort dspversion = 20;
                            if (value != null)
                                value.ChangeFrom(this, dspversion);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as the board 2 handler, applied to O1CT for option board 1. Non-matching names
        /// leave O1CT as it is.
        /// </summary>
        private void optionBoard1NameAttr_ValueChanged(object sender, IAttribute attribute)
        {
            if (attribute != null)
            {
                string option1NameValue = attribute.AsString();
                if (option1NameValue != null && option1NameValue.StartsWith("EtherNet/IP - ModbusTCP"))
                {
                    ushort dspversion = 20;
                    if (this.ramConfiguration != null)
                    {
                        IParameter o1ctParam = this.ramConfiguration.GetParameter("O1CT");
                        if (o1ctParam != null)
                        {
                            IExtendedAttribute value = o1ctParam.GetAttribute("Value");
                            if (value != null)
                                value.ChangeFrom(this, dspversion);
                        }
                    }
                }
            }
        }

        //Update the IU when change synchronization state
        private void synchronizationAtt_ValueChanged(object sender, IAttribute attribute)
        {
            // Handler for the synchronization attribute. Tabs and functions are updated first,
            // then the parameter set, command and reference parameters, FDR status and APM
            // restrictions. The protection manager, when present, then refreshes its data source
            // status. A change to "NO" additionally resets the option card CAL support value.
            EnableDisableFunctionsOnSynchronizationChange(attribute);
            ActivateParameterSet();
            CmdAndRefRelatedParamsUpdate();
            UpdateFdrStatusMessage();
            ManageApmRelatedRestrictions();
            if (this.protectionManager != null)
            {
                this.protectionManager.UpdateDataSourceStatus();
            }

            if (attribute != null && attribute.AsString() == "NO")
            {
                ResetOptionCardCalSupportsValue();
            }
        }

        /// <summary>
        /// Only the APM drive families (APMLowHarmonic, APMStandard and APMLSTD) get the APM tab
        /// visibility and the PanelBuilder and ApmSe tree node updates. Any other family leaves
        /// them as they are.
        /// </summary>
        private void ManageApmRelatedRestrictions()
        {
            IAttribute driveFamilyParameter = this.driveIdentParam.GetAttribute("Drive_Family");
            if (driveFamilyParameter.AsString() == "APMLowHarmonic" || driveFamilyParameter.AsString() == "APMStandard" || driveFamilyParameter.AsString() == APMLSTD)
            {
                this.SetVisibilityOfSoMoveTabsForApmReferences();
                this.EnableDisableTreeNodeofApmTabs("PanelBuilder");
                this.EnableDisableTreeNodeofApmTabs("ApmSe");
            }
        }

        private void EnableDisableCALChangePassword()
        {
            // The device brick is looked up under the kernel domain id joined with
            // DeviceBrickPath. The CAL change-password service runs with no arguments, and only
            // when both the brick and that service exist; otherwise the call does nothing.
            DeviceBrick sysDevDeviceBrick = this.kernel.ElementsProvider.GetElement<DeviceBrick>(this.kernel.DomainId + DeviceBrickPath);
            if (sysDevDeviceBrick != null)
            {
                if (sysDevDeviceBrick.SynchronousServiceExists("EnableDisableChangePasswordForCAL"))
                {
                    sysDevDeviceBrick.ExecuteSynchronousDeviceService("EnableDisableChangePasswordForCAL", null);
                }
            }
        }

        /// <summary>
        /// Turns the main device tabs off while spare-part management is on and back on when it is
        /// off. If the spare-part attribute is null, the value already in
        /// isServiceSparepartManagement is used. Device menu functions are disabled when the mode
        /// is on but are not re-enabled here when it is turned off. The service tree nodes are
        /// updated last with the same flag.
        /// </summary>
        private void UpdateTabsAndFunctionsForSparepartManagement()
        {
            if (this.ServiceSparepartManagement != null)
            {
                isServiceSparepartManagement = this.ServiceSparepartManagement.AsBoolean();
            }
            bool isUiENabled = !isServiceSparepartManagement;
            // The null-conditional calls mean a missing kernel or services manager skips these tab
            // updates without error.
            kernel?.ServicesManager?.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "System", "TopologyTabPage", isUiENabled });
            kernel?.ServicesManager?.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "ParametersListTabPage", isUiENabled });
            kernel?.ServicesManager?.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "OperateTab", isUiENabled });
            kernel?.ServicesManager?.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "DiagnosticTabPage", isUiENabled });
            kernel?.ServicesManager?.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "ScopeTabPage", isUiENabled });
            kernel?.ServicesManager?.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "FunctionsTabPage", isUiENabled });

            if (isServiceSparepartManagement)
            {
                neraDeviceBrick?.FunctionManager?.DisableFunctions(this.DeviceMenuFunctions);
            }

            GetAndLoadTreeNodeofServiceTab(isUiENabled);
        }

        private void GetAndLoadTreeNodeofServiceTab(bool isUiENabled)
        {
            // Updates service tree nodes in two parameter models. In the system model only the
            // IdentificationChangeNodeTest subgroup gets its Selected attribute changed. In the
            // drive model every direct subgroup gets both Selected and Selectable changed. The
            // servicesGroup field is reused for both lookups and keeps the last group found.
            ParametersManagerBrick systemModel = kernel.ElementsProvider.GetElement("NERA#DEV#Drive$DEV#Services#DeviceModule.CD.ExtraData.ParameterModel") as ParametersManagerBrick;
            if (systemModel != null)
            {
                this.servicesGroup = systemModel.GetElement(servicesGroupPath) as IGroup;
            }

            if (this.servicesGroup != null)
            {
                foreach (IGroup serviceGroup in this.servicesGroup.GetSubgroups())
                {
                    // Only direct subgroups are examined, not deeper descendants, and the
                    // Selectable attribute is left alone in this model.
                    if (serviceGroup.Id.Equals("Services.TVServices.IdentificationChangeNodeTest") && serviceGroup.GetAttribute("Selected") != null)
                    {
                        serviceGroup.GetAttribute("Selected").ChangeFrom(this, isUiENabled, true);
                    }
                }
            }

            ParametersManagerBrick driveModel = kernel.ElementsProvider.GetElement("NERA#DEV#Drive#DeviceModule.CD.ExtraData.ParameterModel") as ParametersManagerBrick;
            if (driveModel != null)
            {
                this.servicesGroup = driveModel.GetElement(servicesGroupPath) as IGroup;
            }

            if (this.servicesGroup != null)
            {
                foreach (IGroup serviceGroup in this.servicesGroup.GetSubgroups())
                {
                    if (serviceGroup.GetAttribute("Selected") != null)
                    {
                        serviceGroup.GetAttribute("Selected").ChangeFrom(this, isUiENabled, true);
                    }
                    if (serviceGroup.GetAttribute("Selectable") != null)
                    {
                        serviceGroup.GetAttribute("Selectable").ChangeFrom(this, isUiENabled, true);
                    }
                }
            }
        }

        /// <summary>
        /// Sets Selectable on a group and all of its descendants. Children are handled before their
        /// parent. Groups without a Selectable attribute are skipped, but their subgroups are still
        /// visited.
        /// </summary>
        private void EnableDisableTreeviewNodes(IGroup group, bool isSelectable)
        {
            IList<IGroup> subGroups = group.GetSubgroups();
            if (subGroups != null && subGroups.Count > 0)
            {
                foreach (IGroup innerGroup in subGroups)
                {
                    this.EnableDisableTreeviewNodes(innerGroup, isSelectable);
                }
            }
            if (group.GetAttribute("Selectable") != null)
            {
                group.GetAttribute("Selectable").ChangeFrom(this, isSelectable, true);
            }
        }

        private void EnableDisableFunctionsOnSynchronizationChange(IAttribute synchronizationAttribute)
        {
            // The continue-in-locked-mode value is read into isItContinueInLockedMode each time.
            // When it is false, no tabs or functions change here.
            isItContinueInLockedMode = continueInLockMode.AsBoolean();
            if (isItContinueInLockedMode)
            {
                // When synchronized, seven tabs are disabled, the Monitoring tab is activated and
                // the listed functions are disabled, so the user is left with monitoring only.
                if (synchronizationAttribute.AsString() == SynchronizedYes)
                {
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "System", "TopologyTabPage", false });
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "ParametersListTabPage", false });
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "OperateTab", false });
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "DiagnosticTabPage", false });
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "ScopeTabPage", false });
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "FunctionsTabPage", false });
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "ServicesTabPage", false });
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ActivateTab", new object[] { "DEV#Drive", "MonitoringTabPage" });
                    neraDeviceBrick.FunctionManager.DisableFunctions(new string[] { "RefreshConfiguration", "NERAProtection", "Factory Settings", "FunctionPersonalisationId",
                                                                                     "Oscilloscope", "NERAImportExport", "DriveRebootService", "SaveConfiguration",
                                                                                     "UnitCustomizationService", "ImportService", "ExportService",
                                                                                     "CustomFactorySettingService", "ExecuteFactorySettingService",
                                                                                     "CreatePasswordService", "ChangePasswordService", "RemovePasswordService",
                                                                                     "TransferRightService", "SaveConfigurationService", "RestoreConfigurationService"
                                                                                    });
                }
                else if (synchronizationAttribute.AsString() == "NO")
                {
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "System", "TopologyTabPage", true });
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "ParametersListTabPage", true });
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "OperateTab", true });
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "DiagnosticTabPage", true });
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "ScopeTabPage", true });
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "FunctionsTabPage", true });
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.EnableTab", new object[] { "DEV#Drive", "ServicesTabPage", true });
                    // The enable list matches the disable list except for CreatePasswordService,
                    // which stays disabled here. In the shown code, UpdateDeviceMenuState is what
                    // enables it, when CODA is "0".
                    neraDeviceBrick.FunctionManager.EnableFunctions(new string[] { "RefreshConfiguration", "NERAProtection", "Factory Settings", "FunctionPersonalisationId",
                                                                               "Oscilloscope", "NERAImportExport", "DriveRebootService", "SaveConfiguration",
                                                                               "UnitCustomizationService", "ImportService", "ExportService",
                                                                               "CustomFactorySettingService", "ExecuteFactorySettingService",
                                                                               "ChangePasswordService", "RemovePasswordService",
                                                                               "TransferRightService", "SaveConfigurationService", "RestoreConfigurationService"
                                                                               });
                    // Clearing the lock flag means later synchronization changes skip both
                    // branches until continueInLockMode is set true again.
                    this.continueInLockMode.ChangeFrom(this, false);
                }
            }
            // Runs even when lock mode is off, so the CAL change-password state follows every
            // synchronization change.
            EnableDisableCALChangePassword();
        }

        /// <summary>
        /// Shows or hides six drive tabs together. The Services tab and the System topology tab are
        /// not affected.
        /// </summary>
        private void SetVisibilityOfSoMoveTabs(bool isVisible)
        {
            kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ChangeVisibilityOfTab", new object[] { "DEV#Drive", "ParametersListTabPage", isVisible });
            kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ChangeVisibilityOfTab", new object[] { "DEV#Drive", "OperateTab", isVisible });
            kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ChangeVisibilityOfTab", new object[] { "DEV#Drive", "DiagnosticTabPage", isVisible });
            kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ChangeVisibilityOfTab", new object[] { "DEV#Drive", "ScopeTabPage", isVisible });
            kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ChangeVisibilityOfTab", new object[] { "DEV#Drive", "FunctionsTabPage", isVisible });
            kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ChangeVisibilityOfTab", new object[] { "DEV#Drive", "MonitoringTabPage", isVisible });
        }

        /// <summary>
        /// Handler with an empty body: changes to the connection attribute cause no action here.
        /// The attribute's current value is only read by UpdateDeviceMenuState.
        /// </summary>
        private void connexionAttribute_ValueChanged(object sender, IAttribute attribute)
        {// Nothing to do
        }

        /// <summary>
        /// The gating-off status is refreshed only when editing mode turns on. Turning it off, or a
        /// null attribute, does nothing.
        /// </summary>
        private void editingMode_ValueChanged(object sender, IAttribute attribute)
        {
            if (attribute != null)
            {
                if (attribute.AsBoolean() == true)
                {
                    this.UpdateGattingOffStatus();
                }
            }
        }

        /// <summary>
        /// Every status change refreshes the gating-off status, whatever the new value is.
        /// </summary>
        private void statusAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            this.UpdateGattingOffStatus();
        }

        /// <summary>
        /// Registers each parameter of the named group in monitoredParameters and subscribes
        /// monitoredValue_ValueChanged to its Value attribute. A null or empty name, or a group
        /// missing from deviceModel, does nothing. Parameters are keyed by Id alone, so when two
        /// groups hold parameters with the same Id only the first one met is subscribed.
        /// </summary>
        private void MonitoringGroupPretreatments(string groupName)
        {
            if (!string.IsNullOrEmpty(groupName))
            {
                IGroup group;
                if ((group = this.deviceModel.GetGroup(groupName)) != null)
                {
                    foreach (IParameter parameter in group.GetParameters())
                    {
                        string parameterId = parameter.Id;
                        if (!this.monitoredParameters.Contains(parameterId))
                        {
                            this.monitoredParameters.Add(parameterId);
                            // Each parameter is subscribed only once, guarded by
                            // monitoredParameters. A parameter without a Value attribute is not
                            // subscribed.
                            var valueAttribute = parameter.GetAttribute("Value");
                            if (valueAttribute != null)
                                valueAttribute.ValueChanged += new IAttributeValueChangedHandler(this.monitoredValue_ValueChanged);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records the ids of the named group's parameters in ioParameters, skipping duplicates.
        /// Unlike the monitoring pretreatment, it attaches no handlers. A null or empty name, or an
        /// unknown group, does nothing.
        /// </summary>
        private void IoGroupPretreatments(string groupName)
        {
            if (!string.IsNullOrEmpty(groupName))
            {
                IGroup group;
                if ((group = this.deviceModel.GetGroup(groupName)) != null)
                {
                    foreach (IParameter parameter in group.GetParameters())
                    {
                        string parameterId = parameter.Id;
                        if (!this.ioParameters.Contains(parameterId))
                        {
                            this.ioParameters.Add(parameterId);
                        }
                    }
                }
            }
        }

        /// <summary> Update the Attributes DisplayedValue in accordance with its Value, for Special parameters in Setting_Monitoring configuration</summary>
        private void UpdateSpecialParameterDisplayValue(IAttribute attribute)
        {
            // Starts from an empty string. If the model is loading, the topology isn't ready or
            // translations are loading, the method returns and nothing changes. Otherwise a
            // DeviceParameter in SettingMonitoringParametersConf always has its DisplayedValue
            // overwritten: with the converted text when the interpreter knows the mnemo and the
            // value parses, and with an empty string when it doesn't.
            string displayedValue = string.Empty;
            if (!bModelIsLoading && this.systemDevice != null && this.systemDevice.IsTopologyInitialized && !this.systemDevice.IsLoadingTranslations)
            {
                IParameter parameter = attribute.Parent as IParameter;
                if (parameter != null)
                {
                    IConfiguration confMon = parameter.Parent as IConfiguration;
                    if (confMon != null && confMon.Id == "SettingMonitoringParametersConf")
                    {
                        // The interpreter of the RAM configuration's GP is used, not one belonging
                        // to SettingMonitoringParametersConf.
                        struct_GP currentGP = this.dicoGpByConfId[_ramConfigurationId];
                        // Update Unit
                        if (currentGP != null)
                        {
                            DeviceParameter deviceParam = parameter as DeviceParameter;
                            if (deviceParam != null)
                            {
                                // Case where this is a special parameter in Setting-Monitoring
                                if (currentGP.ps3Interpreter.ParameterMnemos.Contains(deviceParam.Mnemo))
                                {
                                    long longValue = 0;
                                    // Parsing uses NumberStyles.Any with the invariant culture, so
                                    // "1,500" parses to 1500. Text such as "abc" fails to parse
                                    // and leaves the empty string.
                                    if (Int64.TryParse(attribute.AsString(),NumberStyles.Any, CultureInfo.InvariantCulture, out longValue))
                                    {
                                        // The interpreter converts the raw long into its display
                                        // form for this mnemo. The unit label, if any, is appended
                                        // after a space, the same way as in
                                        // UpdateDeviceParamterAttributes.
                                        displayedValue = currentGP.ps3Interpreter.TransformRealValueToDisplayedValue(deviceParam.Mnemo, longValue);
                                        if (!string.IsNullOrEmpty(deviceParam.UnitLabel))
                                        {
                                            displayedValue = displayedValue + " " + deviceParam.UnitLabel;
                                        }
                                    }
                                }
                                deviceParam.DisplayedValue = displayedValue;
                            }
                        }
                    }
                }
            }
        }
    }
}
