/*
 * Keeps dependent drive parameters in step when watched attributes change. Changes to channel,
 * frequency, motor-running and register-bit attributes all lead to ActivateParameterSet. It picks
 * a parameter set from the channel states, then copies each switching value S<set><nn> into the
 * editing-mode parameter that the matching Adxx value's address points to, converting it through
 * the ParametersManager services. Whether a channel is active is found by mapping its displayed
 * value to an enumeration code and testing one bit of a command or LI register. Other helpers
 * reset Ethernet parameters to factory values, show or hide the AlmeRix group, clean SNMP
 * community names and move cabinet and relay groups under their parents.
 */
namespace NeraParametersManager
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Xml.Linq;

	using ArchitectureLayer;
	using ArchitectureLayer.Services;
	using CommonDtmComponent.CommonDtmParameterManager;
	using CommonDtmInterfaces;
	using CommonParameterTemplates;
	using KernelInterfaces;
	using KernelInterfaces.Architecture;
	using NeraInterpreter;
	using ParametersManager;
	using ParametersManager.Architecture;
	using ParametersManager.Services;
	using ParametersManager.Valorizations.Attributes;
	using ParametersManager.Valorizations.Attributes.Enum;
	using ParametersManager.Valorizations.Attributes.Mixed;
	using ParametersManager.Valorizations.Configurations;
	using ParametersManager.Valorizations.Groups;
	using ParametersManager.Valorizations.Parameters;
	using Attribute = ParametersManager.Valorizations.Attributes.Attribute;


	/// <summary>
	/// Nera parameters manager
	/// </summary>
	public partial class NeraParametersManagerBrick : DtmParameterManagerBrick, IAsynchronousServiceLauncher
	{
        /// <summary>
        /// Resets each parameter of the named group to its factory value by copying the factory
        /// attribute onto its Value, CustomProfile and AssemblyProfile100101 attributes, where they
        /// exist, and then refreshes its displayed value. Nothing happens for an empty name, a
        /// missing device model or an unknown group.
        /// </summary>
        private void ExecuteEthernetFactorySettings(string groupName)
        {
            if (!string.IsNullOrEmpty(groupName) && this.deviceModel != null)
            {
                IGroup groupToRefresh = this.deviceModel.GetGroup(groupName);

                if (groupToRefresh != null)
                {
                    foreach (IParameter parameter in groupToRefresh.GetParameters())
                    {
                        // When IsEthernetParametersUpdationToBeSkipped has found saved Ethernet
                        // settings, parameters in listParametersToSkipDuringFCS keep their values
                        // unless an option board is present; the continue also skips the
                        // value-property refresh at the end of the loop.
                        if (this.isEthernetParametersUpdationToBeSkipped)
                        {
                            var param = parameter as Parameter;
                            if (this.listParametersToSkipDuringFCS.Contains(param.Id) &&
                                this.isOptionBoard == false)
                            {
                                continue;
                            }
                        }

                        // Only parameters that carry a factory attribute are reset; the others
                        // still get their value property refreshed below.
                        if (this.modelCopier != null && parameter.GetAttribute(AttributeFactoryvalue) != null)
                        {
                            if (parameter.GetAttribute("Value") != null)
                            {
                                // Each copy starts from Reset and adds a single factory-to-target
                                // pair, with the parameter as both source and target of the copy.
                                this.modelCopier.Reset();
                                this.modelCopier.AddAttributeToCopy(AttributeFactoryvalue, "Value");
                                this.modelCopier.CopyParameter(parameter, parameter, true);
                            }

                            if (parameter.GetAttribute("CustomProfile") != null)
                            {
                                this.modelCopier.Reset();
                                this.modelCopier.AddAttributeToCopy(AttributeFactoryvalue, "CustomProfile");
                                this.modelCopier.CopyParameter(parameter, parameter, true);
                            }

                            if (parameter.GetAttribute(AssemblyProfile100101) != null)
                            {
                                this.modelCopier.Reset();
                                this.modelCopier.AddAttributeToCopy(AttributeFactoryvalue, AssemblyProfile100101);
                                this.modelCopier.CopyParameter(parameter, parameter, true);
                            }
                        }

                        this.UpdateEthernetParameterValueProperty(parameter);
                    }
                }
            }
        }

        /// <summary>
        /// Compares the attribute's displayed text with value by exact, case-sensitive string
        /// equality, so a displayed "50.0 Hz" counts as different from "50 Hz". A null attribute or
        /// an empty value counts as not different.
        /// </summary>
        private bool IsDifferentFromFactoryValue(IAttribute attribute, string value)
        {
            var isDifferentFromFactoryValue = false;

            if (attribute != null && !string.IsNullOrEmpty(value))
            {
                isDifferentFromFactoryValue = attribute.AsDisplayedValue() != value;
            }

            return isDifferentFromFactoryValue;
        }
        /// <summary>
        /// Reads the ControlParameters attribute of the system device module's applicative states.
        /// It sets the skip flag when that XML holds a ParameterGroup with id EthernetParameters
        /// that has at least one child node. This method only ever sets the flag to true and
        /// returns the stored flag, so the result can be true from an earlier call even when this
        /// read finds nothing.
        /// </summary>
        public bool IsEthernetParametersUpdationToBeSkipped()
        {
            var parametersManagerBrick = this.kernel.ElementsProvider.GetElement(kernel.DomainId + "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel")
                                 as ParametersManagerBrick;
            if (parametersManagerBrick != null)
            {
                IAttribute applicativeStateAttribute =
                    parametersManagerBrick.GetElement("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ControlParameters") as
                    IAttribute;
                // XElement.Parse requires well-formed XML and returns it re-serialised; malformed
                // text throws here rather than being skipped.
                string applicativeStateValue = applicativeStateAttribute != null && !string.IsNullOrEmpty(applicativeStateAttribute.AsString()) ? XElement.Parse(applicativeStateAttribute.AsString()).ToString() : string.Empty;
                if (!string.IsNullOrEmpty(applicativeStateValue))
                {
                    var document = new System.Xml.XmlDocument();
                    document.LoadXml(applicativeStateValue);
                    // The XPath below searches the whole document, so this count only
                    // short-circuits documents that have no ParameterGroup element at all.
                    if (document.GetElementsByTagName("ParameterGroup").Count > 0)
                    {
                        var node = document.SelectSingleNode("//ParameterGroup[@id='EthernetParameters']");
                        if (node != null && node.ChildNodes.Count > 0)
                        {
                            this.isEthernetParametersUpdationToBeSkipped = true;
                        }
                    }
                }
            }

            return this.isEthernetParametersUpdationToBeSkipped;
        }
        /// <summary>
        /// Refreshes every parameter of the active GP, one mnemonic at a time, with this brick as
        /// sender.
        /// </summary>
        private void UpdateAllParameters()
        {
            foreach (var strMnemo in this.ActiveGP.dicoParamByMnemo.Keys)
            {
                this.UpdateParameter(this, strMnemo, this.ActiveGP);
            }
        }
        /// <summary>
        /// Rebuilds presetParamValuePair from scratch. It maps each parameter id of the group to
        /// the current value that the RAM configuration's interpreter holds for it. If the RAM
        /// configuration has no GP entry or its interpreter is null, the dictionary stays empty;
        /// for duplicate ids the first value read is kept.
        /// </summary>
        private void GetListofPresetParameters(IGroup group)
        {
            this.presetParamValuePair = new Dictionary<string, long>();
            foreach (IParameter parameter in group.GetParameters())
            {
                if (this.dicoGpByConfId.ContainsKey(_ramConfigurationId))
                {
                    INeraInterpreter interpreter = this.dicoGpByConfId[_ramConfigurationId].ps3Interpreter;
                    if (interpreter != null)
                    {
                        long parameterActualValue = interpreter.GetParameterCurrentValue(parameter.Id);
                        if (!this.presetParamValuePair.ContainsKey(parameter.Id))
                        {
                            this.presetParamValuePair.Add(parameter.Id, parameterActualValue);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Works out whether each of the rcb, rfc, flo and ccs channels is active. Only when online
        /// does it write those booleans into the matching CmdAndRefRelated attributes, skipping any
        /// that are null. The activity lookups run offline too, since they come before the online
        /// check.
        /// </summary>
        private void CmdAndRefRelatedParamsUpdate()
        {
            var rcbValue = this.IsChannelActive(this.rcbAttribute);
            var rfcValue = this.IsChannelActive(this.rfcAttribute);
            var floValue = this.IsChannelActive(this.floAttribute);
            var ccsValue = this.IsChannelActive(this.ccsAttribute);
            if (this.IsOnline)
            {
                this.CmdAndRefRelatedRcbAttrib?.ChangeFrom(this, rcbValue, true);
                this.CmdAndRefRelatedRfcAttrib?.ChangeFrom(this, rfcValue, true);
                this.CmdAndRefRelatedFloAttrib?.ChangeFrom(this, floValue, true);
                this.CmdAndRefRelatedCcsAttrib?.ChangeFrom(this, ccsValue, true);
            }
        }
        /// <summary>
        /// Unhides each DeviceParameter in the AlmeRix group by setting its Hidden attribute to
        /// "false"; other parameter kinds in the group are left as they are. Does nothing when the
        /// device model or the group is missing.
        /// </summary>
        private void AddAlmeRixParameters()
        {
            IGroup group = this.deviceModel?.GetGroup(AlmeRixParametersGroup);
            if (this.deviceModel != null && group != null)
            {
                foreach (KeyValuePair<string, IParameter> param in group.GetParametersByLocalId())
                {
                    IParameter parameter = param.Value;
                    if (parameter is DeviceParameter)
                    {
                        parameter.SetAttributeValue("Hidden", "false", true);
                    }
                }
            }
        }
        /// <summary>
        /// Counterpart of AddAlmeRixParameters: sets Hidden to "true" on each DeviceParameter of
        /// the AlmeRix group, under the same null checks.
        /// </summary>
        private void RemoveAlmeRixParameters()
        {
            IGroup group = this.deviceModel?.GetGroup(AlmeRixParametersGroup);
            if (this.deviceModel != null && group != null)
            {
                foreach (KeyValuePair<string, IParameter> param in group.GetParametersByLocalId())
                {
                    IParameter parameter = param.Value;
                    if (parameter is DeviceParameter)
                    {
                        parameter.SetAttributeValue("Hidden", "true", true);
                    }
                }
            }
        }
        /// <summary>
        /// True only when the ap25 attribute exists and its string form is exactly "3"; a null
        /// attribute gives false.
        /// </summary>
        private bool GetAp25Value()
        {
            if (this.ap25Attribute != null && this.ap25Attribute.AsString().Equals("3"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Writes the chosen parameter set as a number to the active-set attribute. Then, for each
        /// Adxx id, it builds the switching id from the set's integer value and the digits in the
        /// Adxx id, and copies that switching value into the editing parameter. For example, a set
        /// whose integer value is 2 and an id holding 07 give the switching id S207.
        /// </summary>
        private void ActivateParameterSet()
        {
            ParameterSet activeParameterSet = this.GetActiveParameterSet();
            // The set is written as ushort even when it is None.
            this.activeParameterSetAttribute?.ChangeFrom(this, (ushort)activeParameterSet);

            foreach (string adxxParameterId in this.adxxParameterIds)
            {
                int adxxParameterNumber = GetParameterControlNumber(adxxParameterId);

                // With None every Adxx id is still visited, but no switching copy is made.
                if (activeParameterSet != ParameterSet.None)
                {
                    string sxyzParameterId = BuildSxyzParameterId(activeParameterSet, adxxParameterNumber);
                    this.UpdateSwitchingParameterOnValueChange(adxxParameterId, sxyzParameterId);
                }
            }
        }
        /// <summary>
        /// Offline always gives None. Online, channel 2 being both active and assigned gives Set3.
        /// Otherwise an assigned channel 1 gives Set2 when active and Set1 when not. With neither
        /// of these, the result is None.
        /// </summary>
        private ParameterSet GetActiveParameterSet()
        {
            var activeParameterSet = ParameterSet.None;

            var isCha1Active = this.IsChannelActive(this.cha1Attribute);
            var isCha2Active = this.IsChannelActive(this.cha2Attribute);
            var isCha1Assigned = this.IsChannelAssigned(this.cha1Attribute);
            var isCha2Assigned = this.IsChannelAssigned(this.cha2Attribute);

            if (this.IsOnline)
            {
                if (isCha2Active && isCha2Assigned)
                {
                    activeParameterSet = ParameterSet.Set3;
                }
                else if (isCha1Assigned)
                {
                    activeParameterSet = isCha1Active ? ParameterSet.Set2 : ParameterSet.Set1;
                }
            }

            return activeParameterSet;
        }
        /// <summary>
        /// The Adxx Value holds an integer address that modbusAddressParameterId maps to the
        /// editing-mode parameter id; the Sxyz Value is what gets copied there. If the switching
        /// configuration defines &lt;editing id&gt;+SwitchingParameterSuffix, the Sxyz value is
        /// first written into it as an integer and that parameter's displayed text is used.
        /// Otherwise the Sxyz value's own text is used. Either text goes through
        /// GetNumeralValueWithoutPrecisionRounding against the editing attribute, and
        /// WriteEditModeValue writes the first result.
        /// </summary>
        private void UpdateSwitchingParameterOnValueChange(string adxxParameterId, string sxyzParameterId)
        {
            if (!string.IsNullOrEmpty(adxxParameterId) && !string.IsNullOrEmpty(sxyzParameterId))
            {
                var adxxValueAttribute = this.GetAttributeOfParameterFromRAM(adxxParameterId, "Value");

                if (adxxValueAttribute != null)
                {
                    // Get the value of switching parameter by dataingestion Axxx
                    var sxyzValueAttribute = this.GetAttributeOfParameterFromRAM(sxyzParameterId, "Value");

                    // Stops without writing if the Sxyz value is missing, the Adxx value isn't an
                    // integer, or no editing parameter is mapped to that address.
                    if (sxyzValueAttribute != null && int.TryParse(adxxValueAttribute.AsObject().ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var adxxModbusAddress) &&
                        this.modbusAddressParameterId.TryGetValue(adxxModbusAddress, out var editingModeParameterId))
                    {
                        var editingModeValueAttribute = this.GetAttributeOfParameterFromRAM(editingModeParameterId, "Value");
                        if (editingModeValueAttribute != null)
                        {
                            var switchingValue = sxyzValueAttribute.AsObject();
                            object[] outputServices = null;
                            var switchingHandled = false;
                            // We get the parameter to set from the switching file.
                            // If there is no switching file we consider a direct address transformation to find.
                            if (this.switchingConfiguration != null)
                            {
                                var switchingParameter = this.switchingConfiguration.GetParameter(editingModeParameterId + SwitchingParameterSuffix);
                                if (switchingParameter != null)
                                {
                                    var switchingValueAttribute = switchingParameter.GetAttribute("Value");
                                    if (switchingValueAttribute != null)
                                    {
                                        switchingHandled = true;
                                        // switchingHandled is already true at this point, so a
                                        // non-integer switching value ends the whole update
                                        // without the direct conversion below.
                                        if (!int.TryParse(switchingValue.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var link))
                                        {
                                            return;
                                        }

                                        // Int16 mixed editing attributes get the link cast to
                                        // short, so the stored type matches the attribute; every
                                        // other type takes the int.
                                        if (editingModeValueAttribute is Int16MixedAttribute)
                                        {
                                            switchingValueAttribute.ChangeFrom(this, (short)link);
                                        }
                                        else
                                        {
                                            switchingValueAttribute.ChangeFrom(this, link);
                                        }

                                        switchingValue = switchingValueAttribute.AsDisplayedValue();
                                        outputServices = this.Kernel.ServicesManager.ExecuteInternalService(ParametersManagerServicesId,
                                            new object[] { PMServicesType.GetNumeralValueWithoutPrecisionRounding,
                                            editingModeValueAttribute,
                                            switchingValue.ToString() });
                                    }
                                }
                            }

                            // Used when there is no switching configuration, or when its switching
                            // parameter or that parameter's Value is missing; the Sxyz value text
                            // is converted directly.
                            if (!switchingHandled)
                            {
                                outputServices = this.Kernel.ServicesManager.ExecuteInternalService(ParametersManagerServicesId, new object[] { PMServicesType.GetNumeralValueWithoutPrecisionRounding, editingModeValueAttribute, switchingValue.ToString() });
                            }

                            // Only a non-null first result is written; a null, empty or null-first
                            // result leaves the editing parameter unchanged.
                            if (outputServices != null && outputServices.Length > 0 && outputServices[0] != null)
                            {
                                var editingValue = outputServices[0].ToString();
                                this.WriteEditModeValue(editingModeParameterId, editingValue);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes displayValue into the RAM parameter's Value through the ParametersManager
        /// services. SetVisualString sets the value from text, and GetUpdatedValue is then
        /// requested for the same attribute. Enumeration attributes take the text as it is; other
        /// types lose everything from the first space, so "50 Hz" becomes "50".
        /// </summary>
        private void WriteEditModeValue(string parameterId, string displayValue)
        {
            if (!string.IsNullOrEmpty(parameterId))
            {
                var editingValueAttribute = this.GetAttributeOfParameterFromRAM(parameterId, "Value");
                if (editingValueAttribute != null)
                {
                    // PM service SetVisualValueToAttribute return a value with string localization, with a "," decimal separator in French for example.
                    // This kind of value is not supported by the interpreter.
                    // We have to remove the suffix " Hz" for example
                    string editValue = string.Empty;
                    if (editingValueAttribute is IEnumAttribute)
                    {
                        editValue = displayValue;
                    }
                    else
                    {
                        editValue = GetValueWithoutUnit(displayValue);
                    }

                    // Set edit attribute with correct rounded value.
                    var outputServices = this.Kernel.ServicesManager.ExecuteInternalService(ParametersManagerServicesId, new object[] { PMServicesType.SetVisualString, editingValueAttribute, editValue });
                    outputServices = this.Kernel.ServicesManager.ExecuteInternalService(ParametersManagerServicesId, new object[] { PMServicesType.GetUpdatedValue, editingValueAttribute });
                }
            }
        }
        /// <summary>
        /// Keeps the text before the first space: "12.5 Hz" gives "12.5" and "12.5" stays as it is.
        /// " 12" gives an empty string, because the first piece of the split is empty. Null or
        /// empty input returns an empty string.
        /// </summary>
        private static string GetValueWithoutUnit(string numericText)
        {
            if (string.IsNullOrEmpty(numericText))
            {
                return string.Empty;
            }

            var valueWithoutUnit = string.Empty;

            var splitValues = numericText.Split(' ');
            if (splitValues.Length > 0)
            {
                valueWithoutUnit = splitValues[0];
            }

            return valueWithoutUnit;
        }
        /// <summary>
        /// Returns the first run of digits in the name as an integer, so "AD07" gives 7 and
        /// "AD12X3" gives 12. A name without digits, or with a digit run too long for int, gives 0,
        /// because TryParse leaves num at 0 when it fails.
        /// </summary>
        private static int GetParameterControlNumber(string parameterName)
        {
            var regex = new Regex(@"(?<Index>\d+)", RegexOptions.Compiled);
            var index = regex.Match(parameterName).Groups["Index"].Value;

            var num = 0;
            int.TryParse(index, NumberStyles.Integer, CultureInfo.CurrentCulture, out num);
            return num;
        }
        /// <summary>
        /// Builds "S" + the set's integer value + the control number padded to at least two digits.
        /// Value 1 with number 5 gives "S105", and value 3 with number 12 gives "S312". Numbers of
        /// 100 or more are not cut, so value 1 with number 100 gives "S1100".
        /// </summary>
        private static string BuildSxyzParameterId(ParameterSet parameterSet, int parameterNumber)
        {
            return string.Format("S{0}{1}", (int)parameterSet, parameterNumber.ToString("d2", CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Converts the displayed values of frh and of the threshold to raw values with
        /// GetRawValueFromDisplayedValue. It returns true only while the motor-running status is
        /// true and the raw frh is at least the threshold, so 500 against 500 counts as exceeded. A
        /// missing motor status, or a raw value that isn't a plain integer (empty or with
        /// decimals), gives false.
        /// </summary>
        private bool FrequencyThresholdExceeded(IAttribute frequencyThresholdAttribute)
        {
            var frequencyThresholdExceeded = false;
            // Both conversions call the services even when the motor is stopped, because the motor
            // check comes after them.
            var frhValue = this.GetRawValueFromDisplayedValue(this.frhAttribute.AsDisplayedValue(), this.frhAttribute.Parent.Id);
            var frequencyThresholdValue = this.GetRawValueFromDisplayedValue(frequencyThresholdAttribute.AsDisplayedValue(), frequencyThresholdAttribute.Parent.Id);

            if (this.motorRunningStatus != null && this.motorRunningStatus.AsBoolean()
                && int.TryParse(frhValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out var frhTargetFrequency)
                && int.TryParse(frequencyThresholdValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out var thresholdValue))
            {
                frequencyThresholdExceeded = frhTargetFrequency >= thresholdValue;
            }

            return frequencyThresholdExceeded;
        }
        /// <summary>
        /// FTA checks against the ftd threshold and F2A against the f2d threshold; any other code
        /// is inactive.
        /// </summary>
        private bool IsFRHActive(string code)
        {
            var active = false;
            switch (code)
            {
                case "FTA":
                    active = this.FrequencyThresholdExceeded(this.ftdAttribute);
                    break;
                case "F2A":
                    active = this.FrequencyThresholdExceeded(this.f2dAttribute);
                    break;
                default:
                    break;
            }

            return active;
        }
        /// <summary>
        /// Tests the bit named by the LI code against the il1r attribute's register value.
        /// </summary>
        private bool IsLIActive(string liName)
        {
            return IsLIRegisterBitActive(liName, this.il1rAttribute.AsString());
        }
        /// <summary>
        /// CD codes are tested against the cmd register.
        /// </summary>
        private bool IsCMDActive(string cmdName)
        {
            return IsCommandRegisterBitActive("CD", cmdName, this.cmdAttribute.AsString());
        }
        private bool IsCMD1Active(string cmdName)
        {
            return IsCommandRegisterBitActive("C1", cmdName, this.cmd1Attribute.AsString());
        }
        private bool IsCMD2Active(string cmdName)
        {
            return IsCommandRegisterBitActive("C2", cmdName, this.cmd2Attribute.AsString());
        }
        private bool IsCMD3Active(string cmdName)
        {
            return IsCommandRegisterBitActive("C3", cmdName, this.cmd3Attribute.AsString());
        }
        /// <summary>
        /// IsChannelActive sends C5 codes here, and they are tested against cmd4Attribute.
        /// </summary>
        private bool IsCMD4Active(string cmdName)
        {
            return IsCommandRegisterBitActive("C5", cmdName, this.cmd4Attribute.AsString());
        }
        /// <summary>
        /// Any enumeration code other than exactly "NO" counts as assigned. This includes the empty
        /// code returned when the RAM Value is not an enumerable attribute.
        /// </summary>
        private bool IsChannelAssigned(IAttribute channelAttribute)
        {
            var chaValue = channelAttribute.AsDisplayedValue();
            var code = this.GetCodeOfEnumeration(channelAttribute.Parent.Id, chaValue);
            return !string.Equals(code, "NO");
        }
        /// <summary>
        /// Turns the channel's displayed value into its enumeration code and dispatches on the
        /// code's prefix, ignoring case. LI goes to the il1r register, CD/C1/C2/C3/C5 go to the
        /// matching command register, and exactly FTA or F2A go to the frequency threshold checks.
        /// For example, code "C203" tests bit 3 of cmd2. Other codes, such as "NO", are inactive.
        /// </summary>
        private bool IsChannelActive(IAttribute channelAttribute)
        {
            var chaValue = channelAttribute.AsDisplayedValue();
            var code = this.GetCodeOfEnumeration(channelAttribute.Parent.Id, chaValue);
            var active = false;
            if (code != null)
            {
                if (code.StartsWith("LI", StringComparison.OrdinalIgnoreCase))
                {
                    active = this.IsLIActive(code);
                }
                else if (code.StartsWith("CD", StringComparison.OrdinalIgnoreCase))
                {
                    active = this.IsCMDActive(code);
                }
                else if (code.StartsWith("C1", StringComparison.OrdinalIgnoreCase))
                {
                    active = this.IsCMD1Active(code);
                }
                else if (code.StartsWith("C2", StringComparison.OrdinalIgnoreCase))
                {
                    active = this.IsCMD2Active(code);
                }
                else if (code.StartsWith("C3", StringComparison.OrdinalIgnoreCase))
                {
                    active = this.IsCMD3Active(code);
                }
                else if (code.StartsWith("C5", StringComparison.OrdinalIgnoreCase))
                {
                    active = this.IsCMD4Active(code);
                }
                else if (string.Equals(code, "FTA") || string.Equals(code, "F2A"))
                {
                    active = this.IsFRHActive(code);
                }
            }

            return active;
        }
        /// <summary>
        /// Returns an empty string, not null, when the parameter's RAM Value is missing or not
        /// enumerable. Otherwise it returns whatever code the attribute maps the displayed text to.
        /// </summary>
        private string GetCodeOfEnumeration(string parameterId, string displayedValue)
        {
            var code = string.Empty;

            var valueAttribute = this.GetAttributeOfParameterFromRAM(parameterId, "Value") as IEnumerableAttribute;
            if (valueAttribute != null)
            {
                code = valueAttribute.GetCodeValueFromDisplayedValue(displayedValue);
            }

            return code;
        }
        /// <summary>
        /// Asks the ParametersManager GetNumeralValue service to turn displayed text into the raw
        /// value of the parameter's RAM Value attribute. Empty text, a missing attribute or an
        /// empty service result give an empty string.
        /// </summary>
        private string GetRawValueFromDisplayedValue(string displayedValue, string parameterId)
        {
            var rawValue = string.Empty;

            var attribute = this.GetAttributeOfParameterFromRAM(parameterId, "Value");

            if (attribute != null && !string.IsNullOrEmpty(displayedValue))
            {
                var outputServices = this.Kernel.ServicesManager.ExecuteInternalService(ParametersManagerServicesId, new object[] { PMServicesType.GetNumeralValue, attribute, displayedValue });
                if (outputServices != null && outputServices.Length > 0 && outputServices[0] != null)
                {
                    rawValue = outputServices[0].ToString();
                }
            }

            return rawValue;
        }
        /// <summary>
        /// Looks the parameter up in ramConfiguration and returns its named attribute. Empty ids,
        /// no RAM configuration or an unknown parameter give null, which the callers treat as
        /// "nothing to do".
        /// </summary>
        protected IAttribute GetAttributeOfParameterFromRAM(string parameterId, string attributeId)
        {
            if (!string.IsNullOrEmpty(parameterId) && !string.IsNullOrEmpty(attributeId)
                && this.ramConfiguration != null)
            {
                IParameter param = this.ramConfiguration.GetParameter(parameterId);
                if (param != null)
                {
                    return param.GetAttribute(attributeId);
                }
            }

            return null;
        }
        /// <summary>
        /// Strips the prefix from the register name, reads the rest as a zero-based bit index and
        /// tests that bit of currentValue parsed as a 16-bit unsigned integer. For example, prefix
        /// "C1", name "C104" and value "20" (binary 10100) test bit 4, which is set, so the result
        /// is true. A non-numeric suffix or a value that isn't a ushort gives false.
        /// </summary>
        private static bool IsCommandRegisterBitActive(string prefix, string registerName, string currentValue)
        {
            var isBitActive = false;

            if (registerName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)
                && int.TryParse(registerName.Substring(prefix.Length), NumberStyles.Integer, CultureInfo.InvariantCulture, out var bitNumber))
            {
                var values = GetBits(currentValue);
                if (values != null)
                {
                    isBitActive = values[bitNumber];
                }
            }

            return isBitActive;
        }
        /// <summary>
        /// LI numbers count from one, so LIn tests bit n-1. For example, "LI3" with value "4"
        /// (binary 100) tests bit 2 and returns true.
        /// </summary>
        private static bool IsLIRegisterBitActive(string registryName, string currentValue)
        {
            var isBitActive = false;

            if (registryName.StartsWith("LI", StringComparison.OrdinalIgnoreCase) && int.TryParse(registryName.Substring("LI".Length), NumberStyles.Integer, CultureInfo.InvariantCulture, out var chaValue))
            {
                var bitNumber = chaValue - 1;
                var values = GetBits(currentValue);
                if (values != null)
                {
                    isBitActive = values[bitNumber];
                }
            }

            return isBitActive;
        }
        /// <summary>
        /// BitConverter writes the two bytes in the machine's byte order, and BitArray numbers bits
        /// from the least significant bit of the first byte. On little-endian hosts index 0 is
        /// therefore the lowest bit of the value. Text that isn't an integer from 0 to 65535 gives
        /// null.
        /// </summary>
        private static BitArray GetBits(string value)
        {
            if (ushort.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var numericValue))
            {
                return new BitArray(BitConverter.GetBytes(numericValue));
            }

            return null;
        }
        /// <summary>
        /// The frequency feeds the FTA/F2A threshold checks behind channel activity, so the
        /// parameter set is worked out again.
        /// </summary>
        private void frhAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            this.ActivateParameterSet();
        }
        /// <summary>
        /// A channel assignment change can change which parameter set is active.
        /// </summary>
        private void chaxAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            this.ActivateParameterSet();
        }
        /// <summary>
        /// Motor running status gates the frequency threshold checks, so the active set may change.
        /// </summary>
        private void motorRunningAtt_ValueChanged(object sender, IAttribute attribute)
        {
            this.ActivateParameterSet();
        }
        /// <summary>
        /// A register bit can change both the channel activity behind the parameter set and the
        /// four CmdAndRef flags, so both are worked out again.
        /// </summary>
        private void registerBitAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            this.ActivateParameterSet();
            this.CmdAndRefRelatedParamsUpdate();
        }
        private void rcbAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            this.CmdAndRefRelatedParamsUpdate();
        }
        private void ap25Attribute_ValueChanged(object sender, IAttribute attribute)
        {
            this.ShowAndHideAlmeRixParametersfromDependentGroup();
        }
        /// <summary>
        /// Runs only when the drive identification's Drive_OCCT attribute reads exactly "1" and a
        /// device model exists. The cabinet group is then attached under the complete-settings
        /// subgroup of the full group and also under the top-level complete-settings group. Each of
        /// the seven groups ConfigurationR60 to ConfigurationR66 is attached under the Relay group,
        /// and any group that is missing is skipped.
        /// </summary>
        private void UpdateCabinetParameterGroups()
        {
            var relaysGroups = new List<string>
            {
                "ConfigurationR60", "ConfigurationR61", "ConfigurationR62",
                "ConfigurationR63", "ConfigurationR64", "ConfigurationR65", "ConfigurationR66"
            };
            // The cabinet check reads the system device parameter port, not the device model.
            var cabinetAttribute = this.systDevicePMPort.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_OCCT");
            if (cabinetAttribute != null && !string.IsNullOrEmpty(cabinetAttribute.AsString()) && cabinetAttribute.AsString() == "1" && this.deviceModel != null)
            {
                var fullGroupChildGroup = this.deviceModel.GetGroup(Full_Group);
                if (fullGroupChildGroup != null)
                {
                    var fullGroupFirstChildGroup = fullGroupChildGroup.GetSubgroup(CompleteSettings_Group);
                    var cabinetGroup = this.deviceModel.GetGroup(cabinetGroupId);
                    if (cabinetGroup != null && fullGroupFirstChildGroup != null)
                    {
                        fullGroupFirstChildGroup.AddSubGroup(cabinetGroup);
                    }
                }

                var configurationGroup = this.deviceModel.GetGroup(CompleteSettings_Group);
                var configurationCabinetGroup = this.deviceModel.GetGroup(cabinetGroupId);

                if (configurationGroup != null && configurationCabinetGroup != null)
                {
                    configurationGroup.AddSubGroup(configurationCabinetGroup);
                }

                var relayGroup = this.deviceModel.GetGroup("Relay");
                foreach (var relayGroupName in relaysGroups)
                {
                    var relayGroupChildGroup = this.deviceModel.GetGroup(relayGroupName);
                    if (relayGroup != null && relayGroupChildGroup != null)
                    {
                        relayGroup.AddSubGroup(relayGroupChildGroup);
                    }
                }
            }
        }
        /// <summary>
        /// Cleans the get, set and trap community names of the SNMP configuration by cutting each
        /// one at its embedded NUL characters and writing the result back. A name whose
        /// configuration, parameter or Value is missing is skipped.
        /// </summary>
        private void UpdateCommunityNameParameters()
        {
            IAttribute getCommunityAttribute = this.deviceModel?.GetConfiguration("SNMP")?.GetParameter("GetCommunityName")?.GetAttribute("Value");
            IAttribute setCommunityAttribute = this.deviceModel?.GetConfiguration("SNMP")?.GetParameter("SetCommunityName")?.GetAttribute("Value");
            IAttribute trapCommunityAttribute = this.deviceModel?.GetConfiguration("SNMP")?.GetParameter("TrapCommunityName")?.GetAttribute("Value");

            if (getCommunityAttribute != null)
            {
                var getCommunityValue = this.RemoveInvalidCharacters(getCommunityAttribute.AsString());
                getCommunityAttribute.ChangeFrom(this, getCommunityValue, true);
            }

            if (setCommunityAttribute != null)
            {
                var setCommunityValue = this.RemoveInvalidCharacters(setCommunityAttribute.AsString());
                setCommunityAttribute.ChangeFrom(this, setCommunityValue, true);
            }

            if (trapCommunityAttribute != null)
            {
                var trapCommunityValue = this.RemoveInvalidCharacters(trapCommunityAttribute.AsString());
                trapCommunityAttribute.ChangeFrom(this, trapCommunityValue, true);
            }
        }
        /// <summary>
        /// Keeps the text before the first NUL; when the text starts with a NUL, it keeps the piece
        /// after it instead. So "abc\0\0" gives "abc" and "\0abc" gives "abc". Text without a NUL
        /// is returned unchanged.
        /// </summary>
        private string RemoveInvalidCharacters(string value)
        {
            if (value.Contains("\0"))
            {
                var splitValues = value.Split('\0');
                if (splitValues.Length > 0)
                {
                    if (splitValues[0] != string.Empty)
                    {
                        value = splitValues[0];
                    }
                    else
                    {
                        value = splitValues[1];
                    }
                }
            }

            return value;
        }
        /// <summary>
        /// Appends each key of dicoPossibleValues to enumRange, separated by "§", then closes with
        /// "}". A separator is added only while the builder is longer than two characters, so a
        /// builder holding "{" with the keys Low and High ends as "{Low§High}". A null dictionary
        /// appends nothing, not even the brace.
        /// </summary>
        private void AppendPossibleValuesCodes(StringBuilder enumRange, Dictionary<string, int> dicoPossibleValues)
        {
            if (dicoPossibleValues != null)
            {
                foreach (string possibleValue in dicoPossibleValues.Keys)
                {
                    // For the first value no need to insert separator
                    if (enumRange.Length > 2)
                    {
                        enumRange.Append("§");
                    }

                    enumRange.Append(possibleValue);
                }

                // End off the enumeration and ensure previous value has been enclosed
                enumRange.Append("}");
            }
        }
        /// <summary>
        /// Finds the GP of the parameter's configuration, looks up the attribute's mnemonic
        /// (returned through sMnemo) and pushes the new value into that GP's interpreter. If the
        /// interpreter accepts it, the value property is refreshed. With consistency enabled, the
        /// modified parameters and visibility changes are also passed on. A rejected value only
        /// refreshes that parameter's attributes. Persisted handling runs for any attribute whose
        /// parent is a parameter inside a configuration, whether it is mapped or not.
        /// </summary>
        private void HandleParameterValueChange(object sender, IAttribute attribute, ref string sMnemo)
        {
            var param = attribute.Parent as IParameter;
            if (param != null)
            {
                var conf = param.Parent as IConfiguration;
                if (conf != null)
                {
                    var confId = conf.Id;
                    // The configuration id must have an entry in dicoGpByConfId; the dictionary
                    // indexer throws otherwise.
                    var gp = this.dicoGpByConfId[confId];
                    if (gp.dicoParamMnemoByAttValue.ContainsKey(attribute))
                    {
                        var interpreter = gp.ps3Interpreter;
                        sMnemo = gp.dicoParamMnemoByAttValue[attribute];
                        if (interpreter.ParameterMnemos.Contains(sMnemo))
                        {
                            var newValue = this.GetParameterValue(sMnemo, attribute, interpreter);
                            if (interpreter.SetParameterCurrentValue(sMnemo, newValue) == true)
                            {
                                this.UpdateParameterValueProperty(gp.dicoParamByMnemo[sMnemo]);

                                if (this.bConsistencyEnabled)
                                {
                                    ((IBaseHandlerManager)this._baseHandlerManager).GpConsistencyHandler.IsGpConsistencyEnable =
                                        this.bConsistencyEnabled;
                                    // A monitored parameter that isn't in
                                    // MonitoredSettingsParamList updates only itself. Any other
                                    // accepted change updates every parameter the interpreter
                                    // reports as modified.
                                    var listParamsToUpdate =
                                        this.monitoredParameters.Contains(sMnemo) &&
                                        !this.MonitoredSettingsParamList.Contains(sMnemo)
                                            ? new List<string> {sMnemo}
                                            : interpreter.GetParametersThatHaveBeenModified();
                                    this.UpdateParameters(sender, listParamsToUpdate, gp);

                                    List<string> hiddenParameters =
                                        ((IDtmInterpreter)interpreter).GetParametersVisibilityThatHaveBeenModified();
                                    ((IBaseHandlerManager)this._baseHandlerManager).DtmParameterVisibilityHandler
                                        .UpdateParametersVisibility(sender, hiddenParameters);
                                }
                            }
                            else
                            {
                                // Update the param atts in case of not updated param
                                this.UpdateParameter(sender, sMnemo, gp);
                            }
                        }
                        else
                        {
                            // manage access inprogress // UpdatedGP notif not allowed for this table
                            this.gpAccessInProgressNotifNotAllowed = false;
                        }
                    }

                    // handle persisted value
                    this.HandleParameterPersisted(param);
                }
            }
        }
        /// <summary>
        /// For persisted parameters only, it marks the data set as ValidModified, writing only when
        /// the state isn't already that. In connected DTM mode it also sends the parameter-changed
        /// notification. Non-persisted parameters cause no state change.
        /// </summary>
        private void HandleParameterPersisted(IParameter parameter)
        {
            if (parameter.Persisted)
            {
                if (((Attribute)this.dataSetState).AsString() != ValidModified)
                {
                    ((Attribute)this.dataSetState).ChangeFromString(this, ValidModified, true);
                }

                if (this.kernel.DtmMode == DtmMode.ConnectedMode)
                {
                    this.NotifyToFDTOnParameterChanged();
                }
            }
        }
        /// <summary>
        /// Compares the exact, case-sensitive string "NO"; a null synchronization attribute does
        /// nothing.
        /// </summary>
        private void HandleSynchronizationAtt()
        {
            if (this.synchronizationAtt != null)
            {
                // If the user has forced the device online then the ConfigurationCounter is reset
                if (this.synchronizationAtt.AsString().Equals("NO"))
                {
                    this.ResetDeviceConfigurationCounter();
                }
            }
        }

        /// <summary>
        /// Alpha parameters get the simple update, Enum and Time share the enumerated update, and
        /// Register and Mixed each have their own. Any other type is left untouched.
        /// </summary>
        private void UpdateParameterByType(object sender, string sMnemo, struct_GP gp, DtmParameter.EnumType paramType)
        {
            switch (paramType)
            {
                case DtmParameter.EnumType.Alpha:
                    this.UpdateSimpleParameterAttributes(sender, sMnemo, gp);
                    break;
                case DtmParameter.EnumType.Enum:
                case DtmParameter.EnumType.Time:
                    this.UpdateEnumerateParameterAttributes(sender, sMnemo, gp);
                    break;
                case DtmParameter.EnumType.Register:
                    this.UpdateRegisterParameterAttribute(sender, sMnemo, gp);
                    break;
                case DtmParameter.EnumType.Mixed:
                    this.UpdateMixedParameterAttributes(sender, sMnemo, gp);
                    break;
            }
        }

        /// <summary>
        /// Skipped while a configuration is loading, or when the mnemonic is not in the GP.
        /// Otherwise it refreshes the factory value attribute from the interpreter. Then, only if
        /// the first configuration named in _DEVICE_CONFIG exists in the device model, it copies
        /// the factory value onto AttributeUserfsvalue of the same parameter.
        /// </summary>
        private void UpdateParameterFactoryValuesIfPretreatment(object sender, string sMnemo, struct_GP gp)
        {
            if (gp.dicoParamByMnemo.ContainsKey(sMnemo)
                && !this.bAConfIsLoading)
            {
                this.UpdateParameterFactoryValueAttribute(sender, sMnemo, gp.dicoParamByMnemo[sMnemo], gp.ps3Interpreter);
                this.modelCopier.Reset();
                this.modelCopier.AddAttributeToCopy(AttributeFactoryvalue, AttributeUserfsvalue);
                if (this.deviceModel.GetConfiguration(_DEVICE_CONFIG[0]) != null)
                {
                    this.modelCopier.CopyParameter(
                        gp.dicoParamByMnemo[sMnemo],
                        gp.dicoParamByMnemo[sMnemo]);
                }
            }
        }

        /// <summary>
        /// Picks the extra-data parameter model for a tab and returns the group at that tab's path
        /// in it, handing the model back through extraDataParametersManager. PanelBuilder always
        /// uses the MCE module. ApmSe chooses the module from the drive family: APMStandard,
        /// APMLowHarmonic or the APMLSTD constant. An unknown family leaves the ref as it was
        /// passed in, but the group is still looked up in it. Any other tab, or an empty drive
        /// family, returns null.
        /// </summary>
        private IGroup GetPanelBuilderGroup(string tabName, ref ParametersManagerBrick extraDataParametersManager)
        {
            if (string.Compare(tabName, "PanelBuilder", StringComparison.Ordinal) == 0)
            {
                extraDataParametersManager = this.kernel.ElementsProvider.GetElement(
                        "NERA#DEV#Drive$DEV#MCE#DeviceModule.CD.ExtraData.ParameterModel") as
                    ParametersManagerBrick;
                return extraDataParametersManager?.GetElement(panelBuilderGroupPath) as IGroup;
            }
            
            if (string.Compare(tabName, "ApmSe", StringComparison.Ordinal) == 0)
            {
                IAttribute driveFamilyAttribute = this.driveIdentParam.GetAttribute("Drive_Family");

                if (driveFamilyAttribute != null &&
                    !string.IsNullOrEmpty(driveFamilyAttribute.AsString()) )
                {
                    if (string.Compare(driveFamilyAttribute.AsString(), "APMStandard", StringComparison.Ordinal) == 0)
                    {
                        extraDataParametersManager = this.kernel.ElementsProvider.GetElement(
                                "NERA#DEV#Drive$DEV#APMSEModule#DeviceModule.CD.ExtraData.ParameterModel") as
                            ParametersManagerBrick;
                    }
                    else if (string.Compare(driveFamilyAttribute.AsString(), "APMLowHarmonic", StringComparison.Ordinal) == 0)
                    {
                        extraDataParametersManager = this.kernel.ElementsProvider.GetElement(
                                "NERA#DEV#Drive$DEV#APMSE_LH_Module#DeviceModule.CD.ExtraData.ParameterModel") as
                            ParametersManagerBrick;
                    }
                    else if (string.Compare(driveFamilyAttribute.AsString(), APMLSTD, StringComparison.Ordinal) == 0)
                    {
                        extraDataParametersManager = this.kernel.ElementsProvider.GetElement(
                                "NERA#DEV#Drive$DEV#APMLSEModule#DeviceModule.CD.ExtraData.ParameterModel") as
                            ParametersManagerBrick;
                    }
                    return extraDataParametersManager?.GetElement(apmSeGroupPath) as IGroup;
                }

                return null;
            }

            return null;
        }
    }
}
