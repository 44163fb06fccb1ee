/*
 * Bridges the application's IParameter objects and a native device model reached through an
 * IPs2InterpreterAtv61. InstantiateConfigurationGp must run first. It creates the interpreter,
 * gathers identification values, checks two library files against known hashes and only then
 * initializes the model. UpdateGpBasedOnConfiguration then pushes parameter values into the model.
 * The Transform methods turn raw integer text into interpreter-scaled text, usually returning the
 * input unchanged when they cannot convert it. The plain forwarding methods call the interpreter
 * without a null check.
 */
using ArchitectureLayer.Architecture;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Attributes.Mixed;
using System.Windows.Forms;
using CommonDtmShared.Common;

namespace Atv61Interpreter
{

    public class Atv61ParametersManager
    {

        private readonly IKernel _kernel;
        private readonly IConfiguration _sourceConfiguration;
        private readonly IParameter _identificationParameter;


        /// <summary>
        /// Created by InstantiateConfigurationGp and null until then; all access to the native
        /// model goes through it.
        /// </summary>
        private IPs2InterpreterAtv61 _ps3Interpreter;

        public Atv61ParametersManager(IKernel kernel, IParameter identificationParameter)
        {
            // A null argument throws inside the try and is swallowed, so the object is still
            // built, with null fields. A null kernel also skips the second assignment, leaving
            // _identificationParameter null as well.
            try
            {
                _kernel = kernel ?? throw new ArgumentNullException(nameof(kernel));
                _identificationParameter = identificationParameter ?? throw new ArgumentNullException(nameof(identificationParameter));
            }
            catch (ArgumentNullException)
            {
                // ignored
            }
        }
        public bool InstantiateConfigurationGp()
        {
            bool result = false;
            try
            {
                // Assigned before validation, so the field is set even when the checksum check
                // fails and InitializePam never runs.
                _ps3Interpreter = InstantiatePs2Interpreter();
                // Read before the hash check; a missing identification parameter yields zero
                // values rather than an error.
                var extendedValues = RetrieveExtendedValues();
                string gInterpreterPath = _kernel.GetFullAbsoluteBinPath("ATV61_1_GpInterpreter.dll");
                string gTableStructurePath = _kernel.GetFullAbsoluteBinPath("RSXP_InterpretedGp_B6.6IE34#01.xml");

                // CodeBase is a file URI. UriBuilder.Path plus UnescapeDataString turns it into a
                // local path with escapes such as %20 decoded, and the wrapper is then looked for
                // beside this assembly.
                UriBuilder myUriBuilder = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                string wrapperPath = Path.GetDirectoryName(Uri.UnescapeDataString(myUriBuilder.Path)) + "\\ATV61PS2Wrapper.dll";
                // Each file must match one of its accepted hashes. The && skips hashing the
                // wrapper when the interpreter already fails.
                if (ChecksumValidator.ValidateChecksum(gInterpreterPath, Atv61ChecksumManager.PossibleGHashKeys) && ChecksumValidator.ValidateChecksum(wrapperPath, Atv61ChecksumManager.PossibleWHashKeys))
                {
                    result = _ps3Interpreter.InitializePam(gTableStructurePath, gInterpreterPath, extendedValues);
                }
                else
                {
                    // A hash mismatch is reported only through this dialog, after which the method
                    // returns false.
                    MessageBox.Show(Utilities.Checksum_Validation_Warning_Message, Utilities.Warning_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception)
            {
                // ignored
            }
            // True only when both checks pass and InitializePam succeeds; any exception also
            // leaves it false.
            return result;
        }

        /// <summary>
        /// Writes each configuration value into the model with consistency checks off, then turns
        /// them back on and refreshes properties; any exception skips the remaining values, after
        /// which consistency is turned back on.
        /// </summary>
        public void UpdateGpBasedOnConfiguration(IList<IParameter> parameters)
        {
            try
            {
                if (_ps3Interpreter != null)
                {
                    _ps3Interpreter.DisableConsistency();
                    foreach (var sourceParameter in parameters)
                    {
                        // Values are compared as text, while the possible-values map goes from
                        // integer codes to their text.
                        var sourceValue = sourceParameter.GetAttributeValue("Value");
                        var posibleValues = _ps3Interpreter.GetParameterPossibleValues(sourceParameter.Id);
                        if (posibleValues != null && posibleValues.Any())
                        {
                            // Example: with possible values {0: "No", 1: "Yes"}, "Yes" writes code
                            // 1. "1" is not a text entry, so it parses as an integer and also
                            // writes 1. If several codes share the same text, First takes the
                            // earliest in enumeration order.
                            if (posibleValues.ContainsValue(sourceValue))
                            {
                                var key = posibleValues.First(x => x.Value == sourceValue).Key;
                                _ps3Interpreter.SetParameterCurrentValue(sourceParameter.Id, key);

                            }
                            else if (int.TryParse(sourceValue, out int value))
                            {

                                // A value that is neither a listed text nor integer text, such as
                                // "Maybe", is skipped without any error.
                                _ps3Interpreter.SetParameterCurrentValue(sourceParameter.Id, value);

                            }
                        }
                        else
                        {
                            // A parameter with no possible-values list accepts only integer text;
                            // anything else is skipped.
                            if (int.TryParse(sourceValue, out int value))
                            {
                                _ps3Interpreter.SetParameterCurrentValue(sourceParameter.Id, value);
                            }
                            
                        }
                        
                    }
                }
                else
                {
                    // Caught just below, so a missing interpreter produces no visible error.
                    throw new NullReferenceException("Interpreter is null - _ps3Interpreter");
                }
            }
            catch (Exception)
            {
                // ignored
            }
            finally
            {
                // Null-conditional because the finally block also runs when the throw above found
                // no interpreter.
                _ps3Interpreter?.EnableConsistency();
                _ps3Interpreter?.UpdateParametersProperties();
            }

        }

        /// <summary>
        /// Picks the conversion from the attribute class behind the parameter's "Value". For
        /// integer attributes, a raw "125" becomes the interpreter's text for 125 followed by a
        /// space and the unit id. Any other attribute kind returns realValue unchanged.
        /// </summary>
        public string TransformRealValueToDisplayedValue(string realValue, IParameter targetParameter)
        {
            var displayedValue = realValue;
            try
            {
                string unitLevel =_ps3Interpreter?.GetParameterUnitId(targetParameter.Id);
                var originalAttribute = targetParameter.GetAttribute("Value");

                if (originalAttribute is Int16Attribute || originalAttribute is Int32Attribute || originalAttribute is UInt16Attribute || originalAttribute is UInt32Attribute)
                {
                    displayedValue = GetDisplayedValue(targetParameter.Id, realValue, displayedValue, unitLevel);
                }
                else if (originalAttribute is IEnumerableAttribute)
                {
                    // Enumerated attributes try their own code-to-text table first. Only a null
                    // result falls back to interpreter scaling with the unit, and non-numeric text
                    // is returned as given.
                    displayedValue = (originalAttribute as IEnumerableAttribute)?.GetDisplayedValueFromCode(realValue);
                    if (displayedValue == null)
                    {
                        if (int.TryParse(realValue, out int value))
                        {
                            displayedValue = _ps3Interpreter?.TransformRealValueToDisplayedValue(targetParameter.Id, value) + " " + unitLevel;
                        }
                        else
                        {
                            displayedValue = realValue;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            return displayedValue;
        }

        /// <summary>
        /// Differs from TransformRealValueToDisplayedValue only for enumerated attributes. For
        /// those, a non-null result of GetCodeFromValue may be returned as the answer, without
        /// display text or unit.
        /// </summary>
        public string TransformRealValueToDisplayedValueNonModifiedParameters(string realValue, IParameter targetParameter)
        {
            var displayedValue = realValue;
            try
            {
                string unitLevel = _ps3Interpreter?.GetParameterUnitId(targetParameter.Id);
                var originalAttribute = targetParameter.GetAttribute("Value");

                if (originalAttribute is Int16Attribute ||
                    originalAttribute is Int32Attribute ||
                    originalAttribute is UInt16Attribute ||
                    originalAttribute is UInt32Attribute)
                {
                    displayedValue = GetDisplayedValue(targetParameter.Id, realValue, displayedValue, unitLevel);
                }
                else if (originalAttribute is IEnumerableAttribute tmpAttribute)
                {
                    var code = ((IEnumerableAttribute)originalAttribute).GetCodeFromValue(realValue);
                    if (code != null)
                    {
                        // Only these three attribute classes return the code. Other
                        // IEnumerableAttribute classes ignore it and carry on to the display
                        // lookup below.
                        if (tmpAttribute is UInt16MixedAttribute ||
                            tmpAttribute is Int16EnumAttribute ||
                            tmpAttribute is UInt32MixedAttribute )
                        {
                            return code;
                        }
                    }

                    displayedValue = ((IEnumerableAttribute) originalAttribute).GetDisplayedValueFromCode(realValue);
                    if (displayedValue == null)
                    {
                        if (int.TryParse(realValue, out int value))
                        {
                            displayedValue = _ps3Interpreter?.TransformRealValueToDisplayedValue(targetParameter.Id, value) + " " + unitLevel;
                        }
                        else
                        {
                            displayedValue = realValue;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            return displayedValue;
        }


        /// <summary>
        /// Skips the attribute check entirely: any integer string is scaled and given the unit, and
        /// anything else is returned unchanged.
        /// </summary>
        public string TransformRealValueToDisplayedValue(IParameter parameter, string realValue)
        {
            var displayedValue = realValue;
            try
            {
                string unitLevel = _ps3Interpreter?.GetParameterUnitId(parameter.Id);

                if (int.TryParse(realValue, out int value))
                {
                    displayedValue = _ps3Interpreter?.TransformRealValueToDisplayedValue(parameter.Id, value) + " " + unitLevel;
                }
            }
            catch (Exception)
            {
                // ignored
            }

            return displayedValue;
        }
        /// <summary>
        /// Gives the scaled number only, without a unit, and looks it up by parameterId rather than
        /// targetParameter.Id. Non-integer attributes and non-numeric text return realValue.
        /// </summary>
        public string TransformRealValueToScaledValue(string parameterId, string realValue, IParameter targetParameter)
        {
            var displayedValue = realValue;
            try
            {
                var originalAttribute = targetParameter.GetAttribute("Value");

                if (originalAttribute is Int16Attribute ||
                    originalAttribute is Int32Attribute ||
                    originalAttribute is UInt16Attribute ||
                    originalAttribute is UInt32Attribute)
                {
                    if (int.TryParse(realValue, out int value))
                    {
                        displayedValue = _ps3Interpreter.TransformRealValueToDisplayedValue(parameterId, value) ;
                    }
                }
            }
            catch (Exception)
            {
                // Also covers a null _ps3Interpreter, which this method dereferences without a
                // null check.
                displayedValue = realValue;
            }

            return displayedValue;
        }

        /// <summary>
        /// This and the forwarders below call _ps3Interpreter directly, so they throw
        /// NullReferenceException if InstantiateConfigurationGp has not run.
        /// </summary>
        public bool IsParameterExists(string parameterCode)
        {
            return _ps3Interpreter.IsParameterExists(parameterCode);
        }

        public void FinalizePam()
        {
            _ps3Interpreter.FinalizePam();
        }

        public uint GetParameterNumberOfDecimal(string parameterId)
        {
            return (uint) _ps3Interpreter.GetParameterNumberOfDecimal(parameterId);
        }

        /// <summary>
        /// The only place the concrete Ps2Interpreter is created; it receives the kernel.
        /// </summary>
        private IPs2InterpreterAtv61 InstantiatePs2Interpreter()
        {
            return new Ps2Interpreter(_kernel);
        }

        public int GetNumericalParameterDefaultValue(string sMnemo)
        {
            return _ps3Interpreter.GetNumericalParameterDefaultValue(sMnemo);
        }
        public int GetParameterCurrentValue(string sMnemo)
        {
            return _ps3Interpreter.GetParameterCurrentValue(sMnemo);
        }

        public string GetParameterUnitId(string code)
        {
            return _ps3Interpreter.GetParameterUnitId(code);
        }

        public Dictionary<int, string> GetParameterPossibleValues(IParameter parameter)
        {
            return _ps3Interpreter.GetParameterPossibleValues(parameter.Id);
        }

        /// <summary>
        /// Builds the identification values passed to InitializePam from attributes named "Drive_"
        /// plus each key.
        /// </summary>
        private Dictionary<string, UInt16> RetrieveExtendedValues()
        {
            string[] target = new string[9] { "NCV", "VCAL", "VGP", "VFD", "O1CT", "O2CT", "EBHT", "NCVE", "C1CT" };

            var returnedList = new Dictionary<string, UInt16>();
            foreach (var s in target)
            {
                // Null-conditional because a swallowed constructor error can leave
                // _identificationParameter null.
                var attr = _identificationParameter?.GetAttribute("Drive_" + s);
                ushort value = 0;
                if (attr != null)
                {
                    // TryParse sets value to 0 on failure. So non-numeric text, or text outside 0
                    // to 65535 such as "-1" or "70000", becomes 0, just as a missing attribute
                    // does.
                    UInt16.TryParse(attr.AsString(), out value);
                }
                // Only C1CT is optional: it is added just when its text is non-empty, though
                // non-numeric text still gives 0. The other eight keys are always present, so the
                // dictionary holds 8 or 9 entries.
                if(s=="C1CT")
                {
                    if (attr != null && !string.IsNullOrEmpty(attr.AsString()))
                    {
                        returnedList.Add(s, value);
                    }
                }
                else
                {
                    returnedList.Add(s, value);
                }
               
            }
            return returnedList;
        }

        /// <summary>
        /// Shared by the first two Transform methods for integer attributes. The incoming
        /// displayedValue is returned untouched when realValue is not integer text.
        /// </summary>
        private string GetDisplayedValue(string parameterId, string realValue, string displayedValue, string unitLevel)
        {
            if (int.TryParse(realValue, out int value))
            {
                displayedValue = _ps3Interpreter?.TransformRealValueToDisplayedValue(parameterId, value) + " " + unitLevel;
            }

            return displayedValue;
        }
    }  
}
