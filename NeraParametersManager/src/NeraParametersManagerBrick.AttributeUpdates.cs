/*
 * Refreshes the attributes and display strings of device parameters from each position's
 * interpreter, keyed by mnemo. Five entry methods, one per kind of parameter (simple, enumerate,
 * multi list, mixed, register), look the mnemo up in the position's parameter dictionary and
 * update the unit label first. Then, depending on whether the mnemo is monitored, in the IO set or
 * a monitored settings parameter, they call shared helpers for limits, range, factory values and
 * current value. The helpers read from the INeraInterpreter and write into the parameter's
 * attributes and into DeviceParameter display strings, most of which end with the unit label set
 * earlier. Every method swallows its own exceptions, so a failure in one helper does not stop the
 * next one. Releasing detaches the brick's event handlers and empties the per-position
 * interpreters and dictionaries at shutdown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using ArchitectureLayer.Services;
using CommonDtmComponent.CommonDtmParameterManager;
using CommonParameterTemplates;
using NeraInterpreter;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Attributes.Mixed;
using ParametersManager.Valorizations.Parameters;

namespace NeraParametersManager
{
    public partial class NeraParametersManagerBrick : DtmParameterManagerBrick, IAsynchronousServiceLauncher
    {
        /// <summary>
        /// <para>
        /// Performs simple parameter attributes update.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="sMnemo">Concerned mnemo.</param>
        /// <param name="gp">Concerned element of the position.</param>
        protected virtual void UpdateSimpleParameterAttributes(object sender, string sMnemo, struct_GP gp)
        {
            try
            {
                // A mnemo that is not in this position's parameter dictionary is ignored and
                // nothing is read from the interpreter.
                if (gp.dicoParamByMnemo.ContainsKey(sMnemo))
                {
                    IParameter parameter = gp.dicoParamByMnemo[sMnemo];
                    // The unit must be refreshed first because the min, max, factory and value
                    // helpers append deviceParameter.UnitLabel to their display strings; calling
                    // them earlier would show the previous unit.
                    UpdateParameterUnit(sender, sMnemo, parameter, gp.ps3Interpreter);
                    // Limits and factory values are refreshed for every known mnemo, whether it is
                    // monitored or not.
                    UpdateSimpleParameterMinValueAttribute(sender, sMnemo, parameter, gp.ps3Interpreter);
                    UpdateSimpleParameterMaxValueAttribute(sender, sMnemo, parameter, gp.ps3Interpreter);
                    UpdateParameterFactoryValueAttributes(sender, sMnemo, parameter, gp.ps3Interpreter);

                    // Non-monitored mnemos and monitored settings parameters get range and value
                    // from the interpreter; other monitored mnemos only do so when they are IO
                    // parameters or RPF, otherwise only unit, limits and factory values change.
                    if (!monitoredParameters.Contains(sMnemo) || MonitoredSettingsParamList.Contains(sMnemo))
                    {
                        // The range is set before the value, so the Value attribute already
                        // carries the interpreter's current bounds when ChangeFrom writes the new
                        // value.
                        UpdateSimpleParameterAttributeRange(sender, sMnemo, parameter, gp.ps3Interpreter);
                        UpdateParameterValueAttribute(sender, sMnemo, parameter, gp.ps3Interpreter);
                    }
                    else if (ioParameters.Contains(sMnemo))
                    {
                        UpdateSimpleParameterAttributeRange(sender, sMnemo, parameter, gp.ps3Interpreter);
                        UpdateParameterValueAttribute(sender, sMnemo, parameter, gp.ps3Interpreter);
                    }
                    else if (String.Compare(sMnemo, "RPF", StringComparison.Ordinal) == 0)
                    {
                        UpdateSimpleParameterAttributeRange(sender, sMnemo, parameter, gp.ps3Interpreter);
                        UpdateParameterFactoryValueAttributes(sender, sMnemo, parameter, gp.ps3Interpreter);
                        UpdateParameterValueAttribute(sender, sMnemo, parameter, gp.ps3Interpreter);
                    }

                    // Special case : update the settings parameters displayed attributes
                    if (MonitoredSettingsParamList.Contains(sMnemo))
                    {
                        // The cast yields null when the parameter is not a DeviceParameter, and
                        // that null is passed on as is.
                        var deviceParameter = parameter as DeviceParameter;
                        UpdateDisplayAttributesOfSpecialParameters(sMnemo, deviceParameter);
                    }
                    // End of special case
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// <para>
        /// Performs enumerate parameter attributes update.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="sMnemo">Concerned mnemo.</param>
        /// <param name="gp">Concerned element of the position.</param>
        protected virtual void UpdateEnumerateParameterAttributes(object sender, string sMnemo, struct_GP gp)
        {
            try
            {
                // A mnemo absent from the position's dictionary is ignored.
                if (gp.dicoParamByMnemo.ContainsKey(sMnemo))
                {
                    IParameter parameter = gp.dicoParamByMnemo[sMnemo];
                    UpdateParameterUnit(sender, sMnemo, parameter, gp.ps3Interpreter);
                    // A monitored mnemo outside the IO set only gets its unit refreshed; its
                    // range, factory values and value are left as they are.
                    if (!monitoredParameters.Contains(sMnemo))
                    {
                        // The enum range helper also toggles the range-changed flag, so listeners
                        // of that flag see each refresh done here.
                        UpdateEnumParameterAttributeRange(sender, sMnemo, parameter, gp.ps3Interpreter);
                        UpdateParameterFactoryValueAttributes(sender, sMnemo, parameter, gp.ps3Interpreter);
                        UpdateParameterValueAttribute(sender, sMnemo, parameter, gp.ps3Interpreter);
                    }
                    else if (ioParameters.Contains(sMnemo))
                    {
                        UpdateEnumParameterAttributeRange(sender, sMnemo, parameter, gp.ps3Interpreter);
                        UpdateParameterFactoryValueAttributes(sender, sMnemo, parameter, gp.ps3Interpreter);
                        UpdateParameterValueAttribute(sender, sMnemo, parameter, gp.ps3Interpreter);
                    }
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// <para>
        /// Performs multi list parameter attributes update.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="sMnemo">Concerned mnemo.</param>
        /// <param name="gp">Concerned element of the position.</param>
        protected virtual void UpdateMultiListParameterAttribute(object sender, string sMnemo, struct_GP gp)
        {
            try
            {
                if (gp.dicoParamByMnemo.ContainsKey(sMnemo))
                {
                    IParameter parameter = gp.dicoParamByMnemo[sMnemo];
                    UpdateParameterUnit(sender, sMnemo, parameter, gp.ps3Interpreter);
                    // Multi list parameters have no range or factory step; only unit and current
                    // value are refreshed.
                    if (!monitoredParameters.Contains(sMnemo))
                    {
                        UpdateParameterValueAttribute(sender, sMnemo, parameter, gp.ps3Interpreter);
                    }
                    else if (ioParameters.Contains(sMnemo))
                    {
                        UpdateParameterValueAttribute(sender, sMnemo, parameter, gp.ps3Interpreter);
                    }
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// <para>
        /// Performs mixed parameter attributes update.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="sMnemo">Concerned mnemo.</param>
        /// <param name="gp">Concerned element of the position.</param>
        protected virtual void UpdateMixedParameterAttributes(object sender, string sMnemo, struct_GP gp)
        {
            try
            {
                if (gp.dicoParamByMnemo.ContainsKey(sMnemo))
                {
                    IParameter parameter = gp.dicoParamByMnemo[sMnemo];
                    UpdateParameterUnit(sender, sMnemo, parameter, gp.ps3Interpreter);
                    // Unlike the simple case, the monitored settings list and RPF get no special
                    // handling here; only non-monitored or IO mnemos are refreshed beyond the
                    // unit.
                    if (!monitoredParameters.Contains(sMnemo) || ioParameters.Contains(sMnemo))
                    {

                        // Limits are shown as strings, while the mixed range written next combines
                        // the numeric interval with the list of enumerated codes.
                        UpdateSimpleParameterMinValueAttribute(sender, sMnemo, parameter, gp.ps3Interpreter);
                        UpdateSimpleParameterMaxValueAttribute(sender, sMnemo, parameter, gp.ps3Interpreter);
                        UpdateMixedParameterAttributeRange(sender, sMnemo, parameter, gp.ps3Interpreter);
                        UpdateParameterFactoryValueAttributes(sender, sMnemo, parameter, gp.ps3Interpreter);
                        UpdateParameterValueAttribute(sender, sMnemo, parameter, gp.ps3Interpreter);
                    }
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// <para>
        /// Performs register parameter attributes update.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="sMnemo">Concerned mnemo.</param>
        /// <param name="gp">Concerned element of the position.</param>
        protected virtual void UpdateRegisterParameterAttribute(object sender, string sMnemo, struct_GP gp)
        {
            try
            {
                if (gp.dicoParamByMnemo.ContainsKey(sMnemo))
                {
                    IParameter parameter = gp.dicoParamByMnemo[sMnemo];
                    UpdateParameterUnit(sender, sMnemo, parameter, gp.ps3Interpreter);
                    // Register parameters get no limits and no range; only factory values and the
                    // current value follow the unit.
                    if (!monitoredParameters.Contains(sMnemo) || ioParameters.Contains(sMnemo))
                    {
                        UpdateParameterFactoryValueAttributes(sender, sMnemo, parameter, gp.ps3Interpreter);
                        UpdateParameterValueAttribute(sender, sMnemo, parameter, gp.ps3Interpreter);
                    }
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// <para>
        /// Performs specific parameter value attribute update.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="sMnemo">Concerned mnemo.</param>
        /// <param name="parameter">Concerned parameter.</param>
        /// <param name="ps3Interpreter">Position PS3 Interpreter.</param>
        protected virtual void UpdateParameterValueAttribute(object sender, string sMnemo, IParameter parameter, INeraInterpreter ps3Interpreter)
        {
            try
            {
                // Conf0Value is optional; Value is required for anything below to happen.
                var valueAttribute = parameter.GetAttribute("Value");
                var conf0ValueAttribute = parameter.GetAttribute("Conf0Value");
                if (valueAttribute != null)
                {
                    // Workaround to prevent issue with Firmware Versions and Commands
                    // Inside the Communication Mapping (tm3_commands.txt & tm3_parameters.txt) Version and Command we use stringDataTypes.
                    // But Inside NeraInterpreter.dll Version and Command2 are declared as mixedDataTypes.
                    // That's why we need to go into this condition below.
                    // PS3ChargerIF use NeraInterpreter.dll so we need to detect string type to prevent any issue by forcing to string attribute.
                    if (!string.Equals(sMnemo, "VGP", StringComparison.Ordinal)
                        && !string.Equals(sMnemo, "CNFS", StringComparison.Ordinal)
                        && !string.Equals(sMnemo, "RPF", StringComparison.Ordinal))
                    {
                        // The interpreter's current raw value drives both attributes and the
                        // display strings below.
                        var realValue = ps3Interpreter.GetParameterCurrentValue(sMnemo);
                        // ChangeFrom reports whether the stored value actually changed; the value
                        // property and display strings are rebuilt only then, so a new unit label
                        // appears in DisplayedValue only together with the next changed value.
                        var hasBeenModified = valueAttribute.ChangeFrom(sender, realValue, true);
                        if(conf0ValueAttribute != null)
                        {
                            // Conf0Value is written on every call, whether or not Value changed.
                            conf0ValueAttribute.ChangeFrom(sender, realValue, true);
                        }
                        if (hasBeenModified)
                        {
                            UpdateParameterValueProperty(parameter);

                            var deviceParameter = parameter as DeviceParameter;
                            if (deviceParameter != null)
                            {
                                string displayedValue = ps3Interpreter.GetParameterDisplayedValue(sMnemo, realValue);
                                // For enumerated attributes the shown text is the attribute's own
                                // label for its value, not the interpreter's formatting.
                                if (valueAttribute is IEnumerableAttribute)
                                {
                                    string displayValue = valueAttribute.AsDisplayedValue();
                                    // A mixed attribute whose current value displays as a number
                                    // shows the interpreter's formatted number with the unit
                                    // instead, e.g. "12.5" and unit "V" give "12.5 V".
                                    if (valueAttribute is AbstractMixedAttribute && IsNumeric(displayValue, sMnemo))
                                    {
                                        displayValue = displayedValue + " " + deviceParameter.UnitLabel;
                                    }
                                    deviceParameter.DisplayedValue = displayValue;
                                    // Value and Conf0Value always show the same text after a
                                    // change.
                                    deviceParameter.DisplayedConf0Value = displayValue;
                                }
                                else
                                {
                                    // Non-enumerated values use the interpreter's formatting plus
                                    // a space and the unit; with an empty unit label a trailing
                                    // space remains, since nothing is trimmed here.
                                    deviceParameter.DisplayedValue = displayedValue + " " + deviceParameter.UnitLabel;
                                    deviceParameter.DisplayedConf0Value = displayedValue + " " + deviceParameter.UnitLabel;
                                }
                            }
                            else if (parameter is BaseDeviceParameter)
                            {
                                // Parameters that are BaseDeviceParameter but not DeviceParameter
                                // only get DisplayedConf0Value, without unit, and their
                                // DisplayedValue is left alone.
                                var baseDeviceParameter = parameter as BaseDeviceParameter;
                                string displayValue = ps3Interpreter.GetParameterDisplayedValue(sMnemo, realValue);
                                baseDeviceParameter.DisplayedConf0Value = displayValue;
                            }
                        }
                    }
                    else
                    {
                        // VGP and CNFS fall through with nothing done; RPF only has its display
                        // strings rebuilt from what its Value attribute already holds, with no
                        // read from the interpreter.
                        if (string.Compare(sMnemo, "RPF", StringComparison.Ordinal) == 0)
                        {
                            var deviceParameter = parameter as DeviceParameter;
                            if (deviceParameter != null)
                            {
                                deviceParameter.DisplayedValue = valueAttribute.AsDisplayedValue() +
                                                                          " " +
                                                                          deviceParameter.UnitLabel;
                                deviceParameter.DisplayedConf0Value = valueAttribute.AsDisplayedValue() +
                                                                          " " +
                                                                          deviceParameter.UnitLabel;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// <para>
        /// Performs parameter factory default value attribute update.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="sMnemo">Concerned mnemo.</param>
        /// <param name="parameter">Concerned parameter.</param>
        /// <param name="ps3Interpreter">Position PS3 Interpreter.</param>
        protected virtual void UpdateParameterFactoryValueAttribute(object sender, string sMnemo, IParameter parameter, INeraInterpreter ps3Interpreter)
        {
            try
            {
                // Only DeviceParameter instances carry the factory display string; other
                // parameters are skipped.
                var deviceParameter = parameter as DeviceParameter;
                if (deviceParameter != null)
                {
                    string displayedFactoryValue = ps3Interpreter.GetParameterDisplayedDefaultValue(sMnemo);
                    // cgtyAttribute is a class member rather than part of the parameter, so this
                    // test picks the same branch for every parameter refreshed while it holds
                    // "CUS".
                    if (String.Compare(cgtyAttribute.AsString(), "CUS", StringComparison.Ordinal) == 0)
                    {
                        var valueParameterAttribute = parameter.GetAttribute("Value");
                        // A missing Value attribute also takes the else branch and shows the
                        // interpreter's default with the unit.
                        if (valueParameterAttribute != null && valueParameterAttribute is IEnumerableAttribute)
                        {
                            var enumAttribute = valueParameterAttribute as IEnumerableAttribute;
                            Int32 intValue;
                            // If the displayed factory value is not an integer, nothing is set and
                            // the previous DisplayedFactoryValue stays.
                            if (Int32.TryParse(displayedFactoryValue, out intValue))
                            {
                                // The code table maps code keys to integer values and is looked up
                                // here by parameter.Id, whereas the range helpers look it up by
                                // mnemo.
                                Dictionary<string, int> values = ps3Interpreter.GetParameterPossibleValues(parameter.Id);
                                if (values != null && values.ContainsValue(intValue))
                                {
                                    // The first key mapped to the integer wins, e.g. a displayed
                                    // default "2" with table entries A=1 and B=2 shows the label
                                    // for code "B".
                                    foreach (var item in values)
                                    {
                                        if (item.Value == intValue)
                                        {
                                            deviceParameter.DisplayedFactoryValue =
                                                enumAttribute.GetDisplayedValueFromCode(item.Key);
                                            break;
                                        }
                                    }

                                    // Leaving early skips the mixed-attribute fallback; the user
                                    // factory update still runs because the caller invokes it
                                    // separately.
                                    return;
                                }

                                // An integer that is not among the codes is shown raw with its
                                // unit only for mixed attributes; a pure enumerated attribute
                                // keeps its previous factory text.
                                if (valueParameterAttribute != null && valueParameterAttribute is AbstractMixedAttribute)
                                {
                                    deviceParameter.DisplayedFactoryValue = displayedFactoryValue + " " + deviceParameter.UnitLabel;
                                }
                            }
                        }
                        else
                        {
                            deviceParameter.DisplayedFactoryValue = displayedFactoryValue + " " + deviceParameter.UnitLabel;
                        }
                    }
                    else
                    {
                        // Outside "CUS" the factory value comes from the parameter's OemConf0Value
                        // attribute instead of the interpreter's displayed default.
                        var factoryValue2 = parameter.GetAttributeValue("OemConf0Value");
                        ps3Interpreter.GetParameterDefaultValue(sMnemo);
                        // Without an OemConf0Value the factory text is left unchanged.
                        if (factoryValue2 != null)
                        {
                            string currentFactoryValue = factoryValue2;
                            long realValue = 0;
                            // Any number style is accepted with the invariant culture; on failure
                            // realValue stays 0 and the string is kept as is for the label lookup.
                            var convertToLongSuccess = Int64.TryParse(currentFactoryValue, NumberStyles.Any, CultureInfo.InvariantCulture, out realValue);
                            var valueAttribute = parameter.GetAttribute("Value");
                            if (valueAttribute is IEnumerableAttribute)
                            {
                                var possibleValueCodeRefererence = ps3Interpreter.GetParameterPossibleValues(parameter.Id);
                                // A numeric code found in the table is replaced by its key, e.g.
                                // "3" with an entry K=3 becomes "K", which is what
                                // GetDisplayedValueFromCode expects.
                                if (convertToLongSuccess && possibleValueCodeRefererence != null && possibleValueCodeRefererence.ContainsValue((int)realValue))
                                {
                                    currentFactoryValue = possibleValueCodeRefererence.FirstOrDefault(kv => kv.Value == (int) realValue).Key;
                                }
                            }
                            var valueEnumAttribute = valueAttribute as IEnumerableAttribute;
                            
                            if(valueEnumAttribute != null)
                            {
                                bool isMixedEnumAtt = valueAttribute is AbstractMixedAttribute;
                                
                                // The label comes from the factory code found above. For a mixed
                                // attribute the factory code is used only when no label exists.
                                var displayedValue = valueEnumAttribute.GetDisplayedValueFromCode(currentFactoryValue); 
                                // TrimEnd drops the trailing space when the unit label is empty,
                                // so "7" with no unit shows "7".
                                if (isMixedEnumAtt && displayedValue == null)
                                {
                                    deviceParameter.DisplayedFactoryValue = (currentFactoryValue + " " + deviceParameter.UnitLabel).TrimEnd();
                                }
                                else
                                {
                                    // For a non-mixed enumerated attribute no unit is appended,
                                    // and a missing label leaves the factory text null.
                                    deviceParameter.DisplayedFactoryValue = displayedValue == null ? displayedValue : displayedValue.TrimEnd();
                                }
                            }
                            else if (ps3Interpreter.ParameterMnemos.Contains(sMnemo))
                            {

                                // The interpreter formats the parsed long, which is 0 when
                                // OemConf0Value did not parse.
                                var displayedFactoryValue2 = ps3Interpreter.TransformRealValueToDisplayedValue(sMnemo, realValue);
                                deviceParameter.DisplayedFactoryValue = displayedFactoryValue2 + " " +
                                                                                   deviceParameter.UnitLabel;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// <para>
        /// Performs parameter USER factory default value attribute update.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="sMnemo">Concerned mnemo.</param>
        /// <param name="parameter">Concerned parameter.</param>
        /// <param name="ps3Interpreter">Position PS3 Interpreter.</param>
        protected virtual void UpdateParameterUserFactoryValueAttribute(object sender, string sMnemo, IParameter parameter, INeraInterpreter ps3Interpreter)
        {
            try
            {
                var deviceParameter = parameter as DeviceParameter;
                if (deviceParameter != null)
                {
                    // Both forms of the default are read up front; the "CUS" branch uses only the
                    // displayed one.
                    long factoryValueLong = ps3Interpreter.GetParameterDefaultValue(sMnemo);
                    string factoryValueDisplayed = ps3Interpreter.GetParameterDisplayedDefaultValue(sMnemo);

                    if (String.Compare(cgtyAttribute.AsString(), "CUS", StringComparison.Ordinal) == 0)
                    {
                        // In "CUS" mode the user factory text is simply the interpreter's
                        // displayed default with the unit.
                        deviceParameter.DisplayedUserFactoryValue = factoryValueDisplayed + " " + deviceParameter.UnitLabel;
                    }
                    else
                    {
                        var confUserValueAtt = parameter.GetAttribute("Conf1Value");
                        if (confUserValueAtt != null)
                        {
                            string strConfUserVal = confUserValueAtt.AsObject().ToString();
                            // Compared as strings against the invariant form of the default, e.g.
                            // default 100 and Conf1Value "100" leave DisplayedUserFactoryValue
                            // unchanged, while "120" is converted and shown.
                            if (strConfUserVal != factoryValueLong.ToString(CultureInfo.InvariantCulture))
                            {
                                // This uses the class's own TransformRealValueToDisplayedValue
                                // overload taking the attribute, not the interpreter's method of
                                // the same name.
                                string tmpVal = TransformRealValueToDisplayedValue(confUserValueAtt, strConfUserVal);
                                deviceParameter.DisplayedUserFactoryValue = tmpVal + " " + deviceParameter.UnitLabel;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }



        /// <summary>
        /// <para>
        /// Performs parameter factory default value attribute update.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="sMnemo">Concerned mnemo.</param>
        /// <param name="parameter">Concerned parameter.</param>
        /// <param name="ps3Interpreter">Position PS3 Interpreter.</param>
        protected virtual void UpdateParameterFactoryValueAttributes(object sender, string sMnemo, IParameter parameter, INeraInterpreter ps3Interpreter)
        {
            try
            {
                // Each callee catches its own exceptions, so the user factory update runs even
                // when the factory update fails or returns early.
                UpdateParameterFactoryValueAttribute(sender, sMnemo, parameter, ps3Interpreter);
                UpdateParameterUserFactoryValueAttribute(sender, sMnemo, parameter, ps3Interpreter);
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// <para>
        /// Performs minimum value attribute update.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="sMnemo">Concerned mnemo.</param>
        /// <param name="parameter">Concerned parameter.</param>
        /// <param name="ps3Interpreter">Position PS3 Interpreter.</param>
        protected virtual void UpdateSimpleParameterMinValueAttribute(object sender, string sMnemo, IParameter parameter, INeraInterpreter ps3Interpreter)
        {
            try
            {
                var deviceParameter = parameter as DeviceParameter;
                if (deviceParameter != null)
                {
                    // Relies on UpdateParameterUnit having run first, as the unit label is
                    // appended here.
                    deviceParameter.DisplayedMinValue = ps3Interpreter.GetParameterDisplayedMinValue(sMnemo) + " " + deviceParameter.UnitLabel;
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// <para>
        /// Performs maximum value attribute update.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="sMnemo">Concerned mnemo.</param>
        /// <param name="parameter">Concerned parameter.</param>
        /// <param name="ps3Interpreter">Position PS3 Interpreter.</param>
        protected virtual void UpdateSimpleParameterMaxValueAttribute(object sender, string sMnemo, IParameter parameter, INeraInterpreter ps3Interpreter)
        {
            try
            {
                var deviceParameter = parameter as DeviceParameter;
                if (deviceParameter != null)
                {
                    // Same unit-label dependency as the minimum: the label must already be
                    // current.
                    deviceParameter.DisplayedMaxValue = ps3Interpreter.GetParameterDisplayedMaxValue(sMnemo) + " " + deviceParameter.UnitLabel;
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// <para>
        /// Performs attribute range update.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="sMnemo">Concerned mnemo.</param>
        /// <param name="parameter">Concerned parameter.</param>
        /// <param name="ps3Interpreter">Position PS3 Interpreter.</param>
        internal virtual void UpdateSimpleParameterAttributeRange(object sender, string sMnemo, IParameter parameter, INeraInterpreter ps3Interpreter)
        {
            try
            {
                // Bounds are formatted with the invariant culture so the range string does not
                // depend on the UI culture; they are read even if the Value attribute turns out to
                // be missing.
                var maxValue = ps3Interpreter.GetNumericalParameterMaxValue(sMnemo).ToString(CultureInfo.InvariantCulture);
                var minValue = ps3Interpreter.GetNumericalParameterMinValue(sMnemo).ToString(CultureInfo.InvariantCulture);

                var valueAttribute = parameter.GetAttribute("Value");
                if (valueAttribute != null)
                {
                    // With a minimum of 0 and maximum of 50 the range string is "+[0;50]".
                    var range = new StringBuilder();
                    range.Append("+[");
                    range.Append(minValue);
                    range.Append(";");
                    range.Append(maxValue);
                    range.Append("]");

                    valueAttribute.UpdateRange(range.ToString());
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// <para>
        /// Performs attribute range update.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="sMnemo">Concerned mnemo.</param>
        /// <param name="parameter">Concerned parameter.</param>
        /// <param name="ps3Interpreter">Position PS3 Interpreter.</param>
        internal virtual void UpdateMixedParameterAttributeRange(object sender, string sMnemo, IParameter parameter, INeraInterpreter ps3Interpreter)
        {
            try
            {
                var maxValue = ps3Interpreter.GetNumericalParameterMaxValue(sMnemo).ToString(CultureInfo.InvariantCulture);
                var minValue = ps3Interpreter.GetNumericalParameterMinValue(sMnemo).ToString(CultureInfo.InvariantCulture);

                var valueAttribute = parameter.GetAttribute("Value");
                // This default survives only when valueAttribute is null, and in that case
                // UpdateRange is skipped, so it is never applied.
                var enumRange = "+[0;255]";
                var numRange = new StringBuilder();
                // Despite the names, numRange holds the "+{" code set filled by
                // AppendPossibleValuesCodes, while enumRange holds the numeric interval.
                numRange.Append("+{");
                if (valueAttribute != null)
                {
                    var stblRange = new StringBuilder();
                    stblRange.Append("+[");
                    stblRange.Append(minValue);
                    stblRange.Append(";");
                    stblRange.Append(maxValue);
                    stblRange.Append("]");
                    enumRange = stblRange.ToString();
                }

                var possibleValues = ps3Interpreter.GetParameterPossibleValues(sMnemo);
                AppendPossibleValuesCodes(numRange, possibleValues);
                if (valueAttribute != null)
                {
                    // The final range is the interval followed by the code set, e.g. "+[0;50]"
                    // then "+{" and the codes; concatenating the StringBuilder calls its ToString.
                    valueAttribute.UpdateRange(enumRange + numRange);
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// <para>
        /// Performs attribute range update.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="sMnemo">Concerned mnemo.</param>
        /// <param name="parameter">Concerned parameter.</param>
        /// <param name="ps3Interpreter">Position PS3 Interpreter.</param>
        internal virtual void UpdateEnumParameterAttributeRange(object sender, string sMnemo, IParameter parameter, INeraInterpreter ps3Interpreter)
        {
            try
            {
                // Mnemos in ignoredEnumMnemosForRangeUpdate keep their range and their
                // range-changed flag untouched.
                if (!ignoredEnumMnemosForRangeUpdate.Contains(sMnemo))
                {
                    var valueAttribute = parameter.GetAttribute("Value");
                    var enumRange = new StringBuilder();
                    enumRange.Append("+{");

                    // Codes are looked up by mnemo here, and AppendPossibleValuesCodes completes
                    // the set after the opening "+{".
                    var possibleValues = ps3Interpreter.GetParameterPossibleValues(sMnemo);
                    AppendPossibleValuesCodes(enumRange, possibleValues);

                    if (valueAttribute != null)
                    {
                        valueAttribute.UpdateRange(enumRange.ToString());
                    }

                    // The flag is toggled even when there is no Value attribute to update.
                    var rangeChangedAttribute = parameter.GetAttribute(RangeChangedAttributeName) as BooleanAttribute;
                    if (rangeChangedAttribute != null)
                    {
                        var currentValue = rangeChangedAttribute.AsBoolean();
                        // Flipping rather than setting guarantees the stored value changes on
                        // every refresh, so the toggle itself is the signal and its true or false
                        // state carries no meaning; the brick, not the caller's sender, is given
                        // as the source.
                        rangeChangedAttribute.ChangeFrom(this, !currentValue, true);
                    }
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// <para>
        /// Performs parameter unit update.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="sMnemo">Concerned mnemo.</param>
        /// <param name="parameter">Concerned parameter.</param>
        /// <param name="ps3Interpreter">Position PS3 Interpreter.</param>
        protected virtual void UpdateParameterUnit(object sender, string sMnemo, IParameter parameter, INeraInterpreter ps3Interpreter)
        {
            try
            {
                var deviceParameter = parameter as DeviceParameter;
                if (deviceParameter != null)
                {
                    // The interpreter supplies a unit id that is resolved through the brick's
                    // table of unit parameters.
                    string unitId = ps3Interpreter.GetParameterUnitId(sMnemo);
                    // An unknown unit id, a null unit parameter or a missing ShortLabel leave
                    // UnitLabel at its previous value.
                    if (dicoUnitParameterById != null && dicoUnitParameterById.ContainsKey(unitId))
                    {
                        IParameter referenceUnitParameter = dicoUnitParameterById[unitId];
                        if (referenceUnitParameter != null)
                        {
                            var shortLabelAttribute = referenceUnitParameter.GetAttribute("ShortLabel");
                            if (shortLabelAttribute != null)
                            {
                                deviceParameter.UnitLabel = shortLabelAttribute.AsString();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// <para>
        /// Releasing method.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>Don't do anything requiring the brick to be fully released.</para>
        /// <para>Else the release time can be very long (let time the connection is being opened).</para>
        /// </remarks>
        protected override void Releasing()
        {
            try
            {
                // Each handler is removed with the same method group that was attached; removing a
                // handler that is not attached is a no-op for C# events.
                if (deviceModel != null && persistedGroupNames != null)
                {
                    foreach (string persistedGroupName in persistedGroupNames)
                    {
                        var persistedGroup = deviceModel.GetGroup(persistedGroupName);
                        persistedGroup.OnParameterAdded -= DeviceModelGroupModified;
                        persistedGroup.OnParameterRemoved -= DeviceModelGroupModified;
                        persistedGroup.OnSubGroupAdded -= DeviceModelSubGroupAddedOrRemoved;
                        persistedGroup.OnSubGroupRemoved -= DeviceModelSubGroupAddedOrRemoved;
                        persistedGroup.OnGroupCleared -= DeviceModelGroupCleared;
                    }
                }

                if (systemDevice != null)
                {
                    // The synchronization handler is only detached when a system device exists.
                    systemDevice.TopologyApplied -= neraTopologyHandler.OnTopologyApplied;
                    if (synchronizationAtt != null)
                    {
                        synchronizationAtt.ValueChanged -= synchronizationAtt_ValueChanged;
                    }
                }

                // The ServiceTool element is unregistered only if it is still registered with the
                // kernel.
                if ((kernel != null) && (kernel.ElementsProvider.ContainsElement("ServiceTool")))
                {
                    kernel.ElementsProvider.UnregisterElement("ServiceTool");
                }
                if (editingMode != null)
                {
                    editingMode.ValueChanged -= editingMode_ValueChanged;
                }
                if (dtmSyncAttribute != null)
                {
                    dtmSyncAttribute.ValueChanged -= dtmSyncAttribute_ValueChanged;
                }
                if (refreshConfigStatusAtb != null)
                {
                    refreshConfigStatusAtb.ValueChanged -= refreshConfigStatusAtb_ValueChanged;
                }
                if (fds0ValueAttribute != null)
                {
                    fds0ValueAttribute.ValueChanged -= Fds0ValueAttributeOnValueChanged;
                }
                // fds0 and fdr0 share one handler, and fds1 and fdr1 share another, so each pair
                // is detached from the same method.
                if (fdr0ValueAttribute != null)
                {
                    fdr0ValueAttribute.ValueChanged -= Fds0ValueAttributeOnValueChanged;
                }
                if (fds1ValueAttribute != null)
                {
                    fds1ValueAttribute.ValueChanged -= Fds1ValueAttributeOnValueChanged;
                }
                if (fdr1ValueAttribute != null)
                {
                    fdr1ValueAttribute.ValueChanged -= Fds1ValueAttributeOnValueChanged;
                }
                if (ap25Attribute != null)
                {
                    ap25Attribute.ValueChanged -= ap25Attribute_ValueChanged;
                }
                if (ServiceSparepartManagement != null)
                {
                    ServiceSparepartManagement.ValueChanged -= ServiceSparepartManagement_ValueChanged;
                }
                // Each position is finalized and emptied under LockAccess, so code taking the same
                // lock sees either a full or an emptied position; the interpreter is finalized
                // before its dictionaries are cleared.
                foreach (struct_GP gp in dicoGpByConfId.Values)
                {
                    lock ((LockAccess))
                    {
                        gp.ps3Interpreter.FinalizePam();
                        gp.dicoParamMnemoByAttValue.Clear();
                        gp.dicoParamByMnemo.Clear();
                    }
                }
                // The outer dictionary is cleared only after the loop, since clearing it while
                // enumerating its values would throw.
                dicoGpByConfId.Clear();

                // Dropping this reference leaves no position reachable through it after release.
                GpOfRAM = null;

                if (persistAttribute != null)
                {
                    persistAttribute.ValueChanged -= OnPersistAttributeValueChanged;
                }
                if (isPS3FdtAttr != null)
                {
                    isPS3FdtAttr.ValueChanged -= OnIsPS3FdtAttributeValueChanged;
                }
                if (_ethernetAdvanceList != null)
                {
                    _ethernetAdvanceList.Clear();
                }
                if (_ethernetBasicList != null)
                {
                    _ethernetBasicList.Clear();
                }
                if (_ethernetDeviceParametersList != null)
                {
                    _ethernetDeviceParametersList.Clear();
                }

                if (_isHandshakeDoneAttribute != null)
                {
                    _isHandshakeDoneAttribute.ValueChanged -= OnAccessManageValueChanged;
                }
            
                // Null-conditional, so a list that was never created is skipped.
                _securityParamList?.Clear();
                // Everything runs in one try, so an exception at any earlier step skips the
                // remaining detachments, this flag and the base release.
                m_Released = true;
                base.Releasing();
            }
            catch (Exception)
            {

            }
        }
    }
}
