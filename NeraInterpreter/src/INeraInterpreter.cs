/*
 * Declares, on top of IDtmInterpreter, the calls a caller makes on the drive's parameter library.
 * They cover pointing at the wrapper library and starting and stopping the library with its path
 * and initialization arguments. The rest read and write parameters by mnemonic string. Raw values
 * travel as long, and the two Transform methods convert them to and from their displayed string
 * form.
 */
using System.Collections.Generic;
using CommonDtmInterfaces;
using CommonParameterTemplates;

namespace NeraInterpreter
{
    /// <summary>
    /// The drive's interpreter as the parameters manager uses it: the native parameter library's
    /// parameters by mnemonic, their values, ranges, units, enumerations and consistency.
    /// </summary>
    public interface INeraInterpreter : IDtmInterpreter
    {
        bool ConsistencyDisabled { get; }

        List<string> ParameterMnemos { get; }

        void WrapperDllPath(string wrapperDllPath);

        /// <summary>
        /// Returns whether the library started; any further initialization arguments arrive as the
        /// params array.
        /// </summary>
        bool InitializePam(string gpDllPath, params object[] gpInitializationParameters);

        void FinalizePam();

        bool ResetToFactorySettings();

        List<string> GetParametersMnemo();

        List<string> GetParametersThatHaveBeenModified();

        void SetMonitoredParameters(List<string> monitoredParameter);

        DtmParameter GetParameter(string sMnemo);

        DtmParameter.EnumType GetParameterType(string sMnemo);

        bool SetParameterCurrentValue(string sMnemo, long value);

        long GetParameterDefaultValue(string sMnemo);

        long GetNumericalParameterMinValue(string sMnemo);

        long GetNumericalParameterMaxValue(string sMnemo);

        uint GetParameterNumberOfDecimal(string sMnemo);

        string GetParameterUnitId(string sMnemo);

        Dictionary<string, int> GetParameterPossibleValues(string sMnemo);

        /// <summary>
        /// Formats a raw value supplied by the caller, whereas the other Displayed getters format
        /// the parameter's own current, default, min or max value.
        /// </summary>
        string GetParameterDisplayedValue(string sMnemo, long curValue);

        string GetParameterDisplayedCurrentValue(string sMnemo);

        string GetParameterDisplayedDefaultValue(string sMnemo);

        string GetParameterDisplayedMinValue(string sMnemo);

        string GetParameterDisplayedMaxValue(string sMnemo);

        long TransformDisplayedValueToRealValue(string sMnemo, string sDispValue);

        string TransformRealValueToDisplayedValue(string sMnemo, long iRealValue);
    }
}
