/*
 * Bridges device-model parameters and attributes to per-configuration interpreter state held in
 * dicoGpByConfId. It converts values between raw, displayed and percentage forms, and runs the
 * consistency, factory-setting, copy/restore and synchronization workflows on the RAM
 * configuration. Most lookups follow the chain parameter, parent configuration Id, struct_GP
 * entry, then its ps3Interpreter, and return null, empty or zero when any link is missing. Most
 * methods swallow exceptions and return their default result; ResetToFactorySetting,
 * ExecuteAdvancedEthernetFCS and ExecuteOemFactorySettings rethrow. Copy, restore and factory
 * reset run their bulk changes between DisableConsistency and EnableConsistency, and
 * EnableConsistency then calls UpdateParameters for each processed entry.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Globalization;
using System.Text.RegularExpressions;

using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Mixed;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Configurations;

using CommonDtmInterfaces.CommonInterfaces;
using CommonDtmInterfaces;
using CommonDtmComponent.CommonDtmParameterManager;
using CommonDtmComponent;
using CommonParameterTemplates;
using ArchitectureLayer.Services;
using CommonDtmShared;
using NeraInterpreter;

namespace NeraParametersManager
{
    #region Public class

    /// <summary>
    /// Nera Parameter manager
    /// </summary>
    public partial class NeraParametersManagerBrick : DtmParameterManagerBrick, IAsynchronousServiceLauncher
    {
        #region Public methods

        /// <summary>
        /// Get possible displayed values for an enumerable attribute
        /// </summary>
        /// <param name="attribute">Concerned enumerable attribute</param>
        /// <returns>Possible displayed enumerated values</returns>
        public Dictionary<string, int> GetEnumIdsAndPossibleValues(IAttribute attribute)
        {
            // Stays null when the attribute is not enumerable, its parameter has no configuration
            // parent, or no interpreter mnemonic is registered for it; callers must handle null.
            Dictionary<string, int> diRet = null;
            try
            {
                // Test if attribute has parents
                if (attribute.Parent != null)
                {
                    // Test if it is an enumerable attribute
                    IParameter param = (attribute.Parent as IParameter);
                    // The parameter's parent must be a configuration because its Id is the key
                    // into dicoGpByConfId; attributes under groups or other containers fall
                    // through to null.
                    if ((param != null) && (attribute is ParametersManager.Valorizations.Attributes.Enum.IEnumerableAttribute)
                        && ((param.Parent as IConfiguration) != null))
                    {
                        string confId = (param.Parent as IConfiguration)?.Id;
                        if (dicoGpByConfId.ContainsKey(confId))
                        {
                            struct_GP gp = dicoGpByConfId[confId];
                            // dicoParamMnemoByAttValue is keyed by the attribute itself, so only
                            // attributes registered for this configuration entry resolve to a
                            // mnemonic.
                            if ((gp != null) && (gp.dicoParamMnemoByAttValue.ContainsKey(attribute)))
                            {
                                INeraInterpreter ps3Int = gp.ps3Interpreter;
                                string strMnemo = gp.dicoParamMnemoByAttValue[attribute];
                                // The mnemonic must also be known to the interpreter; a registered
                                // but unknown mnemonic yields null instead of an interpreter
                                // error.
                                if (ps3Int.ParameterMnemos.Contains(strMnemo))
                                {
                                    // The interpreter builds the string-to-int dictionary, so the
                                    // keys and values are exactly what it defines for this
                                    // mnemonic.
                                    diRet = ps3Int.GetParameterPossibleValues(strMnemo);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            { }
            // A null attribute faults on attribute.Parent, and the empty catch turns that into a
            // null return as well.
            return diRet;
        }

        /// <summary>
        /// Get the raw value of the attribute for a given parameter
        /// </summary>
        /// <param name="deviceParameter">concerned deviceParameter</param>
        /// <param name="attributeId">Concerned attribute of this parameter</param>
        /// <returns>Its raw value</returns>
        public string GetRawValueOfAttribute(ICustomParameter deviceParameter, string attributeId)
        {
            // Null is returned for any attributeId other than the four Displayed* names, and
            // whenever the configuration entry or interpreter parameter is missing.
            string sRet = null;
            try
            {
                // Test if it is a deviceParameter
                if ((deviceParameter != null) && (deviceParameter.Parent as IConfiguration) != null)
                {
                    string confId = deviceParameter.Parent.Id;
                    if (dicoGpByConfId.ContainsKey(confId))
                    {
                        struct_GP gp = dicoGpByConfId[confId];
                        if (gp != null)
                        {
                            // The device parameter Id is used directly as the interpreter mnemonic
                            // here; GetEnumIdsAndPossibleValues maps through
                            // dicoParamMnemoByAttValue instead.
                            DtmParameter ps3Param = gp.ps3Interpreter.GetParameter(deviceParameter.Id);
                            if (ps3Param != null)
                            {
                                // Each case returns the interpreter's stored number rather than
                                // its formatted display text; compare GetEditModeValueOfAttribute,
                                // which returns the formatted form for the same Ids.
                                switch (attributeId)
                                {
                                    case "DisplayedValue":
                                        // Invariant culture keeps the text independent of the
                                        // user's regional settings, so callers can parse it back
                                        // reliably.
                                        sRet = ps3Param.CurrentValue.ToString(CultureInfo.InvariantCulture);
                                        break;
                                    case "DisplayedMinValue":
                                        sRet = ps3Param.MinimumValue.ToString(CultureInfo.InvariantCulture);
                                        break;
                                    case "DisplayedMaxValue":
                                        sRet = ps3Param.MaximumValue.ToString(CultureInfo.InvariantCulture);
                                        break;
                                    case "DisplayedFactoryValue":
                                        sRet = ps3Param.DefaultValue.ToString(CultureInfo.InvariantCulture);
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            { }
            return sRet;
        }

        /// <summary>
        /// Get final value of the attribute for a given parameter, according to the displayed mode
        /// </summary>
        /// <param name="deviceParameter">concerned deviceParameter</param>
        /// <param name="attributeId">Concerned attribute of this parameter</param>
        /// <returns>Its displayed value</returns>
        public string GetEditModeValueOfAttribute(ICustomParameter deviceParameter, string attributeId)
        {
            // Null is the result for non-DeviceParameter inputs, for unknown attributeId values
            // and for any exception.
            string sRet = null;
            try
            {
                // Test if it is a deviceParameter
                if (deviceParameter != null)
                {
                    // Only concrete DeviceParameter instances are handled, because
                    // HasLinkedAttributes and GetParameterId need that type.
                    DeviceParameter dvcPrm = deviceParameter as DeviceParameter;
                    if (dvcPrm != null)
                    {
                        string confId = deviceParameter.Parent.Id;
                        // A parameter that has linked attributes and lives in the visibility
                        // configuration (Id compared case-insensitively) is resolved against the
                        // RAM configuration's interpreter entry; every other parameter uses its
                        // own parent's entry.
                        if (dvcPrm.HasLinkedAttributes() &&
                            string.Equals(dvcPrm.Parent.Id, _visibilityConfigurationId, StringComparison.InvariantCultureIgnoreCase))
                        {
                            confId = _ramConfigurationId;
                        }
                        // The interpreter-side Id comes from GetParameterId rather than dvcPrm.Id,
                        // and it is used for every interpreter call below.
                        string paramId = GetParameterId(dvcPrm);
                        if (dicoGpByConfId.ContainsKey(confId))
                        {
                            struct_GP gp = dicoGpByConfId[confId];
                            if (gp != null)
                            {
                                INeraInterpreter ps3Int = gp.ps3Interpreter;
                                // extAtt may be null; the Value and Conf0Value branches then
                                // convert raw 0.
                                IExtendedAttribute extAtt = deviceParameter.GetAttribute(attributeId);
                                // The Displayed* cases ignore the stored attribute and ask the
                                // interpreter for its formatted text; DisplayedConf0Value shares
                                // the current-value path with DisplayedValue.
                                switch (attributeId)
                                {
                                    case "DisplayedValue":
                                    case "DisplayedConf0Value":
                                        sRet = ps3Int.GetParameterDisplayedCurrentValue(paramId);
                                        break;
                                    case "DisplayedMinValue":
                                        sRet = ps3Int.GetParameterDisplayedMinValue(paramId);
                                        break;
                                    case "DisplayedMaxValue":
                                        sRet = ps3Int.GetParameterDisplayedMaxValue(paramId);
                                        break;
                                    case "DisplayedFactoryValue":
                                        sRet = ps3Int.GetParameterDisplayedDefaultValue(paramId);
                                        break;
                                    case "Value":
                                        // For raw enumerable parameters, the displayed value should be taken directly from the attribute.
                                        if ((extAtt != null) && (!(extAtt is AbstractMixedAttribute))
                                            && (extAtt is ParametersManager.Valorizations.Attributes.Enum.IEnumerableAttribute))
                                        {
                                            sRet = extAtt.AsDisplayedValue();
                                        }
                                        else
                                        {
                                            // Numeric path: the attribute object becomes text and
                                            // is parsed as a signed integer. For example, 250
                                            // becomes "250", then 250, and the interpreter formats
                                            // it. If parsing fails, for "12.5" or null text,
                                            // lRawValue is 0 and 0 is formatted.
                                            long lRawValue = 0;
                                            if (extAtt != null)
                                            {
                                                sRet = extAtt.AsObject().ToString();
                                            }
                                            long.TryParse(sRet, NumberStyles.Integer, CultureInfo.InvariantCulture, out lRawValue);
                                            // The interpreter applies the parameter's display
                                            // transformation to the raw integer, for example
                                            // scaling or an enumerated label.
                                            sRet = ps3Int.TransformRealValueToDisplayedValue(paramId, lRawValue);
                                        }
                                        break;
                                    // Conf0Value is converted exactly like Value: display text for
                                    // plain enumerable attributes, interpreter formatting of the
                                    // parsed integer otherwise.
                                    case "Conf0Value":
                                        if ((extAtt != null) && (!(extAtt is AbstractMixedAttribute))
                                        && (extAtt is ParametersManager.Valorizations.Attributes.Enum.IEnumerableAttribute))
                                        {
                                            sRet = extAtt.AsDisplayedValue();
                                        }
                                        else
                                        {
                                            long lRawValue = 0;
                                            if (extAtt != null)
                                            {
                                                sRet = extAtt.AsObject().ToString();
                                            }
                                            long.TryParse(sRet, NumberStyles.Integer, CultureInfo.InvariantCulture, out lRawValue);
                                            sRet = ps3Int.TransformRealValueToDisplayedValue(paramId, lRawValue);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            { }
            // Any exception, for example a parameter without a parent, ends in the empty catch and
            // a null result.
            return sRet;
        }

        /// <summary>
        /// Transform a displayed value into a real value
        /// </summary>
        /// <param name="deviceParameter">concerned device parameter</param>
        /// <param name="attributeId">Concerned attribute of this parameter</param>
        /// <param name="displayedValue">Concerned displayed value</param>
        /// <returns>Real value</returns>
        public string TransformDisplayedValueToRealValue(ICustomParameter deviceParameter, string attributeId, string displayedValue)
        {
            // The nullable long separates "no conversion possible" (null result) from a genuine
            // real value of 0.
            long? lRet = null;
            try
            {
                // Test if it is a deviceParameter
                if ((deviceParameter != null) && (deviceParameter.Parent as IConfiguration) != null)
                {
                    string confId = deviceParameter.Parent.Id;
                    if (dicoGpByConfId.ContainsKey(confId))
                    {
                        struct_GP gp = dicoGpByConfId[confId];
                        if (gp != null)
                        {
                            INeraInterpreter ps3Int = gp.ps3Interpreter;
                            // The Id must be in the interpreter's mnemonic list and resolve to an
                            // interpreter parameter. attributeId is not consulted, so every
                            // attribute of the parameter converts the same way.
                            if ((ps3Int.ParameterMnemos.Contains(deviceParameter.Id)) &&
                              (ps3Int.GetParameter(deviceParameter.Id) != null))
                            {
                                // The interpreter parses displayedValue and maps it back to the
                                // integer stored on the device; an exception here ends as a null
                                // return.
                                lRet = ps3Int.TransformDisplayedValueToRealValue(deviceParameter.Id, displayedValue);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            { }

            // The long is returned as text for symmetry with the other string-based accessors;
            // callers parse it back, as GetPercentageModeValueOfAttribute does.
            if (lRet != null)
            {
                return lRet.ToString();
            }
            return null;
        }

        /// <summary>
        /// Get the attribute in percentage mode for a given parameter 
        /// </summary>
        /// <param name="customParameter">Concerned Parameter</param>
        /// <param name="attributeId">attribute Id</param>
        /// <returns>The value in percentage mode</returns>
        public string GetPercentageModeValueOfAttribute(ICustomParameter customParameter, string attributeId)
        {
            // Falls back to the unit-stripped displayed text when parsing fails or the range is
            // empty, and stays null when the parameter cannot be resolved.
            string displayedValue = null;
            try
            {
                DeviceParameter dvcPrm = customParameter as DeviceParameter;
                if ((dvcPrm != null) && (dvcPrm.Parent as IConfiguration) != null)
                {
                    string confId = dvcPrm.Parent.Id;
                    if (dicoGpByConfId.ContainsKey(confId))
                    {
                        struct_GP gp = dicoGpByConfId[confId];
                        if (gp != null)
                        {
                            DtmParameter ps3Param = gp.ps3Interpreter.GetParameter(dvcPrm.Id);
                            if (ps3Param != null)
                            {
                                // Minimum and maximum come from the interpreter parameter and
                                // bound the percentage scale.
                                long lmin = ps3Param.MinimumValue;
                                long lMax = ps3Param.MaximumValue;
                                // The current displayed value is taken from the parameter, and its
                                // unit label is removed so only the number text reaches the
                                // interpreter conversion.
                                displayedValue = dvcPrm.DisplayedValue;
                                if (!string.IsNullOrEmpty(dvcPrm.UnitLabel))
                                {
                                    displayedValue = displayedValue.Replace(dvcPrm.UnitLabel, string.Empty);
                                }
                                long lVal = 0;
                                // The displayed text is converted back to the raw integer through
                                // TransformDisplayedValueToRealValue, so the percentage is
                                // computed on raw units, not formatted ones.
                                if (long.TryParse(TransformDisplayedValueToRealValue(dvcPrm, attributeId, displayedValue), out lVal))
                                {
                                    // For these two Ids the scale starts at 0, and both the
                                    // maximum and the value are taken as magnitudes. For example,
                                    // max -500 and value -250 become 500 and 250, giving 50.
                                    if (dvcPrm.Id.Equals("FRH") || dvcPrm.Id.Equals("RFR"))
                                    {
                                        lmin = 0;
                                        if (Math.Sign(lMax) == -1)
                                        {
                                            lMax = -1 * lMax;
                                        }
                                        if (Math.Sign(lVal) == -1)
                                        {
                                            lVal = -1 * lVal;
                                        }
                                    }
                                    // Percentage = (value - min) * 100 / (max - min). For example,
                                    // min -100, max 100, value 0 gives 100 * 100 / 200 = 50; min
                                    // 0, max 600, value 150 gives 25.
                                    long ldiff = lMax - lmin;
                                    long lratio = lVal - lmin;
                                    // A zero span would divide by zero, so the unit-stripped
                                    // displayed text is returned unchanged.
                                    if (ldiff != 0)
                                    {
                                        double perVal = (Convert.ToDouble(lratio * 100)) / Convert.ToDouble(ldiff);
                                        // Rounded to two decimals, and formatted with invariant
                                        // culture so the separator is always a dot, for example
                                        // "33.33".
                                        perVal = Math.Round(perVal, 2);
                                        displayedValue = Convert.ToString(perVal, CultureInfo.InvariantCulture);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return displayedValue;
        }

        /// <summary>
        /// Update "icon" properties of the parameters from the ATV320 system
        /// These parameters are updated from the RAM configuration
        /// </summary>
        public virtual void UpdateReadOnlyPropertyOfParameters()
        {
            try
            {
                if (systemDevice != null)
                {
                    // Gating-off counts as active when either the motor-run status or the
                    // current-injection status reads true.
                    bool motorRunning = motorRunStatusAttribute.AsBoolean();
                    bool currentInjectionOn = currentInjectionStatusAttribute.AsBoolean();
                    //If some parameters are unlocked or some parameters are locked, the interface must be updated
                    if (gatingOffActivated != (motorRunning || currentInjectionOn))
                    {
                        // Work happens only on a transition of the combined state: the stored flag
                        // is updated and ramConfiguration.GetParameters() is called. Repeated
                        // calls with an unchanged state do nothing.
                        gatingOffActivated = (motorRunning || currentInjectionOn);
                        ramConfiguration.GetParameters();
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Get the parameter unit
        /// </summary>
        /// <param name="parameter">Concerned parameter</param>
        /// <returns>unit of the parameter</returns>
        public string GetParameterUnitId(IParameter parameter)
        {
            // Uses the active interpreter entry, not the parameter's own configuration. Returns
            // null when ActiveGP or its interpreter is missing. The parameter must not be null,
            // because this method has no catch.
            return ActiveGP?.ps3Interpreter?.GetParameterUnitId(parameter.Id);
        }

        /// <summary>
        /// Get the parameter unit
        /// </summary>
        /// <param name="parameter">Concerned parameter</param>
        /// <returns>unit of the parameter</returns>
        public string GetParametersUnitId(IParameter parameter)
        {
            // Empty string, not null, is the fallback when the unit Id, unit parameter or
            // short-label attribute is missing, or when any step throws.
            string shortLabelValue = string.Empty;
            try
            {
                // The interpreter supplies a unit parameter Id, which is looked up in
                // dicoUnitParameterById; that unit parameter's short-label attribute becomes the
                // result. A null unit Id makes ContainsKey throw, and the catch turns that into
                // the empty fallback.
                string unitParamId = ActiveGP.ps3Interpreter.GetParameterUnitId(parameter.Id);
                if (dicoUnitParameterById != null)
                {
                    if (dicoUnitParameterById.ContainsKey(unitParamId))
                    {
                        IParameter unitParameter = dicoUnitParameterById[unitParamId];
                        if (unitParameter != null)
                        {
                            IExtendedAttribute unitAttribute = unitParameter.GetAttribute(AttributeShortlabel);
                            if (unitAttribute != null)
                            {
                                shortLabelValue = unitAttribute.AsString();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return shortLabelValue;
        }

        /// <summary>
        /// Get an identification value of the drive for the given attribute code
        /// </summary>
        /// <returns>Identification value</returns>
        public ushort GetIdentificationParameter(string code)
        {
            // Zero is returned when the attribute is missing or its text is not a valid ushort (0
            // to 65535); for example, "70000" or "abc" both give 0.
            ushort constructor = 0;
            try
            {
                IAttribute constructorNumAtt = driveIdentParam.GetAttribute(code);
                if (constructorNumAtt != null)
                {
                    ushort.TryParse(constructorNumAtt.AsString(), out constructor);
                }
            }
            catch (Exception)
            { }
            return constructor;
        }

        /// <summary>
        /// The consistency of the parameter will be re-enabled
        /// </summary>
        /// <returns>True if enabled</returns>
        public bool EnableConsistency()
        {
            try
            {
                // Each configuration entry is processed in turn, and its interpreter work and
                // model updates run under LockAccess so other threads do not see a half-enabled
                // state.
                foreach (struct_GP gp in dicoGpByConfId.Values)
                {
                    // An entry is processed only when the consistency handler exists and its
                    // DisableConsistency returns true; otherwise that entry is skipped and
                    // bConsistencyEnabled keeps its earlier value.
                    if (_baseHandlerManager?.GpConsistencyHandler?.DisableConsistency() == true)
                    {
                        lock (LockAccess)
                        {
                            bool consistencyEnabled = gp.ps3Interpreter.EnableConsistency();
                            List<string> listMnemo = new List<string>(gp.ps3Interpreter.GetParametersMnemo());
                            // The interpreter's result is written both to the handler and to the
                            // shared bConsistencyEnabled field, so with several entries the last
                            // one processed decides the returned value.
                            _baseHandlerManager.GpConsistencyHandler.IsGpConsistencyEnable = bConsistencyEnabled = consistencyEnabled;
                            // The unanchored pattern matches a 'P', then 0 or 1, then two digits
                            // anywhere in a mnemonic. For example, "P012" and "P199" match, and
                            // "P200" does not.
                            Regex regex = new Regex(@"[P][0-1][0-9][0-9]");
                            List<string> monitoredParams = new List<string>();
                            foreach (string item in listMnemo)
                            {
                                if (regex.IsMatch(item))
                                    monitoredParams.Add(item);
                            }
                            // Every mnemonic matching the pattern is removed from listMnemo, so
                            // UpdateParameters below never receives them.
                            for (int i = listMnemo.Count - 1; i >= 0; i--)
                            {
                                if (monitoredParams.Contains(listMnemo[i]))
                                {
                                    listMnemo.RemoveAt(i);
                                    i = listMnemo.Count - 1;
                                }
                            }

                            // The remaining mnemonics are passed to UpdateParameters for this
                            // entry while the lock is still held.
                            UpdateParameters(this, listMnemo, gp);
                            foreach (KeyValuePair<string, IParameter> paramByMnemo in gp.dicoParamByMnemo)
                            {
                                // Range checking is switched back on for parameters outside the
                                // monitoredParameters field and for those in
                                // MonitoredSettingsParamList. The monitoredParams list built above
                                // is local and is not used in this test.
                                if (!monitoredParameters.Contains(paramByMnemo.Key) || MonitoredSettingsParamList.Contains(paramByMnemo.Key))
                                {
                                    IAttribute valueAttribute = paramByMnemo.Value.GetAttribute("Value");
                                    if (valueAttribute != null && valueAttribute.Range != null)
                                    {
                                        valueAttribute.Range.CheckRangeEnabled = true;
                                    }
                                }
                            }
                        }
                    }
                }
                // The initialisation flag is cleared after the loop even when no entry was
                // processed, but not when an exception escapes earlier.
                if (bParameterInitialisationInProgress)
                {
                    bParameterInitialisationInProgress = false;
                }
            }
            catch (Exception)
            { }
            // Returns the shared field, which can hold an earlier call's result if no entry passed
            // the handler check in this call.
            return bConsistencyEnabled;
        }

        /// <summary>
        /// The consistency of the parameter will be disabled
        /// </summary>
        /// <returns>True if enabled</returns>
        public bool DisableConsistency()
        {
            // Starts true and is ANDed with each interpreter's result, so one failure gives false.
            // Interpreters already disabled leave it unchanged, and an empty dictionary gives
            // true.
            bool bRet = true;
            try
            {
                foreach (struct_GP gp in dicoGpByConfId.Values)
                {
                    lock (LockAccess)
                    {
                        // An interpreter's DisableConsistency is called only when it is not
                        // already disabled, so repeated calls do not call it again.
                        if (!gp.ps3Interpreter.ConsistencyDisabled)
                        {
                            bRet &= gp.ps3Interpreter.DisableConsistency();
                        }
                    }
                    // Range checks are turned off on every parameter's Value attribute, outside
                    // the lock and regardless of the interpreter's result, so out-of-range values
                    // can be written during bulk changes.
                    foreach (KeyValuePair<string, IParameter> paramByMnemo in gp.dicoParamByMnemo)
                    {
                        IAttribute valueAttribute = paramByMnemo.Value.GetAttribute("Value");
                        if (valueAttribute != null && valueAttribute.Range != null)
                        {
                            valueAttribute.Range.CheckRangeEnabled = false;
                        }
                    }
                }
                // The shared field becomes the inverse of the overall result; if an exception
                // occurs, the field is not updated.
                bConsistencyEnabled = !bRet;
            }
            catch (Exception)
            { }
            return bRet;
        }

        /// <summary>
        /// Check If last opened context was a project and not an hardware configuration
        /// </summary>
        /// <returns></returns>
        public bool IsSavedProject()
        {
            return openingTheSavedProject;
        }

        /// <summary>
        /// Check If the value of the parameter is mutable
        /// </summary>
        /// <returns></returns>
        public bool IsMutableParameter(IAttribute attribute)
        {
            // False is the default for a null attribute, a missing model or RAM parameter, or any
            // exception, for example when the RAM configuration itself is missing.
            bool bRet = false;
            try
            {
                if (attribute != null && attribute.Parent.Id != null)
                {
                    if (deviceModel != null)
                    {
                        // The check always uses the RAM configuration's parameter with the same Id
                        // as the attribute's parent, whatever configuration the attribute belongs
                        // to.
                        IParameter ramParam = deviceModel.GetConfiguration(_ramConfigurationId).GetParameter(attribute.Parent.Id);
                        if (ramParam != null)
                        {
                            IExtendedAttribute mutableParamAttribute = ramParam.GetAttribute("MutableValue");
                            // Only the exact, case-sensitive text "Mutable" counts as mutable.
                            if (mutableParamAttribute != null && (mutableParamAttribute.AsString().Equals("Mutable")))
                            {
                                bRet = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            { }
            return bRet;
        }

        /// <summary>
        /// Update the attribute "Name" of the device extra PM port with the name of the device (that is the description concatenated with the variant using format reference)
        /// </summary>
        public void UpdateDeviceNameToEnvModel()
        {
            try
            {
                // Nothing is written when running as a control interface.
                if (kernel != null && kernel.IsControlInterface)
                {
                    return;
                }
                // Eight words are read from the parameters PAN0 to PAN7 in the RAM configuration;
                // a missing Value attribute leaves that word at 0.
                ushort[] nameIntegers = new ushort[8];
                for (int i = 0; i < 8; i++)
                {
                    if (ramConfiguration != null)
                    {
                        IAttribute paramValueAttribute = ramConfiguration.GetParameter("PAN" + i).GetAttribute("Value");
                        if (paramValueAttribute != null)
                        {
                            // The unboxing cast needs a boxed ushort; any other boxed type throws,
                            // and the catch then abandons the whole update.
                            nameIntegers[i] = (ushort)paramValueAttribute.AsObject();
                        }
                    }
                }
                // The eight words are converted to text by GetUintToString and written to the
                // extra port's device-name attribute if both exist.
                string uintToString = GetUintToString(nameIntegers);
                if (systExtraPMPort != null)
                {
                    IAttribute deviceNameAttribute = systExtraPMPort.GetAttribute(DeviceNameAttributePath);
                    if (deviceNameAttribute != null)
                    {
                        deviceNameAttribute.ChangeFrom(this, uintToString, true);
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Method to reset parameter to factory settings in Nera
        /// </summary>
        public void ResetToFactorySetting()
        {
            try
            {
                // Consistency is switched off for the reset and switched back on before the preset
                // FCS values are updated.
                DisableConsistency();
                ActiveGP.ps3Interpreter.ResetToFactorySettings();
                ActiveGP.ps3Interpreter.ResetToFactorySettings();
                EnableConsistency();
                UpdatePresetParameterFCSValue();
            }
            catch (Exception)
            {
                // On failure, consistency is restored before rethrowing, so the model is not left
                // unchecked. EnableConsistency swallows its own errors, so the original exception
                // still reaches the caller.
                EnableConsistency();
                throw;
            }
        }

        /// <summary>
        /// Clear Parameter HideAction attribute and WDTarray parameter for Protectable submenu
        /// </summary>
        public void ClearVisibilityList()
        {
            try
            {
                // Two independent steps: reset the PCD value in the RAM configuration, then
                // un-hide every hidden parameter of this group. Either step runs even if the
                // other's target is missing.
                string groupName = "ProtectableParameterList";
                if (deviceModel != null)
                {
                    IGroup protectableGroup = deviceModel.GetGroup(groupName);
                    if (ramConfiguration != null)
                    {
                        IParameter protectableParam = ramConfiguration.GetParameter("PCD");
                        if (protectableParam != null)
                        {
                            IExtendedAttribute paramvalueAtt = protectableParam.GetAttribute("Value");
                            if (paramvalueAtt != null)
                            {
                                // PCD's Value is set to the integer 0.
                                paramvalueAtt.ChangeFrom(this, 0, true);
                            }
                        }
                    }
                    if (protectableGroup != null)
                    {
                        IList<IParameter> paramList = protectableGroup.GetParameters();
                        if (paramList != null)
                        {
                            foreach (IParameter param in paramList)
                            {
                                // Only parameters currently hidden are changed, with the text
                                // "false", which avoids change notifications for parameters
                                // already visible.
                                if (param.GetAttribute("Hidden") != null && param.GetAttribute("Hidden").AsBoolean())
                                {
                                    param.GetAttribute("Hidden").ChangeFrom(this, "false", true);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Clear the favourites which will be available in MyMenu Group
        /// </summary>
        public void ClearMyMenuGroup()
        {
            try
            {
                if (deviceModel != null)
                {
                    IGroup myMenuGroup = deviceModel.GetGroup(MYMENU_GROUP);
                    if (myMenuGroup != null)
                    {
                        // Empties the group; a missing model or group makes this a no-op.
                        myMenuGroup.Clear();
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Update the ethernet parameter value properties after the parameter value has been changed
        /// </summary>
        /// <param name="parameter"></param>
        public void UpdateEthernetParameterValueProperty(IParameter parameter)
        {
            try
            {
                IAttribute attModifiedfs = null;
                IAttribute attModifiedCv = null;
                IAttribute attModifiedEx = null;
                bool isDifferentFromFactValue = false;
                // A null parameter or a missing Value attribute leaves all three properties
                // untouched.
                IAttribute valueMixAttribute = parameter?.GetAttribute("Value");
                if (valueMixAttribute != null)
                {
                    // The displayed text, not the raw object, is compared with the factory value
                    // in IsDifferentFromFactoryValue.
                    string paramDisplayedValue = valueMixAttribute.AsDisplayedValue();
                    IExtendedAttribute valueEXAttribute = valueMixAttribute as IExtendedAttribute;
                    if (valueEXAttribute != null)
                    {
                        // The three flag properties are available only when Value is an extended
                        // attribute; otherwise none of them is updated.
                        attModifiedfs = valueEXAttribute.GetProperty(PropertyModifiedfs);
                        attModifiedCv = valueEXAttribute.GetProperty(PropertyModifiedcv);
                        attModifiedEx = valueEXAttribute.GetProperty(PropertyModifiedex);
                    }
                    if (parameter != null)
                    {
                        IAttribute factoryValueAttribute = parameter.GetAttribute(AttributeFactoryvalue);
                        if (factoryValueAttribute != null)
                        {
                            isDifferentFromFactValue = IsDifferentFromFactoryValue(factoryValueAttribute, paramDisplayedValue);
                        }
                    }
                    if (attModifiedfs != null)
                    {
                        // modifiedfs is set when the value differs from factory. For example, with
                        // Modified false and a value differing from factory, fs is true, cv is
                        // false and ex is true.
                        attModifiedfs.ChangeFrom(this, isDifferentFromFactValue, true);
                    }
                    if (attModifiedCv != null)
                    {
                        // modifiedcv mirrors the Value attribute's Modified flag.
                        attModifiedCv.ChangeFrom(this, valueMixAttribute.Modified, true);
                    }
                    if (attModifiedEx != null)
                    {
                        // modifiedex is the OR of the two flags above.
                        attModifiedEx.ChangeFrom(this, valueMixAttribute.Modified || isDifferentFromFactValue, true);
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Ethernet Factory setting execution
        /// </summary>
        public void ExecuteEthernetFCS()
        {
            try
            {
                string groupName = "EthernetParameterBasicGroup";
                // The option-board flag is set only when O1CT's Value reads "ADV"; the
                // null-conditional chain leaves it unchanged when any link is missing.
                if (ramConfiguration?.GetParameter("O1CT")?.GetAttribute("Value")?.AsString() == "ADV")
                {
                    isOptionBoard = true;
                }
                // IsEthernetParametersUpdationToBeSkipped runs before the factory settings. Both
                // flags are reset afterwards, but if ExecuteEthernetFactorySettings throws, the
                // catch leaves them as they were set.
                IsEthernetParametersUpdationToBeSkipped();
                ExecuteEthernetFactorySettings(groupName);
                isEthernetParametersUpdationToBeSkipped = false;
                isOptionBoard = false;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Ethernet Advanced Factory setting execution
        /// </summary>
        public void ExecuteAdvancedEthernetFCS()
        {
            try
            {
                //Execute Advanced Ethernet FCS for ETH-EIP card
                IsEthernetParametersUpdationToBeSkipped();
                // The advanced group is reset only when option board 1's name starts with either
                // listed prefix or board 2's name starts with the first. Otherwise the skip flag
                // is not cleared here.
                if ((optionBoard1NameAttr != null && (optionBoard1NameAttr.AsString().StartsWith("EtherNet/IP - ModbusTCP") || optionBoard1NameAttr.AsString().StartsWith("ATV dPAC (VW3A3530D)")))
                    || (optionBoard2NameAttr != null && optionBoard2NameAttr.AsString().StartsWith("EtherNet/IP - ModbusTCP")))
                {
                    ExecuteEthernetFactorySettings("EthernetParameterAdvancedGroup");
                    isEthernetParametersUpdationToBeSkipped = false;
                }
            }
            catch (Exception)
            { throw; }
        }

        /// <summary>
        /// Custom Factory setting execution
        /// </summary>
        public void CustomizeOemFactorySettings()
        {
            try
            {
                // The copier is reset, then set to copy Value into OemConf0Value across the RAM
                // configuration, which stores the current values as OEM factory values.
                // ExecuteOemFactorySettings copies in the opposite direction.
                modelCopier.Reset();
                modelCopier.AddAttributeToCopy("Value", "OemConf0Value");
                modelCopier.CopyConfiguration(ramConfiguration, ramConfiguration, true);
                // Each mnemonic's factory-value attribute is then refreshed from the active
                // interpreter.
                foreach (string paramMnemo in ActiveGP.dicoParamByMnemo.Keys)
                {
                    UpdateParameterFactoryValueAttribute(this, paramMnemo, ActiveGP.dicoParamByMnemo[paramMnemo], ActiveGP.ps3Interpreter);
                }
                // These two profile parameters are read from IOScanningConfiguration, which the
                // RAM-configuration copy above does not cover, so they are stored separately.
                CustomizeOemFactorySettingsForModbusIoProfileParam("ModbusTCPIOAdvanceProfile");
                CustomizeOemFactorySettingsForModbusIoProfileParam("ModbusTCPIOProfile");
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Custom Factory setting execution for ModbusTCPIOAdvanceProfile
        /// </summary>
        public bool CustomizeOemFactorySettingsForModbusIoProfileParam(string parameter)
        {
            // False is returned when the configuration, parameter or a non-empty Value is missing,
            // when the parameter is not a BaseDeviceParameter (the cast throws), or when
            // SetAttributeValue reports no change.
            bool isValueChanged = false;
            try
            {
                IConfiguration config = null;
                config = deviceModel.GetConfiguration("IOScanningConfiguration");
                // An empty Value is not copied, so an existing OemConf0Value is not overwritten
                // with blank text.
                if (config != null && config.GetParameter(parameter) != null && !string.IsNullOrEmpty(config.GetParameter(parameter).GetAttribute("Value").AsString()))
                {
                    string sOemConf0Value = config.GetParameter(parameter).GetAttribute("Value").AsString();
                    isValueChanged = ((BaseDeviceParameter)config.GetParameter(parameter)).SetAttributeValue("OemConf0Value", sOemConf0Value, true);
                }
            }
            catch (Exception)
            { }
            return isValueChanged;
        }

        /// <summary>
        /// Zallanex Factory setting execution
        /// </summary>
        public void CustomizeZallanexFactorySettings()
        {
            try
            {
                // Only refreshes each parameter's factory-value attribute from the active
                // interpreter; unlike CustomizeOemFactorySettings, no values are copied.
                foreach (string paramMnemo in ActiveGP.dicoParamByMnemo.Keys)
                {
                    UpdateParameterFactoryValueAttribute(this, paramMnemo, ActiveGP.dicoParamByMnemo[paramMnemo], ActiveGP.ps3Interpreter);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Execute Factory settings for OEM
        /// </summary>
        public void ExecuteOemFactorySettings()
        {
            try
            {
                modelCopier.Reset();
                // Reverse of CustomizeOemFactorySettings: the stored OemConf0Value is copied back
                // into Value for the RAM configuration, and the Modbus profile parameters are
                // handled below.
                modelCopier.AddAttributeToCopy("OemConf0Value", "Value");
                modelCopier.CopyConfiguration(ramConfiguration, ramConfiguration, true);

                ExecuteOemFactorySettingsForModbusIoProfileParam("ModbusTCPIOAdvanceProfile");
                ExecuteOemFactorySettingsForModbusIoProfileParam("ModbusTCPIOProfile");

            }
            catch (Exception)
            { throw; }
        }

        /// <summary>
        /// Execute Factory settings for MODBUS TCP IO PROFILE Parameter
        /// </summary>
        public void ExecuteOemFactorySettingsForModbusIoProfileParam(string parameter)
        {
            try
            {
                IConfiguration config = null;
                config = deviceModel.GetConfiguration("IOScanningConfiguration");
                if (config != null)
                {
                    // A missing parameter faults on GetAttribute, and the catch makes the call a
                    // no-op.
                    IAttribute valueAttribute = config.GetParameter(parameter).GetAttribute("Value");
                    if (valueAttribute != null)
                    {
                        string sOemConf0Value = config.GetParameter(parameter).GetAttributeValue("OemConf0Value");
                        // An empty stored OEM value leaves the current Value unchanged.
                        if (!string.IsNullOrEmpty(sOemConf0Value))
                        {
                            valueAttribute.ChangeFromString(this, sOemConf0Value.ToString(), true);
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Update Presetparameter after EthernetFCS
        /// </summary>
        public void UpdatePresetParameter()
        {
            try
            {
                // Each parameter in the preset group gets its Conf0Value copied into Value; then
                // GetListofPresetParameters is called with the group.
                IGroup parameterGroup = deviceModel.GetGroup(PresetGroupName);
                modelCopier.Reset();
                if (parameterGroup != null)
                {
                    foreach (IParameter parameter in parameterGroup.GetParameters())
                    {
                        // The copier is reset for every parameter so only the Conf0Value-to-Value
                        // mapping applies to each copy.
                        modelCopier.Reset();
                        modelCopier.AddAttributeToCopy("Conf0Value", "Value");
                        modelCopier.CopyParameter(parameter, parameter);
                    }
                    GetListofPresetParameters(parameterGroup);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Perform configuration copy
        /// </summary>
        /// <param name="targetConfName">Target configuration name</param>
        public void CopyConfiguration(string targetConfName)
        {
            try
            {
                // Only ArgumentNullException is caught here, so any other exception propagates
                // before EnableConsistency runs.
                DisableConsistency();
                modelCopier.Reset();
                // Each Value is copied into the attribute named by targetConfName. Parameters in
                // SaveRestoreExcludedParams are set as the copier's excluded group.
                modelCopier.AddAttributeToCopy("Value", targetConfName);
                IGroup excludedList = deviceModel.GetGroup("SaveRestoreExcludedParams");
                modelCopier.groupToExclude = excludedList;
                modelCopier.CopyConfiguration(ramConfiguration, ramConfiguration, true);
                EnableConsistency();
            }
            catch (ArgumentNullException)
            { }
        }

        /// <summary>
        /// Perform configuration restore
        /// </summary>
        /// <param name="sourceConfName">Name of the source configuration for restore</param>
        public void RestoreConfiguration(string sourceConfName)
        {
            try
            {
                DisableConsistency();
                modelCopier.Reset();
                // Restore uses its own exclusion group, RestoreExcludeGroup, and copies from the
                // sourceConfName attribute into Value.
                IGroup targetExcludedList = deviceModel.GetGroup("RestoreExcludeGroup");
                modelCopier.groupToExclude = targetExcludedList;
                modelCopier.AddAttributeToCopy(sourceConfName, "Value");
                modelCopier.CopyConfiguration(ramConfiguration, ramConfiguration, true);
                // The device name is rebuilt from the restored PAN values before consistency is
                // switched back on.
                UpdateDeviceNameToEnvModel();
                EnableConsistency();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Add and remove AlmeRix parameters from the dependent groups
        /// </summary>
        public void ShowAndHideAlmeRixParametersfromDependentGroup()
        {
            try
            {
                // The GetAp25Value result decides whether the parameters are added to or removed
                // from the dependent groups.
                if (GetAp25Value())
                {
                    AddAlmeRixParameters();
                }
                else
                {
                    RemoveAlmeRixParameters();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Initializes
        /// </summary>
        public override void InitializeDtmSpecificHandlers()
        {
        }

        /// <summary>
        /// Releases
        /// </summary>
        public override void ReleaseDtmSpecificHandlers()
        {
        }

        /// <summary>
        /// Perform parameter update
        /// </summary>
        /// <param name="listofParameters">list of parameters to be updated</param>
        public void UpdateParameters(List<string> listofParameters)
        {
            // Does nothing for an empty list and always uses the active entry; a null list throws,
            // because there is no catch here.
            if (listofParameters.Count > 0)
            {
                this.UpdateParameters(this, listofParameters, this.ActiveGP);
            }
        }
        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Method used to update the readonly property of the parameters
        /// </summary>
        private void ResetReadOnlyPropertyOfParameters()
        {
            // Clears read-only on the Value of RAM parameters whose MutableValue equals GatingOff
            // and that are not in the preset group. Nothing changes when the preset group is
            // missing, because the check needs it.
            if (ramConfiguration != null && deviceModel != null)
            {
                IList<IParameter> paramList = ramConfiguration.GetParameters();
                IGroup presetGroup = deviceModel.GetGroup(PresetGroupName);
                if (paramList != null)
                {
                    foreach (IParameter param in paramList)
                    {
                        IExtendedAttribute paramvalueAtt = param.GetAttribute("Value");
                        IExtendedAttribute paramMutableValueAtt = param.GetAttribute("MutableValue");
                        if (paramvalueAtt != null && paramMutableValueAtt != null && paramMutableValueAtt.AsString().Equals(GatingOff))
                        {
                            IAttribute param_ReadonlyProperty = paramvalueAtt.GetProperty(PropertyReadonly);
                            // Only properties currently true are changed, which avoids extra
                            // change notifications.
                            if (param_ReadonlyProperty != null && param_ReadonlyProperty.AsBoolean()
                                && presetGroup != null && presetGroup.GetParameter(paramvalueAtt.Parent.Id) == null)
                            {
                                param_ReadonlyProperty.ChangeFrom(this, false, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pretreat special parameters
        /// </summary>
        private void PretreatSpecialParameters()
        {
            // Each Id in MonitoredSettingsParamList that resolves to a DeviceParameter in the RAM
            // configuration gets its display attributes updated; other Ids are skipped.
            foreach (string specificParameterId in MonitoredSettingsParamList)
            {
                if (ramConfiguration != null)
                {
                    DeviceParameter paramSettings = ramConfiguration.GetParameter(specificParameterId) as DeviceParameter;
                    if (paramSettings != null)
                    {
                        UpdateDisplayAttributesOfSpecialParameters(paramSettings.Id, paramSettings);
                    }
                }
            }
        }

        /// <summary>
        /// Method to update parameter Value
        /// </summary>
        private void UpdateValueAttribute(string parameterId, ushort value)
        {
            if (ramConfiguration != null)
            {
                IParameter param = ramConfiguration.GetParameter(parameterId);
                if (param != null)
                {
                    IExtendedAttribute paramvalueAtt = param.GetAttribute("Value");
                    if (paramvalueAtt != null)
                    {
                        // A missing parameter or Value attribute makes the call a no-op; the
                        // ushort is passed unconverted to ChangeFrom.
                        paramvalueAtt.ChangeFrom(this, value, true);
                    }
                }
            }
        }

        /// <summary>
        /// Method to call when the mirror system device attribute refreshConfigStatus is changed
        /// to disable or enable the function RefreshConfiguration
        /// </summary>
        /// <param name="sender">the Configuration that contains the attribute</param>
        /// <param name="attribute">the changed attribute</param>
        private void refreshConfigStatusAtb_ValueChanged(object sender, IAttribute attribute)
        {
            // Disables RefreshConfiguration only when the changed attribute reads true and the
            // sync attribute reads "SYNC". Nothing is re-enabled here; that happens in
            // dtmSyncAttribute_ValueChanged on "NOSYNC".
            if (dtmSyncAttribute != null && attribute.AsBoolean() && dtmSyncAttribute.AsString() == "SYNC")
            {
                if (neraDeviceBrick != null)
                {
                    neraDeviceBrick.FunctionManager.DisableFunctions(new string[] { "RefreshConfiguration" });
                }
            }
        }

        /// <summary>
        /// Method to call when the AT_REM_SYNC attribute is changed
        /// to disable or enable the function RefreshConfiguration
        /// </summary>
        /// <param name="sender">the Configuration that contains the attribute</param>
        /// <param name="attribute">the changed attribute</param>
        private void dtmSyncAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            // Nothing happens when synchronizationAtt is missing.
            if (synchronizationAtt != null)
            {
                // When synchronized, "SYNC" disables RefreshConfiguration and "NOSYNC" enables it;
                // any other text leaves it as is.
                if (synchronizationAtt.AsString() == SynchronizedYes)
                {
                    if (attribute.AsString() == "SYNC")
                    {
                        if (neraDeviceBrick != null)
                        {
                            neraDeviceBrick.FunctionManager.DisableFunctions(new string[] { "RefreshConfiguration" });
                        }
                    }
                    else if (attribute.AsString() == "NOSYNC")
                    {
                        if (neraDeviceBrick != null)
                        {
                            neraDeviceBrick.FunctionManager.EnableFunctions(new string[] { "RefreshConfiguration" });
                        }
                    }
                }
                else if (synchronizationAtt.AsString() == "NO")
                {
                    // When synchronization reads "NO", RefreshConfiguration is disabled whatever
                    // value the changed attribute has.
                    if (neraDeviceBrick != null)
                    {
                        neraDeviceBrick.FunctionManager.DisableFunctions(new string[] { "RefreshConfiguration" });
                    }
                }
            }
        }

        /// <summary>
        /// Method to call when the pointed attributes is changed 
        /// </summary>
        /// <param name="sender">the Configuration that contains the attribute</param>
        /// <param name="attribute">the changed attribute</param>
        private void attribute_ValueChanged(object sender, IAttribute attribute)
        {
        }

        #endregion Private methods
    }
    #endregion Public class
}
