/*
 * Declares the contract for working with drive parameters keyed by mnemonic strings: loading from
 * two file paths, toggling consistency, reading and writing values, and finalizing.
 */
using System.Collections.Generic;


namespace Atv61Interpreter
{
    public interface IPs2InterpreterAtv61
    {
        /// <summary>
        /// Takes a map from mnemonic to ushort value alongside the two paths, and reports the
        /// outcome as a bool.
        /// </summary>
        bool InitializePam(string ps2PamFilePath, string ps2PamDllPath,Dictionary<string,ushort> valueByMnemo);
        bool EnableConsistency();
        bool DisableConsistency();
        string GetParameterUnitId(string sMnemo);
        bool SetParameterCurrentValue(string sMnemo, int value);
        Dictionary<int, string> GetParameterPossibleValues(string sMnemo);
        void UpdateParametersProperties();
        string TransformRealValueToDisplayedValue(string sMnemo, int iRealValue);
        /// <summary>
        /// Overload of the string-returning GetParameterUnitId that reports through a bool and
        /// passes the unit through an out parameter.
        /// </summary>
        bool GetParameterUnitId(string sMnemo, out string unitId);
        bool IsParameterExists(string sMnemo);
        void FinalizePam();
        uint GetParameterNumberOfDecimal(string sMnemo);
        int GetNumericalParameterDefaultValue(string sMnemo);
        int GetParameterCurrentValue(string sMnemo);
    }
}
